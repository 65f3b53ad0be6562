/*
 * Configures an area series and turns it into the option text the client chart reads. The
 * constructor sets the series kind, Settings supplies area-specific options that are created on
 * first use, and GetSerializedString places those options before the type, properties and data
 * array written by ChartDataSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartAreaSeries : ChartDataSeriesBase
    {

        /// <summary>
        /// Backing field for Settings; it stays null until the getter first runs.
        /// </summary>
        private ChartAreaSettings areaSettings;

        [Category("Appearance")]
        [Description("Gets the setting for the area series.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartAreaSettings))]
        public ChartAreaSettings Settings
        {
            get
            {
                if (areaSettings == null)
                {
                    areaSettings = new ChartAreaSettings();
                }

                return areaSettings;
            }
        }

        public ChartAreaSeries()
        {
            // Sets the inherited seriesType field before any serialization can run.
            seriesType = SeriesType.Area;
        }

        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // Reading Settings here creates an empty settings object if nothing has touched it
            // yet.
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
                // The base text always starts with "seriesType: '", so it is always appended and
                // its comma is the one removed; settings "a: 1" give "a: 1, seriesType:
                // 'area',...data:[...]".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }


    }
}
