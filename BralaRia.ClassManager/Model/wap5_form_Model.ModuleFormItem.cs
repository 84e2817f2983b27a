/*
 * Represents one wap5_form row as plain properties with no checks, declared as a partial class.
 * isMust is a string rather than a number or bool, so whatever text the caller stores is kept as
 * is.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap5_form:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class wap5_form_Model
	{
		public wap5_form_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private long _componentaddid;
		private long _rank;
		private string _name;
		private string _type;
		private long _form_length;
		private string _form_default;
		private string _ismust;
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
		/// ComponentAddID and HangBiaoShi use mixed case, while their fields are lower case.
		/// </summary>
		public long ComponentAddID
		{
			set{ _componentaddid=value;}
			get{return _componentaddid;}
		}
		public long rank
		{
			set{ _rank=value;}
			get{return _rank;}
		}
		public string name
		{
			set{ _name=value;}
			get{return _name;}
		}
		public string type
		{
			set{ _type=value;}
			get{return _type;}
		}
		public long form_length
		{
			set{ _form_length=value;}
			get{return _form_length;}
		}
		public string form_default
		{
			set{ _form_default=value;}
			get{return _form_default;}
		}
		public string isMust
		{
			set{ _ismust=value;}
			get{return _ismust;}
		}
		public long HangBiaoShi
		{
			set{ _hangbiaoshi=value;}
			get{return _hangbiaoshi;}
		}
		#endregion Model

	}
}
