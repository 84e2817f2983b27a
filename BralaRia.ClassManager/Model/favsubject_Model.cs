/*
 * Holds one record as seven pass-through properties, all longs except subjectname; each getter
 * returns exactly what its setter stored.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///收藏夹
	/// </summary>
	[Serializable]
	public class favsubject_Model
	{
		/// <summary>
		/// With no initializers, every long field starts at 0 and _subjectname at null, which is
		/// what a freshly constructed instance reports.
		/// </summary>
		private long _id;
		private long _siteid;
		private long _userid;
		private string _subjectname;
		private long _subjectlognum;
		/// <summary>
		/// Any long is accepted; nothing here keeps ordernum values unique or contiguous.
		/// </summary>
		private long _ordernum;
		private long _hangbiaoshi;


		public long id
		{
			set
			{
				_id = value;
			}
			get
			{
				return _id;
			}
		}
		public long siteid
		{
			set
			{
				_siteid = value;
			}
			get
			{
				return _siteid;
			}
		}
		public long userid
		{
			set
			{
				_userid = value;
			}
			get
			{
				return _userid;
			}
		}
		public string subjectname
		{
			set
			{
				_subjectname = value;
			}
			get
			{
				return _subjectname;
			}
		}
		public long subjectlognum
		{
			set
			{
				_subjectlognum = value;
			}
			get
			{
				return _subjectlognum;
			}
		}
		public long ordernum
		{
			set
			{
				_ordernum = value;
			}
			get
			{
				return _ordernum;
			}
		}
		public long HangBiaoShi
		{
			set
			{
				_hangbiaoshi = value;
			}
			get
			{
				return _hangbiaoshi;
			}
		}

		/// <summary>
		/// Leaves all fields at their defaults.
		/// </summary>
		public favsubject_Model()
		{
		}
	}
}
