/*
 * Carries seventeen values, all of them also present with the same names and types in VouchCassML,
 * so an instance can be filled from that class property by property. Each property writes and
 * reads only its own private field.
 */
namespace Model
{
	/// <summary>
	/// VouchSumML:实体类
	/// </summary>
	public class VouchSumML
	{		
		/// <summary>
		/// After construction ccode, cbegind_c, cbegind_c_engl, cendd_c and cendd_c_engl read null,
		/// and every number reads 0.
		/// </summary>
		public VouchSumML()
		{}
		#region Model
		private string Ccode;
		private int I_id;
		private int Iperiod;
		private string Cbegind_c;
		private string Cbegind_c_engl;
		private decimal Mb;
		private decimal Md;
		private decimal Mc;
		private string Cendd_c;
		private string Cendd_c_engl;
		private decimal Me;
		private int Nb_s;
		private int Nd_s;
		private int Nc_s;
		private int Ne_s;
		private int Iyear;
		/// <summary>
		/// iYPeriod is an int here but a string in VouchMendML, WageGrantML and WageML, so values
		/// passed between them need a conversion.
		/// </summary>
		private int IYPeriod;
		public string ccode
		{
			set{ Ccode=value;}
			get{return Ccode;}
		}
		public int i_id
		{
			set{ I_id=value;}
			get{return I_id;}
		}
		public int iperiod
		{
			set{ Iperiod=value;}
			get{return Iperiod;}
		}
		public string cbegind_c
		{
			set{ Cbegind_c=value;}
			get{return Cbegind_c;}
		}
		public string cbegind_c_engl
		{
			set{ Cbegind_c_engl=value;}
			get{return Cbegind_c_engl;}
		}
		public decimal mb
		{
			set{ Mb=value;}
			get{return Mb;}
		}
		public decimal md
		{
			set{ Md=value;}
			get{return Md;}
		}
		public decimal mc
		{
			set{ Mc=value;}
			get{return Mc;}
		}
		public string cendd_c
		{
			set{ Cendd_c=value;}
			get{return Cendd_c;}
		}
		public string cendd_c_engl
		{
			set{ Cendd_c_engl=value;}
			get{return Cendd_c_engl;}
		}
		public decimal me
		{
			set{ Me=value;}
			get{return Me;}
		}
		public int nb_s
		{
			set{ Nb_s=value;}
			get{return Nb_s;}
		}
		public int nd_s
		{
			set{ Nd_s=value;}
			get{return Nd_s;}
		}
		public int nc_s
		{
			set{ Nc_s=value;}
			get{return Nc_s;}
		}
		public int ne_s
		{
			set{ Ne_s=value;}
			get{return Ne_s;}
		}
		public int iyear
		{
			set{ Iyear=value;}
			get{return Iyear;}
		}
		public int iYPeriod
		{
			set{ IYPeriod=value;}
			get{return IYPeriod;}
		}
		#endregion Model

	}
}
