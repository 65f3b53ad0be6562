/*
 * Holds the border and enable settings of a pie point in one visual state and serializes them as a
 * key: value fragment. Each property is an Options entry that returns a default on null. Only
 * non-default values are written, in the order borderWidth, enabled, borderColor.
 */
using System.Text;

using Shield.Web.UI.Common;

namespace Shield.Web.UI {
    public class ChartPiePointState : Shield.Web.UI.Common.ViewStateComponent {

        [System.ComponentModel.Description("Sets the border width of the selected bars.")]
        [System.ComponentModel.DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public System.Web.UI.WebControls.Unit BorderWidth {
            get {
                object width = Options["_cpptBorderWidth"];
                return width == null ? System.Web.UI.WebControls.Unit.Empty : (System.Web.UI.WebControls.Unit)width;
            }
            set {
                Options["_cpptBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Reads true when unset, so serialization writes only enabled: false.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets whether visual effects are enabled.")]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Category("Appearance")]
        public bool Enabled {
            get {
                object enabled = Options["_cpptEnabled"];
                return enabled == null ? true : (bool)enabled;
            }
            set {
                Options["_cpptEnabled"] = value;
            }
        }

        [System.ComponentModel.Description("Sets the color of the border for the hovered bars.")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "")]
        [System.ComponentModel.Category("Appearance")]
        public System.Drawing.Color BorderColor {
            get {
                object color = Options["_cpptBorderColor"];
                return color == null ? System.Drawing.Color.Empty : (System.Drawing.Color)color;
            }
            set {
                Options["_cpptBorderColor"] = value;
            }
        }

        internal virtual string GetSerializedString() {
            StringBuilder str = new StringBuilder();

            // Only the numeric Value is written, so a border of 2 pixels and one of 2 percent
            // serialize the same.
            if (!this.BorderWidth.IsEmpty)
                str.AppendFormat("borderWidth: {0},", ShieldSerializer.SerializeDouble(this.BorderWidth.Value)); 

            if (!this.Enabled) 
                str.Append("enabled: false,");

            // Color.Empty is the unset value. Any other color, including a transparent one, is
            // passed to SerializeColor.
            if (!this.BorderColor.IsEmpty)
                str.AppendFormat("borderColor: {0},", ShieldSerializer.SerializeColor(this.BorderColor)); 

            // Drops the last comma. For example, with width and color set, the output is
            // borderWidth then borderColor joined by one comma with nothing after. The guard
            // avoids Remove on an empty builder.
            if (str.Length > 0) 
                str.Remove(str.Length - 1, 1); //trailing coma

            return str.ToString();
        }
    }
}
