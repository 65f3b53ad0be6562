/*
 * Configures a pie series for the client chart. The constructor fixes the series kind, Settings
 * holds pie-specific options that are created on first access, and GetSerializedString writes
 * those options and then the type, data properties and data array produced by ChartPieSeriesBase.
 */
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartPieSeries : ChartPieSeriesBase
    {



        /// <summary>
        /// Backing field for Settings; it is null until first read through the getter.
        /// </summary>
        private ChartPieSettings pieSettings;

        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description("Gets the setting for the pie series.")]
        [DefaultValue(typeof(ChartPieSettings))]
        public ChartPieSettings Settings
        {
            get
            {
                if (pieSettings == null)
                {
                    pieSettings = new ChartPieSettings();
                }

                return pieSettings;
            }
        }

        public ChartPieSeries()
        {
            // Placed in the inherited seriesType field before anything is serialized.
            seriesType = SeriesType.Pie;
        }
        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            // Reading through Settings guarantees a settings object, created empty if needed.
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

            if(result.Length > 0)
            {
                // The base text is never empty, since it opens with the seriesType entry, so the
                // comma after it is the one trimmed; settings "a: 1" give "a: 1, seriesType: ...".
                result = result.Remove(result.Length - 1, 1);
            }

            return result.ToString();
        }
    }
}
