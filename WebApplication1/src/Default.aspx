<%@ Page Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="WebApplication1._Default" %>
<%@ Register Assembly="Shield.Web.UI" Namespace="Shield.Web.UI" TagPrefix="shield" %>
<asp:Content runat="server" ContentPlaceHolderID="HeadContent" />
<asp:Content runat="server" ContentPlaceHolderID="MainContent">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <shield:ShieldChart ID="ShieldChart1" runat="server" AutoPostBack="true"
                OnTakeDataSource="ShieldChart1_TakeDataSource" OnSelectionChanged="ShieldChart1_SelectionChanged">
                <PrimaryHeader Text="Sales by quarter" />
                <DataSeries>
                    <shield:ChartBarSeries DataFieldX="XField" DataFieldY="YField" />
                </DataSeries>
            </shield:ShieldChart>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <shield:ShieldChart ID="ShieldChart2" runat="server" AutoPostBack="true"
                OnTakeDataSource="ShieldChart2_TakeDataSource" OnSelectionChanged="ShieldChart2_SelectionChanged">
                <PrimaryHeader Text="Product performance in the selected quarter" />
                <DataSeries>
                    <shield:ChartBarSeries DataFieldX="Product" DataFieldY="Data" />
                </DataSeries>
            </shield:ShieldChart>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <shield:ShieldChart ID="ShieldChart3" runat="server" OnTakeDataSource="ShieldChart3_TakeDataSource">
                <PrimaryHeader Text="Sales of the selected product" />
                <DataSeries>
                    <shield:ChartLineSeries DataFieldY="QuarterSales" />
                </DataSeries>
            </shield:ShieldChart>
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
