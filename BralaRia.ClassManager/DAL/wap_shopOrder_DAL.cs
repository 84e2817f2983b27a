using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
using Newtonsoft.Json;
using System.Collections.Generic;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_shopOrder
	/// </summary>
	public class wap_shopOrder_DAL
	{

        /// <summary>
        /// Name used to look up the connection string; the constructor always overwrites this
        /// initial value with its argument before anything reads it.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string resolved once in the constructor and passed to every DbHelperSQL call
        /// below, so all methods of one instance work against the same database.
        /// </summary>
        private string _ConnStr = "";

        /// <summary>
        /// The instance name is the only input; to target a different database a new instance must
        /// be built, since nothing else changes _ConnStr afterwards.
        /// </summary>
        public wap_shopOrder_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            _ConnStr = PubConstant.GetConnectionString(_InstanceName);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(BralaRia.ClassManager.Model.wap_shopOrder_Model model)
        {
            // Inserts one order row and returns the identity SQL Server assigned to it; the INSERT
            // and SELECT SCOPE_IDENTITY() run as one batch, so the value read back is the id
            // produced by this insert in this scope.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into wap_shopOrder(");
            // The column list, the VALUES list and the parameter array must stay in the same
            // order, because values below are assigned by array index; adding a column in one
            // place but not the others shifts every later value into the wrong parameter. id is
            // generated by the database and payTime is not written here.
            strSql.Append("siteid,userid,nickname,productid,productname,productxinghao,productjiage,productcount,productmoney,remark,state,orderdate,ischeck,HangBiaoShi,book_charge,book_reply,orderID,paystate,book_classid,mobile,fromUserID,fromLinkID,kuaidiName,kuaidiNum)");
            strSql.Append(" values (");
            strSql.Append("@siteid,@userid,@nickname,@productid,@productname,@productxinghao,@productjiage,@productcount,@productmoney,@remark,@state,@orderdate,@ischeck,@HangBiaoShi,@book_charge,@book_reply,@orderID,@paystate,@book_classid,@mobile,@fromUserID,@fromLinkID,@kuaidiName,@kuaidiNum)");
			// The trailing select makes the command return a one-row result whose single column
			// newIDValue holds the new identity.
			strSql.Append(";Select SCOPE_IDENTITY() as newIDValue ");
            // productxinghao is typed NText because it holds the JSON text that GetModel and
            // GetListVo later deserialize into shoplistBuy.
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@productid", SqlDbType.BigInt),
					new SqlParameter("@productname", SqlDbType.NVarChar),
					new SqlParameter("@productxinghao", SqlDbType.NText),
					new SqlParameter("@productjiage", SqlDbType.Decimal),
					new SqlParameter("@productcount", SqlDbType.BigInt),
					new SqlParameter("@productmoney", SqlDbType.Decimal),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@orderdate", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@book_charge", SqlDbType.Decimal),
					new SqlParameter("@book_reply", SqlDbType.NVarChar),
					new SqlParameter("@orderID", SqlDbType.NVarChar),
					new SqlParameter("@paystate", SqlDbType.NVarChar),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@fromUserID", SqlDbType.BigInt),
					new SqlParameter("@fromLinkID", SqlDbType.BigInt),
					new SqlParameter("@kuaidiName", SqlDbType.NVarChar),
                    new SqlParameter("@kuaidiNum", SqlDbType.NVarChar)
            };
			// Index 0 here is siteid, while in Update index 0 is id, so the two assignment blocks
			// are not interchangeable when copying code between them.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.nickname;
			parameters[3].Value = model.productid;
			parameters[4].Value = model.productname;
			parameters[5].Value = model.productxinghao;
			parameters[6].Value = model.productjiage;
			parameters[7].Value = model.productcount;
			parameters[8].Value = model.productmoney;
			parameters[9].Value = model.remark;
			parameters[10].Value = model.state;
			parameters[11].Value = model.orderdate;
			parameters[12].Value = model.ischeck;
			parameters[13].Value = model.HangBiaoShi;
			parameters[14].Value = model.book_charge;
			parameters[15].Value = model.book_reply;
			parameters[16].Value = model.orderID;
			// payState is written only on insert; Update has no payState in its SET list, so it
			// leaves the stored value untouched.
			parameters[17].Value = model.payState;
			parameters[18].Value = model.book_classid;
			parameters[19].Value = model.mobile;
			parameters[20].Value = model.fromUserID;
			parameters[21].Value = model.fromLinkID;
			parameters[22].Value = model.kuaidiName;
			parameters[23].Value = model.kuaidiNum;

            // ExecuteScalar returns the first column of the first row, here newIDValue.
            Object obj = DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            // When no value comes back the method returns 1 rather than an id, so callers cannot
            // tell this case apart from a real row whose id is 1.
            if (obj == null)
            {
                return 1;
            }
            else
            {
                // SCOPE_IDENTITY() yields a numeric value; Convert.ToInt32 turns it into an int
                // and throws OverflowException for ids above 2,147,483,647.
                return Convert.ToInt32(obj);
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_shopOrder_Model model)
		{
			// Overwrites every listed column of the row whose id equals model.id, so whatever the
			// model holds, including initial values of fields never set, replaces the stored data;
			// load the row with GetModel first when changing only some fields. payState and
			// payTime are not in the SET list and keep their stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_shopOrder set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("userid=@userid,");
			strSql.Append("nickname=@nickname,");
			strSql.Append("productid=@productid,");
			strSql.Append("productname=@productname,");
			strSql.Append("productxinghao=@productxinghao,");
			strSql.Append("productjiage=@productjiage,");
			strSql.Append("productcount=@productcount,");
			strSql.Append("productmoney=@productmoney,");
			strSql.Append("remark=@remark,");
			strSql.Append("state=@state,");
			strSql.Append("orderdate=@orderdate,");
			strSql.Append("ischeck=@ischeck,");
			strSql.Append("HangBiaoShi=@HangBiaoShi,");
			strSql.Append("book_charge=@book_charge,");
			strSql.Append("book_reply=@book_reply,");
			strSql.Append("orderID=@orderID,");
			strSql.Append("book_classid=@book_classid,");
			strSql.Append("mobile=@mobile,");
			strSql.Append("fromUserID=@fromUserID,");
			strSql.Append("fromLinkID=@fromLinkID,");
            strSql.Append("kuaidiName=@kuaidiName,");
            strSql.Append("kuaidiNum=@kuaidiNum");
            // The row is found by id alone with no siteid condition; an id that does not exist
            // changes zero rows and raises no error.
            strSql.Append(" where id=@id  ");
			// Here @id comes first, so every index below is one higher than in Add; keep this
			// block aligned with the array when editing.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@nickname", SqlDbType.NVarChar),
					new SqlParameter("@productid", SqlDbType.BigInt),
					new SqlParameter("@productname", SqlDbType.NVarChar),
					new SqlParameter("@productxinghao", SqlDbType.NText),
					new SqlParameter("@productjiage", SqlDbType.Decimal),
					new SqlParameter("@productcount", SqlDbType.BigInt),
					new SqlParameter("@productmoney", SqlDbType.Decimal),
					new SqlParameter("@remark", SqlDbType.NVarChar),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@orderdate", SqlDbType.DateTime),
					new SqlParameter("@ischeck", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int),
					new SqlParameter("@book_charge", SqlDbType.Decimal),
					new SqlParameter("@book_reply", SqlDbType.NVarChar),
					new SqlParameter("@orderID", SqlDbType.NVarChar),
					new SqlParameter("@book_classid", SqlDbType.BigInt),
					new SqlParameter("@mobile", SqlDbType.NVarChar),
					new SqlParameter("@fromUserID", SqlDbType.BigInt),
					new SqlParameter("@fromLinkID", SqlDbType.BigInt),
					new SqlParameter("@kuaidiName", SqlDbType.NVarChar),
                    new SqlParameter("@kuaidiNum", SqlDbType.NVarChar)
            };
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.nickname;
			parameters[4].Value = model.productid;
			parameters[5].Value = model.productname;
			parameters[6].Value = model.productxinghao;
			parameters[7].Value = model.productjiage;
			parameters[8].Value = model.productcount;
			parameters[9].Value = model.productmoney;
			parameters[10].Value = model.remark;
			parameters[11].Value = model.state;
			parameters[12].Value = model.orderdate;
			parameters[13].Value = model.ischeck;
			parameters[14].Value = model.HangBiaoShi;
			parameters[15].Value = model.book_charge;
			parameters[16].Value = model.book_reply;
			parameters[17].Value = model.orderID;
			parameters[18].Value = model.book_classid;
			parameters[19].Value = model.mobile;
			parameters[20].Value = model.fromUserID;
			parameters[21].Value = model.fromLinkID;
			parameters[22].Value = model.kuaidiName;
            parameters[23].Value = model.kuaidiNum;

            // The result of ExecuteNonQuery is discarded, so the caller gets no signal whether a
            // row matched.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes the row by id alone, whatever its site; a missing id deletes nothing and
			// raises no error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_shopOrder ");
            strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);		}
		public void Delete(long siteid,long id)
		{
			
			// Same delete restricted to one site: an id that belongs to another siteid matches no
			// row, so nothing is removed.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_shopOrder ");
			strSql.Append(" where siteid=@siteid and id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = siteid;
			parameters[1].Value = id;

            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_shopOrder_Model GetModel(long id)
		{
			
			// Loads one order by id and returns null when no row matches, so callers must check
			// for null before using the result.
			StringBuilder strSql=new StringBuilder();
			// Unlike GetModelFormOrderID, this select includes payTime, and the row's
			// productxinghao JSON is also turned into shoplistBuy below.
			strSql.Append("select  top 1 id,siteid,userid,nickname,productid,productname,productxinghao,productjiage,productcount,productmoney,remark,state,orderdate,ischeck,HangBiaoShi,book_charge,book_reply,orderID,payState,payTime,book_classid,mobile,fromUserID,fromLinkID,kuaidiName,kuaidiNum from wap_shopOrder ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)
			};
			parameters[0].Value = id;

			BralaRia.ClassManager.Model.wap_shopOrder_Model model=new BralaRia.ClassManager.Model.wap_shopOrder_Model();
            // With top 1 and the id filter, Tables[0] holds zero or one row.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column turns into an empty string through ToString(), so each != "" test
				// skips NULLs and leaves the model property at its initial value instead of
				// letting long.Parse throw on "".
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
				// String columns are copied without a test; a NULL becomes "" rather than null.
				model.nickname=ds.Tables[0].Rows[0]["nickname"].ToString();
				if(ds.Tables[0].Rows[0]["productid"].ToString()!="")
				{
					model.productid=long.Parse(ds.Tables[0].Rows[0]["productid"].ToString());
				}
				model.productname=ds.Tables[0].Rows[0]["productname"].ToString();
				// productxinghao is kept as raw text here and parsed again into shoplistBuy
				// further down.
				model.productxinghao=ds.Tables[0].Rows[0]["productxinghao"].ToString();
				if(ds.Tables[0].Rows[0]["productjiage"].ToString()!="")
				{
					model.productjiage=decimal.Parse(ds.Tables[0].Rows[0]["productjiage"].ToString());
				}
				if(ds.Tables[0].Rows[0]["productcount"].ToString()!="")
				{
					model.productcount=long.Parse(ds.Tables[0].Rows[0]["productcount"].ToString());
				}
				if(ds.Tables[0].Rows[0]["productmoney"].ToString()!="")
				{
					model.productmoney=decimal.Parse(ds.Tables[0].Rows[0]["productmoney"].ToString());
				}
				model.remark=ds.Tables[0].Rows[0]["remark"].ToString();
				if(ds.Tables[0].Rows[0]["state"].ToString()!="")
				{
					model.state=long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
				}
				if(ds.Tables[0].Rows[0]["orderdate"].ToString()!="")
				{
					// DateTime.Parse reads text produced by ToString() with the current culture,
					// so the round trip relies on the thread culture being the same for both
					// calls.
					model.orderdate=DateTime.Parse(ds.Tables[0].Rows[0]["orderdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["ischeck"].ToString()!="")
				{
					model.ischeck=long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_charge"].ToString()!="")
				{
					model.book_charge=decimal.Parse(ds.Tables[0].Rows[0]["book_charge"].ToString());
				}
				model.book_reply=ds.Tables[0].Rows[0]["book_reply"].ToString();
				model.orderID=ds.Tables[0].Rows[0]["orderID"].ToString();
                model.payState = ds.Tables[0].Rows[0]["payState"].ToString();
                // payTime is left at its initial value when the column is NULL, for example on an
                // order not yet paid.
                if (ds.Tables[0].Rows[0]["payTime"].ToString() != "")
				{
					model.payTime=DateTime.Parse(ds.Tables[0].Rows[0]["payTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["book_classid"].ToString()!="")
				{
					model.book_classid=long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
				}
				model.mobile=ds.Tables[0].Rows[0]["mobile"].ToString();
				if(ds.Tables[0].Rows[0]["fromUserID"].ToString()!="")
				{
					model.fromUserID=long.Parse(ds.Tables[0].Rows[0]["fromUserID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["fromLinkID"].ToString()!="")
				{
					model.fromLinkID=long.Parse(ds.Tables[0].Rows[0]["fromLinkID"].ToString());
				}
				model.kuaidiName=ds.Tables[0].Rows[0]["kuaidiName"].ToString();
                model.kuaidiNum = ds.Tables[0].Rows[0]["kuaidiNum"].ToString();
                // productxinghao holds the JSON list of purchased items; it is parsed into
                // shoplistBuy here.
                try
                {
                    // model.productxinghao was set from ToString() above, so it is never null at
                    // this point.
                    model.shoplistBuy = JsonConvert.DeserializeObject<List<BralaRia.ClassManager.Model.wap_shoplistBuy_Model>>(model.productxinghao.ToString());
                }
                catch (Exception ex)
                {
                    // 如果发生异常，将其捕获并处理错误
                    model.shoplistBuy = null;
                    // A parse failure is caught, shoplistBuy is set to null and the message and
                    // stack trace go to the console; the method still returns the rest of the
                    // model, so callers must check shoplistBuy for null separately.
                    Console.WriteLine("发生异常: " + ex.Message);
                    Console.WriteLine("堆栈跟踪: " + ex.StackTrace);
                }
                return model;
			}
			else
			{
				// No matching row gives null, not an empty model.
				return null;
			}
		}
        /// <summary>
        /// Looks up the first order whose orderID equals the given text; if several rows share an
        /// orderID, top 1 without ORDER BY leaves the choice of row to SQL Server.
        /// </summary>
        public BralaRia.ClassManager.Model.wap_shopOrder_Model GetModelFormOrderID(string orderID)
        {

            StringBuilder strSql = new StringBuilder();
            // This column list omits payTime and the method never deserializes productxinghao, so
            // the returned model has neither payTime nor shoplistBuy filled in.
            strSql.Append("select  top 1 id,siteid,userid,nickname,productid,productname,productxinghao,productjiage,productcount,productmoney,remark,state,orderdate,ischeck,HangBiaoShi,book_charge,book_reply,orderID,book_classid,payState,mobile,fromUserID,fromLinkID,kuaidiName,kuaidiNum from wap_shopOrder ");
            strSql.Append(" where orderID=@orderID ");
            SqlParameter[] parameters = {
					new SqlParameter("@orderID", SqlDbType.NVarChar)
			};
            parameters[0].Value = orderID;

            BralaRia.ClassManager.Model.wap_shopOrder_Model model = new BralaRia.ClassManager.Model.wap_shopOrder_Model();
            // Same NULL handling as GetModel: ToString() turns NULL into "" and the != "" tests
            // skip it, leaving initial values.
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows[0]["id"].ToString() != "")
                {
                    model.id = long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
                }
                if (ds.Tables[0].Rows[0]["siteid"].ToString() != "")
                {
                    model.siteid = long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
                }
                if (ds.Tables[0].Rows[0]["userid"].ToString() != "")
                {
                    model.userid = long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
                }
                model.nickname = ds.Tables[0].Rows[0]["nickname"].ToString();
                if (ds.Tables[0].Rows[0]["productid"].ToString() != "")
                {
                    model.productid = long.Parse(ds.Tables[0].Rows[0]["productid"].ToString());
                }
                model.productname = ds.Tables[0].Rows[0]["productname"].ToString();
                model.productxinghao = ds.Tables[0].Rows[0]["productxinghao"].ToString();
                if (ds.Tables[0].Rows[0]["productjiage"].ToString() != "")
                {
                    model.productjiage = decimal.Parse(ds.Tables[0].Rows[0]["productjiage"].ToString());
                }
                if (ds.Tables[0].Rows[0]["productcount"].ToString() != "")
                {
                    model.productcount = long.Parse(ds.Tables[0].Rows[0]["productcount"].ToString());
                }
                if (ds.Tables[0].Rows[0]["productmoney"].ToString() != "")
                {
                    model.productmoney = decimal.Parse(ds.Tables[0].Rows[0]["productmoney"].ToString());
                }
                model.remark = ds.Tables[0].Rows[0]["remark"].ToString();
                if (ds.Tables[0].Rows[0]["state"].ToString() != "")
                {
                    model.state = long.Parse(ds.Tables[0].Rows[0]["state"].ToString());
                }
                if (ds.Tables[0].Rows[0]["orderdate"].ToString() != "")
                {
                    model.orderdate = DateTime.Parse(ds.Tables[0].Rows[0]["orderdate"].ToString());
                }
                if (ds.Tables[0].Rows[0]["ischeck"].ToString() != "")
                {
                    model.ischeck = long.Parse(ds.Tables[0].Rows[0]["ischeck"].ToString());
                }
                if (ds.Tables[0].Rows[0]["HangBiaoShi"].ToString() != "")
                {
                    model.HangBiaoShi = long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
                }
                if (ds.Tables[0].Rows[0]["book_charge"].ToString() != "")
                {
                    model.book_charge = decimal.Parse(ds.Tables[0].Rows[0]["book_charge"].ToString());
                }
                model.book_reply = ds.Tables[0].Rows[0]["book_reply"].ToString();
                model.orderID = ds.Tables[0].Rows[0]["orderID"].ToString();
                if (ds.Tables[0].Rows[0]["book_classid"].ToString() != "")
                {
                    model.book_classid = long.Parse(ds.Tables[0].Rows[0]["book_classid"].ToString());
                }
                // payState is copied as text with no test, so NULL yields "".
                model.payState = ds.Tables[0].Rows[0]["payState"].ToString();
                model.mobile = ds.Tables[0].Rows[0]["mobile"].ToString();
                if (ds.Tables[0].Rows[0]["fromUserID"].ToString() != "")
                {
                    model.fromUserID = long.Parse(ds.Tables[0].Rows[0]["fromUserID"].ToString());
                }
                if (ds.Tables[0].Rows[0]["fromLinkID"].ToString() != "")
                {
                    model.fromLinkID = long.Parse(ds.Tables[0].Rows[0]["fromLinkID"].ToString());
                }
                model.kuaidiName = ds.Tables[0].Rows[0]["kuaidiName"].ToString();
                model.kuaidiNum = ds.Tables[0].Rows[0]["kuaidiNum"].ToString();
                return model;
            }
            else
            {
                // No order with that orderID gives null.
                return null;
            }
        }
        /// <summary>
        /// 获得数据总数
        /// </summary>
        public int GetListCount(string strWhere)
        {
            // Returns the number of rows matching strWhere, which is inserted verbatim after "
            // where "; for example "siteid=3 and state=1" gives "select count(*) FROM
            // wap_shopOrder  where siteid=3 and state=1", and an empty or blank string counts the
            // whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*)");
            strSql.Append(" FROM wap_shopOrder ");
            // strWhere must not be null because Trim() is called on it; the same holds for every
            // method here that builds its SQL text from strWhere.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // count(*) always returns one row, so the scalar is the count; int.Parse on its text
            // gives the result.
            return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString()).ToString());
        }
        public decimal GetListCount_Money(string strWhere)
        {
            // Sums productmoney over matching rows; SUM over no rows, or over only NULL values,
            // returns NULL, which ToString() turns into "", so count stays 0 in that case.
            StringBuilder strSql = new StringBuilder();
            decimal count = 0;
            strSql.Append("select sum(productmoney) as count");
            strSql.Append(" FROM wap_shopOrder ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // The aggregate yields a single row, so the loop runs once; were there more rows,
                // the last one's value would win.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    if (dr["count"].ToString() != "")
                    {
                        count = decimal.Parse(dr["count"].ToString());
                    }
                }
                return count;
            }
            else
            {
                // Reached only when the dataset is null or has no table or no row.
                return decimal.Zero;
            }
        }
        public long GetListCount_state(string strWhere)
        {
            // count(id) counts matching rows whose id is not NULL; the value comes back in column
            // num, which the loop below reads.
            StringBuilder strSql = new StringBuilder();
            long count = 0;
            strSql.Append("select count(id) as num");
            strSql.Append(" FROM wap_shopOrder ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // count() always returns a number, so this test guards only against an empty
                    // text value and count normally takes the query result.
                    if (dr["num"].ToString() != "")
                    {
                        count = long.Parse(dr["num"].ToString());
                    }
                }
                return count;
            }
            else
            {
                return 0;
            }

        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // Returns all matching rows with the listed columns; payState and payTime are not
            // among them, so reading those columns from this result makes the DataRow indexer
            // throw ArgumentException.
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select id,siteid,userid,nickname,productid,productname,productxinghao,productjiage,productcount,productmoney,remark,state,orderdate,ischeck,HangBiaoShi,book_charge,book_reply,orderID,book_classid,mobile,fromUserID,fromLinkID,kuaidiName,kuaidiNum ");
			strSql.Append(" FROM wap_shopOrder ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Builds a select with optional TOP and ORDER BY; for example Top 10, strWhere
			// "siteid=3" and filedOrder "id desc" give "select  top 10 id,... FROM wap_shopOrder
			// where siteid=3 order by id desc", while Top 0 or below drops the TOP clause and
			// returns every match.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,userid,nickname,productid,productname,productxinghao,productjiage,productcount,productmoney,remark,state,orderdate,ischeck,HangBiaoShi,book_charge,book_reply,orderID,book_classid,mobile,fromUserID,fromLinkID,kuaidiName,kuaidiNum ");
			strSql.Append(" FROM wap_shopOrder ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended verbatim and must be a valid ORDER BY list and not null; left
			// blank, the row order, and with Top also which rows are returned, is not defined.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
            return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text,strSql.ToString());
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			// Hands paging to the stored procedure UP_GetRecordByPage; inside the exec text the
			// arguments are positional, so their order in this string, not in the parameter array,
			// decides which procedure argument each value fills.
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
			// Table and field names are fixed here: the procedure always receives wap_shopOrder
			// and hangbiaoshi.
			parameters[0].Value = "wap_shopOrder";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0, and OrderType travels as a bit parameter.
			parameters[4].Value = 0;
			parameters[5].Value = OrderType;
			// strWhere is passed as a parameter value rather than appended to the SQL text here,
			// so this overload does not call Trim() on it.
			parameters[6].Value = strWhere;	
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
		}


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, 
            int TotalCount, int OrderType)
        {
            // Paged query through UP_GetRecordByPageOrder in which the caller chooses the shown
            // columns (ShowFldName) and the sort field (OrderfldName) and supplies TotalCount;
            // StatfldName is always sent as an empty string and IsReCount as 0.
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
            parameters[0].Value = "wap_shopOrder";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The columns present in the returned DataSet depend on ShowFldName.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shopOrder_Model> GetListVo(long PageSize, long PageIndex, 
            string strWhere, string ShowFldName, string OrderfldName, long TotalCount, int OrderType)
        {
            // Same procedure call as the previous GetList overload, but each returned row is
            // mapped into a model; PageSize, PageIndex and TotalCount arrive as long while their
            // parameters are declared Int.
            StringBuilder strSql = new StringBuilder();

            List<BralaRia.ClassManager.Model.wap_shopOrder_Model> reVoList = new List<BralaRia.ClassManager.Model.wap_shopOrder_Model>();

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
            parameters[0].Value = "wap_shopOrder";
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;

             // The exec order of arguments must match the procedure signature, as in the overloads
             // above.
             DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);

             // With no result set or no rows the method returns null instead of an empty list, so
             // callers must check for null.
             if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
             {
                 foreach (DataRow dr in ds.Tables[0].Rows)
                 {
                     // ShowFldName must select every column read below, including payState and
                     // payTime; a missing column makes the DataRow indexer throw
                     // ArgumentException.
                     BralaRia.ClassManager.Model.wap_shopOrder_Model model = new BralaRia.ClassManager.Model.wap_shopOrder_Model();

                     // id, siteid, userid, productid, productcount, state and orderdate are parsed
                     // without an empty-string test, so a NULL in any of them makes long.Parse or
                     // DateTime.Parse throw FormatException and the whole page is lost; the other
                     // numeric and date columns are guarded as in GetModel.
                     model.id = long.Parse(dr["id"].ToString());
                     model.siteid = long.Parse(dr["siteid"].ToString());
                     model.userid = long.Parse(dr["userid"].ToString());
                     model.nickname = dr["nickname"].ToString();
                     model.productid = long.Parse(dr["productid"].ToString());
                     model.productname = dr["productname"].ToString();
                     model.productxinghao = dr["productxinghao"].ToString();
                     if (dr["productjiage"].ToString() != "")
                     {
                         model.productjiage = decimal.Parse(dr["productjiage"].ToString());
                     }
                     model.productcount = long.Parse(dr["productcount"].ToString());
                     if (dr["productmoney"].ToString() != "")
                     {
                         model.productmoney = decimal.Parse(dr["productmoney"].ToString());
                     }
                     model.remark = dr["remark"].ToString();
                     model.state = long.Parse(dr["state"].ToString());
                     model.orderdate = DateTime.Parse(dr["orderdate"].ToString());
                     if (dr["book_charge"].ToString() != "")
                     {
                         model.book_charge = decimal.Parse(dr["book_charge"].ToString());
                     }
                     model.book_reply = dr["book_reply"].ToString();
                     model.orderID = dr["orderID"].ToString();
                     // payState is copied as text, so NULL gives "".
                     model.payState = dr["payState"].ToString();
                     if (dr["payTime"].ToString() != "")
                     {
                         model.payTime = DateTime.Parse(dr["payTime"].ToString());
                     }
                     if (dr["ischeck"].ToString() != "")
                     {
                         model.ischeck = long.Parse(dr["ischeck"].ToString());
                     }
                     if (dr["book_classid"].ToString() != "")
                     {
                         model.book_classid = long.Parse(dr["book_classid"].ToString());
                     }

                     model.mobile = dr["mobile"].ToString();
                     if (dr["fromUserID"].ToString() != "")
                     {
                         model.fromUserID = long.Parse(dr["fromUserID"].ToString());
                     }
                     if (dr["fromLinkID"].ToString() != "")
                     {
                         model.fromLinkID = long.Parse(dr["fromLinkID"].ToString());
                     }
                     model.kuaidiName = dr["kuaidiName"].ToString();
                     model.kuaidiNum = dr["kuaidiNum"].ToString();
                     // Same JSON handling as GetModel: invalid productxinghao leaves this row's
                     // shoplistBuy null and the loop goes on with the next row.
                     try
                     {
                         model.shoplistBuy =  JsonConvert.DeserializeObject<List<BralaRia.ClassManager.Model.wap_shoplistBuy_Model>>(model.productxinghao.ToString());
                     }
                     catch (Exception ex)
                     {
                         // 如果发生异常，将其捕获并处理错误
                         model.shoplistBuy = null;
                         Console.WriteLine("发生异常: " + ex.Message);
                         Console.WriteLine("堆栈跟踪: " + ex.StackTrace);
                     }

                     // Rows are added in the order the procedure returned them.
                     reVoList.Add(model);
                 }
                 return reVoList;
             }
             else
             {
                 return null;
             }
        }
        /// <summary>
        /// Picks a random sample of distinct products ordered on one site. With showMAX 5 the inner
        /// query takes 10 rows in random order (ORDER BY newID() gives a new order on each call),
        /// the outer DISTINCT drops repeats of the same productname, productid and book_classid,
        /// and the loop below keeps at most 6 of what remains, fewer if DISTINCT left fewer.
        /// </summary>
        public List<BralaRia.ClassManager.Model.wap_shopOrder_Model> GetListVo_Bought(long showMAX,long NotProductID,long siteid)
        {
            StringBuilder strSql = new StringBuilder();

            List<BralaRia.ClassManager.Model.wap_shopOrder_Model> reVoList = new List<BralaRia.ClassManager.Model.wap_shopOrder_Model>();

            // siteid, NotProductID and showMAX*2 are long values formatted straight into the SQL
            // text; NotProductID is compared with the id column of the order rows.
            strSql.Append("select distinct productname, productid,book_classid from (select top " + (showMAX*2).ToString() + " productname, productid,book_classid from wap_shoporder where siteid =" + siteid.ToString() + " and id<>" + NotProductID.ToString() + " order by newID()) a");
          

            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // i counts the rows already added to the list.
                int i = 0;
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BralaRia.ClassManager.Model.wap_shopOrder_Model model = new BralaRia.ClassManager.Model.wap_shopOrder_Model();
                    i = i + 1;
                    
                    model.productid = long.Parse(dr["productid"].ToString());
                    model.productname = dr["productname"].ToString();
                    if (dr["book_classid"].ToString() != "")
                    {
                        model.book_classid = long.Parse(dr["book_classid"].ToString());
                    }
                 
                    reVoList.Add(model);
                    // The test runs after Add, so with showMAX 5 the break fires only after the
                    // sixth row has been added.
                    if (i > showMAX)
                    {
                        break;
                    }
                }
                // Only productid, productname and book_classid are set on these models; every
                // other field keeps its initial value.
                return reVoList;
            }
            else
            {
                // Null when the query returned no rows.
                return null;
            }
        }




        /// <summary>
        /// 更新购物车
        /// </summary>
        public void UpdateJson(string userid,string  orderid,string json)
        {

            // Replaces only the productxinghao JSON on every row matching both userid and orderid;
            // GetModel and GetListVo parse that column as a list of wap_shoplistBuy_Model, so json
            // must have that shape or those methods leave shoplistBuy null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update wap_shopOrder set ");
            strSql.Append("productxinghao=@productxinghao");
            strSql.Append(" where userid=@userid and orderid=@orderid  ");
            SqlParameter[] parameters = {
					new SqlParameter("@productxinghao", SqlDbType.NText),
                    new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@orderID", SqlDbType.NVarChar)
            };
            parameters[0].Value = json;
            // userid arrives as a string but the parameter is BigInt, so text that is not a number
            // fails when the command executes.
            parameters[1].Value = userid;
            parameters[2].Value = orderid;

            // The result is discarded: if no row matches, nothing changes and no error is raised.
            DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
    }
}
