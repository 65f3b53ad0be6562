/*
 * Holds the splinearea series settings and writes them as a comma-separated key/value fragment.
 * Each scalar property stores its value in the inherited Options store under its own key and falls
 * back to null, Color.Empty, Unit.Empty, false, Solid or None. PointMark is a nested object
 * created on first read. GetSerializedString adds the base fragment, then the point mark in
 * braces, then every property that differs from its fallback, in a fixed order. It finally removes
 * the trailing comma. The fallbacks and the emit checks are paired, so a default value never
 * appears in the output.
 */
namespace Shield.Web.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;

    /// <summary>
    /// Represents the settings of the splinearea series.
    /// </summary>
    public class ChartSplineAreaSettings : ChartSeriesSettingsBase
    {
        /// <summary>
        /// Null until PointMark is read, then reused so that its settings reach serialization.
        /// </summary>
        private ChartPointMark pointMark;

        /// <summary>
		/// Specifies the base value for the Y axis - bigger values will be above this value, while smaller will be below this splinearea.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(null)]
        [Description("Specifies the base value for the Y axis - bigger values will be above this value, while smaller will be below this splinearea.")]
        public Nullable<double> BaseValue
        {
            get
            {
                // The setter boxes a nullable double. A null assignment therefore stores null, and
                // the getter returns null.
                object c = this.Options["_cplaBaseValue"];
                if (c != null)
                {
                    // The unboxing expects a double, which is what the setter stores.
                    return (double)c;
                }
                return null;
            }
            set
            {
                this.Options["_cplaBaseValue"] = value;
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
                object c = this.Options["_cplaColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_cplaColor"] = value;
            }
        }

        /// <summary>
        /// Specifies the color of the splinearea, connecting the data series points.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Specifies the color of the splinearea, connecting the data series points.")]
        public Color DrawColor
        {
            get
            {
                object c = this.Options["_cplaDrawColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_cplaDrawColor"] = value;
            }
        }

        /// <summary>
        /// Specifies whether null values points are drawn as part of the series. Defaults to 'false'.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(false)]
        [Description("Specifies whether null values points are drawn as part of the series. Defaults to 'false'.")]
        public bool DrawNullValues
        {
            get
            {
                object c = this.Options["_cplaDrawNullValues"];
                // A missing key reads as false, and so does a stored false. Only a stored true
                // turns the option on.
                return c != null && (bool)c;
            }
            set
            {
                this.Options["_cplaDrawNullValues"] = value;
            }
        }

        /// <summary>
        /// Specifies the thickness of the splinearea, connecting the data series points.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        [Description("Specifies the thickness of the splinearea, connecting the data series points.")]
        public Unit DrawWidth
        {
            get
            {
                object c = this.Options["_cplaDrawWidth"];
                if (c != null)
                {
                    // Returns the stored Unit. A missing key returns Unit.Empty, which the
                    // serializer leaves out.
                    return (Unit)c;
                }
                return Unit.Empty;
            }
            set
            {
                this.Options["_cplaDrawWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the line style of splinearea series line.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(PlotStripDashStyle), "Solid")]
        [Description("Gets or sets the line style of splinearea series line.")]
        public PlotStripDashStyle SeriesDashStyle
        {
            get
            {
                object styleObject = this.Options["_cplaSeriesDashStyle"];
                if (styleObject != null)
                {
                    // The value is parsed back from its string form. A stored string that is not a
                    // member name would throw.
                    return (PlotStripDashStyle)Enum.Parse(typeof(PlotStripDashStyle), styleObject.ToString());
                }
                return PlotStripDashStyle.Solid;
            }
            set
            {
                this.Options["_cplaSeriesDashStyle"] = value;
            }
        }

        /// <summary>
        /// Specifies whether data series values are stacked over the other series or not. If enabled values can be added or represented as a percentile from their total.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(typeof(ChartStackMode), "None")]
        [Description("Specifies whether data series values are stacked over the other series or not. If enabled values can be added or represented as a percentile from their total.")]
        public ChartStackMode StackMode
        {
            get
            {
                object c = this.Options["_cplaStackMode"];
                if (c != null)
                {
                    // Works the same way as SeriesDashStyle. The stored value goes through its
                    // string form, and None is the fallback when the key is missing.
                    return (ChartStackMode)Enum.Parse(typeof(ChartStackMode), c.ToString());
                }
                return ChartStackMode.None;
            }
            set
            {
                this.Options["_cplaStackMode"] = value;
            }
        }

        /// <summary>
        /// Specifies the solid or gradient color in which the splinearea between splinearea top line and the x axis is painted.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "")]
        [Description("Specifies the solid or gradient color in which the splinearea between splinearea top line and the x axis is painted.")]
        public Color InnerColor
        {
            get
            {
                object c = this.Options["_cplaInnerColor"];
                if (c != null)
                {
                    // Like the other colors, a missing key and a stored Color.Empty both read as
                    // unset.
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_cplaInnerColor"] = value;
            }
        }

        /// <summary>
        /// Gets the setting for individual data series point mark.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(typeof(ChartPointMark))]
        [Description("Gets the setting for individual data series point mark.")]
        [PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
        public ChartPointMark PointMark
        {
            get
            {
                if (this.pointMark == null)
                {
                    // The point mark is built with the string "_cpla", which differs from the one
                    // the scatter settings pass. It is created once and kept.
                    this.pointMark = new ChartPointMark("_cpla");
                }

                return this.pointMark;
            }
        }

        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            // The base fragment is written first and is skipped when it is null or empty.
            string baseValue = base.GetSerializedString();
            if (!string.IsNullOrEmpty(baseValue))
            {
                sb.AppendFormat("{0},", base.GetSerializedString());
            }

            string mark = this.PointMark.GetSerializedString();
            if (!string.IsNullOrEmpty(mark))
            {
                // The point mark fragment is wrapped in literal braces, written as doubled braces
                // in the format string.
                sb.AppendFormat("pointMark: {{ {0} }},", mark);
            }

            if (this.BaseValue != null)
            {
                // Any non-null base value is written, including 0.0.
                sb.AppendFormat("baseValue: {0},", Common.ShieldSerializer.SerializeDouble(this.BaseValue.Value));
            }

            if (!this.Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", Common.ShieldSerializer.SerializeColor(this.Color));
            }

            if (this.DrawNullValues)
            {
                // Written as a literal, because false is the default and is never sent.
                sb.Append("drawNullValues: true,");
            }

            if (!this.DrawWidth.IsEmpty)
            {
                // Only Unit.Value is sent, so the unit type is lost. A width of 2 pixels and a
                // width of 2 percent serialize the same way.
                sb.AppendFormat("drawWidth: {0},", Common.ShieldSerializer.SerializeDouble(this.DrawWidth.Value));
            }

            if (this.SeriesDashStyle != PlotStripDashStyle.Solid)
            {
                // Solid is left out. Any other member is sent as its lowercased name in quotes.
                sb.AppendFormat("seriesDashStyle: '{0}',", this.SeriesDashStyle.ToString().ToLower());
            }

            // In this class the draw and inner colors come after the dash style. The output keys
            // follow the order of these checks.
            if (!this.DrawColor.IsEmpty)
            {
                sb.AppendFormat("drawColor: {0},", Common.ShieldSerializer.SerializeColor(this.DrawColor));
            }

            if (!this.InnerColor.IsEmpty)
            {
                sb.AppendFormat("innerColor: {0},", Common.ShieldSerializer.SerializeColor(this.InnerColor));
            }

            if (this.StackMode != ChartStackMode.None)
            {
                // None is left out. Any other stack mode is sent as its lowercased member name in
                // quotes.
                sb.AppendFormat("stackMode: '{0}',", this.StackMode.ToString().ToLower());
            }

            if (sb.Length > 0)
            {
                // Removes the trailing comma left by the last fragment. The check keeps Remove
                // from getting a negative index when nothing was written.
                sb.Remove(sb.Length - 1, 1);
            }

            // An empty string means every setting is at its fallback and no base or point mark
            // text was produced.
            return sb.ToString();
        }
    }
}
