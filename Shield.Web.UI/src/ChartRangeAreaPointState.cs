/*
 * Holds the hover-state settings of a range-area point and serializes them as a key: value
 * fragment. Both values are Options entries that return defaults on null, and only values that
 * differ from the default are written.
 */
using System.Text;

using Shield.Web.UI.Common;

namespace Shield.Web.UI {
    public class ChartRangeAreaPointState : Shield.Web.UI.Common.ViewStateComponent {

        [System.ComponentModel.Description("Specifies the sereis line thickness.")]
        [System.ComponentModel.DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public System.Web.UI.WebControls.Unit DrawWidth {
            get {
                object width = Options["_cphDrawWidth"];
                return width == null ? System.Web.UI.WebControls.Unit.Empty : (System.Web.UI.WebControls.Unit)width;
            }
            set {
                Options["_cphDrawWidth"] = value;
            }
        }

        /// <summary>
        /// Defaults to true when unset, so only an explicit false is written.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets whether visual effects are enabled.")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Appearance")]
        public bool Enabled {
            get {
                object enabled = Options["_cphEnabled"];
                return enabled == null ? true : (bool)enabled;
            }
            set {
                Options["_cphEnabled"] = value;
            }
        }

        internal virtual string GetSerializedString() {
            StringBuilder str = new StringBuilder();

            // Only the number is written and the unit type is dropped.
            if (!this.DrawWidth.IsEmpty)
                str.AppendFormat("drawWidth: {0},", ShieldSerializer.SerializeDouble(this.DrawWidth.Value));

            if (!this.Enabled)
                str.Append("enabled: false,");

            // For example, a 3-pixel DrawWidth with Enabled false gives drawWidth then enabled:
            // false, with one comma between them and none after.
            if (str.Length > 0)
                str.Remove(str.Length - 1, 1); //trailing coma

            return str.ToString();
        }
    }
}
