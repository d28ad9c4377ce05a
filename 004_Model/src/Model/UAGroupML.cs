/*
 * Holds three strings, cGroup_Id, cGroup_Name and cRemark, each a plain get/set property over a
 * private field; all three read null until set.
 */
namespace Model
{
	/// <summary>
	/// UAGroupML:实体类
	/// </summary>
	public class UAGroupML
	{		
		public UAGroupML()
		{}
		#region Model
		private string CGroup_Id;
		private string CGroup_Name;
		private string CRemark;
		public string cGroup_Id
		{
			set{ CGroup_Id=value;}
			get{return CGroup_Id;}
		}
		public string cGroup_Name
		{
			set{ CGroup_Name=value;}
			get{return CGroup_Name;}
		}
		public string cRemark
		{
			set{ CRemark=value;}
			get{return CRemark;}
		}
		#endregion Model

	}
}
