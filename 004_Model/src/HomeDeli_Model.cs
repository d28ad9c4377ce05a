/*
 * Holds one record in auto-implemented properties with no logic, so each getter returns what the
 * last setter stored, or the type's default.
 */
using System;
namespace Model
{
    public class HomeDeli_Model
    {
        public int ID { get; set; }
        public string CstartBacth { get; set; }
        public string License { get; set; }
        public int DeliveryDot { get; set; }
        public int yds { get; set; }
        public int hwjs { get; set; }
        /// <summary>
        /// Decimal, unlike the int fields yds and hwjs, so fractions stay exact.
        /// </summary>
        public decimal shfhj { get; set; }
        public decimal shlwf { get; set; }
        public string DealMan { get; set; }
        public DateTime DealDate { get; set; }
        public string Remark { get; set; }
        public string Driver { get; set; }


    }
}
