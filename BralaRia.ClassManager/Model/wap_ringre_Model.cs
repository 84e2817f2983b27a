/*
 * A serializable record of one reply. It holds a device id string, the user's id and nickname, the
 * class and book it belongs to, the reply text, the reply date, a check status and a HangBiaoShi
 * value. Each property reads and writes its private field directly, with no validation.
 */
using System;
namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// wap_ringre:实体类
    /// </summary>
	[Serializable]
    public class wap_ringre_Model
    {
        public wap_ringre_Model() { }
		#region Model
		private long _id;
        /// <summary>
        /// A string, unlike the long ids next to it.
        /// </summary>
        private string _devid;
        private long _userid;
        /// <summary>
        /// The nickname is stored alongside userid, not looked up from it, so the two can differ.
        /// </summary>
        private string _nickname;
        private long _classid;
        private long _bookid;
        private string _content;
        /// <summary>
        /// An unset redate reads as DateTime.MinValue.
        /// </summary>
        private DateTime _redate;
        /// <summary>
        /// Any long can be stored. Nothing in this class restricts its values.
        /// </summary>
        private long _ischeck;
        private long _hangbiaoshi;
        public long id 
        {
            set{ _id = value;}
            get{return _id;}
        }
        public string devid 
        {
            set{ _devid = value;}
            get{return _devid;}
        }
        public long userid 
        {
            set{ _userid = value;}
            get{return _userid;}
        }
        public string nickname 
        {
            set{ _nickname = value;}
            get{return _nickname;}
        }
        /// <summary>
        /// 回复栏目
        /// </summary>
        public long classid 
        {
            set{ _classid = value;}
            get{return _classid;}
        }
        /// <summary>
        /// 回复文章ID
        /// </summary>
        public long bookid 
        {
            set{ _bookid = value;}
            get{return _bookid;}
        }
        /// <summary>
        /// 回复内容
        /// </summary>
        public string content 
        {
            set{ _content = value;}
            get{return _content;}
        }
        public DateTime redate 
        {
            set{ _redate = value;}
            get{return _redate;}
        }
        /// <summary>
        /// 审核信息
        /// </summary>
        public long ischeck 
        {
            set{ _ischeck = value;}
            get{return _ischeck;}
        }
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
