using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Manages settings of each point in the chart.
    /// </summary>
    public class ChartPointMark : ChartPointState
    {
        private ChartActiveSettingsExtended activeSettings;

        /// <summary>
        ///  Manages settings of each point in the chart.
        /// </summary>
        public ChartPointMark(string suffix)
            : base(suffix)
        {
        }

        /// <summary>
        ///  Gets the setting for the active state of the chart series
        /// </summary>
        [Category("Behavior")]
        [Description("Specifies settings when data series point is selected or hovered.")]
        [DefaultValue(typeof(ChartActiveSettingsExtended))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartActiveSettingsExtended ActiveSettings
        {
            get
            {
                if (this.activeSettings == null)
                {
                    this.activeSettings = new ChartActiveSettingsExtended();
                }

                return this.activeSettings;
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

            result = ActiveSettings.GetSerializedString();
            if (!string.IsNullOrEmpty(result))
            {
                sb.AppendFormat("activeSettings: {{ {0} }},", result);
            }

            if (sb.Length > 0)
            {
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
