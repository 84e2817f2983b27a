/*
 * Holds one record as pass-through properties with the same nine fields, names and types as
 * sys_wap_book_Model; unlike most models in this namespace it has no HangBiaoShi property.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///论坛插件表
	/// </summary>
	[Serializable]
	public class sys_wap_bbs_Model
	{
		/// <summary>
		/// Because the class is [Serializable], binary serialization writes these private fields by
		/// name, so renaming one changes the stored form.
		/// </summary>
		private long _id;
		private long _userid;
		private string _username;
		private long _book_classid;
		private string _book_title;
		private string _book_author;
		private string _book_pub;
		/// <summary>
		/// Any string, including null, is kept as given; no length limit applies here.
		/// </summary>
		private string _book_content;
		/// <summary>
		/// Reads as DateTime.MinValue until assigned.
		/// </summary>
		private DateTime _book_date;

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
		public string book_author
		{
			set
			{
				_book_author = value;
			}
			get
			{
				return _book_author;
			}
		}
		public string book_pub
		{
			set
			{
				_book_pub = value;
			}
			get
			{
				return _book_pub;
			}
		}
		public string book_content
		{
			set
			{
				_book_content = value;
			}
			get
			{
				return _book_content;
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

		public sys_wap_bbs_Model()
		{
		}
	}
}
