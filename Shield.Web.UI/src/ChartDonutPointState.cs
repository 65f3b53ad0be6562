using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Manages visual effects when a donut series point is hovered or selected
    /// </summary>
    public class ChartDonutPointState : ViewStateComponent
    {
        /// <summary>
        /// Gets or sets the width of the selected bar.
        /// </summary>
        [Description("Sets the border width of the selected bars.")]
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        public Unit BorderWidth
        {
            get
            {
                object val = this.Options["_cdptBorderWidth"];
                if (val != null)
                {
                    return (Unit)val;
                }

                return Unit.Empty;
            }
            set
            {
                this.Options["_cdptBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether visual part changes are enabled.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets whether visual effects are enabled.")]
        [DefaultValue(true)]
        public bool Enabled
        {
            get
            {
                object val = this.Options["_cdptEnabled"];
                return val == null || (bool)val;
            }
            set
            {
                this.Options["_cdptEnabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the boerder color of hovered donut points
        /// </summary>
        [Description("Sets the color of the border for the hovered bars.")]
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                object val = this.Options["_cdptBorderColor"];
                if (val != null)
                {
                    return (System.Drawing.Color)val;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_cdptBorderColor"] = value;
            }
        }

        /// <summary>
        /// Plcaes the state of the donut point in a JavaScript string.
        /// </summary>
        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            if (!this.BorderWidth.IsEmpty)
            {
                sb.AppendFormat("borderWidth: {0},", ShieldSerializer.SerializeDouble(this.BorderWidth.Value));
            }

            if (!Enabled)
            {
                sb.Append("enabled: false,");
            }

            if (!this.BorderColor.IsEmpty)
            {
                sb.AppendFormat("borderColor: {0},", ShieldSerializer.SerializeColor(this.BorderColor));
            }

            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
