/*
 * Holds seven values: four int fields, one DateTime and two strings, each through a property that
 * stores the value unchanged.
 */
using System;
namespace Model
{
	/// <summary>
	/// VouchMendML:实体类
	/// </summary>
	public class VouchMendML
	{		
		public VouchMendML()
		{}
		#region Model
		private int Iperiod;
		private int Bflag;
		private int Bcheck;
		private DateTime Dpri_check;
		private int Bpri_check;
		/// <summary>
		/// iyear and iYPeriod are strings here, unlike the int properties of the same names in
		/// VouchSumML and voucherML, so copying across needs parsing or formatting.
		/// </summary>
		private string Iyear;
		private string IYPeriod;
		public int iperiod
		{
			set{ Iperiod=value;}
			get{return Iperiod;}
		}
		public int bflag
		{
			set{ Bflag=value;}
			get{return Bflag;}
		}
		public int bcheck
		{
			set{ Bcheck=value;}
			get{return Bcheck;}
		}
		public DateTime dpri_check
		{
			set{ Dpri_check=value;}
			get{return Dpri_check;}
		}
		public int bpri_check
		{
			set{ Bpri_check=value;}
			get{return Bpri_check;}
		}
		public string iyear
		{
			set{ Iyear=value;}
			get{return Iyear;}
		}
		public string iYPeriod
		{
			set{ IYPeriod=value;}
			get{return IYPeriod;}
		}
		#endregion Model

	}
}
