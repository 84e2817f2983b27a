/*
 * Holds one record as ten pass-through properties with the same fields, names and types as
 * wap_guessbookre_Model; nothing in the getters or setters validates or converts.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///下载评论
	/// </summary>
	[Serializable]
	public class wap_downloadre_Model
	{
		private long _id;
		/// <summary>
		/// A string identifier kept alongside the long _userid; the model does not require either
		/// one to be set.
		/// </summary>
		private string _devid;
		private long _userid;
		private string _nickname;
		private long _classid;
		/// <summary>
		/// _classid and _bookid are bare longs; nothing here checks that they match any stored
		/// record.
		/// </summary>
		private long _bookid;
		private string _content;
		private DateTime _redate;
		/// <summary>
		/// A long, so states beyond 0 and 1 can be stored.
		/// </summary>
		private long _ischeck;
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
		public string devid
		{
			set
			{
				_devid = value;
			}
			get
			{
				return _devid;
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
		public string nickname
		{
			set
			{
				_nickname = value;
			}
			get
			{
				return _nickname;
			}
		}
		public long classid
		{
			set
			{
				_classid = value;
			}
			get
			{
				return _classid;
			}
		}
		public long bookid
		{
			set
			{
				_bookid = value;
			}
			get
			{
				return _bookid;
			}
		}
		public string content
		{
			set
			{
				_content = value;
			}
			get
			{
				return _content;
			}
		}
		public DateTime redate
		{
			set
			{
				_redate = value;
			}
			get
			{
				return _redate;
			}
		}
		public long ischeck
		{
			set
			{
				_ischeck = value;
			}
			get
			{
				return _ischeck;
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
		/// Leaves every field at its default until assigned.
		/// </summary>
		public wap_downloadre_Model()
		{
		}
	}
}
