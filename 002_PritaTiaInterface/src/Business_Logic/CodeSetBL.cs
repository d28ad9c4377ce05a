/*
 * Forwards CodeSetML maintenance to CodeSetDA and adds three lookups. These return the business
 * types for a voucher type, a single ccode resolved from voucher type, business type and
 * ccodeName, and a list of ccodes selected by a where string.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class CodeSetBL
    {
        CodeSetDA dataAcces = new CodeSetDA("CubeConn");

        public bool CreateCodeSet(CodeSetML entity)
        {
            return dataAcces.CreateCodeSet(entity);
        }

        public bool updateCodeSet(CodeSetML entity)
        {
            return dataAcces.updateCodeSet(entity);
        }
        public bool DeleteCodeSet(CodeSetML entity)
        {
            return dataAcces.DeleteCodeSet(entity);
        }

        public List<CodeSetML> getCodeSetList(CodeSetML entity, PageInfo pageinfo)
        {
            return dataAcces.getCodeSetList(entity, pageinfo);
        }

        public CodeSetML getCodeSetDetails(CodeSetML entity)
        {
            return dataAcces.getCodeSetDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        /// <summary>
        /// The cVouchType string reaches CodeSetDA as given, with no trimming or null check here.
        /// </summary>
        public List<string> getBusinessTypeList(string cVouchType)
        {
            return dataAcces.getBusinessTypeList(cVouchType);
        }

        /// <summary>
        /// The arguments are passed in the same order, cVouchType, cBusinessType, ccodeName, so
        /// swapping any of them here would change the lookup.
        /// </summary>
        public string getCcode(string cVouchType, string cBusinessType, string ccodeName)
        {
            return dataAcces.getCcode(cVouchType, cBusinessType,ccodeName);
        }

        /// <summary>
        /// 通过条件获取相关科目编码列表
        /// </summary>
        public List<string> getCcodeList(string where)
        {
            return dataAcces.getCcodeList(where);
        }
    }
}
