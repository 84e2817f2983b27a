/*
 * Holds one form field definition: its key, its parent form, and text for name, title, tip, value,
 * type, format and the not-null setting. documentID is the key that wap5_form_DAL updates, deletes
 * and reads by.
 */
using System;
namespace BralaRia.ClassManager.Model
{
 
	public partial class wap5_form_Model
	{
		#region Model
		private long _documentid;
		/// <summary>
		/// Nullable, so a model built by GetModel keeps formid null when the column is null.
		/// </summary>
		private long? _formid;
		private string _fieldname;
		private string _fieldtitle;
		private string _fieldtip;
		private string _fieldvalue;
		private string _fieldtype;
		private string _fieldformat;
		/// <summary>
		/// A string rather than a flag; the DAL writes and reads it as varchar text.
		/// </summary>
		private string _isnotnull;
		 
		/// <summary>
		/// The key that wap5_form_DAL.Update, Delete and GetModel match on.
		/// </summary>
		public long documentID
		{
			set{ _documentid=value;}
			get{return _documentid;}
		}

		public long? formid
		{
			set{ _formid=value;}
			get{return _formid;}
		}
		public string fieldname
		{
			set{ _fieldname=value;}
			get{return _fieldname;}
		}
		public string fieldtitle
		{
			set{ _fieldtitle=value;}
			get{return _fieldtitle;}
		}
		public string fieldtip
		{
			set{ _fieldtip=value;}
			get{return _fieldtip;}
		}
		public string fieldvalue
		{
			set{ _fieldvalue=value;}
			get{return _fieldvalue;}
		}
		public string fieldtype
		{
			set{ _fieldtype=value;}
			get{return _fieldtype;}
		}
		public string fieldformat
		{
			set{ _fieldformat=value;}
			get{return _fieldformat;}
		}
		public string isnotnull
		{
			set{ _isnotnull=value;}
			get{return _isnotnull;}
		}
		#endregion Model

	}
}
