/*
 * Holds three strings, ccode, cdirection and ccashItem, behind get/set properties; cdirection is a
 * string, not an int, so any text is accepted.
 */
namespace Model
{
	/// <summary>
	/// voucherAppointCIML:实体类
	/// </summary>
	public class voucherAppointCIML
	{		
		public voucherAppointCIML()
		{}
		#region Model
		private string Ccode;
		private string Cdirection;
		private string CcashItem;
		public string ccode
		{
			set{ Ccode=value;}
			get{return Ccode;}
		}
		public string cdirection
		{
			set{ Cdirection=value;}
			get{return Cdirection;}
		}
		public string ccashItem
		{
			set{ CcashItem=value;}
			get{return CcashItem;}
		}
		#endregion Model

	}
}
