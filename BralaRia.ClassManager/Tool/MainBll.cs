/*
 * Runs a raw SQL statement through a new user_BLL built from the InstanceName app setting and
 * passes back its long result.
 */
using BralaRia.ClassManager.BLL;

namespace BralaRia.ClassManager.Tool
{
    /// <summary>
    /// 直接执行SQL(会员表的业务逻辑类)
    /// </summary>
    public static class MainBll
    {
        /// <summary>
        /// 执行一条更新SQL，返回影响行数
        /// </summary>
        public static long UpdateSQL(string strSQL)
        {
            return new user_BLL(PubConstant.GetAppString("InstanceName")).UpdateSQL(strSQL);
        }
    }
}
