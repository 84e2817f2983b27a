/*
 * Drives the running site over HTTP for the tests. Each SiteClient owns one HttpClient whose
 * handler keeps cookies and does not follow redirects, so a login's session cookie rides on every
 * later request and a 302 shows up as Status plus Location. Get, Post, PostFile and PostBack each
 * build a request against BaseUrl and funnel through Send, which blocks on the response and copies
 * status, body and Location into a Reply. LoginAs has to succeed before any request that needs a
 * session.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;

namespace BralaRia.Tests
{
    /// <summary>
    /// A browser of the started program (./start.sh, as ./test.sh starts it): keeps the session cookie,
    /// doesn't follow redirects, and posts WebForms forms back with their hidden state.
    /// </summary>
    public class SiteClient
    {
        /// <summary>
        /// Read once from the BackendUrl app setting; each path is appended to it as is, so callers
        /// pass paths that start with a slash.
        /// </summary>
        public static readonly string BaseUrl = ConfigurationManager.AppSettings["BackendUrl"];
        public const string SiteId = "1000";

        private readonly HttpClient http;

        public SiteClient()
        {
            // AllowAutoRedirect is off so tests can assert a 302 and its Location; with it on, the
            // reply would be the page redirected to instead.
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false, UseCookies = true });
            http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0");
        }

        /// <summary>A form's fields from name, value pairs.</summary>
        public static Dictionary<string, string> Form(params string[] pairs)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Pairs are read two at a time, so Form("a","1","b","2") gives {a:1, b:2}; an odd
            // count throws on the last name, and a repeated name keeps its last value.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                form[pairs[i]] = pairs[i + 1];
            }
            return form;
        }

        public static SiteClient LoginAs(string username, string password)
        {
            SiteClient client = new SiteClient();
            Reply r = client.Post("/WapLogin.aspx?siteid=" + SiteId, new Dictionary<string, string> { { "siteid", SiteId }, { "username", username }, { "password", password } });
            // A successful login answers 302 Found; any other status fails the calling test here
            // rather than at a later request.
            Xunit.Assert.Equal(HttpStatusCode.Found, r.Status);
            return client;
        }

        public Reply Get(string path)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, BaseUrl + path));
        }

        public Reply Post(string path, IDictionary<string, string> form)
        {
            return Send(new HttpRequestMessage(HttpMethod.Post, BaseUrl + path) { Content = new FormUrlEncodedContent(form) });
        }

        /// <summary>
        /// Posts one file as multipart/form-data under the given field name.
        /// </summary>
        public Reply PostFile(string path, string field, string fileName, byte[] content)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            form.Add(new ByteArrayContent(content), field, fileName);
            return Send(new HttpRequestMessage(HttpMethod.Post, BaseUrl + path) { Content = form });
        }

        /// <summary>
        /// Gets the page, then posts its form back with its hidden fields (__VIEWSTATE, ...) and the given fields.
        /// </summary>
        public Reply PostBack(string path, IDictionary<string, string> fields)
        {
            Reply page = Get(path);
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Hidden inputs are found by regex over the raw HTML, so only double-quoted attributes
            // match; an input without a name is skipped and one without a value posts an empty
            // string.
            foreach (Match m in Regex.Matches(page.Body, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
            {
                Match name = Regex.Match(m.Value, "name=\"([^\"]*)\"");
                Match value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
                if (name.Success)
                {
                    // Values are HTML-decoded because the page encodes them (&amp; becomes &), and
                    // state such as __VIEWSTATE must go back as issued.
                    form[name.Groups[1].Value] = WebUtility.HtmlDecode(value.Success ? value.Groups[1].Value : "");
                }
            }
            // The caller's fields are written after the hidden ones, so they replace a hidden
            // field of the same name.
            foreach (KeyValuePair<string, string> f in fields)
            {
                form[f.Key] = f.Value;
            }
            return Post(path, form);
        }

        private Reply Send(HttpRequestMessage request)
        {
            // Blocks on the async call with .Result; the body is read as a string for every
            // status, not only 200.
            HttpResponseMessage response = http.SendAsync(request).Result;
            return new Reply
            {
                Status = response.StatusCode,
                Body = response.Content.ReadAsStringAsync().Result,
                Location = response.Headers.Location == null ? "" : response.Headers.Location.ToString()
            };
        }

        public class Reply
        {
            public HttpStatusCode Status;
            public string Body;
            public string Location;
        }
    }
}
