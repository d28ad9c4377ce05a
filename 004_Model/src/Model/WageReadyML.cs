/*
 * Holds fifteen values: the string cYPeriod, three ints and eleven decimal amounts, each reached
 * through a property that stores what it is given. Some property names differ from WageML, such as
 * cYPeriod rather than iYPeriod and mOverTime rather than mOvertime. C# names are case-sensitive,
 * so mapping between the two classes must be written name by name.
 */
namespace Model
{
	/// <summary>
	/// WageReadyML:实体类
	/// </summary>
	public class WageReadyML
	{		
		/// <summary>
		/// The constructor sets nothing, so cYPeriod reads null and every other property reads 0.
		/// </summary>
		public WageReadyML()
		{}
		#region Model
		private string CYPeriod;
		private int RPsnType;
		private decimal MBase;
		private decimal MOverTime;
		private decimal MExpense;
		/// <summary>
		/// bProvision and bPay are ints, so they hold any integer, not only 0 or 1.
		/// </summary>
		private int BProvision;
		private int BPay;
		private decimal MPsnBurden;
		private decimal MNursing;
		private decimal MIndivInTax;
		private decimal MUnemployed;
		private decimal MHealth;
		private decimal MWork;
		private decimal MBirth;
		private decimal MHousing;
		public string cYPeriod
		{
			set{ CYPeriod=value;}
			get{return CYPeriod;}
		}
		public int rPsnType
		{
			set{ RPsnType=value;}
			get{return RPsnType;}
		}
		public decimal mBase
		{
			set{ MBase=value;}
			get{return MBase;}
		}
		public decimal mOverTime
		{
			set{ MOverTime=value;}
			get{return MOverTime;}
		}
		public decimal mExpense
		{
			set{ MExpense=value;}
			get{return MExpense;}
		}
		public int bProvision
		{
			set{ BProvision=value;}
			get{return BProvision;}
		}
		public int bPay
		{
			set{ BPay=value;}
			get{return BPay;}
		}
		public decimal mPsnBurden
		{
			set{ MPsnBurden=value;}
			get{return MPsnBurden;}
		}
		public decimal mNursing
		{
			set{ MNursing=value;}
			get{return MNursing;}
		}
		public decimal mIndivInTax
		{
			set{ MIndivInTax=value;}
			get{return MIndivInTax;}
		}
		public decimal mUnemployed
		{
			set{ MUnemployed=value;}
			get{return MUnemployed;}
		}
		public decimal mHealth
		{
			set{ MHealth=value;}
			get{return MHealth;}
		}
		public decimal mWork
		{
			set{ MWork=value;}
			get{return MWork;}
		}
		public decimal mBirth
		{
			set{ MBirth=value;}
			get{return MBirth;}
		}
		public decimal mHousing
		{
			set{ MHousing=value;}
			get{return MHousing;}
		}
		#endregion Model

	}
}
