/*
 * Maps the rangearea series settings to a fragment of script-style object text. Each property
 * reads and writes one key in the inherited Options store and returns an empty or default value
 * when the key is missing. ActiveSettings is the exception: it is a nested object, created the
 * first time it is read. GetSerializedString writes the base settings first, then the nested
 * active settings, then each property of this class that holds a non-default value. Each of these
 * pieces ends with a comma, and the last comma is removed before the string is returned.
 */
namespace Shield.Web.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;

    /// <summary>
    /// Represents the settings of the rangearea series.
    /// </summary>
    public class ChartRangeAreaSettings : ChartRangeSeriesSettingsBase
    {
        /// <summary>
        /// Stays null until ActiveSettings is first read. After that, the same instance is returned
        /// and serialized on every call.
        /// </summary>
        private ChartRangeAreaActiveSettings activeSettings;

        /// <summary>
        /// Specifies the color in which the complete data series is represented on the chart.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Specifies the color in which the complete data series is represented on the chart.")]
        public Color Color
        {
            get
            {
                // The key is missing when the property has never been set, so the getter returns
                // Color.Empty. Because of that, "never set" and "set to Color.Empty" read the same
                // and are both left out of the serialized output.
                object c = this.Options["_craColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                // Color.Empty is stored like any other color. It still counts as unset, because
                // the serializer checks IsEmpty and not whether the key exists.
                this.Options["_craColor"] = value;
            }
        }

        /// <summary>
        /// Specifies the color of the line, connecting the data series points.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Specifies the color of the line, connecting the data series points.")]
        public Color DrawColor
        {
            get
            {
                object c = this.Options["_craDrawColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_craDrawColor"] = value;
            }
        }

        /// <summary>
        /// Specifies the thickness of the line, connecting the data series points.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        [Description("Specifies the thickness of the line, connecting the data series points.")]
        public Unit DrawWidth
        {
            get
            {
                object c = this.Options["_craDrawWidth"];
                if (c != null)
                {
                    // The cast works because the setter only stores Unit values under this key.
                    return (Unit)c;
                }
                return Unit.Empty;
            }
            set
            {
                this.Options["_craDrawWidth"] = value;
            }
        }
        /// <summary>
        /// Specifies the solid or gradient color in which the rangearea between the rangearea top line and the x axis is painted.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Specifies the solid or gradient color in which the rangearea between the rangearea top line and the x axis is painted.")]
        public Color InnerColor
        {
            get
            {
                object c = this.Options["_craInnerColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_craInnerColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the line style of rangearea series line.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(PlotStripDashStyle), "Solid")]
        [Description("Gets or sets the line style of rangearea series line.")]
        public PlotStripDashStyle SeriesDashStyle
        {
            get
            {
                object styleObject = this.Options["_craSeriesDashStyle"];
                if (styleObject != null)
                {
                    // The stored value is turned into a string and parsed back into the enum. This
                    // handles both an enum value and a string holding a member name. A string that
                    // is not a member name makes Enum.Parse throw.
                    return (PlotStripDashStyle)Enum.Parse(typeof(PlotStripDashStyle), styleObject.ToString());
                }
                // When nothing is stored, the result is Solid, which matches the DefaultValue
                // attribute. The serializer leaves Solid out.
                return PlotStripDashStyle.Solid;
            }
            set
            {
                this.Options["_craSeriesDashStyle"] = value;
            }
        }

        /// <summary>
        /// Gets the setting related to the whole rangearea series declaration, when the user hovers over it.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(typeof(ChartRangeAreaActiveSettings))]
        [Description(" Gets the setting related to the whole rangearea series declaration, when the user hovers over it.")]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public ChartRangeAreaActiveSettings ActiveSettings
        {
            get
            {
                // Created lazily so that markup or code can fill in the nested settings without a
                // setter. This getter only ever returns one instance.
                if (this.activeSettings == null)
                {
                    this.activeSettings = new ChartRangeAreaActiveSettings();
                }

                return this.activeSettings;
            }
        }

        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            // The base settings come first. Nothing is added for them when the base returns null
            // or an empty string.
            string baseValue = base.GetSerializedString();
            if (!string.IsNullOrEmpty(baseValue))
            {
                sb.AppendFormat("{0},", base.GetSerializedString());
            }

            // The nested settings are serialized with the same convention as this method, so an
            // empty string means none of them were set.
            string active = this.ActiveSettings.GetSerializedString();
            if (!string.IsNullOrEmpty(active))
            {
                // The doubled braces are format escapes that produce literal braces, so the result
                // reads activeSettings: { ... }.
                sb.AppendFormat("activeSettings: {{ {0} }},", active);
            }

            // The checks from here on add a key only when its value differs from the property's
            // empty or default value. The order of the checks sets the key order in the output.
            if (!this.Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", Common.ShieldSerializer.SerializeColor(this.Color));
            }

            if (!this.DrawColor.IsEmpty)
            {
                sb.AppendFormat("drawColor: {0},", Common.ShieldSerializer.SerializeColor(this.DrawColor));
            }

            if (!this.DrawWidth.IsEmpty)
            {
                // Only Unit.Value is sent, so the unit type is lost. For example, Unit.Pixel(3)
                // and Unit.Percentage(3) both serialize through SerializeDouble(3).
                sb.AppendFormat("drawWidth: {0},", Common.ShieldSerializer.SerializeDouble(this.DrawWidth.Value));
            }

            if (!this.InnerColor.IsEmpty)
            {
                sb.AppendFormat("innerColor: {0},", Common.ShieldSerializer.SerializeColor(this.InnerColor));
            }

            if (this.SeriesDashStyle != PlotStripDashStyle.Solid)
            {
                // The member name is lowercased and written in single quotes.
                sb.AppendFormat("seriesDashStyle: '{0}',", this.SeriesDashStyle.ToString().ToLower());
            }

            if (sb.Length > 0)
            {
                // Every fragment ends with a comma, so dropping the last character removes the
                // trailing one. The length check keeps Remove from running with a start index of
                // -1 when nothing was added.
                sb.Remove(sb.Length - 1, 1);
            }

            // An empty string here means no setting differs from its default.
            return sb.ToString();
        }
    }
}
