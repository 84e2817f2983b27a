/*
 * Holds one wap3_ModelFunc record in memory as plain get/set properties over private fields, with
 * no validation, so any value, including negatives or null strings, is accepted. Unset numbers
 * stay 0, strings stay null and addtime stays DateTime.MinValue. The Serializable attribute lets
 * runtime serializers copy every private field.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap3_ModelFunc:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class wap3_ModelFunc_Model
	{
		public wap3_ModelFunc_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private long _typeid;
		private long _systemid;
		private long _issystem;
		private string _htmltitle;
		private string _htmlcontent;
		private string _config;
		private long _makerid;
		private DateTime _addtime;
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
		public long typeid
		{
			set{ _typeid=value;}
			get{return _typeid;}
		}
		/// <summary>
		/// Property names differ in case from their backing fields, for example systemID over
		/// _systemid, so serializers that work on fields see the lower-case forms.
		/// </summary>
		public long systemID
		{
			set{ _systemid=value;}
			get{return _systemid;}
		}
		public long isSystem
		{
			set{ _issystem=value;}
			get{return _issystem;}
		}
		public string HtmlTitle
		{
			set{ _htmltitle=value;}
			get{return _htmltitle;}
		}
		public string HtmlContent
		{
			set{ _htmlcontent=value;}
			get{return _htmlcontent;}
		}
		public string config
		{
			set{ _config=value;}
			get{return _config;}
		}
		public long MakerID
		{
			set{ _makerid=value;}
			get{return _makerid;}
		}
		public DateTime addtime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public long hangbiaoshi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
