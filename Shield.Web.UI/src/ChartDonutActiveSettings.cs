/*
 * Holds the visual settings for donut points when they are hovered or selected, and writes them
 * out as a fragment of a JavaScript object literal. Both nested states are created on first
 * access, so reading them never returns null. GetSerializedString reads each state and wraps any
 * non-empty result under its own key.
 */
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Manages the donut chart point behavior when selected.
    /// </summary>
    public class ChartDonutActiveSettings : ViewStateComponent
    {
        /// <summary>
        /// Both backing fields stay null until the matching property getter runs;
        /// GetSerializedString goes through the getters, so serializing creates them.
        /// </summary>
        private ChartDonutPointState pointHoveredState;
        private ChartDonutPointState pointSelectedState;

        /// <summary>
        /// Gets the setting for the visual effects when the mouse is placed over a series point.
        /// </summary>
        [DefaultValue(typeof(ChartDonutPointState))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Gets the setting for the visual effects when the mouse is placed over a series point.")]
        [Category("Behavior")]
        public ChartDonutPointState PointHoveredState
        {
            get
            {
                if (this.pointHoveredState == null)
                {
                    this.pointHoveredState = new ChartDonutPointState();
                }

                return this.pointHoveredState;
            }
        }

        /// <summary>
        /// Gets the settings when a data series point is selected.
        /// </summary>
        [DefaultValue(typeof(ChartDonutPointState))]
        [Category("Behavior")]
        [Description("Gets the settings when a data series point is selected.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartDonutPointState PointSelectedState
        {
            get
            {
                if (this.pointSelectedState == null)
                {
                    this.pointSelectedState = new ChartDonutPointState();
                }

                return this.pointSelectedState;
            }
        }

        /// <summary>
        /// Serialize properties to a Javascript string.
        /// </summary>
        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            // A freshly created state with nothing set returns an empty string here, so it adds no
            // key to the output.
            string result = PointHoveredState.GetSerializedString();
            if (!string.IsNullOrEmpty(result))
            {
                sb.AppendFormat("pointHoveredState: {{ {0} }},", result);
            }

            result = PointSelectedState.GetSerializedString();
            if (!string.IsNullOrEmpty(result))
            {
                sb.AppendFormat("pointSelectedState: {{ {0} }},", result);
            }

            // Each appended entry ends with a comma. Dropping the last character removes the
            // trailing one, so "pointHoveredState: { enabled: false }," becomes
            // "pointHoveredState: { enabled: false }". An empty builder is left alone and yields
            // an empty string.
            if (sb.Length > 0)
            {
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
