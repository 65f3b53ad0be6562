using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Drawing;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Manages the appearance of an area series in the chart.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class ChartAreaSettings : ChartSeriesSettingsBase
    {
        private ChartAreaActiveSettings activeSettings;
        private ChartPointMark pointMark;

        /// <summary>
        /// Gets or sets a base value for the Y axis - bigger values will be above this value, while smaller will be below this line.
        /// </summary>
        [Description("Specifies the base value for the Y axis - bigger values will be above this value, while smaller will be below this line.")]
        [Category("Behavior")]
        [System.ComponentModel.DefaultValue(null)]
        public Nullable<int> BaseValue
        {
            get
            {
                object val = this.Options["_casBaseValue"];
                if (val != null)
                {
                    return (int)val;
                }

                return null;
            }
            set
            {
                this.Options["_casBaseValue"] = value;
            }
        }

        /// <summary>
        /// Sets the color in which the complete data series is represented on the chart.
        /// </summary>
        [Description("Specifies the color in which the complete data series is represented on the chart.")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        [Category("Appearance")]
        public System.Drawing.Color Color
        {
            get
            {
                object val = this.Options["_casColor"];
                if (val != null)
                {
                    return (System.Drawing.Color)val;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_casColor"] = value;
            }
        }

        /// <summary>
        /// Gets or Sets the line color that connects the data series.
        /// </summary>
        [Description("Specifies the color of the line, connecting the data series points.")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        [Category("Appearance")]
        public System.Drawing.Color DrawColor
        {
            get
            {
                object val = this.Options["_casDrawColor"];
                if (val != null)
                {
                    return (System.Drawing.Color)val;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_casDrawColor"] = value;
            }
        }

        ///<summary>
        /// Gets or sets whether whether null values points are drawn as part of the series.
        ///</summary>
        [Category("Appearance")]
        [Description("Gets or sets whether whether null values points are drawn as part of the series.")]
        [DefaultValue(false)]
        public bool DrawNullValues
        {
            get
            {
                object val = this.Options["_casDrawNullValues"];
                return val != null && (bool)val;
            }
            set
            {
                this.Options["_casDrawNullValues"] = value;
            }
        }

        /// <summary>
        /// Gets or the line width that connects the data series.
        /// </summary>
        [Description("Specifies the thickness of the line, connecting the data series points.")]
        [Category("Appearance")]
        [DefaultValue(typeof(Unit), "")]
        public Unit DrawWidth
        {
            get
            {
                object val = this.Options["_casDrawWidth"];
                if (val != null)
                {
                    return (Unit)val;
                }

                return Unit.Empty;
            }
            set
            {
                this.Options["_casDrawWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the color, in which the are between the area top line and the x axis is painted.
        /// </summary>
        [Description("Specifies the solid or gradient color in which the area between the area top line and the x axis is painted.")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        [Category("Appearance")]
        public System.Drawing.Color InnerColor
        {
            get
            {
                object val = this.Options["_casInnerColor"];
                if (val != null)
                {
                    return (System.Drawing.Color)val;
                }

                return System.Drawing.Color.Empty;
            }
            set
            {
                this.Options["_casInnerColor"] = value;
            }
        }

        /// <summary>
        /// Gets or Sets the line style, used to draw the chart areas top line.
        /// </summary>
        [Description("Gets or sets the line style of area series line.")]
        [Category("Appearance")]
        [DefaultValue(typeof(PlotStripDashStyle), "Solid")]
        public PlotStripDashStyle SeriesDashStyle
        {
            get
            {
                object val = this.Options["_casSeriesDashStyle"];
                if (val != null)
                {
                    return (PlotStripDashStyle)Enum.Parse(typeof(PlotStripDashStyle), val.ToString());
                }

                return PlotStripDashStyle.Solid;
            }
            set
            {
                this.Options["_casSeriesDashStyle"] = value;
            }
        }

        /// <summary>
        /// Sets whether the data series will be stacked over the other series or not . If enabled items can be represented as percentile from their total.
        /// </summary>
        [Description("Specifies whether data series values are stacked over the other series or not. If enabled values can be added or represented as a percentile from their total.")]
        [Category("Behavior")]
        [DefaultValue(typeof(ChartStackMode), "None")]
        public ChartStackMode StackMode
        {
            get
            {
                object val = this.Options["_casStackMode"];
                if (val != null)
                {
                    return (ChartStackMode)Enum.Parse(typeof(ChartStackMode), val.ToString());
                }

                return ChartStackMode.None;
            }
            set
            {
                this.Options["_casStackMode"] = value;
            }
        }

        /// <summary>
        /// Gets the setting related to the whole area series declaration, when the user hovers over it.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Description(" Gets the setting related to the whole area series declaration, when the user hovers over it.")]
        [DefaultValue(typeof(ChartAreaActiveSettings))]
        [Category("Behavior")]
        public ChartAreaActiveSettings ActiveSettings
        {
            get
            {
                if (this.activeSettings == null)
                {
                    this.activeSettings = new ChartAreaActiveSettings();
                }

                return this.activeSettings;
            }
        }

        /// <summary>
        /// Gets the setting for individual data series point mark.
        /// </summary>
        [Description("Gets the setting for individual data series point mark.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Behavior")]
        [DefaultValue(typeof(ChartPointMark))]
        public ChartPointMark PointMark
        {
            get
            {
                if (this.pointMark == null)
                {
                    this.pointMark = new ChartPointMark("pm");
                }

                return this.pointMark;
            }
        }

        /// <summary>
        /// Creates a Javascript serialized string that contains the property values set to the component.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            string subResult = base.GetSerializedString();
            if (!string.IsNullOrEmpty(subResult))
            {
                sb.AppendFormat("{0},", base.GetSerializedString());
            }

            subResult = ActiveSettings.GetSerializedString();
            if (!string.IsNullOrEmpty(subResult))
            {
                sb.AppendFormat("activeSettings: {{ {0} }},", subResult);
            }

            subResult = PointMark.GetSerializedString();
            if (!string.IsNullOrEmpty(subResult))
            {
                sb.AppendFormat("pointMark: {{ {0} }},", subResult);
            }

            if (BaseValue != null)
            {
                sb.AppendFormat("baseValue: {0},", ShieldSerializer.SerializeInt(BaseValue.Value));
            }

            if (!Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", ShieldSerializer.SerializeColor(Color));
            }

            if (!DrawColor.IsEmpty)
            {
                sb.AppendFormat("drawColor: {0},", ShieldSerializer.SerializeColor(DrawColor));
            }

            if (DrawNullValues)
            {
                sb.Append("drawNullValues: true,");
            }

            if (!DrawWidth.IsEmpty)
            {
                sb.AppendFormat("drawWidth: {0},", ShieldSerializer.SerializeDouble(DrawWidth.Value));
            }

            if (!InnerColor.IsEmpty)
            {
                sb.AppendFormat("innerColor: {0},", ShieldSerializer.SerializeColor(InnerColor));
            }

            if (SeriesDashStyle != PlotStripDashStyle.Solid)
            {
                sb.AppendFormat("seriesDashStyle: '{0}',", SeriesDashStyle.ToString().ToLower());
            }

            if (StackMode != ChartStackMode.None)
            {
                sb.AppendFormat("stackMode: '{0}',", StackMode.ToString().ToLower());
            }

            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
