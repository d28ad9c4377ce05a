/*
 * Carries one record of twenty-two values, mixing string, DateTime, int and decimal fields. Each
 * value is exposed by a get/set property that stores it as given. Each setter writes only its own
 * field, so setting bTransportReturn, for example, leaves dTransportReturnDate,
 * cTransportReturnWorker and the other fields unchanged; callers keep related values in step
 * themselves.
 */
namespace Model
{
	/// <summary>
	/// TransportML:实体类
	/// </summary>
	public class TransportML
	{		
		/// <summary>
		/// With the empty constructor, strings start null, the three DateTime fields start at
		/// DateTime.MinValue, and every int and decimal field starts at 0.
		/// </summary>
		public TransportML()
		{}

		#region Model
		private string CPOrderCode;
		private string CConsigneePhone;
		private string CVenCode;
		/// <summary>
		/// DateTime is a value type, so an unset date reads DateTime.MinValue rather than null;
		/// code that needs to detect a missing date must test for that value.
		/// </summary>
		private System.DateTime DTransportDate;
		private string CTransportWorker;
		private string CTransportRemark;
		/// <summary>
		/// bTransport, bTransportReturn, bTransportPay and bCollection are stored as int rather
		/// than bool, so any integer is accepted; no property limits them to 0 or 1.
		/// </summary>
		private int BTransport;
		private string CTransportNumber;
		private int BTransportReturn;
		private string CTransportReturnCode;
		private System.DateTime DTransportReturnDate;
		private string CTransportReturnWorker;
		private string CTransportReturnRemark;
		private int BTransportPay;
		private System.DateTime DTransportPayDate;
		private string CTransportPayRemark;
		/// <summary>
		/// mTransport, mCollection and mPaidTransport default to 0, so an unset amount cannot be
		/// told apart from an explicit zero by reading the property.
		/// </summary>
		private decimal MTransport;
		private string CTransportDot;
		private int BCollection;
		private decimal MCollection;
		private string CTransortPayWorker;
		private decimal MPaidTransport;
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
		public string cVenCode
		{
			set{ CVenCode=value;}
			get{return CVenCode;}
		}
		public System.DateTime dTransportDate
		{
			set{ DTransportDate=value;}
			get{return DTransportDate;}
		}
		public string cTransportWorker
		{
			set{ CTransportWorker=value;}
			get{return CTransportWorker;}
		}
		public string cTransportRemark
		{
			set{ CTransportRemark=value;}
			get{return CTransportRemark;}
		}
		public int bTransport
		{
			set{ BTransport=value;}
			get{return BTransport;}
		}
		public string cTransportNumber
		{
			set{ CTransportNumber=value;}
			get{return CTransportNumber;}
		}
		public int bTransportReturn
		{
			set{ BTransportReturn=value;}
			get{return BTransportReturn;}
		}
		public string cTransportReturnCode
		{
			set{ CTransportReturnCode=value;}
			get{return CTransportReturnCode;}
		}
		public System.DateTime dTransportReturnDate
		{
			set{ DTransportReturnDate=value;}
			get{return DTransportReturnDate;}
		}
		public string cTransportReturnWorker
		{
			set{ CTransportReturnWorker=value;}
			get{return CTransportReturnWorker;}
		}
		public string cTransportReturnRemark
		{
			set{ CTransportReturnRemark=value;}
			get{return CTransportReturnRemark;}
		}
		public int bTransportPay
		{
			set{ BTransportPay=value;}
			get{return BTransportPay;}
		}
		public System.DateTime dTransportPayDate
		{
			set{ DTransportPayDate=value;}
			get{return DTransportPayDate;}
		}
		public string cTransportPayRemark
		{
			set{ CTransportPayRemark=value;}
			get{return CTransportPayRemark;}
		}
		public decimal mTransport
		{
			set{ MTransport=value;}
			get{return MTransport;}
		}
		public string cTransportDot
		{
			set{ CTransportDot=value;}
			get{return CTransportDot;}
		}
		public int bCollection
		{
			set{ BCollection=value;}
			get{return BCollection;}
		}
		public decimal mCollection
		{
			set{ MCollection=value;}
			get{return MCollection;}
		}
		public string cTransortPayWorker
		{
			set{ CTransortPayWorker=value;}
			get{return CTransortPayWorker;}
		}
		public decimal mPaidTransport
		{
			set{ MPaidTransport=value;}
			get{return MPaidTransport;}
		}
		#endregion Model

	}
}
