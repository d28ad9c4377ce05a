/*
 * Holds seven values: five strings, one DateTime and one int, each a get/set property over a
 * private field. Its cPOrderCode and cEndDot share names with properties of TransportML and
 * TransSectionML.
 */
using System;
namespace Model
{
	/// <summary>
	/// WorkRecordsML:实体类
	/// </summary>
	public class WorkRecordsML
	{		
		public WorkRecordsML()
		{}
		#region Model
		private string CPOrderCode;
		private string Cdot;
		private DateTime DRunDate;
		private string CId;
		private string Clicense;
		/// <summary>
		/// rState is an int with no range check and starts at 0.
		/// </summary>
		private int RState;
		private string CEndDot;
		public string cPOrderCode
		{
			set{ CPOrderCode=value;}
			get{return CPOrderCode;}
		}
		public string cdot
		{
			set{ Cdot=value;}
			get{return Cdot;}
		}
		public DateTime dRunDate
		{
			set{ DRunDate=value;}
			get{return DRunDate;}
		}
		public string cId
		{
			set{ CId=value;}
			get{return CId;}
		}
		public string clicense
		{
			set{ Clicense=value;}
			get{return Clicense;}
		}
		public int rState
		{
			set{ RState=value;}
			get{return RState;}
		}
		public string cEndDot
		{
			set{ CEndDot=value;}
			get{return CEndDot;}
		}
		#endregion Model

	}
}
