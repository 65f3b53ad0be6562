namespace Shield.Web.UI
{
    /// <summary>
    /// The kind of a data series.
    /// </summary>
    public enum SeriesType
    {
        Area,
        Bar,
        Donut,
        Line,
        Pie,
        RangeArea,
        RangeBar,
        RangeSplineArea,
        Scatter,
        Spline,
        SplineArea
    }
}
