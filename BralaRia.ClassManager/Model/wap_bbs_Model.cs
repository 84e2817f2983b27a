/*
 * Holds a record of book_-prefixed text fields, counters, dates and flag-like longs, plus view,
 * money, free and MarkSix values, classname and smalltype, behind get/set properties. Every
 * property except book_author passes its value through unchanged. book_author's setter stores raw
 * text, while its getter rewrites five characters on every read, so the backing field and what
 * callers read can differ. wap_link_Model declares many of the same book_ members but returns
 * book_author unchanged. A new instance has null strings, zero longs and DateTime.MinValue dates.
 */
using System;

namespace BralaRia.ClassManager.Model
{
    /// <summary>
    /// 实体类wap_bbs_Model 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class wap_bbs_Model
    {
        public wap_bbs_Model()
        { }
        #region Model

        private long _id;
        private long _userid;
        private long _book_classid;
        private string _book_title;
        private string _book_author;
        private string _book_pub;
        private string _book_content;
        private long _book_re;
        private long _book_click;
        private DateTime _book_date;
        private long _book_good;
        private long _book_top;
        private long _sysid;
        private DateTime _redate;
        private long _reshow;
        private long _suport;
        private long _oppose;
        private long _topic;
        private long _islock;
        private long _ischeck;
        private long _isvote;
        private string _whylock;
        private long _sendmoney;
        private long _hasmoney;
        private long _isdown;

        private long _hangbiaoshi;
        /// <summary>
        /// _smalltype and _classname are declared mid-list next to their own properties; C# lets
        /// any member use a field regardless of where it sits.
        /// </summary>
        private long _smalltype;

        public long smalltype
        {
            get { return _smalltype; }
            set { _smalltype = value; }
        }

        /// <summary>
        /// With no access modifier, _classname is private like the other fields.
        /// </summary>
        string _classname;

        public string classname
        {
            get { return _classname; }
            set { _classname = value; }
        }

        /// <summary>
        /// viewtype and viewmoney are plain longs; nothing here ties them together or checks them
        /// against the money fields.
        /// </summary>
        private long _viewtype;
        private long _viewmoney;
        /// <summary>
        /// _freeMoney, _freeLeftMoney and _myGetMoney match their property names apart from the
        /// underscore. No getter computes freeLeftMoney from freeMoney or any other field.
        /// </summary>
        private long _freeMoney;
        private long _freeLeftMoney;
        private string _freeRule;
        private long _myGetMoney;

        public long viewtype
        { 
            set { _viewtype = value; }
            get { return _viewtype; }
        }
        public long viewmoney
        { 
            set { _viewmoney= value; }
            get { return _viewmoney; }
        }

        private string _book_img;
  
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
       
        public long userid
        { 
            set { _userid = value; }
            get { return _userid; }
        }
       
        public long book_classid
        { 
            set { _book_classid = value; }
            get { return _book_classid; }
        }
       
        public string book_title
        { 
            set { _book_title = value; }
            get { return _book_title; }
        }
       
        /// <summary>
        /// The getter returns null while _book_author is null, including on a
        /// fresh instance.
        /// </summary>
        public string book_author
        { 
            // The setter keeps the raw text, so _book_author may still hold &, /, [, ] or
            // ideographic spaces that the getter never returns.
            set { _book_author =value ; }
            // Each read runs five Replace calls in order on the stored text. For example,
            // "A&B/[C]" reads back as "A＆B｜［C］" in full-width forms, and an ideographic space
            // U+3000 becomes the two-character text shown. No replacement contains a character
            // that a later step looks for, so reading a value, setting it back and reading it
            // again gives the same result.
            get {  return _book_author == null ? null : _book_author.Replace("&", "＆").Replace("/", "｜").Replace("[", "［").Replace("]", "］").Replace("\u3000", "空格"); }
        }
       
        public string book_pub
        { 
            set { _book_pub = value; }
            get { return _book_pub; }
        }
       
        public string book_content
        { 
            set { _book_content = value; }
            get { return _book_content; }
        }
        
        public long book_re
        { 
            set { _book_re = value; }
            get { return _book_re; }
        }
       
        public long book_click
        { 
            set { _book_click = value; }
            get { return _book_click; }
        }
        
        public DateTime book_date
        { 
            set { _book_date = value; }
            get { return _book_date; }
        }
        
        public long book_good
        { 
            set { _book_good = value; }
            get { return _book_good; }
        }
        
        public long book_top
        { 
            set { _book_top = value; }
            get { return _book_top; }
        }
       
        public long sysid
        { 
            set { _sysid = value; }
            get { return _sysid; }
        }
        
        /// <summary>
        /// reDate is backed by _redate; the property capitalizes the D while the field stays
        /// lowercase, which matters to field-based serialization.
        /// </summary>
        public DateTime reDate
        { 
            set { _redate = value; }
            get { return _redate; }
        }
        public long reShow
        { 
            set { _reshow = value; }
            get { return _reshow; }
        }
        
        /// <summary>
        /// suport and oppose are separate long counters; nothing here keeps them in any relation.
        /// </summary>
        public long suport
        { 
            set { _suport = value; }
            get { return _suport; }
        }
       
        public long oppose
        { 
            set { _oppose = value; }
            get { return _oppose; }
        }
       
        public long topic
        { 
            set { _topic = value; }
            get { return _topic; }
        }
       
        public long islock
        { 
            set { _islock = value; }
            get { return _islock; }
        }
       
        public long ischeck
        { 
            set { _ischeck = value; }
            get { return _ischeck; }
        }
       
        public long isVote
        { 
            set { _isvote = value; }
            get { return _isvote; }
        }
        
        public string whylock
        { 
            set { _whylock = value; }
            get { return _whylock; }
        }
       
        public long sendMoney
        { 
            set { _sendmoney = value; }
            get { return _sendmoney; }
        }
        
        public long hasMoney
        { 
            set { _hasmoney = value; }
            get { return _hasmoney; }
        }
      
        public long isdown
        { 
            set { _isdown = value; }
            get { return _isdown; }
        }
        
        public long HangBiaoShi
        {
            set { _hangbiaoshi = value; }
            get { return _hangbiaoshi; }
        }

        public long freeMoney
        {
            set { _freeMoney = value; }
            get { return _freeMoney; }
        }
        public long freeLeftMoney
        {
            set { _freeLeftMoney = value; }
            get { return _freeLeftMoney; }
        }
        public string freeRule
        {
            set { _freeRule = value; }
            get { return _freeRule; }
        }

        public long myGetMoney
        {
            set { _myGetMoney = value; }
            get { return _myGetMoney; }
        }

        public string book_img
        {
            set { _book_img = value; }
            get { return _book_img; }
        }

        /// <summary>
        /// _MarkSixBetID and _MarkSixWin are plain longs exposed through the properties below; the
        /// class does no arithmetic on them.
        /// </summary>
        private long _MarkSixBetID;
        private long _MarkSixWin;

        /// <summary>
        /// MarkSixWin lists get before set and MarkSixBetID the reverse; order inside a property
        /// has no effect.
        /// </summary>
        public long MarkSixWin
        {
            get { return _MarkSixWin; }
            set { _MarkSixWin = value; }
        }

        public long MarkSixBetID
        {
            set { _MarkSixBetID = value; }
            get { return _MarkSixBetID; }
        }


        #endregion Model

    }
}
