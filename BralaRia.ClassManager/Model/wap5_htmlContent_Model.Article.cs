/*
 * Holds one HTML content item: type, subject, intro, body, timestamps, author, read count, access
 * settings, file and picture, display options, link, colour, number and model text. Most
 * value-type properties are nullable, so GetModel can leave them null when their column is null.
 */
using System;
namespace BralaRia.ClassManager.Model
{
 
	public partial class wap5_htmlContent_Model
	{
		private int? _contenttype;
		private string _subject;
		private string _intro;
		private string _htmlText;
		/// <summary>
		/// Nullable, so a row with a null created column reads back with created left null instead
		/// of DateTime.MinValue.
		/// </summary>
		private DateTime? _created;
		private long? _user_id;
		/// <summary>
		/// A nullable count; the DAL sends it as BigInt and reads it back with long.Parse.
		/// </summary>
		private long? _readnum;
		private DateTime? _httphittest;
		private long? _ispurview;
		private long? _roleid;
		private string _filename;
		private string _pic;
		private int? _isrecommend;
		private int? _Displaytype;
		/// <summary>
		/// The backing field is lower case while the property is linkUrl, and the DAL maps it to
		/// the linkurl column.
		/// </summary>
		private string _linkurl;
		private string _titlecolor;
		private long? _numid;
		private string _model;
		private string _guanjianzi;
		  
		public string guanjianzi
		{
			set{ _guanjianzi=value;}
			get{return _guanjianzi;}
		}
		public int? contenttype
		{
			set{ _contenttype=value;}
			get{return _contenttype;}
		}
		public string subject
		{
			set{ _subject=value;}
			get{return _subject;}
		}
		public string intro
		{
			set{ _intro=value;}
			get{return _intro;}
		}
		public string htmlText
		{
			set{ _htmlText=value;}
			get{return _htmlText;}
		}
		public DateTime? created
		{
			set{ _created=value;}
			get{return _created;}
		}
		public long? user_id
		{
			set{ _user_id=value;}
			get{return _user_id;}
		}
		public long? readnum
		{
			set{ _readnum=value;}
			get{return _readnum;}
		}
		public DateTime? httphittest
		{
			set{ _httphittest=value;}
			get{return _httphittest;}
		}
		public long? ispurview
		{
			set{ _ispurview=value;}
			get{return _ispurview;}
		}
		public long? roleid
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
		public string filename
		{
			set{ _filename=value;}
			get{return _filename;}
		}
		public string pic
		{
			set{ _pic=value;}
			get{return _pic;}
		}
		public int? isrecommend
		{
			set{ _isrecommend=value;}
			get{return _isrecommend;}
		}
		public int? Displaytype
		{
			set{ _Displaytype=value;}
			get{return _Displaytype;}
		}
		/// <summary>
		/// Written to and read from the linkurl column by wap5_htmlContent_DAL.
		/// </summary>
		public string linkUrl
		{
			set{ _linkurl=value;}
			get{return _linkurl;}
		}
		public string titlecolor
		{
			set{ _titlecolor=value;}
			get{return _titlecolor;}
		}
		public long? numid
		{
			set{ _numid=value;}
			get{return _numid;}
		}
		public string model
		{
			set{ _model=value;}
			get{return _model;}
		}
		 
	}
}
