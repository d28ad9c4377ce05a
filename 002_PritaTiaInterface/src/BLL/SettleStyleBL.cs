/*
 * Exposes settlement style maintenance through a SettleStyleDA made with each SettleStyleBL; every
 * method is a single forwarding call that adds no validation and returns the data layer's value as
 * is.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class SettleStyleBL
    {
        Data_access.SettleStyleDA dataAcces = new Data_access.SettleStyleDA("CubeConn");
        public bool CreateSettleStyle(SettleStyleML entity)
        {
            return dataAcces.CreateSettleStyle(entity);
        }
        public bool updateSettleStyle(SettleStyleML entity)
        {
            return dataAcces.updateSettleStyle(entity);
        }
        public bool DeleteSettleStyle(SettleStyleML entity)
        {
            return dataAcces.DeleteSettleStyle(entity);
        }
        /// <summary>
        /// Both entity and where are forwarded; this layer does not decide which of them filters
        /// the list.
        /// </summary>
        public List<SettleStyleML> getSettleStyleList(SettleStyleML entity,string where,PageInfo pageinfo)
        {
            return dataAcces.getSettleStyleList(entity,where,pageinfo);
        }
        public SettleStyleML getSettleStyleDetails(SettleStyleML entity)
        {
            return dataAcces.getSettleStyleDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
        /// <summary>
        /// Takes only the cSSCode string, not an entity, and returns the data layer's bool
        /// unchanged.
        /// </summary>
        public bool updateISSGrade(string cSSCode)
        {
            return dataAcces.updateISSGrade(cSSCode);
        }

    }
}
