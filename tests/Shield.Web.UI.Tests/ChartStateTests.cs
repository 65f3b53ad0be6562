/*
 * Saves one chart's view state with LosFormatter and loads it into a second chart built the same
 * way, as a page does between requests. The test checks that palette colours, categorical values
 * and bound items, including their Selected flag, survive the round trip.
 */
using System.Drawing;
using System.IO;
using System.Web.UI;
using Xunit;

namespace Shield.Web.UI.Tests
{
    public class ChartStateTests
    {
        /// <summary>
        /// A chart whose view state is tracked, saved and loaded as its page does between requests.
        /// </summary>
        private class StatefulChart : ShieldChart
        {
            public StatefulChart()
            {
                ID = "chart";
                DataSeries.Add(new ChartBarSeries { DataFieldX = "X", DataFieldY = "Y" });
                Axes.Add(new ChartAxisX { CategoricalValuesField = "X" });
            }

            public string Save()
            {
                var writer = new StringWriter();
                new LosFormatter().Serialize(writer, SaveViewState());
                return writer.ToString();
            }

            public void Load(string state)
            {
                // Tracking has to start before changes are made, or the changes are not recorded
                // and SaveViewState leaves them out.
                TrackViewState();
                if (state != null)
                {
                    LoadViewState(new LosFormatter().Deserialize(state));
                }
            }
        }

        [Fact]
        public void BoundItemsPaletteAndAxesSurviveAPostBack()
        {
            var first = new StatefulChart();
            // Loading null starts tracking with no earlier state, so everything added afterwards
            // is saved.
            first.Load(null);
            first.SeriesPalette.Add(new ChartPaletteColor { Color = Color.Red });
            ((ChartAxisX)first.Axes[0]).CategoricalValues = new[] { "Q1" };
            ((ChartBarSeries)first.DataSeries[0]).Items.Add(new ChartSeriesItem { ValueX = "Q1", ValueY = 1.5, Selected = true });

            var second = new StatefulChart();
            // The second chart declares the same series and axis in its constructor, so the saved
            // state lands on matching objects.
            second.Load(first.Save());

            Assert.Equal(Color.Red, second.SeriesPalette[0].Color);
            Assert.Equal(new[] { "Q1" }, ((ChartAxisX)second.Axes[0]).CategoricalValues);
            var item = ((ChartBarSeries)second.DataSeries[0]).Items[0];
            Assert.Equal("Q1", item.ValueX);
            Assert.Equal(1.5, item.ValueY);
            Assert.True(item.Selected);
        }
    }
}
