/*
 * Holds one business card: company, real name, nameID, job, phone numbers, email, website,
 * address, post, sale, bank and card number, plus addtime, HangBiaoShi and ishidden. Each property
 * is a plain get/set over its private field with no format, length or null check, so values pass
 * through exactly as assigned. Unlike most entities here it has no id field of its own; userid is
 * the only id it carries.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap_card（商务名片）的实体类。
	/// </summary>
	[Serializable]
	public class wap_card_Model
	{
		#region Model
		private long _userid;
		private string _ltd;
		private string _realname;
		/// <summary>
		/// nameID maps to _nameid; [Serializable] formatters use the field name, so renaming the
		/// field, not the property, is what changes stored data.
		/// </summary>
		private string _nameid;
		private string _zhiye;
		/// <summary>
		/// tel, mobile, post and cardnum are strings, which keeps leading zeros and symbols: a
		/// value like 0123 keeps its leading zero, which a numeric type would drop.
		/// </summary>
		private string _tel;
		private string _mobile;
		private string _email;
		private string _website;
		private string _address;
		private string _post;
		/// <summary>
		/// sale is a string, so any arithmetic on it needs parsing first.
		/// </summary>
		private string _sale;
		private string _bank;
		private string _cardnum;
		/// <summary>
		/// addtime defaults to DateTime.MinValue when unset because a DateTime cannot be null.
		/// </summary>
		private DateTime _addtime;
		private long _hangbiaoshi;
        /// <summary>
        /// ishidden is a long rather than a bool; a card that never set it reads 0.
        /// </summary>
        private long _ishidden;
        /// <summary>
        /// ishidden
        /// </summary>
        public long ishidden
        {
            set { _ishidden = value; }
            get { return _ishidden; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public long userid
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        public string ltd
        {
            set { _ltd = value; }
            get { return _ltd; }
        }
        /// <summary>
        /// 姓名
        /// </summary>
        public string realname
        {
            set { _realname = value; }
            get { return _realname; }
        }
        /// <summary>
        /// 身份证
        /// </summary>
        public string nameID
        {
            set { _nameid = value; }
            get { return _nameid; }
        }
        /// <summary>
        /// 职位
        /// </summary>
        public string zhiye
        {
            set { _zhiye = value; }
            get { return _zhiye; }
        }
        /// <summary>
        /// 公司电话
        /// </summary>
        public string tel
        {
            set { _tel = value; }
            get { return _tel; }
        }
        /// <summary>
        /// 电话
        /// </summary>
        public string mobile
        {
            set { _mobile = value; }
            get { return _mobile; }
        }
        /// <summary>
        /// 电邮
        /// </summary>
        public string email
        {
            set { _email = value; }
            get { return _email; }
        }
        /// <summary>
        /// 网站
        /// </summary>
        public string website
        {
            set { _website = value; }
            get { return _website; }
        }
        /// <summary>
        /// 地址
        /// </summary>
        public string address
        {
            set { _address = value; }
            get { return _address; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        public string post
        {
            set { _post = value; }
            get { return _post; }
        }
        /// <summary>
        /// 销量
        /// </summary>
        public string sale
        {
            set { _sale = value; }
            get { return _sale; }
        }
        /// <summary>
        /// 开户银行
        /// </summary>
        public string bank
        {
            set { _bank = value; }
            get { return _bank; }
        }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string cardnum
        {
            set { _cardnum = value; }
            get { return _cardnum; }
        }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        /// <summary>
        /// 行标识
        /// </summary>
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }
        #endregion Model

    }
}
