/*
 * Reads and writes rows of the user_Info table, keyed by the pair userid and siteid, on the
 * database reached through the connection string resolved when the object is built. Add, Update
 * and Delete bind every value as a typed SqlParameter and run the statement through
 * DbHelperSQL.ExecuteNonQuery without returning a result. GetModel maps one row back into a
 * user_Info_Model, and GetListCount and the first two GetList overloads splice a caller-supplied
 * filter into plain select text. The last two GetList overloads delegate paging to stored
 * procedures, passing the table name and field names as parameters. Every method reads _ConnStr,
 * so the constructor must run first; no other state is kept between calls.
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
	/// 数据访问类:user_Info
	/// </summary>
	public class user_Info_DAL
	{
		/// <summary>
		/// Holds the instance name used to look up the connection string; the constructor assigns
		/// it before any query runs.
		/// </summary>
		private string _InstanceName = "ralnedexWAP_Check";	
		/// <summary>
		/// Connection string shared by every query method; empty until the constructor fills it.
		/// </summary>
		private string _ConnStr = "";
		
		public user_Info_DAL(string InstanceName)
		{	
            _InstanceName = InstanceName;
			// The connection string is resolved once here, so a change to the configured instance
			// takes effect only for objects built afterwards.
			_ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
		}

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(user_Info_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into user_Info(");
			// The column list and the values list below must name the same 36 columns; the values
			// are matched by parameter name, so the two lists may differ in order but not in
			// membership.
			strSql.Append("userid,siteid,purpost,name,sex,age,CM,KG,city,birthday,nation,star,blood,education,profession,monthpay,religion,love,nature,looks,marriage,QQ,Email,speciality,condition,aphorism,loveClothes,loveStar,loveAnimal,loveFood,loveColor,loveMusic,other,bgimage,ding,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@userid,@siteid,@purpost,@name,@sex,@age,@CM,@KG,@city,@birthday,@nation,@star,@blood,@education,@profession,@monthpay,@religion,@love,@nature,@looks,@marriage,@QQ,@Email,@speciality,@condition,@aphorism,@loveClothes,@loveStar,@loveAnimal,@loveFood,@loveColor,@loveMusic,@other,@bgimage,@ding,@HangBiaoShi)");

			// Array position matters here: the assignments that follow fill parameters by index,
			// so index 0 must stay userid and index 35 HangBiaoShi, and inserting a parameter in
			// the middle shifts every later assignment onto the wrong column.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@purpost", SqlDbType.NText),
					new SqlParameter("@name", SqlDbType.NText),
					new SqlParameter("@sex", SqlDbType.NText),
					new SqlParameter("@age", SqlDbType.NText),
					new SqlParameter("@CM", SqlDbType.NText),
					new SqlParameter("@KG", SqlDbType.NText),
					new SqlParameter("@city", SqlDbType.NText),
					new SqlParameter("@birthday", SqlDbType.NText),
					new SqlParameter("@nation", SqlDbType.NText),
					new SqlParameter("@star", SqlDbType.NText),
					new SqlParameter("@blood", SqlDbType.NText),
					new SqlParameter("@education", SqlDbType.NText),
					new SqlParameter("@profession", SqlDbType.NText),
					new SqlParameter("@monthpay", SqlDbType.NText),
					new SqlParameter("@religion", SqlDbType.NText),
					new SqlParameter("@love", SqlDbType.NText),
					new SqlParameter("@nature", SqlDbType.NText),
					new SqlParameter("@looks", SqlDbType.NText),
					new SqlParameter("@marriage", SqlDbType.NText),
					new SqlParameter("@QQ", SqlDbType.NText),
					new SqlParameter("@Email", SqlDbType.NText),
					new SqlParameter("@speciality", SqlDbType.NText),
					new SqlParameter("@condition", SqlDbType.NText),
					new SqlParameter("@aphorism", SqlDbType.NText),
					new SqlParameter("@loveClothes", SqlDbType.NText),
					new SqlParameter("@loveStar", SqlDbType.NText),
					new SqlParameter("@loveAnimal", SqlDbType.NText),
					new SqlParameter("@loveFood", SqlDbType.NText),
					new SqlParameter("@loveColor", SqlDbType.NText),
					new SqlParameter("@loveMusic", SqlDbType.NText),
					new SqlParameter("@other", SqlDbType.NText),
					new SqlParameter("@bgimage", SqlDbType.NVarChar),
					new SqlParameter("@ding", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Each model property goes into the parameter at the same position as its column in
			// the list above, so the values are sent typed rather than formatted into the SQL
			// text.
			parameters[0].Value = model.userid;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.purpost;
			parameters[3].Value = model.name;
			parameters[4].Value = model.sex;
			parameters[5].Value = model.age;
			parameters[6].Value = model.CM;
			parameters[7].Value = model.KG;
			parameters[8].Value = model.city;
			parameters[9].Value = model.birthday;
			parameters[10].Value = model.nation;
			parameters[11].Value = model.star;
			parameters[12].Value = model.blood;
			parameters[13].Value = model.education;
			parameters[14].Value = model.profession;
			parameters[15].Value = model.monthpay;
			parameters[16].Value = model.religion;
			parameters[17].Value = model.love;
			parameters[18].Value = model.nature;
			parameters[19].Value = model.looks;
			parameters[20].Value = model.marriage;
			parameters[21].Value = model.QQ;
			parameters[22].Value = model.Email;
			parameters[23].Value = model.speciality;
			parameters[24].Value = model.condition;
			parameters[25].Value = model.aphorism;
			parameters[26].Value = model.loveClothes;
			parameters[27].Value = model.loveStar;
			parameters[28].Value = model.loveAnimal;
			parameters[29].Value = model.loveFood;
			parameters[30].Value = model.loveColor;
			parameters[31].Value = model.loveMusic;
			parameters[32].Value = model.other;
			parameters[33].Value = model.bgimage;
			parameters[34].Value = model.ding;
			parameters[35].Value = model.HangBiaoShi;

			// The affected-row count is not returned, so a caller cannot tell from this method
			// whether the insert took place; failures surface only as exceptions from the helper.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
	
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(user_Info_Model model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every non-key column is overwritten, so a model field left at its default replaces
			// the stored value; callers wanting a partial change should load the row with GetModel
			// first.
			strSql.Append("update user_Info set ");
			strSql.Append("purpost=@purpost,");
			strSql.Append("name=@name,");
			strSql.Append("sex=@sex,");
			strSql.Append("age=@age,");
			strSql.Append("CM=@CM,");
			strSql.Append("KG=@KG,");
			strSql.Append("city=@city,");
			strSql.Append("birthday=@birthday,");
			strSql.Append("nation=@nation,");
			strSql.Append("star=@star,");
			strSql.Append("blood=@blood,");
			strSql.Append("education=@education,");
			strSql.Append("profession=@profession,");
			strSql.Append("monthpay=@monthpay,");
			strSql.Append("religion=@religion,");
			strSql.Append("love=@love,");
			strSql.Append("nature=@nature,");
			strSql.Append("looks=@looks,");
			strSql.Append("marriage=@marriage,");
			strSql.Append("QQ=@QQ,");
			strSql.Append("Email=@Email,");
			strSql.Append("speciality=@speciality,");
			strSql.Append("condition=@condition,");
			strSql.Append("aphorism=@aphorism,");
			strSql.Append("loveClothes=@loveClothes,");
			strSql.Append("loveStar=@loveStar,");
			strSql.Append("loveAnimal=@loveAnimal,");
			strSql.Append("loveFood=@loveFood,");
			strSql.Append("loveColor=@loveColor,");
			strSql.Append("loveMusic=@loveMusic,");
			strSql.Append("other=@other,");
			strSql.Append("bgimage=@bgimage,");
			strSql.Append("ding=@ding,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// userid and siteid appear only in the where clause, so this method cannot change a
			// row's key; a model whose key pair matches no row updates nothing and raises no
			// error.
			strSql.Append(" where userid=@userid and siteid=@siteid  ");

			// Same 36 parameters in the same order as in Add, so the index-based assignments below
			// line up with the names used in the set clause.
			SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@purpost", SqlDbType.NText),
					new SqlParameter("@name", SqlDbType.NText),
					new SqlParameter("@sex", SqlDbType.NText),
					new SqlParameter("@age", SqlDbType.NText),
					new SqlParameter("@CM", SqlDbType.NText),
					new SqlParameter("@KG", SqlDbType.NText),
					new SqlParameter("@city", SqlDbType.NText),
					new SqlParameter("@birthday", SqlDbType.NText),
					new SqlParameter("@nation", SqlDbType.NText),
					new SqlParameter("@star", SqlDbType.NText),
					new SqlParameter("@blood", SqlDbType.NText),
					new SqlParameter("@education", SqlDbType.NText),
					new SqlParameter("@profession", SqlDbType.NText),
					new SqlParameter("@monthpay", SqlDbType.NText),
					new SqlParameter("@religion", SqlDbType.NText),
					new SqlParameter("@love", SqlDbType.NText),
					new SqlParameter("@nature", SqlDbType.NText),
					new SqlParameter("@looks", SqlDbType.NText),
					new SqlParameter("@marriage", SqlDbType.NText),
					new SqlParameter("@QQ", SqlDbType.NText),
					new SqlParameter("@Email", SqlDbType.NText),
					new SqlParameter("@speciality", SqlDbType.NText),
					new SqlParameter("@condition", SqlDbType.NText),
					new SqlParameter("@aphorism", SqlDbType.NText),
					new SqlParameter("@loveClothes", SqlDbType.NText),
					new SqlParameter("@loveStar", SqlDbType.NText),
					new SqlParameter("@loveAnimal", SqlDbType.NText),
					new SqlParameter("@loveFood", SqlDbType.NText),
					new SqlParameter("@loveColor", SqlDbType.NText),
					new SqlParameter("@loveMusic", SqlDbType.NText),
					new SqlParameter("@other", SqlDbType.NText),
					new SqlParameter("@bgimage", SqlDbType.NVarChar),
					new SqlParameter("@ding", SqlDbType.BigInt),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			parameters[0].Value = model.userid;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.purpost;
			parameters[3].Value = model.name;
			parameters[4].Value = model.sex;
			parameters[5].Value = model.age;
			parameters[6].Value = model.CM;
			parameters[7].Value = model.KG;
			parameters[8].Value = model.city;
			parameters[9].Value = model.birthday;
			parameters[10].Value = model.nation;
			parameters[11].Value = model.star;
			parameters[12].Value = model.blood;
			parameters[13].Value = model.education;
			parameters[14].Value = model.profession;
			parameters[15].Value = model.monthpay;
			parameters[16].Value = model.religion;
			parameters[17].Value = model.love;
			parameters[18].Value = model.nature;
			parameters[19].Value = model.looks;
			parameters[20].Value = model.marriage;
			parameters[21].Value = model.QQ;
			parameters[22].Value = model.Email;
			parameters[23].Value = model.speciality;
			parameters[24].Value = model.condition;
			parameters[25].Value = model.aphorism;
			parameters[26].Value = model.loveClothes;
			parameters[27].Value = model.loveStar;
			parameters[28].Value = model.loveAnimal;
			parameters[29].Value = model.loveFood;
			parameters[30].Value = model.loveColor;
			parameters[31].Value = model.loveMusic;
			parameters[32].Value = model.other;
			parameters[33].Value = model.bgimage;
			parameters[34].Value = model.ding;
			parameters[35].Value = model.HangBiaoShi;

			// The row count is discarded here as well, so a missing row and a successful update
			// look the same to the caller.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long userid,long siteid)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from user_Info ");
			// Both key parts are required in the predicate; deleting by userid alone would remove
			// the user's row on every site.
			strSql.Append(" where userid=@userid and siteid=@siteid ");
				SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
			parameters[0].Value = userid;
			parameters[1].Value = siteid;

			// Deleting a key pair that does not exist completes without error because the
			// affected-row count is ignored.
			DbHelperSQL.ExecuteNonQuery(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}
	

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.user_Info_Model GetModel(long userid,long siteid)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 guarantees at most one row comes back even if the key pair were ever
			// duplicated, so the mapping below reads only Rows[0].
			strSql.Append("select  top 1 userid,siteid,purpost,name,sex,age,CM,KG,city,birthday,nation,star,blood,education,profession,monthpay,religion,love,nature,looks,marriage,QQ,Email,speciality,condition,aphorism,loveClothes,loveStar,loveAnimal,loveFood,loveColor,loveMusic,other,bgimage,ding,HangBiaoShi from user_Info ");
			strSql.Append(" where userid=@userid and siteid=@siteid ");
				SqlParameter[] parameters = {
					new SqlParameter("@userid", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt)			};
			parameters[0].Value = userid;
			parameters[1].Value = siteid;
			// The model is created before the query but handed back only when a row is found;
			// otherwise the method returns null.
			BralaRia.ClassManager.Model.user_Info_Model model=new BralaRia.ClassManager.Model.user_Info_Model();
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
			// An empty result table is the only case that yields null, so callers must check for
			// null before using the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database NULL turns into an empty string through ToString, so this check
				// leaves the numeric property at its default instead of letting long.Parse throw
				// on "".
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=long.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// Text columns are copied straight through ToString, so a NULL in any of them
				// becomes an empty string in the model, never null.
				model.purpost=ds.Tables[0].Rows[0]["purpost"].ToString();
				model.name=ds.Tables[0].Rows[0]["name"].ToString();
				model.sex=ds.Tables[0].Rows[0]["sex"].ToString();
				model.age=ds.Tables[0].Rows[0]["age"].ToString();
				model.CM=ds.Tables[0].Rows[0]["CM"].ToString();
				model.KG=ds.Tables[0].Rows[0]["KG"].ToString();
				model.city=ds.Tables[0].Rows[0]["city"].ToString();
				model.birthday=ds.Tables[0].Rows[0]["birthday"].ToString();
				model.nation=ds.Tables[0].Rows[0]["nation"].ToString();
				model.star=ds.Tables[0].Rows[0]["star"].ToString();
				model.blood=ds.Tables[0].Rows[0]["blood"].ToString();
				model.education=ds.Tables[0].Rows[0]["education"].ToString();
				model.profession=ds.Tables[0].Rows[0]["profession"].ToString();
				model.monthpay=ds.Tables[0].Rows[0]["monthpay"].ToString();
				model.religion=ds.Tables[0].Rows[0]["religion"].ToString();
				model.love=ds.Tables[0].Rows[0]["love"].ToString();
				model.nature=ds.Tables[0].Rows[0]["nature"].ToString();
				model.looks=ds.Tables[0].Rows[0]["looks"].ToString();
				model.marriage=ds.Tables[0].Rows[0]["marriage"].ToString();
				model.QQ=ds.Tables[0].Rows[0]["QQ"].ToString();
				model.Email=ds.Tables[0].Rows[0]["Email"].ToString();
				model.speciality=ds.Tables[0].Rows[0]["speciality"].ToString();
				model.condition=ds.Tables[0].Rows[0]["condition"].ToString();
				model.aphorism=ds.Tables[0].Rows[0]["aphorism"].ToString();
				model.loveClothes=ds.Tables[0].Rows[0]["loveClothes"].ToString();
				model.loveStar=ds.Tables[0].Rows[0]["loveStar"].ToString();
				model.loveAnimal=ds.Tables[0].Rows[0]["loveAnimal"].ToString();
				model.loveFood=ds.Tables[0].Rows[0]["loveFood"].ToString();
				model.loveColor=ds.Tables[0].Rows[0]["loveColor"].ToString();
				model.loveMusic=ds.Tables[0].Rows[0]["loveMusic"].ToString();
				model.other=ds.Tables[0].Rows[0]["other"].ToString();
				model.bgimage=ds.Tables[0].Rows[0]["bgimage"].ToString();
				// Same NULL guard as for the key columns; a non-empty value that is not a whole
				// number would still make long.Parse throw.
				if(ds.Tables[0].Rows[0]["ding"].ToString()!="")
				{
					model.ding=long.Parse(ds.Tables[0].Rows[0]["ding"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					// The value is parsed as long and assigned directly, so the model property
					// must be able to hold a long.
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				return model;
			}
			else
			{
				// Reached only when no row matches both userid and siteid.
				return null;
			}
		}

		/// <summary>
		/// 获得数据条数
		/// </summary>
		public int GetListCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM user_Info ");
			// strWhere must not be null, since Trim is called on it; an empty or all-blank string
			// means no filter and counts the whole table.
			if(strWhere.Trim()!="")
			{
				// strWhere is inserted as raw SQL after "where", so it must be a complete
				// predicate, for example "siteid=1 and sex='x'".
				strSql.Append(" where "+strWhere);
			}
			
			// count(*) comes back as a single scalar that is turned into text and parsed, so the
			// result is the number of matching rows, zero on an empty table.
			return int.Parse(DbHelperSQL.ExecuteScalar(_ConnStr, CommandType.Text, strSql.ToString()).ToString());
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Returns every column for every matching row with no limit or ordering, so on a large
			// table the whole result is loaded into the DataSet at once.
			strSql.Append("select userid,siteid,purpost,name,sex,age,CM,KG,city,birthday,nation,star,blood,education,profession,monthpay,religion,love,nature,looks,marriage,QQ,Email,speciality,condition,aphorism,loveClothes,loveStar,loveAnimal,loveFood,loveColor,loveMusic,other,bgimage,ding,HangBiaoShi ");
			strSql.Append(" FROM user_Info ");
			// As with GetListCount, a blank filter returns the whole table and a null filter
			// throws from Trim.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// Top of zero or less adds no top clause, so the query returns all matching rows; for
			// example Top 5 produces "select  top 5 userid,...".
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			// The leading space keeps the column list apart from the top clause, or from "select"
			// when no top clause is added.
			strSql.Append(" userid,siteid,purpost,name,sex,age,CM,KG,city,birthday,nation,star,blood,education,profession,monthpay,religion,love,nature,looks,marriage,QQ,Email,speciality,condition,aphorism,loveClothes,loveStar,loveAnimal,loveFood,loveColor,loveMusic,other,bgimage,ding,HangBiaoShi ");
			strSql.Append(" FROM user_Info ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is inserted raw after "order by", so it must be valid order-by text such
			// as "userid desc"; blank means the database chooses the order.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			// Traced example: Top 5, strWhere "siteid=1" and filedOrder "userid desc" send "select
			// top 5 userid,... FROM user_Info  where siteid=1 order by userid desc".
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Paging is done inside the stored procedure; this method only supplies its arguments
			// and returns whatever result sets it produces.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The table and field names are fixed here, so this overload always pages user_Info on
			// the hangbiaoshi field.
			parameters[0].Value = "user_Info";
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 from this method.
			parameters[4].Value = 0;
			// OrderType is bound as a bit, so the procedure receives only a true or false value
			// for it.
			parameters[5].Value = OrderType;
			// Unlike the plain GetList overloads, the filter is passed as a parameter value here
			// rather than spliced into this method's command text.
			parameters[6].Value = strWhere;	
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}

        /// <summary>
        /// Pages user_Info through a second stored procedure where the caller chooses the columns
        /// to show, the ordering field and an already known total row count.
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName, int TotalCount, int OrderType)
        {
            StringBuilder strSql = new StringBuilder();
            // Arguments are matched by position to the parameter names listed in this exec text,
            // so the order of this list and of the array below must stay in step.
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
            parameters[0].Value = "user_Info";
            // ShowFldName is sent as the fldName argument, so here that argument carries the
            // caller's column choice rather than a fixed key field.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            // StatfldName is always sent as an empty string from this method.
            parameters[3].Value = "";
            // TotalCount comes from the caller, so an earlier count, for example from
            // GetListCount, can be passed in alongside IsReCount 0.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // Returns the procedure's output as a DataSet; the shape of the tables depends on the
            // procedure and on the columns named in ShowFldName.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }

		#endregion  BasicMethod
	}
}
