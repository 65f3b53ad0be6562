/*
 * With UseCalbackFunction on, the first render registers a startup script and writes every series
 * with empty data, without asking for the data source. The "getdata" callback then binds once and
 * returns each series' data joined by "},{" so that the client can split it.
 */
using System.Web.UI;
using Xunit;

namespace Shield.Web.UI.Tests
{
    public class ChartCallbackTests
    {
        [Fact]
        public void PageLoadDefersDataToTheGetDataCallback()
        {
            var page = new ChartPage();
            page.Chart.UseCalbackFunction = true;
            page.Chart.DataSeries.Add(new ChartLineSeries { DataFieldX = "Month", DataFieldY = "Sales" });
            page.Chart.DataSeries.Add(new ChartBarSeries { DataFieldY = "Sales" });
            int requests = 0;
            // requests counts how often the data is asked for, and it also raises Sales, so a
            // second binding would show 11.5 instead of 10.5.
            page.Chart.TakeDataSource += (s, e) => page.Chart.DataSource = new[] { new { Month = "Jan", Sales = 10.5 + requests++ } };

            string html = page.Run();

            Assert.True(page.ClientScript.IsStartupScriptRegistered(typeof(ShieldChart), "calbackScript_chart"));
            Assert.Contains("dataSeries:[{seriesType: 'line',id: 'series',data:[]},{seriesType: 'bar',id: 'series1',data:[]}]", html);
            Assert.Equal(0, requests);

            var callback = (ICallbackEventHandler)page.Chart;
            callback.RaiseCallbackEvent("getdata");
            Assert.Equal("data:[{x: 'Jan', y: 10.5}]},{data:[10.5]", callback.GetCallbackResult());

            callback.RaiseCallbackEvent("other");
            // Any other argument leaves the earlier result unchanged and does not bind again, so
            // requests stays 1.
            Assert.Equal("data:[{x: 'Jan', y: 10.5}]},{data:[10.5]", callback.GetCallbackResult());
            Assert.Equal(1, requests);
        }
    }
}
