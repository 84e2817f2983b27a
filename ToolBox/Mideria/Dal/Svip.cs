/*
 * Two instance lookups that each read one row into a model object, using a fresh connection built
 * from WapTool._ConnStr. Get_one fetches the mideria_svip row for a vip value, and Get_one_prize
 * picks one mideria_svip_prize row at random. Both return a default-constructed model when no row
 * is found.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using BralaRia.ClassManager.Tool;
using ToolBox.Mideria.Model;//转换路

namespace ToolBox.Mideria.Dal
{
	public class Svip
	{
        /// <summary>
        /// 获取某一活动
        /// </summary>
        /// <param name="vipid"></param>
        /// <returns></returns>
        public SvipM Get_one(string vipid)
        {
            string strSql = "SELECT * FROM [mideria_svip] WHERE vip = @VipId";
            SvipM res = new SvipM();

            using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
            {
                connection.Open();

                using (SqlCommand command = new SqlCommand(strSql, connection))
                {
                    // The vip value is sent as a parameter, so the string is compared against the
                    // vip column by SQL Server.
                    command.Parameters.AddWithValue("@VipId", vipid); // 使用参数化查询来防止 SQL 注入

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // If several rows share the same vip, only the first one read is used.
                        if (reader.Read())
                        {
                            // Column 0 is read by position as an Int32, while the other fields are
                            // read by name.
                            res.Id = reader.GetInt32(0);
                            res.SvipId = Convert.ToInt32(reader["svipId"]);
                            res.Num = Convert.ToInt32(reader["num"]);
                            res.Vip = Convert.ToInt32(reader["vip"]);
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// 抽奖获取其中一条数据
        /// </summary>
        /// <returns></returns>
        public SvipPM Get_one_prize()
        {
            // ORDER BY NEWID() gives each row a random GUID sort key, so TOP 1 returns a random
            // row. The whole table is sorted on every call.
            string strSql = "SELECT TOP 1 * FROM [mideria_svip_prize] ORDER BY NEWID()";
            SvipPM res = new SvipPM();

            using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
            {
                connection.Open();

                // 创建命令
                using (SqlCommand command = new SqlCommand(strSql, connection))
                {
                    // 执行查询并获取结果
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            // 将结果赋值给 SvipPM 对象
                            res.Id = reader.GetInt32(0); // id
                            res.PrizeId = Convert.ToInt32(reader["prizeId"]); // prizeId
                            // A NULL createTime becomes DateTime.MinValue. minPrizes and maxPrizes
                            // are cast directly, so they must be non-null decimal columns.
                            res.Createtime = reader["createTime"] != DBNull.Value ? (DateTime)reader["createTime"] : DateTime.MinValue; // createTime
                            res.MinPrizes = (decimal)reader["minPrizes"]; // minPrizes
                            res.MaxPrizes = (decimal)reader["maxPrizes"]; // maxPrizes
                        }
                    }
                }
            }

            // When the table is empty, res keeps its default values.
            return res;
        }
    }
}
