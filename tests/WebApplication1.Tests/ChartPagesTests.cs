/*
 * Requests the chart test pages served under /charts/ and checks their output. It covers a
 * declared chart with every series type and many options, the client script served through
 * WebResource.axd, data from a data source control with a click postback, and data fetched by
 * callback after the page loads.
 */
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace WebApplication1.Tests
{
    /// <summary>
    /// The chart control on the test pages (tests/ChartPages, served under /charts/), for the chart
    /// jobs that the site's own pages do not use.
    /// </summary>
    public class ChartPagesTests
    {
        [Fact]
        public void DeclaredChartWritesEverySeriesAndSettingUnderACommaCulture()
        {
            string html = new SiteClient().Get("charts/Declared.aspx");

            Assert.Contains("Unlicensed copy", html);
            // These are the SeriesType values in lower case, so each declared kind must appear.
            foreach (string type in new[] { "area", "bar", "donut", "line", "pie", "rangearea", "rangebar", "rangesplinearea", "scatter", "spline", "splinearea" })
            {
                Assert.Contains("seriesType: '" + type + "'", html);
            }

            // Each string checks that one declared option is serialized. Enum values appear in
            // lower case, the header text has its quotes escaped, named colours appear as names,
            // and 1.5 keeps a decimal point.
            foreach (string option in new[] { "text: 'Declared \\'quarters\\'',align: 'left'", "axisType: 'category'", "categoricalValues: ['Q1','Q2','Q3']", "plotStripDashStyle: 'dash'", "events: { load: onChartLoad }", "metricPrefixes: ['k','M']", "print: false", "renderDirection: 'column'", "seriesPalette: ['Red','Lime']", "chartAreaPaddingTop: 1.5,", "zoomMode: 'xy'", "stackMode: 'percent'" })
            {
                Assert.Contains(option, html);
            }

            Assert.Contains("data:[{x: 'Q1', y: 312},{x: 'Q2', y: 1.5}]", html);
            Assert.Contains("data:[{x: 'Q1',low: 2,high: 9}]", html);
        }

        [Fact]
        public void WebResourceServesTheClientScript()
        {
            var client = new SiteClient();
            string html = client.Get("charts/Declared.aspx");
            // The src attributes hold &amp;, so each one is HTML-decoded before the script is
            // downloaded.
            var scripts = Regex.Matches(html, "src=\"(/charts/WebResource.axd[^\"]+)\"").Cast<Match>().Select(m => client.Get(System.Web.HttpUtility.HtmlDecode(m.Groups[1].Value)));

            Assert.Contains(scripts, script => script.Contains("var ShieldUIAspNetExtensions = {"));
        }

        [Fact]
        public void DataSourceControlSuppliesTheDataAndClicksPostBack()
        {
            var client = new SiteClient();
            string html = client.Get("charts/DataSourceId.aspx");
            Assert.Contains("axisX: { categoricalValues: ['Q1','Q2'] }", html);
            // With no x field, the points carry only their id and y, while the categories come
            // from the axis field.
            Assert.Contains("data:[{id:'i',y: 312},{id:'i1',y: 212}]", html);

            // These are the standard postback fields; the argument clicks point i1 of the series
            // totals.
            html = client.Post("__EVENTTARGET", "Chart", "__EVENTARGUMENT", "seriesClick:totals:i1:Q2");
            Assert.Contains("clicked Q2", html);
        }

        [Fact]
        public void CallbackChartGetsItsDataAfterThePageLoads()
        {
            var client = new SiteClient();
            string html = client.Get("charts/Callback.aspx");
            Assert.Contains("ShieldUIAspNetExtensions.callServer('Chart','Chart');", html);
            Assert.Contains("data:[]", html);

            // These are the standard client-callback fields, and the reply carries the bound
            // points that the first page left empty.
            string reply = client.Post("__CALLBACKID", "Chart", "__CALLBACKPARAM", "getdata");
            Assert.Contains("data:[{x: 'Feb', y: 20.25},{x: 'Jan', y: 10.5}]", reply);
        }
    }
}
