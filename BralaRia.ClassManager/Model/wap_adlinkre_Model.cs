/*
 * Holds an id, a devid string, a userid and nickname, classid and bookid, content text, a redate
 * time, a myGetMoney amount and HangBiaoShi behind plain get/set properties. wap_bbsre_Model
 * carries these same members plus more, so data can be copied field for field between the two.
 * Nothing here validates or converts, and unset members read null, zero or DateTime.MinValue.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_adlinkre_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_adlinkre_Model
    {
        public wap_adlinkre_Model()
        { }
        #region Model

        private long _id;
        /// <summary>
        /// devid is a string while the other ids are longs, so it can hold non-numeric text and is
        /// null until set.
        /// </summary>
        private string _devid;
        private long _userid;
        private string _nickname;
        private long _classid;
        private long _bookid;
        private string _content;
        private DateTime _redate;
        private long _mygetmoney;

        private long _hangbiaoshi;
     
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
        /// myGetMoney is backed by _mygetmoney and holds whole numbers only; a fresh instance
        /// reports 0.
        /// </summary>
        public long myGetMoney
        { 
            set { _mygetmoney = value; }
            get { return _mygetmoney; }
        }

        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
     
        #endregion Model

    }
}
