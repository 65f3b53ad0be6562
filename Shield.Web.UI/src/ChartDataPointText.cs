/*
 * Configures the text label drawn at each data point: box colors, border, padding, text color,
 * rotation, offsets, extra CSS style and whether labels show at all. Every value except Style is
 * stored in the inherited Options store under "_cdp" keys and read back with a type cast. When an
 * entry is absent, the getter falls back to an empty value, false or null. Style is a ChartStyle
 * child created on first access. GetSerializedString walks the properties in a fixed order and
 * emits only those that are set, producing the fragment ChartSeriesSettingsBase places under
 * dataPointText.
 */
using System.Text;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;

using Shield.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartDataPointText : ViewStateComponent
    {
        [
           Category("Appearance"),
           DefaultValue(typeof(Color), ""),
           Description("Specifies the text background color.")
        ]
        public Color BackgroundColor
        {
            get
            {
                // Color.Empty stands for unset. A color explicitly set to Color.Empty is treated
                // the same way and is not written.
                object o = Options["_cdpBackgroundColor"];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cdpBackgroundColor"] = value;
            }

        }

        [
            Category("Appearance"),
            DefaultValue(typeof(Color), ""),
            Description("Specifies the color of the box border, surrounding the text.")
        ]
        public Color BorderColor
        {

            get
            {
                object o = Options["_cdpBorderColor"];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cdpBorderColor"] = value;
            }
        }

        /// <summary>
        /// Unlike the bar classes, the radius here is a Unit, so only its numeric Value is written.
        /// </summary>
        [
            Category("Appearance"),
            DefaultValue(typeof(Unit), ""),
            Description("Specifies the corners smoothing value for the datapoint text border.")
        ]
        public Unit BorderRadius
        {
            get
            {
                object o = Options["_cdpBorderRadius"];
                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cdpBorderRadius"] = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(null),
            Description("Specifies the line thickness of the text border.")
        ]
        public Unit BorderWidth
        {
            get
            {
                // Returns Unit.Empty when no entry is stored. A stored value of another type makes
                // the cast throw.
                if (Options["_cdpBorderWidth"] == null)
                    return Unit.Empty;

                return (Unit)Options["_cdpBorderWidth"];
            }
            set
            {
                Options["_cdpBorderWidth"] = value;
            }
        }

        [
            Category("Appearance"),
           DefaultValue(typeof(Color), ""),
            Description("Specifies the color of the data point text.")
        ]
        public Color Color
        {
            get
            {
                object o = Options["_cdpColor"];

                if (o != null)
                    return (Color)o;

                return Color.Empty;
            }
            set
            {
                Options["_cdpColor"] = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(false),
            Description("Specifies whether data points text is enabled or not.")
        ]
        public bool Enabled
        {
            get
            {
                object o = Options["_cdpEnabled"];

                if (o != null)
                    return (bool)o;

                // Defaults to false, so labels are off unless enabled explicitly.
                return false;
            }
            set
            {
                Options["_cdpEnabled"] = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(Unit), ""),
            Description("Specifies the text offset to its surrounding box, given that the box is visible.")
        ]
        public Unit Padding
        {
            get
            {
                // Padding is written only when non-empty, again as a bare number taken from
                // Unit.Value.
                object o = Options["_cdpPadding"];
                if (o != null)
                    return (Unit)o;
                
                return Unit.Empty;
            }
            set
            {
                Options["_cdpPadding"] = value;
            }
        }


        private ChartStyle _style;

        [
            Category("Appearance"),
            PersistenceMode(PersistenceMode.InnerProperty),
            DefaultValue(typeof(ChartStyle)),
            Description("Enables setting additional CSS properties for the text.")
        ]
        public ChartStyle Style
        {
            get
            {
                // Created on first access, so GetSerializedString can call Style without a null
                // check.
                if (_style == null)
                    _style = new ChartStyle();

                return _style;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(null),
            Description("Specifies the rotation of the text.")
        ]
        public int? TextAngle
        {
            // Null means no rotation was set and keeps textAngle out of the output. An angle of 0
            // is a set value and is written.
            get
            {
                object o = Options["_cdpTextAngle"];
                if (o != null)
                    return (int)o;
                
                return null;
            }
            // Assigning null stores a null entry, which the getter reads back as null.
            set
            {
                Options["_cdpTextAngle"] = value;
            }
        }

        /// <summary>
        /// Null leaves the key out, while an offset of 0 is still written, unlike the radius fields
        /// of the bar classes.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(null),
        Description("Specifies the horizontal offset of the text relatively to the point position.")
        ]
        public int? X
        {
            get
            {
                object o = Options["_cdpX"];
                if (o != null)
                    return (int)o;
                
                return null;
            }
            set
            {
                Options["_cdpX"] = value;
            }
        }

        [
        Category("Appearance"),
        DefaultValue(null),
        Description("Specifies the vertical offset of the text relatively to the point position.")
        ]
        public int? Y
        {
            get
            {
                object o = Options["_cdpY"];
                if (o != null)
                    return (int)o;
                
                return null;
            }
            set
            {
                Options["_cdpY"] = value;
            }
        }


        internal string GetSerializedString()
        {
            // Serialization order follows the property order, from backgroundColor through y.
            StringBuilder sb = new StringBuilder();

            if (!BackgroundColor.IsEmpty)
                sb.Append("backgroundColor: " + ShieldSerializer.SerializeColor(BackgroundColor) + ",");

            if (!BorderColor.IsEmpty)
                sb.Append("borderColor: " + ShieldSerializer.SerializeColor(BorderColor) + ",");

            if (!BorderRadius.IsEmpty)
                sb.Append("borderRadius: " + ShieldSerializer.SerializeDouble(BorderRadius.Value) + ",");

            if (!BorderWidth.IsEmpty)
                sb.Append("borderWidth: " + ShieldSerializer.SerializeDouble(BorderWidth.Value) + ",");

            if (!Color.IsEmpty)
                sb.Append("color: " + ShieldSerializer.SerializeColor(Color) + ",");

            if (Enabled) // the default is false, so if it's false we must not serialize it
                sb.Append("enabled: true,");

            if (!Padding.IsEmpty)
                sb.Append("padding: " + ShieldSerializer.SerializeDouble(Padding.Value) + ",");

            // The style fragment is wrapped in braces under a style key, and an empty one is
            // skipped.
            string s = this.Style.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.Append("style: { " + s + " },");

            if (TextAngle != null)
                sb.Append("textAngle: " + ShieldSerializer.SerializeInt(TextAngle.Value) + ",");

            // The offsets come after textAngle, so a label with X = 5 and Y = 0 ends with an x
            // entry followed by a y entry.
            if (X != null)
                sb.Append("x: " + ShieldSerializer.SerializeInt(X.Value) + ",");

            if (Y != null)
                sb.Append("y: " + ShieldSerializer.SerializeInt(Y.Value) + ",");

            // Drops the comma after the last pair. With no property set the method returns an
            // empty string, and the series then omits dataPointText entirely.
            if (sb.Length > 0)
                sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

    }
}
