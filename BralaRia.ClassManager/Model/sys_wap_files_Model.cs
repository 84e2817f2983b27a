/*
 * Holds one record as eleven pass-through properties. The getters return the stored field
 * unchanged and the setters overwrite it without checks, so the object carries no rules of its
 * own.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///资料表
	/// </summary>
	[Serializable]
	public class sys_wap_files_Model
	{
		private long _id;
		private long _userid;
		private string _username;
		private long _book_classid;
		private string _book_title;
		private string _book_ext;
		/// <summary>
		/// A string rather than a number, so any size arithmetic or comparison must parse it first;
		/// an empty or non-numeric value passes straight through.
		/// </summary>
		private string _book_size;
		private string _book_file;
		/// <summary>
		/// DateTime.MinValue until set.
		/// </summary>
		private DateTime _book_date;
		private long _hangbiaoshi;
		/// <summary>
		/// A long, not a bool, so values other than 0 and 1 can be stored.
		/// </summary>
		private long _ischeck;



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
		public long book_classid
		{
			set
			{
				_book_classid = value;
			}
			get
			{
				return _book_classid;
			}
		}
		public string book_title
		{
			set
			{
				_book_title = value;
			}
			get
			{
				return _book_title;
			}
		}
		public string book_ext
		{
			set
			{
				_book_ext = value;
			}
			get
			{
				return _book_ext;
			}
		}
		public string book_size
		{
			set
			{
				_book_size = value;
			}
			get
			{
				return _book_size;
			}
		}
		public string book_file
		{
			set
			{
				_book_file = value;
			}
			get
			{
				return _book_file;
			}
		}
		public DateTime book_date
		{
			set
			{
				_book_date = value;
			}
			get
			{
				return _book_date;
			}
		}
		public long ischeck
		{
			set
			{
				this._ischeck = value;
			}
			get
			{
				return this._ischeck;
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
		/// Does nothing, leaving every field at its default.
		/// </summary>
		public sys_wap_files_Model()
		{
		}
	}
}
