/*
 * Converts forum-style [url] and [img] tags in page text into HTML links and images, but only for
 * addresses that are site-relative or begin with a configured prefix. UbbFilter.StartIntercept
 * does all the rewriting and reads only the WmlVersion value from WmlContext, which decides
 * whether links become real hrefs or script alerts. The other two intercept steps return their
 * input unchanged. WmlContext is a plain property bag with no logic, and the page class has an
 * empty load handler.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using BralaRia.ClassManager;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.DAL;
namespace UBB_Expand
{
	/// <summary>
	/// ASP.NET page whose load handler does nothing.
	/// </summary>
	public class testUBB : System.Web.UI.Page
	{

		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		
	}

	/// <summary>
	/// Holds per-request values such as site, user, session, paging text and parameters as get/set
	/// properties with no checks or defaults, so strings start as null and numbers as zero.
	/// </summary>
	public class WmlContext
	{
		#region var
		private BralaRia.ClassManager.Model.user_Model _siteVo;
		private BralaRia.ClassManager.Model.class_Model _classVo;
		private BralaRia.ClassManager.Model.user_Model _userVo;
		private  string _ver,_cs,_lang,_myua,_width,_defaultlang,_strSiteID,_strSiteUserName,_strNickName,_strUserId,_strClassId;
		private string _strParentID,_strSid,_sid1,_sid2,_strHttp_Start,_myCSS,_strURL,_showlink,_kl_page_top,_kl_page_down,_managerlvl,_timer;
		private long _money,_expr;
		private string _IP,_UA,_citycode;
		private string _title;
		private long _id;
		private string _parameter1,_parameter2,_parameter3;
		public user_Model siteVo
		{
			set
			{
				_siteVo = value;
			}
			get
			{
				return _siteVo;
			}
		}
		public user_Model userVo
		{
			set
			{
				_userVo = value;
			}
			get
			{
				return _userVo;
			}
		}
		public class_Model classVo
		{
			set
			{
				_classVo = value;
			}
			get
			{
				return _classVo;
			}
		}
		public string cityCode
		{
			set
			{
				_citycode = value;
			}
			get
			{
				return _citycode;
			}
		}
		public string ClientIp
		{
			set
			{
				_IP = value;
			}
			get
			{
				return _IP;
			}
		}
		public string UserAgent
		{
			set
			{
				_UA = value;
			}
			get
			{
				return _UA;
			}
		}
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
		public long expR
		{
			set
			{
				_expr = value;
			}
			get
			{
				return _expr;
			}
		}
		public string timer
		{
			set
			{
				_timer = value;
			}
			get
			{
				return _timer;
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

		public string KL_PAGE_DOWN
		{
			set
			{
				_kl_page_down = value;
			}
			get
			{
				return _kl_page_down;
			}
		}

		public string KL_PAGE_TOP
		{
			set
			{
				_kl_page_top = value;
			}
			get
			{
				return _kl_page_top;
			}
		}
		public string showlink
		{
			set
			{
				_showlink = value;
			}
			get
			{
				return _showlink;
			}
		}
		public string width
		{
			set
			{
				_width = value;
			}
			get
			{
				return _width;
			}
		}
		public string MyUserAgent
		{
			set
			{
				_myua = value;
			}
			get
			{
				return _myua;
			}
		}
		public string ContentStyle
		{
			set
			{
				_cs = value;
			}
			get
			{
				return _cs;
			}
		}
		public string Language
		{
			set
			{
				_lang = value;
			}
			get
			{
				return _lang;
			}
		}

		public string defaultLang
		{
			set
			{
				_defaultlang = value;
			}
			get
			{
				return _defaultlang;
			}
		}
		public string strUrl
		{
			set
			{
				_strURL = value;
			}
			get
			{
				return _strURL;
			}
		}
		public string mycss
		{
			set
			{
				_myCSS = value;
			}
			get
			{
				return _myCSS;
			}
		}
		public string http_start
		{
			set
			{
				_strHttp_Start = value;
			}
			get
			{
				return _strHttp_Start;
			}
		}
		public string SessionId
		{
			set
			{
				_strSid = value;
			}
			get
			{
				return _strSid;
			}
		}
		public string SessionId2
		{
			set
			{
				_sid2 = value;
			}
			get
			{
				return _sid2;
			}
		}
		public string parentid
		{
			set
			{
				_strParentID = value;
			}
			get
			{
				return _strParentID;
			}
		}
		public string classid
		{
			set
			{
				_strClassId = value;
			}
			get
			{
				return _strClassId;
			}
		}
		public string userid
		{
			set
			{
				_strUserId = value;
			}
			get
			{
				return _strUserId;
			}
		}
		public string nickname
		{
			set
			{
				_strNickName = value;
			}
			get
			{
				return _strNickName;
			}
		}
		public string siteUserName
		{
			set
			{
				_strSiteUserName = value;
			}
			get
			{
				return _strSiteUserName;
			}
		}
		public string siteid
		{
			set
			{
				_strSiteID = value;
			}
			get
			{
				return _strSiteID;
			}
		}
		/// <summary>
		/// StartIntercept compares this to "0": that value turns accepted links into alert boxes
		/// showing the address, and any other value, null included, gives real anchors.
		/// </summary>
		public string WmlVersion
		{
			set
			{
				_ver = value;
			}
			get
			{
				return _ver;
			}
		}
		public string SessionId1
		{
			set
			{
				_sid1 = value;
			}
			get
			{
				return _sid1;
			}
		}
		public string title
		{
			set
			{
				_title = value;
			}
			get
			{
				return _title;
			}
		}
		public string parameter1
		{
			set
			{
				_parameter1 = value;
			}
			get
			{
				return _parameter1;
			}
		}
		public string parameter2
		{
			set
			{
				_parameter2 = value;
			}
			get
			{
				return _parameter2;
			}
		}
		public string parameter3
		{
			set
			{
				_parameter3 = value;
			}
			get
			{
				return _parameter3;
			}
		}
		public long RecordId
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
		#endregion
	}

	public class UbbFilter
	{
		/// <summary>
		/// Runs the URL pass and then the image pass on the same string. Each pass runs only when
		/// its setting is non-empty and the first closing tag sits after position 0, so a text
		/// beginning with "[/url]" skips the whole URL pass even if later tags follow.
		/// </summary>
		public  static  string StartIntercept(string WapHtmlStr,WmlContext wmlVo)
		{
			#region
			if (PubConstant.GetAppString("KL_URL_FILTER")!="")
			{
				string strSysFilter = PubConstant.GetAppString("KL_URL_FILTER");
				if(strSysFilter.Length>0 && WapHtmlStr.IndexOf("[/url]")>0)
				{	
					// 系统级  系统链接
					Regex r1 = new Regex(@"(\[url\])((/(?![/\\])|"+strSysFilter+@").[^\[]*)(\[\/url\])");
					// The pattern above accepts an address that starts either with a single "/"
					// (not "//" or "/\") or with the configured prefix. That prefix is spliced in
					// as regex text without escaping, so its dots and other metacharacters act as
					// pattern syntax. At least one more character must follow, and the address may
					// not contain "[". Example: "[url]/news[/url]" gives group 2 "/news", while
					// "[url]//x[/url]" does not match.
					if(wmlVo.WmlVersion=="0")
					{
						WapHtmlStr = r1.Replace(WapHtmlStr, delegate(Match m)
						{
							return "<a href=\"javascript:alert('UBB方法:" + EncodeJsAttr(m.Groups[2].Value) + "');\">" + EncodeMarkup(m.Groups[2].Value) + "</a>";
						});
					}else
					{
						WapHtmlStr = r1.Replace(WapHtmlStr, delegate(Match m)
						{
							return "<a href=\"" + EncodeMarkup(m.Groups[2].Value) + "\">" + EncodeMarkup(m.Groups[2].Value) + "</a>";
						});
					}
					// In the [url=address]label[/url] form, group 2 is the address and group 4 the
					// label. Example: "[url=/a]Home[/url]" becomes <a href="/a">Home</a> when
					// WmlVersion is not "0".
					r1 = new Regex(@"(\[url=((/(?![/\\])|"+strSysFilter+@").[^\]]*)\])(.[^\[]*)(\[\/url\])");
					if(wmlVo.WmlVersion=="0")
					{
						WapHtmlStr = r1.Replace(WapHtmlStr, delegate(Match m)
						{
							return "<a href=\"javascript:alert('UBB方法:" + EncodeJsAttr(m.Groups[2].Value) + "');\">" + EncodeMarkup(m.Groups[4].Value) + "</a>";
						});
					}else
					{
						WapHtmlStr = r1.Replace(WapHtmlStr, delegate(Match m)
						{
							return "<a href=\"" + EncodeMarkup(m.Groups[2].Value) + "\">" + EncodeMarkup(m.Groups[4].Value) + "</a>";
						});
					}
					// Any closing tag still present belongs to a link that failed both patterns,
					// so it becomes a notice naming the required prefix; the opening tag and
					// address stay as plain text.
					WapHtmlStr = WapHtmlStr.Replace("[/url]", "[/url只能链接 "+strSysFilter+" 开头的地址]");
				}
			}
			#endregion
			#region
			if (PubConstant.GetAppString("KL_IMG_FILTER")!="")
			{
				string strSysFilter = PubConstant.GetAppString("KL_IMG_FILTER");
				if(strSysFilter.Length>0 && WapHtmlStr.IndexOf("[/img]")>0)
				{	
					// 系统级  系统链接
					Regex r1 = new Regex(@"(\[img\])((/(?![/\\])|"+strSysFilter+@").[^\[]*)(\[\/img\])");
					// Uses the same address rule as links, but does not depend on WmlVersion;
					// every accepted image gets the fixed alt text ".".
					WapHtmlStr = r1.Replace(WapHtmlStr, delegate(Match m)
					{
						return "<img src=\"" + EncodeMarkup(m.Groups[2].Value) + "\" alt=\".\"/>";
					});
					// Rejected image tags get a notice in the same way as rejected links.
					WapHtmlStr = WapHtmlStr.Replace("[/img]", "[/img只能是 "+strSysFilter+" 开头的图片地址]");
				}
			}
			#endregion
			return WapHtmlStr;
		}

		/// <summary>
		/// Escapes double and single quotes and angle brackets so the text can sit in a quoted
		/// attribute or element content. "&amp;" passes through, so "a&amp;b&lt;" becomes
		/// "a&amp;b&amp;lt;".
		/// </summary>
		private static string EncodeMarkup(string s)
		{
			return s.Replace("\"", "&quot;").Replace("'", "&#39;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		/// <summary>
		/// Backslashes are doubled before apostrophes are escaped, so the backslashes added for
		/// apostrophes are not doubled again. The result, for example "it's" to "it\'s", is then
		/// attribute-encoded so the browser decodes it back to that script text inside
		/// alert('...').
		/// </summary>
		private static string EncodeJsAttr(string s)
		{
			return HttpUtility.HtmlAttributeEncode(s.Replace("\\", "\\\\").Replace("'", "\\'")).Replace(">", "&gt;");
		}

		/// <summary>
		/// Returns its input unchanged; wmlVo is not read.
		/// </summary>
		public  static  string CenterIntercept(string WapHtmlStr,WmlContext wmlVo)
		{
			return WapHtmlStr;
		}
		/// <summary>
		/// Returns its input unchanged; wmlVo is not read.
		/// </summary>
		public  static  string EndIntercept(string WapHtmlStr,WmlContext wmlVo)
		{
			return WapHtmlStr;
		}
	}
}
