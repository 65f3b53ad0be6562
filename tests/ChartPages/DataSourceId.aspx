<%@ Page Language="C#" %>
<%-- A chart bound through DataSourceID to a data source control on the page; X axis categories
     come from the records, and a click posts back to a server handler. --%>
<script runat="server">
    protected void Chart_SeriesClick(object sender, Shield.Web.UI.ChartSeriesClickEventArgs e)
    {
        Clicked.Text = "clicked " + e.Name;
    }
</script>
<!DOCTYPE html>
<html>
<head>
    <script type="text/javascript" src="/Scripts/jquery.min.js"></script>
    <script type="text/javascript" src="/Scripts/jquery.shieldchart.js"></script>
</head>
<body>
<form runat="server">
    <asp:XmlDataSource ID="Sales" runat="server" XPath="sales/quarter">
        <Data><sales><quarter Name="Q1" Total="312" /><quarter Name="Q2" Total="212" /></sales></Data>
    </asp:XmlDataSource>
    <shield:ShieldChart ID="Chart" runat="server" DataSourceID="Sales" AutoPostBack="true" OnSeriesClick="Chart_SeriesClick">
        <Axes>
            <shield:ChartAxisX CategoricalValuesField="Name" />
        </Axes>
        <DataSeries>
            <shield:ChartBarSeries ID="totals" DataFieldY="Total" />
        </DataSeries>
    </shield:ShieldChart>
    <asp:Label ID="Clicked" runat="server" />
</form>
</body>
</html>
