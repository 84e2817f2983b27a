/*
 * Holds one record as public properties over private fields. Most are pass-through, but the
 * getters of book_lable, softLang, softLtd, softVer, softSafe, softMoney and updateInfo return
 * WapTool.left applied to the stored string with a length argument. A value read back can
 * therefore differ from the value set, while the field keeps the original. These are the only
 * getters in these models that transform their value, and they are why the
 * BralaRia.ClassManager.Tool namespace is imported.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;
using BralaRia.ClassManager.Tool;


namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///下载内容主表
	/// </summary>
	[Serializable]
	public class wap_download_Model
	{
		/// <summary>
		/// Binary serialization under [Serializable] stores these fields directly, so it keeps the
		/// strings as they were set, while serializers that read public properties get the
		/// WapTool.left results.
		/// </summary>
		private long _id;
		private long _userid;
		private long _book_classid;
		private string _book_title;
		private string _book_author;
		private string _book_ext;
		private string _book_size;
		private string _book_img;
		private string _book_file;
		private string _book_content;
		private long _book_re;
		private long _book_click;
		private DateTime _book_date;
		private long _sysid;
		private long _money;
		private long _ischeck;
		private long _book_down;
		private long _makerid;
		private long _smalltype;
		private long _hangbiaoshi;
		private string _classname;//关联大类表里的栏目名称，如：swf
		/// <summary>
		/// Kept separate from _book_img; neither property reads or fills the other.
		/// </summary>
		private string _book_imgTrue;
		/// <summary>
		/// _ding, _yiban and _cai are three independent longs with no shared total; setting one
		/// never changes the others.
		/// </summary>
		private long _ding;
		private long _yiban;
		private long _cai;
        /// <summary>
        /// These six strings, like _book_lable, keep exactly what was set; only their getters pass
        /// the value through WapTool.left.
        /// </summary>
        private string _updateInfo;
        private string _softMoney;
        private string _softSafe;
        private string _softVer;
        private string _softLtd;
        private string _softLang;
        private string _book_lable;
        private long _book_top;
        private long _book_good;
        private long _book_recommend;
        private long _book_score;
        /// <summary>
        /// Holds a bare long; nothing here links it to a wap2_attachment_Model instance.
        /// </summary>
        private long _attachementID;
        public long attachementID
        {
            get
            {
                return _attachementID;
            }
            set
            {
                _attachementID = value;
            }
        }
		/// <summary>
		/// Sits beside book_classid as a separate long; neither is derived from the other.
		/// </summary>
		public long smalltype
		{
			get
			{
				return _smalltype;
			}
			set
			{
				_smalltype = value;
			}
		}


		public long book_top
		{
			get
			{
				return this._book_top;
			}
			set
			{
				this._book_top = value;
			}
		}


		public long book_good
		{
			get
			{
				return this._book_good;
			}
			set
			{
				this._book_good = value;
			}
		}


		public long book_recommend
		{
			get
			{
				return this._book_recommend;
			}
			set
			{
				this._book_recommend = value;
			}
		}


		public long book_score
		{
			get
			{
				return this._book_score;
			}
			set
			{
				this._book_score = value;
			}
		}


		/// <summary>
		/// The setter stores the full string, but the getter returns WapTool.left(_book_lable, 20),
		/// with an argument of 20 where the soft fields use 100. Code comparing a read value with
		/// the original input must allow for that difference.
		/// </summary>
		public string book_lable
		{
			set
			{
				this._book_lable = value;
			}
			get
			{
				return WapTool.left(_book_lable,20);
			}
		}
		public string softLang
		{
			set
			{
				this._softLang = value;
			}
            // Each read calls WapTool.left with 100, so the call runs on every access rather than
            // once at assignment.
            get
            {
                return WapTool.left(_softLang, 100);
            }
		}
        public string softLtd
		{
			set
			{
                this._softLtd = value;
			}
            get
            {
                return WapTool.left(_softLtd, 100);
            }
		}
        public string softVer
		{
			set
			{
                this._softVer = value;
            }
            get
            {
                return WapTool.left(_softVer, 100);
            }
		}
        public string softSafe
		{
			set
			{
                this._softSafe = value;
			}
            get
            {
                return WapTool.left(_softSafe, 100);
            }
		}
        public string softMoney
		{
			set
			{
                this._softMoney = value;
            }
            get
            {
                return WapTool.left(_softMoney, 100);
            }
		}
        public string updateInfo
		{
			set
			{
                this._updateInfo = value;
			}
            get
            {
                return WapTool.left(_updateInfo, 100);
            }
		}
		public long ding
		{
			set
			{
				_ding = value;
			}
			get
			{
				return _ding;
			}
		}
		public long yiban
		{
			set
			{
				_yiban = value;
			}
			get
			{
				return _yiban;
			}
		}
		public long cai
		{
			set
			{
				_cai = value;
			}
			get
			{
				return _cai;
			}
		}

		public string classname
		{
			set
			{
				_classname = value;
			}
			get
			{
				return _classname;
			}
		}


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
		public string book_img
		{
			set
			{
				_book_img = value;
			}
			get
			{
				return _book_img;
			}
		}
		public string book_imgTrue
		{
			set
			{
				_book_imgTrue = value;
			}
			get
			{
				return _book_imgTrue;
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
		public long book_re
		{
			set
			{
				_book_re = value;
			}
			get
			{
				return _book_re;
			}
		}
		public long book_click
		{
			set
			{
				_book_click = value;
			}
			get
			{
				return _book_click;
			}
		}
		/// <summary>
		/// DateTime.MinValue until set.
		/// </summary>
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
		public long sysid
		{
			set
			{
				_sysid = value;
			}
			get
			{
				return _sysid;
			}
		}
		/// <summary>
		/// A long with no range check; any value, negatives included, is stored.
		/// </summary>
		public long money
		{
			set
			{
				_money = value;
			}
			get
			{
				return _money;
			}
		}
		/// <summary>
		/// A long rather than a bool, so values beyond 0 and 1 are possible.
		/// </summary>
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
		public long book_down
		{
			set
			{
				_book_down = value;
			}
			get
			{
				return _book_down;
			}
		}
		/// <summary>
		/// The public name MakerID differs in case from the _makerid field, so reflection or
		/// mapping by exact property name must use MakerID.
		/// </summary>
		public long MakerID
		{
			set
			{
				_makerid = value;
			}
			get
			{
				return _makerid;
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
		/// Leaves all fields at their defaults: 0, null or DateTime.MinValue.
		/// </summary>
		public wap_download_Model()
		{
		}
	}
}
