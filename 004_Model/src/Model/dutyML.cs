/*
 * Holds four strings in private fields behind plain properties whose names flip the first letter's
 * case; each starts null.
 */
namespace Model
{
    public class dutyML
    {
        private string CDutycode;
        private string Dutyname;
        private string Remark;
        /// <summary>
        /// CType is a free string: nothing here limits its values, and null and empty stay
        /// distinct.
        /// </summary>
        private string CType;
        public string cDutycode
        {
            set
            {
                this.CDutycode = value;
            }
            get { return this.CDutycode; }
        }
        public string dutyname
        {
            set
            {
                this.Dutyname = value;
            }
            get { return this.Dutyname; }
        }
        public string remark
        {
            set
            {
                this.Remark = value;
            }
            get { return this.Remark; }
        }
        public string cType
        {
            set
            {
                this.CType = value;
            }
            get { return this.CType; }
        }
    }
}
