namespace Shield.Web.UI
{
    /// <summary>
    /// Represents the settings of the spline series.
    /// </summary>
    public class ChartSplineSettings : ChartLineSettings
    {
    }
}
