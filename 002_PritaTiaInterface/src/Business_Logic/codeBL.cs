/*
 * Wraps codeDA for codeML records. Beyond create, update, delete, paged list, detail and count it
 * exposes single-value lookups by ccode (class, name and direction) and several alternative list
 * queries. It also offers updateAppointSubject, which sends a ccode, a business string and an int
 * state to the data layer.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class codeBL
    {
        codeDA dataAcces = new codeDA("CubeConn");

        public bool Createcode(codeML entity)
        {
            return dataAcces.Createcode(entity);
        }

        public bool updatecode(codeML entity)
        {
            return dataAcces.updatecode(entity);
        }
        public bool Deletecode(codeML entity)
        {
            return dataAcces.Deletecode(entity);
        }

        public List<codeML> getcodeList(codeML entity, PageInfo pageinfo)
        {
            return dataAcces.getcodeList(entity, pageinfo);
        }

        public codeML getcodeDetail(codeML entity)
        {
            return dataAcces.getcodeDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        public string getCclass(string ccode)
        {
            // This overload takes a ccode and returns one string, whereas the parameterless
            // getCclass below returns a codeML list.
            return dataAcces.getCclass(ccode);
        }

        public string getCcodeName(string ccode)
        {
            return dataAcces.getCcodeName(ccode);
        }

        public string getDirection(string ccode)
        {
            return dataAcces.getDirection(ccode);
        }

        public List<codeML> getCclass()
        {
            return dataAcces.getCclass();
        }

        public bool updateAppointSubject(string ccode, string business, int state)
        {
            // The state int is forwarded without range checks; codeDA decides which values are
            // meaningful.
            return dataAcces.updateAppointSubject(ccode,business,state);
        }

        public List<codeML> getLowCodeList(codeML entity, PageInfo pageinfo)
        {
            // getLowCodeList and getCodeListForRef share the same entity-plus-pageinfo signature,
            // so any difference between them lies only in codeDA.
            return dataAcces.getLowCodeList(entity, pageinfo);
        }

        public List<codeML> getCodeListForRef(codeML entity, PageInfo pageinfo)
        {
            return dataAcces.getCodeListForRef(entity, pageinfo);
        }

        public List<codeML> getFinalCodeList(string ccode)
        {
            return dataAcces.getFinalCodeList(ccode);
        }
        /// <summary>
        /// 获取辅助科目编码列表
        /// </summary>
        public List<codeML> getAUXCcode(string iyear)
        {
            return dataAcces.getAUXCcode(iyear);
        }

        public List<codeML> getCodeListByClass(string cclass_engl,string iyear)
        {
            // Both strings go to codeDA in this order, cclass_engl then iyear.
            return dataAcces.getCodeListByClass(cclass_engl,iyear);
        }
    }
}
