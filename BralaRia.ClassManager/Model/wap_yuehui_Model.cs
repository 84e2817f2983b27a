/*
 * Holds one record with keys id, siteid and userid, a nickname, a classid and classname, a set of
 * yh_ values, and the long flags ischeck, smalltype, makerid and HangBiaoShi, each behind a plain
 * get/set property without checks. Text and numeric values are stored exactly as assigned, and
 * none is computed from another.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_yuehui_Model
    {
        private long _id;
        private long _siteid;
        private long _userid;
        private string _nickname;

        /// <summary>
        /// _classid and _classname are stored separately, so changing one does not update the
        /// other.
        /// </summary>
        private long _classid;
        private string _classname;

        private string _yh_title;
        private string _yh_type;
        private string _yh_city;
        /// <summary>
        /// _yh_age and _yh_sex are strings, so ranges or allowed values are not enforced here.
        /// </summary>
        private string _yh_age;
        private string _yh_sex;
        /// <summary>
        /// _yh_people is a long, so zero or negative counts are stored as given.
        /// </summary>
        private long _yh_people;
        private string _yh_plan;
        private string _yh_address;
        /// <summary>
        /// _yh_time is text while _yh_date is a DateTime, and nothing keeps the two consistent.
        /// </summary>
        private string _yh_time;
        /// <summary>
        /// _yh_re and _yh_click change only when callers assign them; this class never increments
        /// them.
        /// </summary>
        private long _yh_re;
        private long _yh_click;
        private DateTime _yh_date;
        /// <summary>
        /// _yh_good and _yh_top are longs, not bools, so they can store more than two values.
        /// </summary>
        private long _yh_good;
        private long _yh_top;
        private long _ischeck;
        private long _smalltype;
        private long _makerid;
        private long _hangbiaoshi;

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public long siteid
        {
            get => _siteid;
            set => _siteid = value;
        }

        public long userid
        {
            get => _userid;
            set => _userid = value;
        }

        public string nickname
        {
            get => _nickname;
            set => _nickname = value;
        }

        public long classid
        {
            get => _classid;
            set => _classid = value;
        }

        public string classname
        {
            get => _classname;
            set => _classname = value;
        }

        public string yh_title
        {
            get => _yh_title;
            set => _yh_title = value;
        }

        public string yh_type
        {
            get => _yh_type;
            set => _yh_type = value;
        }

        public string yh_city
        {
            get => _yh_city;
            set => _yh_city = value;
        }

        public string yh_age
        {
            get => _yh_age;
            set => _yh_age = value;
        }

        public string yh_sex
        {
            get => _yh_sex;
            set => _yh_sex = value;
        }

        public long yh_people
        {
            get => _yh_people;
            set => _yh_people = value;
        }

        public string yh_plan
        {
            get => _yh_plan;
            set => _yh_plan = value;
        }

        public string yh_address
        {
            get => _yh_address;
            set => _yh_address = value;
        }

        public string yh_time
        {
            get => _yh_time;
            set => _yh_time = value;
        }

        public long yh_re
        {
            get => _yh_re;
            set => _yh_re = value;
        }

        public long yh_click
        {
            get => _yh_click;
            set => _yh_click = value;
        }

        public DateTime yh_date
        {
            get => _yh_date;
            set => _yh_date = value;
        }

        public long yh_good
        {
            get => _yh_good;
            set => _yh_good = value;
        }

        public long yh_top
        {
            get => _yh_top;
            set => _yh_top = value;
        }

        public long ischeck
        {
            get => _ischeck;
            set => _ischeck = value;
        }

        public long smalltype
        {
            get => _smalltype;
            set => _smalltype = value;
        }

        public long makerid
        {
            get => _makerid;
            set => _makerid = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
