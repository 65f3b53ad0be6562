namespace Shield.Web.UI
{
    using System.ComponentModel;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Represents the state and behavior of the visual effects settings for the chart.
    /// </summary>
    public class ChartAreaActiveSettings : Common.ViewStateComponent
    {
        /// <summary>
        /// The point hovered state.
        /// </summary>
        private ChartAreaPointState pointHoveredState;

        /// <summary>
        /// Gets the settings for the highlight effect when the mouse is placed over a series point.
        /// </summary>
        [Description("Gets the setting for the visual effects when the mouse is placed over a series point.")]
        [Category("Behavior"), DefaultValue(typeof(ChartAreaPointState))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartAreaPointState PointHoveredState
        {
            get
            {
                if (this.pointHoveredState == null)
                {
                    this.pointHoveredState = new ChartAreaPointState();
                }

                return this.pointHoveredState;
            }
        }

        /// <summary>
        /// Gets the serialized string.
        /// </summary>
        /// <returns>
        /// Returns a string value containing the visual effect options.
        /// </returns>
        internal virtual string GetSerializedString()
        {
            StringBuilder serializedString = new StringBuilder();
            string pointHoverStateString = this.PointHoveredState.GetSerializedString();
            if (!string.IsNullOrEmpty(pointHoverStateString))
            {
                serializedString.AppendFormat("pointHoveredState: {{ {0} }},", pointHoverStateString);
            }

            if (serializedString.Length > 0)
            {
                serializedString = serializedString.Remove(serializedString.Length - 1, 1);
            }

            return serializedString.ToString();
        }
    }
}
