/*
 * Holds the line thickness and enabled flag for an area series point state, keeping each value in
 * the inherited Options store under its own key. GetSerializedString writes only the values that
 * differ from their defaults, as comma-separated key: value pairs with the trailing comma removed.
 */
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

using Shield.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartAreaPointState : ViewStateComponent
    {

        [
           Category("Appearance"),
           Description("Specifies the sereis line thickness.")
        ]
        [DefaultValue(typeof(Unit), "")]
        public Unit DrawWidth
        {
            get
            {
                object o = Options["_capsDrawWidth"];

                if (o != null)
                    return (Unit)o;
                
                // A missing entry reads as Unit.Empty, which GetSerializedString treats as unset.
                return Unit.Empty;
            }
            set
            {
                Options["_capsDrawWidth"] = value;
            }
        }

        [
           Category("Appearance"),
           Description("Gets or sets whether visual effects are enabled.")
        ]
        [DefaultValue(true)]
        public bool Enabled
        {
            get
            {
                object o = Options["_capsEnabled"];

                if (o != null)
                    return (bool)o;

                return true;
            }
            set
            {
                Options["_capsEnabled"] = value;
            }
        }

        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            if (!DrawWidth.IsEmpty)
                sb.AppendFormat("drawWidth: {0},", ShieldSerializer.SerializeDouble(DrawWidth.Value));

            // Enabled defaults to true when no entry is stored, so only an explicit false is
            // written.
            if (!Enabled)
                sb.Append("enabled: false,");

            // Each pair ends with a comma, and the last one is dropped, so "enabled: false,"
            // becomes "enabled: false".
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

    }
}
