/*
 * Carries one record of forty-one values, with ints, strings, DateTimes and decimals, each behind
 * a property that only stores and returns its private field. Many names also appear in VouchCassML
 * and VouchSumML, such as ccode, i_id, iperiod, md and mc, with matching types. iyear and iYPeriod
 * are ints as in those classes, so values can move between them without conversion.
 */
using System;
namespace Model
{
	/// <summary>
	/// voucherML:实体类
	/// </summary>
	public class voucherML
	{		
		/// <summary>
		/// After construction the four DateTime properties read DateTime.MinValue, the two decimals
		/// and every int read 0, and every string reads null.
		/// </summary>
		public voucherML()
		{}
		#region Model
		private int I_id;
		private int Iperiod;
		private string Csign;
		private int Isignseq;
		private int Ino_id;
		private int Inid;
		/// <summary>
		/// dbill_date, dt_date, daudit_date and wllqDate are non-nullable DateTime values, so an
		/// unset date can only show as DateTime.MinValue.
		/// </summary>
		private DateTime Dbill_date;
		private int Idoc;
		private string Cbill;
		private string Ccheck;
		private string Cbook;
		private int Ibook;
		private string Ccashier;
		private string Cdigest;
		private string Ccode;
		private string Cexch_name;
		/// <summary>
		/// md and mc are two separate decimals; nothing here requires either to be zero or checks
		/// its sign.
		/// </summary>
		private decimal Md;
		private decimal Mc;
		private string Csettle;
		private string Cn_id;
		private DateTime Dt_date;
		private string Cdept_id;
		private string Cperson_id;
		private string Ccus_id;
		private string Csup_id;
		private string Citem_id;
		private string Citem_class;
		private string Cname;
		/// <summary>
		/// ccode_equal is a second string independent of ccode; setting one never changes the
		/// other.
		/// </summary>
		private string Ccode_equal;
		private int Iflagbank;
		private int IflagPerson;
		/// <summary>
		/// bdelete, like iflagbank, iflagPerson, bcheck and iflag, is an int, so values other than
		/// 0 and 1 are accepted.
		/// </summary>
		private int Bdelete;
		private int Ssxznum;
		private int Iyear;
		/// <summary>
		/// iyear and iYPeriod are ints, matching VouchCassML and VouchSumML but not VouchMendML,
		/// where both are strings.
		/// </summary>
		private int IYPeriod;
		private DateTime Daudit_date;
		private string CErrReason;
		private DateTime WllqDate;
		private string Cblueoutno_id;
		/// <summary>
		/// bcheck is an int here, while WriteOffRecordML has a bool Bcheck, so copying between them
		/// needs an explicit conversion.
		/// </summary>
		private int Bcheck;
		private int Iflag;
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
		public string csign
		{
			set{ Csign=value;}
			get{return Csign;}
		}
		public int isignseq
		{
			set{ Isignseq=value;}
			get{return Isignseq;}
		}
		public int ino_id
		{
			set{ Ino_id=value;}
			get{return Ino_id;}
		}
		public int inid
		{
			set{ Inid=value;}
			get{return Inid;}
		}
		public DateTime dbill_date
		{
			set{ Dbill_date=value;}
			get{return Dbill_date;}
		}
		public int idoc
		{
			set{ Idoc=value;}
			get{return Idoc;}
		}
		public string cbill
		{
			set{ Cbill=value;}
			get{return Cbill;}
		}
		public string ccheck
		{
			set{ Ccheck=value;}
			get{return Ccheck;}
		}
		public string cbook
		{
			set{ Cbook=value;}
			get{return Cbook;}
		}
		public int ibook
		{
			set{ Ibook=value;}
			get{return Ibook;}
		}
		public string ccashier
		{
			set{ Ccashier=value;}
			get{return Ccashier;}
		}
		public string cdigest
		{
			set{ Cdigest=value;}
			get{return Cdigest;}
		}
		public string ccode
		{
			set{ Ccode=value;}
			get{return Ccode;}
		}
		public string cexch_name
		{
			set{ Cexch_name=value;}
			get{return Cexch_name;}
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
		public string csettle
		{
			set{ Csettle=value;}
			get{return Csettle;}
		}
		public string cn_id
		{
			set{ Cn_id=value;}
			get{return Cn_id;}
		}
		public DateTime dt_date
		{
			set{ Dt_date=value;}
			get{return Dt_date;}
		}
		public string cdept_id
		{
			set{ Cdept_id=value;}
			get{return Cdept_id;}
		}
		public string cperson_id
		{
			set{ Cperson_id=value;}
			get{return Cperson_id;}
		}
		public string ccus_id
		{
			set{ Ccus_id=value;}
			get{return Ccus_id;}
		}
		public string csup_id
		{
			set{ Csup_id=value;}
			get{return Csup_id;}
		}
		public string citem_id
		{
			set{ Citem_id=value;}
			get{return Citem_id;}
		}
		public string citem_class
		{
			set{ Citem_class=value;}
			get{return Citem_class;}
		}
		public string cname
		{
			set{ Cname=value;}
			get{return Cname;}
		}
		public string ccode_equal
		{
			set{ Ccode_equal=value;}
			get{return Ccode_equal;}
		}
		public int iflagbank
		{
			set{ Iflagbank=value;}
			get{return Iflagbank;}
		}
		public int iflagPerson
		{
			set{ IflagPerson=value;}
			get{return IflagPerson;}
		}
		public int bdelete
		{
			set{ Bdelete=value;}
			get{return Bdelete;}
		}
		public int ssxznum
		{
			set{ Ssxznum=value;}
			get{return Ssxznum;}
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
		public DateTime daudit_date
		{
			set{ Daudit_date=value;}
			get{return Daudit_date;}
		}
		public string cErrReason
		{
			set{ CErrReason=value;}
			get{return CErrReason;}
		}
		public DateTime wllqDate
		{
			set{ WllqDate=value;}
			get{return WllqDate;}
		}
		public string cblueoutno_id
		{
			set{ Cblueoutno_id=value;}
			get{return Cblueoutno_id;}
		}
		public int bcheck
		{
			set{ Bcheck=value;}
			get{return Bcheck;}
		}
		public int iflag
		{
			set{ Iflag=value;}
			get{return Iflag;}
		}
		#endregion Model

	}
}
