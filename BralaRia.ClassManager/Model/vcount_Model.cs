/*
 * Holds one record of longs, timestamps and text as pass-through properties, each getter returning
 * and each setter overwriting its private field. No property derives one value from another, so
 * related fields are only as consistent as the code that fills them. The class declares no
 * constructor, so C# supplies a public parameterless one that leaves longs at 0, strings null and
 * DateTimes at DateTime.MinValue.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///访问统计表
	/// </summary>
	[Serializable]
	public class vcount_Model
	{
		/// <summary>
		/// These long fields accept any value, negatives included; the properties never add to,
		/// reset or compare them.
		/// </summary>
		private long _startcount;
		private long _vid;
		private long _vtoday;
		private long _vyestaday;
        private long _vtotal;
        /// <summary>
        /// Both DateTime fields read DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _vstarttime;
        private DateTime _vdate;
        /// <summary>
        /// Kept separately from _vtotal; assigning one never updates the other.
        /// </summary>
        private long _vtotal1;
        /// <summary>
        /// Text fields such as _vip and _vurl are stored as given, with no format check, trimming
        /// or length limit.
        /// </summary>
        private string _vip;
        /// <summary>
        /// Several values come as a string and long pair with similar names: _vmonth is a string
        /// while _vnowmonth and _vpremonth are longs, and likewise _vyear with _vnowyear and
        /// _vweeknum with _vweek. Code that maps them must not assume one shared type.
        /// </summary>
        private string _vmonth;
        private long _vnowmonth;
        private long _vpremonth;
        private string _vyear;
        private long _vnowyear;
        private long _vweek;
        private string _vweeknum;
        private string _vuser;
        private string _vpass;
        private string _vemail;
        private string _vtitle;
        private string _vurl;
        private string _vcontent;
        private string _vbanzhu;
        /// <summary>
        /// Reads DateTime.MinValue until set, like the other two DateTime fields.
        /// </summary>
        private DateTime _vregtime;
        /// <summary>
        /// Like the other fields, this one is serialized by name under [Serializable], so renaming
        /// any private field here changes the binary form.
        /// </summary>
        private long _hangbiaoshi;

        public long startcount
        {
            get
            {
                return _startcount;
            }
            set
            {
                _startcount = value;
            }
        }


        public long vid
        {
            get
            {
                return _vid;
            }
            set
            {
                _vid = value;
            }
        }


        /// <summary>
        /// Any long is accepted; the property does not roll it into vyestaday or vtotal.
        /// </summary>
        public long vtoday
        {
            get
            {
                return _vtoday;
            }
            set
            {
                _vtoday = value;
            }
        }


        public long vyestaday
        {
            get
            {
                return _vyestaday;
            }
            set
            {
                _vyestaday = value;
            }
        }


        public long vtotal
        {
            get
            {
                return _vtotal;
            }
            set
            {
                _vtotal = value;
            }
        }


        public DateTime vstarttime
        {
            get
            {
                return _vstarttime;
            }
            set
            {
                _vstarttime = value;
            }
        }


        public DateTime vdate
        {
            get
            {
                return _vdate;
            }
            set
            {
                _vdate = value;
            }
        }


        public long vtotal1
        {
            get
            {
                return _vtotal1;
            }
            set
            {
                _vtotal1 = value;
            }
        }


        public string vip
        {
            get
            {
                return _vip;
            }
            set
            {
                _vip = value;
            }
        }


        public string vmonth
        {
            get
            {
                return _vmonth;
            }
            set
            {
                _vmonth = value;
            }
        }


        public long vnowmonth
        {
            get
            {
                return _vnowmonth;
            }
            set
            {
                _vnowmonth = value;
            }
        }


        public long vpremonth
        {
            get
            {
                return _vpremonth;
            }
            set
            {
                _vpremonth = value;
            }
        }


        public string vyear
        {
            get
            {
                return _vyear;
            }
            set
            {
                _vyear = value;
            }
        }

        /// <summary>
        /// The getter returns the stored long unchanged; it is not computed from vyear.
        /// </summary>
        public long vnowyear
		{
			get
			{
				return _vnowyear;
			}
			set
			{
				_vnowyear = value;
			}
		}


		public long vweek
		{
			get
			{
				return _vweek;
			}
			set
			{
				_vweek = value;
			}
		}


		/// <summary>
		/// A string, while vweek is a long; the two are not kept in step.
		/// </summary>
		public string vweeknum
		{
			get
			{
				return _vweeknum;
			}
			set
			{
				_vweeknum = value;
			}
		}


		public string vuser
		{
			get
			{
				return _vuser;
			}
			set
			{
				_vuser = value;
			}
		}


		public string vpass
		{
			get
			{
				return _vpass;
			}
			set
			{
				_vpass = value;
			}
		}


		public string vemail
		{
			get
			{
				return _vemail;
			}
			set
			{
				_vemail = value;
			}
		}


		public string vtitle
		{
			get
			{
				return _vtitle;
			}
			set
			{
				_vtitle = value;
			}
		}


		public string vurl
		{
			get
			{
				return _vurl;
			}
			set
			{
				_vurl = value;
			}
		}


		public string vcontent
		{
			get
			{
				return _vcontent;
			}
			set
			{
				_vcontent = value;
			}
		}


		public string vbanzhu
		{
			get
			{
				return _vbanzhu;
			}
			set
			{
				_vbanzhu = value;
			}
		}


		public DateTime vregtime
		{
			get
			{
				return _vregtime;
			}
			set
			{
				_vregtime = value;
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
	}
}
