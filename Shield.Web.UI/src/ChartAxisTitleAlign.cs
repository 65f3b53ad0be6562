namespace Shield.Web.UI
{
    /// <summary>
    /// The alignment of an axis title along its axis.
    /// </summary>
    public enum ChartAxisTitleAlign
    {
        Low,
        Middle,
        High
    }
}
