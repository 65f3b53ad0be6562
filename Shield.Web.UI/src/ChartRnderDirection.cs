namespace Shield.Web.UI
{
    /// <summary>
    /// The direction in which the legend items are rendered.
    /// </summary>
    public enum ChartRnderDirection
    {
        Horizontal,
        Column
    }
}
