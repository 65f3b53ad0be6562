/*
 * Holds the rangebar series settings and turns them into a comma-separated key/value fragment. The
 * typed properties keep their values in the inherited Options store under their own keys and fall
 * back to an empty Unit, an empty Color or zero when a key is missing. ActiveSettings is a nested
 * object of the bar type, created the first time it is read. GetSerializedString writes the base
 * fragment first, then the active settings in braces, then each property that differs from its
 * default. The trailing comma is removed at the end.
 */
namespace Shield.Web.UI
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.Drawing.Design;

    /// <summary>
    /// Represents the settings of the rangebar series.
    /// </summary>
    public class ChartRangeBarSettings : ChartRangeSeriesSettingsBase
    {
        /// <summary>
        /// Lazily created by ActiveSettings and reused after that. It uses the same active-settings
        /// type that the bar series uses.
        /// </summary>
        private ChartBarActiveSettings activeSettings;

        /// <summary>
        /// Specifies the individual bars offsets to each other (between 0 and 1).
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        [Description("Specifies the individual bars offsets to each other (between 0 and 1).")]
        public Unit BarOffset
        {
            get
            {
                // A missing key means the property was never set, so Unit.Empty is returned and
                // the value is left out of serialization.
                object c = this.Options["_crbBarOffset"];
                if (c != null)
                {
                    return (Unit)c;
                }
                return Unit.Empty;
            }
            set
            {
                // No range check is made here. Whatever Unit is given is stored, and its numeric
                // Value is sent unchanged, so values outside 0 to 1 pass through.
                this.Options["_crbBarOffset"] = value;
            }
        }

        /// <summary>
        /// Specifies the line thickness of the border of each individual bar on the plot area.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        [Description("Specifies the line thickness of the border of each individual bar on the plot area.")]
        public Unit BorderWidth
        {
            get
            {
                object c = this.Options["_crbBorderWidth"];
                if (c != null)
                {
                    return (Unit)c;
                }
                return Unit.Empty;
            }
            set
            {
                this.Options["_crbBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Specifies each individual bar corner’s smoothness value.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Specifies each individual bar corner’s smoothness value.")]
        public int BorderRadius
        {
            get
            {
                object c = this.Options["_crbBorderRadius"];
                if (c != null)
                {
                    // The setter only stores int values, so this unboxing matches.
                    return (int)c;
                }
                // Zero is the default, and the serializer leaves it out. This means an explicit
                // radius of 0 cannot be told apart from an unset one.
                return 0;
            }
            set
            {
                this.Options["_crbBorderRadius"] = value;
            }
        }

        /// <summary>
        /// Specifies the color of each bar’s border on the plot area.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Specifies the color of each bar’s border on the plot area.")]
        public Color BorderColor
        {
            get
            {
                // Like the other color properties, a missing key and a stored Color.Empty both
                // read back as Color.Empty.
                object c = this.Options["_crbBorderColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_crbBorderColor"] = value;
            }
        }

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
                object c = this.Options["_crbColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_crbColor"] = value;
            }
        }

        /// <summary>
        /// Gets the setting related to the whole rangebar series declaration, when the user hovers over it.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(typeof(ChartBarActiveSettings))]
        [Description(" Gets the setting related to the whole rangebar series declaration, when the user hovers over it.")]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public ChartBarActiveSettings ActiveSettings
        {
            get
            {
                // Lazy creation lets nested markup or code write into this object through a
                // getter-only property.
                if (this.activeSettings == null)
                {
                    this.activeSettings = new ChartBarActiveSettings();
                }

                return this.activeSettings;
            }
        }

        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            // The base properties come first. Nothing is written when the base returns null or an
            // empty string.
            string baseValue = base.GetSerializedString();
            if (!string.IsNullOrEmpty(baseValue))
            {
                sb.AppendFormat("{0},", base.GetSerializedString());
            }

            string active = this.ActiveSettings.GetSerializedString();
            if (!string.IsNullOrEmpty(active))
            {
                // The doubled braces come out as literal braces around the nested fragment.
                sb.AppendFormat("activeSettings: {{ {0} }},", active);
            }

            if (!this.BorderWidth.IsEmpty)
            {
                // Only the numeric Value of the Unit is written, so the unit type is dropped. A
                // border width of 2 pixels becomes SerializeDouble(2).
                sb.AppendFormat("borderWidth: {0},", Common.ShieldSerializer.SerializeDouble(this.BorderWidth.Value));
            }

            if (!this.BarOffset.IsEmpty)
            {
                sb.AppendFormat("barOffset: {0},", Common.ShieldSerializer.SerializeDouble(this.BarOffset.Value));
            }

            // Only a non-zero radius is written, and negative values are included.
            if (this.BorderRadius != 0)
            {
                sb.AppendFormat("borderRadius: {0},", Common.ShieldSerializer.SerializeInt(this.BorderRadius));
            }

            if (!this.BorderColor.IsEmpty)
            {
                sb.AppendFormat("borderColor: {0},", Common.ShieldSerializer.SerializeColor(this.BorderColor));
            }

            if (!this.Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", Common.ShieldSerializer.SerializeColor(this.Color));
            }

            if (sb.Length > 0)
            {
                // Every fragment ends with a comma. This removes the last comma and is skipped
                // when the builder is empty.
                sb.Remove(sb.Length - 1, 1);
            }

            // An empty result means every setting is at its default.
            return sb.ToString();
        }
    }
}
