/*
 * Carries the values of one record as plain properties: each setter stores its backing field
 * unchanged and each getter returns it, with no validation or conversion.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///日志分类
	/// </summary>
	[Serializable]
	public class RiZhi_FenLei_Model
	{
		/// <summary>
		/// Until assigned, the long fields read 0, the strings null and the bool false; the empty
		/// constructor keeps those defaults.
		/// </summary>
		private long _id;
		private string _fenleimingchen;
		private bool _shifouxitongfenlei;
		private long _siteid;
		private long _userid;
		private string _username;
		private long _hangbiaoshi;


		public long ID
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
		public string FenLeiMingChen
		{
			set
			{
				_fenleimingchen = value;
			}
			get
			{
				return _fenleimingchen;
			}
		}
		public bool ShiFouXiTongFenLei
		{
			set
			{
				_shifouxitongfenlei = value;
			}
			get
			{
				return _shifouxitongfenlei;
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
		public string username
		{
			set
			{
				_username = value;
			}
			get
			{
				return _username;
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
		/// Being parameterless, it lets serializers and callers create an instance and then fill
		/// the properties one by one.
		/// </summary>
		public RiZhi_FenLei_Model()
		{
		}
	}
}
