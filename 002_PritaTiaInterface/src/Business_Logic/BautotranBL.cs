/*
 * Delegates BautotranML record management to one BautotranDA. Besides the usual create, update,
 * delete, paged list, detail and count calls it adds an unpaged getCtranList and a getCsign lookup
 * keyed by a ctran_id string.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class BautotranBL
    {
        BautotranDA dataAcces = new BautotranDA("CubeConn");

        public bool CreateBautotran(BautotranML entity)
        {
            return dataAcces.CreateBautotran(entity);
        }

        public bool updateBautotran(BautotranML entity)
        {
            return dataAcces.updateBautotran(entity);
        }
        public bool DeleteBautotran(BautotranML entity)
        {
            return dataAcces.DeleteBautotran(entity);
        }

        /// <summary>
        /// Takes no filter or paging arguments, so what it returns is fixed entirely by
        /// BautotranDA.
        /// </summary>
        public List<BautotranML> getCtranList()
        {
            return dataAcces.getCtranList();
        }
        public List<BautotranML> getBautotranList(BautotranML entity, PageInfo pageinfo)
        {
            return dataAcces.getBautotranList(entity, pageinfo);
        }

        public BautotranML getBautotranDetails(BautotranML entity)
        {
            return dataAcces.getBautotranDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        /// <summary>
        /// Returns the string BautotranDA produces for the given ctran_id; no null or empty check
        /// happens here.
        /// </summary>
        public string getCsign(string ctran_id)
        {
            return dataAcces.getCsign(ctran_id);
        }
    }
}
