/*
 * Holds one record as five pass-through properties: four longs and the regcode string.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///注册码
	/// </summary>
	[Serializable]
	public class user_regcode_Model
	{
		private long _id;
		private long _siteid;
		/// <summary>
		/// Stored as given; nothing here enforces uniqueness, format or a non-null value.
		/// </summary>
		private string _regcode;
		private long _userid;
		private long _hangbiaoshi;

		public long id
		{
			set
			{
				_id = value;
			}
			get
			{
				return _id;
			}
		}
		public long siteid
		{
			set
			{
				_siteid = value;
			}
			get
			{
				return _siteid;
			}
		}
		public string regcode
		{
			set
			{
				_regcode = value;
			}
			get
			{
				return _regcode;
			}
		}
		public long userid
		{
			set
			{
				_userid = value;
			}
			get
			{
				return _userid;
			}
		}
		public long HangBiaoShi
		{
			set
			{
				this._hangbiaoshi = value;
			}
			get
			{
				return this._hangbiaoshi;
			}
		}

		/// <summary>
		/// Leaves the longs at 0 and _regcode null until the caller assigns them.
		/// </summary>
		public user_regcode_Model()
		{
		}
	}
}
