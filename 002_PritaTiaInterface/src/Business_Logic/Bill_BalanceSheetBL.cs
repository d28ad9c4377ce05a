/*
 * Provides CRUD, paged listing and counting for Bill_BalanceSheetML by forwarding to
 * Bill_BalanceSheetDA. Bill_FinanceBL returns lists of the same model type from a different
 * data-access class, so this model is produced by two separate data layers.
 */
using System.Collections.Generic;
using Model;
using Model.Common;
using Data_access;

namespace Business_Logic
{
    public class Bill_BalanceSheetBL
    {
        /// <summary>
        /// Each Bill_BalanceSheetBL gets its own Bill_BalanceSheetDA, built from the string
        /// "CubeConn" when the object is constructed.
        /// </summary>
        Bill_BalanceSheetDA dataAcces = new Bill_BalanceSheetDA("CubeConn");

        public bool CreateBill_BalanceSheet(Bill_BalanceSheetML entity)
        {
            return dataAcces.CreateBill_BalanceSheet(entity);
        }

        public bool updateBill_BalanceSheet(Bill_BalanceSheetML entity)
        {
            return dataAcces.updateBill_BalanceSheet(entity);
        }
        public bool DeleteBill_BalanceSheet(Bill_BalanceSheetML entity)
        {
            return dataAcces.DeleteBill_BalanceSheet(entity);
        }

        public List<Bill_BalanceSheetML> getBill_BalanceSheetList(Bill_BalanceSheetML entity, PageInfo pageinfo)
        {
            return dataAcces.getBill_BalanceSheetList(entity, pageinfo);
        }

        public Bill_BalanceSheetML getBill_BalanceSheetDetails(Bill_BalanceSheetML entity)
        {
            return dataAcces.getBill_BalanceSheetDetail(entity);
        }

        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }
    }
}
