/*
 * Holds one wap5_htmlContent row: key values (id, siteid, classid, rank, moduleType) followed by a
 * long run of attr_ settings. Nearly all of these are stored as long, with attr_title,
 * attr_module_cont, attr_identifier and attr_email as strings. Every property is a bare setter and
 * getter with no range or format check, so the code that fills the model must keep the settings
 * consistent with each other. Numeric properties default to 0 and string ones to null.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap5_htmlContent:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class wap5_htmlContent_Model
	{
		public wap5_htmlContent_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private long _classid;
		private long _rank;
		private long _moduletype;
		private long _attr_layout;
		private long _attr_sourceid;
		private long _attr_sortby;
		private string _attr_title;
		/// <summary>
		/// attr_module_cont is free text; unlike the numeric settings, it reads null rather than 0
		/// until set.
		/// </summary>
		private string _attr_module_cont;
		private long _attr_record_ren;
		private long _attr_record_num;
		private string _attr_identifier;
		/// <summary>
		/// attr_paging and attr_numperpage are independent longs; nothing here ties one to the
		/// other or keeps either positive.
		/// </summary>
		private long _attr_paging;
		private long _attr_numperpage;
		private long _attr_pic_showing;
		private long _attr_title_isshows;
		private long _attr_align;
		private long _attr_padding;
		private long _attr_show_method;
		private long _attr_pic_size;
		private long _attr_send_mode;
		/// <summary>
		/// attr_email is kept as plain text and is not checked for address format.
		/// </summary>
		private string _attr_email;
		private long _hangbiaoshi;
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public long siteid
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		public long classid
		{
			set{ _classid=value;}
			get{return _classid;}
		}
		public long rank
		{
			set{ _rank=value;}
			get{return _rank;}
		}
		public long moduleType
		{
			set{ _moduletype=value;}
			get{return _moduletype;}
		}
		public long attr_layout
		{
			set{ _attr_layout=value;}
			get{return _attr_layout;}
		}
		public long attr_sourceId
		{
			set{ _attr_sourceid=value;}
			get{return _attr_sourceid;}
		}
		public long attr_sortby
		{
			set{ _attr_sortby=value;}
			get{return _attr_sortby;}
		}
		public string attr_title
		{
			set{ _attr_title=value;}
			get{return _attr_title;}
		}
		public string attr_module_cont
		{
			set{ _attr_module_cont=value;}
			get{return _attr_module_cont;}
		}
		public long attr_record_ren
		{
			set{ _attr_record_ren=value;}
			get{return _attr_record_ren;}
		}
		public long attr_record_num
		{
			set{ _attr_record_num=value;}
			get{return _attr_record_num;}
		}
		public string attr_identifier
		{
			set{ _attr_identifier=value;}
			get{return _attr_identifier;}
		}
		public long attr_paging
		{
			set{ _attr_paging=value;}
			get{return _attr_paging;}
		}
		public long attr_numperpage
		{
			set{ _attr_numperpage=value;}
			get{return _attr_numperpage;}
		}
		public long attr_pic_showing
		{
			set{ _attr_pic_showing=value;}
			get{return _attr_pic_showing;}
		}
		public long attr_title_isShows
		{
			set{ _attr_title_isshows=value;}
			get{return _attr_title_isshows;}
		}
		public long attr_align
		{
			set{ _attr_align=value;}
			get{return _attr_align;}
		}
		public long attr_padding
		{
			set{ _attr_padding=value;}
			get{return _attr_padding;}
		}
		public long attr_show_method
		{
			set{ _attr_show_method=value;}
			get{return _attr_show_method;}
		}
		public long attr_pic_size
		{
			set{ _attr_pic_size=value;}
			get{return _attr_pic_size;}
		}
		public long attr_send_mode
		{
			set{ _attr_send_mode=value;}
			get{return _attr_send_mode;}
		}
		public string attr_email
		{
			set{ _attr_email=value;}
			get{return _attr_email;}
		}
		/// <summary>
		/// HangBiaoShi exposes _hangbiaoshi under a mixed-case name, as moduleType and
		/// attr_sourceId do for their fields.
		/// </summary>
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model
	}
}
