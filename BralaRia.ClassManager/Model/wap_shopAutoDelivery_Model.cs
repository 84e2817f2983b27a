/*
 * Holds one record as eleven one-line pass-through properties with no validation. The class
 * declares no constructor, so C# supplies a public parameterless one that leaves longs at 0,
 * strings null and both DateTimes at DateTime.MinValue.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///网站发货
	/// </summary>
	[Serializable]
	public class wap_shopAutoDelivery_Model
	{
		private long _id;
		private long _siteid;
		private long _makerid;
		private long _bookid;
		private string _content;
		/// <summary>
		/// _addtime and _gettime are independent; nothing here orders them or fills either from the
		/// other.
		/// </summary>
		private DateTime _addtime;
		private long _userid;
		private string _nickname;
		private DateTime _gettime;
		/// <summary>
		/// A string, unlike the other ID fields, which are longs.
		/// </summary>
		private string _orderid;
        private long _hangbiaoshi;


		public long id
		{set{ _id=value;}
			get{return _id;}
		}
		public long siteid
		{set{ _siteid=value;}
			get{return _siteid;}
		}
		public long makerid
		{set{ _makerid=value;}
			get{return _makerid;}
		}
		public long bookid
		{set{ _bookid=value;}
			get{return _bookid;}
		}
		public string content
		{set{ _content=value;}
			get{return _content;}
		}
		public DateTime addtime
		{set{ _addtime=value;}
			get{return _addtime;}
		}
		public long userid
		{set{ _userid=value;}
			get{return _userid;}
		}
		public string nickname
		{set{ _nickname=value;}
			get{return _nickname;}
		}
		public DateTime gettime
		{set{ _gettime=value;}
			get{return _gettime;}
		}
		public string orderid
		{set{ _orderid=value;}
			get{return _orderid;}
		}
		public long HangBiaoShi
		{set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
	}
}
