/*
 * Configures a scatter series for the client chart. The constructor fixes the series kind,
 * Settings holds scatter-specific options that are created on first access, and
 * GetSerializedString writes those options first, followed by the type, data properties and data
 * array produced by ChartDataSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartScatterSeries : ChartDataSeriesBase
    {


        /// <summary>
        /// Backing field for Settings; it is null until the getter is first called.
        /// </summary>
        private ChartScatterSettings scatterSettings;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        [DefaultValue(typeof(ChartScatterSettings))]
        [Description("Gets the setting for the scatter series.")]
        public ChartScatterSettings Settings
        {
            get
            {
                if (scatterSettings == null)
                {
                    scatterSettings = new ChartScatterSettings();
                }

                return scatterSettings;
            }
        }

        public ChartScatterSeries()
        {
            // Assigned to the inherited seriesType field when the series is built.
            seriesType = SeriesType.Scatter;
        }

        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // The getter creates the settings object here if markup never declared one.
            string settings = Settings.GetSerializedString();

            if (!string.IsNullOrEmpty(settings))
            {
                result.AppendFormat("{0}, ", settings);
            }

            string dataString = base.GetSerializedString();

            if (!string.IsNullOrEmpty(dataString))
            {
                result.AppendFormat("{0},", base.GetSerializedString());
            }

            if (result.Length > 0)
            {
                // The base text always starts with the seriesType entry, so its trailing comma is
                // the one removed; settings "a: 1" give "a: 1, seriesType: ...,data:[...]".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }


    }
}
