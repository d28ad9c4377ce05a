namespace Model
{
    public class provincesML
    {
        /// <summary>
        /// 地区ID
        /// </summary>		
        public int id { get; set; }


        /// <summary>
        /// 省份id
        /// </summary>		
        public string provinceid { get; set; }


        /// <summary>
        /// 省份
        /// </summary>		
        public string province { get; set; }

    }
}
