/*
 * Loads one Form_List row by id into a Form_List_Model for the BLL wrapper, using a connection
 * string resolved from the instance name at construction; when no row matches, the result is null.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:Form_List
	/// </summary>
	public class Form_List_DAL
	{
		/// <summary>
		/// The constructor always replaces this default with its argument.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";
		private string _ConnStr = "";
		public Form_List_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;
			_ConnStr = PubConstant.GetConnectionString(_InstanceName);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Form_List_Model GetModel(long id)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select  top 1 id,siteid,ischeck,book_title,book_content,book_type,book_submit,submitName,toMobile from Form_List ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)};
			parameters[0].Value = id;

			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				Form_List_Model model = new Form_List_Model();
				// id and siteid are parsed without an empty check, so a NULL in either makes
				// long.Parse throw FormatException. ischeck and book_submit instead keep the
				// model's defaults when NULL.
				model.id = long.Parse(row["id"].ToString());
				model.siteid = long.Parse(row["siteid"].ToString());
				if (row["ischeck"].ToString() != "")
				{
					model.ischeck = long.Parse(row["ischeck"].ToString());
				}
				model.book_title = row["book_title"].ToString();
				model.book_content = row["book_content"].ToString();
				model.book_type = row["book_type"].ToString();
				if (row["book_submit"].ToString() != "")
				{
					model.book_submit = long.Parse(row["book_submit"].ToString());
				}
				model.submitName = row["submitName"].ToString();
				model.toMobile = row["toMobile"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}
	}
}
