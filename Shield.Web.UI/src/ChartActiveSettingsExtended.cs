using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.ComponentModel;

namespace Shield.Web.UI
{
    /// <summary>
    /// Describes the chart behavior when a visual part is selected or hovered.
    /// </summary>
    public class ChartActiveSettingsExtended : ChartActiveSettings
    {
        private ChartPointState pointSelectedState;

        /// <summary>
        /// Gets the setting for the visual effects when a data series point is selected.
        /// </summary>
        [DefaultValue(typeof(ChartPointState))]
        [Description("Gets the settings when a data series point is selected.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Behavior")]
        public ChartPointState PointSelectedState
        {
            get
            {
                if (this.pointSelectedState == null)
                {
                    this.pointSelectedState = new ChartPointState("ss");
                }

                return this.pointSelectedState;
            }
        }

        /// <summary>
        ///  Creates a Javascript serialized string that contains the property values set to the component.
        /// </summary>
        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            string result = base.GetSerializedString();
            if (!string.IsNullOrEmpty(result))
            {
                sb.AppendFormat("{0},", result);
            }

            result = PointSelectedState.GetSerializedString();
            if (!string.IsNullOrEmpty(result))
            {
                sb.AppendFormat("pointSelectedState: {{ {0} }},", result);
            }

            if (sb.Length > 0)
            {
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
