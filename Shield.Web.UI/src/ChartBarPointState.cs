/*
 * Describes how a bar looks in a hovered or selected state: border width, color and radius, fill
 * color and an optional enabled flag. Each property reads and writes one entry of the inherited
 * Options store, and returns an empty or neutral value when the entry is absent.
 * GetSerializedString turns the set values into comma-separated key: value pairs, which
 * ChartBarActiveSettings wraps under its own keys.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Shield.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartBarPointState : ViewStateComponent
    {

        [
           Category("Appearance"),
           Description("Sets the border width of the selected bars.")
        ]
        [DefaultValue(typeof(Unit), "")]
        public Unit BorderWidth
        {
            get
            {
                object o = Options["_cbpBorderWidth"];

                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cbpBorderWidth"] = value;
            }
        }

        [
           Category("Appearance"),
           Description("Gets or sets whether visual effects are enabled.")
        ]
        [DefaultValue(null)]
        public bool? Enabled
        {
            // The type is nullable so that "not set" differs from false. A null entry, including
            // one stored by assigning null, returns null and is left out of the output.
            get
            {
                object o = Options["_cbpEnabled"];

                if (o != null)
                    return (bool)o;

                return null;
            }
            set
            {
                Options["_cbpEnabled"] = value;
            }
        }

        
        [
        Category("Appearance"),
        Description("Sets the color of the border for the hovered bars.")
        ]
        [DefaultValue(typeof(Color), "")]
        public Color BorderColor
        {
            get
            {
                object o = Options["_cbpBorderColor"];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cbpBorderColor"] = value;
            }
        }

        [
        Category("Appearance"),
        Description("Sets the border radius for the hovered bars.")
        ]
        [DefaultValue(0)]
        public int BorderRadius
        {
            get
            {
                object o = Options["_cbpBorderRadius"];

                if (o != null)
                    return (int)o;

                // Zero doubles as the unset value, so a radius of exactly 0 is never written.
                return 0;
            }
            set
            {
                Options["_cbpBorderRadius"] = value;
            }
        }


        [
        Category("Appearance"),
        Description("Sets the color of the hovered bar.")
        ]
        [DefaultValue(typeof(Color), "")]
        public Color Color
        {
            get
            {
                object o = Options["_cbpColor"];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cbpColor"] = value;
            }
        }

        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            // Only the numeric Value of the Unit is written, so its unit type, such as pixels or
            // percent, does not reach the output.
            if (!BorderWidth.IsEmpty)
                sb.AppendFormat("borderWidth: {0},", ShieldSerializer.SerializeDouble(BorderWidth.Value));

            // bool.ToString gives "True" or "False", and lower-casing yields the literals true and
            // false.
            if (Enabled != null)
                sb.AppendFormat("enabled: {0},", Enabled.Value.ToString().ToLower());

            if (!BorderColor.IsEmpty)
                sb.AppendFormat("borderColor: {0},", ShieldSerializer.SerializeColor(BorderColor));

            if (!Color.IsEmpty)
                sb.AppendFormat("color: {0},", ShieldSerializer.SerializeColor(Color));

            if (BorderRadius != 0)
                sb.AppendFormat("borderRadius: {0},", ShieldSerializer.SerializeInt(BorderRadius));
            
            // The trailing comma of the last pair is removed. With nothing set the result is an
            // empty string, which lets callers skip the whole state.
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

    }
}
