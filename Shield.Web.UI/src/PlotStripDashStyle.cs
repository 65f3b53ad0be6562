namespace Shield.Web.UI
{
    /// <summary>
    /// The line style of series lines and axis plot lines.
    /// </summary>
    public enum PlotStripDashStyle
    {
        Solid,
        Dash
    }
}
