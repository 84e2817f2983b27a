/*
 * Carries one wap3_style record as settable properties over private fields and checks nothing, so
 * callers supply every value, including siteid and create_time. Unset longs read 0, strings read
 * null and create_time reads DateTime.MinValue.
 */
using System;
namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// wap3_style:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class wap3_style_Model
	{
		public wap3_style_Model()
		{}
		#region Model
		private long _id;
		private long _siteid;
		private string _style;
		private long _style_type;
		private string _style_name;
		private long _create_user;
		private DateTime _create_time;
        private long _rank;
        private string _style_color;
        private long _issystem;
        public long isSystem
		{
			set{ _issystem=value;}
			get{return _issystem;}
		}
		/// <summary>
		/// The key property is ID in upper case while its field is _id, so code that binds by
		/// property name must use ID, not id as in the other models here.
		/// </summary>
		public long ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public long siteid
		{
			set{ _siteid=value;}
			get{return _siteid;}
		}
		public string style
		{
			set{ _style=value;}
			get{return _style;}
		}
		public long style_type
		{
			set{ _style_type=value;}
			get{return _style_type;}
		}
        public long rank
        {
            set { _rank = value; }
            get { return _rank; }
        }
		public string style_name
		{
			set{ _style_name=value;}
			get{return _style_name;}
		}
		public long create_user
		{
			set{ _create_user=value;}
			get{return _create_user;}
		}
        public string style_color
        {
            set { _style_color = value; }
            get { return _style_color; }
        }
		public DateTime create_time
		{
			set{ _create_time=value;}
			get{return _create_time;}
		}
		#endregion Model

	}
}
