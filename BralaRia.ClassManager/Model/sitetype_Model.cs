using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// sitetype（分站类型）的实体类。
	/// </summary>
	[Serializable]
	public class sitetype_Model
	{
		#region Model
		/// <summary>
		/// The key property is ID, upper case, over _id. rank is a plain long, and no ordering or
		/// uniqueness is enforced here.
		/// </summary>
		private long _id;
		private string _classname;
		private long _rank;
		private long _hangbiaoshi;
		/// <summary>
		/// ID
		/// </summary>
		public long ID
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// classname
		/// </summary>
		public string classname
		{
			set { _classname = value; }
			get { return _classname; }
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
		/// HangBiaoShi
		/// </summary>
		public long HangBiaoShi
		{
			set { _hangbiaoshi = value; }
			get { return _hangbiaoshi; }
		}
		#endregion Model

	}
}
