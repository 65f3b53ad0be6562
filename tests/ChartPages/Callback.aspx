<%@ Page Language="C#" %>
<%-- A chart that loads its data after the page has loaded, through the getdata client callback. --%>
<script runat="server">
    protected void Chart_TakeDataSource(object sender, Shield.Web.UI.ChartTakeDataSourceEventArgs e)
    {
        Chart.DataSource = new[] { new { Month = "Jan", Sales = 10.5 }, new { Month = "Feb", Sales = 20.25 } };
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
    <shield:ShieldChart ID="Chart" runat="server" UseCalbackFunction="true" OnTakeDataSource="Chart_TakeDataSource">
        <DataSeries>
            <shield:ChartLineSeries DataFieldX="Month" DataFieldY="Sales" />
        </DataSeries>
    </shield:ShieldChart>
</form>
</body>
</html>
