/*
 * Holds one record as fifteen pass-through properties: longs for ID, siteid, userid, book_id and
 * book_click, and strings for the other ten, with no logic in any getter or setter. The backing
 * fields for platform, screen, serial and manual are declared after the properties that use them,
 * which C# allows because member order inside a class does not affect lookup.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///文件表
	/// </summary>
	[Serializable]
	public class wap2_attachment_Model
	{
		private long _id;
		private long _siteid;
		private long _userid;
		private long _book_id;
		private string _book_title;
		private string _book_ext;
		/// <summary>
		/// Stored as a string, so size comparisons need parsing first; empty or non-numeric text is
		/// kept as given.
		/// </summary>
		private string _book_size;
		private string _book_type;
		private string _book_file;
		private string _book_content;
		/// <summary>
		/// A long with no increment logic here; callers set the full value.
		/// </summary>
		private long _book_click;
		public string manual
		{
			get
			{
				return _manual;
			}
			set
			{
				_manual = value;
			}
		}


		public string platform
		{
			get
			{
				return this._platform;
			}
			set
			{
				this._platform = value;
			}
		}


		public string screen
		{
			get
			{
				return this._screen;
			}
			set
			{
				this._screen = value;
			}
		}


		public string serial
		{
			get
			{
				return this._serial;
			}
			set
			{
				this._serial = value;
			}
		}


		public long book_click
		{
			get
			{
				return this._book_click;
			}
			set
			{
				this._book_click = value;
			}
		}
		/// <summary>
		/// Declared below the properties; with no initializers, all four start null.
		/// </summary>
		private string _platform;
		private string _screen;
		private string _serial;
		private string _manual;

		public long ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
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
		public long book_id
		{
			set
			{
				_book_id = value;
			}
			get
			{
				return _book_id;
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
		public string book_type
		{
			set
			{
				_book_type = value;
			}
			get
			{
				return _book_type;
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

		/// <summary>
		/// Leaves every long at 0 and every string null.
		/// </summary>
		public wap2_attachment_Model()
		{
		}
	}
}
