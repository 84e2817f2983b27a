/*
 * Reads and writes rows of the vcount table in SQL Server, converting between vcount_Model objects
 * and the table's columns. The constructor resolves one connection string from the instance name,
 * and every method passes it to DbHelperSQL, which runs the command. Add, Update and Delete bind
 * every value through SqlParameter, and the single-row and paged readers copy columns back into
 * models. The filter, ordering and whole-statement arguments of the list methods are pasted into
 * the SQL text as given. GetRankListVo reads other tables and packs ranking results into borrowed
 * model fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
   /// <summary>
   /// Holds only the instance name and its connection string, both set once in the constructor, so
   /// an instance can be reused for any number of calls against the same database.
   /// </summary>
   public class vcount_DAL
    {
       /// <summary>
       /// The constructor always overwrites this initializer, so the literal here never reaches
       /// PubConstant.
       /// </summary>
       private string _InstanceName = "ralnedexWAP_Check";
       /// <summary>
       /// Filled by the constructor and read by every query method; it stays empty only if
       /// GetConnectionString returns an empty string.
       /// </summary>
       private string _ConnStr = "";
      /// <summary>
      /// Looks up the connection string once, here, so a changed configuration is only seen by
      /// instances created after the change.
      /// </summary>
      public vcount_DAL(string InstanceName)
       {
           _InstanceName = InstanceName;
           _ConnStr = PubConstant.GetConnectionString(_InstanceName);
       }
       /// <summary>
       /// Returns 0 without querying the database or reading any field.
       /// </summary>
       public long GetHangBiaoShi()
       {
           return 0;
       }
       
       
       
       #region 基础方法

       /// <summary>
       /// 增加一条数据
       /// </summary>
       public void Add(BralaRia.ClassManager.Model.vcount_Model model)
       {
           // Builds one parameterized insert covering 24 columns; vid is not in the column list,
           // so the statement supplies no value for it.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("insert into vcount(");
           strSql.Append("startcount,vtoday,vyestaday,vtotal,vstarttime,vdate,vtotal1,vip,vmonth,vnowmonth,vpremonth,vyear,vnowyear,vweek,vweeknum,vuser,vpass,vemail,vtitle,vurl,vcontent,vbanzhu,vregtime,HangBiaoShi)");
           strSql.Append(" values (");
           strSql.Append("@startcount,@vtoday,@vyestaday,@vtotal,@vstarttime,@vdate,@vtotal1,@vip,@vmonth,@vnowmonth,@vpremonth,@vyear,@vnowyear,@vweek,@vweeknum,@vuser,@vpass,@vemail,@vtitle,@vurl,@vcontent,@vbanzhu,@vregtime,@HangBiaoShi)");
           // Each parameter is read by index below, so the order of this array, the column list
           // and the values list must stay aligned; inserting a column means shifting every later
           // index.
           SqlParameter[] parameters = {
					new SqlParameter("@startcount", SqlDbType.BigInt),
					new SqlParameter("@vtoday", SqlDbType.BigInt),
					new SqlParameter("@vyestaday", SqlDbType.BigInt),
					new SqlParameter("@vtotal", SqlDbType.BigInt),
					new SqlParameter("@vstarttime", SqlDbType.DateTime),
					new SqlParameter("@vdate", SqlDbType.DateTime),
					new SqlParameter("@vtotal1", SqlDbType.BigInt),
					new SqlParameter("@vip", SqlDbType.NVarChar),
					new SqlParameter("@vmonth", SqlDbType.NVarChar),
					new SqlParameter("@vnowmonth", SqlDbType.BigInt),
					new SqlParameter("@vpremonth", SqlDbType.BigInt),
					new SqlParameter("@vyear", SqlDbType.NVarChar),
					new SqlParameter("@vnowyear", SqlDbType.BigInt),
					new SqlParameter("@vweek", SqlDbType.BigInt),
					new SqlParameter("@vweeknum", SqlDbType.NVarChar),
					new SqlParameter("@vuser", SqlDbType.NVarChar),
					new SqlParameter("@vpass", SqlDbType.NVarChar),
					new SqlParameter("@vemail", SqlDbType.NVarChar),
					new SqlParameter("@vtitle", SqlDbType.NVarChar),
					new SqlParameter("@vurl", SqlDbType.NVarChar),
					new SqlParameter("@vcontent", SqlDbType.NVarChar),
					new SqlParameter("@vbanzhu", SqlDbType.NVarChar),
					new SqlParameter("@vregtime", SqlDbType.DateTime),
                    new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
           // Numeric model fields are copied directly; a field the caller never set goes in with
           // the model's own default rather than NULL.
           parameters[0].Value = model.startcount;
           parameters[1].Value = model.vtoday;
           parameters[2].Value = model.vyestaday;
           parameters[3].Value = model.vtotal;
           // DateTime.MinValue is treated as "not set": a model whose vstarttime was never
           // assigned stores NULL instead of the year-1 date, which SQL Server's datetime type
           // cannot hold.
           if (model.vstarttime == DateTime.MinValue) parameters[4].Value = DBNull.Value; else parameters[4].Value = model.vstarttime;
           if (model.vdate == DateTime.MinValue) parameters[5].Value = DBNull.Value; else parameters[5].Value = model.vdate;
           parameters[6].Value = model.vtotal1;
           // String fields are assigned as-is, so a null string leaves the parameter value null.
           parameters[7].Value = model.vip;
           parameters[8].Value = model.vmonth;
           parameters[9].Value = model.vnowmonth;
           parameters[10].Value = model.vpremonth;
           parameters[11].Value = model.vyear;
           parameters[12].Value = model.vnowyear;
           parameters[13].Value = model.vweek;
           parameters[14].Value = model.vweeknum;
           parameters[15].Value = model.vuser;
           parameters[16].Value = model.vpass;
           parameters[17].Value = model.vemail;
           parameters[18].Value = model.vtitle;
           parameters[19].Value = model.vurl;
           parameters[20].Value = model.vcontent;
           parameters[21].Value = model.vbanzhu;
           // Same MinValue-to-NULL rule as the two dates above, applied to vregtime.
           if (model.vregtime == DateTime.MinValue) parameters[22].Value = DBNull.Value; else parameters[22].Value = model.vregtime;
           parameters[23].Value = model.HangBiaoShi;

           // Runs the insert as plain text with the parameters; any SqlException from DbHelperSQL
           // passes straight to the caller.
           DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
       }
       /// <summary>
       /// 更新一条数据
       /// </summary>
       public void Update(BralaRia.ClassManager.Model.vcount_Model model)
       {
           // Overwrites all the listed columns of every row whose vuser equals model.vuser;
           // neither vuser nor HangBiaoShi is in the set list, so those two columns keep their
           // stored values.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("update vcount set ");
           strSql.Append("startcount=@startcount,");
           strSql.Append("vtoday=@vtoday,");
           strSql.Append("vyestaday=@vyestaday,");
           strSql.Append("vtotal=@vtotal,");
           strSql.Append("vstarttime=@vstarttime,");
           strSql.Append("vdate=@vdate,");
           strSql.Append("vtotal1=@vtotal1,");
           strSql.Append("vip=@vip,");
           strSql.Append("vmonth=@vmonth,");
           strSql.Append("vnowmonth=@vnowmonth,");
           strSql.Append("vpremonth=@vpremonth,");
           strSql.Append("vyear=@vyear,");
           strSql.Append("vnowyear=@vnowyear,");
           strSql.Append("vweek=@vweek,");
           strSql.Append("vweeknum=@vweeknum,");
           strSql.Append("vpass=@vpass,");
           strSql.Append("vemail=@vemail,");
           strSql.Append("vtitle=@vtitle,");
           strSql.Append("vurl=@vurl,");
           strSql.Append("vcontent=@vcontent,");
           strSql.Append("vbanzhu=@vbanzhu,");
           strSql.Append("vregtime=@vregtime");
           // The match is on vuser, so if two rows share a user name, both receive the same
           // values.
           strSql.Append(" where vuser=@vuser ");
           // The array mirrors the one in Add minus HangBiaoShi, so indexes 0 to 22 line up with
           // the same fields in both methods.
           SqlParameter[] parameters = {
					new SqlParameter("@startcount", SqlDbType.BigInt),
					new SqlParameter("@vtoday", SqlDbType.BigInt),
					new SqlParameter("@vyestaday", SqlDbType.BigInt),
					new SqlParameter("@vtotal", SqlDbType.BigInt),
					new SqlParameter("@vstarttime", SqlDbType.DateTime),
					new SqlParameter("@vdate", SqlDbType.DateTime),
					new SqlParameter("@vtotal1", SqlDbType.BigInt),
					new SqlParameter("@vip", SqlDbType.NVarChar),
					new SqlParameter("@vmonth", SqlDbType.NVarChar),
					new SqlParameter("@vnowmonth", SqlDbType.BigInt),
					new SqlParameter("@vpremonth", SqlDbType.BigInt),
					new SqlParameter("@vyear", SqlDbType.NVarChar),
					new SqlParameter("@vnowyear", SqlDbType.BigInt),
					new SqlParameter("@vweek", SqlDbType.BigInt),
					new SqlParameter("@vweeknum", SqlDbType.NVarChar),
					new SqlParameter("@vuser", SqlDbType.NVarChar),
					new SqlParameter("@vpass", SqlDbType.NVarChar),
					new SqlParameter("@vemail", SqlDbType.NVarChar),
					new SqlParameter("@vtitle", SqlDbType.NVarChar),
					new SqlParameter("@vurl", SqlDbType.NVarChar),
					new SqlParameter("@vcontent", SqlDbType.NVarChar),
					new SqlParameter("@vbanzhu", SqlDbType.NVarChar),
					new SqlParameter("@vregtime", SqlDbType.DateTime)};
           parameters[0].Value = model.startcount;
           parameters[1].Value = model.vtoday;
           parameters[2].Value = model.vyestaday;
           parameters[3].Value = model.vtotal;
           // A model read back from a row with NULL dates keeps the model's default, and writing
           // it back with MinValue turns it into NULL again.
           if (model.vstarttime == DateTime.MinValue) parameters[4].Value = DBNull.Value; else parameters[4].Value = model.vstarttime;
           if (model.vdate == DateTime.MinValue) parameters[5].Value = DBNull.Value; else parameters[5].Value = model.vdate;
           parameters[6].Value = model.vtotal1;
           parameters[7].Value = model.vip;
           parameters[8].Value = model.vmonth;
           parameters[9].Value = model.vnowmonth;
           parameters[10].Value = model.vpremonth;
           parameters[11].Value = model.vyear;
           parameters[12].Value = model.vnowyear;
           parameters[13].Value = model.vweek;
           parameters[14].Value = model.vweeknum;
           // This value is not written to a column; it only selects the rows through the where
           // clause.
           parameters[15].Value = model.vuser;
           parameters[16].Value = model.vpass;
           parameters[17].Value = model.vemail;
           parameters[18].Value = model.vtitle;
           parameters[19].Value = model.vurl;
           parameters[20].Value = model.vcontent;
           parameters[21].Value = model.vbanzhu;
           if (model.vregtime == DateTime.MinValue) parameters[22].Value = DBNull.Value; else parameters[22].Value = model.vregtime;

           // Returns nothing, so a caller cannot tell from this method whether zero, one or
           // several rows were changed.
           DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
       }

       /// <summary>
       /// 删除一条数据
       /// </summary>
       public void Delete(long HangBiaoShi)
       {
           // Deletes by the HangBiaoShi column; if several rows share the value, all of them go,
           // and a value with no match is not an error.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("delete from vcount ");
           strSql.Append(" where HangBiaoShi=@HangBiaoShi ");
           SqlParameter[] parameters = {
					new SqlParameter("@HangBiaoShi", SqlDbType.BigInt)			};
           // The long argument is sent as BigInt, so no truncation happens on the client side.
           parameters[0].Value = HangBiaoShi;

           DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
       }


       /// <summary>
       /// Loads the first row whose vuser matches UserName, or returns null when none does.
       /// </summary>
       public BralaRia.ClassManager.Model.vcount_Model GetModel2(string UserName)
       {

           StringBuilder strSql = new StringBuilder();
           // Without an order by, top 1 picks an unspecified row when several share the same
           // vuser.
           strSql.Append("select top 1 startcount,vid,vtoday,vyestaday,vtotal,vstarttime,vdate,vtotal1,vip,vmonth,vnowmonth,vpremonth,vyear,vnowyear,vweek,vweeknum,vuser,vpass,vemail,vtitle,vurl,vcontent,vbanzhu,vregtime,HangBiaoShi from vcount ");
           strSql.Append(" where vuser=@UserName");
           // Declared as VarChar of length 50, so the name is sent as non-Unicode text of at most
           // 50 characters.
           SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50)			};
           parameters[0].Value = UserName;

           // Created before the query runs; when no row matches, it is discarded and null is
           // returned instead.
           BralaRia.ClassManager.Model.vcount_Model model = new BralaRia.ClassManager.Model.vcount_Model();
           DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
           // Only the first table of the DataSet is read, and only its first row.
           if (ds.Tables[0].Rows.Count > 0)
           {

               // A NULL column yields DBNull, whose ToString is the empty string, so this test
               // skips NULLs and leaves the model field at its default instead of calling
               // long.Parse on "".
               if (ds.Tables[0].Rows[0]["startcount"].ToString() != "")
               {
                   model.startcount = long.Parse(ds.Tables[0].Rows[0]["startcount"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vid"].ToString() != "")
               {
                   model.vid = long.Parse(ds.Tables[0].Rows[0]["vid"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vtoday"].ToString() != "")
               {
                   model.vtoday = long.Parse(ds.Tables[0].Rows[0]["vtoday"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vyestaday"].ToString() != "")
               {
                   model.vyestaday = long.Parse(ds.Tables[0].Rows[0]["vyestaday"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vtotal"].ToString() != "")
               {
                   model.vtotal = long.Parse(ds.Tables[0].Rows[0]["vtotal"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vstarttime"].ToString() != "")
               {
                   // The DateTime is turned into text and parsed back with the current culture;
                   // both steps use the same culture, so the value round-trips on the same thread.
                   model.vstarttime = DateTime.Parse(ds.Tables[0].Rows[0]["vstarttime"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vdate"].ToString() != "")
               {
                   model.vdate = DateTime.Parse(ds.Tables[0].Rows[0]["vdate"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vtotal1"].ToString() != "")
               {
                   model.vtotal1 = long.Parse(ds.Tables[0].Rows[0]["vtotal1"].ToString());
               }
               // String columns are copied without a NULL test: a NULL vip becomes "" in the
               // model, not null.
               model.vip = ds.Tables[0].Rows[0]["vip"].ToString();
               model.vmonth = ds.Tables[0].Rows[0]["vmonth"].ToString();
               if (ds.Tables[0].Rows[0]["vnowmonth"].ToString() != "")
               {
                   model.vnowmonth = long.Parse(ds.Tables[0].Rows[0]["vnowmonth"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vpremonth"].ToString() != "")
               {
                   model.vpremonth = long.Parse(ds.Tables[0].Rows[0]["vpremonth"].ToString());
               }
               model.vyear = ds.Tables[0].Rows[0]["vyear"].ToString();
               if (ds.Tables[0].Rows[0]["vnowyear"].ToString() != "")
               {
                   model.vnowyear = long.Parse(ds.Tables[0].Rows[0]["vnowyear"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vweek"].ToString() != "")
               {
                   model.vweek = long.Parse(ds.Tables[0].Rows[0]["vweek"].ToString());
               }
               model.vweeknum = ds.Tables[0].Rows[0]["vweeknum"].ToString();
               model.vuser = ds.Tables[0].Rows[0]["vuser"].ToString();
               model.vpass = ds.Tables[0].Rows[0]["vpass"].ToString();
               model.vemail = ds.Tables[0].Rows[0]["vemail"].ToString();
               model.vtitle = ds.Tables[0].Rows[0]["vtitle"].ToString();
               model.vurl = ds.Tables[0].Rows[0]["vurl"].ToString();
               model.vcontent = ds.Tables[0].Rows[0]["vcontent"].ToString();
               model.vbanzhu = ds.Tables[0].Rows[0]["vbanzhu"].ToString();
               // A NULL vregtime stays at the model default, which Add and Update map back to NULL
               // only if that default is DateTime.MinValue.
               if (ds.Tables[0].Rows[0]["vregtime"].ToString() != "")
               {
                   model.vregtime = DateTime.Parse(ds.Tables[0].Rows[0]["vregtime"].ToString());
               }
               if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
               {
                   model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
               }
               // Returns a fully populated model; every column in the select list is copied,
               // including HangBiaoShi.
               return model;
           }
           else
           {
               // Callers must check for null: a missing user is not reported as an exception.
               return null;
           }
       }
       
       /// <summary>
       /// 得到一个对象实体
       /// </summary>
       public BralaRia.ClassManager.Model.vcount_Model GetModel(long HangBiaoShi)
       {

           StringBuilder strSql = new StringBuilder();
           // Uses the same column list and copy steps as GetModel2; only the where clause differs.
           strSql.Append("select  top 1 startcount,vid,vtoday,vyestaday,vtotal,vstarttime,vdate,vtotal1,vip,vmonth,vnowmonth,vpremonth,vyear,vnowyear,vweek,vweeknum,vuser,vpass,vemail,vtitle,vurl,vcontent,vbanzhu,vregtime,HangBiaoShi from vcount ");
           strSql.Append(" where vid=@vid");
           SqlParameter[] parameters = {
					new SqlParameter("@vid", SqlDbType.BigInt)			};
           parameters[0].Value = HangBiaoShi;

           BralaRia.ClassManager.Model.vcount_Model model = new BralaRia.ClassManager.Model.vcount_Model();
           DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
           // Zero rows gives null; a vid that matches gives exactly one model because of top 1.
           if (ds.Tables[0].Rows.Count > 0)
           {
               
               // Same NULL-skipping pattern as GetModel2: an empty text form means the column was
               // NULL.
               if (ds.Tables[0].Rows[0]["startcount"].ToString() != "")
               {
                   model.startcount = long.Parse(ds.Tables[0].Rows[0]["startcount"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vid"].ToString() != "")
               {
                   model.vid = long.Parse(ds.Tables[0].Rows[0]["vid"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vtoday"].ToString() != "")
               {
                   model.vtoday = long.Parse(ds.Tables[0].Rows[0]["vtoday"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vyestaday"].ToString() != "")
               {
                   model.vyestaday = long.Parse(ds.Tables[0].Rows[0]["vyestaday"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vtotal"].ToString() != "")
               {
                   model.vtotal = long.Parse(ds.Tables[0].Rows[0]["vtotal"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vstarttime"].ToString() != "")
               {
                   model.vstarttime = DateTime.Parse(ds.Tables[0].Rows[0]["vstarttime"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vdate"].ToString() != "")
               {
                   model.vdate = DateTime.Parse(ds.Tables[0].Rows[0]["vdate"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vtotal1"].ToString() != "")
               {
                   model.vtotal1 = long.Parse(ds.Tables[0].Rows[0]["vtotal1"].ToString());
               }
               // NULL text columns become "" here too, so callers see empty strings, never null,
               // for these fields.
               model.vip = ds.Tables[0].Rows[0]["vip"].ToString();
               model.vmonth = ds.Tables[0].Rows[0]["vmonth"].ToString();
               if (ds.Tables[0].Rows[0]["vnowmonth"].ToString() != "")
               {
                   model.vnowmonth = long.Parse(ds.Tables[0].Rows[0]["vnowmonth"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vpremonth"].ToString() != "")
               {
                   model.vpremonth = long.Parse(ds.Tables[0].Rows[0]["vpremonth"].ToString());
               }
               model.vyear = ds.Tables[0].Rows[0]["vyear"].ToString();
               if (ds.Tables[0].Rows[0]["vnowyear"].ToString() != "")
               {
                   model.vnowyear = long.Parse(ds.Tables[0].Rows[0]["vnowyear"].ToString());
               }
               if (ds.Tables[0].Rows[0]["vweek"].ToString() != "")
               {
                   model.vweek = long.Parse(ds.Tables[0].Rows[0]["vweek"].ToString());
               }
               model.vweeknum = ds.Tables[0].Rows[0]["vweeknum"].ToString();
               model.vuser = ds.Tables[0].Rows[0]["vuser"].ToString();
               model.vpass = ds.Tables[0].Rows[0]["vpass"].ToString();
               model.vemail = ds.Tables[0].Rows[0]["vemail"].ToString();
               model.vtitle = ds.Tables[0].Rows[0]["vtitle"].ToString();
               model.vurl = ds.Tables[0].Rows[0]["vurl"].ToString();
               model.vcontent = ds.Tables[0].Rows[0]["vcontent"].ToString();
               model.vbanzhu = ds.Tables[0].Rows[0]["vbanzhu"].ToString();
               if (ds.Tables[0].Rows[0]["vregtime"].ToString() != "")
               {
                   model.vregtime = DateTime.Parse(ds.Tables[0].Rows[0]["vregtime"].ToString());
               }
               if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
               {
                   model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
               }
               // Returned model carries both vid and HangBiaoShi as stored.
               return model;
           }
           else
           {
               // No match returns null, the same contract as GetModel2.
               return null;
           }
       }

       /// <summary>
       /// 获得数据总数
       /// </summary>
       public int GetListCount(string strWhere)
       {
           // Counts the rows of vcount that satisfy an optional condition written in SQL.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("select count(vid)");
           strSql.Append(" FROM vcount ");
           // strWhere must not be null, since Trim is called on it; an empty or blank string
           // counts the whole table.
           if (strWhere.Trim() != "")
           {
               // The condition text is inserted verbatim after "where", so it must be a complete
               // SQL boolean expression, for example vuser='abc' giving select count(vid) FROM
               // vcount where vuser='abc'.
               strSql.Append(" where " + strWhere);
           }
           // count(vid) skips rows whose vid is NULL; the scalar is converted through its text and
           // int.Parse, so a count above int.MaxValue would throw.
           return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
       }
       /// <summary>
       /// 获得数据列表
       /// </summary>
       public DataSet GetList(string strWhere)
       {
           // Returns every column for all rows matching the optional raw condition, with no
           // ordering.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("select startcount,vid,vtoday,vyestaday,vtotal,vstarttime,vdate,vtotal1,vip,vmonth,vnowmonth,vpremonth,vyear,vnowyear,vweek,vweeknum,vuser,vpass,vemail,vtitle,vurl,vcontent,vbanzhu,vregtime,HangBiaoShi ");
           strSql.Append(" FROM vcount ");
           // As in GetListCount, a blank strWhere returns the whole table and a null one throws.
           if (strWhere.Trim() != "")
           {
               strSql.Append(" where " + strWhere);
           }
           // The DataSet comes back as produced by DbHelperSQL; an empty result is a table with no
           // rows, not null.
           return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
       }
       
       
         /// <summary>
       /// 获得数据列表
       /// </summary>
       public DataSet GetListBySQL(string strSQL)
       {
           // Executes whatever statement the caller passes, unchanged, and returns its result
           // sets.
           StringBuilder strSql = new StringBuilder();
           // A blank argument leaves the builder empty, so an empty command text is sent.
           if (strSQL.Trim() != "")
           {
               strSql.Append(strSQL);
           }
           return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
       }



       /// <summary>
       /// 取得数据列表
       /// </summary>
       public DataSet GetList(int Top, string strWhere, string filedOrder)
       {
           // Builds select [top N] columns FROM vcount [where ...] [order by ...]; each optional
           // clause is added only when its argument is non-blank or positive.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("select ");
           // Top of 0 or below means no limit. With Top=10, strWhere vuser='a' and filedOrder vid
           // desc, the text is select top 10 followed by the column list, FROM vcount where
           // vuser='a' order by vid desc.
           if (Top > 0)
           {
               strSql.Append(" top " + Top.ToString());
           }
           strSql.Append(" startcount,vid,vtoday,vyestaday,vtotal,vstarttime,vdate,vtotal1,vip,vmonth,vnowmonth,vpremonth,vyear,vnowyear,vweek,vweeknum,vuser,vpass,vemail,vtitle,vurl,vcontent,vbanzhu,vregtime,HangBiaoShi ");
           strSql.Append(" FROM vcount ");
           if (strWhere.Trim() != "")
           {
               strSql.Append(" where " + strWhere);
           }
           // filedOrder is inserted verbatim, so it can name several columns with directions; a
           // null value throws at Trim.
           if (filedOrder.Trim() != "")
           {
               strSql.Append(" order by " + filedOrder);
           }
           // Without an order by, the rows chosen by top are not guaranteed to be the same between
           // calls.
           return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
       }

       /// <summary>
       /// 分页获取数据列表
       /// </summary>
       public DataSet GetList(int PageSize, int PageIndex, int OrderType, string strWhere)
       {
           // Delegates paging to the UP_GetRecordByPage stored procedure, run through an exec
           // statement in text mode with every argument bound as a parameter.
           StringBuilder strSql = new StringBuilder();
           // Parameter names in this exec string must match those in the array below; the
           // procedure receives them by position.
           strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
           SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)			};
           // The table and key column are fixed to vcount and vid, so callers choose only page
           // size, page index, direction and filter.
           parameters[0].Value = "vcount";
           parameters[1].Value = "vid";
           parameters[2].Value = PageSize;
           parameters[3].Value = PageIndex;
           // IsReCount is always 0 from this method.
           parameters[4].Value = 0;
           // OrderType is sent as a Bit, so only its zero or non-zero value reaches the procedure.
           parameters[5].Value = OrderType;
           // strWhere is passed as a parameter value here, so its text is handed to the procedure
           // rather than spliced into this command.
           parameters[6].Value = strWhere;
           return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
       }
       /// <summary>
       /// 分页获取数据列表
       /// </summary>
       public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
       {
           // Same pattern as the previous overload but calls UP_GetRecordByPageOrder, letting the
           // caller choose the displayed columns, the sort column and a known total count.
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)			};
           // The table name is fixed; ShowFldName and OrderfldName are forwarded as text for the
           // procedure to use.
           parameters[0].Value = "vcount";
           parameters[1].Value = ShowFldName;
           parameters[2].Value = OrderfldName;
           // StatfldName is always sent as an empty string from this method.
           parameters[3].Value = "";
           // TotalCount comes from the caller, so a caller that already knows the row count can
           // pass it through.
           parameters[4].Value = TotalCount;

           parameters[5].Value = PageSize;
           parameters[6].Value = PageIndex;
           // IsReCount is always 0, as in the other paged overload.
           parameters[7].Value = 0;
           parameters[8].Value = OrderType;
           parameters[9].Value = strWhere;
           return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
       }
      #endregion
      
      
      /// <summary>
      /// 分页获取数据列表
      /// </summary>
      public List<BralaRia.ClassManager.Model.vcount_Model> GetListVo(long PageSize, long PageIndex, string strWhere, string ShowFldName, string OrderfldName, long TotalCount, long OrderType)
      {
          // Runs the same paged procedure call as the seven-argument GetList, then turns each
          // returned row into a vcount_Model.
          StringBuilder strSql = new StringBuilder();
          List < vcount_Model > listvcount_Model = new List<vcount_Model>();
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
					new SqlParameter("@strWhere", SqlDbType.VarChar)			};
          parameters[0].Value = "vcount";
          parameters[1].Value = ShowFldName;
          parameters[2].Value = OrderfldName;
          parameters[3].Value = "";
          // The long arguments go into Int parameters, so page size, index and count must fit in
          // an int when the command runs.
          parameters[4].Value = TotalCount;

          parameters[5].Value = PageSize;
          parameters[6].Value = PageIndex;
          parameters[7].Value = 0;
          parameters[8].Value = OrderType;
          parameters[9].Value = strWhere;
          DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
          // Guards against a null DataSet, no tables or no rows; any of the three returns null
          // rather than an empty list.
          if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
          {

              foreach (DataRow dr in ds.Tables[0].Rows)
              {
                 // A fresh model per row; the columns read below must all be present in the
                 // result, so ShowFldName has to include each of them or the indexer throws.
                 BralaRia.ClassManager.Model.vcount_Model model = new vcount_Model();
                 // Same NULL-skipping rule as GetModel: an empty text form leaves the model
                 // default in place.
                 if (dr["startcount"].ToString() != "") model.startcount=long.Parse(dr["startcount"].ToString());
                 if (dr["vid"].ToString() != "") model.vid=long.Parse(dr["vid"].ToString());
                 if (dr["vtoday"].ToString() != "") model.vtoday=long.Parse(dr["vtoday"].ToString());
                 if (dr["vyestaday"].ToString() != "") model.vyestaday=long.Parse(dr["vyestaday"].ToString());
                 if (dr["vtotal"].ToString() != "") model.vtotal=long.Parse(dr["vtotal"].ToString());
                 if (dr["vstarttime"].ToString() != "") model.vstarttime=DateTime.Parse(dr["vstarttime"].ToString());
                 if (dr["vdate"].ToString() != "") model.vdate=DateTime.Parse(dr["vdate"].ToString());
                 if (dr["vtotal1"].ToString() != "") model.vtotal1=long.Parse(dr["vtotal1"].ToString());
                 // String columns are copied without checks, so NULL becomes "".
                 model.vip=dr["vip"].ToString();
                 model.vmonth=dr["vmonth"].ToString();
                 if (dr["vnowmonth"].ToString() != "") model.vnowmonth=long.Parse(dr["vnowmonth"].ToString());
                 if (dr["vpremonth"].ToString() != "") model.vpremonth=long.Parse(dr["vpremonth"].ToString());
                 model.vyear=dr["vyear"].ToString();
                 if (dr["vnowyear"].ToString() != "") model.vnowyear=long.Parse(dr["vnowyear"].ToString());
                 if (dr["vweek"].ToString() != "") model.vweek=long.Parse(dr["vweek"].ToString());
                 model.vweeknum=dr["vweeknum"].ToString();
                 model.vuser=dr["vuser"].ToString();
                 model.vpass=dr["vpass"].ToString();
                 model.vemail=dr["vemail"].ToString();
                 model.vtitle=dr["vtitle"].ToString();
                 model.vurl=dr["vurl"].ToString();
                 model.vcontent=dr["vcontent"].ToString();
                 model.vbanzhu=dr["vbanzhu"].ToString();
                 if (dr["vregtime"].ToString() != "") model.vregtime=DateTime.Parse(dr["vregtime"].ToString());

                  listvcount_Model.Add(model);
              }

              // The list preserves the row order returned by the procedure.
              return listvcount_Model;
          }

          else
          {
              // Callers must handle null as well as a non-empty list; an empty list is never
              // returned.
              return null;
          }
      }





      /// <summary>
      /// Ranks sites by summed page views for the current period and returns up to top entries in
      /// borrowed model fields.
      /// </summary>
      public List<BralaRia.ClassManager.Model.vcount_Model> GetRankListVo(long top,string types)
      {
          StringBuilder strSql = new StringBuilder();
          List<vcount_Model> listvcount_Model = new List<vcount_Model>();
          // types becomes a DATEDIFF datepart, so it must be letters only: day or d passes, while
          // null, d1 or any text with spaces or punctuation returns null before any SQL is built.
          if (types == null || !Regex.IsMatch(types, "^[A-Za-z]+$"))
          {
              return null;
          }
          // Example: top=5 and types=day keep only wap_vcount_everyDate rows dated today, sum pv
          // per siteid, keep the 5 largest sums, and join them to [user] on userid=siteid to get
          // the user name and site name.
          strSql.Append("select  username,sitename,totalpv from [user] a ,( select top " + top.ToString() + " c.* from (select a.siteid,sum(a.pv) as totalpv from wap_vcount_everyDate a where datediff(" + types + ",[everyDate],getdate())=0  group by siteid) c order by c.totalpv desc)  b where a.userid=b.siteid");
          // The query has no placeholders; top is a long and types passed the letters-only check
          // above.
          SqlParameter[] parameters = {
          };
          DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
          // Same null, no-table and no-row guard as GetListVo, with null returned for an empty
          // ranking.
          if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
          {

              foreach (DataRow dr in ds.Tables[0].Rows)
              {
                  BralaRia.ClassManager.Model.vcount_Model model = new vcount_Model();
                  // Ranking results reuse existing fields: vtotal1 holds the summed views, vtitle
                  // the site name and vurl the user name; all other fields keep their defaults.
                  model.vtotal1 = long.Parse(dr["totalpv"].ToString());
                  model.vtitle = dr["sitename"].ToString();
                  model.vurl = dr["username"].ToString();
                  listvcount_Model.Add(model);
              }

              // Returns one model per joined row.
              return listvcount_Model;
          }

          else
          {
              // Also reached when no site has rows in the current period.
              return null;
          }
      }
      
      
      
      
      
      

    }
}
