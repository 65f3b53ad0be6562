/*
 * Configures a range area series for the client chart. The constructor fixes the series kind,
 * Settings holds range-area options that are created on first access, and GetSerializedString
 * writes those options first and then the type, low and high data properties and data array
 * produced by ChartRangeSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartRangeAreaSeries : ChartRangeSeriesBase
    {





        /// <summary>
        /// Backing field for Settings; null until the getter first creates it.
        /// </summary>
        private ChartRangeAreaSettings rangeAreaSettings;

        [Category("Appearance")]
        [DefaultValue(typeof(ChartRangeAreaSettings))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Gets the setting for the rangearea series.")]
        public ChartRangeAreaSettings Settings
        {
            get
            {
                if (rangeAreaSettings == null)
                {
                    rangeAreaSettings = new ChartRangeAreaSettings();
                }

                return rangeAreaSettings;
            }
        }

        public ChartRangeAreaSeries()
        {
            // Stored in the inherited seriesType field at construction.
            seriesType = SeriesType.RangeArea;
        }
        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // Going through Settings creates an empty settings object if none exists yet.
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
                // ChartRangeSeriesBase output always begins with the seriesType entry, so the
                // comma after it is the one trimmed; settings "a: 1" give "a: 1, seriesType:
                // ...,data:[...]".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }

    }
}
