/*
 * Configures a spline series for the client chart, reusing the line settings type for its options.
 * The constructor fixes the series kind, Settings creates those options on first access, and
 * GetSerializedString writes them first, followed by the type, data properties and data array
 * produced by ChartDataSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartSplineSeries : ChartDataSeriesBase
    {



        /// <summary>
        /// Backing field for Settings, of the line settings type; it stays null until first read.
        /// </summary>
        private ChartLineSettings splineSettings;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        [DefaultValue(typeof(ChartLineSettings))]
        [Description("Gets the setting for the spline series.")]
        public ChartLineSettings Settings
        {
            get
            {
                if (splineSettings == null)
                {
                    splineSettings = new ChartLineSettings();
                }

                return splineSettings;
            }
        }

        public ChartSplineSeries()
        {
            // Written to the inherited seriesType field as each instance is created.
            seriesType = SeriesType.Spline;
        }

        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // The Settings getter creates the settings object here if nothing else has.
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
