/*
 * Holds three strings in private fields behind plain properties whose names flip the first
 * letter's case.
 */
namespace Model
{
    public class DotsML
    {
        private string TransSection;
        /// <summary>
        /// id is a string, so a value such as "007" keeps its leading zeros.
        /// </summary>
        private string Id;
        private string Name;
        public string transSection
        {
            set
            {
                this.TransSection = value;
            }
            get { return this.TransSection; }
        }
        public string id
        {
            set
            {
                this.Id = value;
            }
            get { return this.Id; }
        }
        public string name
        {
            set
            {
                this.Name = value;
            }
            get { return this.Name; }
        }
    }
}
