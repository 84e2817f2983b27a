/*
 * Holds one record as ten pass-through properties with no validation, so readers see exactly what
 * was last assigned.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///系统信息表
	/// </summary>
	[Serializable]
	public class sys_wap_message_Model
	{
		private long _id;
		private long _userid;
		private string _username;
		/// <summary>
		/// These strings may be null or of any length; the model does not trim or limit them.
		/// </summary>
		private string _msg_title;
		private string _msg_content;
		/// <summary>
		/// Both DateTime fields read DateTime.MinValue until set; nothing here keeps _valid_date
		/// later than _msg_date.
		/// </summary>
		private DateTime _msg_date;
		private DateTime _valid_date;
		/// <summary>
		/// Plain longs with no range check, so any value, negatives included, is stored as given.
		/// </summary>
		private long _pop_flag;
		private long _msg_type;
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
		public string username
		{
			set
			{
				_username = value;
			}
			get
			{
				return _username;
			}
		}
		public string msg_title
		{
			set
			{
				_msg_title = value;
			}
			get
			{
				return _msg_title;
			}
		}
		public string msg_content
		{
			set
			{
				_msg_content = value;
			}
			get
			{
				return _msg_content;
			}
		}
		public DateTime msg_date
		{
			set
			{
				_msg_date = value;
			}
			get
			{
				return _msg_date;
			}
		}
		public DateTime valid_date
		{
			set
			{
				_valid_date = value;
			}
			get
			{
				return _valid_date;
			}
		}
		public long pop_flag
		{
			set
			{
				_pop_flag = value;
			}
			get
			{
				return _pop_flag;
			}
		}
		public long msg_type
		{
			set
			{
				_msg_type = value;
			}
			get
			{
				return _msg_type;
			}
		}
		public long HangBiaoShi
		{
			set
			{
				_hangbiaoshi = value;
			}
			get
			{
				return _hangbiaoshi;
			}
		}

		/// <summary>
		/// Leaves all fields at their defaults: 0, null or DateTime.MinValue.
		/// </summary>
		public sys_wap_message_Model()
		{
		}
	}
}
