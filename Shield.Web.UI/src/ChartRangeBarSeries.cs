/*
 * Configures a range bar series for the client chart. The constructor fixes the series kind,
 * Settings holds range-bar options that are created on first access, and GetSerializedString
 * writes those options first and then the type, data properties and data array of low and high
 * items produced by ChartRangeBarSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartRangeBarSeries : ChartRangeBarSeriesBase
    {




        /// <summary>
        /// Backing field for Settings; it stays null until the getter runs.
        /// </summary>
        private ChartRangeBarSettings rangeBarSettings;

        [Category("Appearance")]
        [Description("Gets the setting for the rangebar series.")]
        [DefaultValue(typeof(ChartRangeBarSettings))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartRangeBarSettings Settings
        {
            get
            {
                if (rangeBarSettings == null)
                {
                    rangeBarSettings = new ChartRangeBarSettings();
                }

                return rangeBarSettings;
            }
        }

        public ChartRangeBarSeries()
        {
            // Written to the inherited seriesType field as each instance is created.
            seriesType = SeriesType.RangeBar;
        }
        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // The Settings getter creates the settings object here if no markup declared one.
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
                // The base text is never empty, since it opens with the seriesType entry, so the
                // removed character is the comma after it; settings "a: 1" give "a: 1, seriesType:
                // ...".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }

    }
}
