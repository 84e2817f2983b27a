<div class="edittool">
<input type="button" value="粗体" onclick="insertTag('<b>','</b>')" />
<input type="button" value="斜体" onclick="insertTag('<i>','</i>')" />
<input type="button" value="链接" onclick="insertTag('<a href=&quot;&quot;>','</a>')" />
<input type="button" value="图片" onclick="insertTag('<img src=&quot;','&quot; alt=&quot;&quot; />')" />
<input type="button" value="换行" onclick="insertTag('<br/>','')" />
<input type="button" value="上传" onclick="window.open('/WEB/EditPage/UpLoad.aspx?PhotoUrlID=content','upload','width=400,height=200')" />
<script type="text/javascript">
function insertTag(a, b) { var t = document.getElementById('content'); var s = t.selectionStart, e = t.selectionEnd; t.value = t.value.substring(0, s) + a + t.value.substring(s, e) + b + t.value.substring(e); }
function addImgOrFile(url, id) { insertTag('<a href="/' + url + '">', '</a>'); }
</script>
</div>
