using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_picturere:实体类
	///图片评论
	/// Comment on a picture. Both devid and userid are kept, and nothing here requires either
	/// to be set; an unset userid reads as zero.
	/// </summary>
	[Serializable]
	public class wap_picturere_Model
	{
		public wap_picturere_Model()
		{}
		#region Model
		private long _id;
		private string _devid;
		private long _userid;
		private string _nickname;
		private long _classid;
		private long _bookid;
		private string _content;
		private DateTime _redate;
		private long _ischeck;
        private long _HangBiaoShi;
        /// <summary>
        /// devid设备识别号
        /// </summary>
        public string devid
        {
            set { _devid = value; }
            get { return _devid; }
        }
		
		/// <summary>
		/// 用户ID
		/// </summary>
		public long userid
		{
			set{ _userid = value;}
			get{return _userid;}
		}
		/// <summary>
		/// 用户昵称
		/// </summary>
		public string nickname
		{
			set{ _nickname = value;}
			get{return _nickname;}
		}
		/// <summary>
		/// 类别ID
		/// </summary>
		public long classid
		{
			set{ _classid = value;}
			get{return _classid;}
		}
		/// <summary>
		/// 书籍ID
		/// </summary>
		public long bookid
		{
			set{ _bookid = value;}
			get{return _bookid;}
		}
		/// <summary>
		/// 留言内容
		/// </summary>
		public string content
		{
			set{ _content = value;}
			get{return _content;}
		}
		/// <summary>
		/// 留言时间
		/// </summary>
		public DateTime redate
		{
			set{ _redate = value;}
			get{return _redate;}
		}

        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 是否审核
        /// </summary>
		/// <summary>
		/// ischeck starts at zero, and redate reads DateTime.MinValue until assigned.
		/// </summary>
        public long ischeck
        {
            set { _ischeck = value; }
            get { return _ischeck; }
        }
		public long HangBiaoShi
		{
			set{ _HangBiaoShi = value;}
			get{return _HangBiaoShi;}
		}
		#endregion Model

	}
}
