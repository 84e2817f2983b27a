/*
 * Stores, changes, deletes and reads rows of the wap_bbsre table, and reads its wap_bbsre_view
 * view, turning wap_bbsre_Model objects into SQL and result rows back into models. Each instance
 * looks up one connection string when it is built, and every method runs its command through
 * DbHelperSQL on that string, so calls can come in any order. Single-row writes and reads pass
 * their values as typed SqlParameters. The list methods paste caller-supplied filter and order
 * text straight into the SQL. The paged reads hand table, field, page and filter values to the
 * stored procedures UP_GetRecordByPage or UP_GetRecordByPageOrder.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;

using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Collections.Generic;

namespace BralaRia.ClassManager.DAL
{
 //表wap_bbsre 
 public class wap_bbsre_DAL
    {
   /// <summary>
   /// Starting value only: the constructor always replaces it with its argument, so this literal
   /// never reaches a query through the shown code.
   /// </summary>
   private string _InstanceName="ralnedexWAP_Check";
   /// <summary>
   /// Connection string shared by every method of the instance; it is set once in the constructor
   /// and never changed afterwards.
   /// </summary>
   private string _ConnStr = "";

   public wap_bbsre_DAL(string InstanceName)
   {
     _InstanceName = InstanceName;
     // The connection string is resolved here once per instance rather than per call, so a change
     // in configuration only reaches new instances.
     _ConnStr = PubConstant.GetConnectionString(_InstanceName);
   }

   /// <summary>
   /// 增加一条数据
   /// </summary>
   public Int64 Add(wap_bbsre_Model model)
   {
       // The INSERT and the identity lookup are sent as one batch, so the new id comes back from
       // the same ExecuteScalar call.
       StringBuilder strSql = new StringBuilder();
       strSql.Append("insert into wap_bbsre(");
       strSql.Append("devid,userid,nickname,classid,bookid,content,redate,myGetMoney,book_top,HangBiaoShi,ischeck,isdown,reply)");
       strSql.Append(" values (");
       strSql.Append("@devid,@userid,@nickname,@classid,@bookid,@content,@redate,@myGetMoney,@book_top,@HangBiaoShi,@ischeck,@isdown,@reply)");
       // @@IDENTITY returns the last identity value made on the connection, which is read as the
       // id of the row just inserted.
       strSql.Append(";select @@IDENTITY");
       // Array order must match the Value assignments below by index. For example, index 5 is
       // @content, typed NText, and takes model.content.
       SqlParameter[] parameters = {					
					new SqlParameter("@devid", SqlDbType.NVarChar),					
					new SqlParameter("@userid", SqlDbType.BigInt),					
					new SqlParameter("@nickname", SqlDbType.NVarChar),					
					new SqlParameter("@classid", SqlDbType.BigInt),					
					new SqlParameter("@bookid", SqlDbType.BigInt),					
					new SqlParameter("@content", SqlDbType.NText),					
					new SqlParameter("@redate", SqlDbType.DateTime),					
					new SqlParameter("@myGetMoney", SqlDbType.Int),					
					new SqlParameter("@book_top", SqlDbType.SmallInt),					
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),					
					new SqlParameter("@ischeck", SqlDbType.Int),					
					new SqlParameter("@isdown", SqlDbType.Int),					
					new SqlParameter("@reply", SqlDbType.BigInt)};
       
			parameters[0].Value = model.devid;					
			parameters[1].Value = model.userid;					
			parameters[2].Value = model.nickname;					
			parameters[3].Value = model.classid;					
			parameters[4].Value = model.bookid;					
			parameters[5].Value = model.content;					
			parameters[6].Value = model.redate;					
			parameters[7].Value = model.myGetMoney;					
			parameters[8].Value = model.book_top;					
			parameters[9].Value = model.HangBiaoShi;					
			parameters[10].Value = model.ischeck;					
			parameters[11].Value = model.isdown;					
			parameters[12].Value = model.reply;		
					
       // When the scalar result is null, the method returns 1 instead of an id. Otherwise the
       // value is converted to Int64 and returned.
       object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
       if (obj == null)
         return 1;
       else
         return Convert.ToInt64(obj);
   }
   /// <summary>
   /// 更新一条数据
   /// </summary>
   public void Update(wap_bbsre_Model model)
   {
       // Overwrites the listed columns of the row whose id is model.id. ischeck, isdown and reply
       // are not in the SET list, so they keep their stored values. If no row matches, nothing
       // changes and no error is raised.
       StringBuilder strSql = new StringBuilder();
       strSql.Append("update wap_bbsre set ");
       strSql.Append("devid=@devid,");
       strSql.Append("userid=@userid,");
       strSql.Append("nickname=@nickname,");
       strSql.Append("classid=@classid,");
       strSql.Append("bookid=@bookid,");
       strSql.Append("content=@content,");
       strSql.Append("redate=@redate,");
       strSql.Append("myGetMoney=@myGetMoney,");
       strSql.Append("book_top=@book_top,");
       strSql.Append("HangBiaoShi=@HangBiaoShi");
       strSql.Append(" where id=@id  ");
       // Here @id is placed first, so the indexes differ by one from those in Add. For example,
       // @devid is index 1 here but index 0 in Add.
       SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),		
					new SqlParameter("@devid", SqlDbType.NVarChar),					
					new SqlParameter("@userid", SqlDbType.BigInt),					
					new SqlParameter("@nickname", SqlDbType.NVarChar),					
					new SqlParameter("@classid", SqlDbType.BigInt),					
					new SqlParameter("@bookid", SqlDbType.BigInt),					
					new SqlParameter("@content", SqlDbType.NText),					
					new SqlParameter("@redate", SqlDbType.DateTime),					
					new SqlParameter("@myGetMoney", SqlDbType.Int),					
					new SqlParameter("@book_top", SqlDbType.SmallInt),					
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
       
			parameters[0].Value = model.id;					
			parameters[1].Value = model.devid;					
			parameters[2].Value = model.userid;					
			parameters[3].Value = model.nickname;					
			parameters[4].Value = model.classid;					
			parameters[5].Value = model.bookid;					
			parameters[6].Value = model.content;					
			parameters[7].Value = model.redate;					
			parameters[8].Value = model.myGetMoney;					
			parameters[9].Value = model.book_top;					
			parameters[10].Value = model.HangBiaoShi;		
						
       DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
   }
   /// <summary>
   /// 删除一条数据
   /// </summary>
   public void Delete(Int64 id)
   {
       // Removes the row with this id, if there is one. A missing id deletes nothing and raises no
       // error.
       StringBuilder strSql = new StringBuilder();
       strSql.Append("delete from wap_bbsre ");
       strSql.Append(" where id=@id ");
       SqlParameter[] parameters = {					
			new SqlParameter("@id", SqlDbType.BigInt)			};
       parameters[0].Value = id;

       DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
   }
   /// <summary>
   /// 删除一条数据
   /// </summary>
   public void Delete(Int64 siteid,Int64 id)
   {
       // Deletes only when both the devid column equals siteid and the id matches, so a row with a
       // matching id but another devid is left in place.
       StringBuilder strSql=new StringBuilder();
       strSql.Append("delete from wap_bbsre ");
       strSql.Append(" where devid=@siteid and id=@id ");
       SqlParameter[] parameters = {		
                                    new SqlParameter("@siteid", SqlDbType.BigInt),
                                    new SqlParameter("@id", SqlDbType.BigInt)	};
       // siteid is sent as BigInt and compared with devid, which Add and Update send as NVarChar.
       parameters[0].Value = siteid;		parameters[1].Value =id;

       DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
   }

   #region 【Model对象基本方法】

   public wap_bbsre_Model GetModel(Int64 id)
   {
       StringBuilder strSql=new StringBuilder();
       // ischeck is not selected, so the returned model keeps the default value for ischeck
       // whatever the stored value is.
       strSql.Append("select  top 1 id,devid,userid,nickname,classid,bookid,content,redate,myGetMoney,book_top,HangBiaoShi,isdown,reply from wap_bbsre ");
       strSql.Append(" where id=@id ");
       SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
       parameters[0].Value = id;

       wap_bbsre_Model model=new wap_bbsre_Model();
       // Returns null when no row has this id. Otherwise the one row found is copied field by
       // field into a new model.
       DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
       if(ds.Tables[0].Rows.Count>0)
       {
				// A database NULL turns into "" through ToString(), so each numeric or date field
				// is parsed only when it is non-empty and otherwise keeps the model's default.
				// String columns are copied as-is, so NULL becomes "".
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
				model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				model.devid=ds.Tables[0].Rows[0]["devid"].ToString();
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
				model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				if(ds.Tables[0].Rows[0]["classid"].ToString()!="")
				{
				model.classid=long.Parse(ds.Tables[0].Rows[0]["classid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["bookid"].ToString()!="")
				{
				model.bookid=long.Parse(ds.Tables[0].Rows[0]["bookid"].ToString());
				}
				model.content=ds.Tables[0].Rows[0]["content"].ToString();
				if(ds.Tables[0].Rows[0]["redate"].ToString()!="")
				{
				model.redate=DateTime.Parse(ds.Tables[0].Rows[0]["redate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["myGetMoney"].ToString()!="")
				{
				// myGetMoney, book_top, HangBiaoShi, isdown and reply are parsed as long, so any
				// value stored in the narrower SQL int or smallint columns fits.
				model.myGetMoney=long.Parse(ds.Tables[0].Rows[0]["myGetMoney"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_top"].ToString()!="")
				{
				model.book_top=long.Parse(ds.Tables[0].Rows[0]["book_top"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
				model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				if(ds.Tables[0].Rows[0]["isdown"].ToString()!="")
				{
				model.isdown=long.Parse(ds.Tables[0].Rows[0]["isdown"].ToString());
				}
				if(ds.Tables[0].Rows[0]["reply"].ToString()!="")
				{
				model.reply=long.Parse(ds.Tables[0].Rows[0]["reply"].ToString());
				}
			
       }else{
          return null;
       }
       return model;
   }
   #endregion

   #region 【获取列表数据】

   /// <summary>
   /// 取得一个表的记录数
   /// </summary>
   public int GetListCount(string strWhere)
   {
       // Counts rows, optionally filtered. strWhere is raw SQL condition text without the word
       // "where". An empty or all-blank string counts the whole table, and a null string throws on
       // Trim().
       StringBuilder strSql=new StringBuilder();
       strSql.Append("select count(id)");
       strSql.Append(" FROM wap_bbsre ");
       if(strWhere.Trim()!="")
       {
           strSql.Append(" where "+strWhere);
       }

       // count(id) always returns one value, which int.Parse reads after converting it to a
       // string.
       return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString()).ToString());
   }
   /// <summary>
   /// 得到数据列表
   /// </summary>
   public DataSet GetList(string strWhere)
   {
       // Returns every matching row with the listed columns. ischeck and isdown are not included,
       // and no order is set.
       StringBuilder strSql=new StringBuilder();
       strSql.Append("select id,devid,userid,nickname,classid,bookid,content,redate,myGetMoney,book_top,HangBiaoShi,reply ");
       strSql.Append(" FROM wap_bbsre ");
       if(strWhere.Trim()!="")
       {
           strSql.Append(" where "+strWhere);
       }
       return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
   }
   /// <summary>
   /// 得到前几行数据列表
   /// </summary>
   public DataSet GetList(int Top,string strWhere,string filedOrder)
   {
       // Top of zero or below leaves out the TOP clause and returns all matching rows. For
       // example, Top=10 produces "select  top 10 id,...".
       StringBuilder strSql=new StringBuilder();
       strSql.Append("select ");
       if(Top>0)
       {
           strSql.Append(" top "+Top.ToString());
       }
       strSql.Append(" id,devid,userid,nickname,classid,bookid,content,redate,myGetMoney,book_top,HangBiaoShi,reply ");
       strSql.Append(" FROM wap_bbsre ");
       if(strWhere.Trim()!="")
       {
           strSql.Append(" where "+strWhere);
       }
       // filedOrder is raw ORDER BY text, such as "id desc". Blank text leaves the order up to the
       // server, and null throws on Trim().
       if(filedOrder.Trim()!="")
       {
           strSql.Append(" order by "+filedOrder);
       }
       return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
   }
   
   /// <summary>
   /// 分页获取列表数据(旧方法)
   /// </summary>
   public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
   {
       StringBuilder strSql=new StringBuilder();
       // Paging is done entirely by the stored procedure UP_GetRecordByPage. This method only
       // fills in its arguments and returns the DataSet it produces.
       strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere"); 
       SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar), 
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar),
					};
		// The table name and the field hangbiaoshi are fixed here. Only the page size, page index,
		// order type and filter come from the caller.
		parameters[0].Value = "wap_bbsre";
		parameters[1].Value = "hangbiaoshi";
		parameters[2].Value = PageSize;
		parameters[3].Value = PageIndex;
        // IsReCount is always sent as 0 from this method.
        parameters[4].Value = 0;
		// OrderType is bound to a Bit parameter, so only the two values 0 and 1 map directly.
		parameters[5].Value = OrderType;
		parameters[6].Value = strWhere;	
        return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
   }
   
   /// <summary>
   /// 分页获取列表数据(新方法) 20141124
   /// </summary>
   public DataSet GetList(int PageSize,int PageIndex,string strWhere,string ShowFldName,string OrderfldName,int TotalCount,int OrderType)
   {
       StringBuilder strSql=new StringBuilder();
       // Uses UP_GetRecordByPageOrder, which, unlike the older call, also takes the list of
       // columns to show, the field to order by and a TotalCount passed in by the caller.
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
		parameters[0].Value = "wap_bbsre";
		parameters[1].Value = ShowFldName;
		parameters[2].Value = OrderfldName;
		// StatfldName is always sent empty, and IsReCount is always sent as 0, in this method.
		parameters[3].Value = "";
		parameters[4].Value = TotalCount;
		parameters[5].Value = PageSize;
		parameters[6].Value = PageIndex;
        parameters[7].Value = 0;
		parameters[8].Value = OrderType;
		parameters[9].Value = strWhere;	
        return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
   }
    #endregion

    #region 【获得实体列表】


    /// <summary>
    /// 分页获取视图VIEW列表数据(新方法)
    /// </summary>
    public List<wap_bbsre_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
    {
        StringBuilder strSql = new StringBuilder();
        List<wap_bbsre_Model> List = new List<wap_bbsre_Model>();
        // Same procedure call as the newer GetList, but run against wap_bbsre_VIEW, and each row
        // is turned into a model instead of returning the DataSet.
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
        // ShowFldName must include every column read in the loop below, including sex, city,
        // money, expr, headimg, idname and isonline. Otherwise the DataRow indexer throws for the
        // missing column.
        parameters[0].Value = "wap_bbsre_VIEW";
        parameters[1].Value = ShowFldName;
        parameters[2].Value = OrderfldName;
        parameters[3].Value = "";
        // The long TotalCount, PageSize and PageIndex values are bound to Int parameters.
        parameters[4].Value = TotalCount;
        parameters[5].Value = PageSize;
        parameters[6].Value = PageIndex;
        parameters[7].Value = 0;
        parameters[8].Value = OrderType;
        parameters[9].Value = strWhere;
        DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        // Returns null, not an empty list, when the procedure gives no DataSet, no table or no
        // rows. Callers must check for null before looping.
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {           
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                wap_bbsre_Model model = new wap_bbsre_Model();
                // id, userid, classid, bookid and redate are parsed without an empty check, so a
                // NULL in any of them makes Parse throw and aborts the whole call. The fields
                // parsed further down fall back to model defaults when NULL.
                model.id = long.Parse(dr["id"].ToString());
                model.devid = dr["devid"].ToString();
                model.userid = long.Parse(dr["userid"].ToString());
                model.nickname = dr["nickname"].ToString();
                model.classid = long.Parse(dr["classid"].ToString());
                model.bookid = long.Parse(dr["bookid"].ToString());
                model.content = dr["content"].ToString();
                model.redate = DateTime.Parse(dr["redate"].ToString());
                if (dr["book_top"].ToString() != "")
                { model.book_top = long.Parse(dr["book_top"].ToString()); }
                if (dr["myGetMoney"].ToString() != "")
                { model.myGetMoney = long.Parse(dr["myGetMoney"].ToString()); }
                if (dr["isdown"].ToString() != "")
                { model.isdown = long.Parse(dr["isdown"].ToString()); }
                if (dr["ischeck"].ToString() != "")
                { model.ischeck = long.Parse(dr["ischeck"].ToString()); }
                if (dr["reply"].ToString() != "")
                { model.reply = long.Parse(dr["reply"].ToString()); }
                // These view-only fields fill in user details on the model. The strings are copied
                // as-is, so NULL becomes "".
                model.sex = dr["sex"].ToString();
                model.city = dr["city"].ToString();
                if (dr["money"].ToString() != "")
                { model.money = long.Parse(dr["money"].ToString()); }
                if (dr["expr"].ToString() != "")
                { model.expr = long.Parse(dr["expr"].ToString()); }
                model.headimg = dr["headimg"].ToString();
                model.idname = dr["idname"].ToString();
                model.isonline = dr["isonline"].ToString();                
                List.Add(model);
            }
            return List;
        }
        else
            return null;

    }


    /// <summary>
    /// 根据查询条件语句，获取视图列表数据(20141122新增，不分页查询)
    /// </summary> 
    public List<wap_bbsre_Model> GetListTopVo(string strWhere, int order)
    {
        StringBuilder strSql = new StringBuilder();
        List<wap_bbsre_Model> List = new List<wap_bbsre_Model>();
        // "where " is always added, so strWhere must be a non-empty condition. An empty value
        // leaves a bare WHERE and the query fails.
        strSql.Append("select * from wap_bbsre_view where ");
        strSql.Append(strWhere);
        // order 0 sorts by id from newest to oldest. Any other value, for example 1 or -1, sorts
        // by id ascending.
        if (order == 0)
            strSql.Append(" order by id desc");
        else
            strSql.Append(" order by id asc");
        // No TOP and no paging are applied, so every row the condition matches is loaded into
        // memory.
        DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
        // As in GetListVo, an empty result gives null rather than an empty list.
        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                wap_bbsre_Model model = new wap_bbsre_Model();
                // select * returns every view column, so the same column names must exist in
                // wap_bbsre_view. Rows are mapped the same way as in GetListVo, including throwing
                // on NULL in id, userid, classid, bookid or redate.
                model.id = long.Parse(dr["id"].ToString());
                model.devid = dr["devid"].ToString();
                model.userid = long.Parse(dr["userid"].ToString());
                model.nickname = dr["nickname"].ToString();
                model.classid = long.Parse(dr["classid"].ToString());
                model.bookid = long.Parse(dr["bookid"].ToString());
                model.content = dr["content"].ToString();
                model.redate = DateTime.Parse(dr["redate"].ToString());
                if (dr["book_top"].ToString() != "")
                { model.book_top = long.Parse(dr["book_top"].ToString()); }
                if (dr["myGetMoney"].ToString() != "")
                { model.myGetMoney = long.Parse(dr["myGetMoney"].ToString()); }
                if (dr["isdown"].ToString() != "")
                { model.isdown = long.Parse(dr["isdown"].ToString()); }
                if (dr["ischeck"].ToString() != "")
                { model.ischeck = long.Parse(dr["ischeck"].ToString()); }
                if (dr["reply"].ToString() != "")
                { model.reply = long.Parse(dr["reply"].ToString()); }

                // sex, city, headimg, idname and isonline are copied as strings, so NULL becomes
                // "". money and expr keep their defaults when NULL.
                model.sex = dr["sex"].ToString();
                model.city = dr["city"].ToString();
                if (dr["money"].ToString() != "")
                { model.money = long.Parse(dr["money"].ToString()); }
                if (dr["expr"].ToString() != "")
                { model.expr = long.Parse(dr["expr"].ToString()); }
                model.headimg = dr["headimg"].ToString();
                model.idname = dr["idname"].ToString();
                model.isonline = dr["isonline"].ToString();
                // Rows are added in the order the query returned them, so the list follows the id
                // sort chosen above.
                List.Add(model);
            }
            return List;
        }
        else
            return null;
    }


    #endregion

	}
}
