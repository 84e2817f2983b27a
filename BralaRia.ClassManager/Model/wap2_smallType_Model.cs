using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap2_smallType（资源栏目类型）的实体类。
	/// </summary>
	[Serializable]
	public class wap2_smallType_Model
	{
		#region Model
		/// <summary>
		/// Unlike subclass_Model, this type keeps maker as a long and spells the name property
		/// subclassName. Values do not carry across between the two classes without conversion.
		/// </summary>
		private long _id;
		private long _siteid;
		private string _subclassname;
		private long _maker;
		private long _rank;
		private string _systype;
		/// <summary>
		/// id
		/// </summary>
		public long id
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// siteid
		/// </summary>
		public long siteid
		{
			set { _siteid = value; }
			get { return _siteid; }
		}
		/// <summary>
		/// subclassName
		/// </summary>
		public string subclassName
		{
			set { _subclassname = value; }
			get { return _subclassname; }
		}
		/// <summary>
		/// maker
		/// </summary>
		public long maker
		{
			set { _maker = value; }
			get { return _maker; }
		}
		/// <summary>
		/// rank
		/// </summary>
		public long rank
		{
			set { _rank = value; }
			get { return _rank; }
		}
		/// <summary>
		/// systype
		/// </summary>
		public string systype
		{
			set { _systype = value; }
			get { return _systype; }
		}
		#endregion Model

	}
}
