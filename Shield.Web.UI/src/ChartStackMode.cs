namespace Shield.Web.UI
{
    /// <summary>
    /// Whether series values are stacked over each other, as added values or as percentiles of their total.
    /// </summary>
    public enum ChartStackMode
    {
        None,
        Normal,
        Percent
    }
}
