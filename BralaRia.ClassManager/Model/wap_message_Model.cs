/*
 * Holds one message record, with each private field declared beside a property that only copies
 * its value. Sender fields (userid, nickname) and recipient fields (touserid, tonickname) are
 * stored independently. isnew and issystem are plain longs, and addtime starts at
 * default(DateTime).
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_message。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_message_Model
    {
        #region Model
        private long _id;
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        private long _siteid;
        public long siteid
        {
            set { _siteid = value; }
            get { return _siteid; }
        }
        private long _userid;
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        private string _nickname;
        public string nickname
        {
            set { _nickname = value; }
            get { return _nickname; }
        }
        private string _title;
        public string title
        {
            set { _title = value; }
            get { return _title; }
        }
        /// <summary>
        /// Stored verbatim; this class applies no length limit or filtering.
        /// </summary>
        private string _content;
        public string content
        {
            set { _content = value; }
            get { return _content; }
        }
        /// <summary>
        /// touserid and tonickname are set independently of each other and of userid and nickname;
        /// nothing here checks that a nickname matches its id.
        /// </summary>
        private long _touserid;
        public long touserid
        {
            set { _touserid = value; }
            get { return _touserid; }
        }
        private string _tonickname;
        public string tonickname
        {
            set { _tonickname = value; }
            get { return _tonickname; }
        }
        /// <summary>
        /// isnew and issystem are longs, not bool, so any value is accepted and kept unchanged.
        /// </summary>
        private long _isnew;
        public long isnew
        {
            set { _isnew = value; }
            get { return _isnew; }
        }
        private long _issystem;
        public long issystem
        {
            set { _issystem = value; }
            get { return _issystem; }
        }
        /// <summary>
        /// Non-nullable, so an unset addtime reads back as default(DateTime), the minimum value.
        /// </summary>
        private DateTime _addtime;
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        private long _hangbiaoshi;
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        /// <summary>
        /// A free string; no path or address format is checked.
        /// </summary>
        private string _headimg;
        public string headimg
        {
            set { _headimg = value; }
            get { return _headimg; }
        }
        #endregion Model

    }
}
