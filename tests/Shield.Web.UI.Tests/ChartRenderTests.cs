/*
 * Renders charts and checks the exact text of the output. The licence notice comes before the
 * chart div, numbers keep a decimal point under a comma culture, and strings are escaped. A partly
 * transparent colour becomes rgba(), and text item values that read as numbers are written as
 * numbers.
 */
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Web.UI.WebControls;
using Xunit;

namespace Shield.Web.UI.Tests
{
    public class ChartRenderTests
    {
        [Fact]
        public void BoundChartWritesNoticeDivAndStartScript()
        {
            var page = new ChartPage();
            page.Chart.PrimaryHeader.Text = "Sales";
            page.Chart.PrimaryHeader.OffsetX = -10;
            page.Chart.DataSeries.Add(new ChartBarSeries { DataFieldX = "Quarter", DataFieldY = "Sales" });
            page.Chart.TakeDataSource += (s, e) => page.Chart.DataSource = new[] { new { Quarter = "Q1", Sales = 312 }, new { Quarter = "Q2", Sales = 212 } };

            string html = page.Run();

            // The notice must come before the chart's own div.
            int notice = html.IndexOf("Unlicensed copy");
            int div = html.IndexOf("<div id=\"chart\"");
            Assert.True(notice >= 0 && notice < div, "the licence notice precedes the chart");
            Assert.Contains("$(document).ready(function () {$('#chart').shieldChart({", html);
            // OffsetX is written as x, and only the options that were set appear.
            Assert.Equal(
                ".shieldChart({primaryHeader: { text: 'Sales',x: -10 },dataSeries:[{seriesType: 'bar',id: 'series',data:[{x: 'Q1', y: 312},{x: 'Q2', y: 212}]}]",
                ChartPage.Options(html));
        }

        [Fact]
        public void NumbersStayInvariantUnderACommaCulture()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes 1.5 as 1,5, so any culture-dependent number would fail. The culture is
            // restored in finally so that other tests run unaffected.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                var page = new ChartPage();
                page.Chart.BorderWidth = Unit.Parse("1.5em", CultureInfo.InvariantCulture);
                page.Chart.MarginLeft = Unit.Parse("2.5em", CultureInfo.InvariantCulture);
                page.Chart.Axes.Add(new ChartAxisY { TicksHeight = Unit.Parse("0.5em", CultureInfo.InvariantCulture) });
                page.Chart.DataSeries.Add(new ChartLineSeries { Items = { new ChartSeriesItem { ValueY = 1.5 }, new ChartSeriesItem { ValueY = 2.25m } } });

                string options = ChartPage.Options(page.Run());

                Assert.Contains("ticksHeight: 0.5", options);
                Assert.Contains("borderWidth: 1.5,", options);
                // Only the left margin is set, yet all four sides are written, with 0 for the
                // unset ones.
                Assert.Contains("margin: [0,0,0,2.5]", options);
                // The double 1.5 and the decimal 2.25m are both written with a point.
                Assert.Contains("data:[1.5,2.25]", options);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void TextValuesAreEscapedAndConverted()
        {
            var page = new ChartPage();
            // The header text holds an apostrophe, double quotes, &, <, > and a newline, and each
            // one needs its own escape.
            page.Chart.PrimaryHeader.Text = "It's \"Q1\" & <Q2>\n";
            page.Chart.SeriesPalette.Add(new ChartPaletteColor { Color = Color.FromArgb(128, 255, 0, 0) });
            page.Chart.DataSeries.Add(new ChartBarSeries { Items = { new ChartSeriesItem { ValueX = "Q1", ValueY = "312" }, new ChartSeriesItem { ValueX = "Q2", ValueY = "0.5" } } });

            string options = ChartPage.Options(page.Run());

            Assert.Contains(@"text: 'It\'s \""Q1\"" \u0026 \u003cQ2\u003e\n'", options);
            // An alpha of 128 gives 128/255 = 0.50196, which is rounded to three places as 0.502.
            Assert.Contains("seriesPalette: ['rgba(255,0,0,0.502)']", options);
            // The text "312" reads as an int and "0.5" as a double, so both are written unquoted.
            Assert.Contains("data:[{x: 'Q1', y: 312},{x: 'Q2', y: 0.5}]", options);
        }
    }
}
