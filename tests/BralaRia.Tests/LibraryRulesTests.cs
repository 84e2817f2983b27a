/*
 * Calls the library helpers directly, without the site: the PubConstant cipher round trip and md5,
 * WapTool's numeric check and left truncation, and DbHelperSQL raising SqlException when no server
 * answers.
 */
using System.Data;
using System.Data.SqlClient;
using BralaRia.ClassManager;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Tool;
using Xunit;

namespace BralaRia.Tests
{
    public class LibraryRulesTests
    {
        [Fact]
        public void PubConstant_EncryptDecrypt_RoundTrip_And_Md5()
        {
            string secret = PubConstant.Encrypt("站点 1000", "abcdefgh");
            Assert.NotEqual("站点 1000", secret);
            Assert.Equal("站点 1000", PubConstant.Decrypt(secret, "abcdefgh"));
            // md5 returns a 16-character uppercase hex string, checked against a fixed value.
            Assert.Equal("7BBD73250516F069", PubConstant.md5("admin123"));
        }

        [Theory]
        [InlineData("1000", true)]
        [InlineData(null, false)]
        [InlineData("12a", false)]
        [InlineData("1234567890123456789012", false)]
        public void WapTool_IsNumeric_GuardsLongParse(string value, bool expected)
        {
            Assert.Equal(expected, WapTool.IsNumeric(value));
        }

        [Fact]
        public void WapTool_Left_Truncates_And_NullSafe()
        {
            Assert.Equal("ab", WapTool.left("abcdef", 2));
            Assert.Equal("abc", WapTool.left("abc", 10));
            // null yields an empty string rather than an exception.
            Assert.Equal("", WapTool.left(null, 3));
        }

        [Fact]
        public void DbHelperSQL_RefusedConnection_RaisesSqlException()
        {
            // nothing listens on port 1 of this machine
            string conn = "data source=127.0.0.1,1;initial catalog=wap;user id=sa;password=x;Connect Timeout=2";
            // The 2-second connect timeout keeps the failure quick.
            Assert.Throws<SqlException>(() => DbHelperSQL.ExecuteScalar(conn, CommandType.Text, "select 1"));
        }
    }
}
