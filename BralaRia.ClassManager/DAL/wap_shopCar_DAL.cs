/*
 * Reads and writes rows of the wap_shopCar table through DbHelperSQL, using one connection string
 * that the constructor looks up from the instance name and that every method shares. Add, Update,
 * Delete and GetModel bind each value as a typed SqlParameter, and the last three find a row by
 * the siteid, userid and id triple. The list methods either append a condition written by the
 * caller straight into the SQL text, or pass paging values to the UP_GetRecordByPage and
 * UP_GetRecordByPageOrder procedures. GetModel and both GetListVo overloads turn result rows into
 * wap_shopCar_Model objects.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager;

namespace BralaRia.ClassManager.DAL
{
/// <summary>
/// Data access for the wap_shopCar table. An instance holds no per-call state besides its
/// connection string, so one instance can serve many calls.
/// </summary>
public class wap_shopCar_DAL
{
/// <summary>
/// The initial value is always replaced by the only constructor, so it never reaches
/// GetConnectionString.
/// </summary>
private string _InstanceName = "ralnedexWAP_Check";
private string _ConnStr = "";
public wap_shopCar_DAL(string InstanceName)
{
_InstanceName=InstanceName;
// The connection string is resolved once here, and every method below reuses it.
_ConnStr =PubConstant.GetConnectionString(_InstanceName);
}

	#region  BasicMethod

	/// <summary>
	/// 增加一条数据
	/// </summary>
	public int Add(BralaRia.ClassManager.Model.wap_shopCar_Model model)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("insert into wap_shopCar(");
		strSql.Append("siteid,userid,shopName,shopNum,shopRMB,shopTotal,shopColor_typeName,shopColor,shopImage,shopXinghao_typeName,shopXinghao,shopListID,shopID,states,types,HangBiaoShi)");
		strSql.Append(" values (");
		strSql.Append("@siteid,@userid,@shopName,@shopNum,@shopRMB,@shopTotal,@shopColor_typeName,@shopColor,@shopImage,@shopXinghao_typeName,@shopXinghao,@shopListID,@shopID,@states,@types,@HangBiaoShi)");
		// The identity query runs in the same batch as the insert, so ExecuteScalar returns the
		// new row's id.
		strSql.Append(";select @@IDENTITY");
		SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@shopName", SqlDbType.NVarChar),
					new SqlParameter("@shopNum", SqlDbType.Int),
					new SqlParameter("@shopRMB", SqlDbType.Decimal),
					new SqlParameter("@shopTotal", SqlDbType.BigInt),
					new SqlParameter("@shopColor_typeName", SqlDbType.NVarChar),
					new SqlParameter("@shopColor", SqlDbType.NVarChar),
					new SqlParameter("@shopImage", SqlDbType.NVarChar),
					new SqlParameter("@shopXinghao_typeName", SqlDbType.NVarChar),
					new SqlParameter("@shopXinghao", SqlDbType.NVarChar),
					new SqlParameter("@shopListID", SqlDbType.BigInt),
					new SqlParameter("@shopID", SqlDbType.BigInt),
					new SqlParameter("@states", SqlDbType.Int),
					new SqlParameter("@types", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
		parameters[0].Value = model.siteid;
		parameters[1].Value = model.userid;
		parameters[2].Value = model.shopName;
		parameters[3].Value = model.shopNum;
		parameters[4].Value = model.shopRMB;
		parameters[5].Value = model.shopTotal;
		parameters[6].Value = model.shopColor_typeName;
		parameters[7].Value = model.shopColor;
		parameters[8].Value = model.shopImage;
		parameters[9].Value = model.shopXinghao_typeName;
		parameters[10].Value = model.shopXinghao;
		parameters[11].Value = model.shopListID;
		parameters[12].Value = model.shopID;
		parameters[13].Value = model.states;
		parameters[14].Value = model.types;
		parameters[15].Value = model.HangBiaoShi;

     // ExecuteScalar returns the first column of the first row, which here is the identity value
     // from the second statement.
     object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
    // When the scalar comes back null the method returns 1 instead of an id. Otherwise the
    // identity is narrowed to int, so an id above Int32.MaxValue throws OverflowException.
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
	/// 修改有条数据
	/// </summary>
	public void Update(BralaRia.ClassManager.Model.wap_shopCar_Model model)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("update wap_shopCar set ");
		strSql.Append("shopName=@shopName,");
		strSql.Append("shopNum=@shopNum,");
		strSql.Append("shopRMB=@shopRMB,");
		strSql.Append("shopTotal=@shopTotal,");
		strSql.Append("shopColor_typeName=@shopColor_typeName,");
		strSql.Append("shopColor=@shopColor,");
		strSql.Append("shopImage=@shopImage,");
		strSql.Append("shopXinghao_typeName=@shopXinghao_typeName,");
		strSql.Append("shopXinghao=@shopXinghao,");
		strSql.Append("shopListID=@shopListID,");
		strSql.Append("shopID=@shopID,");
		strSql.Append("states=@states,");
		strSql.Append("types=@types,");
		strSql.Append("HangBiaoShi=@HangBiaoShi");
		// The where clause is the same key triple that Delete and GetModel use. siteid, userid and
		// id are matched but never set, so Update cannot move a row to another user or site. If no
		// row matches, nothing changes and no error is raised here.
		strSql.Append(" where siteid=@siteid and userid=@userid and id=@id  ");
		// This array starts with @id and so differs in order from the one in Add. SqlClient binds
		// text-command parameters by name, so only the pairing with the index assignments below
		// matters.
		SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@shopName", SqlDbType.NVarChar),
					new SqlParameter("@shopNum", SqlDbType.Int),
					new SqlParameter("@shopRMB", SqlDbType.Decimal),
					new SqlParameter("@shopTotal", SqlDbType.BigInt),
					new SqlParameter("@shopColor_typeName", SqlDbType.NVarChar),
					new SqlParameter("@shopColor", SqlDbType.NVarChar),
					new SqlParameter("@shopImage", SqlDbType.NVarChar),
					new SqlParameter("@shopXinghao_typeName", SqlDbType.NVarChar),
					new SqlParameter("@shopXinghao", SqlDbType.NVarChar),
					new SqlParameter("@shopListID", SqlDbType.BigInt),
					new SqlParameter("@shopID", SqlDbType.BigInt),
					new SqlParameter("@states", SqlDbType.Int),
					new SqlParameter("@types", SqlDbType.Int),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
		parameters[0].Value = model.id;
		parameters[1].Value = model.siteid;
		parameters[2].Value = model.userid;
		parameters[3].Value = model.shopName;
		parameters[4].Value = model.shopNum;
		parameters[5].Value = model.shopRMB;
		parameters[6].Value = model.shopTotal;
		parameters[7].Value = model.shopColor_typeName;
		parameters[8].Value = model.shopColor;
		parameters[9].Value = model.shopImage;
		parameters[10].Value = model.shopXinghao_typeName;
		parameters[11].Value = model.shopXinghao;
		parameters[12].Value = model.shopListID;
		parameters[13].Value = model.shopID;
		parameters[14].Value = model.states;
		parameters[15].Value = model.types;
		parameters[16].Value = model.HangBiaoShi;

		// The affected-row count from ExecuteNonQuery is dropped, so callers cannot tell an update
		// that matched a row from one that matched none.
		DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
	}

	/// <summary>
	/// 删除一条数据
	/// </summary>
	public void Delete(Int64 siteid,Int64 userid,Int64 id)
	{
		
		StringBuilder strSql=new StringBuilder();
		strSql.Append("delete from wap_shopCar ");
		// All three keys must match, so an id that belongs to another user or site deletes
		// nothing.
		strSql.Append(" where siteid=@siteid and userid=@userid and id=@id ");
		SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)};
		parameters[0].Value = siteid;
		parameters[1].Value = userid;
		parameters[2].Value = id;

		DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
	}
	/// <summary>
	/// 得到一个对象实体
	/// </summary>
	public BralaRia.ClassManager.Model.wap_shopCar_Model GetModel(Int64 siteid,Int64 userid,Int64 id)
	{
		
		StringBuilder strSql=new StringBuilder();
		// top 1 limits the read to a single row even if the key triple were ever repeated.
		strSql.Append("select  top 1 id,siteid,userid,shopName,shopNum,shopRMB,shopTotal,shopColor_typeName,shopColor,shopImage,shopXinghao_typeName,shopXinghao,shopListID,shopID,states,types,HangBiaoShi from wap_shopCar ");
		strSql.Append(" where siteid=@siteid and userid=@userid and id=@id ");
		SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
		parameters[0].Value = siteid;
		parameters[1].Value = userid;
		parameters[2].Value = id;

		BralaRia.ClassManager.Model.wap_shopCar_Model model=new BralaRia.ClassManager.Model.wap_shopCar_Model();
		DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		if(ds.Tables[0].Rows.Count>0)
		{
			// A database NULL turns into "" through ToString, so each numeric column is parsed
			// only when it is non-empty. A NULL therefore leaves the model's default value in
			// place.
			if(ds.Tables[0].Rows[0]["id"].ToString()!="")
			{
				model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
			}
			if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
			{
				model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
			}
			if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
			{
				model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
			}
			// String columns are copied without a check, so a NULL shopName becomes "" rather than
			// null.
			model.shopName=ds.Tables[0].Rows[0]["shopName"].ToString();
			if(ds.Tables[0].Rows[0]["shopNum"].ToString()!="")
			{
				model.shopNum=long.Parse(ds.Tables[0].Rows[0]["shopNum"].ToString());
			}
			if(ds.Tables[0].Rows[0]["shopRMB"].ToString()!="")
			{
				model.shopRMB=decimal.Parse(ds.Tables[0].Rows[0]["shopRMB"].ToString());
			}
			if(ds.Tables[0].Rows[0]["shopTotal"].ToString()!="")
			{
				model.shopTotal=long.Parse(ds.Tables[0].Rows[0]["shopTotal"].ToString());
			}
			model.shopColor_typeName=ds.Tables[0].Rows[0]["shopColor_typeName"].ToString();
			model.shopColor=ds.Tables[0].Rows[0]["shopColor"].ToString();
			model.shopImage=ds.Tables[0].Rows[0]["shopImage"].ToString();
			model.shopXinghao_typeName=ds.Tables[0].Rows[0]["shopXinghao_typeName"].ToString();
			model.shopXinghao=ds.Tables[0].Rows[0]["shopXinghao"].ToString();
			if(ds.Tables[0].Rows[0]["shopListID"].ToString()!="")
			{
				model.shopListID=long.Parse(ds.Tables[0].Rows[0]["shopListID"].ToString());
			}
			if(ds.Tables[0].Rows[0]["shopID"].ToString()!="")
			{
				model.shopID=long.Parse(ds.Tables[0].Rows[0]["shopID"].ToString());
			}
			if(ds.Tables[0].Rows[0]["states"].ToString()!="")
			{
				model.states=long.Parse(ds.Tables[0].Rows[0]["states"].ToString());
			}
			if(ds.Tables[0].Rows[0]["types"].ToString()!="")
			{
				model.types=long.Parse(ds.Tables[0].Rows[0]["types"].ToString());
			}
			if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
			{
				model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
			}
			return model;
		}
		else
		{
			return null;
		}
	}

	/// <summary>
	/// 获得数据条数
	/// </summary>
	public  int GetListCount(string strWhere)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("select count(*)");
		strSql.Append(" FROM wap_shopCar ");
		// strWhere must not be null, because Trim would throw. An empty or blank value drops the
		// where clause and counts every row. For example, "userid=7" gives "select count(*) FROM
		// wap_shopCar  where userid=7".
		if(strWhere.Trim()!="")
		{
			strSql.Append(" where "+strWhere);
		}
		// count(*) always returns one row, so the scalar is parsed as an int.
		return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
	}
	/// <summary>
	/// 获得数据列表
	/// </summary>
	public DataSet GetList(string strWhere)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("select id,siteid,userid,shopName,shopNum,shopRMB,shopTotal,shopColor_typeName,shopColor,shopImage,shopXinghao_typeName,shopXinghao,shopListID,shopID,states,types,HangBiaoShi ");
		strSql.Append(" FROM wap_shopCar ");
		if(strWhere.Trim()!="")
		{
			// The condition text goes into the SQL as it is, so it must be valid T-SQL written
			// against the wap_shopCar column names.
			strSql.Append(" where "+strWhere);
		}
		return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
	}

	/// <summary>
	/// 获得前几行数据
	/// </summary>
	public DataSet GetList(int Top,string strWhere,string filedOrder)
	{
		StringBuilder strSql=new StringBuilder();
		strSql.Append("select ");
		// A Top of zero or less leaves out the top clause and returns all matching rows. For
		// example, Top=5, strWhere "userid=7" and filedOrder "id desc" give "select  top 5 id,...
		// FROM wap_shopCar  where userid=7 order by id desc".
		if(Top>0)
		{
			strSql.Append(" top "+Top.ToString());
		}
		strSql.Append(" id,siteid,userid,shopName,shopNum,shopRMB,shopTotal,shopColor_typeName,shopColor,shopImage,shopXinghao_typeName,shopXinghao,shopListID,shopID,states,types,HangBiaoShi ");
		strSql.Append(" FROM wap_shopCar ");
		if(strWhere.Trim()!="")
		{
			strSql.Append(" where "+strWhere);
		}
		// filedOrder is appended as it is after "order by", so it can hold several columns with
		// asc or desc. Blank text leaves the row order to the server.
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
		StringBuilder strSql=new StringBuilder();
		// Paging is handed to the UP_GetRecordByPage procedure. Unlike the overloads above,
		// strWhere goes in as a parameter value here rather than being spliced into this command's
		// text.
		strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
		SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
		parameters[0].Value = "wap_shopCar";
		// The paging field is fixed to hangbiaoshi, so the page order and the page boundaries
		// follow that column.
		parameters[1].Value="hangbiaoshi";
		parameters[2].Value = PageSize;
		parameters[3].Value = PageIndex;
		// IsReCount is always passed as 0 by this method.
		parameters[4].Value = 0;
		// OrderType goes into a Bit parameter, so only its truth value reaches the procedure.
		parameters[5].Value = OrderType;
		parameters[6].Value = strWhere;	
		return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
	}

    /// <summary>
	/// 分页获取数据列表
	/// </summary>
    public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
	{
		StringBuilder strSql=new StringBuilder();
		// Unlike the overload above, the caller picks the shown fields, the ordering field and the
		// total count. The procedure still receives the table name fixed here.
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
		parameters[0].Value = "wap_shopCar";
        parameters[1].Value = ShowFldName;
        parameters[2].Value = OrderfldName;
        // StatfldName is always sent as an empty string from this method.
        parameters[3].Value = "";
        parameters[4].Value = TotalCount;
		parameters[5].Value = PageSize;
		parameters[6].Value = PageIndex;
		parameters[7].Value = 0;
		parameters[8].Value = OrderType;
		parameters[9].Value = strWhere;	
		return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
	}


/// <summary>
/// Takes the same arguments as the DataSet paging overload above and maps the returned rows to
/// models. ShowFldName must name every column read in the mapping below, or the DataRow indexer
/// throws ArgumentException.
/// </summary>
public List<BralaRia.ClassManager.Model.wap_shopCar_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
	{
		StringBuilder strSql=new StringBuilder();
		List<BralaRia.ClassManager.Model.wap_shopCar_Model> list =new List<BralaRia.ClassManager.Model.wap_shopCar_Model>();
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
		parameters[0].Value = "wap_shopCar";
        parameters[1].Value = ShowFldName;
        parameters[2].Value = OrderfldName;
        parameters[3].Value = "";
        // TotalCount, PageSize and PageIndex arrive as long but go into Int parameters, so each
        // value must fit in an int when the command runs.
        parameters[4].Value = TotalCount;
		parameters[5].Value = PageSize;
		parameters[6].Value = PageIndex;
		parameters[7].Value = 0;
		parameters[8].Value = OrderType;
		parameters[9].Value = strWhere;	
        DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		// A null DataSet, a result with no tables, or a result with no rows all lead to null
		// rather than an empty list, so callers must check for null.
		if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0	)
			{
			foreach (DataRow dr in ds.Tables[0].Rows)
				{
				 // Every numeric column is parsed with no empty check, unlike GetModel. A NULL in
				 // any of them makes Parse throw FormatException and aborts the whole list.
				 // HangBiaoShi is not read, so it keeps the model's default value.
				 list.Add(new wap_shopCar_Model(){
				 id= long.Parse(dr["id"].ToString()),
				 siteid= long.Parse(dr["siteid"].ToString()),
				 userid= long.Parse(dr["userid"].ToString()),
				 shopNum= long.Parse(dr["shopNum"].ToString()),
				 shopName= dr["shopName"].ToString(),
				 shopRMB= decimal.Parse(dr["shopRMB"].ToString()),
				 shopTotal= long.Parse(dr["shopTotal"].ToString()),
				 shopColor_typeName= dr["shopColor_typeName"].ToString(),
				 shopColor= dr["shopColor"].ToString(),
				 shopImage= dr["shopImage"].ToString(),
				 shopXinghao_typeName= dr["shopXinghao_typeName"].ToString(),
				 shopXinghao= dr["shopXinghao"].ToString(),
				 shopListID= long.Parse(dr["shopListID"].ToString()),
				 shopID= long.Parse(dr["shopID"].ToString()),
				 states= long.Parse(dr["states"].ToString()),
				 types= long.Parse(dr["types"].ToString())
				}
						    );
				}
			// Rows are added in the order the procedure returned them, so the list keeps the page
			// order.
			return list;
			}
		else	
			{
				return null;
			}	
	}


	/// <summary>
	/// Loads every row matching strWhere, ordered by id, as models, with no paging.
	/// </summary>
	public List<BralaRia.ClassManager.Model.wap_shopCar_Model> GetListVo(string strWhere)
	{
		StringBuilder strSql=new StringBuilder();
		List<BralaRia.ClassManager.Model.wap_shopCar_Model> list =new List<BralaRia.ClassManager.Model.wap_shopCar_Model>();
		// The where keyword is always written, so strWhere must be a non-empty condition. For
		// example, "siteid=1 and userid=7" gives "select * from wap_shopcar where siteid=1 and
		// userid=7 order by  id asc".
		strSql.Append("select * from wap_shopcar where ");
		strSql.Append(strWhere);
		// Ascending id order makes the list come back in the order the identity values were
		// assigned.
		strSql.Append(" order by  id asc");
		DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0	)
			{
			foreach (DataRow dr in ds.Tables[0].Rows)
				{
				 // select * supplies every column, and the mapping reads them by name, so the
				 // numeric columns read here must hold non-NULL parsable values, as in the paged
				 // overload.
				 list.Add(new wap_shopCar_Model(){id= long.Parse(dr["id"].ToString()),siteid= long.Parse(dr["siteid"].ToString()),userid= long.Parse(dr["userid"].ToString()) ,shopName=dr["shopName"].ToString(),shopNum= long.Parse(dr["shopNum"].ToString())  ,shopRMB =decimal.Parse(dr["shopRMB"].ToString()) ,shopTotal= long.Parse(dr["shopTotal"].ToString()) ,shopColor_typeName=dr["shopColor_typeName"].ToString()  ,shopColor=dr["shopColor"].ToString()  ,shopImage=dr["shopImage"].ToString()  ,shopXinghao_typeName=dr["shopXinghao_typeName"].ToString()  ,shopXinghao=dr["shopXinghao"].ToString()  ,shopListID= long.Parse(dr["shopListID"].ToString()) ,shopID= long.Parse(dr["shopID"].ToString()) ,states= long.Parse(dr["states"].ToString()) ,types= long.Parse(dr["types"].ToString()) }
						    );
				}
			// The result is null when nothing matches, the same as in the paged GetListVo.
			return list;
			}
		else	
			{
				return null;
			}	
	}
	#endregion  BasicMethod
}
}
