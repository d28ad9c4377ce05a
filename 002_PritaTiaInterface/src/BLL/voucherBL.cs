/*
 * Serves vouchers through a voucherDA created with each voucherBL. Besides create, update, delete,
 * list, detail and count, it forwards updateVoucherCheck and updateVoucherBook, per-period
 * lookups, detail and journal searches, and calls that take caller-built SQL. Every method is one
 * forwarding call, so arguments, results and exceptions pass through unchanged.
 */
using Model;
using Model.Common;
using System;
using System.Collections.Generic;
namespace Business_Logic
{
    public class voucherBL
    {
        Data_access.voucherDA dataAcces = new Data_access.voucherDA("CubeConn");
        public bool Createvoucher(voucherML entity)
        {
            return dataAcces.Createvoucher(entity);
        }
        public bool updatevoucher(voucherML entity)
        {
            return dataAcces.updatevoucher(entity);
        }
        public bool Deletevoucher(voucherML entity, string where)
        {
            return dataAcces.Deletevoucher(entity,where);
        }
        public List<voucherML> getvoucherList(voucherML entity, string where, PageInfo pageinfo)
        {
            return dataAcces.getvoucherList(entity,where, pageinfo);
        }
        public voucherML getvoucherDetails(voucherML entity)
        {
            return dataAcces.getvoucherDetail(entity);
        }
        public int getCounts(string where)
        {
            return dataAcces.getCounts(where);
        }

        /// <summary>
        /// Forwards the period and csign pair and returns the data layer's string as is, with no
        /// parsing or increment done here.
        /// </summary>
        public string getMaxIno_id(string iYPeriod, string csign) {
            return dataAcces.getMaxIno_id(iYPeriod,csign);
            
        }

        public decimal getSumByCI(string iYPeriod, string ccode) {
            return dataAcces.getSumByCI(iYPeriod, ccode);
        }

        public List<voucherML> getvoucherListForDetail(DetailListSearchML entity,  PageInfo pageinfo) {
            return dataAcces.getvoucherListForDetail(entity,pageinfo);
        }
        public List<voucherML> getvoucherListForJournal(JournalSearchML entity, PageInfo pageinfo) {
            return dataAcces.getvoucherListForJournal(entity,pageinfo);
        }

        public bool updateVoucherCheck(voucherML entity)
        {
            return dataAcces.updateVoucherCheck(entity);
        }
        public bool updateVoucherBook(voucherML entity)
        {
            return dataAcces.updateVoucherBook(entity);
        }

        /// <summary>
        /// ExeVoucher, getSqlCounts, getSQLVoucherList and getSQLPsnList all hand a caller-built
        /// sql string down verbatim; the type argument of the last two is also passed on
        /// uninterpreted.
        /// </summary>
        public bool ExeVoucher(string sql)
        {
            return dataAcces.ExeVoucher(sql);
        }

        public int getSqlCounts(string sql)
        {
            return dataAcces.getSqlCounts(sql);
        }

        public List<String> getDistinctVoucherList(string iYPeriod, string csign)
        {
            return dataAcces.getDistinctVoucherList(iYPeriod, csign);
        }

        public List<voucherML> getSQLVoucherList(string sql, int type) {
            return dataAcces.getSQLVoucherList(sql,type);
        }
        public List<string> getSQLPsnList(string sql, int type)
        {
            return dataAcces.getSQLPsnList(sql, type);
        }
        /// <summary>
        /// Both type and year go down untouched; the list of strings is whatever the data layer
        /// builds.
        /// </summary>
        public List<String> getYearAndMonth(int type,string year)
        {
            return dataAcces.getYearAndMonth(type,year);
        }

        /// <summary>
        /// Both ino_id and inid are strings forwarded as given, and the returned string comes back
        /// unchecked.
        /// </summary>
        public string getCdigest(string ino_id,string inid)
        {
            return dataAcces.getCdigest(ino_id, inid);
        }

    }
}
