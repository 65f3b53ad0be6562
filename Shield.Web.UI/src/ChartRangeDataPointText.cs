/*
 * Stores how the text labels on range series points look, and writes them out as a comma-separated
 * list of JavaScript object members. Each scalar property keeps its value in the inherited Options
 * store under its own key. When that key was never set, the property reads back an empty or null
 * marker value. GetSerializedString emits only the members whose values differ from those markers,
 * plus the nested Style fragment. ChartRangeSeriesSettingsBase wraps the result under
 * dataPointText, so an instance with nothing set contributes nothing to the series output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Manges the view of a text being part of a Range series.
    /// </summary>
    public class ChartRangeDataPointText : ViewStateComponent
    {
        /// <summary>
        /// Created on first use by the Style getter and null until then. The Style read inside
        /// GetSerializedString also triggers this creation.
        /// </summary>
        private ChartStyle _style;

        /// <summary>
        /// Gets or sets the text background color.
        /// </summary>
        [Description("Specifies the text background color.")]
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color BackgroundColor
        {
            get
            {
                // An unset key reads as null and maps to Color.Empty, which is what serialization
                // checks for. Explicitly assigning Color.Empty therefore has the same effect as
                // never setting the color.
                object value = this.Options["_cdpBackgroundColor"];
                if (value != null)
                {
                    return (System.Drawing.Color)value;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_cdpBackgroundColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the border around the text color
        /// </summary>
        [Description("Specifies the color of the box border, surrounding the text.")]
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color BorderColor
        {
            get
            {
                object value = this.Options["_cdpBorderColor"];
                if (value != null)
                {
                    return (System.Drawing.Color)value;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_cdpBorderColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the border radious of the area around the text.
        /// </summary>
        [Description("Specifies the corners smoothing value for the datapoint text border.")]
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        public Unit BorderRadius
        {
            get
            {
                // Unit.Empty marks the value as unset. Serialization writes only the numeric
                // Value, so the unit type is dropped: 5px and 5% both produce the same number.
                object value = this.Options["_cdpBorderRadius"];
                if (value != null)
                {
                    return (Unit)value;
                }

                return Unit.Empty;
            }
            set
            {
                this.Options["_cdpBorderRadius"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the text around border width.
        /// </summary>
        [Description("Specifies the line thickness of the text border.")]
        [Category("Appearance")]
        [System.ComponentModel.DefaultValue(null)]
        public Unit BorderWidth
        {
            get
            {
                // A missing key reads as Unit.Empty, as in the other Unit getters, which keeps
                // borderWidth out of the output. Only the numeric Value is serialized.
                if (this.Options["_cdpBorderWidth"] == null)
                {
                    return Unit.Empty;
                }

                return (Unit)this.Options["_cdpBorderWidth"];
            }
            set
            {
                this.Options["_cdpBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the text color.
        /// </summary>
        [Description("Specifies the color of the data point text.")]
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public System.Drawing.Color Color
        {
            get
            {
                object val = this.Options["_cdpColor"];
                if (val != null)
                {
                    return (System.Drawing.Color)val;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_cdpColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the state of data points text view.
        /// </summary>
        [Description("Specifies whether data points text is enabled or not.")]
        [Category("Appearance")]
        [DefaultValue(false)]
        public bool Enabled
        {
            get
            {
                // This defaults to false when unset, unlike the donut point state's Enabled, which
                // defaults to true. As a result, only an explicit true reaches the output.
                object val = this.Options["_cdpEnabled"];
                return val != null && (bool)val;
            }
            set
            {
                this.Options["_cdpEnabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the text background padding
        /// </summary>
        [Description("Specifies the text offset to its surrounding box, given that the box is visible.")]
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        public Unit Padding
        {
            get
            {
                object value = this.Options["_cdpPadding"];
                if (value != null)
                {
                    return (Unit)value;
                }

                return Unit.Empty;
            }
            set
            {
                this.Options["_cdpPadding"] = value;
            }
        }

        /// <summary>
        /// Gets the group of Style settings for the text labels being a part of the range series.
        /// </summary>
        [Description("Enables setting additional CSS properties for the text.")]
        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DefaultValue(typeof(ChartStyle))]
        public ChartStyle Style
        {
            get
            {
                if (this._style == null)
                {
                    this._style = new ChartStyle();
                }

                return this._style;
            }
        }

        /// <summary>
        /// Gets or sets the text angle
        /// </summary>
        [Description("Specifies the rotation of the text.")]
        [Category("Appearance")]
        [System.ComponentModel.DefaultValue(null)]
        public Nullable<int> TextAngle
        {
            get
            {
                // The property is nullable so that 0 stays a real angle. A stored 0 is serialized
                // as textAngle with value 0, while an unset key, or an assigned null, reads back
                // as null and is omitted.
                object val = this.Options["_cdpTextAngle"];
                if (val != null)
                {
                    return (int)val;
                }

                return null;
            }
            set
            {
                this.Options["_cdpTextAngle"] = value;
            }
        }

        /// <summary>
        /// Gets or sets horizontal offset of data point text from the point position.
        /// </summary>
        [Description("Specifies the horizontal offset of the text relatively to the point position.")]
        [Category("Appearance")]
        [DefaultValue(null)]
        public Nullable<int> X
        {
            get
            {
                // Like TextAngle, a stored 0 is still written as an x offset. Only null, whether
                // unset or assigned, leaves x out of the output.
                object val = this.Options["_cdpX"];
                if (val != null)
                {
                    return (int)val;
                }

                return null;
            }
            set
            {
                this.Options["_cdpX"] = value;
            }
        }

        /// <summary>
        /// Creates a javascript string represntation of ChartRangeDataPointText property values .
        /// </summary>
        internal string GetSerializedString()
        {
            // Members are appended in a fixed order, each followed by a comma. The final comma is
            // trimmed at the end, so the order here sets the order of keys in the output.
            StringBuilder sb = new StringBuilder();
            if (!this.BackgroundColor.IsEmpty)
            {
                sb.AppendFormat("backgroundColor: {0},", ShieldSerializer.SerializeColor(BackgroundColor));
            }

            if (!this.BorderColor.IsEmpty)
            {
                sb.AppendFormat("borderColor: {0},", ShieldSerializer.SerializeColor(BorderColor));
            }

            if (!this.BorderRadius.IsEmpty)
            {
                sb.AppendFormat("borderRadius: {0},", ShieldSerializer.SerializeDouble(BorderRadius.Value));
            }

            if (!this.BorderWidth.IsEmpty)
            {
                sb.AppendFormat("borderWidth: {0},", ShieldSerializer.SerializeDouble(BorderWidth.Value));
            }

            if (!this.Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", ShieldSerializer.SerializeColor(Color));
            }

            // Only true is written, because false is the getter's default when the key is unset.
            if (this.Enabled)
            {
                sb.Append("enabled: true,");
            }

            if (!Padding.IsEmpty)
            {
                sb.AppendFormat("padding: {0},", ShieldSerializer.SerializeDouble(Padding.Value));
            }

            // Reading Style through the property creates it if needed. An empty Style fragment
            // adds nothing. A non-empty fragment F is wrapped as "style: { F },", which nests it
            // as a sub-object.
            string subResult = Style.GetSerializedString();
            if (!string.IsNullOrEmpty(subResult))
            {
                sb.AppendFormat("style: {{ {0} }},", subResult);
            }

            // This checks for null rather than zero, so an angle of 0 set on purpose is still
            // emitted.
            if (TextAngle != null)
            {
                sb.AppendFormat("textAngle: {0},", ShieldSerializer.SerializeInt(TextAngle.Value));
            }

            if (X != null)
            {
                sb.AppendFormat("x: {0},", ShieldSerializer.SerializeInt(X.Value));
            }

            // This removes the trailing comma of the last member. For example, with only Enabled
            // set, the buffer "enabled: true," becomes "enabled: true". An empty buffer is
            // skipped, because removing a character from it would fail.
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            // When nothing is set, this returns an empty string. The caller in
            // ChartRangeSeriesSettingsBase tests for that and then omits the dataPointText key.
            return sb.ToString();
        }
    }
}
