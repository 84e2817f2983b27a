/*
 * Lets a logged-in member buy or renew one of the current site's VIP card types, paying with
 * coins, experience and RMB. Main lists each matching wap2_smalltype card row as its own form,
 * labelling the member's current type as a renewal. The type is kept in userVo.SessionTimeout.
 * Each form's button posts that form back with action=vip&type=add. Page_Load sends that post to
 * Actiondo, which calls Add. Add prices the card for the requested months, checks balances, writes
 * the new balances, card type and end time to the user row, logs the purchase and returns plain
 * text that the script shows.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts; 
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ToolBox.Mideria.Dal;
using BralaRia.WebSite;
using System.Web.UI;
using System.Text;
using BralaRia.ClassManager.Tool;
using ToolBox.Tools._Common;
namespace ToolBox.Tools.vip
{ 
    public class Index : PageWap
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            CheckFunction("tool", 3); // 访问注册权限验证
			// The header goes into sb, but sb is discarded on the action path, so Actiondo's text
			// is the whole response there.
			StringBuilder sb = new StringBuilder();			sb.Append(AuthName.Header(userVo.userid.ToString(), "开通VIP"));
			string action = Request.QueryString["action"];
            string type = Request.QueryString["type"];
			if (string.IsNullOrEmpty(action))
			{sb.Append(Main());}
			else if (action == "prize" || action == "vip")
			{
				// Both prize and vip come here, but Actiondo only acts on vip with type add, so
				// prize gets an empty reply.
				Actiondo(type);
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
				sb.Append("<div class=\"tip\"><strong>自助开通 VIP 的优势介绍：</strong><br/>网站自助开通 VIP 有着诸多优势。<br/><strong>No1：</strong>便捷高效，用户无需等待人工协助，随时随地可自行操作，短短几分钟就能完成开通流程，即刻享受 VIP 专属权益。<br/><strong>No2：</strong>操作透明，各项收费标准、VIP 包含的服务明细清晰展示，让用户心里有数。<br/><strong>No3：</strong>自主性强，用户能按自身需求灵活选择不同时长、套餐类型的 VIP 服务。再者，隐私性好，整个过程无需与他人沟通，充分保障个人信息安全，为用户带来省心又舒适的优质体验。。<br/></div>\r\n");
				sb.Append("<p>\r\n");
				sb.Append("<div class=\"container-text\">\r\n");
				sb.Append("<div class=\"admin-name\">您的身份:" + WapTool.GetColorNickName(userVo.idname, userVo.nickname, lang, ver) + "</div>\r\n");
				sb.Append("<div class=\"prize-info\">过期时间:" + WapTool.showIDEndTime(userVo.siteid,userVo.userid, userVo.endTime,lang) + "\r\n");
				sb.Append("</div>\r\n");
				sb.Append("</div>\r\n");
				 // Only this site's rows with systype 'card' and xian=1 are listed, and each row
				 // becomes one form.
				 string sql = "SELECT * FROM dbo.[wap2_smalltype] where siteid = @siteid and systype='card' and xian=1";
                bool dataFound = false;
                using (SqlConnection conn = new SqlConnection(WapTool._ConnStr))
                {
                    conn.Open();
                    using (SqlCommand cmd = new SqlCommand(sql, conn))
                    {
                        cmd.Parameters.AddWithValue("@siteid", siteid);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                    string subclassName =  reader["subclassName"].ToString();
                                    string liu = "";
                                    string bg = "";
                                    string fg = "";
                                    // subclassName packs a name, colour and two percentages. For
                                    // example, "Gold#FF0000_10_5" gives fg "#FF0000", liu "10" and
                                    // bg "5".
                                    string[] a = subclassName.Split('_');//Tong#f40_1_1
                                    if (a.Length > 0)
                                    {
                                        string a0 = a[0];
                                        string Dt = a[0];
                                        // The colour is taken as the last 7 characters of the
                                        // first segment; a shorter segment is used whole.
                                        string a00 = Dt.Length >= 7 ? Dt.Substring(Dt.Length - 7) : Dt;
                                        string a1 = "";
                                        // With separators, a[1] is shown as the posting rate and
                                        // a[2] as the reply rate. Without them, liu stays empty
                                        // and bg is the whole name.
                                        if (a.Length > 1)
                                        {
                                            a1 = a[1];
                                            a0 = a[2];
                                        }
                                        liu = a1;
                                        bg = a0;
                                        //匹配色
                                        fg = a00;

                                    }
                                    string RMBJ = reader["RMB"].ToString();
                                    string remainingPart = "";
                                     // The last two characters of RMB's text are dropped, so
                                     // "1500" displays as "15". Text of two characters or fewer
                                     // shows as empty.
                                     if (RMBJ.Length > 2)
                                    {
                                        remainingPart = RMBJ.Substring(0, RMBJ.Length - 2); // 截取前面的部分
                                    }
                                    else
                                    {
                                        Console.WriteLine("字符串长度不足，无法截取");
                                    }
                                sb.Append("<div class=\"container-text\" >\r\n");
                                sb.Append("<div class=\"prize-info\">此身份需-金币:" + reader["jinBi"].ToString() + " 经验:"+reader["jinYan"].ToString()+" RMB:"+remainingPart+"</div>\r\n");
                                sb.Append("<div class=\"prize-info\">发帖经验递增:"+liu.ToString()+"%回帖经验递增:"+bg.ToString()+"%</div>\r\n");
                                 sb.Append("<div class=\"prize-info\">默认开通1个月，请自行修改</div>\r\n");
                                sb.Append("" + WapTool.showImg(reader["subclassName"].ToString()) + "<font style=\"font-size:12px;color:" + fg + "\">VIP颜色示例</font>\r\n");
                                sb.Append("</div>\r\n");
                                 // The form id "vip"+id must match the "#"+action+pid selector
                                 // built by the script, where action is "vip".
                                 sb.Append("<form action=\"\" class=\"layui-form\" id=\"vip"+reader["id"].ToString()+"\"  method=\"post\" onsubmit=\"return false;\">\r\n");
                                sb.Append("<div class=\"form-container\">\r\n");
                                sb.Append("<div class=\"input-container\">\r\n");
                                sb.Append("<span><span class=\"left-text\">\r\n");
                                // The row matching the member's current type, which Add stores in
                                // SessionTimeout, is labelled as a renewal.
                                if (reader["id"] != null && reader["id"].ToString() == userVo.SessionTimeout.ToString())
                                {
                                    sb.Append("" + reader["id"].ToString() + ":续期\r\n");
                                }
                                else
                                {
                                    sb.Append("" + reader["id"].ToString() + ":开通\r\n");
                                }
								sb.Append("</span></span>\r\n");
   								// VipID and mideria_userid travel as hidden fields. Add reads them
   								// from Request.Form, together with the Numbers month count.
   								sb.Append("<input type=\"hidden\" id=\"vip"+reader["id"].ToString()+"\" name=\"VipID\" value=\"" + reader["id"].ToString() + "\" placeholder=\"请输入内容\">\r\n");
   								sb.Append("<input type=\"hidden\" id=\"vip"+reader["id"].ToString()+"\" name=\"mideria_userid\" value=\"" + userVo.userid.ToString() + "\" placeholder=\"请输入内容\">\r\n");
                                sb.Append("<input type=\"text\" class=\"input-box\" id=\"Numbers\" name=\"Numbers\" value=\"1\" placeholder=\"请输入开通月数\" required>\r\n");
                                // The pid, action and types attributes feed the script's selector
                                // and the query string action=vip&type=add.
                                sb.Append(" <button type=\"button\" value=\"提交\" pid=\"" + reader["id"].ToString() + "\" action=\"vip\" types=\"add\" id=\"mideria_svip_prize\" class=\"clear-button\"><span class=\"submit-button\">提交</span></button>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("</div>\r\n");
                                sb.Append("</form>\r\n");
                                    dataFound = true;
                            }
                        }
                    }
                }
                // dataFound is set inside the loop, so it stays false only when the query returns
                // no rows.
                if (!dataFound)
                {
					sb.Append("<div class=\"alert alert-danger\">暂时没有数据</div>\r\n");
                }
				sb.Append("</p>\r\n");
				sb.Append("<script>\r\n");
				sb.Append("$(function() {\r\n");
				 sb.Append("$(\".input-container\").on('click', 'button#mideria_svip_prize', function(){\r\n");
				sb.Append("var action = $(this).attr('action');\r\n");
				sb.Append("var types = $(this).attr('types');\r\n");
				sb.Append("var pid = $(this).attr('pid');\r\n");
				// The form comes before its hidden inputs that share its id, so the id selector
				// finds the form and serialize sends all of its fields.
				sb.Append("var data = $('#'+action+pid).serialize();\r\n");
				sb.Append("$.ajax({\r\n");
				sb.Append("url: 'index.aspx?action='+action+'&type='+types,\r\n");
				sb.Append("type: \"post\",\r\n");
				sb.Append("data: data,\r\n");
				sb.Append("async: true,\r\n");
				// Add returns plain text, not JSON, so the reply is shown as-is.
				sb.Append("dataType: \"text\",\r\n");
				sb.Append("success: (data) => {\r\n");
				sb.Append("layer.msg(data,{time:1500,anim:6});\r\n");
				sb.Append("}\r\n");
				sb.Append("});\r\n");
				sb.Append("});})\r\n");
				sb.Append("</script>\r\n");
			}
			else
			{
				// Members without a positive userid get a notice, and client script sends them to
				// the login page after 1.5 seconds.
				string ltsiteid = WapTool.GetSiteDefault((WapTool.DesDecrypt(WapTool.GetFunction()))?.ToLower(), 2);
				sb.AppendLine("<div class=\"alert alert-danger\">抱歉，您尚未登陆，请重新登陆后访问</div>");
				sb.AppendLine("<script type='text/javascript'>");
				sb.AppendLine("  var siteid = '" + HttpUtility.UrlEncode(ltsiteid) + "';");
				sb.AppendLine("  setTimeout(function() { window.location.href = '/WapLogin.aspx?siteid=' + siteid; }, 1500);");
				sb.AppendLine("</script>");
			}
			return sb.ToString();
        }
		public void Actiondo(string type)
        {
			string action = Request.QueryString["action"];
			StringBuilder sb = new StringBuilder();
			// Only action vip with type add does any work. Other combinations write an empty
			// string.
			if (action == "vip")
			{
				if (type == "add")
				{
				string VipID = Request.Form["VipID"];
				string Numbers = Request.Form["Numbers"];
				string mideria_userid = Request.Form["mideria_userid"];
					sb.Append(Add(Numbers, VipID,mideria_userid, GetUserid()));
				}
			}
			Response.Write(sb.ToString());
        }
		public string GetUserid()
        {
            // Returns the inherited userid string, which Add uses in the WHERE clause of the user
            // update.
            return userid;
        }
		public string Add(string Numbers, string VipID,string mideria_userid, string userid)
        {
            StringBuilder sb = new StringBuilder();
			  // Response.Redirect ends the request by default, so the purchase logic below does
			  // not run for these members.
			  if (userVo.userid < 1)//返回0是系统拉黑 1是后台拉黑
			  {
					Response.Redirect("/WapLogin.aspx?siteid="+siteid);
			   }
			    else
                {
					 // The join filters on the card id and type; only the first row read is used
					 // for pricing.
					 string sql = "SELECT ul.*, u.* FROM dbo.[wap2_smalltype] ul INNER JOIN dbo.[user] u ON ul.siteid = u.siteid WHERE ul.id = @VipID AND ul.systype = @Card";
                  
					   int money = 0;
					   int expr = 0;
					   int rmb = 0;
					   using (SqlConnection connection = new SqlConnection(WapTool._ConnStr))
                        {
                            connection.Open();
                            using (SqlCommand command = new SqlCommand(sql, connection))
                            {
                                int vipint;
                                // A VipID that does not parse becomes 0 for the lookup.
                                int.TryParse(VipID.ToString(), out vipint);
                                command.Parameters.AddWithValue("@Card", "card");
                                command.Parameters.AddWithValue("@VipID", vipint);
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    // With no matching row, none of the checks below run, and
                                    // money, expr and rmb stay 0 for the update.
                                    if (reader.Read())
                                    {
										string str1 = reader["jinBi"].ToString();
										string str2 = reader["jinYan"].ToString();
										string str3 = reader["rank"].ToString();
										int log;
										int.TryParse(str1.ToString(), out log);
										int num;
										int.TryParse(Numbers.ToString(), out num);
										int logs;
										int.TryParse(str2.ToString(), out logs);
										int logss;
										int.TryParse(str3.ToString(), out logss);
										// Each cost is the per-month rate times the months. For
										// example, jinBi 100, jinYan 50, rank 10 and Numbers 3
										// give 300 coins, 150 experience and 30 RMB.
										money = log * num;
										expr = logs * num;//经验
										rmb = logss * num;//RMB
										// A month count below 1, including text that fails to
										// parse, aborts before any balance check.
										if (num < 1)
										{
											sb.Append("开通月数不正确，开通失败");
											return sb.ToString();
										}
										// The site owner (userid equal to siteid) skips all three
										// balance checks.
										if (userVo.money < money &&!(userVo.userid == userVo.siteid))
										{
											sb.Append("你当前金币只有"+userVo.money.ToString()+"需要 "+money.ToString()+"开通失败");
											return sb.ToString();
										}
										if (userVo.expr < expr && !(userVo.userid == userVo.siteid))
										{
											sb.Append("你当前经验只有"+userVo.expr.ToString()+"需要 "+expr.ToString()+"开通失败");
											return sb.ToString();
										}
										if (userVo.RMB < (decimal)rmb && !(userVo.userid == userVo.siteid))
										{
											sb.Append("你当前RMB只有"+userVo.RMB.ToString()+"需要 "+rmb.ToString()+"开通失败");
											return sb.ToString();
										}
										}
									}
								}
							  }
						   string vipEndTime;
						   string opens;
						   long id = long.Parse(VipID);
						   DateTime now = DateTime.Now; // 今日的时间
						   DateTime time = userVo.endTime;
						   int month = int.Parse(Numbers);
						   int num3 = 0;
						   // Buying the type already stored in SessionTimeout counts as a renewal.
						   // num3 (1 open, 2 renew) is written to the log's lx column.
						   if (id == userVo.SessionTimeout)
						   {
							   opens = "续期";
							   num3 = 2;
						   }
						   else
						   {
							   opens = "开通";
							   num3 = 1;
						   }
						   // Time is added to an end date still in the future, otherwise to now.
						   // For example, an end date 10 days ahead plus 2 months keeps those 10
						   // days, while an expired one gives now plus 2 months.
						   if (time > now)
						   {
							   vipEndTime = time.AddMonths(month).ToString();
						   }
						   else
						   {
							   vipEndTime = now.AddMonths(month).ToString();
						   }
                    // The costs are subtracted from the session's balances, and the site owner is
                    // charged here too.
                    decimal mymoney = userVo.money - money;
                    decimal myexp = userVo.expr - expr;
                    decimal myrmb = userVo.RMB - rmb;
                    // opens leads the reply text, so a result reads for example "续期<br/>开通成功
                    // 到期时间…" or "开通开通失败".
                    sb.Append(opens);
                    // SessionTimeout receives VipID, which is what Main and the renewal check
                    // compare against on the next visit.
                    bool f = Mydal.Execsql("update [user] set [money]='"+mymoney.ToString()+"', [expR]='"+myexp.ToString()+"', [RMB]='"+myrmb.ToString()+"', [SessionTimeout]='"+VipID+"', [endtime]='"+vipEndTime.ToString()+"' where userid= "+userid);
					long logUserid;
					// The log row's userid comes from the posted mideria_userid field and is 0 if
					// it does not parse.
					long.TryParse(mideria_userid, out logUserid);
					// 写入VIP日志
					bool vip_cg = Mydal.Execsql("INSERT INTO [wap2_smallType_log] ([vip], [siteid], [userid],[lx], [createTime], [jinYan], [jinBi], [RMB], [yue]) VALUES ("+VipID+","+userVo.siteid.ToString()+","+logUserid.ToString()+","+num3.ToString()+",'" + now.ToString() + "',"+ expr.ToString() +"," +money.ToString() + ","+ rmb.ToString() +"," + Numbers + ")");
					
					// The bank log records the coin cost as a negative amount, e.g. -300 for the
					// example above.
					decimal jb = -money;
					SaveBankLog(this.userid, "购买VIP操作" ,jb.ToString(),this.userid,nickname,"消费：经验"+expr.ToString()+" 金币"+money.ToString()+" 人民币"+rmb.ToString());
					//开通成功到期时间
					if(vip_cg){sb.Append("<br/>开通成功 到期时间"+vipEndTime.ToString());
					}else{sb.Append("开通失败");}
                }
			// Success or failure in the reply follows the log insert's result, not the user
			// update's.
			return sb.ToString();
        }
    }
}
