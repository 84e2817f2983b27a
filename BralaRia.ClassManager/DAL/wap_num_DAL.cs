/*
 * Stores, reads and counts rows of the wap_num table in SQL Server, converting between table rows
 * and wap_num_Model objects. The constructor resolves a connection string once from an instance
 * name, and every method passes that string to DbHelperSQL. Add, Update, Delete, GetModel and
 * GetModelCount send fixed SQL text with typed SqlParameter values. GetListCount and the first two
 * GetList overloads instead append caller-written condition and ordering text to the SQL. The two
 * paging overloads hand the table name, page numbers and condition to stored procedures.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using BralaRia.ClassManager.ExUtility;
namespace BralaRia.ClassManager.DAL
{
	/// <summary>
	/// 数据访问类:wap_num
	/// </summary>
	public class wap_num_DAL
	{
        /// <summary>
        /// Instance name used to look up the connection string; the constructor always replaces
        /// this initial value with its argument before any query runs.
        /// </summary>
        private string _InstanceName = "ralnedexWAP_Check";
        /// <summary>
        /// Connection string shared by every method of the instance; it is set once in the
        /// constructor and never reassigned afterwards.
        /// </summary>
        private string _ConnStr = "";
        /// <summary>
        /// One instance is bound to one database: every later call uses the connection string
        /// resolved here, so a different database needs a new instance.
        /// </summary>
        public wap_num_DAL(string InstanceName)
        {
            _InstanceName = InstanceName;
            // The lookup happens once per instance, not per query, so the string is fixed for the
            // instance's whole lifetime.
            _ConnStr = BralaRia.ClassManager.PubConstant.GetConnectionString(_InstanceName);
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BralaRia.ClassManager.Model.wap_num_Model model)
		{
			// Builds one batch of two statements, the INSERT and then a SELECT of the new identity
			// value, so a single ExecuteScalar round trip both stores the row and returns its key.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into wap_num(");
			// The column list leaves out id, which the database generates; the other 56 columns
			// match the @ names in the VALUES list one for one and in the same order.
			strSql.Append("siteid,content,price,typeid,rank,n1,n2,n3,n4,n5,n6,n7,n8,n9,n10,n11,n12,n13,n14,n15,n16,n17,n18,n19,n20,n21,n22,n23,n24,n25,n26,n27,n28,n29,n30,n31,n32,n33,n34,n35,n36,n37,n38,n39,n40,n41,n42,n43,n44,n45,n46,n47,n48,n49,addtime,HangBiaoShi)");
			strSql.Append(" values (");
			strSql.Append("@siteid,@content,@price,@typeid,@rank,@n1,@n2,@n3,@n4,@n5,@n6,@n7,@n8,@n9,@n10,@n11,@n12,@n13,@n14,@n15,@n16,@n17,@n18,@n19,@n20,@n21,@n22,@n23,@n24,@n25,@n26,@n27,@n28,@n29,@n30,@n31,@n32,@n33,@n34,@n35,@n36,@n37,@n38,@n39,@n40,@n41,@n42,@n43,@n44,@n45,@n46,@n47,@n48,@n49,@addtime,@HangBiaoShi)");
			// @@IDENTITY yields the last identity value produced on this connection; ExecuteScalar
			// returns the first column of the first row, which is this value because the INSERT
			// itself returns no result set.
			strSql.Append(";select @@IDENTITY");
			// The array order is what the index assignments below rely on: index 0 is siteid, 1 is
			// content, 2 to 4 are price, typeid and rank, 5 to 53 are n1 to n49, 54 is addtime and
			// 55 is HangBiaoShi.
			SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@price", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@n1", SqlDbType.Int),
					new SqlParameter("@n2", SqlDbType.Int),
					new SqlParameter("@n3", SqlDbType.Int),
					new SqlParameter("@n4", SqlDbType.Int),
					new SqlParameter("@n5", SqlDbType.Int),
					new SqlParameter("@n6", SqlDbType.Int),
					new SqlParameter("@n7", SqlDbType.Int),
					new SqlParameter("@n8", SqlDbType.Int),
					new SqlParameter("@n9", SqlDbType.Int),
					new SqlParameter("@n10", SqlDbType.Int),
					new SqlParameter("@n11", SqlDbType.Int),
					new SqlParameter("@n12", SqlDbType.Int),
					new SqlParameter("@n13", SqlDbType.Int),
					new SqlParameter("@n14", SqlDbType.Int),
					new SqlParameter("@n15", SqlDbType.Int),
					new SqlParameter("@n16", SqlDbType.Int),
					new SqlParameter("@n17", SqlDbType.Int),
					new SqlParameter("@n18", SqlDbType.Int),
					new SqlParameter("@n19", SqlDbType.Int),
					new SqlParameter("@n20", SqlDbType.Int),
					new SqlParameter("@n21", SqlDbType.Int),
					new SqlParameter("@n22", SqlDbType.Int),
					new SqlParameter("@n23", SqlDbType.Int),
					new SqlParameter("@n24", SqlDbType.Int),
					new SqlParameter("@n25", SqlDbType.Int),
					new SqlParameter("@n26", SqlDbType.Int),
					new SqlParameter("@n27", SqlDbType.Int),
					new SqlParameter("@n28", SqlDbType.Int),
					new SqlParameter("@n29", SqlDbType.Int),
					new SqlParameter("@n30", SqlDbType.Int),
					new SqlParameter("@n31", SqlDbType.Int),
					new SqlParameter("@n32", SqlDbType.Int),
					new SqlParameter("@n33", SqlDbType.Int),
					new SqlParameter("@n34", SqlDbType.Int),
					new SqlParameter("@n35", SqlDbType.Int),
					new SqlParameter("@n36", SqlDbType.Int),
					new SqlParameter("@n37", SqlDbType.Int),
					new SqlParameter("@n38", SqlDbType.Int),
					new SqlParameter("@n39", SqlDbType.Int),
					new SqlParameter("@n40", SqlDbType.Int),
					new SqlParameter("@n41", SqlDbType.Int),
					new SqlParameter("@n42", SqlDbType.Int),
					new SqlParameter("@n43", SqlDbType.Int),
					new SqlParameter("@n44", SqlDbType.Int),
					new SqlParameter("@n45", SqlDbType.Int),
					new SqlParameter("@n46", SqlDbType.Int),
					new SqlParameter("@n47", SqlDbType.Int),
					new SqlParameter("@n48", SqlDbType.Int),
					new SqlParameter("@n49", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Each assignment must use the index of the matching parameter in the array above; SQL
			// Server binds by name, so a shifted index would silently put a value into the wrong
			// column.
			parameters[0].Value = model.siteid;
			parameters[1].Value = model.content;
			parameters[2].Value = model.price;
			parameters[3].Value = model.typeid;
			parameters[4].Value = model.rank;
			// Parameters n1 to n49 sit at indexes 5 to 53, so the field nK always goes to index K
			// + 4; for example n10 goes to index 14.
			parameters[5].Value = model.n1;
			parameters[6].Value = model.n2;
			parameters[7].Value = model.n3;
			parameters[8].Value = model.n4;
			parameters[9].Value = model.n5;
			parameters[10].Value = model.n6;
			parameters[11].Value = model.n7;
			parameters[12].Value = model.n8;
			parameters[13].Value = model.n9;
			parameters[14].Value = model.n10;
			parameters[15].Value = model.n11;
			parameters[16].Value = model.n12;
			parameters[17].Value = model.n13;
			parameters[18].Value = model.n14;
			parameters[19].Value = model.n15;
			parameters[20].Value = model.n16;
			parameters[21].Value = model.n17;
			parameters[22].Value = model.n18;
			parameters[23].Value = model.n19;
			parameters[24].Value = model.n20;
			parameters[25].Value = model.n21;
			parameters[26].Value = model.n22;
			parameters[27].Value = model.n23;
			parameters[28].Value = model.n24;
			parameters[29].Value = model.n25;
			parameters[30].Value = model.n26;
			parameters[31].Value = model.n27;
			parameters[32].Value = model.n28;
			parameters[33].Value = model.n29;
			parameters[34].Value = model.n30;
			parameters[35].Value = model.n31;
			parameters[36].Value = model.n32;
			parameters[37].Value = model.n33;
			parameters[38].Value = model.n34;
			parameters[39].Value = model.n35;
			parameters[40].Value = model.n36;
			parameters[41].Value = model.n37;
			parameters[42].Value = model.n38;
			parameters[43].Value = model.n39;
			parameters[44].Value = model.n40;
			parameters[45].Value = model.n41;
			parameters[46].Value = model.n42;
			parameters[47].Value = model.n43;
			parameters[48].Value = model.n44;
			parameters[49].Value = model.n45;
			parameters[50].Value = model.n46;
			parameters[51].Value = model.n47;
			parameters[52].Value = model.n48;
			parameters[53].Value = model.n49;
			// addtime is sent as a DateTime parameter, so no string formatting or culture is
			// involved on the way in.
			parameters[54].Value = model.addtime;
			parameters[55].Value = model.HangBiaoShi;

			// The scalar comes back from the trailing SELECT @@IDENTITY; the key column is read
			// back as an object and converted below.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
            // When the scalar is null the method does not throw but falls through to a fixed
            // return value.
            if (obj == null)
            {
                // A null scalar gives the caller 1 rather than a generated key.
                return 1;
            }
            else
            {
                // Convert.ToInt32 turns the returned identity value into an int; a key above
                // Int32.MaxValue (2147483647) makes this conversion throw OverflowException even
                // though the row is already inserted.
                return Convert.ToInt32(obj);
            }
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(BralaRia.ClassManager.Model.wap_num_Model model)
		{
			// Overwrites every stored column of the row whose id equals model.id, so any field
			// left at its default in the model replaces the stored value.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update wap_num set ");
			strSql.Append("siteid=@siteid,");
			strSql.Append("content=@content,");
			strSql.Append("price=@price,");
			strSql.Append("typeid=@typeid,");
			strSql.Append("rank=@rank,");
			strSql.Append("n1=@n1,");
			strSql.Append("n2=@n2,");
			strSql.Append("n3=@n3,");
			strSql.Append("n4=@n4,");
			strSql.Append("n5=@n5,");
			strSql.Append("n6=@n6,");
			strSql.Append("n7=@n7,");
			strSql.Append("n8=@n8,");
			strSql.Append("n9=@n9,");
			strSql.Append("n10=@n10,");
			strSql.Append("n11=@n11,");
			strSql.Append("n12=@n12,");
			strSql.Append("n13=@n13,");
			strSql.Append("n14=@n14,");
			strSql.Append("n15=@n15,");
			strSql.Append("n16=@n16,");
			strSql.Append("n17=@n17,");
			strSql.Append("n18=@n18,");
			strSql.Append("n19=@n19,");
			strSql.Append("n20=@n20,");
			strSql.Append("n21=@n21,");
			strSql.Append("n22=@n22,");
			strSql.Append("n23=@n23,");
			strSql.Append("n24=@n24,");
			strSql.Append("n25=@n25,");
			strSql.Append("n26=@n26,");
			strSql.Append("n27=@n27,");
			strSql.Append("n28=@n28,");
			strSql.Append("n29=@n29,");
			strSql.Append("n30=@n30,");
			strSql.Append("n31=@n31,");
			strSql.Append("n32=@n32,");
			strSql.Append("n33=@n33,");
			strSql.Append("n34=@n34,");
			strSql.Append("n35=@n35,");
			strSql.Append("n36=@n36,");
			strSql.Append("n37=@n37,");
			strSql.Append("n38=@n38,");
			strSql.Append("n39=@n39,");
			strSql.Append("n40=@n40,");
			strSql.Append("n41=@n41,");
			strSql.Append("n42=@n42,");
			strSql.Append("n43=@n43,");
			strSql.Append("n44=@n44,");
			strSql.Append("n45=@n45,");
			strSql.Append("n46=@n46,");
			strSql.Append("n47=@n47,");
			strSql.Append("n48=@n48,");
			strSql.Append("n49=@n49,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("HangBiaoShi=@HangBiaoShi");
			// With no matching id the UPDATE changes zero rows and the method still returns
			// normally, because the affected-row count from ExecuteNonQuery is discarded.
			strSql.Append(" where id=@id  ");
			// Unlike Add, @id is first here, so every other parameter sits one index higher than
			// in Add: siteid is 1, n1 is 6 and HangBiaoShi is 56.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt),
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@content", SqlDbType.NVarChar),
					new SqlParameter("@price", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt),
					new SqlParameter("@rank", SqlDbType.BigInt),
					new SqlParameter("@n1", SqlDbType.Int),
					new SqlParameter("@n2", SqlDbType.Int),
					new SqlParameter("@n3", SqlDbType.Int),
					new SqlParameter("@n4", SqlDbType.Int),
					new SqlParameter("@n5", SqlDbType.Int),
					new SqlParameter("@n6", SqlDbType.Int),
					new SqlParameter("@n7", SqlDbType.Int),
					new SqlParameter("@n8", SqlDbType.Int),
					new SqlParameter("@n9", SqlDbType.Int),
					new SqlParameter("@n10", SqlDbType.Int),
					new SqlParameter("@n11", SqlDbType.Int),
					new SqlParameter("@n12", SqlDbType.Int),
					new SqlParameter("@n13", SqlDbType.Int),
					new SqlParameter("@n14", SqlDbType.Int),
					new SqlParameter("@n15", SqlDbType.Int),
					new SqlParameter("@n16", SqlDbType.Int),
					new SqlParameter("@n17", SqlDbType.Int),
					new SqlParameter("@n18", SqlDbType.Int),
					new SqlParameter("@n19", SqlDbType.Int),
					new SqlParameter("@n20", SqlDbType.Int),
					new SqlParameter("@n21", SqlDbType.Int),
					new SqlParameter("@n22", SqlDbType.Int),
					new SqlParameter("@n23", SqlDbType.Int),
					new SqlParameter("@n24", SqlDbType.Int),
					new SqlParameter("@n25", SqlDbType.Int),
					new SqlParameter("@n26", SqlDbType.Int),
					new SqlParameter("@n27", SqlDbType.Int),
					new SqlParameter("@n28", SqlDbType.Int),
					new SqlParameter("@n29", SqlDbType.Int),
					new SqlParameter("@n30", SqlDbType.Int),
					new SqlParameter("@n31", SqlDbType.Int),
					new SqlParameter("@n32", SqlDbType.Int),
					new SqlParameter("@n33", SqlDbType.Int),
					new SqlParameter("@n34", SqlDbType.Int),
					new SqlParameter("@n35", SqlDbType.Int),
					new SqlParameter("@n36", SqlDbType.Int),
					new SqlParameter("@n37", SqlDbType.Int),
					new SqlParameter("@n38", SqlDbType.Int),
					new SqlParameter("@n39", SqlDbType.Int),
					new SqlParameter("@n40", SqlDbType.Int),
					new SqlParameter("@n41", SqlDbType.Int),
					new SqlParameter("@n42", SqlDbType.Int),
					new SqlParameter("@n43", SqlDbType.Int),
					new SqlParameter("@n44", SqlDbType.Int),
					new SqlParameter("@n45", SqlDbType.Int),
					new SqlParameter("@n46", SqlDbType.Int),
					new SqlParameter("@n47", SqlDbType.Int),
					new SqlParameter("@n48", SqlDbType.Int),
					new SqlParameter("@n49", SqlDbType.Int),
					new SqlParameter("@addtime", SqlDbType.DateTime),
					new SqlParameter("@HangBiaoShi", SqlDbType.Int)};
			// Index 0 carries the key used in the WHERE clause; the remaining 56 assignments
			// follow the shifted order of the array above, nK going to index K + 5.
			parameters[0].Value = model.id;
			parameters[1].Value = model.siteid;
			parameters[2].Value = model.content;
			parameters[3].Value = model.price;
			parameters[4].Value = model.typeid;
			parameters[5].Value = model.rank;
			parameters[6].Value = model.n1;
			parameters[7].Value = model.n2;
			parameters[8].Value = model.n3;
			parameters[9].Value = model.n4;
			parameters[10].Value = model.n5;
			parameters[11].Value = model.n6;
			parameters[12].Value = model.n7;
			parameters[13].Value = model.n8;
			parameters[14].Value = model.n9;
			parameters[15].Value = model.n10;
			parameters[16].Value = model.n11;
			parameters[17].Value = model.n12;
			parameters[18].Value = model.n13;
			parameters[19].Value = model.n14;
			parameters[20].Value = model.n15;
			parameters[21].Value = model.n16;
			parameters[22].Value = model.n17;
			parameters[23].Value = model.n18;
			parameters[24].Value = model.n19;
			parameters[25].Value = model.n20;
			parameters[26].Value = model.n21;
			parameters[27].Value = model.n22;
			parameters[28].Value = model.n23;
			parameters[29].Value = model.n24;
			parameters[30].Value = model.n25;
			parameters[31].Value = model.n26;
			parameters[32].Value = model.n27;
			parameters[33].Value = model.n28;
			parameters[34].Value = model.n29;
			parameters[35].Value = model.n30;
			parameters[36].Value = model.n31;
			parameters[37].Value = model.n32;
			parameters[38].Value = model.n33;
			parameters[39].Value = model.n34;
			parameters[40].Value = model.n35;
			parameters[41].Value = model.n36;
			parameters[42].Value = model.n37;
			parameters[43].Value = model.n38;
			parameters[44].Value = model.n39;
			parameters[45].Value = model.n40;
			parameters[46].Value = model.n41;
			parameters[47].Value = model.n42;
			parameters[48].Value = model.n43;
			parameters[49].Value = model.n44;
			parameters[50].Value = model.n45;
			parameters[51].Value = model.n46;
			parameters[52].Value = model.n47;
			parameters[53].Value = model.n48;
			parameters[54].Value = model.n49;
			parameters[55].Value = model.addtime;
			parameters[56].Value = model.HangBiaoShi;

			// The number of affected rows returned by ExecuteNonQuery is ignored, so callers
			// cannot tell an update from a miss.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(long id)
		{
			
			// Removes at most the row whose id matches; an unknown id deletes nothing and raises
			// no error.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from wap_num ");
			strSql.Append(" where id=@id ");
			// The id is passed as a BigInt parameter, matching the long argument.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;


			// As in Update, the affected-row count is not returned to the caller.
			DbHelperSQL.ExecuteNonQuery(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BralaRia.ClassManager.Model.wap_num_Model GetModel(long id)
		{
			
			// Loads one row by id into a new model, parsing each column from its string form.
			StringBuilder strSql=new StringBuilder();
			// TOP 1 limits the result to one row even if several rows were to share the id.
			strSql.Append("select  top 1 id,siteid,content,price,typeid,rank,n1,n2,n3,n4,n5,n6,n7,n8,n9,n10,n11,n12,n13,n14,n15,n16,n17,n18,n19,n20,n21,n22,n23,n24,n25,n26,n27,n28,n29,n30,n31,n32,n33,n34,n35,n36,n37,n38,n39,n40,n41,n42,n43,n44,n45,n46,n47,n48,n49,addtime,HangBiaoShi from wap_num ");
			strSql.Append(" where id=@id ");
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.BigInt)			};
			parameters[0].Value = id;

			// The model is created before the query, so fields whose column is NULL keep the
			// model's own default values.
			BralaRia.ClassManager.Model.wap_num_Model model=new BralaRia.ClassManager.Model.wap_num_Model();
			// ExecuteDataset returns the result in its first table; Tables[0] is read below
			// without a check that it exists.
			DataSet ds=DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(),parameters);
			// An id with no matching row leads to the null return at the end rather than an empty
			// model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column becomes DBNull, whose ToString is the empty string, so each check
				// skips NULL columns and leaves that field at its default instead of making
				// long.Parse throw.
				if(ds.Tables[0].Rows[0]["id"].ToString()!="")
				{
					model.id=long.Parse(ds.Tables[0].Rows[0]["id"].ToString());
				}
				if(ds.Tables[0].Rows[0]["siteid"].ToString()!="")
				{
					model.siteid=long.Parse(ds.Tables[0].Rows[0]["siteid"].ToString());
				}
				// content is copied without a check, so a NULL content becomes the empty string
				// rather than null.
				model.content=ds.Tables[0].Rows[0]["content"].ToString();
				if(ds.Tables[0].Rows[0]["price"].ToString()!="")
				{
					model.price=long.Parse(ds.Tables[0].Rows[0]["price"].ToString());
				}
				if(ds.Tables[0].Rows[0]["typeid"].ToString()!="")
				{
					model.typeid=long.Parse(ds.Tables[0].Rows[0]["typeid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["rank"].ToString()!="")
				{
					model.rank=long.Parse(ds.Tables[0].Rows[0]["rank"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n1"].ToString()!="")
				{
					// The n columns are sent as Int on write but are parsed here with long.Parse,
					// so each value fits whatever its stored size.
					model.n1=long.Parse(ds.Tables[0].Rows[0]["n1"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n2"].ToString()!="")
				{
					model.n2=long.Parse(ds.Tables[0].Rows[0]["n2"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n3"].ToString()!="")
				{
					model.n3=long.Parse(ds.Tables[0].Rows[0]["n3"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n4"].ToString()!="")
				{
					model.n4=long.Parse(ds.Tables[0].Rows[0]["n4"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n5"].ToString()!="")
				{
					model.n5=long.Parse(ds.Tables[0].Rows[0]["n5"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n6"].ToString()!="")
				{
					model.n6=long.Parse(ds.Tables[0].Rows[0]["n6"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n7"].ToString()!="")
				{
					model.n7=long.Parse(ds.Tables[0].Rows[0]["n7"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n8"].ToString()!="")
				{
					model.n8=long.Parse(ds.Tables[0].Rows[0]["n8"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n9"].ToString()!="")
				{
					model.n9=long.Parse(ds.Tables[0].Rows[0]["n9"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n10"].ToString()!="")
				{
					model.n10=long.Parse(ds.Tables[0].Rows[0]["n10"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n11"].ToString()!="")
				{
					model.n11=long.Parse(ds.Tables[0].Rows[0]["n11"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n12"].ToString()!="")
				{
					model.n12=long.Parse(ds.Tables[0].Rows[0]["n12"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n13"].ToString()!="")
				{
					model.n13=long.Parse(ds.Tables[0].Rows[0]["n13"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n14"].ToString()!="")
				{
					model.n14=long.Parse(ds.Tables[0].Rows[0]["n14"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n15"].ToString()!="")
				{
					model.n15=long.Parse(ds.Tables[0].Rows[0]["n15"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n16"].ToString()!="")
				{
					model.n16=long.Parse(ds.Tables[0].Rows[0]["n16"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n17"].ToString()!="")
				{
					model.n17=long.Parse(ds.Tables[0].Rows[0]["n17"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n18"].ToString()!="")
				{
					model.n18=long.Parse(ds.Tables[0].Rows[0]["n18"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n19"].ToString()!="")
				{
					model.n19=long.Parse(ds.Tables[0].Rows[0]["n19"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n20"].ToString()!="")
				{
					model.n20=long.Parse(ds.Tables[0].Rows[0]["n20"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n21"].ToString()!="")
				{
					model.n21=long.Parse(ds.Tables[0].Rows[0]["n21"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n22"].ToString()!="")
				{
					model.n22=long.Parse(ds.Tables[0].Rows[0]["n22"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n23"].ToString()!="")
				{
					model.n23=long.Parse(ds.Tables[0].Rows[0]["n23"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n24"].ToString()!="")
				{
					model.n24=long.Parse(ds.Tables[0].Rows[0]["n24"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n25"].ToString()!="")
				{
					model.n25=long.Parse(ds.Tables[0].Rows[0]["n25"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n26"].ToString()!="")
				{
					model.n26=long.Parse(ds.Tables[0].Rows[0]["n26"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n27"].ToString()!="")
				{
					model.n27=long.Parse(ds.Tables[0].Rows[0]["n27"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n28"].ToString()!="")
				{
					model.n28=long.Parse(ds.Tables[0].Rows[0]["n28"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n29"].ToString()!="")
				{
					model.n29=long.Parse(ds.Tables[0].Rows[0]["n29"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n30"].ToString()!="")
				{
					model.n30=long.Parse(ds.Tables[0].Rows[0]["n30"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n31"].ToString()!="")
				{
					model.n31=long.Parse(ds.Tables[0].Rows[0]["n31"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n32"].ToString()!="")
				{
					model.n32=long.Parse(ds.Tables[0].Rows[0]["n32"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n33"].ToString()!="")
				{
					model.n33=long.Parse(ds.Tables[0].Rows[0]["n33"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n34"].ToString()!="")
				{
					model.n34=long.Parse(ds.Tables[0].Rows[0]["n34"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n35"].ToString()!="")
				{
					model.n35=long.Parse(ds.Tables[0].Rows[0]["n35"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n36"].ToString()!="")
				{
					model.n36=long.Parse(ds.Tables[0].Rows[0]["n36"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n37"].ToString()!="")
				{
					model.n37=long.Parse(ds.Tables[0].Rows[0]["n37"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n38"].ToString()!="")
				{
					model.n38=long.Parse(ds.Tables[0].Rows[0]["n38"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n39"].ToString()!="")
				{
					model.n39=long.Parse(ds.Tables[0].Rows[0]["n39"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n40"].ToString()!="")
				{
					model.n40=long.Parse(ds.Tables[0].Rows[0]["n40"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n41"].ToString()!="")
				{
					model.n41=long.Parse(ds.Tables[0].Rows[0]["n41"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n42"].ToString()!="")
				{
					model.n42=long.Parse(ds.Tables[0].Rows[0]["n42"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n43"].ToString()!="")
				{
					model.n43=long.Parse(ds.Tables[0].Rows[0]["n43"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n44"].ToString()!="")
				{
					model.n44=long.Parse(ds.Tables[0].Rows[0]["n44"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n45"].ToString()!="")
				{
					model.n45=long.Parse(ds.Tables[0].Rows[0]["n45"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n46"].ToString()!="")
				{
					model.n46=long.Parse(ds.Tables[0].Rows[0]["n46"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n47"].ToString()!="")
				{
					model.n47=long.Parse(ds.Tables[0].Rows[0]["n47"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n48"].ToString()!="")
				{
					model.n48=long.Parse(ds.Tables[0].Rows[0]["n48"].ToString());
				}
				if(ds.Tables[0].Rows[0]["n49"].ToString()!="")
				{
					model.n49=long.Parse(ds.Tables[0].Rows[0]["n49"].ToString());
				}
				// addtime goes through the same empty-string check, so a NULL date keeps the
				// model's default date.
				if(ds.Tables[0].Rows[0]["addtime"].ToString()!="")
				{
					// The DateTime is formatted by ToString and parsed back with DateTime.Parse,
					// both using the current culture; the round trip works as long as that culture
					// stays the same between the two calls.
					model.addtime=DateTime.Parse(ds.Tables[0].Rows[0]["addtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString()!="")
				{
					model.HangBiaoShi=long.Parse(ds.Tables[0].Rows[0]["HangBiaoShi"].ToString());
				}
				// Only the first row is read; the method returns as soon as the fields are copied.
				return model;
			}
			else
			{
				// No row matched the id; callers must check for null before using the result.
				return null;
			}
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BralaRia.ClassManager.Model.wap_num_Model GetModelCount(long  siteid, long typeid)
        {

            // Sums quantity times price over all rows of one siteid and typeid, one total per
            // column n1 to n49, and returns the totals in a model.
            StringBuilder strSql = new StringBuilder();

            // Each column total is the sum over matching rows of nK * price; for two rows with n1
            // = 2, price = 10 and n1 = 3, price = 5, the n1 total is 2*10 + 3*5 = 35.
            strSql.Append("select sum(n1 * price) as n1,sum(n2 * price) as n2,sum(n3 * price) as n3,sum(n4 * price) as n4,sum(n5 * price) as n5");
            strSql.Append(",sum(n6 * price) as n6,sum(n7 * price) as n7,sum(n8 * price) as n8,sum(n9 * price) as n9,sum(n10 * price) as n10");
            strSql.Append(",sum(n11 * price) as n11 ,sum(n12 * price) as n12,sum(n13 * price) as n13,sum(n14 * price) as n14,sum(n15 * price) as n15");
            strSql.Append(",sum(n16 * price) as n16,sum(n17 * price) as n17,sum(n18 * price) as n18,sum(n19 * price) as n19,sum(n20 * price) as n20");
            strSql.Append(",sum(n21 * price) as n21,sum(n22 * price) as n22,sum(n23 * price) as n23,sum(n24 * price) as n24,sum(n25 * price) as n25");
            strSql.Append(",sum(n26 * price) as n26,sum(n27 * price) as n27,sum(n28 * price) as n28,sum(n29 * price) as n29,sum(n30 * price) as n30");
            strSql.Append(",sum(n31 * price) as n31,sum(n32 * price) as n32,sum(n33 * price) as n33,sum(n34 * price) as n34,sum(n35 * price) as n35");
            strSql.Append(",sum(n36 * price) as n36,sum(n37 * price) as n37,sum(n38 * price) as n38,sum(n39 * price) as n39,sum(n40 * price) as n40");
            strSql.Append(",sum(n41 * price) as n41,sum(n42 * price) as n42,sum(n43 * price) as n43,sum(n44 * price) as n44,sum(n45 * price) as n45");
            strSql.Append(",sum(n46 * price) as n46,sum(n47 * price) as n47,sum(n48 * price) as n48,sum(n49 * price) as n49");
            // Both filters are bound as parameters, and the query has no GROUP BY, so all matching
            // rows collapse into one row of totals.
            strSql.Append(" from [wap_num]  where siteid=@siteid and typeid=@typeid");
            SqlParameter[] parameters = {
					new SqlParameter("@siteid", SqlDbType.BigInt),
					new SqlParameter("@typeid", SqlDbType.BigInt)
			};
            parameters[0].Value = siteid;
            parameters[1].Value = typeid;


            // Only n1 to n49 are filled from the query; id, siteid, content, price, typeid, rank,
            // addtime and HangBiaoShi keep the model defaults in the returned object.
            BralaRia.ClassManager.Model.wap_num_Model model = new BralaRia.ClassManager.Model.wap_num_Model();
            DataSet ds = DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString(), parameters);
            // When no rows match, SUM gives NULL for every column, so every field below is skipped
            // and the model keeps its defaults.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // A column total is NULL when every nK * price product in the matching rows is
                // NULL, since SUM ignores NULLs; the check then leaves the field unset.
                if (ds.Tables[0].Rows[0]["n1"].ToString() != "")
                {
                    model.n1 = long.Parse(ds.Tables[0].Rows[0]["n1"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n2"].ToString() != "")
                {
                    model.n2 = long.Parse(ds.Tables[0].Rows[0]["n2"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n3"].ToString() != "")
                {
                    model.n3 = long.Parse(ds.Tables[0].Rows[0]["n3"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n4"].ToString() != "")
                {
                    model.n4 = long.Parse(ds.Tables[0].Rows[0]["n4"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n5"].ToString() != "")
                {
                    model.n5 = long.Parse(ds.Tables[0].Rows[0]["n5"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n6"].ToString() != "")
                {
                    model.n6 = long.Parse(ds.Tables[0].Rows[0]["n6"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n7"].ToString() != "")
                {
                    model.n7 = long.Parse(ds.Tables[0].Rows[0]["n7"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n8"].ToString() != "")
                {
                    model.n8 = long.Parse(ds.Tables[0].Rows[0]["n8"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n9"].ToString() != "")
                {
                    model.n9 = long.Parse(ds.Tables[0].Rows[0]["n9"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n10"].ToString() != "")
                {
                    model.n10 = long.Parse(ds.Tables[0].Rows[0]["n10"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n11"].ToString() != "")
                {
                    model.n11 = long.Parse(ds.Tables[0].Rows[0]["n11"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n12"].ToString() != "")
                {
                    model.n12 = long.Parse(ds.Tables[0].Rows[0]["n12"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n13"].ToString() != "")
                {
                    model.n13 = long.Parse(ds.Tables[0].Rows[0]["n13"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n14"].ToString() != "")
                {
                    model.n14 = long.Parse(ds.Tables[0].Rows[0]["n14"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n15"].ToString() != "")
                {
                    model.n15 = long.Parse(ds.Tables[0].Rows[0]["n15"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n16"].ToString() != "")
                {
                    model.n16 = long.Parse(ds.Tables[0].Rows[0]["n16"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n17"].ToString() != "")
                {
                    model.n17 = long.Parse(ds.Tables[0].Rows[0]["n17"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n18"].ToString() != "")
                {
                    model.n18 = long.Parse(ds.Tables[0].Rows[0]["n18"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n19"].ToString() != "")
                {
                    model.n19 = long.Parse(ds.Tables[0].Rows[0]["n19"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n20"].ToString() != "")
                {
                    model.n20 = long.Parse(ds.Tables[0].Rows[0]["n20"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n21"].ToString() != "")
                {
                    model.n21 = long.Parse(ds.Tables[0].Rows[0]["n21"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n22"].ToString() != "")
                {
                    model.n22 = long.Parse(ds.Tables[0].Rows[0]["n22"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n23"].ToString() != "")
                {
                    model.n23 = long.Parse(ds.Tables[0].Rows[0]["n23"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n24"].ToString() != "")
                {
                    model.n24 = long.Parse(ds.Tables[0].Rows[0]["n24"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n25"].ToString() != "")
                {
                    model.n25 = long.Parse(ds.Tables[0].Rows[0]["n25"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n26"].ToString() != "")
                {
                    model.n26 = long.Parse(ds.Tables[0].Rows[0]["n26"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n27"].ToString() != "")
                {
                    model.n27 = long.Parse(ds.Tables[0].Rows[0]["n27"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n28"].ToString() != "")
                {
                    model.n28 = long.Parse(ds.Tables[0].Rows[0]["n28"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n29"].ToString() != "")
                {
                    model.n29 = long.Parse(ds.Tables[0].Rows[0]["n29"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n30"].ToString() != "")
                {
                    model.n30 = long.Parse(ds.Tables[0].Rows[0]["n30"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n31"].ToString() != "")
                {
                    model.n31 = long.Parse(ds.Tables[0].Rows[0]["n31"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n32"].ToString() != "")
                {
                    model.n32 = long.Parse(ds.Tables[0].Rows[0]["n32"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n33"].ToString() != "")
                {
                    model.n33 = long.Parse(ds.Tables[0].Rows[0]["n33"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n34"].ToString() != "")
                {
                    model.n34 = long.Parse(ds.Tables[0].Rows[0]["n34"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n35"].ToString() != "")
                {
                    model.n35 = long.Parse(ds.Tables[0].Rows[0]["n35"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n36"].ToString() != "")
                {
                    model.n36 = long.Parse(ds.Tables[0].Rows[0]["n36"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n37"].ToString() != "")
                {
                    model.n37 = long.Parse(ds.Tables[0].Rows[0]["n37"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n38"].ToString() != "")
                {
                    model.n38 = long.Parse(ds.Tables[0].Rows[0]["n38"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n39"].ToString() != "")
                {
                    model.n39 = long.Parse(ds.Tables[0].Rows[0]["n39"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n40"].ToString() != "")
                {
                    model.n40 = long.Parse(ds.Tables[0].Rows[0]["n40"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n41"].ToString() != "")
                {
                    model.n41 = long.Parse(ds.Tables[0].Rows[0]["n41"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n42"].ToString() != "")
                {
                    model.n42 = long.Parse(ds.Tables[0].Rows[0]["n42"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n43"].ToString() != "")
                {
                    model.n43 = long.Parse(ds.Tables[0].Rows[0]["n43"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n44"].ToString() != "")
                {
                    model.n44 = long.Parse(ds.Tables[0].Rows[0]["n44"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n45"].ToString() != "")
                {
                    model.n45 = long.Parse(ds.Tables[0].Rows[0]["n45"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n46"].ToString() != "")
                {
                    model.n46 = long.Parse(ds.Tables[0].Rows[0]["n46"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n47"].ToString() != "")
                {
                    model.n47 = long.Parse(ds.Tables[0].Rows[0]["n47"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n48"].ToString() != "")
                {
                    model.n48 = long.Parse(ds.Tables[0].Rows[0]["n48"].ToString());
                }
                if (ds.Tables[0].Rows[0]["n49"].ToString() != "")
                {
                    model.n49 = long.Parse(ds.Tables[0].Rows[0]["n49"].ToString());
                }

                // The returned model carries totals, not a stored row, so it should not be passed
                // to Update, which would write the totals into the row whose id is the model's
                // default.
                return model;
            }
            else
            {
                // Returned only when the result table holds no row at all.
                return null;
            }
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public int GetListCount(string strWhere)
		{
			// Returns the number of rows that satisfy a condition written by the caller as raw SQL
			// text.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*)");
			strSql.Append(" FROM wap_num ");
			// strWhere is appended verbatim after WHERE, e.g. "siteid=3" gives "select count(*)
			// FROM wap_num  where siteid=3"; an empty or all-blank string counts every row, and a
			// null string throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			
			// This overload of ExecuteScalar takes no parameter array, so any value in the
			// condition must already be written into the text.
			object obj = DbHelperSQL.ExecuteScalar(_ConnStr,CommandType.Text, strSql.ToString());
			// count(*) always returns one value, which is converted to text and parsed back to an
			// int.
			return  int.Parse(obj.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Returns every column of every row matching the caller's condition, with no ordering
			// and no row limit.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,siteid,content,price,typeid,rank,n1,n2,n3,n4,n5,n6,n7,n8,n9,n10,n11,n12,n13,n14,n15,n16,n17,n18,n19,n20,n21,n22,n23,n24,n25,n26,n27,n28,n29,n30,n31,n32,n33,n34,n35,n36,n37,n38,n39,n40,n41,n42,n43,n44,n45,n46,n47,n48,n49,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_num ");
			// Same rule as in GetListCount: blank means all rows, and the text after WHERE is used
			// as written.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The rows come back in the first table of the DataSet, with columns in the order of
			// the SELECT list above.
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			// Same selection as GetList(string), with an optional row limit and ORDER BY text
			// supplied by the caller.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of zero or less adds no TOP clause, so all matching rows are returned.
			if(Top>0)
			{
				// Top is written into the text; for Top = 10, strWhere "typeid=2" and filedOrder
				// "id desc" the query reads "select  top 10 id,... FROM wap_num  where typeid=2
				// order by id desc".
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" id,siteid,content,price,typeid,rank,n1,n2,n3,n4,n5,n6,n7,n8,n9,n10,n11,n12,n13,n14,n15,n16,n17,n18,n19,n20,n21,n22,n23,n24,n25,n26,n27,n28,n29,n30,n31,n32,n33,n34,n35,n36,n37,n38,n39,n40,n41,n42,n43,n44,n45,n46,n47,n48,n49,addtime,HangBiaoShi ");
			strSql.Append(" FROM wap_num ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// filedOrder is appended verbatim after ORDER BY; blank means no ORDER BY, so the
			// order of rows, and with TOP which rows are picked, is left to the server.
			if(filedOrder.Trim()!="")
			{
				strSql.Append(" order by " + filedOrder);
			}
			// Like GetList(string), no parameter array is sent, so every value must already be in
			// the built text.
			return DbHelperSQL.ExecuteDataset(_ConnStr,CommandType.Text, strSql.ToString());
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataSet GetList(int PageSize,int PageIndex,int OrderType,string strWhere)
		{
			// Returns one page of rows by passing the paging arguments to a stored procedure
			// instead of building a SELECT here.
			StringBuilder strSql=new StringBuilder();
			// The EXEC text lists the procedure's arguments by position, so their order here must
			// match the procedure's parameter order; the names in the array only bind the values
			// to the @ placeholders.
			strSql.Append("exec UP_GetRecordByPage @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere");
			SqlParameter[] parameters = {
					new SqlParameter("@tblName", SqlDbType.VarChar),
					new SqlParameter("@fldName", SqlDbType.VarChar),
					new SqlParameter("@PageSize", SqlDbType.Int),
					new SqlParameter("@PageIndex", SqlDbType.Int),
					new SqlParameter("@IsReCount", SqlDbType.Int),
					new SqlParameter("@OrderType", SqlDbType.Bit),
					new SqlParameter("@strWhere", SqlDbType.VarChar)};
			// The table name and field name are fixed values, so this overload always pages over
			// wap_num by the hangbiaoshi field.
			parameters[0].Value = "wap_num";
			// This field name is fixed; callers cannot choose it in this overload.
			parameters[1].Value = "hangbiaoshi";
			parameters[2].Value = PageSize;
			parameters[3].Value = PageIndex;
			// IsReCount is always sent as 0 here; the caller has no argument to change it.
			parameters[4].Value = 0;
			// OrderType is an int argument but is declared as a Bit parameter, so it is sent to
			// the procedure as a bit value.
			parameters[5].Value = OrderType;
			// The condition is sent as a VarChar parameter value, so its text is given to the
			// procedure as data rather than appended to the EXEC statement here.
			parameters[6].Value = strWhere;	
			// The page rows are whatever the procedure's result sets hold, returned in the
			// DataSet's tables.
			return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(),parameters);
		}


         /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetList(int PageSize, int PageIndex, string strWhere, string ShowFldName, string OrderfldName ,int TotalCount,int OrderType)
        {
            // Pages through wap_num with a second procedure that lets the caller choose the shown
            // fields, the ordering field and the total count.
            StringBuilder strSql = new StringBuilder();
            // Ten arguments are passed by position, so the placeholder order in this text must
            // stay aligned with the procedure's parameter list.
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
            // Only the table name is fixed in this overload; the shown fields and ordering field
            // come from the caller.
            parameters[0].Value = "wap_num";
            // ShowFldName fills @fldName and OrderfldName fills @OrderfldName, both passed as
            // VarChar values.
            parameters[1].Value = ShowFldName;
            parameters[2].Value = OrderfldName;
            parameters[3].Value = "";
            // TotalCount is passed through unchanged from the caller to the procedure.
            parameters[4].Value = TotalCount;
            parameters[5].Value = PageSize;
            parameters[6].Value = PageIndex;
            // As in the other paging overload, IsReCount is always 0 and OrderType is sent as a
            // Bit.
            parameters[7].Value = 0;
            parameters[8].Value = OrderType;
            parameters[9].Value = strWhere;
            // The parameter array's order, not the names alone, decides which index gets which
            // value, so the ten assignments above must follow the declaration order.
            return DbHelperSQL.ExecuteDataset(_ConnStr, CommandType.Text, strSql.ToString(), parameters);
        }
		#endregion  BasicMethod
	}
}
