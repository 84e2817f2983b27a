/*
 * Holds one record with an id, a string devid, userid and nickname, a classid and bookid, text
 * content, a redate, ischeck and HangBiaoShi, each behind a plain get/set property.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    [Serializable]
    public class wap_yuehuire_Model
    {
        private long _id;
        /// <summary>
        /// _devid is the only identifier stored as text, so it reads null when unset while the long
        /// ids read 0.
        /// </summary>
        private string _devid;
        private long _userid;
        private string _nickname;

        private long _classid;
        /// <summary>
        /// _bookid is a plain long, and this class does not confirm that it refers to any existing
        /// record.
        /// </summary>
        private long _bookid;
        private string _content;
        /// <summary>
        /// _redate defaults to DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime _redate;
        private long _ischeck;
        private long _hangbiaoshi;

        public long id
        {
            get => _id;
            set => _id = value;
        }

        public string devid
        {
            get => _devid;
            set => _devid = value;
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

        public long bookid
        {
            get => _bookid;
            set => _bookid = value;
        }

        public string content
        {
            get => _content;
            set => _content = value;
        }

        public DateTime redate
        {
            get => _redate;
            set => _redate = value;
        }

        public long ischeck
        {
            get => _ischeck;
            set => _ischeck = value;
        }

        public long HangBiaoShi
        {
            get => _hangbiaoshi;
            set => _hangbiaoshi = value;
        }
    }
}
