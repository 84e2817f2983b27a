using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// subclass（分类中的分类）实体类。
	/// </summary>
	[Serializable]
	public class subclass_Model
	{
		#region Model
		/// <summary>
		/// Every setter stores the value as given with no check. Unset longs read 0, strings null
		/// and makedate DateTime.MinValue.
		/// </summary>
		private long _id;
		private string _subclassname;
	    private long _rank;
		private long _siteid;
		private string _systype;
		/// <summary>
		/// maker is a string here but a long in wap2_smallType_Model, so values do not copy between
		/// the two classes without conversion.
		/// </summary>
		private string _maker;
		private DateTime _makedate;
		private string _makerip;
		/// <summary>
		/// ID
		/// </summary>
		public long ID
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// 分类名称
		/// </summary>
		public string subclassname
		{
			set { _subclassname = value; }
			get { return _subclassname; }
		}
		/// <summary>
		/// 排序
		/// </summary>
		public long rank
		{
			set { _rank = value; }
			get { return _rank; }
		}
		/// <summary>
		/// 站点ID
		/// </summary>
		public long siteid
		{
			set { _siteid = value; }
			get { return _siteid; }
		}
		/// <summary>
		/// 系统类型
		/// </summary>
		public string systype
		{
			set { _systype = value; }
			get { return _systype; }
		}
		/// <summary>
		/// 录入人
		/// </summary>
		public string maker
		{
			set { _maker = value; }
			get { return _maker; }
		}
		/// <summary>
		/// 录入时间
		/// </summary>
		public DateTime makedate
		{
			set { _makedate = value; }
			get { return _makedate; }
		}
		/// <summary>
		/// 录入人IP
		/// </summary>
		public string makerip
		{
			set { _makerip = value; }
			get { return _makerip; }
		}
		#endregion Model

	}
}
