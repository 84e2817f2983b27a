/*
 * Reads and writes rows of the wap_shop table and its wap_shop_view view through DbHelperSQL,
 * using the connection string that the constructor resolves once from an instance name. Single-row
 * methods (Add, Update, Delete, GetModel) pass every value as a typed SqlParameter and map columns
 * to and from wap_shop_Model. The list methods either build SELECT text around a caller-supplied
 * WHERE/ORDER BY fragment, or call the UP_GetRecordByPage and UP_GetRecordByPageOrder procedures
 * and turn the first result table into models. GetPreNextTitle builds markup links to the
 * neighbouring rows by id, and UpdateXiNuHan bumps one counter column in place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;  
using System.Web;

namespace BralaRia.ClassManager.DAL
{
	/// <summary>
    /// 数据访问类:wap_shop
	/// </summary>
	public class wap_shop_DAL
	{
        /// <summary>
        /// Holds the instance name; the initializer is replaced in the only constructor, so it is
        /// always the caller's value once an object exists.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Resolved once in the constructor and shared by every method, so each query in one
        /// instance goes to the same database.
        /// </summary>
        private string _ConnStr = "";
        public wap_shop_DAL(string InstanceName)
        {
            // The name must be set before the lookup on the next line, because that lookup reads
            // the field rather than the parameter.
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);

        }
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_shop_Model model)
		{
			// Inserts one row from the model and returns the new identity; the column list, the
			// @-placeholder list and the parameter array must stay in the same order, since the
			// values are filled by array index below.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_shop(");
			strSql.Append("userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,book_smallimg,book_hottel,book_shortmessage,book_xinghao,book_jiage,book_yhjiage,isCheck,smalltype,MakerID,HangBiaoShi,book_file,book_fileINFO,book_charge,saleCount,book_content_img,book_gongxiao,book_tishi,book_xingxing,book_otherTitle,book_otherContent,book_tip,book_copyid,autoDelivery)");
			strSql.Append(" values (");
			strSql.Append("@userid,@book_classid,@book_title,@book_author,@book_pub,@book_content,@book_re,@book_click,@book_date,@book_good,@book_top,@book_smallimg,@book_hottel,@book_shortmessage,@book_xinghao,@book_jiage,@book_yhjiage,@isCheck,@smalltype,@MakerID,@HangBiaoShi,@book_file,@book_fileINFO,@book_charge,@saleCount,@book_content_img,@book_gongxiao,@book_tishi,@book_xingxing,@book_otherTitle,@book_otherContent,@book_tip,@book_copyid,@autoDelivery)");
			// Appended in the same batch, so the single scalar ExecuteScalar reads back is the
			// identity produced by this INSERT.
			strSql.Append(";select @@IDENTITY");
			// Types here decide how values are sent: NText and NVarChar columns are sent as
			// Unicode text, decimals as Decimal, and the counters and ids as BigInt even though
			// the model keeps them as long.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@book_good", SqlDbType.Int),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@book_smallimg", SqlDbType.NVarChar),
					new SqlParameter("@book_hottel", SqlDbType.BigInt),
					new SqlParameter("@book_shortmessage", SqlDbType.NVarChar),
					new SqlParameter("@book_xinghao", SqlDbType.NVarChar),
					new SqlParameter("@book_jiage", SqlDbType.Decimal),
					new SqlParameter("@book_yhjiage", SqlDbType.Decimal),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_fileINFO", SqlDbType.NText),
					new SqlParameter("@book_charge", SqlDbType.Decimal),
					new SqlParameter("@saleCount", SqlDbType.BigInt),
					new SqlParameter("@book_content_img", SqlDbType.NText),
                    new SqlParameter("@book_gongxiao", SqlDbType.NText),
					new SqlParameter("@book_tishi", SqlDbType.NText),
                    new SqlParameter("@book_xingxing", SqlDbType.NText),
                    new SqlParameter("@book_otherTitle", SqlDbType.NText),
                    new SqlParameter("@book_otherContent", SqlDbType.NText),
                    new SqlParameter("@book_tip", SqlDbType.NText),
                    new SqlParameter("@book_copyid", SqlDbType.BigInt),
                    new SqlParameter("@autoDelivery", SqlDbType.BigInt)};
			// Index 0 is @userid here, whereas in Update index 0 is @id and every later index is
			// shifted by one; copying lines between the two methods must account for that offset.
			parameters[0].Value = model.userid;
			parameters[1].Value = model.book_classid;
			parameters[2].Value = model.book_title;
			parameters[3].Value = model.book_author;
			parameters[4].Value = model.book_pub;
			parameters[5].Value = model.book_content;
			parameters[6].Value = model.book_re;
			parameters[7].Value = model.book_click;
			parameters[8].Value = model.book_date;
			parameters[9].Value = model.book_good;
			parameters[10].Value = model.book_top;
			parameters[11].Value = model.book_smallimg;
			parameters[12].Value = model.book_hottel;
			parameters[13].Value = model.book_shortmessage;
			parameters[14].Value = model.book_xinghao;
			parameters[15].Value = model.book_jiage;
			parameters[16].Value = model.book_yhjiage;
			parameters[17].Value = model.isCheck;
			parameters[18].Value = model.smalltype;
			parameters[19].Value = model.MakerID;
			parameters[20].Value = model.HangBiaoShi;
			parameters[21].Value = model.book_file;
			parameters[22].Value = model.book_fileINFO;
			parameters[23].Value = model.book_charge;
			parameters[24].Value = model.saleCount;
			parameters[25].Value = model.book_content_img;
            parameters[26].Value = model.book_gongxiao;
            parameters[27].Value = model.book_tishi;
            parameters[28].Value = model.book_xingxing;
            parameters[29].Value = model.book_otherTitle;
            parameters[30].Value = model.book_otherContent;
            parameters[31].Value = model.book_tip;
            parameters[32].Value = model.book_copyid;
            parameters[33].Value = model.autoDelivery;

            // Runs the INSERT plus the identity SELECT as one text command with all 34 parameters.
            object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// A null scalar makes the method return 1 rather than an identity value.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				// Convert.ToInt32 narrows the identity to int, so an identity above Int32.MaxValue
				// makes it throw OverflowException.
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_shop_Model model)
		{
			// Overwrites every column of the row matched by model.id with the model's values, so
			// fields the caller left at defaults are written as those defaults.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_shop set ");
			strSql.Append("userid=@userid,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("book_title=@book_title,");
			strSql.Append("book_author=@book_author,");
			strSql.Append("book_pub=@book_pub,");
			strSql.Append("book_content=@book_content,");
			strSql.Append("book_re=@book_re,");
			strSql.Append("book_click=@book_click,");
			strSql.Append("book_date=@book_date,");
			strSql.Append("book_good=@book_good,");
			strSql.Append("book_top=@book_top,");
			strSql.Append("book_smallimg=@book_smallimg,");
			strSql.Append("book_hottel=@book_hottel,");
			strSql.Append("book_shortmessage=@book_shortmessage,");
			strSql.Append("book_xinghao=@book_xinghao,");
			strSql.Append("book_jiage=@book_jiage,");
			strSql.Append("book_yhjiage=@book_yhjiage,");
			strSql.Append("isCheck=@isCheck,");
			strSql.Append("smalltype=@smalltype,");
			strSql.Append("MakerID=@MakerID,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("book_file=@book_file,");
			strSql.Append("book_fileINFO=@book_fileINFO,");
			strSql.Append("book_charge=@book_charge,");
			strSql.Append("saleCount=@saleCount,");
			strSql.Append("book_content_img=@book_content_img,");
            strSql.Append("book_gongxiao=@book_gongxiao,");
            strSql.Append("book_tishi=@book_tishi,");
            strSql.Append("book_xingxing=@book_xingxing,");
            strSql.Append("book_otherTitle=@book_otherTitle,");
            strSql.Append("book_otherContent=@book_otherContent,");
            strSql.Append("book_tip=@book_tip,");
            strSql.Append("book_copyid=@book_copyid,");
            strSql.Append("autoDelivery=@autoDelivery");
            // Only the row whose id equals model.id is touched; if no row has that id the
            // statement changes nothing and no error is raised here.
            strSql.Append(" where id=@id  ");
			// @id comes first in this array, unlike its position at the end of the SQL text;
			// binding is by name, so only the index assignments below must match this array.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@book_title", SqlDbType.NText),
					new SqlParameter("@book_author", SqlDbType.NText),
					new SqlParameter("@book_pub", SqlDbType.NText),
					new SqlParameter("@book_content", SqlDbType.NText),
					new SqlParameter("@book_re", SqlDbType.BigInt),
					new SqlParameter("@book_click", SqlDbType.BigInt),
					new SqlParameter("@book_date", SqlDbType.DateTime),
					new SqlParameter("@book_good", SqlDbType.Int),
					new SqlParameter("@book_top", SqlDbType.Int),
					new SqlParameter("@book_smallimg", SqlDbType.NVarChar),
					new SqlParameter("@book_hottel", SqlDbType.BigInt),
					new SqlParameter("@book_shortmessage", SqlDbType.NVarChar),
					new SqlParameter("@book_xinghao", SqlDbType.NVarChar),
					new SqlParameter("@book_jiage", SqlDbType.Decimal),
					new SqlParameter("@book_yhjiage", SqlDbType.Decimal),
					new SqlParameter("@isCheck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@MakerID", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@book_file", SqlDbType.NText),
					new SqlParameter("@book_fileINFO", SqlDbType.NText),
					new SqlParameter("@book_charge", SqlDbType.Decimal),
					new SqlParameter("@saleCount", SqlDbType.BigInt),
					new SqlParameter("@book_content_img", SqlDbType.NText),
                    new SqlParameter("@book_gongxiao", SqlDbType.NText),
					new SqlParameter("@book_tishi", SqlDbType.NText),
                    new SqlParameter("@book_xingxing", SqlDbType.NText),
                    new SqlParameter("@book_otherTitle", SqlDbType.NText),
                    new SqlParameter("@book_otherContent", SqlDbType.NText),
                    new SqlParameter("@book_tip", SqlDbType.NText),
                    new SqlParameter("@book_copyid", SqlDbType.BigInt),
                    new SqlParameter("@autoDelivery", SqlDbType.BigInt)};
			// Example: parameters[1] is @userid in this method but @book_classid would be at index
			// 2, one place later than in Add.
			parameters[0].Value = model.id;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.book_classid;
			parameters[3].Value = model.book_title;
			parameters[4].Value = model.book_author;
			parameters[5].Value = model.book_pub;
			parameters[6].Value = model.book_content;
			parameters[7].Value = model.book_re;
			parameters[8].Value = model.book_click;
			parameters[9].Value = model.book_date;
			parameters[10].Value = model.book_good;
			parameters[11].Value = model.book_top;
			parameters[12].Value = model.book_smallimg;
			parameters[13].Value = model.book_hottel;
			parameters[14].Value = model.book_shortmessage;
			parameters[15].Value = model.book_xinghao;
			parameters[16].Value = model.book_jiage;
			parameters[17].Value = model.book_yhjiage;
			parameters[18].Value = model.isCheck;
			parameters[19].Value = model.smalltype;
			parameters[20].Value = model.MakerID;
			parameters[21].Value = model.HangBiaoShi;
			parameters[22].Value = model.book_file;
			parameters[23].Value = model.book_fileINFO;
			parameters[24].Value = model.book_charge;
			parameters[25].Value = model.saleCount;
			parameters[26].Value = model.book_content_img;
            parameters[27].Value = model.book_gongxiao;
            parameters[28].Value = model.book_tishi;
            parameters[29].Value = model.book_xingxing;
            parameters[30].Value = model.book_otherTitle;
            parameters[31].Value = model.book_otherContent;
            parameters[32].Value = model.book_tip;
            parameters[33].Value = model.book_copyid;
            parameters[34].Value = model.autoDelivery;

            // No row count is returned, so a caller cannot tell from this method whether the id
            // matched.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes at most the row with the given id; an id that does not exist is simply a
			// no-op.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_shop ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

            // The result of ExecuteNonQuery is discarded.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_shop_Model GetModel(long id)
		{
			
			// Loads one row by id into a new model, or returns null when no row matches.
			StringBuilder strSql=new StringBuilder();
			// TOP 1 guarantees at most one row even if id were not unique, and the column order
			// here matches the names read back below.
			strSql.Append("select  top 1 id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,book_smallimg,book_hottel,book_shortmessage,book_xinghao,book_jiage,book_yhjiage,isCheck,smalltype,MakerID,HangBiaoShi,book_file,book_fileINFO,book_charge,saleCount,book_content_img,book_gongxiao,book_tishi,book_xingxing,book_otherTitle,book_otherContent,book_tip,book_copyid,autoDelivery from wap_shop ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

			// Created before the query so each field not assigned below keeps the model's default
			// value.
			BralaRia.ClassManager.Model.wap_shop_Model model=new BralaRia.ClassManager.Model.wap_shop_Model();
            // Parameterized by id only; the result is read from the first table of the DataSet.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			// Zero rows is the not-found case, handled by returning null instead of an empty
			// model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A DBNull column turns into "" through ToString, so each of these checks skips
				// NULL columns and leaves the default, instead of letting long.Parse throw
				// FormatException.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				// Text columns are copied directly; a NULL becomes "" rather than null.
				model.book_title=ds.Tables[0].Rows[0]["book_title"].ToString();
				model.book_author=ds.Tables[0].Rows[0]["book_author"].ToString();
				model.book_pub=ds.Tables[0].Rows[0]["book_pub"].ToString();
				model.book_content=ds.Tables[0].Rows[0]["book_content"].ToString();
				if(ds.Tables[0].Rows[0]["book_re"].ToString()!="")
				{
					model.book_re=long.Parse(ds.Tables[0].Rows[0]["book_re"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_click"].ToString()!="")
				{
					model.book_click=long.Parse(ds.Tables[0].Rows[0]["book_click"].ToString());
				}
				// DateTime.Parse reads the value in the current culture's format, as produced by
				// the DataRow's ToString just before.
				if(ds.Tables[0].Rows[0]["book_date"].ToString()!="")
				{
					model.book_date=DateTime.Parse(ds.Tables[0].Rows[0]["book_date"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_good"].ToString()!="")
				{
					model.book_good=long.Parse(ds.Tables[0].Rows[0]["book_good"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_top"].ToString()!="")
				{
					model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
				}
				model.book_smallimg=ds.Tables[0].Rows[0]["book_smallimg"].ToString();
				if(ds.Tables[0].Rows[0]["book_hottel"].ToString()!="")
				{
					model.book_hottel=long.Parse(ds.Tables[0].Rows[0]["book_hottel"].ToString());
				}
				model.book_shortmessage=ds.Tables[0].Rows[0]["book_shortmessage"].ToString();
                // After loading, book_shortmessage is replaced with "0" whenever WapTool.IsNumeric
                // rejects it, so callers receive either the stored text that passes that check or
                // "0".
                if (!WapTool.IsNumeric(model.book_shortmessage))
                    model.book_shortmessage = "0";
				model.book_xinghao=ds.Tables[0].Rows[0]["book_xinghao"].ToString();
				if(ds.Tables[0].Rows[0]["book_jiage"].ToString()!="")
				{
					model.book_jiage=decimal.Parse(ds.Tables[0].Rows[0]["book_jiage"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_yhjiage"].ToString()!="")
				{
					model.book_yhjiage=decimal.Parse(ds.Tables[0].Rows[0]["book_yhjiage"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isCheck"].ToString()!="")
				{
					model.isCheck=long.Parse(ds.Tables[0].Rows[0]["isCheck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(ds.Tables[0].Rows[0]["smalltype"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MakerID"].ToString()!="")
				{
					model.MakerID=long.Parse(ds.Tables[0].Rows[0]["MakerID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				model.book_file=ds.Tables[0].Rows[0]["book_file"].ToString();
				model.book_fileINFO=ds.Tables[0].Rows[0]["book_fileINFO"].ToString();
				if(ds.Tables[0].Rows[0]["book_charge"].ToString()!="")
				{
					model.book_charge=decimal.Parse(ds.Tables[0].Rows[0]["book_charge"].ToString());
				}
				if(ds.Tables[0].Rows[0]["saleCount"].ToString()!="")
				{
					model.saleCount=long.Parse(ds.Tables[0].Rows[0]["saleCount"].ToString());
				}
				model.book_content_img=ds.Tables[0].Rows[0]["book_content_img"].ToString();
                model.book_gongxiao = ds.Tables[0].Rows[0]["book_gongxiao"].ToString();
                model.book_tishi = ds.Tables[0].Rows[0]["book_tishi"].ToString();
                model.book_xingxing = ds.Tables[0].Rows[0]["book_xingxing"].ToString();
                model.book_otherTitle = ds.Tables[0].Rows[0]["book_otherTitle"].ToString();
                model.book_otherContent = ds.Tables[0].Rows[0]["book_otherContent"].ToString();
                model.book_tip = ds.Tables[0].Rows[0]["book_tip"].ToString();
                if (ds.Tables[0].Rows[0]["book_copyid"].ToString() != "")
                {
                    model.book_copyid = long.Parse(ds.Tables[0].Rows[0]["book_copyid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["autoDelivery"].ToString() != "")
                {
                    model.autoDelivery = long.Parse(ds.Tables[0].Rows[0]["autoDelivery"].ToString());
                }
                // Only reached when a row was found; every mapped column has been copied or left
                // at its default.
                return model;
			}
			else
			{
				// Callers must check for null before using the result.
				return null;
			}
		}

		/// <summary>
		/// 获得数据总数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Counts rows of wap_shop, optionally filtered by a raw SQL fragment appended after
			// WHERE.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_shop ");
			// An empty or all-blank strWhere means no filter; a null strWhere throws
			// NullReferenceException on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            // The scalar is turned into a string and parsed as int; e.g. a COUNT of 17 comes back
            // and is returned as 17.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// Returns every column of wap_shop as a DataSet, filtered by the raw WHERE fragment when
		/// it is not blank.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,book_smallimg,book_hottel,book_shortmessage,book_xinghao,book_jiage,book_yhjiage,isCheck,smalltype,MakerID,HangBiaoShi,book_file,book_fileINFO,book_charge,saleCount,book_content_img,book_gongxiao,book_tishi,book_xingxing,book_otherTitle,book_otherContent,book_tip,book_copyid,autoDelivery ");
			strSql.Append(" FROM wap_shop ");
			// Same blank-means-no-filter rule as GetListCount, with strWhere inserted verbatim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Builds a SELECT whose row limit, filter and order all come from the caller; e.g.
			// Top=5, strWhere "userid=3", filedOrder "id desc" yields "select  top 5 id,... FROM
			// wap_shop  where userid=3 order by id desc".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of zero or less adds no TOP clause, so all matching rows are returned.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,userid,book_classid,book_title,book_author,book_pub,book_content,book_re,book_click,book_date,book_good,book_top,book_smallimg,book_hottel,book_shortmessage,book_xinghao,book_jiage,book_yhjiage,isCheck,smalltype,MakerID,HangBiaoShi,book_file,book_fileINFO,book_charge,saleCount,book_content_img,book_gongxiao,book_tishi,book_xingxing,book_otherTitle,book_otherContent,book_tip,book_copyid,autoDelivery ");
			strSql.Append(" FROM wap_shop ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A blank filedOrder leaves the result without ORDER BY, so row order is then up to
			// the database.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(long PageSize,long PageIndex,long OrderType,string strWhere)
		{
			// Pages through wap_shop_view with the UP_GetRecordByPage procedure, passing the page
			// size, page index, order type and WHERE text as parameters.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The procedure receives the view name, not the table, so columns it returns come from
			// wap_shop_view.
			parameters[0].Value = "wap_shop_view";
			// The procedure is given hangbiaoshi as its field name in this overload; the other
			// UP_GetRecordByPage call below passes id instead.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// @IsReCount is always sent as 0 from this class.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(long PageSize,long PageIndex,string strWhere,string ShowFldName,string OrderfldName,long TotalCount,long OrderType)
        {
			// Pages through wap_shop_view with UP_GetRecordByPageOrder, letting the caller choose
			// the selected fields, the order field and the known total count.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "wap_shop_view";
			parameters[1].Value = ShowFldName;
			parameters[2].Value = OrderfldName;
			// @StatfldName is always sent as an empty string in this class.
			parameters[3].Value = "";
			// The caller's TotalCount is passed through unchanged in an Int parameter.
			parameters[4].Value = TotalCount;
			parameters[5].Value = PageSize;
			parameters[6].Value = PageIndex;
			parameters[7].Value = 0;
			parameters[8].Value = OrderType;
			parameters[9].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }		

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long siteid,long id)
		{
			
			// Deletes a row only when both its id and its userid match, so an id belonging to
			// another userid is left alone.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_shop ");
			// The @siteid parameter is compared against the userid column.
			strSql.Append(" where userid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = siteid;
			parameters[1].Value = id;
            // Like the single-key Delete, a combination that matches nothing deletes nothing and
            // raises no error here.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}


        /// <summary>
        /// Adds 1 to one counter column of the row matched by userid and id, choosing the column
        /// from type.
        /// </summary>
        public void UpdateXiNuHan(string siteid, string id,string type)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_shop set ");
            // Only the column name is picked in C#; the increment itself runs inside the UPDATE,
            // so the count is read and written by the database in one statement.
            switch (type)
            {
                // Example: type "0" produces "update wap_shop set book_click=book_click + 1  where
                // userid=@siteid and id=@id  ".
                case "0":
                    strSql.Append("book_click=book_click + 1 ");
                    break;
                case "1":
                    strSql.Append("xi=xi + 1 ");
                    break;
                case "2":
                    strSql.Append("nu=nu + 1 ");
                    break;
                // Any type other than "0", "1" or "2", including null or an empty string,
                // increments han.
                default:
                    strSql.Append("han=han + 1 ");
                    break;
            }
            // The row must match both the userid and the id; if either differs, no counter
            // changes.
            strSql.Append(" where userid=@siteid and id=@id  ");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
            // The strings are handed to BigInt parameters as they are, with no parsing in this
            // method.
            parameters[0].Value = siteid;
            parameters[1].Value = id;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

        //返回前一条标题链接,,和后一条标题链接
        public System.Text.StringBuilder GetPreNextTitle(string http_start, string siteid, string classid, string id, string myorder)
        {
            // Collects up to two links, one to the previous and one to the next row in the same
            // userid and class.
            System.Text.StringBuilder strResult = new StringBuilder();

            // An empty parameter array, because both queries below build their values into the SQL
            // text.
            SqlParameter[] parameters = { };
            // siteid, classid and id are each passed through long.Parse before being joined into
            // the SQL, so a non-numeric string throws FormatException before any query runs; the
            // previous row is the highest id below the current one among rows with isCheck=0.
            DataSet ds_Pre = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_shop where isCheck=0 and userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);

            if (ds_Pre.Tables[0].Rows.Count > 0)
            {
                strResult.Append("<a href=\"" + http_start + "&amp;id=" + ds_Pre.Tables[0].Rows[0]["id"] + "\">");
                // When myorder is "desc" the span ids are swapped, so the lower-id row is marked
                // nextgo instead of nextpre; any other value keeps the ascending labels.
                if (myorder == "desc")
                    strResult.Append("<span id=\"nextgo\">&nbsp;</span> ");
                else
                    strResult.Append("<span id=\"nextpre\">&nbsp;</span> ");

                // Square brackets in the title become full-width brackets so a title cannot
                // produce bracket tags such as the [div=nexttitle] wrapper added at the end.
                strResult.Append(ds_Pre.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");

            }
            // The next row is the lowest id above the current one under the same filters, sorted
            // ascending so TOP 1 picks the nearest.
            DataSet ds_Next = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,userid,book_classid,book_title from wap_shop where isCheck=0 and userid=" + long.Parse(siteid) + " and book_classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds_Next.Tables[0].Rows.Count > 0)
            {
                // The link is http_start followed by "&amp;id=" and the row id; e.g. http_start
                // "view.aspx?siteid=1" and id 42 gives href="view.aspx?siteid=1&amp;id=42".
                strResult.Append("<a href=\"" + http_start + "&amp;id=" + ds_Next.Tables[0].Rows[0]["id"] + "\">");
                // Mirrors the span choice for the previous link, so the two links always carry
                // opposite span ids.
                if (myorder == "desc")
                    strResult.Append("<span id=\"nextpre\">&nbsp;</span> ");
                else
                    strResult.Append("<span id=\"nextgo\">&nbsp;</span> ");
                strResult.Append(ds_Next.Tables[0].Rows[0]["book_title"].ToString().Replace("[", "［").Replace("]", "］") + "</a><br/>");
            }

            // With no neighbour on either side the builder stays empty and is returned without the
            // wrapper.
            if (strResult.ToString() != "")
            {
                // The closing tag is appended before the opening one is inserted at position 0;
                // both happen only when at least one link exists.
                strResult.Append("[/div]");
                strResult.Insert(0, "[div=nexttitle]");
            }

            // Returned as the StringBuilder itself, so callers can keep appending to it.
            return strResult;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shop_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Runs UP_GetRecordByPageOrder against wap_shop_view and maps each returned row into a
            // light model holding only nine fields.
            StringBuilder strSql = new StringBuilder();
            System.Collections.Generic.List<wap_shop_Model> items = new List<wap_shop_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // Reading from the view is what makes the classname column available below;
            // ShowFldName must include every column read in the mapping, or the DataRow indexer
            // throws ArgumentException.
            parameters[0].Value = "wap_shop_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            // A null DataSet, a DataSet with no tables, or an empty first table all fall through
            // to return null.
            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {

                            // No empty-string checks here, so a NULL in any numeric column mapped
                            // here makes long.Parse throw FormatException and stops the whole
                            // list.
                            items.Add(new wap_shop_Model
                            {
                                book_classid = long.Parse(row["book_classid"].ToString()),
                                classname = row["classname"].ToString(),
                                id = long.Parse(row["id"].ToString()),
                                book_title = row["book_title"].ToString(),
                                isCheck = long.Parse(row["isCheck"].ToString()),
                                book_click = long.Parse(row["book_click"].ToString()),
                                book_good = long.Parse(row["book_good"].ToString()),
                                book_top = long.Parse(row["book_top"].ToString()),
                                book_smallimg = row["book_smallimg"].ToString(),
                            });
                        }
                        // Returned only when at least one row was mapped.
                        return items;
                    }
            }

            // Callers receive null rather than an empty list when there are no results.
            return null;
        }
        /// <summary>
        /// 获得数据列表不从视图获取
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shop_Model> GetListVoNotView(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Same paging call as the view-based GetListVo, but against the wap_shop table, with a
            // full per-column mapping like GetModel.
            StringBuilder strSql = new StringBuilder();
            System.Collections.Generic.List<wap_shop_Model> items = new List<wap_shop_Model>();
            strSql.Append("exec UP_GetRecordByPageOrder @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@OrderfldName", SqlDbType.VarChar),
					new SqlParameter("@StatfldName", SqlDbType.VarChar),
					new SqlParameter("@TotalCount", SqlDbType.Int),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            // The table name replaces the view here, so classname is not available and is not
            // mapped.
            parameters[0].Value = "wap_shop";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {

                            // A fresh model per row, so a value skipped because of NULL keeps the
                            // model default rather than a value from the previous row.
                            wap_shop_Model model = new wap_shop_Model();

                            // ShowFldName must cover all 35 columns read in this loop; a column
                            // missing from the result makes the DataRow indexer throw
                            // ArgumentException.
                            if (row["id"].ToString() != "")
                            {
                                model.id = long.Parse(row["id"].ToString());
                            }
                            if (row["userid"].ToString() != "")
                            {
                                model.userid = long.Parse(row["userid"].ToString());
                            }
                            if (row["book_classid"].ToString() != "")
                            {
                                model.book_classid = long.Parse(row["book_classid"].ToString());
                            }
                            model.book_title = row["book_title"].ToString();
                            model.book_author = row["book_author"].ToString();
                            model.book_pub = row["book_pub"].ToString();
                            model.book_content = row["book_content"].ToString();
                            if (row["book_re"].ToString() != "")
                            {
                                model.book_re = long.Parse(row["book_re"].ToString());
                            }
                            if (row["book_click"].ToString() != "")
                            {
                                model.book_click = long.Parse(row["book_click"].ToString());
                            }
                            if (row["book_date"].ToString() != "")
                            {
                                model.book_date = DateTime.Parse(row["book_date"].ToString());
                            }
                            if (row["book_good"].ToString() != "")
                            {
                                model.book_good = long.Parse(row["book_good"].ToString());
                            }
                            if (row["book_top"].ToString() != "")
                            {
                                model.book_top = long.Parse(row["book_top"].ToString());
                            }
                            model.book_smallimg = row["book_smallimg"].ToString();
                            if (row["book_hottel"].ToString() != "")
                            {
                                model.book_hottel = long.Parse(row["book_hottel"].ToString());
                            }
                            // Same rule as GetModel: text that WapTool.IsNumeric rejects is stored
                            // on the model as "0".
                            model.book_shortmessage = row["book_shortmessage"].ToString();
                            if (!WapTool.IsNumeric(model.book_shortmessage))
                                model.book_shortmessage = "0";
                            model.book_xinghao = row["book_xinghao"].ToString();
                            if (row["book_jiage"].ToString() != "")
                            {
                                model.book_jiage = decimal.Parse(row["book_jiage"].ToString());
                            }
                            if (row["book_yhjiage"].ToString() != "")
                            {
                                model.book_yhjiage = decimal.Parse(row["book_yhjiage"].ToString());
                            }
                            if (row["isCheck"].ToString() != "")
                            {
                                model.isCheck = long.Parse(row["isCheck"].ToString());
                            }
                            if (row["smalltype"].ToString() != "")
                            {
                                model.smalltype = long.Parse(row["smalltype"].ToString());
                            }
                            if (row["MakerID"].ToString() != "")
                            {
                                model.MakerID = long.Parse(row["MakerID"].ToString());
                            }
                            if (row["HangBiaoShi"].ToString() != "")
                            {
                                model.HangBiaoShi = long.Parse(row["HangBiaoShi"].ToString());
                            }
                            model.book_file = row["book_file"].ToString();
                            model.book_fileINFO = row["book_fileINFO"].ToString();
                            if (row["book_charge"].ToString() != "")
                            {
                                model.book_charge = decimal.Parse(row["book_charge"].ToString());
                            }
                            if (row["saleCount"].ToString() != "")
                            {
                                model.saleCount = long.Parse(row["saleCount"].ToString());
                            }
                            model.book_content_img = row["book_content_img"].ToString();
                            model.book_gongxiao = row["book_gongxiao"].ToString();
                            model.book_tishi = row["book_tishi"].ToString();
                            model.book_xingxing = row["book_xingxing"].ToString();
                            model.book_otherTitle = row["book_otherTitle"].ToString();
                            model.book_otherContent = row["book_otherContent"].ToString();
                            model.book_tip = row["book_tip"].ToString();
                            if (row["book_copyid"].ToString() != "")
                            {
                                model.book_copyid = long.Parse(row["book_copyid"].ToString());
                            }
                            if (row["autoDelivery"].ToString() != "")
                            {
                                model.autoDelivery = long.Parse(row["autoDelivery"].ToString());
                            }

                            // Rows are added in the order the procedure returned them.
                            items.Add(model);
                        }
                        return items;
                    }
            }

            // As in the other list methods, an empty page yields null rather than an empty list.
            return null;
        }

        /// <summary>
        /// 获得数据列表全部ID，标题
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shop_Model> GetListVo(long PageSize, long PageIndex,int OrderType, string strWhere)
        {
            // Runs UP_GetRecordByPage on wap_shop_view and keeps only id and book_title from each
            // row.
            StringBuilder strSql = new StringBuilder();
            System.Collections.Generic.List<wap_shop_Model> items = new List<wap_shop_Model>();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
            parameters[0].Value = "wap_shop_view";
            // Unlike the other UP_GetRecordByPage call, this one passes id as the field name.
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset( _ConnStr, CommandType.Text, strSql.ToString(), parameters);

            if (ds != null)
            {
                if (ds.Tables.Count > 0)
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {

                            // id is parsed without a blank check, so a row with a NULL id throws
                            // FormatException.
                            items.Add(new wap_shop_Model
                            {
                                id = long.Parse(row["id"].ToString()),
                                book_title = row["book_title"].ToString(),
                            });
                        }
                        return items;
                    }
            }

            // No rows, no tables or a null DataSet all lead here.
            return null;
        }
		#endregion  BasicMethod
	}
}
