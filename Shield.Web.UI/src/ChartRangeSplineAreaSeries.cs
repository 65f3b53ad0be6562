/*
 * Configures a range spline area series for the client chart. The constructor fixes the series
 * kind, Settings holds range-spline-area options that are created on first access, and
 * GetSerializedString writes those options first and then the type, data properties and low and
 * high data array produced by ChartRangeSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartRangeSplineAreaSeries : ChartRangeSeriesBase
    {




        /// <summary>
        /// Backing field for Settings; it stays null until the getter first runs.
        /// </summary>
        private ChartRangeSplineAreaSettings rangeAreaSettings;

        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartRangeSplineAreaSettings))]
        [Description("Gets the setting for the rangesplinearea series.")]
        public ChartRangeSplineAreaSettings Settings
        {
            get
            {
                if (rangeAreaSettings == null)
                {
                    rangeAreaSettings = new ChartRangeSplineAreaSettings();
                }

                return rangeAreaSettings;
            }
        }

        public ChartRangeSplineAreaSeries()
        {
            // Stored in the inherited seriesType field before any serialization.
            seriesType = SeriesType.RangeSplineArea;
        }

        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // Reading Settings creates an empty settings object if none has been made.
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
                // ChartRangeSeriesBase always returns text beginning with the seriesType entry, so
                // the comma after it is the character dropped; settings "a: 1" give "a: 1,
                // seriesType: ...,data:[...]".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }
    }
}
