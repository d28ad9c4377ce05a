/*
 * Connects taxation setting records to a TaxationSettingDA that each instance creates, passing
 * entities, paging info and where strings down and returning results untouched, with no validation
 * or exception handling.
 */
using Model;
using Model.Common;
using System.Collections.Generic;
namespace Business_Logic
{
    public class TaxationSettingBL
    {
        Data_access.TaxationSettingDA dataAcces = new Data_access.TaxationSettingDA("CubeConn");
        public bool CreateTaxationSetting(TaxationSettingML entity)
        {
            return dataAcces.CreateTaxationSetting(entity);
        }
        public bool updateTaxationSetting(TaxationSettingML entity)
        {
            return dataAcces.updateTaxationSetting(entity);
        }
        /// <summary>
        /// Returns the data layer's bool as is; what a false result means is decided there, not
        /// here.
        /// </summary>
        public bool DeleteTaxationSetting(TaxationSettingML entity)
        {
            return dataAcces.DeleteTaxationSetting(entity);
        }
        public List<TaxationSettingML> getTaxationSettingList(TaxationSettingML entity, PageInfo pageinfo)
        {
            return dataAcces.getTaxationSettingList(entity, pageinfo);
        }
        public TaxationSettingML getTaxationSettingDetails(TaxationSettingML entity)
        {
            return dataAcces.getTaxationSettingDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

    }
}
