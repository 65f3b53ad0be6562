/*
 * Drives the home page through a drill-down. It loads the page and checks that the first chart
 * holds quarter totals and the second is empty. Selecting a quarter fills the product chart,
 * selecting a product fills the third chart with twelve values, and deselecting the quarter
 * empties the product chart again. Each async post reuses the hidden fields the previous response
 * returned, so the steps must run in this order.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace WebApplication1.Tests
{
    public class HomePageTests
    {
        private const string ScriptManager = "ctl00$MainContent$ScriptManager1";

        private static string Chart(string html, int number)
        {
            // The lazy match stops at the first "});" after the chart's initializer; with no
            // Singleline option it can't cross a newline, and it returns an empty string when the
            // chart is absent.
            return Regex.Match(html, @"\$\('#ctl00_MainContent_ShieldChart" + number + @"'\)\.shieldChart\(\{.*?\}\);").Value;
        }

        [Fact]
        public void SelectingAQuarterAndAProductDrillsDown()
        {
            var client = new SiteClient();
            string page = client.Get("Default.aspx");
            Assert.Contains("data:[{id:'i',x: 'Q1', y: 312},{id:'i1',x: 'Q2', y: 212},{id:'i2',x: 'Q3', y: 322},{id:'i3',x: 'Q4', y: 128}]", Chart(page, 1));
            Assert.Contains("data:[]", Chart(page, 2));
            Assert.Contains("ShieldUIAspNetExtensions.registerBeginRequest('ctl00_MainContent_ShieldChart1')", page);

            string update = client.AsyncPostBack(ScriptManager, "ctl00$MainContent$UpdatePanel2", "ctl00$MainContent$ShieldChart1", "selectionChanged:series:i1:true:Q2");
            Assert.Contains("{id:'i1',selected: true,x: 'Q2', y: 212}", Chart(update, 1));
            string products = Chart(update, 2);
            foreach (string point in new[] { "x: 'Women', y: 7.7", "x: 'Men', y: 9.5", "x: 'Clearance', y: 19.4" })
            {
                Assert.Contains(point, products);
            }

            Assert.Equal(10, Regex.Matches(products, "x: ").Count);
            // The Men point's id is read from the response, so the next selection uses whatever id
            // the server rendered.
            string men = Regex.Match(products, @"\{id:'(\w+)',x: 'Men'").Groups[1].Value;

            update = client.AsyncPostBack(ScriptManager, "ctl00$MainContent$UpdatePanel1", "ctl00$MainContent$ShieldChart2", "selectionChanged:series:" + men + ":true:Men");
            // Eleven "number," groups plus a final number means exactly twelve integer values.
            Assert.Matches(@"data:\[(\d+,){11}\d+\]", Chart(update, 3));

            update = client.AsyncPostBack(ScriptManager, "ctl00$MainContent$UpdatePanel2", "ctl00$MainContent$ShieldChart1", "selectionChanged:series:i1:false:Q2");
            Assert.DoesNotContain("selected: true", Chart(update, 1));
            Assert.Contains("data:[]", Chart(update, 2));
        }
    }
}
