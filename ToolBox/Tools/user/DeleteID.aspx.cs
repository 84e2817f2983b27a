/*
 * Renders a page where a logged-in member enters one or more member IDs, then deletes those users
 * from the current site. Page_Load shows Main's form by default. The form's script posts the uid
 * field back with action=toDel, and ToDel parses it, runs the DELETE and replies with a JSON
 * object whose msg the script pops up. ToDel accepts a single number, a list of three or more IDs,
 * or a two-value range. Every path deletes only IDs above userVo.siteid, and only rows whose
 * siteid equals it.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Text;
using BralaRia.WebSite;
using System.Data.SqlClient;
using ToolBox.Mideria.Dal;
using ToolBox.Tools._Common;
using System.Web.Script.Serialization;
using BralaRia.ClassManager.Tool;
namespace ToolBox.Tools.user
{ 
    public class DeleteID : Has_Permission
    {
        protected void Page_Load(object sender, EventArgs e)
        {
			StringBuilder sb = new StringBuilder();
			// The header is built before dispatch, but on the toDel path sb is discarded, so that
			// response carries only ToDel's JSON.
			sb.Append(AuthName.Header(userVo.userid.ToString(), "删除会员"));
			string auth = AuthName.Auth("16");//权限id
            if (!IsPostBack)
			{
			// The permission markup from AuthName.Auth is added as a page control only on
			// non-postback requests.
			LiteralControl lc = new LiteralControl(auth);this.Controls.Add(lc);
			}
			string action = Request.QueryString["action"];
			if (string.IsNullOrEmpty(action))
			{sb.Append(Main());}
			else if (action == "toDel")
			{
				// ToDel writes its own JSON and ends the response; returning here also skips the
				// footer.
				ToDel();
				return;
			}
			sb.Append(AuthName.Footer());
			Response.Write(sb.ToString());
        }
		public string Main()
        {
            StringBuilder sb = new StringBuilder();
			if (userVo.userid > 0) //粉丝不能申请 黑名单会返回0
			{
               sb.Append(GetLang(@"<div class=""tip"">提醒！<b>删除网站会员ID的后果</b><br/>删除网站会员ID可带来诸多影响。一方面，会员积累的个人数据如订单记录、收藏内容等将全部丢失，日后若想回顾相关信息便无从查找。另一方面，若该会员ID关联了付费服务、积分权益等，删除后这些权益也会随之消失，之前的投入付诸东流。而且，对于常与其他会员互动交流的情况，ID删除意味着社交关系链断裂，好友可能无法再联系到。总之，删除网站会员ID需谨慎权衡，以免造成不必要的损失和不便。") + "<br/></div>\r\n");
				sb.Append("<div class=\"klcontent\">\r\n");
				sb.Append("<div class=\"headcolumner\">单个格式:1000<br/>\r\n连续格式:1000,2000或1000-2000<br/>\r\n乱序格式:1000,1102,1303或1000-2000-3000\r\n</div>\r\n");
				sb.Append("<form action=\"\" class=\"layui-form\" method=\"post\" onsubmit=\"return false;\">\r\n");
				//开始表单
		
                sb.Append("<div class=\"input-container\">\r\n");
                sb.Append("<span><span class=\"left-text\">删除ID</span></span>\r\n");
                sb.Append("<input type=\"text\" id=\"uid\" name=\"uid\" value=\"\" class=\"input-box\" required /><br/>\r\n<button type=\"button\" id=\"mideria_svip_prize\" class=\"clear-button\"><span class=\"submit-button\">确定</span></button>\r\n");
                sb.Append("</div>\r\n");
				sb.Append("</div>\r\n"); //结束klcontent的层
                sb.Append("</form>\r\n");
				// SQL Server accepts at most 2100 parameters per command, and the list and range
				// paths in ToDel add one parameter per ID plus @siteid.
				sb.Append("<div class=\"alert alert-danger alert-dismissible\" role=\"alert\">\r\n"
                +"                <button type=\"button\" class=\"close\" data-dismiss=\"alert\" aria-label=\"Close\">\r\n"
                + "                <span aria-hidden=\"true\">×</span>\r\n"
                +"                </button>\r\n"
                +"  最多支持删除 2100 个ID\r\n"
				+"                </div>\r\n"
				);
				// On click, an empty uid is stopped with a tip. Otherwise every form on the page
				// is serialized and posted to action=toDel, and only data.msg from the JSON reply
				// is shown.
				sb.Append(@"<script>
 $("".input-container"").on('click', 'button#mideria_svip_prize', function(){ 
    uid = $('#uid').val();
        if (!uid) {
            layer.tips('ID不能为空', '#uid', {tips: [1, '#0FA6D8']});
            return;
        }
    var than = $(this);
    var form = $(than).parents('form');
    $.ajax({
      url: 'DeleteID.aspx?action=toDel',
      type: 'post',
      data: $('form').serialize(),
      async: true,
      dataType: ""json"",
      success: (data) => {layer.msg(data.msg,{time:1500,anim:6});},
      error: () => {},
      complete: () => {}
    });
});
</script>" + "\r\n");
       	    }
			else
			{
				// Visitors without a positive userid are sent to this site's login page instead of
				// getting the form.
				Response.Redirect("/WapLogin.aspx?siteid="+siteid+"");
			}
			return sb.ToString();
        }
		public void ToDel()
        {
			string str = Request.Form["uid"];
			string DelsMSG = "";
				// A plain number is handled as a single ID. Anything else falls through to the
				// list and range parsing below.
				if (WapTool.IsNumeric(str.Trim()))//判断是否数字
				{
				int num2;
				int.TryParse(str, out num2);
				// The site's own ID is refused first. For example, with siteid 1000, "1000" is
				// refused, "1005" is deleted and "999" reaches the error branch.
				if (str == userVo.siteid.ToString())
				{
                    DelsMSG = "受法律保护 ID" + str + " 不可删除哦";
				}else if (num2 > userVo.siteid)
				{
					//删除
					MainBll.UpdateSQL("DELETE FROM [user] WHERE userid= " + num2.ToString()+" AND siteid ="+userVo.siteid.ToString()+"");
                    // This message does not depend on how many rows the DELETE actually removed.
                    DelsMSG = "单选ID成功删除" + str + "";
				}
				else
				{
                    DelsMSG = "删除错误" + str + "";
				}
			}
			else //ID格式有误
			{
				try
					{
						string connectionString = WapTool._ConnStr;
						string[] parts = str.Split(',');
						// Commas win over dashes. "1000,1102,1303" splits on commas,
						// "1000-2000-3000" splits on dashes, and "1000-2000" splits on the dash
						// because it has no comma.
						string[] values = parts.Length > 1 ? str.Split(',') : str.Split('-');
						
					// Three or more values are an unordered list of individual IDs.
					if (values.Length > 2)
					{
						bool allValid = true;
						List<int> validIds = new List<int>();
						foreach (string id in values)
						{
							int parsedId;
							// One unparsable entry, or one at or below siteid, rejects the whole
							// list, so nothing is deleted.
							if (!int.TryParse(id, out parsedId) || parsedId <= userVo.siteid)
							{
								allValid = false;
								break;
							}
							validIds.Add(parsedId);
						}

						if (allValid && validIds.Count > 0)
						{
							// IndexOf returns the first position, so a repeated ID reuses its
							// earlier placeholder. For example, 1001,1002,1001 yields
							// @id0,@id1,@id0, while @id2 is still added below.
							string idParams = string.Join(",", validIds.Select(id => string.Format("@id{0}", validIds.IndexOf(id))));
							string query = "DELETE FROM [user] WHERE userid IN (" + idParams + ") AND siteid = @siteid";
							
							using (SqlConnection conn = new SqlConnection(connectionString))
							{
								SqlCommand cmd = new SqlCommand(query, conn);
								for (int i = 0; i < validIds.Count; i++)
								{
									cmd.Parameters.AddWithValue(string.Format("@id{0}", i), validIds[i]);
								}
								cmd.Parameters.AddWithValue("@siteid", userVo.siteid);

								try
								{
									conn.Open();
									// rowsAffected counts only rows that existed for this site, so
									// it can be lower than the number of IDs sent.
									int rowsAffected = cmd.ExecuteNonQuery();
                                    DelsMSG = string.Format("成功删除 {0} 个用户ID。", rowsAffected);
								}
								catch (Exception ex)
								{
                                    DelsMSG = "删除用户ID时发生错误: " + ex.Message;
								}
							}
						}
						else
						{
                            DelsMSG = "提供的ID格式无效或没有提供有效的ID。";
						}
					}
					else
					{
					// Exactly two values form a range, whether written "1000,2000" or "1000-2000".
					// A mixed "1000,2000-3000" splits on commas, and "2000-3000" then fails to
					// parse.
					if (values.Length == 2 && int.TryParse(values[0], out int start) && int.TryParse(values[1], out int end))
					{
						// 验证起始和结束ID范围 
						if(start > userVo.siteid && end > userVo.siteid && start < end && !(start == end))
						{
						List<int> validIds = new List<int>();
						// The range includes both ends: 1000-1003 yields four IDs, 1000 through
						// 1003.
						for (int i = start; i <= end; i++)
						{
								if (i == userVo.siteid)
								{//跳过 不需要
								continue;
								}
							validIds.Add(i);
						}
							
						if(validIds.Count > 0)
						{
						// Placeholders are numbered by position, so four IDs give IN
						// (@0,@1,@2,@3).
						string query = "DELETE FROM [user] WHERE userid IN (" + string.Join(",", validIds.Select((_, index) => "@" + index.ToString())) + ") AND siteid = @siteid";
						 using (SqlConnection connection = new SqlConnection(connectionString))
                        {
                        connection.Open();
                            using (SqlCommand command = new SqlCommand(query, connection))
                            {
							for (int i = 0; i < validIds.Count; i++)
							{
								command.Parameters.AddWithValue("@" + i.ToString(), validIds[i]);
							}
							    command.Parameters.AddWithValue("@siteid", userVo.siteid);
							// Unlike the list path, this has no inner catch, so errors reach the
							// outer handler and come back as "Error: ...".
							int rowsAffected = command.ExecuteNonQuery();
                                    DelsMSG = string.Format("成功删除 {0} 个用户ID。", rowsAffected);
                            }
						}
						}
                        Console.WriteLine(DelsMSG);
						}
						else
						{
                            DelsMSG = "传入的ID格式不正确,删除错误" + str + "";
						}
					}
					else
					{
                        // A single value means the input had no separator and was not numeric.
                        DelsMSG = "传入的ID格式不正确: "+str;
					}
					}
					}
						catch (Exception ex)
						{
                        DelsMSG = "Error: " + ex.Message;
						}
			}
            // Every path sets DelsMSG, and it always goes back as {"msg": ...}.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            var response = new Dictionary<string, string>
            {
                { "msg", DelsMSG }
            };
            Response.ContentType = "application/json";
            Response.Write(serializer.Serialize(response));
            // Response.End stops the request here, so no page markup is appended after the JSON.
            Response.End();
        }
    } 
}
