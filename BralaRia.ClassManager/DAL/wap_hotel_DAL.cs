/*
 * Reads and writes rows of the wap_hotel table and its wap_hotel_view for one database connection,
 * chosen once in the constructor and reused by every call. Single-row insert, update, delete and
 * load go through parameterized SQL text. Filtered lists splice caller-supplied WHERE and ORDER BY
 * text directly into the statement. Paged lists go through the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures. GetPreNextTitle builds a navigation fragment linking to the
 * neighbouring rows of the same site and class. GetModel and the GetListVo overloads turn DataRow
 * text back into wap_hotel_Model objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_hotel
	/// </summary>
	public class wap_hotel_DAL
	{
        /// <summary>
        /// Default instance name, always replaced by the constructor argument before any query
        /// runs.
        /// </summary>
        string _InstanceName = "ralnedexWAP_Check";
        string _ConnStr = "";
        public wap_hotel_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The connection string is resolved once here and shared by every method, so one
            // object always talks to one database.
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(BralaRia.ClassManager.Model.wap_hotel_Model model)
		{
			// Builds one statement that inserts the row and then selects @@IDENTITY, so the new
			// key comes back in the same round trip.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_hotel(");

			strSql.Append("siteid,classid,name,smallimg,address,city,roomtype,lvl,showMoney,orderMoney,otherroomtype,othershowmoney,otherordermoney,about,hits,istop,isgood,addtime,ischeck,smalltype,makerid,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@classid,@name,@smallimg,@address,@city,@roomtype,@lvl,@showMoney,@orderMoney,@otherroomtype,@othershowmoney,@otherordermoney,@about,@hits,@istop,@isgood,@addtime,@ischeck,@smalltype,@makerid,@HangBiaoShi)");
			strSql.Append(";select @@IDENTITY");
			// Parameters bind by name, but the Value assignments below use array positions, so the
			// two lists must keep the same order.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@name", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@roomtype", SqlDbType.NVarChar),
					new SqlParameter("@lvl", SqlDbType.NVarChar),
					new SqlParameter("@showMoney", SqlDbType.NVarChar),
					new SqlParameter("@orderMoney", SqlDbType.NVarChar),
					new SqlParameter("@otherroomtype", SqlDbType.NVarChar),
					new SqlParameter("@othershowmoney", SqlDbType.NVarChar),
					new SqlParameter("@otherordermoney", SqlDbType.NVarChar),
					new SqlParameter("@about", SqlDbType.NText),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@istop", SqlDbType.Int),
					new SqlParameter("@isgood", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.classid;
			parameters[2].Value = model.name;
			parameters[3].Value = model.smallimg;
			parameters[4].Value = model.address;
			parameters[5].Value = model.city;
			parameters[6].Value = model.roomtype;
			parameters[7].Value = model.lvl;
			parameters[8].Value = model.showMoney;
			parameters[9].Value = model.orderMoney;
			parameters[10].Value = model.otherroomtype;
			parameters[11].Value = model.othershowmoney;
			parameters[12].Value = model.otherordermoney;
			parameters[13].Value = model.about;
			parameters[14].Value = model.hits;
			parameters[15].Value = model.istop;
			parameters[16].Value = model.isgood;
			parameters[17].Value = model.addtime;
			parameters[18].Value = model.ischeck;
			parameters[19].Value = model.smalltype;
			parameters[20].Value = model.makerid;
			parameters[21].Value = model.HangBiaoShi;

			// The scalar is the identity produced by the trailing select.
			object obj =DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// A null scalar makes the method report 1 instead of an id. Otherwise the value goes
			// through Convert.ToInt32, which throws OverflowException for an identity above
			// int.MaxValue even though the column is BigInt.
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_hotel_Model model)
		{
			// Overwrites every column of the row whose id matches model.id. Any model property
			// left at its default is written as that default, so the model should be fully loaded
			// first, for example by GetModel.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_hotel set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("classid=@classid,");
			strSql.Append("name=@name,");
			strSql.Append("smallimg=@smallimg,");
			strSql.Append("address=@address,");
			strSql.Append("city=@city,");
			strSql.Append("roomtype=@roomtype,");
			strSql.Append("lvl=@lvl,");
			strSql.Append("showMoney=@showMoney,");
			strSql.Append("orderMoney=@orderMoney,");
			strSql.Append("otherroomtype=@otherroomtype,");
			strSql.Append("othershowmoney=@othershowmoney,");
			strSql.Append("otherordermoney=@otherordermoney,");
			strSql.Append("about=@about,");
			strSql.Append("hits=@hits,");
			strSql.Append("istop=@istop,");
			strSql.Append("isgood=@isgood,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("smalltype=@smalltype,");
			strSql.Append("makerid=@makerid,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			strSql.Append(" where id=@id  ");
			// Here @id is the first parameter, so every index below is one higher than the
			// matching index in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@name", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NVarChar),
					new SqlParameter("@address", SqlDbType.NVarChar),
					new SqlParameter("@city", SqlDbType.NVarChar),
					new SqlParameter("@roomtype", SqlDbType.NVarChar),
					new SqlParameter("@lvl", SqlDbType.NVarChar),
					new SqlParameter("@showMoney", SqlDbType.NVarChar),
					new SqlParameter("@orderMoney", SqlDbType.NVarChar),
					new SqlParameter("@otherroomtype", SqlDbType.NVarChar),
					new SqlParameter("@othershowmoney", SqlDbType.NVarChar),
					new SqlParameter("@otherordermoney", SqlDbType.NVarChar),
					new SqlParameter("@about", SqlDbType.NText),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@istop", SqlDbType.Int),
					new SqlParameter("@isgood", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.SmallInt),
					new SqlParameter("@smalltype", SqlDbType.BigInt),
					new SqlParameter("@makerid", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.classid;
			parameters[3].Value = model.name;
			parameters[4].Value = model.smallimg;
			parameters[5].Value = model.address;
			parameters[6].Value = model.city;
			parameters[7].Value = model.roomtype;
			parameters[8].Value = model.lvl;
			parameters[9].Value = model.showMoney;
			parameters[10].Value = model.orderMoney;
			parameters[11].Value = model.otherroomtype;
			parameters[12].Value = model.othershowmoney;
			parameters[13].Value = model.otherordermoney;
			parameters[14].Value = model.about;
			parameters[15].Value = model.hits;
			parameters[16].Value = model.istop;
			parameters[17].Value = model.isgood;
			parameters[18].Value = model.addtime;
			parameters[19].Value = model.ischeck;
			parameters[20].Value = model.smalltype;
			parameters[21].Value = model.makerid;
			parameters[22].Value = model.HangBiaoShi;

			// The affected-row count is not returned, so an id that matches no row goes unnoticed
			// by the caller.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}



        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long id)
        {
            // Removes the row with this id regardless of which site it belongs to.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_hotel ");
            strSql.Append(" where id=@id ");
            SqlParameter[] parameters ={ new SqlParameter("@id", SqlDbType.BigInt) };
            parameters[0].Value = id;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(long siteid, long id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from wap_hotel ");
            // The extra siteid condition limits the delete to a row that also belongs to that
            // site. A mismatched pair deletes nothing.
            strSql.Append(" where siteid=@siteid and id=@id ");
            SqlParameter[] parameters ={ new SqlParameter("@siteid", SqlDbType.BigInt),new SqlParameter("@id", SqlDbType.BigInt) };
            parameters[0].Value = siteid;
            parameters[1].Value = id;
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 得到指定值的【上/上一条信息】或【下一条】
        /// </summary>
        public StringBuilder GetPreNextTitle(string http_start ,string siteid,string classid,string id,string myorder)
        {
            // Collects up to two links, one to the previous row and one to the next row, by id
            // within the same siteid and classid.
            StringBuilder StrValue = new StringBuilder();
            SqlParameter[] parameters = { };

            // All three strings are parsed with long.Parse before the query runs, so a non-numeric
            // or out-of-range value throws FormatException or OverflowException. The nearest lower
            // id comes from ordering descending and taking top 1.
            DataSet ds1 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,siteid,classid,name from wap_hotel where siteid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id<" + long.Parse(id) + " order by id desc", parameters);
            if (ds1.Tables[0].Rows.Count > 0)
            {
                // http_start is used as given and followed by "&amp;id=", so it is expected to
                // already hold a query string.
                StrValue.Append("<a href=\"" + http_start + "&amp;id=" + ds1.Tables[0].Rows[0]["id"].ToString() + "\">");
                // The arrow direction follows the list order. With myorder "desc" the lower id is
                // shown with the right-pointing arrow, otherwise with the left-pointing one.
                if (myorder == "desc")
                {
                    StrValue.Append("&gt;&gt;");
                }
                else
                {
                    StrValue.Append("&lt;&lt;");
                }
                StrValue.Append(ds1.Tables[0].Rows[0]["name"].ToString() + "</a><br/>");
            }

            // The nearest higher id comes from ascending order and top 1. Example: with ids 5, 8
            // and 12 in the class, id "8" and myorder "asc", the fragment holds a "&lt;&lt;" link
            // to 5 followed by a "&gt;&gt;" link to 12.
            DataSet ds2 = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, "select  top 1 id,siteid,classid,name from wap_hotel where siteid=" + long.Parse(siteid) + " and classid=" + long.Parse(classid) + " and id>" + long.Parse(id) + " order by id asc", parameters);
            if (ds2.Tables[0].Rows.Count > 0)
            {
                StrValue.Append("<a href=\"" + http_start + "&amp;id=" + ds2.Tables[0].Rows[0]["id"].ToString() + "\">");
                if (myorder == "desc")
                {
                    StrValue.Append("&lt;&lt;");
                }
                else
                {
                    StrValue.Append("&gt;&gt;");
                }
                StrValue.Append(ds2.Tables[0].Rows[0]["name"].ToString() + "</a><br/>");
            }




            // The wrapper is added only when at least one neighbour exists, so an isolated row
            // yields an empty builder. Appending the closing tag before inserting the opening one
            // at index 0 gives "[div=nexttitle]...links...[/div]".
            if (StrValue.ToString()!="")
            {
                StrValue.Append("[/div]");
                StrValue.Insert(0, "[div=nexttitle]");
            }

            return StrValue;
        }








		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_hotel_Model GetModel(long id)
		{
			StringBuilder strSql=new StringBuilder();
			// Loads the full column set for one id and maps it onto a new model. Null is returned
			// when no row matches.
			strSql.Append("select  top 1 id,siteid,classid,name,smallimg,address,city,roomtype,lvl,showMoney,orderMoney,otherroomtype,othershowmoney,otherordermoney,about,hits,istop,isgood,addtime,ischeck,smalltype,makerid,HangBiaoShi from wap_hotel ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_hotel_Model model=new BralaRia.ClassManager.Model.wap_hotel_Model();
			DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row = ds.Tables[0].Rows[0];
				// A DBNull column turns into "" through ToString, so each numeric and date field
				// is parsed only when non-empty and otherwise keeps the model's default.
				if(row["id"].ToString()!="")
				{
					model.id=long.Parse(row["id"].ToString());
				}
				if(row["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(row["siteid"].ToString());
				}
				if(row["classid"].ToString()!="")
				{
					model.classid=long.Parse(row["classid"].ToString());
				}
				// String columns are copied as text, so a DBNull value becomes an empty string
				// rather than null.
				model.name=row["name"].ToString();
				model.smallimg=row["smallimg"].ToString();
				model.address=row["address"].ToString();
				model.city=row["city"].ToString();
				model.roomtype=row["roomtype"].ToString();
				model.lvl=row["lvl"].ToString();
				model.showMoney=row["showMoney"].ToString();
				model.orderMoney=row["orderMoney"].ToString();
				model.otherroomtype=row["otherroomtype"].ToString();
				model.othershowmoney=row["othershowmoney"].ToString();
				model.otherordermoney=row["otherordermoney"].ToString();
				model.about=row["about"].ToString();
				if(row["hits"].ToString()!="")
				{
					model.hits=long.Parse(row["hits"].ToString());
				}
				if(row["istop"].ToString()!="")
				{
					// istop, isgood, ischeck and HangBiaoShi are narrower integer columns, but
					// they are parsed into the model's long properties.
					model.istop=long.Parse(row["istop"].ToString());
				}
				if(row["isgood"].ToString()!="")
				{
					model.isgood=long.Parse(row["isgood"].ToString());
				}
				if(row["addtime"].ToString()!="")
				{
					// The date is rebuilt by parsing its text form with DateTime.Parse under the
					// current culture.
					model.addtime=DateTime.Parse(row["addtime"].ToString());
				}
				if(row["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(row["ischeck"].ToString());
				}
				if(row["smalltype"].ToString()!="")
				{
					model.smalltype=long.Parse(row["smalltype"].ToString());
				}
				if(row["makerid"].ToString()!="")
				{
					model.makerid=long.Parse(row["makerid"].ToString());
				}
				if(row["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(row["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得记录条数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_hotel ");
			// strWhere is appended verbatim after " where ". An empty or whitespace-only value
			// counts every row, and a null value throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The count(*) scalar is converted through its text with int.Parse.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Returns every column for rows matching the raw strWhere condition, in no guaranteed
			// order.
			strSql.Append("select id,siteid,classid,name,smallimg,address,city,roomtype,lvl,showMoney,orderMoney,otherroomtype,othershowmoney,otherordermoney,about,hits,istop,isgood,addtime,ischeck,smalltype,makerid,HangBiaoShi ");
			strSql.Append(" FROM wap_hotel ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得数据列表(可带查询条件及排序，可选择Top)
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less omits the top clause and returns all matches. Example: Top 10,
			// strWhere "siteid=1" and filedOrder "id desc" give "select  top 10 id,... FROM
			// wap_hotel  where siteid=1 order by id desc".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,classid,name,smallimg,address,city,roomtype,lvl,showMoney,orderMoney,otherroomtype,othershowmoney,otherordermoney,about,hits,istop,isgood,addtime,ischeck,smalltype,makerid,HangBiaoShi ");
			strSql.Append(" FROM wap_hotel ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended verbatim after " order by ", so it must be valid ORDER BY
			// text. Empty text leaves the order unspecified.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            // Paging is delegated to a stored procedure that runs against wap_hotel_view rather
            // than the base table, with "id" as the field name and IsReCount fixed at 0.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            // The procedure receives the view name, field name and raw where text as values, so
            // only these arguments shape the query it runs.
            parameters[0].Value = "wap_hotel_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}








        /// <summary>
        /// 分页获取数据列表(可指定显示字段及排序字段)
        /// </summary>
        public DataSet GetList(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount,int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // This paging variant lets the caller choose the displayed columns (ShowFldName), the
            // sort column and a previously known TotalCount, while StatfldName is always sent as
            // an empty string.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_hotel_view";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }










        /// <summary>
        /// 分页获取实体列表(可指定显示字段及排序字段)
        /// </summary>
        public List<wap_hotel_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_hotel_Model> vlist = new List<wap_hotel_Model>();
            // Same procedure call as the DataSet overload with the same arguments, but the rows
            // are mapped to models instead of being returned raw.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_hotel_view";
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

            // No rows, no table or a null DataSet all give null rather than an empty list, so
            // callers must test for null.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    // Only the fields read below are filled. ShowFldName must include classid,
                    // classname, name, id, ischeck, roomtype, city and hits, or the column lookup
                    // throws. classname comes from the view, since the base table has no such
                    // column.
                    wap_hotel_Model vo = new wap_hotel_Model();
                    // Unlike GetModel, these long.Parse calls have no empty-string check, so a
                    // DBNull in classid, id, ischeck or hits throws FormatException.
                    vo.classid = long.Parse(row["classid"].ToString());
                    vo.classname = row["classname"].ToString();
                    vo.name = row["name"].ToString();
                    vo.id = long.Parse(row["id"].ToString());
                    vo.ischeck = long.Parse(row["ischeck"].ToString());
                    vo.roomtype = row["roomtype"].ToString();
                    vo.city = row["city"].ToString();
                    vo.hits = long.Parse(row["hits"].ToString());
                    vo.ischeck = long.Parse(row["ischeck"].ToString());
                    vlist.Add(vo);
                }
                return vlist;
            }
            else
            {
                return null;
            }
        }











        /// <summary>
        /// 分页获取实体列表
        /// </summary>
        public List<wap_hotel_Model> GetListVo(long PageSize, long PageIndex, int OrderType, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            List<wap_hotel_Model> vlist = new List<wap_hotel_Model>();
            // Uses the simpler paging procedure with "id" as the field name and fills only id and
            // name on each model, leaving every other property at its default.
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)
					};
            parameters[0].Value = "wap_hotel_view";
            parameters[1].Value = "id";
            parameters[2].Value = PageSize;
            parameters[3].Value = PageIndex;
            parameters[4].Value = 0;
            parameters[5].Value = OrderType;
            parameters[6].Value = strWhere;
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

            // An empty page again yields null instead of an empty list.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    wap_hotel_Model vo = new wap_hotel_Model();
                    vo.id = long.Parse(row["id"].ToString());
                    vo.name = row["name"].ToString();
                    vlist.Add(vo);
                }
                return vlist;
            }
            else
            {
                return null;
            }
        }
        #endregion  BasicMethod
    }
}
