/*
 * Serves an admin page that creates user rows with caller-chosen user IDs, either one at a time or
 * as a consecutive run. Page_Load sends a plain request to Main, which renders the form and a
 * jQuery script. It sends an AJAX post carrying action=addDomainConten to AddDomainConten, which
 * writes JSON instead of HTML. AddDomainConten hashes one password shared by every row it creates
 * and reads MAX(userid) from [user]. It inserts with IDENTITY_INSERT switched on so explicit
 * userid values are accepted. Nicknames pair random words from two built-in lists, and sex and
 * avatar fall back to random picks.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Web;
using System.Web.UI;
using ToolBox.CodeFile;
using System.Data.SqlClient;
using ToolBox.Tools._Common;
using System.Security.Cryptography;
using BralaRia.ClassManager.Tool;

namespace ToolBox.Tools.user
{
    /// <summary>
    /// Uses userVo, siteVo and GetLang-style members that are not declared here, so they come from
    /// the inherited Has_Permission chain.
    /// </summary>
    public class RegisterAnyID : Has_Permission
    {
           protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(AuthName.Header(userVo.userid.ToString(), "注册任意ID"));
            // The Auth result is attached as a literal control only when the request is not a
            // postback, while the header, body and footer are written straight to the response.
            string result = AuthName.Auth("12");

            if (!IsPostBack)
            {
                LiteralControl literal = new LiteralControl(result);

                this.Controls.Add(literal);
            }
            // The action field is set only by the page's own script. A request without it gets the
            // form, and any other unrecognized value gets just the header and footer.
            string action = Request.Form["action"];
            if (string.IsNullOrEmpty(action))
            {
                sb.Append(Main());
            }
            else if (action == "addDomainConten")
            {
                AddDomainConten();
                // Returning here skips the footer and the Response.Write of sb, so an AJAX reply
                // body holds only the JSON that AddDomainConten writes.
                return;
            }

            sb.Append(AuthName.Footer());
            Response.Write(sb.ToString());
           
        }

        /// <summary>
        /// Returns the form HTML for a logged-in user (userid above zero) and otherwise a notice
        /// plus a timed redirect script. It queries the database on each call to suggest a starting
        /// ID.
        /// </summary>
        public string Main()
        {
            StringBuilder sb = new StringBuilder();

            if (userVo.userid > 0)
            {
                sb.Append("<div class=\"tip\"><b>《网站注册任意ID的方便性》</b><br/><br/>网站允许注册任意ID为用户带来诸多便利。首先，用户能自由发挥创造力，选择一个对自己有特殊意义、容易记忆的ID，如喜欢的诗词、偶像名字等，方便下次登录，无需再费力找回。其次，在社交互动场景中，独特的ID能快速树立个人风格，让其他用户更容易识别和记住自己，增强社交体验。再者，任意ID选择的灵活性可满足不同用户群体多样化的需求，无论是追求个性的年轻人还是注重简洁的商务人士，都能找到合适自己的ID形式。这种方便性极大地提升了用户在网站注册和使用过程中的满意度。<br/></div>\r\n");
                sb.Append("<form name=\"f\" action=\"\" method=\"post\">\r\n");
                sb.Append("<div class=\"klcontent\">\r\n");
                
                sb.Append("<div class=\"line1\">\r\n");
                sb.Append("<label class=\"col-sm-2 control-label\">注册选项</label>\r\n");
                // reg_id 0 means one ID and 1 means a run of IDs; the script below shows the count
                // box only for 1.
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"reg_id\" class=\"radioRegId\"  value=\"0\" checked> 单个</label>\r\n");
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"reg_id\" class=\"radioRegId\" value=\"1\"> 多个</label>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("<div style=\"margin-top:20px;\"></div>\r\n");


                 
// Hidden until the multiple option is clicked. The div and the input share the id num, and the
// script's fadeIn and fadeOut target #num.
sb.Append("<div class=\"ui\" id=\"num\" style=\"display:none\">\r\n"); 
sb.Append("<li>要注册的ID数量</li>\r\n"); 
sb.Append("<li><input type=\"text\" class=\"form-control\" name=\"num\" id=\"num\" placeholder=\"\"></li>\r\n");
sb.Append("</div>\r\n");             


                // Suggests the next ID as MAX(userid)+1, so a maximum of 5000 prefills 5001. On an
                // empty table MAX returns NULL, ExecuteScalar yields DBNull, and the userid field
                // is left out of the form entirely.
                string sql = "SELECT MAX(userid) FROM [user]"; 
            using (SqlConnection connection = new SqlConnection(BralaRia.ClassManager.Tool.WapTool._ConnStr))
{
    SqlCommand command = new SqlCommand(sql, connection);
    connection.Open();
    object result = command.ExecuteScalar();
    if (result != DBNull.Value)
    {
        int maxUserId = Convert.ToInt32(result);
                     maxUserId = maxUserId + 1;
                       sb.Append("<div class=\"ui\">\r\n"); 
                   sb.Append("<li><span>要注册的ID(多个时为起始ID)</span></li>\r\n"); 
                   sb.Append("<li><input type=\"text\" class=\"form-control\" name=\"userid\" id=\"userid\" placeholder=\"\" value=\"" + maxUserId + "\"></li>\r\n");
                   sb.Append("</div>\r\n");   
    }
    else
    {
        // This branch only writes to the console; nothing is added to the page.
        Console.WriteLine("No records found.\r\n");
    }
}             




sb.Append("<div class=\"ui\">\r\n"); 
sb.Append("<li><span>所属网站ID(一般为333)</span></li>\r\n"); 
// The site id is filled from siteVo and marked readonly, but it is still posted back and used as
// sent.
sb.Append("<li><input type=\"text\" class=\"form-control\" name=\"siteid\" id=\"siteid\" placeholder=\"\" value=\"" + siteVo.siteid + "\" readonly/></li>\r\n");
sb.Append("</div>\r\n");

sb.Append("<div class=\"ui\">\r\n"); 
sb.Append("<li><span>用户登录名(英/数)</span></li>\r\n"); 
// The placeholder says the login name is ignored for multiple IDs, yet AddDomainConten uses a
// non-empty value for the first row of a run.
sb.Append("<li><input type=\"text\" class=\"form-control\" name=\"username\" id=\"username\" placeholder=\"(留空则使用ID)(多个时无效)\" value=\"\"></li>\r\n"); 
sb.Append("</div>\r\n"); 

sb.Append("<div class=\"ui\">\r\n"); 
sb.Append("<li>昵称(汉/英/数)(留空则随机)</li>\r\n"); 
// In the multiple path the server always generates nicknames and never reads this field.
sb.Append("<li><input type=\"text\" class=\"form-control\" name=\"nickname\" id=\"nickname\" placeholder=\"示例:美好的煎饼(多个时无效)\" value=\"\"></li>\r\n"); 
sb.Append("</div>\r\n"); 

sb.Append("<div class=\"ui\">\r\n"); 
sb.Append("<li><span>密码-(英/数)(留空则随机)</span></li>\r\n"); 
sb.Append("<li><input type=\"text\" class=\"form-control\" name=\"password\" id=\"password\" placeholder=\"\" value=\"\"></li>\r\n"); 
sb.Append("</div>\r\n");                  


                sb.Append("<div class=\"line1\">\r\n");
                sb.Append("<label for=\"managerlvl\" class=\"col-sm-2 control-label\">权限</label>\r\n");              
                // managerlvl values are posted as the two-character strings 02, 01 and 00 and
                // stored as given.
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"managerlvl\" id=\"managerlvl02\" value=\"02\" checked> 普通会员 </label>\r\n");
                sb.Append("<label class=\"radio-inline\"><input type=\"radio\" name=\"managerlvl\" id=\"managerlvl01\" value=\"01\"> 副管 </label>\r\n");               
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"managerlvl\" id=\"managerlvl00\" value=\"00\"> 超管</label>\r\n");
                sb.Append("</div>\r\n");

                sb.Append("<div class=\"line1\">\r\n");
                sb.Append("<label for=\"managerlvl\" class=\"col-sm-2 control-label\">性别</label>\r\n");             
                // The random option posts an empty string, which the single path turns into a
                // random 0 or 1. The multiple path ignores the posted sex and always picks
                // randomly.
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"sex\" id=\"sex2\"  value=\"\" checked> 随机</label>\r\n");               
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"sex\" id=\"sex1\"  value=\"1\"> 男</label>\r\n");
                sb.Append("<label class=\"radio-inline\"> <input type=\"radio\" name=\"sex\" id=\"sex0\"  value=\"0\"> 女</label>\r\n");
                sb.Append("</div>\r\n");



                sb.Append("<div style=\"margin-top:20px;\"></div>\r\n");
                sb.Append("<div class=\"button-group\">\r\n");
                sb.Append("<button type=\"button\" id=\"RegisterId\" value=\"\" class=\"right-button\">立刻执行</button>\r\n");            
                sb.Append("</div>\r\n");
                sb.Append("</div>\r\n");
                sb.Append("</form>\r\n");

                sb.Append("<div style=\"margin-top:20px;\"></div>\r\n");
                // The script posts to RegisterAnyID.aspx with action addDomainConten and expects
                // JSON carrying a message. On success it shows the message with layer.msg and
                // reloads the parent window after 1500 ms; a request or parse error shows a
                // generic message instead. For a run it refuses to send while the count box is
                // empty. num is declared only inside that check, so for a single ID it carries no
                // value.
                sb.Append("<script>\r\n" +
                    "$(function() {\r\n" +
                    "    function sendAjaxRequest(action, data) {\r\n" +
                    "        $.ajax({\r\n" +
                 "     url: 'RegisterAnyID.aspx',  \r\n" +
                    "        type: \"POST\",\r\n" +
                    "            data: $.extend({action: action}, data),\r\n" +
                    "            async: true,\r\n" +
                    "            dataType: \"json\",\r\n" +
                    "            success: function(response) {\r\n" +
                    "                layer.msg(response.message, {time: 1500, anim: 6});\r\n" +
                    "            setTimeout(function delayedExecution() {parent.location.reload();}, 1500);//延时3秒显示\r\n" +
                    "            },\r\n" +
                    "            error: function(xhr, status, error) {\r\n" +
                    "                layer.msg('未知错误！请检查...... ', {time: 3000, anim: 6});\r\n" +
                    "            }\r\n" +
                    "        });\r\n" +
                    "    }\r\n" +
"   $(\".button-group button#RegisterId\").click(function() {\r\n" +
                   "        var userid = $('#userid').val();\r\n" +
                "     var siteid = $('#siteid').val();\r\n" +
                "     var reg_id = document.querySelector('input[name=\"reg_id\"]:checked').value;\r\n" +
                 "  var username = $('#username').val();\r\n" +
                "     var managerlvl = document.querySelector('input[name=\"managerlvl\"]:checked').value;\r\n" +
                 "  var nickname = $('#nickname').val();\r\n" +
                "     var password = $('#password').val();\r\n" +
                "     var sex = document.querySelector('input[name=\"sex\"]:checked').value;\r\n" +
                      " if (reg_id==1){\r\n" +
                      "         var num = $('input[name=\"num\"]').val();\r\n" +
                      "    if (!num){\r\n" +
                      "        layer.tips('要注册的ID数量不能为空', '#num', {tips: [1, '#0FA6D8']}); \r\n" +
                      "        return;\r\n" +
                      "    }\r\n" +
                       "        }\r\n" +
                    "        sendAjaxRequest('addDomainConten', {userid: userid, siteid: siteid, reg_id: reg_id, username: username, managerlvl: managerlvl, nickname: nickname, password: password, sex: sex, num: num});\r\n" +
                    "    });\r\n" +
             "$('input.radioRegId').click(function(){\r\n" +
                "if ($(this).val()==1){$(\"#num\").fadeIn(500);}else{$(\"#num\").fadeOut(500);}\r\n" +
            "});\r\n " +
                    "});\r\n" +
                    "</script>");



            }
            else
            {
                // 未登录用户自动跳转登录页
              string deWapLogin = WapTool.GetSiteDefault(WapTool.DesDecrypt(WapTool.GetFunction())?.ToLower(), 2);
  
        // For a visitor without a login, the site value derived through WapTool is URL-encoded
        // into a script that sends the browser to WapLogin.aspx after 1500 ms.
        sb.AppendLine("<div class=\"alert alert-danger\">抱歉，您尚未登陆，请重新登陆后访问</div>");
		sb.AppendLine("<script type='text/javascript'>");
		sb.AppendLine("  var siteid = '" + HttpUtility.UrlEncode(deWapLogin) + "';");
		sb.AppendLine("  setTimeout(function() { window.location.href = '/WapLogin.aspx?siteid=' + siteid; }, 1500);");
		sb.AppendLine("</script>"); 
            }

            return sb.ToString();
        }
        
 
   
	/// <summary>
	/// One Random instance is shared by the two helpers below. GetRandomZeroOrOne returns 0 or 1,
	/// and GetRandomHeadImgNumber returns 1 through 63 because Next excludes its upper bound.
	/// </summary>
	private static readonly Random random = new Random();
	private static int GetRandomZeroOrOne()
	{
    	return random.Next(0, 2);
	}
    private static int GetRandomHeadImgNumber()
	{
    	return random.Next(1, 64);
	}
        

	
		/// <summary>
		/// Handles the AJAX post: checks login, hashes the password, then takes the multiple or
		/// single insert path by reg_id and writes a JSON object with status and message. Replies
		/// are built by string concatenation. Every reply, including no login and an empty table,
		/// uses status success; the only exception is the error caught in the multiple path.
		/// </summary>
		public void AddDomainConten()
		{
			StringBuilder sb = new StringBuilder();
			string userid = Request.Form["userid"];
           string siteid =  Request.Form["siteid"];
	  string reg_id =  Request.Form["reg_id"];
			string username = Request.Form["username"];
               string managerlvl =  Request.Form["managerlvl"];
               string nickname =  Request.Form["nickname"];
               string password = Request.Form["password"];
                // num becomes an empty string when absent, so the later TryParse calls fail and
                // count 0.
                string num = string.IsNullOrEmpty(Request.Form["num"]) ? "" : Request.Form["num"];

    // part1 and part2 are '|'-separated word lists that are split on each use; a nickname is one
    // random entry from each, concatenated.
    string part1 = "快乐的|冷静的|醉熏的|潇洒的|糊涂的|积极的|冷酷的|深情的|粗暴的|温柔的|可爱的|愉快的|义气的|认真的|威武的|帅气的|传统的|潇洒的|漂亮的|自然的|专一的|听话的|昏睡的|狂野的|等待的|搞怪的|幽默的|魁梧的|活泼的|开心的|高兴的|超帅的|留胡子的|坦率的|直率的|轻松的|痴情的|完美的|精明的|无聊的|有魅力的|丰富的|繁荣的|饱满的|炙热的|暴躁的|碧蓝的|俊逸的|英勇的|健忘的|故意的|无心的|土豪的|朴实的|兴奋的|幸福的|淡定的|不安的|阔达的|孤独的|独特的|疯狂的|时尚的|落后的|风趣的|忧伤的|大胆的|爱笑的|矮小的|健康的|合适的|玩命的|沉默的|斯文的|香蕉|苹果|鲤鱼|鳗鱼|任性的|细心的|粗心的|大意的|甜甜的|酷酷的|健壮的|英俊的|霸气的|阳光的|默默的|大力的|孝顺的|忧虑的|着急的|紧张的|善良的|凶狠的|害怕的|重要的|危机的|欢喜的|欣慰的|满意的|跳跃的|诚心的|称心的|如意的|怡然的|娇气的|无奈的|无语的|激动的|愤怒的|美好的|感动的|激情的|激昂的|震动的|虚拟的|超级的|寒冷的|精明的|明理的|犹豫的|忧郁的|寂寞的|奋斗的|勤奋的|现代的|过时的|稳重的|热情的|含蓄的|开放的|无辜的|多情的|纯真的|拉长的|热心的|从容的|体贴的|风中的|曾经的|追寻的|儒雅的|优雅的|开朗的|外向的|内向的|清爽的|文艺的|长情的|平常的|单身的|伶俐的|高大的|懦弱的|柔弱的|爱笑的|乐观的|耍酷的|酷炫的|神勇的|年轻的|唠叨的|瘦瘦的|无情的|包容的|顺心的|畅快的|舒适的|靓丽的|负责的|背后的|简单的|谦让的|彩色的|缥缈的|欢呼的|生动的|复杂的|慈祥的|仁爱的|魔幻的|虚幻的|淡然的|受伤的|雪白的|高高的|糟糕的|顺利的|闪闪的|羞涩的|缓慢的|迅速的|优秀的|聪明的|含糊的|俏皮的|淡淡的|坚强的|平淡的|欣喜的|能干的|灵巧的|友好的|机智的|机灵的|正直的|谨慎的|俭朴的|殷勤的|虚心的|辛勤的|自觉的|无私的|无限的|踏实的|老实的|现实的|可靠的|务实的|拼搏的|个性的|粗犷的|活力的|成就的|勤劳的|单纯的|落寞的|朴素的|悲凉的|忧心的|洁净的|清秀的|自由的|小巧的|单薄的|贪玩的|刻苦的|干净的|壮观的|和谐的|文静的|调皮的|害羞的|安详的|自信的|端庄的|坚定的|美满的|舒心的|温暖的|专注的|勤恳的|美丽的|腼腆的|优美的|甜美的|甜蜜的|整齐的|动人的|典雅的|尊敬的|舒服的|妩媚的|秀丽的|喜悦的|甜美的|彪壮的|强健的|大方的|俊秀的|聪慧的|迷人的|陶醉的|悦耳的|动听的|明亮的|结实的|魁梧的|标致的|清脆的|敏感的|光亮的|大气的|老迟到的|知性的|冷傲的|呆萌的|野性的|隐形的|笑点低的|微笑的|笨笨的|难过的|沉静的|火星上的|失眠的|安静的|纯情的|要减肥的|迷路的|烂漫的|哭泣的|贤惠的|苗条的|温婉的|发嗲的|会撒娇的|贪玩的|执着的|眯眯眼的|花痴的|想人陪的|眼睛大的|高贵的|傲娇的|心灵美的|爱撒娇的|细腻的|天真的|怕黑的|感性的|飘逸的|怕孤独的|忐忑的|高挑的|傻傻的|冷艳的|爱听歌的|还单身的|怕孤单的|懵懂的";
    string part2 = "嚓茶|凉面|便当|毛豆|花生|可乐|灯泡|哈密瓜|野狼|背包|眼神|缘分|雪碧|人生|牛排|蚂蚁|飞鸟|灰狼|斑马|汉堡|悟空|巨人|绿茶|自行车|保温杯|大碗|墨镜|魔镜|煎饼|月饼|月亮|星星|芝麻|啤酒|玫瑰|大叔|小伙|哈密瓜，数据线|太阳|树叶|芹菜|黄蜂|蜜粉|蜜蜂|信封|西装|外套|裙子|大象|猫咪|母鸡|路灯|蓝天|白云|星月|彩虹|微笑|摩托|板栗|高山|大地|大树|电灯胆|砖头|楼房|水池|鸡翅|蜻蜓|红牛|咖啡|机器猫|枕头|大船|诺言|钢笔|刺猬|天空|飞机|大炮|冬天|洋葱|春天|夏天|秋天|冬日|航空|毛衣|豌豆|黑米|玉米|眼睛|老鼠|白羊|帅哥|美女|季节|鲜花|服饰|裙子|白开水|秀发|大山|火车|汽车|歌曲|舞蹈|老师|导师|方盒|大米|麦片|水杯|水壶|手套|鞋子|自行车|鼠标|手机|电脑|书本|奇迹|身影|香烟|夕阳|台灯|宝贝|未来|皮带|钥匙|心锁|故事|花瓣|滑板|画笔|画板|学姐|店员|电源|饼干|宝马|过客|大白|时光|石头|钻石|河马|犀牛|西牛|绿草|抽屉|柜子|往事|寒风|路人|橘子|耳机|鸵鸟|朋友|苗条|铅笔|钢笔|硬币|热狗|大侠|御姐|萝莉|毛巾|期待|盼望|白昼|黑夜|大门|黑裤|钢铁侠|哑铃|板凳|枫叶|荷花|乌龟|仙人掌|衬衫|大神|草丛|早晨|心情|茉莉|流沙|蜗牛|战斗机|冥王星|猎豹|棒球|篮球|乐曲|电话|网络|世界|中心|鱼|鸡|狗|老虎|鸭子|雨|羽毛|翅膀|外套|火|丝袜|书包|钢笔|冷风|八宝粥|烤鸡|大雁|音响|招牌|胡萝卜|冰棍|帽子|菠萝|蛋挞|香水|泥猴桃|吐司|溪流|黄豆|樱桃|小鸽子|小蝴蝶|爆米花|花卷|小鸭子|小海豚|日记本|小熊猫|小懒猪|小懒虫|荔枝|镜子|曲奇|金针菇|小松鼠|小虾米|酒窝|紫菜|金鱼|柚子|果汁|百褶裙|项链|帆布鞋|火龙果|奇异果|煎蛋|唇彩|小土豆|高跟鞋|戒指|雪糕|睫毛|铃铛|手链|香氛|红酒|月光|酸奶|银耳汤|咖啡豆|小蜜蜂|小蚂蚁|蜡烛|棉花糖|向日葵|水蜜桃|小蝴蝶|小刺猬|小丸子|指甲油|康乃馨|糖豆|薯片|口红|超短裙|乌冬面|冰淇淋|棒棒糖|长颈鹿|豆芽|发箍|发卡|发夹|发带|铃铛|小馒头|小笼包|小甜瓜|冬瓜|香菇|小兔子|含羞草|短靴|睫毛膏|小蘑菇|跳跳糖|小白菜|草莓|柠檬|月饼|百合|纸鹤|小天鹅|云朵|芒果|面包|海燕|小猫咪|龙猫|唇膏|鞋垫|羊|黑猫|白猫|万宝路|金毛|山水|音响";

            if (userVo.userid > 0)
            {
                // A blank password is replaced by a 6-character random string. passwordValue keeps
                // the plain text so the success message can report it.
                string passwordValue = string.IsNullOrEmpty(password) ? CodeE.GenerateRandomString(6) : password;
                using (MD5 md5 = MD5.Create())
                {
                    byte[] inputBytes = Encoding.UTF8.GetBytes(passwordValue);
                    byte[] hashBytes = md5.ComputeHash(inputBytes);
                    StringBuilder sBuilder = new StringBuilder();
                    foreach (byte b in hashBytes)
                    {
                        sBuilder.Append(b.ToString("x2"));
                    }
                    // MD5 gives 16 bytes, or 32 lowercase hex characters. Substring(8, 16) keeps
                    // characters 8 through 23, so password is overwritten with a 16-character hex
                    // string.
                    password = sBuilder.ToString().Substring(8, 16);
                    // MAX(userid) is read again here. It matters only as the fallback start of a
                    // run when the posted userid is not a number, and an empty table stops the
                    // request before any insert.
                    string sql = "SELECT MAX(userid) FROM [user]";
            using (SqlConnection connection = new SqlConnection(BralaRia.ClassManager.Tool.WapTool._ConnStr))
            {
                 SqlCommand command = new SqlCommand(sql, connection);
                 connection.Open();
                 object result = command.ExecuteScalar();

                 if (result != DBNull.Value)
                 {
                   int maxUserId = Convert.ToInt32(result);
                   // This local Random, not the shared field, picks the nickname words in both
                   // paths.
                   Random random = new Random();
                 

                 int regId;
                        // A missing or non-numeric reg_id parses to 0 and falls into the single-ID
                        // path.
                        int.TryParse(reg_id, out regId);
            
                        if (regId == 1)
                        {
                          bool failed = false;
                          try
            {


            int enteredStartId;
            // The start ID is one below the posted userid, so the ++counter in the loop makes the
            // first row exactly that ID: userid 1000 and num 3 give 1000, 1001, 1002. If userid is
            // not numeric, maxUserId++ yields the current maximum, so the run begins at maximum
            // plus one.
            Int32? zeroableInt = int.TryParse(userid, out enteredStartId) ? enteredStartId - 1 : null; // default is null
            int startID = zeroableInt ?? maxUserId++;
            int counter = startID;
            // A missing or invalid count gives 0, which leaves no row tuples after VALUES.
            int regnum2 = int.TryParse(num, out regnum2) ? regnum2 : 0;
            StringBuilder values = new StringBuilder();
            using (SqlCommand insertCommand = new SqlCommand())
            {
            insertCommand.Connection = connection;
            // siteid, managerlvl and the hashed password are shared parameters for every row; only
            // username and nickname get per-row parameters suffixed with the loop index.
            insertCommand.Parameters.AddWithValue("@siteid", siteid ?? "");
            insertCommand.Parameters.AddWithValue("@managerlvl", managerlvl ?? "");
            insertCommand.Parameters.AddWithValue("@password", password);
            for (int i = 0; i < regnum2; i++)
            {
                int currentUserId = ++counter;             
                // A given username is used only for row 0, because username is cleared at the end
                // of each pass; later rows get random 6-character names.
                string newUsername = string.IsNullOrEmpty(username) ? CodeE.GenerateRandomString(6) : username;
                string[] nouns1 = part1.Split('|');
                string[] nouns2 = part2.Split('|');
                string randomNoun1 = nouns1[random.Next(nouns1.Length)];
                string randomNoun2 = nouns2[random.Next(nouns2.Length)];
                // The posted nickname is never consulted here; each row gets a fresh word pair.
                string newNickname = randomNoun1 + randomNoun2;
                string sex = "";
                // Each of these single-pass loops draws one value: sex is 0 or 1 and the avatar
                // number is 1 to 63.
                for (int k = 0; k < 1; k++)
                {
                    int randomZeroOrOne = GetRandomZeroOrOne();
                    sex += randomZeroOrOne.ToString();
                }
                string headImgNumber = "";
                for (int j = 1; j <= 1; j++)
                {
                    int randomNumber = GetRandomHeadImgNumber();
                    headImgNumber += randomNumber.ToString(); 
                }
                string img = $"{headImgNumber}.gif";
                // userid, sex and the image name are written into the SQL text directly, while the
                // name fields go in as parameters. All rows go out in one multi-row INSERT.
                values.Append($"({currentUserId},@siteid,@username{i},@nickname{i},@managerlvl,@password,{sex},'{img}')");
                insertCommand.Parameters.AddWithValue("@username" + i, newUsername);
                insertCommand.Parameters.AddWithValue("@nickname" + i, newNickname);
                // A comma is placed between tuples but not after the last one.
                if (i < regnum2 - 1)
                {
                    values.Append(",");
                }
                nickname = "";
                username = "";
            }

                // IDENTITY_INSERT is turned on for the batch so the explicit userid column is
                // accepted, and turned off at the end of the same command text.
                insertCommand.CommandText = "SET IDENTITY_INSERT [USER] ON " +
    "INSERT INTO [USER] ([userid], [siteid],[username], [nickname], [managerlvl], [password], [sex], [headimg]) VALUES " +
    values.ToString() + " SET IDENTITY_INSERT [USER] OFF;";
                insertCommand.ExecuteNonQuery();
            }

            }
            catch (Exception ex)
            {
                // A failed insert yields an error JSON with the HTML-encoded exception message,
                // and failed suppresses the success message.
                failed = true;
                sb.Append("{\"status\":\"error\",\"message\":\"发生错误：" + HttpUtility.HtmlEncode(ex.Message) + "\"}");
            }
                        int regNum;
int.TryParse(num, out regNum);
int firstId;
int.TryParse(userid, out firstId);
// The reported range is recomputed from the posted values: userid 1000 and num 3 report 1000-1002.
int lastId = firstId + regNum - 1;

                if (!failed)
                {
                sb.Append("{\"status\":\"success\",\"message\":\"注册ID" + userid + "-" + lastId + "成功，密码是" + passwordValue + "\"}");
                }
                        }
                        else
                        {

                // Single path: the nickname and username fall back to a random word pair and a
                // random 6-character string when blank.
                string[] nouns1 = part1.Split('|');
                string[] nouns2 = part2.Split('|');
                string randomNoun1 = nouns1[random.Next(nouns1.Length)];
                string randomNoun2 = nouns2[random.Next(nouns2.Length)];
                string name = randomNoun1 + randomNoun2;

                string username2 = string.IsNullOrEmpty(username) ? CodeE.GenerateRandomString(6) : username;
                string nickname2 = string.IsNullOrEmpty(nickname) ? name : nickname;
                Random random2 = new Random();
                // The avatar number here comes from a new Random, again 1 to 63.
                int randomNumber2 = random2.Next(1, 64);
                string img = $"{randomNumber2}.gif";

                            int randomZeroOrOne = GetRandomZeroOrOne();
                            string selectedSex = Request.Form["sex"];

                            int selectedSexValue;
                            int.TryParse(selectedSex, out selectedSexValue);

                            // An empty posted sex picks 0 or 1 at random, and a non-numeric value
                            // parses to 0.
                            int sex = string.IsNullOrEmpty(selectedSex) ? randomZeroOrOne : selectedSexValue;

                            // The posted userid string goes in as a parameter, or an empty string
                            // when absent, with IDENTITY_INSERT bracketing the insert as in the
                            // batch path. No try block surrounds this path, so a failing insert
                            // leaves the method without writing a JSON reply.
                            using (SqlCommand insertCommand = new SqlCommand("SET IDENTITY_INSERT [USER] ON " +
                                     "INSERT INTO [dbo].[user] ([username], [nickname], [userid], [siteid],[managerlvl], [password], [sex], [headimg]) VALUES " +
                                     "(@username, @nickname, @userid, @siteid, @managerlvl, @password, @sex, @headimg) SET IDENTITY_INSERT [USER] OFF", connection))
                            {
                                insertCommand.Parameters.AddWithValue("@username", username2);
                                insertCommand.Parameters.AddWithValue("@nickname", nickname2);
                                insertCommand.Parameters.AddWithValue("@userid", userid ?? "");
                                insertCommand.Parameters.AddWithValue("@siteid", siteid ?? "");
                                insertCommand.Parameters.AddWithValue("@managerlvl", managerlvl ?? "");
                                insertCommand.Parameters.AddWithValue("@password", password);
                                insertCommand.Parameters.AddWithValue("@sex", sex.ToString());
                                insertCommand.Parameters.AddWithValue("@headimg", img);
                                insertCommand.ExecuteNonQuery();
                            }
                            sb.Append("{\"status\":\"success\",\"message\":\"注册ID" + userid + "成功，密码是" + passwordValue + "！\"}");
                        }
                     

            
                 }
                 else
                 {
                     // An empty user table (MAX is NULL) ends here without inserting anything,
                     // still with status success.
                     sb.Append("{\"status\":\"success\",\"message\":\"No records found.\"}");
                 }
            }
            




     
                }
            }  
            else
            {
                sb.Append("{\"status\":\"success\",\"message\":\"尚未登陆\"}");
            }
            // The JSON body is written through HttpContext.Current.Response as application/json,
            // which the page script parses with dataType json.
            HttpContext.Current.Response.ContentType = "application/json";  
           HttpContext.Current.Response.Write(sb.ToString());
		}
		


    }
}
