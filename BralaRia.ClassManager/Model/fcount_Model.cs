/*
 * Carries one statistics record: a visit's time split into year, month, week, day and hour strings
 * alongside a DateTime, the visitor's IP and system details, the URL, two pairs of user id and
 * name, a class id and name, and a total. Each property simply stores and returns its backing
 * field. Callers fill whatever subset they have, and the rest keep their defaults of 0, null or
 * DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// fcount（统计信息表，每年一表）的实体类。
	/// </summary>
	[Serializable]
	public class fcount_Model
	{
        #region Model
        private long _fid;
        /// <summary>
        /// The date parts are strings held apart from ftime; nothing here derives them from ftime
        /// or keeps them in step, so a caller that sets ftime must fill these itself.
        /// </summary>
        private string _fyear;
        private string _fmonth;
        private string _fweek;
        private string _fday;
        private string _fhour;
        private string _fip;
        private string _fwindows;
        private string _fsystem;
        private string _furl;
        private DateTime _ftime;
        private string _fweeknum;
        /// <summary>
        /// fuserid/fuser and userid/nickname are two independent user pairs; setting one pair
        /// leaves the other at 0 or null.
        /// </summary>
        private long _fuserid;
        private string _fuser;
        private long _userid;
        private string _nickname;
        private long _classid;
        private string _classname;
        private long _hangbiaoshi;
        /// <summary>
        /// total is only stored here, not counted, so it holds whatever the filling code assigned.
        /// </summary>
        private long _total;
        public long fid { set { _fid = value; } get { return _fid; } }
        public string fyear { set { _fyear = value; } get { return _fyear; } }
        public string fmonth { set { _fmonth = value; } get { return _fmonth; } }
        public string fweek { set { _fweek = value; } get { return _fweek; } }
        public string fday { set { _fday = value; } get { return _fday; } }
        public string fhour { set { _fhour = value; } get { return _fhour; } }
        public string fip { set { _fip = value; } get { return _fip; } }
        public string fwindows { set { _fwindows = value; } get { return _fwindows; } }
        public string fsystem { set { _fsystem = value; } get { return _fsystem; } }
        public string furl { set { _furl = value; } get { return _furl; } }
        public DateTime ftime { set { _ftime = value; } get { return _ftime; } }
        public string fweeknum { set { _fweeknum = value; } get { return _fweeknum; } }
        public long fuserid { set { _fuserid = value; } get { return _fuserid; } }
        public string fuser { set { _fuser = value; } get { return _fuser; } }
        public long userid { set { _userid = value; } get { return _userid; } }
        public string nickname { set { _nickname = value; } get { return _nickname; } }
        public long classid { set { _classid = value; } get { return _classid; } }
        public string classname { set { _classname = value; } get { return _classname; } }
        public long HangBiaoShi { set { _hangbiaoshi = value; } get { return _hangbiaoshi; } }
        public long total { set { _total = value; } get { return _total; } }
        #endregion Model

    }
}
