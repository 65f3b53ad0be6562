namespace Shield.Web.UI
{
    /// <summary>
    /// The type of an axis.
    /// </summary>
    public enum ChartAxisType
    {
        Category,
        Linear,
        Logarithmic
    }
}
