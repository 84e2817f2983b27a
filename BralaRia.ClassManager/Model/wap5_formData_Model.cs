/*
 * Serializable data holder for one submitted form entry; each property is a plain get/set over a
 * private field, with no checks.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap5_formData:实体类，用户提交的某个wap5表单(formid)的一份内容
	/// </summary>
	[Serializable]
	public class wap5_formData_Model
	{
		public wap5_formData_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private long _formid;
		private long _userid;
		/// <summary>
		/// Unlike the auto-properties with "" defaults in the form models, content starts as null
		/// until it is set.
		/// </summary>
		private string _content;
		/// <summary>
		/// addtime reads as DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _addtime;
		/// <summary>
		/// Backs the HangBiaoShi property; the two names differ only in case.
		/// </summary>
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
		/// <summary>
		/// 表单编号：提交的是哪个表单
		/// </summary>
		public long formid
		{
			set{ _formid=value;}
			get{return _formid;}
		}
		public long userid
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		/// <summary>
		/// 提交的内容
		/// </summary>
		public string content
		{
			set{ _content=value;}
			get{return _content;}
		}
		public DateTime addtime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
