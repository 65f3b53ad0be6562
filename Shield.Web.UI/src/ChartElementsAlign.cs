namespace Shield.Web.UI
{
    /// <summary>
    /// The horizontal alignment of headers and the legend.
    /// </summary>
    public enum ChartElementsAlign
    {
        Left,
        Center,
        Right
    }
}
