/*
 * Holds one reply record as a serializable object in which each property copies a value into its
 * private field and back. redate and OperateDate are separate DateTime values, both
 * DateTime.MinValue until set. OperateID is 0 until it is assigned, so a reply whose operator
 * fields were never set shows those defaults.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类
    /// 数据表:wap_bookre
    /// </summary>
    [Serializable]
    public  class wap_bookre_Model
    {
        #region Model
        private long _id;
        /// <summary>
        /// A string, unlike the long ids beside it, so values are compared as text and may be null.
        /// </summary>
        private string _devid;
        private long _userid;
        private string _nickname;
        /// <summary>
        /// _classid and _bookid are independent longs; nothing here checks that the book belongs to
        /// the class.
        /// </summary>
        private long _classid;
        private long _bookid;
        private string _content;
        private DateTime _redate;
        private long _operateid;
        private DateTime _operatedate;
        private long _hangbiaoshi;
        /// <summary>
        /// Declared after _hangbiaoshi and exposed first. Any long is accepted, with 0 as the unset
        /// default.
        /// </summary>
        private long _ischeck;

        public long ischeck
        {
            get { return _ischeck; }
            set { _ischeck = value; }
        }
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string devid
        {
            set { _devid = value; }
            get { return _devid; }
        }
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public string nickname
        {
            set { _nickname = value; }
            get { return _nickname; }
        }
        public long classid
        {
            set { _classid = value; }
            get { return _classid; }
        }
        public long bookid
        {
            set { _bookid = value; }
            get { return _bookid; }
        }
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        public DateTime redate
        {
            set { _redate = value; }
            get { return _redate; }
        }
        /// <summary>
        /// 操作管理员
        /// </summary>
        public long OperateID
        {
            set { _operateid = value; }
            get { return _operateid; }
        }
        public DateTime OperateDate
        {
            set { _operatedate = value; }
            get { return _operatedate; }
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion
    }
}
