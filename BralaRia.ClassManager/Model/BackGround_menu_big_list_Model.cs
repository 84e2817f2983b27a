/*
 * Holds a name and a list of BackGround_menu_small_list_Model entries behind pass-through
 * properties, with no checks on either value.
 */
#define Trace

using System;
using System.Collections.Generic;
using System.Timers;
using System.Web;
using Microsoft.VisualBasic;

namespace BralaRia.ClassManager.Model
{
	/// <summary>
	///登录模块大类清单
	/// </summary>
	[Serializable]
	public class BackGround_menu_big_list_Model
	{
		private string _name;
		public string name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}


		public List<BackGround_menu_small_list_Model> smalllistVo
		{
			get
			{
				return _smalllistVo;
			}
			set
			{
				_smalllistVo = value;
			}
		}
		/// <summary>
		/// Starts null, so code reading smalllistVo must assign it or null-check it before
		/// iterating.
		/// </summary>
		private List<BackGround_menu_small_list_Model> _smalllistVo = null;
	}
}
