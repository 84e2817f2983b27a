/*
 * Holds one member's record together with the settings of the site that member owns, as one
 * serializable object. Every property except nickname is a plain pass-through to its private
 * field. The nickname getter hands back a copy with some characters swapped and leaves the stored
 * text as it was set. Nothing is computed, checked or shared between properties, and the
 * parameterless constructor sets nothing, so callers may fill and read the properties in any
 * order. Under [Serializable], binary serialization copies every private field, the text ones
 * included, exactly as stored.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///会员表
	/// </summary>
	[Serializable]
	public class user_Model
	{
		/// <summary>
		/// One member together with the settings of the site they own. Every string starts null,
		/// every long starts at zero and every DateTime reads DateTime.MinValue until assigned, so
		/// a new object looks like a row of zeros.
		/// </summary>
		private long _userid;
		/// <summary>
		/// Zero until assigned, so a fresh object and a record whose site id really is 0 look the
		/// same to any code that reads this field.
		/// </summary>
		private long _siteid;
		private string _username;
		private string _nickname;
		private string _password;
		/// <summary>
		/// Held as text, so ordering or comparing values here is string comparison, not numeric
		/// comparison.
		/// </summary>
		private string _managerlvl;
		private long _sex;
		private long _age;
		private string _shenggao;
		private string _tizhong;
		private string _xingzuo;
		private string _aihao;
		private string _fenfuo;
		private string _zhiye;
		private string _city;
		private string _mobile;
		private string _email;
		/// <summary>
		/// A whole-number balance with no lower or upper bound kept by this class; whatever long a
		/// caller computes is stored as given.
		/// </summary>
		private long _money;
		private string _moneyname;
		private string _moneyregular;
		/// <summary>
		/// RegTime, LastLoginTime, endTime, myBankTime and actionTime read as DateTime.MinValue
		/// when never set; check for that before doing date arithmetic.
		/// </summary>
		private DateTime _regtime;
		/// <summary>
		/// Free text with no format check, so it may hold any string or null.
		/// </summary>
		private string _lastloginip;
		private DateTime _lastlogintime;
		/// <summary>
		/// Nothing here raises this count; a caller must read it, add one and set it back.
		/// </summary>
		private long _logintimes;
		private long _lockuser;
		private string _headimg;
		private string _remark;
		private string _sitename;
		private string _siteimg;
		private string _siteuptip;
		private string _sitedowntip;
		private string _siteposition;
		private string _siterowremark;
		private long _sitelistflag;
		private long _sitelist;
		private long _sitetype;
		/// <summary>
		/// Any long is accepted, including zero and negatives; a caller that divides an item count
		/// by a page size must guard against zero first.
		/// </summary>
		private long _maxperpage_default;
		private long _maxperpage_content;
		/// <summary>
		/// A bare number with no unit applied or enforced here; the meaning of the unit rests with
		/// whoever sets and reads it.
		/// </summary>
		private long _maxfilesize;
		private string _saveupfilespath;
		private string _upfiletype;
		private string _charfilter;
		private string _uafilter;
		private long _sessiontimeout;
		private string _mailserver;
		private string _mailserverusername;
		/// <summary>
		/// Kept as an ordinary string field like every other, and returned exactly as set.
		/// </summary>
		private string _mailserverpassword;
		private string _sitemoneyname;
		private long _sitespace;
		private long _myspace;
		private long _siteright;
		private long _ischeck;
		private long _ischecksite;
		private DateTime _endtime;
		/// <summary>
		/// SidTimeOut, lvlNumer and width are text even though SessionTimeout is a long; callers
		/// must parse them when they need a number.
		/// </summary>
		private string _sidtimeout;
		private string _lvlnumer;
		private string _lvltimeimg;
		private string _lvlregular;
		/// <summary>
		/// Whole-number amount like _money, stored separately from it; moving value between the two
		/// is up to callers.
		/// </summary>
		private long _mybankmoney;
		private DateTime _mybanktime;
		private string _chuiniu;
		private long _hangbiaoshi;
		private string _version;
		private string _lang;
		private string _width;
		private long _isvalid;
		private long _dtimes;
		private long _expr;
		private string _idname;
		private string _isonline;
		/// <summary>
		/// RMB is the only decimal amount here; money and myBankMoney are whole-number longs, so
		/// mixing them needs a conversion.
		/// </summary>
		private decimal _rmb;
		private string _sitevip;
		private long _zonecount;
		private long _bbsCount;
		private long _bbsReCount;
		private DateTime _actionTime;
		private string _actionState;
		private long _TJCount;
		private string _keywords;
		private string _descriptions;
		private string _imageurl;
		/// <summary>
		/// Text, not a DateTime, so unlike RegTime it cannot take part in date arithmetic until a
		/// caller parses it.
		/// </summary>
		private string _time;
		/// <summary>
		/// Returns the stored text unchanged; a null or empty value passes straight through.
		/// </summary>
		public string time
		{
			get
			{
				return _time;
			}
			set
			{
				_time = value;
			}
		}


		public string imageurl
		{
			get
			{
				return _imageurl;
			}
			set
			{
				_imageurl = value;
			}
		}


		public string keywords
		{
			get
			{
				return _keywords;
			}
			set
			{
				_keywords = value;
			}
		}


		public string descriptions
		{
			get
			{
				return _descriptions;
			}
			set
			{
				_descriptions = value;
			}
		}


		/// <summary>
		/// A plain stored counter; reading, adding and setting back is the caller's work, and the
		/// class has no locking of its own.
		/// </summary>
		public long TJCount
		{
			get
			{
				return _TJCount;
			}
			set
			{
				_TJCount = value;
			}
		}

		/// <summary>
		/// Same pattern as TJCount: the value changes only when a caller sets it.
		/// </summary>
		public long bbsCount
		{
			get
			{
				return _bbsCount;
			}
			set
			{
				_bbsCount = value;
			}
		}


		public long bbsReCount
		{
			get
			{
				return _bbsReCount;
			}
			set
			{
				_bbsReCount = value;
			}
		}


		/// <summary>
		/// Because an unset value is DateTime.MinValue, it compares as earlier than any real time,
		/// so a "most recent" test treats a never-set action as the oldest.
		/// </summary>
		public DateTime actionTime
		{
			get
			{
				return _actionTime;
			}
			set
			{
				_actionTime = value;
			}
		}


		public string actionState
		{
			get
			{
				return _actionState;
			}
			set
			{
				_actionState = value;
			}
		}

		/// <summary>
		/// Exposed as zoneCount while the field is _zonecount; binary serialization goes by the
		/// field name, not the property name.
		/// </summary>
		public long zoneCount
		{
			get
			{
				return _zonecount;
			}
			set
			{
				_zonecount = value;
			}
		}


		public string siteVIP
		{
			get
			{
				return _sitevip;
			}
			set
			{
				_sitevip = value;
			}
		}


		/// <summary>
		/// Converting this to a long truncates toward zero, so (long)12.75m gives 12 and
		/// (long)-12.75m gives -12; round first if the fraction matters.
		/// </summary>
		public decimal RMB
		{
			get
			{
				return _rmb;
			}
			set
			{
				_rmb = value;
			}
		}


		/// <summary>
		/// isonline is a string while isValid, LockUser and isCheck are longs; test each one with
		/// its own type.
		/// </summary>
		public string isonline
		{
			get
			{
				return _isonline;
			}
			set
			{
				_isonline = value;
			}
		}


		public string idname
		{
			get
			{
				return _idname;
			}
			set
			{
				_idname = value;
			}
		}


		public long expr
		{
			get
			{
				return _expr;
			}
			set
			{
				_expr = value;
			}
		}


		public long dtimes
		{
			get
			{
				return _dtimes;
			}
			set
			{
				_dtimes = value;
			}
		}


		/// <summary>
		/// A long flag, so callers compare it with numbers, not true or false.
		/// </summary>
		public long isValid
		{
			get
			{
				return this._isvalid;
			}
			set
			{
				this._isvalid = value;
			}
		}
		/// <summary>
		/// The setter and getter are listed in the opposite order from the properties above; the
		/// order has no effect on behaviour.
		/// </summary>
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
		/// <summary>
		/// Zero until set, matching the field default, so a caller must assign it before using it
		/// to look up a site.
		/// </summary>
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
		public string nickname
		{
			// The setter stores the raw text unchanged; only the getter applies the replacements.
			set
			{
				_nickname = value;
			}
			get
			{
                // Each read returns a replaced copy and leaves the stored field as set. &, /, [ and ] become ＆, ｜, ［ and ］, and
                // each full-width space becomes the two characters 空格. Example: "a/b[1]" reads
                // back as "a｜b［1］".
                if(_nickname != null)
                    return _nickname.Replace("&", "＆").Replace("/", "｜").Replace("[", "［").Replace("]", "］").Replace("　","空格");
                // The raw text stays in _nickname, so a serialized copy holds the name as set.
                // Every read gives the same result. A null name stays null. A full-width space adds
                // one character, so the returned length can exceed the stored one.
                return _nickname;
			}
		}
		/// <summary>
		/// Returned exactly as set; none of the character swapping that nickname's getter applies
		/// happens here.
		/// </summary>
		public string password
		{
			set
			{
				_password = value;
			}
			get
			{
				return _password;
			}
		}
		public string managerlvl
		{
			set
			{
				_managerlvl = value;
			}
			get
			{
				return _managerlvl;
			}
		}
		/// <summary>
		/// Any long is accepted; no range or set of allowed values is checked.
		/// </summary>
		public long sex
		{
			set
			{
				_sex = value;
			}
			get
			{
				return _sex;
			}
		}
		/// <summary>
		/// Stored as given, so zero means either a real zero or a value that was never assigned.
		/// </summary>
		public long age
		{
			set
			{
				_age = value;
			}
			get
			{
				return _age;
			}
		}
		public string shenggao
		{
			set
			{
				_shenggao = value;
			}
			get
			{
				return _shenggao;
			}
		}
		public string tizhong
		{
			set
			{
				_tizhong = value;
			}
			get
			{
				return _tizhong;
			}
		}
		public string xingzuo
		{
			set
			{
				_xingzuo = value;
			}
			get
			{
				return _xingzuo;
			}
		}
		public string aihao
		{
			set
			{
				_aihao = value;
			}
			get
			{
				return _aihao;
			}
		}
		public string fenfuo
		{
			set
			{
				_fenfuo = value;
			}
			get
			{
				return _fenfuo;
			}
		}
		public string zhiye
		{
			set
			{
				_zhiye = value;
			}
			get
			{
				return _zhiye;
			}
		}
		public string city
		{
			set
			{
				_city = value;
			}
			get
			{
				return _city;
			}
		}
		public string mobile
		{
			set
			{
				_mobile = value;
			}
			get
			{
				return _mobile;
			}
		}
		public string email
		{
			set
			{
				_email = value;
			}
			get
			{
				return _email;
			}
		}
		/// <summary>
		/// Example: with 100 stored, a caller setting money = money + 5 stores 105; a result below
		/// zero is stored just the same.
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
		public string moneyname
		{
			set
			{
				_moneyname = value;
			}
			get
			{
				return _moneyname;
			}
		}
		public string moneyregular
		{
			set
			{
				_moneyregular = value;
			}
			get
			{
				return _moneyregular;
			}
		}
		/// <summary>
		/// The DateTime is stored with whatever Kind it arrives with; no conversion between local
		/// time and UTC happens here.
		/// </summary>
		public DateTime RegTime
		{
			set
			{
				_regtime = value;
			}
			get
			{
				return _regtime;
			}
		}
		public string LastLoginIP
		{
			set
			{
				_lastloginip = value;
			}
			get
			{
				return _lastloginip;
			}
		}
		public DateTime LastLoginTime
		{
			set
			{
				_lastlogintime = value;
			}
			get
			{
				return _lastlogintime;
			}
		}
		/// <summary>
		/// Starts at zero; the count grows only when a caller sets a larger value.
		/// </summary>
		public long LoginTimes
		{
			set
			{
				_logintimes = value;
			}
			get
			{
				return _logintimes;
			}
		}
		/// <summary>
		/// A long rather than a bool, so callers test it against numeric values.
		/// </summary>
		public long LockUser
		{
			set
			{
				_lockuser = value;
			}
			get
			{
				return _lockuser;
			}
		}
		public string headimg
		{
			set
			{
				_headimg = value;
			}
			get
			{
				return _headimg;
			}
		}
		public string remark
		{
			set
			{
				_remark = value;
			}
			get
			{
				return _remark;
			}
		}
		public string sitename
		{
			set
			{
				_sitename = value;
			}
			get
			{
				return _sitename;
			}
		}
		public string siteimg
		{
			set
			{
				_siteimg = value;
			}
			get
			{
				return _siteimg;
			}
		}
		public string siteuptip
		{
			set
			{
				_siteuptip = value;
			}
			get
			{
				return _siteuptip;
			}
		}
		public string sitedowntip
		{
			set
			{
				_sitedowntip = value;
			}
			get
			{
				return _sitedowntip;
			}
		}
		public string siteposition
		{
			set
			{
				_siteposition = value;
			}
			get
			{
				return _siteposition;
			}
		}
		public string siterowremark
		{
			set
			{
				_siterowremark = value;
			}
			get
			{
				return _siterowremark;
			}
		}
		public long sitelistflag
		{
			set
			{
				_sitelistflag = value;
			}
			get
			{
				return _sitelistflag;
			}
		}
		public long sitelist
		{
			set
			{
				_sitelist = value;
			}
			get
			{
				return _sitelist;
			}
		}
		public long sitetype
		{
			set
			{
				_sitetype = value;
			}
			get
			{
				return _sitetype;
			}
		}
		/// <summary>
		/// Like the field, accepts zero or negative sizes without complaint.
		/// </summary>
		public long MaxPerPage_Default
		{
			set
			{
				_maxperpage_default = value;
			}
			get
			{
				return _maxperpage_default;
			}
		}
		public long MaxPerPage_Content
		{
			set
			{
				_maxperpage_content = value;
			}
			get
			{
				return _maxperpage_content;
			}
		}
		public long MaxFileSize
		{
			set
			{
				_maxfilesize = value;
			}
			get
			{
				return _maxfilesize;
			}
		}
		public string SaveUpFilesPath
		{
			set
			{
				_saveupfilespath = value;
			}
			get
			{
				return _saveupfilespath;
			}
		}
		public string UpFileType
		{
			set
			{
				_upfiletype = value;
			}
			get
			{
				return _upfiletype;
			}
		}
		public string CharFilter
		{
			set
			{
				_charfilter = value;
			}
			get
			{
				return _charfilter;
			}
		}
		public string UAFilter
		{
			set
			{
				_uafilter = value;
			}
			get
			{
				return _uafilter;
			}
		}
		/// <summary>
		/// Numeric, whereas SidTimeOut below holds text, so the two cannot be compared without
		/// parsing.
		/// </summary>
		public long SessionTimeout
		{
			set
			{
				_sessiontimeout = value;
			}
			get
			{
				return _sessiontimeout;
			}
		}
		public string MailServer
		{
			set
			{
				_mailserver = value;
			}
			get
			{
				return _mailserver;
			}
		}
		public string MailServerUserName
		{
			set
			{
				_mailserverusername = value;
			}
			get
			{
				return _mailserverusername;
			}
		}
		public string MailServerPassWord
		{
			set
			{
				_mailserverpassword = value;
			}
			get
			{
				return _mailserverpassword;
			}
		}
		public string sitemoneyname
		{
			set
			{
				_sitemoneyname = value;
			}
			get
			{
				return _sitemoneyname;
			}
		}
		public long sitespace
		{
			set
			{
				_sitespace = value;
			}
			get
			{
				return _sitespace;
			}
		}
		public long myspace
		{
			set
			{
				_myspace = value;
			}
			get
			{
				return _myspace;
			}
		}
		public long siteRight
		{
			set
			{
				_siteright = value;
			}
			get
			{
				return _siteright;
			}
		}
		public long isCheck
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
		public long isCheckSite
		{
			set
			{
				_ischecksite = value;
			}
			get
			{
				return _ischecksite;
			}
		}
		/// <summary>
		/// An unset value is DateTime.MinValue, which is earlier than DateTime.Now, so a check such
		/// as endTime &lt; DateTime.Now counts a never-set end time as already passed.
		/// </summary>
		public DateTime endTime
		{
			set
			{
				_endtime = value;
			}
			get
			{
				return _endtime;
			}
		}
		/// <summary>
		/// To get a number, long.Parse throws ArgumentNullException on null and FormatException on
		/// an empty string; long.TryParse returns false and gives 0 in those cases.
		/// </summary>
		public string SidTimeOut
		{
			set
			{
				_sidtimeout = value;
			}
			get
			{
				return _sidtimeout;
			}
		}
		/// <summary>
		/// Text like SidTimeOut, so the same parsing rules apply before any numeric use.
		/// </summary>
		public string lvlNumer
		{
			set
			{
				_lvlnumer = value;
			}
			get
			{
				return _lvlnumer;
			}
		}
		public string lvlTimeImg
		{
			set
			{
				_lvltimeimg = value;
			}
			get
			{
				return _lvltimeimg;
			}
		}
		public string lvlRegular
		{
			set
			{
				_lvlregular = value;
			}
			get
			{
				return _lvlregular;
			}
		}
		public long myBankMoney
		{
			set
			{
				_mybankmoney = value;
			}
			get
			{
				return _mybankmoney;
			}
		}
		/// <summary>
		/// Reads DateTime.MinValue until set; subtracting it from a real date gives a very large
		/// TimeSpan, not a short one.
		/// </summary>
		public DateTime myBankTime
		{
			set
			{
				_mybanktime = value;
			}
			get
			{
				return _mybanktime;
			}
		}
		public string chuiNiu
		{
			set
			{
				_chuiniu = value;
			}
			get
			{
				return _chuiniu;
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
		/// Free text; no version format is parsed or checked here.
		/// </summary>
		public string Version
		{
			set
			{
				_version = value;
			}
			get
			{
				return _version;
			}
		}
		/// <summary>
		/// Stored and returned unchanged, including null.
		/// </summary>
		public string lang
		{
			get
			{
				return _lang;
			}
			set
			{
				_lang = value;
			}
		}
		public string width
		{
			get
			{
				return _width;
			}
			set
			{
				_width = value;
			}
		}

		/// <summary>
		/// Sets nothing, so every field keeps its language default, and code can create an empty
		/// object and then fill it one property at a time.
		/// </summary>
		public user_Model()
		{
		}
	}
}
