namespace Shield.Web.UI
{
    /// <summary>
    /// The vertical alignment of the legend.
    /// </summary>
    public enum ChartVerticalAlign
    {
        Top,
        Middle,
        Bottom
    }
}
