using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;

namespace WebApplication1.Tests
{
    /// <summary>
    /// A browser-like client of the site that the test command serves (SITE_URL): it keeps cookies,
    /// and posts a page's form back with the hidden fields the page wrote.
    /// </summary>
    public class SiteClient
    {
        public static readonly Uri Site = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/");

        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });

        /// <summary>The address of the last page reached, after redirects.</summary>
        public Uri Address { get; private set; }

        /// <summary>The hidden and submit fields of the last page, as its form would post them.</summary>
        public Dictionary<string, string> Fields { get; private set; }

        public string Html { get; private set; }

        public string Get(string path)
        {
            return Read(http.GetAsync(new Uri(Site, path)).Result);
        }

        /// <summary>Posts the last page's form with its hidden fields and the given values.</summary>
        public string Post(params string[] namesAndValues)
        {
            return Read(http.PostAsync(Address, Form(namesAndValues)).Result);
        }

        /// <summary>
        /// Posts back as the page's ScriptManager does for a control inside an UpdatePanel, and
        /// returns the panels and scripts of the partial response, taking the hidden fields it
        /// carries for the next post.
        /// </summary>
        public string AsyncPostBack(string scriptManager, string panel, string target, string argument)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, Address)
            {
                Content = Form(scriptManager, panel + "|" + target, "__EVENTTARGET", target, "__EVENTARGUMENT", argument, "__ASYNCPOST", "true")
            };
            request.Headers.Add("X-MicrosoftAjax", "Delta=true");
            var response = http.SendAsync(request).Result;
            string delta = response.Content.ReadAsStringAsync().Result;
            Assert200(response, delta);
            var rendered = new StringBuilder();
            for (int i = 0; i < delta.Length;)
            {
                var parts = new string[3];
                for (int p = 0; p < 3; p++)
                {
                    int bar = delta.IndexOf('|', i);
                    parts[p] = delta.Substring(i, bar - i);
                    i = bar + 1;
                }

                string content = delta.Substring(i, int.Parse(parts[0]));
                i += content.Length + 1;
                if (parts[1] == "hiddenField")
                {
                    Fields[parts[2]] = content;
                }
                else if (parts[1] == "updatePanel")
                {
                    rendered.AppendLine(content);
                }
                else if (parts[2] == "ScriptContentWithTags")
                {
                    rendered.AppendLine((string)new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(content)["text"]);
                }
            }

            return rendered.ToString();
        }

        private FormUrlEncodedContent Form(params string[] namesAndValues)
        {
            var fields = new Dictionary<string, string>(Fields);
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                fields[namesAndValues[i]] = namesAndValues[i + 1];
            }

            return new FormUrlEncodedContent(fields);
        }

        private string Read(HttpResponseMessage response)
        {
            Html = response.Content.ReadAsStringAsync().Result;
            Assert200(response, Html);
            Address = response.RequestMessage.RequestUri;
            Fields = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>()
                .ToDictionary(m => m.Groups[1].Value, m => HttpUtility.HtmlDecode(m.Groups[2].Value));
            return Html;
        }

        private static void Assert200(HttpResponseMessage response, string body)
        {
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new Exception(response.StatusCode + " from " + response.RequestMessage.RequestUri + ": " + body);
            }
        }

        /// <summary>The submit button of the last page whose name ends with the given text.</summary>
        public string[] Button(string nameEnd)
        {
            var match = Regex.Match(Html, "<input type=\"submit\" name=\"([^\"]*" + Regex.Escape(nameEnd) + ")\" value=\"([^\"]*)\"");
            return new[] { match.Groups[1].Value, match.Groups[2].Value };
        }
    }
}
