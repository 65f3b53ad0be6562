/*
 * Binds data during the request and checks the dataSeries written into the chart's start script.
 * The data is supplied from the chart's TakeDataSource event. The tests cover DataTable rows,
 * plain values, anonymous objects, range fields, the default series, the AppendDataBoundItems
 * order and categorical values collected from an axis field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;

namespace Shield.Web.UI.Tests
{
    public class ChartBindingTests
    {
        /// <summary>
        /// The declare action runs before the request, so series and handlers exist when the chart
        /// asks for data. The handler supplies the data only when the chart asks for it, and the
        /// result is just the options text of the rendered page.
        /// </summary>
        private static string Bind(Action<ShieldChart> declare, object data)
        {
            var page = new ChartPage();
            declare(page.Chart);
            page.Chart.TakeDataSource += (s, e) => page.Chart.DataSource = data;
            return ChartPage.Options(page.Run());
        }

        [Fact]
        public void DataTableRowsBindLikeObjects()
        {
            var table = new DataTable();
            table.Columns.Add("Quarter", typeof(string));
            table.Columns.Add("Sales", typeof(double));
            // Sales is a double, so 312.0 is written in round-trip form as 312 while 21.5 keeps
            // its fraction.
            table.Rows.Add("Q1", 312.0);
            table.Rows.Add("Q2", 21.5);

            string options = Bind(chart => chart.DataSeries.Add(new ChartBarSeries { DataFieldX = "Quarter", DataFieldY = "Sales" }), table);

            Assert.Contains("data:[{x: 'Q1', y: 312},{x: 'Q2', y: 21.5}]", options);
        }

        [Fact]
        public void PlainValuesBindAsYValues()
        {
            // A series with no field names writes each value bare, with no x.
            string options = Bind(chart => chart.DataSeries.Add(new ChartPieSeries()), new[] { 3, 4 });

            Assert.Contains("seriesType: 'pie',id: 'series',data:[3,4]", options);
        }

        [Fact]
        public void RangeSeriesBindLowAndHighButRefusePlainValues()
        {
            string options = Bind(
                chart => chart.DataSeries.Add(new ChartRangeBarSeries { DataFieldX = "Day", DataFieldLow = "Min", DataFieldHigh = "Max" }),
                new[] { new { Day = "Mon", Min = 1, Max = 8 } });
            Assert.Contains("data:[{x: 'Mon',low: 1,high: 8}]", options);

            var page = new ChartPage();
            page.Chart.DataSeries.Add(new ChartRangeAreaSeries());
            page.Chart.TakeDataSource += (s, e) => page.Chart.DataSource = new[] { 1, 2 };
            // Plain values cannot give low and high, so binding throws. The message is looked for
            // in ToString because page processing may wrap the exception, and ToString includes
            // inner exceptions.
            Assert.Contains("You cannot bind range series", Assert.ThrowsAny<Exception>(() => page.Run()).ToString());
        }

        [Fact]
        public void WithoutDeclaredSeriesAnAreaSeriesIsBound()
        {
            // With no declared series, one area series with the id 'series' receives the values.
            string options = Bind(chart => { }, new[] { 5 });

            Assert.Contains("dataSeries:[{seriesType: 'area',id: 'series',data:[5]}]", options);
        }

        [Fact]
        public void AppendDataBoundItemsKeepsDeclaredPointsFirst()
        {
            Action<ShieldChart> declare = chart =>
            {
                chart.AppendDataBoundItems = true;
                // Sorting is turned off so that the order checked is the order of insertion: the
                // declared point 1, then the bound 2 and 3.
                var series = new ChartLineSeries { DataFieldY = "Sales", EnableValueXSorting = false };
                series.Items.Add(new ChartSeriesItem { ValueY = 1 });
                chart.DataSeries.Add(series);
            };
            var data = new[] { new { Sales = 2 }, new { Sales = 3 } };

            Assert.Contains("data:[1,2,3]", Bind(declare, data));
            // Without appending, binding replaces the declared point, leaving only 2 and 3.
            Assert.Contains("data:[2,3]", Bind(chart => { declare(chart); chart.AppendDataBoundItems = false; }, data));
        }

        [Fact]
        public void CategoricalValuesFieldCollectsCategoriesAndItemsAreAnnounced()
        {
            var bound = new List<object>();
            Action<ShieldChart> declare = chart =>
            {
                chart.Axes.Add(new ChartAxisX { CategoricalValuesField = "Month" });
                chart.DataSeries.Add(new ChartBarSeries { DataFieldY = "Sales" });
                chart.SeriesItemDataBound += (s, e) => bound.Add(((ChartSeriesItem)e.Item).DataItem);
            };
            // The second month holds single quotes, which must come out escaped inside the quoted
            // array.
            string options = Bind(declare, new[] { new { Month = "Jan", Sales = 1 }, new { Month = "Feb 'Q1'", Sales = 2 } });

            Assert.Contains(@"axisX: { categoricalValues: ['Jan','Feb \'Q1\''] }", options);
            Assert.Equal(2, bound.Count);
            // With no rows, the categoricalValues key is left out entirely rather than written as
            // an empty array.
            Assert.DoesNotContain("categoricalValues", Bind(declare, new object[0]));
        }
    }
}
