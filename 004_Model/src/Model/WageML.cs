/*
 * Carries one record of twenty-five values: five strings, seventeen decimal amounts and three
 * ints, each through a property that only stores and returns its field. No property totals or
 * checks the amounts, so mAfterTax and mpay hold whatever callers assign rather than anything
 * derived from the others.
 */
namespace Model
{
	/// <summary>
	/// WageML:实体类
	/// </summary>
	public class WageML
	{		
		/// <summary>
		/// The empty constructor leaves every string null and every decimal and int at 0.
		/// </summary>
		public WageML()
		{}
		#region Model
		private string CWageCode;
		private string CPsnCode;
		private string CPsnName;
		/// <summary>
		/// Every amount from mBasePay to mAfterTax, plus mpay, is a decimal that starts at 0; the
		/// setters accept negative values as well.
		/// </summary>
		private decimal MBasePay;
		private decimal MSubsidy;
		private decimal MBonus;
		private decimal MReimbursement;
		private decimal MFine;
		private decimal MOvertime;
		private decimal MLeave;
		private decimal MOhersAdd;
		private decimal MOhersReduce;
		private decimal MCompreInsur;
		private decimal MPsnBurden;
		private decimal MCmpBurden;
		private decimal MTaxReturns;
		private decimal MObjectAmount;
		private decimal MIndivInTax;
		private decimal MAfterTax;
		/// <summary>
		/// rWageType, iperiod and bGrant are ints with no range check; bGrant shares its name and
		/// type with WageGrantML.bGrant.
		/// </summary>
		private int RWageType;
		private int Iperiod;
		/// <summary>
		/// iYPeriod is a string while iperiod beside it is an int; the class does not keep the two
		/// consistent.
		/// </summary>
		private string IYPeriod;
		private int BGrant;
		private string CDeptCode;
		private decimal Mpay;
		public string cWageCode
		{
			set{ CWageCode=value;}
			get{return CWageCode;}
		}
		public string cPsnCode
		{
			set{ CPsnCode=value;}
			get{return CPsnCode;}
		}
		public string cPsnName
		{
			set{ CPsnName=value;}
			get{return CPsnName;}
		}
		public decimal mBasePay
		{
			set{ MBasePay=value;}
			get{return MBasePay;}
		}
		public decimal mSubsidy
		{
			set{ MSubsidy=value;}
			get{return MSubsidy;}
		}
		public decimal mBonus
		{
			set{ MBonus=value;}
			get{return MBonus;}
		}
		public decimal mReimbursement
		{
			set{ MReimbursement=value;}
			get{return MReimbursement;}
		}
		public decimal mFine
		{
			set{ MFine=value;}
			get{return MFine;}
		}
		public decimal mOvertime
		{
			set{ MOvertime=value;}
			get{return MOvertime;}
		}
		public decimal mLeave
		{
			set{ MLeave=value;}
			get{return MLeave;}
		}
		public decimal mOhersAdd
		{
			set{ MOhersAdd=value;}
			get{return MOhersAdd;}
		}
		public decimal mOhersReduce
		{
			set{ MOhersReduce=value;}
			get{return MOhersReduce;}
		}
		public decimal mCompreInsur
		{
			set{ MCompreInsur=value;}
			get{return MCompreInsur;}
		}
		public decimal mPsnBurden
		{
			set{ MPsnBurden=value;}
			get{return MPsnBurden;}
		}
		public decimal mCmpBurden
		{
			set{ MCmpBurden=value;}
			get{return MCmpBurden;}
		}
		public decimal mTaxReturns
		{
			set{ MTaxReturns=value;}
			get{return MTaxReturns;}
		}
		public decimal mObjectAmount
		{
			set{ MObjectAmount=value;}
			get{return MObjectAmount;}
		}
		public decimal mIndivInTax
		{
			set{ MIndivInTax=value;}
			get{return MIndivInTax;}
		}
		public decimal mAfterTax
		{
			set{ MAfterTax=value;}
			get{return MAfterTax;}
		}
		public int rWageType
		{
			set{ RWageType=value;}
			get{return RWageType;}
		}
		public int iperiod
		{
			set{ Iperiod=value;}
			get{return Iperiod;}
		}
		public string iYPeriod
		{
			set{ IYPeriod=value;}
			get{return IYPeriod;}
		}
		public int bGrant
		{
			set{ BGrant=value;}
			get{return BGrant;}
		}
		public string cDeptCode
		{
			set{ CDeptCode=value;}
			get{return CDeptCode;}
		}
		public decimal mpay
		{
			set{ Mpay=value;}
			get{return Mpay;}
		}
		#endregion Model

	}
}
