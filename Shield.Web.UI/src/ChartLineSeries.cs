/*
 * Configures a line series for the client chart. The constructor fixes the series kind, Settings
 * holds line-specific options that are created on first access, and GetSerializedString joins
 * those options with the type, data properties and data array produced by ChartDataSeriesBase,
 * with the settings first.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartLineSeries : ChartDataSeriesBase
    {



        /// <summary>
        /// Backing field for Settings; it stays null until the getter first creates it.
        /// </summary>
        private ChartLineSettings lineSettings;

        [Category("Appearance")]
        [DefaultValue(typeof(ChartLineSettings))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Gets the setting for the line series.")]
        public ChartLineSettings Settings
        {
            get
            {
                if (lineSettings == null)
                {
                    lineSettings = new ChartLineSettings();
                }

                return lineSettings;
            }
        }

        public ChartLineSeries()
        {
            // Written to the inherited seriesType field as each instance is built.
            seriesType = SeriesType.Line;
        }
        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // The Settings getter creates the settings object here if no markup set one up.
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
                // Removes the comma after the base text, which always starts with the seriesType
                // entry; settings "a: 1" give "a: 1, seriesType: ...,data:[...]".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }

    }
}
