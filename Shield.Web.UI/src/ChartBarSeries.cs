/*
 * Configures a bar series for the client chart. The constructor fixes the series kind, Settings
 * holds bar-specific options that are created on first access, and GetSerializedString writes
 * those options first and then the type, data properties and data array produced by
 * ChartDataSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartBarSeries : ChartDataSeriesBase
    {


        /// <summary>
        /// Backing field for Settings; it is null until the getter is first called.
        /// </summary>
        private ChartBarSettings barSettings;

        [Category("Appearance")]
        [Description("Gets the setting for the bar series.")]
        [DefaultValue(typeof(ChartBarSettings))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartBarSettings Settings
        {
            get
            {
                if (barSettings == null)
                {
                    barSettings = new ChartBarSettings();
                }

                return barSettings;
            }
        }

        public ChartBarSeries()
        {
            // Stored in the inherited seriesType field when the series is constructed.
            seriesType = SeriesType.Bar;
        }
        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // Going through Settings ensures a settings object exists even if markup never
            // declared one.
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
                // Trims the comma after the base text, which is never empty because it begins with
                // the seriesType entry; settings "a: 1" give "a: 1, seriesType: ...,data:[...]".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }


    }
}
