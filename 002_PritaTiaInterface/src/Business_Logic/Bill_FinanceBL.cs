/*
 * Offers a single query that hands an iyperiod string to Bill_FinanceDA and returns its list of
 * Bill_BalanceSheetML rows unchanged.
 */
using System.Collections.Generic;
using Model;
using Data_access;

namespace Business_Logic
{
    public class Bill_FinanceBL
    {
        Bill_FinanceDA dataAcces = new Bill_FinanceDA("CubeConn");

        public List<Bill_BalanceSheetML> getBill_BalanceSheetList(string iyperiod)
        {
            return dataAcces.getBill_BalanceSheetList(iyperiod);
        }
    }
}
