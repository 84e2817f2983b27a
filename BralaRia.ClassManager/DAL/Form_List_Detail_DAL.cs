/*
 * Fetches every item of one form for a site, ordered by id, as a list of Form_List_Detail_Model
 * objects that Form_List_Detail_BLL passes on. Each row is converted field by field, and the list
 * is empty, never null, when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:Form_List_Detail
	/// </summary>
	public class Form_List_Detail_DAL
	{
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public Form_List_Detail_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}

		/// <summary>
		/// 得到一个表单的全部表单项
		/// </summary>
		public List<Form_List_Detail_Model> GetListVo_ALL(long siteid, long formid)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select id,siteid,formid,formName,formText,formType,formLenth,formNeed,VoteCount from Form_List_Detail ");
			// Both siteid and formid must match, so a form id paired with the wrong site returns
			// an empty list.
			strSql.Append(" where siteid=@siteid and formid=@formid order by id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@formid", SqlDbType.BigInt)};
			parameters[0].Value = siteid;
			parameters[1].Value = formid;

			// Created before the query, so when there are zero rows the loop is skipped and this
			// empty list is returned.
			List<Form_List_Detail_Model> li = new List<Form_List_Detail_Model>();
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			foreach (DataRow Dr in ds.Tables[0].Rows)
			{
				Form_List_Detail_Model model = new Form_List_Detail_Model();
				// Every numeric column is parsed without a guard, so a NULL in any of them makes
				// long.Parse throw FormatException and aborts the whole list.
				model.id = long.Parse(Dr["id"].ToString());
				model.siteid = long.Parse(Dr["siteid"].ToString());
				model.formid = long.Parse(Dr["formid"].ToString());
				model.formName = Dr["formName"].ToString();
				model.formText = Dr["formText"].ToString();
				model.formType = long.Parse(Dr["formType"].ToString());
				model.formLenth = long.Parse(Dr["formLenth"].ToString());
				model.formNeed = long.Parse(Dr["formNeed"].ToString());
				model.VoteCount = long.Parse(Dr["VoteCount"].ToString());
				li.Add(model);
			}
			return li;
		}
	}
}
