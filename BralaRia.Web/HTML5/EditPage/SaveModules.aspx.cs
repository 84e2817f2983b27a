/*
 * Replaces the whole module layout of one site class from a form post. Page_Load checks the
 * caller's manager level and that siteid and classid are numeric and match the page's SiteId. It
 * then deserializes the module_options JSON into a list of Nature items, each of which may carry
 * FormList entries. CheckLongs parses every numeric string first; only after that are the class's
 * form rows and content rows deleted and rebuilt in list order. The reply body is "success" or
 * "fail".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using BralaRia.ClassManager;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using BralaRia.ClassManager.Tool;
using Newtonsoft.Json;

namespace BralaRia.Web.HTML5.EditPage
{
    /// <summary>
    /// One module as sent in module_options; Page_Load converts most attr_ values with long.Parse,
    /// but stores attr_title, attr_module_cont, attr_identifier and attr_email as text.
    /// </summary>
    public class Nature
    {
        public string moduleId { get; set; }
        public string moduleType { get; set; }
        public string attr_layout { get; set; }

        public string attr_sourceId { get; set; }

        public string attr_sortby { get; set; }

        public string attr_title { get; set; }

        public string attr_module_cont { get; set; }


        public string attr_record_ren { get; set; }


        public string attr_record_num { get; set; }


        public string attr_identifier { get; set; }


        public string attr_paging { get; set; }


        public string attr_numperpage { get; set; }


        public string attr_pic_showing { get; set; }


        public string attr_title_isShows { get; set; }


        public string attr_align { get; set; }


        public string attr_padding { get; set; }


        public string attr_show_method { get; set; }


        public string attr_pic_size { get; set; }


        public string attr_send_mode { get; set; }


        public string attr_email { get; set; }

        /// <summary>
        /// This is a public field, not a property, and Json.NET fills public fields too, so form
        /// options in the JSON still arrive here; null or empty means the module gets no form rows.
        /// </summary>
        public List<FormList> attr_form_options;
    }


    /// <summary>
    /// One form entry of a module; only form_length is parsed as a number, and id is not read when
    /// saving.
    /// </summary>
    public class FormList
    {
        public string id { get; set; }
        public string name { get; set; }

        public string type { get; set; }

        public string form_length { get; set; }

        public string form_default { get; set; }

        public string isMust { get; set; }
    }

    /// <summary>
    ///     保存模块
    /// </summary>
    public class SaveModules : BralaRia.WebSite.BasePage
    {
        /// <summary>
        /// Both start as "0" and are overwritten from the posted form in Page_Load.
        /// </summary>
        public string               siteid  = "0";
        public string               classid = "0";
        public Dictionary<string, string> dic     = new Dictionary<string, string>();

        /// <summary>
        /// Read from app settings and passed to both BLL constructors.
        /// </summary>
        private string InstanceName = PubConstant.GetAppString("InstanceName");

        protected void Page_Load(object sender, EventArgs e)
        {
            

            CheckManagerLvl("01");
            siteid  = Request.Form.Get("siteid");
            classid = Request.Form.Get("classid");
           
            // Unless both ids are numeric and siteid equals the page's SiteId, Response.End ends
            // the response here, so nothing below runs.
            if (!(WapTool.IsNumeric(siteid)&& WapTool.IsNumeric(classid)) || siteid != SiteId)
            {
                Response.Write("fail");
                Response.End();
            }
            string module_options = Request.Form.Get("module_options");
            //json  字符串
            try
            {
                // An empty string answers fail; a missing field (null) passes this test but then
                // throws in StringReader and is answered by the catch.
                if (module_options != "")
                {
                    JsonReader jr = new JsonTextReader(new StringReader(module_options));
                    List<Nature> m = (List<Nature>)new JsonSerializer().Deserialize(jr, typeof(List<Nature>));
                    // A JSON null or an empty list skips all writes but still answers success,
                    // leaving existing modules untouched.
                    if (m != null&&m.Count>0)
                    {
                        wap5_htmlContent_BLL htmlcontentm = new wap5_htmlContent_BLL(InstanceName);
                        wap5_form_BLL wfbll = new wap5_form_BLL(InstanceName);

                        foreach (Nature n in m)
                        {
                            // Every value later given to long.Parse is parsed here first, so a bad
                            // or null value throws into the catch before anything is deleted, not
                            // after some modules are rebuilt.
                            CheckLongs(n.moduleType, n.attr_layout, n.attr_sourceId, n.attr_sortby, n.attr_record_ren,
                                       n.attr_record_num, n.attr_paging, n.attr_numperpage, n.attr_pic_showing,
                                       n.attr_title_isShows, n.attr_align, n.attr_padding, n.attr_show_method,
                                       n.attr_pic_size, n.attr_send_mode);
                            if (n.attr_form_options != null)
                            {
                                foreach (FormList formList in n.attr_form_options)
                                {
                                    CheckLongs(formList.form_length);
                                }
                            }
                        }

                        // Form rows go first because this delete finds them through the class's
                        // content rows with moduletype 4; once DeleteFromClassID has run, those
                        // rows are gone and the subquery would match nothing.
                        wfbll.Delete("componentaddid in (select id from wap5_htmlcontent where siteid=" + long.Parse(siteid) +
                                      " and classid=" + long.Parse(classid) + " and moduletype=4)");

                        htmlcontentm.DeleteFromClassID(long.Parse(siteid), long.Parse(classid));
                       
                        // k is incremented before use, so ranks follow list order from 1: three
                        // modules get ranks 1, 2 and 3.
                        int k = 0;
                        foreach (Nature n in m)
                        {
                            k++;
                            wap5_htmlContent_Model whc = new wap5_htmlContent_Model();
                            whc.siteid = long.Parse(siteid);
                            whc.classid = long.Parse(classid);
                            whc.rank = k;
                            whc.moduleType = long.Parse(n.moduleType);
                            whc.attr_layout = long.Parse(n.attr_layout);
                            whc.attr_sourceId = long.Parse(n.attr_sourceId);
                            whc.attr_sortby = long.Parse(n.attr_sortby);
                            whc.attr_title = n.attr_title;
                            whc.attr_module_cont = n.attr_module_cont;
                            whc.attr_record_ren = long.Parse(n.attr_record_ren);
                            whc.attr_record_num = long.Parse(n.attr_record_num);
                            whc.attr_identifier = n.attr_identifier;
                            whc.attr_paging = long.Parse(n.attr_paging);
                            whc.attr_numperpage = long.Parse(n.attr_numperpage);
                            whc.attr_pic_showing = long.Parse(n.attr_pic_showing);
                            whc.attr_title_isShows = long.Parse(n.attr_title_isShows);
                            whc.attr_align = long.Parse(n.attr_align);
                            whc.attr_padding = long.Parse(n.attr_padding);
                            whc.attr_show_method = long.Parse(n.attr_show_method);

                            whc.attr_pic_size = long.Parse(n.attr_pic_size);
                            whc.attr_send_mode = long.Parse(n.attr_send_mode);

                            whc.attr_email = n.attr_email;

                          // Add returns the new content row's id, which links this module's form
                          // rows to it.
                          long componentid= htmlcontentm.Add(whc);

                            //表单部分
                          if (n.attr_form_options!=null&&n.attr_form_options.Count > 0)
                          {
                              // j restarts for each module, so form ranks count from 1 within each
                              // module.
                              int j = 0;
                              foreach (FormList formList in n.attr_form_options)
                              {
                                  j++;
                                  wap5_form_Model wp = new wap5_form_Model();
                                  wp.siteid = long.Parse(siteid);
                                  wp.ComponentAddID = componentid;

                                  wp.rank = j;
                                  wp.name = formList.name;
                                  wp.type = formList.type;
                                  wp.form_length = long.Parse(formList.form_length);
                                  wp.form_default = formList.form_default;
                                  wp.isMust = formList.isMust;
                                  wfbll.Add(wp);
                              }
                          }
                        }
                    }
                    Response.Write("success");
                }
                else
                {
                    Response.Write("fail");
                }
            }
            catch (Exception)
            {
                // Any exception, whether from parsing, deleting or inserting, ends in this reply;
                // writes already made are not undone here.
                Response.Write("fail ");
            }
        }

        /// <summary>
        /// Calls long.Parse on each value only so that it throws on null, non-numeric or
        /// out-of-range input; the parsed results are discarded.
        /// </summary>
        private static void CheckLongs(params string[] values)
        {
            foreach (string v in values)
            {
                long.Parse(v);
            }
        }
    }
}
