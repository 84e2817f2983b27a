/*
 * Holds one site row as four plain values: a numeric id and three strings for siteid, title and
 * codeRQ. Each value is read and written through a property with no checks or conversion.
 */
using System;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	/// ModelSite（站点表）的实体类。
	/// </summary>
	[Serializable]
	public class ModelSite_Model
	{
		#region Model
		/// <summary>
		/// id is a long while siteid is a string, so the two are separate keys and nothing here
		/// ties one to the other.
		/// </summary>
		private long _id;
		private string _siteid;
		private string _title;
        private string _codeRQ;
        /// <summary>
        /// 自增ID
        /// </summary>
        public long id
		{
			set { _id = value; }
			get { return _id; }
		}
		/// <summary>
		/// 站点ID
		/// </summary>
		public string siteid
		{
			set { _siteid = value; }
			get { return _siteid; }
		}
		/// <summary>
		/// 标题
		/// </summary>
		public string title
		{
			set { _title = value; }
			get { return _title; }
		}
        /// <summary>
        /// 二维码情报
        /// </summary>
        public string codeRQ
        {
            set { _codeRQ = value; }
            get { return _codeRQ; }
        }
        #endregion Model

    }
}
