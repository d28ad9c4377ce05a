/*
 * Holds a string iYPeriod and two int values, bAccrued and bGrant; each int accepts any integer
 * and starts at 0.
 */
namespace Model
{
	/// <summary>
	/// WageGrantML:实体类
	/// </summary>
	public class WageGrantML
	{		
		public WageGrantML()
		{}
		#region Model
		private string IYPeriod;
		private int BAccrued;
		private int BGrant;
		public string iYPeriod
		{
			set{ IYPeriod=value;}
			get{return IYPeriod;}
		}
		public int bAccrued
		{
			set{ BAccrued=value;}
			get{return BAccrued;}
		}
		public int bGrant
		{
			set{ BGrant=value;}
			get{return BGrant;}
		}
		#endregion Model

	}
}
