namespace Shield.Web.UI
{
    /// <summary>
    /// The axes that zooming acts on: none, the X axis, the Y axis or both.
    /// </summary>
    public enum ChartXYMode
    {
        None,
        X,
        Y,
        XY
    }
}
