/*
 * Builds a three-point bar chart with AutoPostBack and records each SeriesClick and
 * SelectionChanged event as a string. Postback arguments are fed straight to RaisePostBackEvent.
 * They have the form event:seriesId:pointId:x, with a true/false flag before x for selection.
 * Rendering gives bound points the ids i, i1, i2 by position, and these ids lead back to the
 * items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using Xunit;

namespace Shield.Web.UI.Tests
{
    public class ChartPostBackTests
    {
        private static ChartPage QuarterChart(bool multiSelection, List<string> raised)
        {
            var page = new ChartPage();
            page.Chart.AutoPostBack = true;
            page.Chart.AllowMultiItemSelection = multiSelection;
            page.Chart.DataSeries.Add(new ChartBarSeries { ID = "sales", DataFieldX = "X", DataFieldY = "Y" });
            page.Chart.TakeDataSource += (s, e) => page.Chart.DataSource = new[] { new { X = "Q1", Y = 1 }, new { X = "Q2", Y = 2 }, new { X = "Q3", Y = 3 } };
            page.Chart.SeriesClick += (s, e) => raised.Add("click " + e.Series.ID + " " + e.Name + " " + ((ChartSeriesItem)e.Item).ValueX);
            page.Chart.SelectionChanged += (s, e) => raised.Add("selection " + e.Name + " " + e.Selected + " " + ((ChartSeriesItem)e.Item).ValueX);
            return page;
        }

        private static string[] Selected(ChartPage page)
        {
            // Reads the Selected flags that the postbacks left on the bound items.
            return ((ChartBarSeries)page.Chart.DataSeries[0]).Items.Cast<ChartSeriesItem>().Where(i => i.Selected).Select(i => (string)i.ValueX).ToArray();
        }

        private static void PostBack(ChartPage page, string argument)
        {
            ((IPostBackEventHandler)page.Chart).RaisePostBackEvent(argument);
        }

        [Fact]
        public void RenderedPointIdsLeadBackToTheirItems()
        {
            var raised = new List<string>();
            var page = QuarterChart(false, raised);
            string options = ChartPage.Options(page.Run());

            // Attaching both handlers is what makes the client flags and the init handler appear
            // at the start of the options.
            Assert.StartsWith(".shieldChart({uniqueID: 'chart',isClickedAttached: true,isSelectedChangeAttached: true,events: { init: ShieldUIAspNetExtensions.initHandler },", options);
            Assert.Contains("{id:'i1',x: 'Q2', y: 2}", options);
            // An item gets an id only when it is rendered as part of a bound series; a new item
            // has none.
            Assert.Null(new ChartSeriesItem().ID);

            // A click raises only SeriesClick and selects nothing.
            PostBack(page, "seriesClick:sales:i1:Q2");
            Assert.Equal(new[] { "click sales Q2 Q2" }, raised);
            Assert.Empty(Selected(page));
        }

        [Fact]
        public void SingleSelectionKeepsOnlyTheNewItem()
        {
            var raised = new List<string>();
            var page = QuarterChart(false, raised);
            page.Run();

            PostBack(page, "selectionChanged:sales:i:true:Q1");
            // With single selection, selecting Q3 clears Q1, so only Q3 remains.
            PostBack(page, "selectionChanged:sales:i2:true:Q3");
            Assert.Equal(new[] { "Q3" }, Selected(page));

            // A false flag unselects the item.
            PostBack(page, "selectionChanged:sales:i2:false:Q3");
            Assert.Empty(Selected(page));
            Assert.Equal(new[] { "selection Q1 True Q1", "selection Q3 True Q3", "selection Q3 False Q3" }, raised);
        }

        [Fact]
        public void MultiSelectionKeepsEarlierItems()
        {
            var raised = new List<string>();
            var page = QuarterChart(true, raised);
            page.Run();

            PostBack(page, "selectionChanged:sales:i:true:Q1");
            // The "both" event raises the click first and then the selection. With
            // multi-selection, Q1 stays selected.
            PostBack(page, "both:sales:i2:true:Q3");

            Assert.Equal(new[] { "Q1", "Q3" }, Selected(page));
            Assert.Equal(new[] { "selection Q1 True Q1", "click sales Q3 Q3", "selection Q3 True Q3" }, raised);
        }

        [Fact]
        public void UnknownSeriesOrFlagIsRefused()
        {
            var page = QuarterChart(false, new List<string>());
            page.Run();

            // A series id that matches no series is refused with this message.
            Assert.Equal("The series must have an ID", Assert.Throws<Exception>(() => PostBack(page, "seriesClick:other:i:Q1")).Message);
            // A flag other than true or false fails to parse as a boolean.
            Assert.Throws<FormatException>(() => PostBack(page, "selectionChanged:sales:i:yes:Q1"));
        }
    }
}
