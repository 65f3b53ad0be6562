namespace Shield.Web.UI
{
    /// <summary>
    /// The position of the axis ticks.
    /// </summary>
    public enum ChartTicksPlacement
    {
        None,
        Inside,
        Outside,
        Centered
    }
}
