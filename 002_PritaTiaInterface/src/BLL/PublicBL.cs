/*
 * Serves shared lookups, period reports and free-form statements through one PublicDA object. The
 * field initializer creates that object, with the argument CubeConn, whenever a PublicBL is
 * constructed. Every method forwards its arguments unchanged and returns the data layer's result
 * as is, adding no checks, caching or exception handling. Whatever the data layer throws therefore
 * reaches the caller directly.
 */
using System.Data;

namespace Business_Logic
{
    public class PublicBL
    {
        Data_access.PublicDA dataAcces = new Data_access.PublicDA("CubeConn");
        public int getId(string cVouchType, int iAmount)
        {
            return dataAcces.getId(cVouchType,iAmount);
        }
        public int getVouchId(string iYPeroid, string csign, int iAmount)
        {
            return dataAcces.getVouchId(iYPeroid, csign, iAmount);
        }
        public DataTable getDT(Model.BillBalanceML entity)
        {
            return dataAcces.getDT(entity);
        }
        public DataTable getCashFlow(string iYPeriod)
        {
            return dataAcces.getCashFlow(iYPeriod);
        }
        /// <summary>
        /// The where and rAux strings reach the data layer verbatim; nothing here builds, quotes or
        /// validates them, so the caller owns their content.
        /// </summary>
        public DataTable getMSADT(string where,string rAux)
        {
            return dataAcces.getMSADT(where,rAux);
        }
        public DataTable getMAASDT(string cYPeriodBegin, string cYPeriodEnd, int ibook, string rAux, string where)
        {
            return dataAcces.getMAASDT(cYPeriodBegin, cYPeriodEnd, ibook, rAux, where);
        }
        public string getDeptName(string cDepCode)
        {
            return dataAcces.getDeptName(cDepCode);
        }
        public string getDutyname(string cDutycode)
        {
            return dataAcces.getDutyname(cDutycode);
        }
        public string getPsn_Name(string cPsn_Num)
        {
            return dataAcces.getPsn_Name(cPsn_Num);
        }
        public string getVenName(string cVenCode)
        {
            return dataAcces.getVenName(cVenCode);
        }
        public string getTSName(string id)
        {
            return dataAcces.getTSName(id);
        }
        public string getCusName(string cCusCode)
        {
            return dataAcces.getCusName(cCusCode);
        }

        public string getCode_name(string ccode)
        {
            return dataAcces.getCode_name(ccode);
        }
        public DataTable getProfit(string iYPeriod)
        {
            return dataAcces.getProfit(iYPeriod);
        }
        public DataTable getCostColumns(string sql)
        {
            return dataAcces.getCostColumns(sql);
        }
        /// <summary>
        /// Both getCostColumns and this method hand a caller-built sql string straight down; the
        /// bool returned is exactly the data layer's answer, not a check made here.
        /// </summary>
        public bool exeUpdateSql(string sql)
        {
            return dataAcces.exeUpdateSql(sql);
        }
        public string getCitemname(string citemcode)
        {
            return dataAcces.getCitemname(citemcode);
        }
    }
}
