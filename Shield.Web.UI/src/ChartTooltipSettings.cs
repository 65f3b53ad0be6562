using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Contains the settings of the tooltip shown for the chart or a series.
    /// </summary>
    public class ChartTooltipSettings : ViewStateComponent
    {
        #region Serialization
        internal string GetSerializedString()
        {
            return string.Empty;
        }
        #endregion
    }
}
