/*
 * Sends the data layer's real SQL, through wap_link_BLL and DbHelperSQL, to the configured
 * database server. The tests check what comes back: identity values from inserts, TOP combined
 * with ordering, one-based paging in both directions, the type of a scalar count, how SQL errors
 * surface, and Chinese text in a filter. Each test writes its rows under its own userid, 91001 to
 * 91006, so exact row counts and orders are not disturbed by the other tests.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using Xunit;

namespace BralaRia.Tests
{
    /// <summary>
    /// The SQL the data layer sends, as it sends it (DbHelperSQL and wap_link_BLL), against the
    /// database server the tests run with. Each test works on its own site id.
    /// </summary>
    public class SqlServerStandInTests
    {
        /// <summary>
        /// The instance name comes from app config, and Conn is that same instance's connection
        /// string, so BLL calls and direct DbHelperSQL calls reach one database.
        /// </summary>
        private static readonly string Instance = PubConstant.GetAppString("InstanceName");
        private static readonly string Conn = PubConstant.GetConnectionString(Instance);

        /// <summary>
        /// Inserts one link with fixed field values apart from site and title, and returns the id
        /// that Add reports for the new row.
        /// </summary>
        private static long AddLink(wap_link_BLL bll, long site, string title)
        {
            return bll.Add(new wap_link_Model
            {
                userid = site, book_classid = 1, book_title = title, book_author = "", book_pub = "",
                book_content = "", book_date = new DateTime(2025, 3, 1, 8, 30, 0), redirectURL = "",
                book_img = "", book_file = ""
            });
        }

        [Fact]
        public void Add_SelectIdentity_ReturnsTheNewRowsId()
        {
            var bll = new wap_link_BLL(Instance);
            long first = AddLink(bll, 91001, "first");
            long second = AddLink(bll, 91001, "second");

            // Ids must rise from one insert to the next and be above 1, which a row count or a
            // constant return value would not satisfy.
            Assert.True(second > first && first > 1);
            Assert.Equal("second", bll.GetModel(second).book_title);
            // The date written by AddLink must read back equal to the value written.
            Assert.Equal(new DateTime(2025, 3, 1, 8, 30, 0), bll.GetModel(first).book_date);
        }

        [Fact]
        public void Top_LimitsTheRows_AfterOrdering()
        {
            var bll = new wap_link_BLL(Instance);
            foreach (var t in new[] { "a", "b", "c" }) AddLink(bll, 91002, t);

            // Three rows a, b, c are asked for two at a time with id desc; the expected c then b
            // shows TOP is applied after ORDER BY.
            DataTable top = bll.GetList(2, "userid=91002", "id desc").Tables[0];

            Assert.Equal(new[] { "c", "b" }, top.Rows.Cast<DataRow>().Select(r => (string)r["book_title"]));
        }

        [Fact]
        public void PageOrder_GivesOneBasedPages_InBothOrders_FromTheView()
        {
            var bll = new wap_link_BLL(Instance);
            foreach (var t in new[] { "p1", "p2", "p3", "p4", "p5" }) AddLink(bll, 91003, t);

            // The last argument picks the order, per the assertions below: 0 gives ascending and 1
            // gives descending; page numbers start at 1.
            var asc2 = bll.GetListVo(2, 2, "userid=91003", "*", "id", 0, 0);
            var desc1 = bll.GetListVo(2, 1, "userid=91003", "*", "id", 0, 1);
            // Five rows at page size 2: ascending page 2 is p3,p4, descending page 1 is p5,p4, and
            // page 3 holds only p5.
            var last = bll.GetListVo(2, 3, "userid=91003", "*", "id", 0, 0);

            Assert.Equal(new[] { "p3", "p4" }, asc2.Select(m => m.book_title));
            Assert.Equal(new[] { "p5", "p4" }, desc1.Select(m => m.book_title));
            Assert.Equal(new[] { "p5" }, last.Select(m => m.book_title));
            // classname is not set by AddLink; it must come back filled for book_classid 1 on the
            // Vo rows that the paging returns.
            Assert.Equal("论坛", asc2[0].classname);
        }

        [Fact]
        public void Count_ReadsAsInt32_ThroughExecuteScalar()
        {
            var bll = new wap_link_BLL(Instance);
            AddLink(bll, 91004, "x");
            AddLink(bll, 91004, "y");

            // The unboxing cast to int throws unless COUNT(*) arrives as Int32; one query binds a
            // parameter and the other uses bracketed schema-qualified names.
            int n = (int)DbHelperSQL.ExecuteScalar(Conn, CommandType.Text,
                "select count(*) from wap_link where userid=@siteid", new SqlParameter("@siteid", 91004L));
            int m = (int)DbHelperSQL.ExecuteScalar(Conn, CommandType.Text, "SELECT COUNT(*) FROM [dbo].[wap_link] where userid=91004");

            Assert.Equal(2, n);
            Assert.Equal(2, m);
        }

        [Fact]
        public void SqlError_RaisesSqlException_AndTheServerGoesOn()
        {
            // A missing table and a missing column must both surface as SqlException rather than a
            // default result.
            Assert.Throws<SqlException>(() =>
                DbHelperSQL.ExecuteNonQuery(Conn, CommandType.Text, "update wap_nosuchtable set x=1 where id=@id",
                    new SqlParameter("@id", 1L)));
            Assert.Throws<SqlException>(() => DbHelperSQL.ExecuteScalar(Conn, CommandType.Text, "select nosuchcolumn from wap_link"));

            // A normal query after the errors must still work; this site id has no rows, so the
            // count is 0.
            Assert.Equal(0, new wap_link_BLL(Instance).GetListCount("userid=91005"));
        }

        [Fact]
        public void VarCharParameter_KeepsChineseText()
        {
            var bll = new wap_link_BLL(Instance);
            long id = AddLink(bll, 91006, "友情链接");
            AddLink(bll, 91006, "其他");

            // strWhere reaches the paging procedure as a VarChar parameter
            var found = bll.GetListVo(10, 1, "userid=91006 and book_title='友情链接'", "*", "id", 0, 0);

            // Assert.Single fails unless exactly one row matches, so the Chinese literal must
            // compare equal to the stored title and skip the other one.
            Assert.Equal(id, Assert.Single(found).id);
        }
    }
}
