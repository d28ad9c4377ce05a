/*
 * Holds one record of eleven values in private fields. Each field is read and written through a
 * public property whose name is the field name with a lower-case first letter, and no property
 * checks or changes what it stores.
 */
namespace Model
{
	/// <summary>
	/// TransSectionML:实体类
	/// </summary>
	public class TransSectionML
	{		
		/// <summary>
		/// The constructor assigns nothing, so a new object reads null from every string property
		/// and 0 from state until callers set them.
		/// </summary>
		public TransSectionML()
		{}
		#region Model
		/// <summary>
		/// Each setter writes only its own field, so id and id_equal, or cStartDot and cEndDot,
		/// never change together.
		/// </summary>
		private string Id;
		private string Name;
		private string Direction;
		private string Dots;
		private int State;
		private string Remark1;
		private string Remark2;
		private string Remark3;
		private string CStartDot;
		private string CEndDot;
		private string Id_equal;
		public string id
		{
			set{ Id=value;}
			get{return Id;}
		}
		public string name
		{
			set{ Name=value;}
			get{return Name;}
		}
		public string direction
		{
			set{ Direction=value;}
			get{return Direction;}
		}
		public string dots
		{
			set{ Dots=value;}
			get{return Dots;}
		}
		public int state
		{
			set{ State=value;}
			get{return State;}
		}
		public string remark1
		{
			set{ Remark1=value;}
			get{return Remark1;}
		}
		public string remark2
		{
			set{ Remark2=value;}
			get{return Remark2;}
		}
		public string remark3
		{
			set{ Remark3=value;}
			get{return Remark3;}
		}
		public string cStartDot
		{
			set{ CStartDot=value;}
			get{return CStartDot;}
		}
		public string cEndDot
		{
			set{ CEndDot=value;}
			get{return CEndDot;}
		}
		public string id_equal
		{
			set{ Id_equal=value;}
			get{return Id_equal;}
		}
		#endregion Model

	}
}
