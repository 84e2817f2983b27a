/*
 * Maps rows of ClassSystypeView to ClassSystypeView_Model objects and back, using one connection
 * string chosen per instance when it is built. Add and Update send all thirty columns as typed
 * parameters. Delete and GetModel each take a single long key. The GetList overloads return
 * DataSets, either from inline SELECT text built around a caller-supplied filter or from two
 * paging stored procedures. Each method makes its own call through ExUtility.DbHelperSQL, and no
 * state is kept between calls beyond the two string fields the constructor sets.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Data.Sql;
using System.Text;


namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:ClassSystypeView_DAL
	/// </summary>
	public class ClassSystypeView_DAL
	{
		/// <summary>
		/// Placeholder instance name; the only constructor always overwrites it with the caller's
		/// value, so it never selects a connection by itself.
		/// </summary>
		string _InstanceName = "ralnedexWAP_Check";
		/// <summary>
		/// Connection string resolved once per instance and passed to every DbHelperSQL call below.
		/// </summary>
		string _ConnStr = "";

		public ClassSystypeView_DAL(string InstanceName)
		{
			_InstanceName = InstanceName;		
			// The lookup happens here rather than per query, so a DAL object keeps using the same
			// database for its lifetime; build a new instance to target another instance name.
			_ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
		}

        ///<summary>
        ///地址：GetHangBiaoShi
        ///</summary>
        public long GetHangBiaoShi()
		{
			
               return 0;
		} 		

		#region BasicMethod

		///<summary>
		///地址：Add
		///增加一条数据
		///</summary>
        public void Add(BralaRia.ClassManager.Model.ClassSystypeView_Model model)
		{
			// Builds a parameterised INSERT; SQL binds the values by @ name, but the parameters
			// array order must match the index-based assignments below.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ClassSystypeView(");
			strSql.Append("classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType,typename,typepath,type,remark)");
			strSql.Append(" values (");
			strSql.Append("@classid,@childid,@userid,@classname,@typeid,@position,@smallimg,@siteimg,@sitelist,@siterowremark,@sitedowntip,@hits,@articlenum,@adminusername,@introduce,@rank,@creatdate,@ismodel,@ishidden,@password,@needMoney,@subMoney,@allowUser,@topicID,@bbsFace,@bbsType,@typename,@typepath,@type,@remark)");
            // The declared SQL types fix the ranges: typeid, sitelist and articlenum go as Int,
            // and ismodel, ishidden and type go as SmallInt, so model values must fit those
            // ranges; siterowremark is the only NText column.
            SqlParameter[] parameters = {
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@childid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@classname", SqlDbType.NVarChar),
					new SqlParameter("@typeid", SqlDbType.Int),
					new SqlParameter("@position", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NVarChar),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@sitelist", SqlDbType.Int),
					new SqlParameter("@siterowremark", SqlDbType.NText),
					new SqlParameter("@sitedowntip", SqlDbType.NVarChar),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@articlenum", SqlDbType.Int),
					new SqlParameter("@adminusername", SqlDbType.NVarChar),
					new SqlParameter("@introduce", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@creatdate", SqlDbType.DateTime),
					new SqlParameter("@ismodel", SqlDbType.SmallInt),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@needMoney", SqlDbType.NVarChar),
					new SqlParameter("@subMoney", SqlDbType.NVarChar),
					new SqlParameter("@allowUser", SqlDbType.NVarChar),
					new SqlParameter("@topicID", SqlDbType.NVarChar),
					new SqlParameter("@bbsFace", SqlDbType.NVarChar),
					new SqlParameter("@bbsType", SqlDbType.NVarChar),
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@typepath", SqlDbType.NVarChar),
					new SqlParameter("@type", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar)};
			// Index i here matches the i-th entry of the array above, e.g. index 9 is
			// @siterowremark; adding a column in the middle means shifting every later index.
			parameters[0].Value = model.classid;
			parameters[1].Value = model.childid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.classname;
			parameters[4].Value = model.typeid;
			parameters[5].Value = model.position;
			parameters[6].Value = model.smallimg;
			parameters[7].Value = model.siteimg;
			parameters[8].Value = model.sitelist;
			parameters[9].Value = model.siterowremark;
			parameters[10].Value = model.sitedowntip;
			parameters[11].Value = model.hits;
			parameters[12].Value = model.articlenum;
			parameters[13].Value = model.adminusername;
			parameters[14].Value = model.introduce;
			parameters[15].Value = model.rank;
			parameters[16].Value = model.creatdate;
			parameters[17].Value = model.ismodel;
			parameters[18].Value = model.ishidden;
			parameters[19].Value = model.password;
			parameters[20].Value = model.needMoney;
			parameters[21].Value = model.subMoney;
			parameters[22].Value = model.allowUser;
			parameters[23].Value = model.topicID;
			parameters[24].Value = model.bbsFace;
			parameters[25].Value = model.bbsType;
			parameters[26].Value = model.typename;
			parameters[27].Value = model.typepath;
			parameters[28].Value = model.type;
			parameters[29].Value = model.remark;

            // The helper's result is discarded, so the caller gets no count of inserted rows from
            // this method.
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public void Update(BralaRia.ClassManager.Model.ClassSystypeView_Model model)
		{
			// Rewrites every column of the matched row, so fields left at their defaults on the
			// model overwrite stored values too.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ClassSystypeView set ");
			strSql.Append("classid=@classid,");
			strSql.Append("childid=@childid,");
			strSql.Append("userid=@userid,");
			strSql.Append("classname=@classname,");
			strSql.Append("typeid=@typeid,");
			strSql.Append("position=@position,");
			strSql.Append("smallimg=@smallimg,");
			strSql.Append("siteimg=@siteimg,");
			strSql.Append("sitelist=@sitelist,");
			strSql.Append("siterowremark=@siterowremark,");
			strSql.Append("sitedowntip=@sitedowntip,");
			strSql.Append("hits=@hits,");
			strSql.Append("articlenum=@articlenum,");
			strSql.Append("adminusername=@adminusername,");
			strSql.Append("introduce=@introduce,");
			strSql.Append("rank=@rank,");
			strSql.Append("creatdate=@creatdate,");
			strSql.Append("ismodel=@ismodel,");
			strSql.Append("ishidden=@ishidden,");
			strSql.Append("password=@password,");
			strSql.Append("needMoney=@needMoney,");
			strSql.Append("subMoney=@subMoney,");
			strSql.Append("allowUser=@allowUser,");
			strSql.Append("topicID=@topicID,");
			strSql.Append("bbsFace=@bbsFace,");
			strSql.Append("bbsType=@bbsType,");
			strSql.Append("typename=@typename,");
			strSql.Append("typepath=@typepath,");
			strSql.Append("type=@type,");
			strSql.Append("remark=@remark");
			// Because @classid is both the key and a SET value, classid itself cannot be changed
			// here; e.g. a model with classid 42 updates only the row whose classid is 42, and if
			// no such row exists nothing changes.
			strSql.Append(" where classid=@classid ");
            SqlParameter[] parameters = {
					new SqlParameter("@classid", SqlDbType.BigInt),
					new SqlParameter("@childid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@classname", SqlDbType.NVarChar),
					new SqlParameter("@typeid", SqlDbType.Int),
					new SqlParameter("@position", SqlDbType.NVarChar),
					new SqlParameter("@smallimg", SqlDbType.NVarChar),
					new SqlParameter("@siteimg", SqlDbType.NVarChar),
					new SqlParameter("@sitelist", SqlDbType.Int),
					new SqlParameter("@siterowremark", SqlDbType.NText),
					new SqlParameter("@sitedowntip", SqlDbType.NVarChar),
					new SqlParameter("@hits", SqlDbType.BigInt),
					new SqlParameter("@articlenum", SqlDbType.Int),
					new SqlParameter("@adminusername", SqlDbType.NVarChar),
					new SqlParameter("@introduce", SqlDbType.NVarChar),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@creatdate", SqlDbType.DateTime),
					new SqlParameter("@ismodel", SqlDbType.SmallInt),
					new SqlParameter("@ishidden", SqlDbType.SmallInt),
					new SqlParameter("@password", SqlDbType.NVarChar),
					new SqlParameter("@needMoney", SqlDbType.NVarChar),
					new SqlParameter("@subMoney", SqlDbType.NVarChar),
					new SqlParameter("@allowUser", SqlDbType.NVarChar),
					new SqlParameter("@topicID", SqlDbType.NVarChar),
					new SqlParameter("@bbsFace", SqlDbType.NVarChar),
					new SqlParameter("@bbsType", SqlDbType.NVarChar),
					new SqlParameter("@typename", SqlDbType.NVarChar),
					new SqlParameter("@typepath", SqlDbType.NVarChar),
					new SqlParameter("@type", SqlDbType.SmallInt),
					new SqlParameter("@remark", SqlDbType.NVarChar)};
			// Same index-to-name mapping as in Add; the declaration array and these assignments
			// must be edited together when a column changes.
			parameters[0].Value = model.classid;
			parameters[1].Value = model.childid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.classname;
			parameters[4].Value = model.typeid;
			parameters[5].Value = model.position;
			parameters[6].Value = model.smallimg;
			parameters[7].Value = model.siteimg;
			parameters[8].Value = model.sitelist;
			parameters[9].Value = model.siterowremark;
			parameters[10].Value = model.sitedowntip;
			parameters[11].Value = model.hits;
			parameters[12].Value = model.articlenum;
			parameters[13].Value = model.adminusername;
			parameters[14].Value = model.introduce;
			parameters[15].Value = model.rank;
			parameters[16].Value = model.creatdate;
			parameters[17].Value = model.ismodel;
			parameters[18].Value = model.ishidden;
			parameters[19].Value = model.password;
			parameters[20].Value = model.needMoney;
			parameters[21].Value = model.subMoney;
			parameters[22].Value = model.allowUser;
			parameters[23].Value = model.topicID;
			parameters[24].Value = model.bbsFace;
			parameters[25].Value = model.bbsType;
			parameters[26].Value = model.typename;
			parameters[27].Value = model.typepath;
			parameters[28].Value = model.type;
			parameters[29].Value = model.remark;

            // No affected-row count comes back, so an Update that matches no row looks the same to
            // the caller as one that changed a row.
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long HangBiaoShi)
		{
			// Matches on the classid column; the argument is bound as a BigInt parameter named
			// @HangBiaoShi, and every row with that classid is removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ClassSystypeView ");
			strSql.Append(" where classid=@HangBiaoShi ");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

            // As with Add and Update, nothing is returned, so deleting a missing key raises
            // nothing from this code.
            ExUtility.DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public BralaRia.ClassManager.Model.ClassSystypeView_Model GetModel(long HangBiaoShi)
		{
			// Reads at most one row; nettypepath is selected as an alias of typepath, the same
			// extra column the GetList queries return.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType,typename,typepath,typepath as nettypepath,type,remark from ClassSystypeView ");
			// Filters on the HangBiaoShi column, which is not among the selected columns but can
			// still be used in the WHERE clause.
			strSql.Append(" where HangBiaoShi=@HangBiaoShi");
            SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
			parameters[0].Value = HangBiaoShi;

            BralaRia.ClassManager.Model.ClassSystypeView_Model model = new BralaRia.ClassManager.Model.ClassSystypeView_Model();
			// Works on the first table of the returned DataSet; when no row matches, the method
			// returns null instead of an empty model.
			DataSet ds= ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as DBNull, whose ToString() is the empty string, so each
				// numeric field is parsed only when present and otherwise keeps the model's
				// default; e.g. a NULL hits leaves model.hits unchanged, while "17" becomes 17.
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
					model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["childid"].ToString()!="")
				{
					model.childid=long.Parse(ds.Tables[0].Rows[0]["childid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// String columns are copied without a check, so a NULL column becomes "" rather
				// than null on the model.
				model.classname=ds.Tables[0].Rows[0]["classname"].ToString();
				if(ds.Tables[0].Rows[0]["typeid"].ToString()!="")
				{
					// typeid, sitelist, articlenum, ismodel, ishidden and type are Int or SmallInt
					// parameters elsewhere but are read here with long.Parse, which accepts every
					// value those types can hold.
					model.typeid=long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
				}
				model.position=ds.Tables[0].Rows[0]["position"].ToString();
				model.smallimg=ds.Tables[0].Rows[0]["smallimg"].ToString();
				model.siteimg=ds.Tables[0].Rows[0]["siteimg"].ToString();
				if(ds.Tables[0].Rows[0]["sitelist"].ToString()!="")
				{
					model.sitelist=long.Parse(ds.Tables[0].Rows[0]["sitelist"].ToString());
				}
				model.siterowremark=ds.Tables[0].Rows[0]["siterowremark"].ToString();
				model.sitedowntip=ds.Tables[0].Rows[0]["sitedowntip"].ToString();
				if(ds.Tables[0].Rows[0]["hits"].ToString()!="")
				{
					model.hits=long.Parse(ds.Tables[0].Rows[0]["hits"].ToString());
				}
				if(ds.Tables[0].Rows[0]["articlenum"].ToString()!="")
				{
					model.articlenum=long.Parse(ds.Tables[0].Rows[0]["articlenum"].ToString());
				}
				model.adminusername=ds.Tables[0].Rows[0]["adminusername"].ToString();
				model.introduce=ds.Tables[0].Rows[0]["introduce"].ToString();
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				if(ds.Tables[0].Rows[0]["creatdate"].ToString()!="")
				{
					// The date goes to text and back, with ToString and DateTime.Parse both using
					// the current culture within the same process.
					model.creatdate=DateTime.Parse(ds.Tables[0].Rows[0]["creatdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ismodel"].ToString()!="")
				{
					model.ismodel=long.Parse(ds.Tables[0].Rows[0]["ismodel"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ishidden"].ToString()!="")
				{
					model.ishidden=long.Parse(ds.Tables[0].Rows[0]["ishidden"].ToString());
				}
				model.password=ds.Tables[0].Rows[0]["password"].ToString();
				model.needMoney=ds.Tables[0].Rows[0]["needMoney"].ToString();
				model.subMoney=ds.Tables[0].Rows[0]["subMoney"].ToString();
				model.allowUser=ds.Tables[0].Rows[0]["allowUser"].ToString();
				model.topicID=ds.Tables[0].Rows[0]["topicID"].ToString();
				model.bbsFace=ds.Tables[0].Rows[0]["bbsFace"].ToString();
				model.bbsType=ds.Tables[0].Rows[0]["bbsType"].ToString();
				model.typename=ds.Tables[0].Rows[0]["typename"].ToString();
				model.typepath=ds.Tables[0].Rows[0]["typepath"].ToString();
				// nettypepath carries the same column value as typepath, so after this line
				// model.typepath still holds the typepath column.
				model.typepath=ds.Tables[0].Rows[0]["nettypepath"].ToString();
				if(ds.Tables[0].Rows[0]["type"].ToString()!="")
				{
					model.type=long.Parse(ds.Tables[0].Rows[0]["type"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				// Only the first row is mapped; the query's top 1 keeps the result to at most one
				// row.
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
		/// <param name="strWhere">条件字符串</param>
		/// <returns>条数</returns>
		public int GetListCount(string strWhere)
		{
		    // COUNT(classid) skips rows whose classid is NULL.
		    StringBuilder strSql= new StringBuilder();
			strSql.Append("select count(classid)");
            strSql.Append(" FROM ClassSystypeView ");
			// strWhere is appended as raw SQL text, so it must be a complete predicate such as
			// "typeid=3". An empty or all-blank string counts every row, and a null string throws
			// on Trim().
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}

			// The scalar goes through its string form before int.Parse turns it back into the
			// count.
			return int.Parse(ExUtility.DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());

		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every matching row with the same column list as GetModel, including the
			// nettypepath alias, in whatever order the database yields, since no ORDER BY is
			// added.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType,typename,typepath,typepath as nettypepath,type,remark ");
			strSql.Append(" FROM ClassSystypeView ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less adds no TOP clause and returns all matching rows; e.g. Top=10,
			// strWhere "typeid=1" and filedOrder "rank desc" give "select  top 10 ... FROM
			// ClassSystypeView  where typeid=1 order by rank desc".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" classid,childid,userid,classname,typeid,position,smallimg,siteimg,sitelist,siterowremark,sitedowntip,hits,articlenum,adminusername,introduce,rank,creatdate,ismodel,ishidden,password,needMoney,subMoney,allowUser,topicID,bbsFace,bbsType,typename,typepath,typepath as nettypepath,type,remark ");
			strSql.Append(" FROM ClassSystypeView ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended as raw text after ORDER BY, so it may list several columns
			// with directions; a blank value skips sorting.
			if (filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
            // Hands paging to the UP_GetRecordByPage stored procedure, with the table name and
            // classid as fixed values and the caller's page size, page index, order flag and
            // filter as parameters.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
            SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			parameters[0].Value = "ClassSystypeView";
			parameters[1].Value = "classid";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// @IsReCount is sent as 0 on every call.
			parameters[4].Value = 0;
			// OrderType is an int in the signature, but @OrderType is declared as Bit.
			parameters[5].Value = OrderType;
			// Here the filter travels as a VarChar parameter rather than being spliced into the
			// command text; how it is applied is up to the procedure.
			parameters[6].Value = strWhere;	
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }		
 
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            // Lets the caller choose the displayed fields and the sort field and pass a known
            // total count, through UP_GetRecordByPageOrder.
            StringBuilder strSql = new StringBuilder();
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
            parameters[0].Value = "ClassSystypeView";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // @StatfldName is always sent as an empty string, and @IsReCount as 0 a few lines
            // below.
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            // The filter and the field names go as VarChar parameters, not as part of the command
            // text.
            parameters[9].Value = strWhere;
            return ExUtility.DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		#endregion  BasicMethod
	}
}
