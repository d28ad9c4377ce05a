/*
 * Holds six values, led by cPOrderCode and cConsigneePhone, the same two string properties that
 * lead TransportML. It adds a DateTime, two strings and an int flag, each a plain get/set
 * property.
 */
using System;
namespace Model
{
	/// <summary>
	/// WaitPayML:实体类
	/// </summary>
	public class WaitPayML
	{		
		public WaitPayML()
		{}
		#region Model
		private string CPOrderCode;
		private string CConsigneePhone;
		/// <summary>
		/// dDate defaults to DateTime.MinValue when never assigned, since DateTime cannot be null.
		/// </summary>
		private DateTime DDate;
		private string CWorker;
		private string CRemark;
		private int BWaitPay;
		public string cPOrderCode
		{
			set{ CPOrderCode=value;}
			get{return CPOrderCode;}
		}
		public string cConsigneePhone
		{
			set{ CConsigneePhone=value;}
			get{return CConsigneePhone;}
		}
		public DateTime dDate
		{
			set{ DDate=value;}
			get{return DDate;}
		}
		public string cWorker
		{
			set{ CWorker=value;}
			get{return CWorker;}
		}
		public string cRemark
		{
			set{ CRemark=value;}
			get{return CRemark;}
		}
		public int bWaitPay
		{
			set{ BWaitPay=value;}
			get{return BWaitPay;}
		}
		#endregion Model

	}
}
