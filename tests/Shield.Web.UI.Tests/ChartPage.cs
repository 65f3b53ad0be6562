using System.IO;
using System.Web;
using System.Web.UI;

namespace Shield.Web.UI.Tests
{
    /// <summary>
    /// A page that holds one chart, as a compiled page does, and runs a first (GET) request through
    /// the page life cycle, returning what it renders.
    /// </summary>
    public class ChartPage : Page
    {
        public readonly ShieldChart Chart = new ShieldChart { ID = "chart" };

        protected override void OnInit(System.EventArgs e)
        {
            Controls.Add(Chart);
            base.OnInit(e);
        }

        public string Run()
        {
            var writer = new StringWriter();
            var context = new HttpContext(new HttpRequest("page.aspx", "http://localhost/page.aspx", string.Empty), new HttpResponse(writer));
            ((IHttpHandler)this).ProcessRequest(context);
            return writer.ToString();
        }

        /// <summary>
        /// The options object of the chart's start script.
        /// </summary>
        public static string Options(string html)
        {
            int start = html.IndexOf(".shieldChart({");
            return html.Substring(start, html.IndexOf("});", start) - start);
        }
    }
}
