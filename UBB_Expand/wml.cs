/*
 * Groups page-display values as string properties, each starting as an empty string rather than
 * null.
 */
namespace UBB_Expand
{
	/// <summary>
	/// 页面显示信息(版本、会话、网站、栏目)
	/// </summary>
	public class wml
	{
		/// <summary>
		/// 显示版本，1 为 WML1.0
		/// </summary>
		public string ver { get; set; } = "";
		public string sid { get; set; } = "";
		public string siteid { get; set; } = "";
		public string classid { get; set; } = "";
		public string width { get; set; } = "";
		public string http_start { get; set; } = "";
		public string strUrl { get; set; } = "";
		public string parameter2 { get; set; } = "";
	}
}
