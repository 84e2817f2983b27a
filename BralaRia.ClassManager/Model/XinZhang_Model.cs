/*
 * Stores one record's values in private fields exposed through pass-through properties. Nothing is
 * computed, validated or shared between instances, so whatever a caller assigns is what every
 * later reader sees.
 */
#define Trace

using System;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///新章
	/// </summary>
	[Serializable]
	public class XinZhang_Model
	{
		private long _id;
		private string _xinzhangmingchen;   
		private string _xinzhangtupian;
		/// <summary>
		/// A long, so the setter accepts any value, negatives included; no range is enforced here.
		/// </summary>
		private long _xinzhangjiage;
		/// <summary>
		/// Reads as DateTime.MinValue until set, and readers get that value if nothing was
		/// assigned.
		/// </summary>
		private DateTime _chuangjianshijian;
		private long _siteid;
		/// <summary>
		/// Defaults to false until set.
		/// </summary>
		private bool _shifoumoren;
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
		public string XinZhangMingChen
		{
			set
			{
				_xinzhangmingchen = value;
			}
			get
			{
				return _xinzhangmingchen;
			}
		}  
		public string XinZhangTuPian
		{
			set
			{
				_xinzhangtupian = value;
			}
			get
			{
				return _xinzhangtupian;
			}
		}
		public long XinZhangJiaGe
		{
			set
			{
				_xinzhangjiage = value;
			}
			get
			{
				return _xinzhangjiage;
			}
		}
		public DateTime ChuangJianShiJian
		{
			set
			{
				_chuangjianshijian = value;
			}
			get
			{
				return _chuangjianshijian;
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
		public bool ShiFouMoRen
		{
			set
			{
				_shifoumoren = value;
			}
			get
			{
				return _shifoumoren;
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

		public XinZhang_Model()
		{
		}
	}
}
