<%@ Page Language="C#" Culture="de-DE" %>
<%-- Every series type, declared items, axes, headers, legend, palette, client events, localization,
     export options and chart-level settings, all declared in markup; the page culture writes 1,5. --%>
<!DOCTYPE html>
<html>
<head>
    <script type="text/javascript" src="/Scripts/jquery.min.js"></script>
    <script type="text/javascript" src="/Scripts/jquery.shieldchart.js"></script>
    <script type="text/javascript">function onChartLoad(e) { document.title = 'loaded'; }</script>
</head>
<body>
<form runat="server">
    <shield:ShieldChart ID="Chart" runat="server" Theme="light" IsInverted="true" BorderWidth="2px" AreaPaddingTop="1.5em" MarginLeft="10" ZoomMode="XY" AnimationDuration="400" BackColor="#336699">
        <PrimaryHeader Text="Declared 'quarters'" Align="Left" />
        <SecondaryHeader Text="Second" />
        <Legend Enabled="true" Align="Right" VerticalAlign="Top" RenderDirection="Column" />
        <SeriesPalette>
            <shield:ChartPaletteColor Color="Red" />
            <shield:ChartPaletteColor Color="#00FF00" />
        </SeriesPalette>
        <Axes>
            <shield:ChartAxisX AxisType="Category" CategoricalValues="Q1,Q2,Q3" TicksPlacement="Inside" />
            <shield:ChartAxisY PlotStripDashStyle="Dash" />
        </Axes>
        <ClientEvents Load="onChartLoad" />
        <Localization MetricPrefixes="k,M" />
        <ExportOptions AllowPrint="false" ExportTooltip="Save" />
        <DataSeries>
            <shield:ChartAreaSeries ID="area"><Settings StackMode="Percent" /><Items><shield:ChartSeriesItem ValueX="Q1" ValueY="312" /><shield:ChartSeriesItem ValueX="Q2" ValueY="1.5" /></Items></shield:ChartAreaSeries>
            <shield:ChartBarSeries ID="bar"><Items><shield:ChartSeriesItem ValueX="Q1" ValueY="4" /></Items></shield:ChartBarSeries>
            <shield:ChartDonutSeries ID="donut"><Items><shield:ChartPieSeriesItem ValueX="Q1" ValueY="5" /></Items></shield:ChartDonutSeries>
            <shield:ChartLineSeries ID="line"><Items><shield:ChartSeriesItem ValueY="6" /></Items></shield:ChartLineSeries>
            <shield:ChartPieSeries ID="pie"><Items><shield:ChartPieSeriesItem ValueX="Q1" ValueY="7" /></Items></shield:ChartPieSeries>
            <shield:ChartRangeAreaSeries ID="rangearea"><Items><shield:ChartRangeSeriesItem ValueX="Q1" ValueLow="1" ValueHigh="8" /></Items></shield:ChartRangeAreaSeries>
            <shield:ChartRangeBarSeries ID="rangebar"><Items><shield:ChartRangeBarSeriesItem ValueX="Q1" ValueLow="2" ValueHigh="9" /></Items></shield:ChartRangeBarSeries>
            <shield:ChartRangeSplineAreaSeries ID="rangespline"><Items><shield:ChartRangeSeriesItem ValueX="Q1" ValueLow="3" ValueHigh="10" /></Items></shield:ChartRangeSplineAreaSeries>
            <shield:ChartScatterSeries ID="scatter"><Items><shield:ChartSeriesItem ValueX="1" ValueY="11" /></Items></shield:ChartScatterSeries>
            <shield:ChartSplineSeries ID="spline"><Items><shield:ChartSeriesItem ValueX="Q1" ValueY="12" /></Items></shield:ChartSplineSeries>
            <shield:ChartSplineAreaSeries ID="splinearea"><Items><shield:ChartSeriesItem ValueX="Q1" ValueY="13" /></Items></shield:ChartSplineAreaSeries>
        </DataSeries>
    </shield:ShieldChart>
</form>
</body>
</html>
