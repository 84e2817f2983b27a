/*
 * Serves a page for replacing the signed-in user's avatar and also takes the cropped upload. On a
 * plain request Page_Load wraps Main's HTML in the shared header and footer. Main's script crops
 * the chosen picture to a 160×160 square in a modal and posts it as "avatar" back to this page
 * with action=yes. Saveimg then checks the balance against the fee, stores the file, takes the
 * fee, logs it and records the new path. The browser treats the reply as a success only when that
 * path appears in it.
 */
namespace ToolBox.Tools.HeadImg
{
    using System;
    using System.Text;
    using ToolBox.Tools._Common;
    using BralaRia.ClassManager.Tool;
    using BralaRia.WebSite;
    using System.Data.SqlClient;
    using System.Web.UI.WebControls;
    using System.Security.Cryptography;
    using System.Web.UI.HtmlControls;
    using System.Web;
    using System.IO;
    using System.Linq;

    public class HeadImg : PageWap
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            // The header goes into the buffer first and is only written at the end of Page_Load,
            // after anything Saveimg writes straight to the response.
            sb.Append(ToolBox.Tools._Common.AuthName.Header(userVo.userid.ToString(), "头像上传"));
            // The Auth result is added as a literal control only when IsPostBack is false.
            // Controls render after Page_Load, so this text follows whatever Response.Write has
            // already emitted.
            string result = ToolBox.Tools._Common.AuthName.Auth("14");
            if (!IsPostBack)
            {
                System.Web.UI.LiteralControl ctrl = new System.Web.UI.LiteralControl(result);
                this.Controls.Add(ctrl);
            }
            // Routing uses the action query value: none renders the page, "yes" saves an upload,
            // and any other value writes only the header and footer.
            var action = Request.QueryString["action"];
            if (string.IsNullOrEmpty(action))
            {
                sb.Append(this.Main());
            }
            else if (action == "yes")
            {
                Saveimg();
            }
            

            sb.Append(ToolBox.Tools._Common.AuthName.Footer());
            Response.Write(sb.ToString());
        }
        public string Main()
        {
            // 创建字符串生成器
            StringBuilder sb = new StringBuilder();
            // Only a signed-in user (userid above zero) gets the page; anyone else is redirected
            // to the login page for this site.
            if (userVo.userid > 0)
            {
                sb.Append(" <link rel=\"stylesheet\" href=\"/" + PageWap.KL_ToolBox_Path + "/headImg/css/cropper.css\" type=\"text/css\">\r\n");

                sb.Append("    <div class=\"container-small\">\r\n");
                
                sb.Append("  <div class=\"list-group-item\">\r\n");
                sb.Append("    <h3>点击当前的头像 选择图片进行裁剪</h3>\r\n");
                sb.Append("<div class=\"tip\"><strong>好的头像，独特的视觉体验</strong><br/>在网络世界中，头像有着不可小觑的影响力。<br/>好的头像就像一张独特的名片，能给人带来不错的视觉效果。</div>\r\n");
                // Short stored values are treated as file names under bbs/head. For example,
                // "5.gif" (5 chars) becomes "bbs/head/5.gif", and a null or empty value becomes
                // "bbs/head/". Paths saved by Saveimg include "/headImg/upload/" (16 chars), so
                // they always pass the length test and are used as stored.
                string pic = (!string.IsNullOrEmpty(userVo.headimg) && userVo.headimg.Length >= 8) ? userVo.headimg : "bbs/head/" + userVo.headimg;
                // The file input sits inside the label, so clicking the round avatar opens the
                // file picker.
                sb.Append("    <label class=\"label\" data-toggle=\"tooltip\" title2=\"Change your avatar\">\r\n");
                sb.Append("      <img class=\"rounded\" id=\"avatar\" src=\"/" + pic + "\" alt=\"avatar\">\r\n");
                sb.Append("      <input type=\"file\" class=\"sr-only\" id=\"input\" name=\"image\" accept=\"image/*\">\r\n");
                sb.Append("    </label>\r\n");
                sb.Append("    <div class=\"progress\">\r\n");
                sb.Append("      <div class=\"progress-bar progress-bar-striped progress-bar-animated\" role=\"progressbar\" aria-valuenow=\"0\" aria-valuemin=\"0\" aria-valuemax=\"100\">0%</div>\r\n");
                sb.Append("    </div>\r\n");
                sb.Append("    <div class=\"alert\" role=\"alert\"></div>\r\n");
                // The modal holds the full image the cropper works on and three preview boxes of
                // 30%, 20% and 10% width.
                sb.Append("    <div class=\"modal fade\" id=\"modal\" tabindex=\"-1\" role=\"dialog\" aria-labelledby=\"modalLabel\">\r\n");
                sb.Append("      <div class=\"modal-dialog\" role=\"document\">\r\n");
                sb.Append("        <div class=\"modal-content\">\r\n");
                sb.Append("          <div class=\"modal-header\">\r\n");
                sb.Append("        <button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\">&times;</button>\r\n");
                sb.Append("            <h5 class=\"modal-title\" id=\"modalLabel\">区域选择</h5>\r\n");
                sb.Append("          <div class=\"modal-footer\">\r\n");
                sb.Append("            <button type=\"button\" class=\"btn btn-secondary\" data-dismiss=\"modal\">Cancel</button>\r\n");
                sb.Append("            <button type=\"button\" class=\"btn btn-primary\" id=\"crop\">确定并设置头像</button>\r\n");
                sb.Append("          </div>\r\n");
                sb.Append("          </div>\r\n");
                sb.Append("          <div class=\"modal-body\">\r\n");
                sb.Append("        <div class=\"row\">\r\n");
                sb.Append("        <div class=\"col col-6\">\r\n");
                sb.Append("        <img id=\"image\" src=\"/" + pic + "\" alt=\"Picture\">\r\n");
                sb.Append("        </div>\r\n");
                sb.Append("        <div class=\"col col-3\">\r\n");
                sb.Append("        <div class=\"preview\"></div>\r\n");
                sb.Append("        </div>\r\n");
                sb.Append("        <div class=\"col col-2\">\r\n");
                sb.Append("        <div class=\"preview\"></div>\r\n");
                sb.Append("        </div>\r\n");
                sb.Append("        <div class=\"col col-1\">\r\n");
                sb.Append("        <div class=\"preview\"></div>\r\n");
                sb.Append("        </div>\r\n");
                sb.Append("       </div>\r\n");
                sb.Append("          </div>\r\n");
                sb.Append("        </div>\r\n");
                sb.Append("      </div>\r\n");
                sb.Append("    </div>\r\n");
                sb.Append("  </div>\r\n");
                sb.Append("  <style>  .label {\r\n");
                sb.Append("      cursor: pointer;\r\n");
                sb.Append("    }\r\n");

                sb.Append("    .progress {\r\n");
                sb.Append("    width: 100%;\r\n");
                sb.Append("    max-width: 320px;\r\n");
                sb.Append("      display: none;\r\n");
                sb.Append("      margin-bottom: 1rem;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .alert {\r\n");
                sb.Append("      display: none;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .img-container img {\r\n");
                sb.Append("      max-width: 100%;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    img {\r\n");
                sb.Append("      max-width: 100%;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .row,\r\n");
                sb.Append("    .preview {\r\n");
                sb.Append("      overflow: hidden;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .col {\r\n");
                sb.Append("      float: left;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .col-6 {\r\n");
                sb.Append("      width: 100%;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .col-3 {\r\n");
                sb.Append("      width: 30%;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .col-2 {\r\n");
                sb.Append("      width: 20%;\r\n");
                sb.Append("    }\r\n");
                sb.Append("    .col-1 {\r\n");
                sb.Append("      width: 10%;\r\n");
                sb.Append("    }\r\n");

                sb.Append("    .rounded {   \r\n");
                sb.Append("      width: 150px;   height: 150px;  border-radius: 50%; max-width: 100%;  max-height: 100%; align-items: center;  \r\n");
                sb.Append("    }\r\n");
                sb.Append("    .label { display: flex;   align-items: center;   justify-content: center;max-width:720px;   margin: 0 auto;   \r\n");
                sb.Append("      width: 150px;   height: 150px;  border-radius: 50%; max-width: 100%;  max-height: 100%; align-items: center;  \r\n");
                sb.Append("    }\r\n");

                sb.Append("    .tip { \r\n");
                sb.Append("   line-height: 24px; \r\n");
                sb.Append("   margin: 10px; \r\n");
                sb.Append("   border: none; \r\n");
                sb.Append("   background: #FCFCFC; \r\n");
                sb.Append("   color: #f48a6e; \r\n");
                sb.Append("   padding: 5px 7px; \r\n");
                sb.Append("   text-shadow: 0 0 1px rgba(114,106,86,0.3); \r\n");
                sb.Append("   border-radius: 3px; \r\n");
                sb.Append("   font-size: 13px; \r\n");
                sb.Append("   }\r\n");

                sb.Append("  </style>\r\n");
                sb.Append("  <script>\r\n");
                // Walks an array-like list such as a NodeList by index and calls the callback with
                // the list as this, along with the item, the index and the list.
                sb.Append("    function each(arr, callback) {\r\n");
                sb.Append("      var length = arr.length;\r\n");
                sb.Append("      var i;\r\n");
                sb.Append("      for (i = 0; i < length; i++) {\r\n");
                sb.Append("        callback.call(arr, arr[i], i, arr);\r\n");
                sb.Append("      }\r\n");
                sb.Append("      return arr;\r\n");
                sb.Append("    }\r\n");

                sb.Append("    window.addEventListener('DOMContentLoaded', function () {\r\n");
                sb.Append("      var avatar = document.getElementById('avatar');\r\n");
                sb.Append("      var image = document.getElementById('image');\r\n");
                sb.Append("      var input = document.getElementById('input');\r\n");
                sb.Append("    var previews = document.querySelectorAll('.preview');\r\n");
                sb.Append("      var $progress = $('.progress');\r\n");
                sb.Append("      var $progressBar = $('.progress-bar');\r\n");
                sb.Append("      var $alert = $('.alert');\r\n");
                sb.Append("      var $modal = $('#modal');\r\n");
                sb.Append("      var cropper;\r\n");
                sb.Append("      $('[data-toggle=\"tooltip\"]').tooltip();\r\n");
                // Only the first chosen file is used. It is shown through an object URL when URL
                // exists, or through a FileReader data URL otherwise.
                sb.Append("      input.addEventListener('change', function (e) {\r\n");
                sb.Append("        var files = e.target.files;\r\n");
                sb.Append("        var done = function (url) {\r\n");
                // Clearing the input lets the same file be picked again and still fire change.
                sb.Append("          input.value = '';\r\n");
                sb.Append("          image.src = url;\r\n");
                sb.Append("          $alert.hide();\r\n");
                // A static backdrop and keyboard:false mean the modal closes only through its
                // buttons.
                sb.Append("      $modal.attr('data-backdrop','static').attr('data-keyboard','false')\r\n");
                sb.Append("          $modal.modal('show');\r\n");
                sb.Append("        };\r\n");
                sb.Append("        var reader;\r\n");
                sb.Append("        var file;\r\n");
                sb.Append("        var url;\r\n");
                sb.Append("        if (files && files.length > 0) {\r\n");
                sb.Append("          file = files[0];\r\n");
                sb.Append("          if (URL) {\r\n");
                sb.Append("            done(URL.createObjectURL(file));\r\n");
                sb.Append("          } else if (FileReader) {\r\n");
                sb.Append("            reader = new FileReader();\r\n");
                sb.Append("            reader.onload = function (e) {\r\n");
                sb.Append("              done(reader.result);\r\n");
                sb.Append("            };\r\n");
                sb.Append("            reader.readAsDataURL(file);\r\n");
                sb.Append("          }\r\n");
                sb.Append("        }\r\n");
                sb.Append("      });\r\n");
                // The cropper is built only after the modal is shown, so the image is visible when
                // it is measured. It is destroyed on hide, so each new pick starts a fresh
                // cropper. aspectRatio 1 keeps the crop box square.
                sb.Append("      $modal.on('shown.bs.modal', function () {\r\n");
                sb.Append("        cropper = new Cropper(image, {\r\n");
                sb.Append("          aspectRatio: 1,\r\n");
                sb.Append("          viewMode: 1,\r\n");
                // On ready, a clone of the image with its class removed and sizing limits lifted
                // is placed in every preview box.
                sb.Append("      ready: function () {\r\n");
                sb.Append("            var clone = this.cloneNode();\r\n");
                sb.Append("        clone.className = '';\r\n");
                sb.Append("    clone.style.cssText = ( 'display: block; width: 100%; min-width: 0; min-height: 0; max-width: none; max-height: none;' );");
                sb.Append("              each(previews, function (elem) {\r\n");
                sb.Append("              elem.appendChild(clone.cloneNode());\r\n");
                sb.Append("            });\r\n");
                sb.Append("          },\r\n");
                // Each preview is scaled so the crop box fills its width. Example: with a 400×400
                // crop at x=200, y=100, a 100px-wide box and a 1600×1200 image, the scale is 4.
                // The box becomes 100px high, the image 400×300px, and the margins -50px and
                // -25px.
                sb.Append("     crop: function (event) {\r\n");
                sb.Append("    var data = event.detail;\r\n");
                sb.Append("    var cropper = this.cropper;\r\n");
                sb.Append("    var imageData = cropper.getImageData();\r\n");
                sb.Append("    var previewAspectRatio = data.width / data.height;\r\n");
                sb.Append("    each(previews, function (elem) {\r\n");
                sb.Append("        var previewImage = elem.getElementsByTagName('img').item(0);");
                sb.Append("        if (previewImage) {  // 检查 previewImage 是否存在\r\n");
                sb.Append("            var previewWidth = elem.offsetWidth;\r\n");
                sb.Append("            var previewHeight = previewWidth / previewAspectRatio;");
                sb.Append("            var imageScaledRatio = data.width / previewWidth;");
                sb.Append("            elem.style.height = previewHeight + 'px';");
                sb.Append("            previewImage.style.width = imageData.naturalWidth / imageScaledRatio + 'px';\r\n");
                sb.Append("            previewImage.style.height = imageData.naturalHeight / imageScaledRatio + 'px';\r\n");
                sb.Append("            previewImage.style.marginLeft = -data.x / imageScaledRatio + 'px';\r\n");
                sb.Append("            previewImage.style.marginTop = -data.y / imageScaledRatio + 'px';\r\n");
                sb.Append("        } else {\r\n");
                sb.Append("            //在元素中找不到图像:', elem);\r\n");
                sb.Append("        }\r\n");
                sb.Append("    });\r\n");
                sb.Append(" }\r\n");
                sb.Append("        });\r\n");
                sb.Append("      }).on('hidden.bs.modal', function () {\r\n");
                sb.Append("        cropper.destroy();\r\n");
                sb.Append("        cropper = null;\r\n");
                sb.Append("      });\r\n");
                // hidden.bs.modal fires only after the fade ends, so cropper is still set when
                // this handler reads it just after calling hide.
                sb.Append("      document.getElementById('crop').addEventListener('click', function () {\r\n");
                sb.Append("        var initialAvatarURL;\r\n");
                sb.Append("        var canvas;\r\n");
                sb.Append("        $modal.modal('hide');\r\n");
                sb.Append("        if (cropper) {\r\n");
                // The crop is drawn at 160×160. The avatar shows it at once, and the old src is
                // kept so a failed upload can restore it.
                sb.Append("          canvas = cropper.getCroppedCanvas({\r\n");
                sb.Append("            width: 160,\r\n");
                sb.Append("            height: 160,\r\n");
                sb.Append("          });\r\n");
                sb.Append("          initialAvatarURL = avatar.src;\r\n");
                sb.Append("          avatar.src = canvas.toDataURL();\r\n");
                sb.Append("          $progress.show();\r\n");
                sb.Append("          $alert.removeClass('alert-success alert-warning');\r\n");
                // The name "avatar.jpg" is what Saveimg takes the extension from, so files saved
                // from this page end in .jpg.
                sb.Append("          canvas.toBlob(function (blob) {\r\n");
                sb.Append("            var formData = new FormData();\r\n");
                sb.Append("            formData.append('avatar', blob, 'avatar.jpg');\r\n");
                // processData and contentType are false so jQuery sends the FormData untouched as
                // multipart, which Saveimg reads through Request.Files.
                sb.Append("            $.ajax('headImg.aspx?action=yes', {\r\n");
                sb.Append("              method: 'POST',\r\n");
                sb.Append("              data: formData,\r\n");
                sb.Append("        async:true,\r\n");
                sb.Append("              processData: false,\r\n");
                sb.Append("              contentType: false,\r\n");
                // A custom XHR is supplied to reach upload progress. For example, 30000 of 120000
                // bytes sent gives Math.round(25) and a bar at 25%.
                sb.Append("              xhr: function () {\r\n");
                sb.Append("                var xhr = new XMLHttpRequest();\r\n");
                sb.Append("                xhr.upload.onprogress = function (e) {\r\n");
                sb.Append("                  var percent = '0';\r\n");
                sb.Append("                  var percentage = '0%';\r\n");
                sb.Append("                  if (e.lengthComputable) {\r\n");
                sb.Append("                    percent = Math.round((e.loaded / e.total) * 100);\r\n");
                sb.Append("                    percentage = percent + '%';\r\n");
                sb.Append("                    $progressBar.width(percentage).attr('aria-valuenow', percent).text(percentage);\r\n");
                sb.Append("                  }\r\n");
                sb.Append("                };\r\n");
                sb.Append("                return xhr;\r\n");
                sb.Append("              },\r\n");
                // The balance and the fee are fixed into the script when the page renders and only
                // fill the refusal message. Success is judged from the saved path in the reply.
                sb.Append("              success: function (data) { \r\n");
                sb.Append("                var money = " + userVo.money.ToString() + ";\r\n");
                sb.Append("                var moneys = " + AvatarUploadCostRegcode + ";\r\n");
                // Any reply without the saved-path marker, such as the header-only page returned
                // when the fee check fails, is shown as a refusal and the old avatar is restored.
                sb.Append("                if (String(data).indexOf('path:/" + PageWap.KL_ToolBox_Path + "/headImg/upload/') < 0) {\r\n");
                sb.Append("                avatar.src = initialAvatarURL;\r\n");
                sb.Append("   $alert.show().addClass('alert-warning').text('你的币只有' + money + '，需要大于' + moneys + '以上才可以修改！');\r\n");
                sb.Append("              } else {\r\n");
                sb.Append("            $alert.show().addClass('alert-success').text('Upload success 成功保存并设置为头像');\r\n");
                sb.Append("              }\r\n");
                sb.Append("              },\r\n");
                // error runs only when the request itself fails. complete hides the progress bar
                // after either outcome.
                sb.Append("              error: function () {\r\n");
                sb.Append("                avatar.src = initialAvatarURL;\r\n");
                sb.Append("                $alert.show().addClass('alert-warning').text('Upload error 发生了错误 请重试');\r\n");
                sb.Append("              },\r\n");
                sb.Append("              complete: function () {\r\n");
                sb.Append("                $progress.hide();\r\n");
                sb.Append("              },\r\n");
                sb.Append("            });\r\n");
                sb.Append("          });\r\n");
                sb.Append("        }\r\n");
                sb.Append("      });\r\n");
                sb.Append("    });\r\n");
                sb.Append("  </script>\r\n");
                // These scripts come after the inline block. That block does its work only at
                // DOMContentLoaded, by which time jQuery, Bootstrap and Cropper have loaded.
                sb.Append("  <script src=\"/" + PageWap.KL_ToolBox_Path + "/Template/js/jQuery-3.7.1.js\"></script>\r\n" +
"<script src=\"/" + PageWap.KL_ToolBox_Path + "/Template/bootstrap-3.4.1-dist/js/bootstrap.min.js\"></script>\r\n" +
"<script src=\"/" + PageWap.KL_ToolBox_Path + "/headImg/js/cropper.js\"></script>\r\n");
                // 返回字符串结果
            }
            else
            {
                // Response.Redirect(string) ends the response, so the empty string below is not
                // normally used.
                Response.Redirect("/WapLogin.aspx?siteid=" + siteid);
            }
            return sb.ToString();

        }
        /// <summary>
        /// Handles the action=yes POST. It writes output only when the save happens; otherwise it
        /// adds nothing to the response.
        /// </summary>
        public void Saveimg()
        {
            // "avatar" matches the field name the page script appends to its FormData.
            var file = Request.Files["avatar"]; ;
            string AdFilename = file.FileName;
            long minfee;
            // The fee comes from AvatarUploadCostRegcode. If that text does not parse as a long,
            // 5000 is used instead.
            if (!long.TryParse(AvatarUploadCostRegcode, out minfee)) {
                minfee =5000;
            }
            string valus = userVo.money.ToString();
            long CashDeposit;
            // The balance must be strictly greater than the fee. With a balance of 5000 and a fee
            // of 5000 nothing is saved or charged, and the script shows its warning.
            if (userVo.userid > 0 && long.TryParse(valus, out CashDeposit) && CashDeposit > minfee)
            {
                // CreateDirectory does nothing when the folder already exists, so this is harmless
                // on every upload.
                Directory.CreateDirectory(Server.MapPath("/" + KL_ToolBox_Path + "/headImg/upload/"));
                // The extension is the text after the last dot, lower-cased. "avatar.jpg" gives
                // "jpg". A name with no dot gives LastIndexOf -1, so the whole name is taken; it
                // is not in the list, so it becomes "jpg".
                string extension = AdFilename.Substring(AdFilename.LastIndexOf(".") + 1).ToLower();
                if (!new[] { "jpg", "jpeg", "png", "gif", "bmp", "webp" }.Contains(extension))
                {
                    extension = "jpg";
                }
                // The file name is the user id plus the time to the millisecond: user 42 gets
                // "42_" followed by 17 digits in yyyyMMddHHmmssfff form and the extension.
                var path = "/" + KL_ToolBox_Path + "/headImg/upload/" + userVo.userid.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "." + extension;
                var serverpath = Server.MapPath(path);
                file.SaveAs(serverpath);
                var temp = path;
                // The stored path drops its leading slash, because Main adds "/" in front when it
                // builds the img src.
                string result1 = temp.Substring(1);
                // 使用 UpdateSQL 方法执行更新操作
                MainBll.UpdateSQL("update [user] set money=money - " + minfee.ToString() + " where userid=" + userVo.userid.ToString());
                // The bank log records the charge as a negative amount, for example "-5000" for
                // the fallback fee.
                base.SaveBankLog(userid, "工具箱中修改头像", (-minfee).ToString(), userid, nickname, "工具箱中修改头像扣币操作");
                MainBll.UpdateSQL("UPDATE [user] SET headimg = '" + result1 + "' WHERE [userid] = " + userVo.userid.ToString());

                // The client's success handler looks for this path to tell a save from a refusal.
                // The text is written before the page header.
                Response.Write("path:" + path + "<br/>" + path);
            }

        }

    }
}
