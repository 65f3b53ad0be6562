/*
 * Holds the settings of a line series and serializes them into a comma-separated key: value
 * fragment. Scalar properties are entries in the inherited Options store and return defaults when
 * the entry is null. The hover settings and the point mark are nested objects created lazily in
 * plain fields. GetSerializedString writes the base fragment, then the two nested objects in
 * braces, then each non-default scalar in a fixed order, and finally trims the last comma.
 */
using System;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;

using Shield.Web.UI.Common;

namespace Shield.Web.UI {
    public class ChartLineSettings : ChartSeriesSettingsBase {

        private ChartLineActiveSettings activeSettings;
        /// <summary>
        /// Backing field for PointMark, which is created on first read with the "_cls" argument.
        /// </summary>
        private ChartPointMark pointMark;

        /// <summary>
        /// Nullable: assigning null stores null, which reads back as null and is left out of the
        /// output. Any int, including 0 and negative values, is written.
        /// </summary>
        [System.ComponentModel.Description("Specifies the base value for the Y axis - bigger values will be above this value, while smaller will be below this line.")]
        [System.ComponentModel.DefaultValue((string)null)]
        [System.ComponentModel.Category("Behavior")]
        public int? BaseValue {
            get {
                object v = Options["_clsBaseValue"];
                if (v != null) {
                    return ((int)v);
                }
                return null;
            }
            set { Options["_clsBaseValue"] = value; }
        }

        [System.ComponentModel.Description("Specifies the color in which the complete data series is represented on the chart.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "")]
        [System.ComponentModel.Category("Appearance")]
        public Color Color {
            get {
                object color = Options["_clsColor"];
                return color == null ? Color.Empty : (Color)color;
            }
            set { Options["_clsColor"] = value; }
        }

        /// <summary>
        /// Reads false both when unset and when explicitly false, so only true is serialized.
        /// </summary>
        [System.ComponentModel.Description("Specifies whether null values points are drawn as part of the series. Defaults to 'false'.")]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Category("Appearance")]
        public bool DrawNullValues {
            get {
                object v = Options["_clsDrawNullValues"];
                return (v != null && (bool)v);
            }
            set { Options["_clsDrawNullValues"] = value; }
        }

        [System.ComponentModel.Description("Specifies the thickness of the line, connecting the data series points.")]
        [System.ComponentModel.DefaultValue(typeof(Unit), "")]
        [System.ComponentModel.Category("Appearance")]
        public Unit DrawWidth {
            get {
                object width = Options["_clsDrawWidth"];
                return width == null ? Unit.Empty : (Unit)width;
            }
            set {
                Options["_clsDrawWidth"] = value;
            }
        }

        /// <summary>
        /// The stored value is read back through its string name with Enum.Parse, so an entry
        /// holding either the enum member or its name resolves to the member. A string that names
        /// no member throws ArgumentException.
        /// </summary>
        [System.ComponentModel.Description("Gets or sets the line style of line series line.")]
        [System.ComponentModel.DefaultValue(typeof(PlotStripDashStyle), "Solid")]
        [System.ComponentModel.Category("Appearance")]
        public PlotStripDashStyle SeriesDashStyle {
            get {
                object dStyle = Options["_clsSeriesDashStyle"];
                return (dStyle == null) ? PlotStripDashStyle.Solid : (PlotStripDashStyle)Enum.Parse(typeof(PlotStripDashStyle), dStyle.ToString());
            }
            set { Options["_clsSeriesDashStyle"] = value; }
        }

        /// <summary>
        /// Read the same way as SeriesDashStyle. None is the unset value and is never serialized.
        /// </summary>
        [System.ComponentModel.Description("Specifies whether data series values are stacked over the other series or not. If enabled values can be added or represented as a percentile from their total.")]
        [System.ComponentModel.DefaultValue(typeof(ChartStackMode), "None")]
        [System.ComponentModel.Category("Behavior")]
        public ChartStackMode StackMode {
            get {
                object mode = Options["_clsStackMode"];
                return mode == null ? ChartStackMode.None : (ChartStackMode)Enum.Parse(typeof(ChartStackMode), mode.ToString());
            }
            set {
                Options["_clsStackMode"] = value;
            }
        }

        [System.ComponentModel.Description(" Gets the setting related to the whole line series declaration, when the user hovers over it.")]
        [System.ComponentModel.DefaultValue(typeof(ChartLineActiveSettings))]
        [System.ComponentModel.Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartLineActiveSettings ActiveSettings {
            get {
                if (this.activeSettings == null) {
                    this.activeSettings = new ChartLineActiveSettings();
                }
                return this.activeSettings;
            }
        }

        /// <summary>
        /// Get-only and created lazily, so the mark is configured by changing the returned object.
        /// </summary>
        [System.ComponentModel.Description("Gets the setting for individual data series point mark.")]
        [System.ComponentModel.DefaultValue(typeof(ChartPointMark))]
        [System.ComponentModel.Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartPointMark PointMark {
            get {
                if (this.pointMark == null) {
                    this.pointMark = new ChartPointMark("_cls");
                }
                return this.pointMark;
            }
        }

        /// <summary>
        /// Every append ends with a comma, which lets the final Remove drop exactly one character.
        /// An append without a trailing comma would lose its own last character instead.
        /// </summary>
        internal override string GetSerializedString() {
            StringBuilder str = new StringBuilder();

            var baseSerialized = base.GetSerializedString();
            if (!string.IsNullOrEmpty(baseSerialized))
                str.AppendFormat("{0},", base.GetSerializedString());

            // The nested objects are written after the base fragment. An empty nested fragment
            // omits its key rather than writing an empty object.
            var activeSerialized = this.ActiveSettings.GetSerializedString(); 
            if (!string.IsNullOrEmpty(activeSerialized))
                str.AppendFormat("activeSettings: {{ {0} }},", this.ActiveSettings.GetSerializedString()); 

            var pmarkSerialized = this.PointMark.GetSerializedString();
            if (!string.IsNullOrEmpty(pmarkSerialized))
                str.AppendFormat("pointMark: {{ {0} }},", this.PointMark.GetSerializedString()); 


            // The cast is reached only when HasValue is true, so it cannot fail on null.
            if (this.BaseValue.HasValue)
                str.AppendFormat("baseValue: {0},", ShieldSerializer.SerializeInt((int)this.BaseValue)); 

            if (!this.Color.IsEmpty)
                str.AppendFormat("color: {0},", ShieldSerializer.SerializeColor(this.Color));

            if (this.DrawNullValues) 
                str.Append("drawNullValues: true,");

            // Only the number is written, not the unit type of DrawWidth.
            if (!this.DrawWidth.IsEmpty) 
                str.AppendFormat("drawWidth: {0},", ShieldSerializer.SerializeDouble(this.DrawWidth.Value));

            // Written as the lowercased member name inside single quotes. Solid, the default, is
            // skipped.
            if (this.SeriesDashStyle != PlotStripDashStyle.Solid) 
                str.AppendFormat("seriesDashStyle: '{0}',", this.SeriesDashStyle.ToString().ToLower());
            
            // Uses the same lowercased, quoted form. None is skipped.
            if (this.StackMode != ChartStackMode.None) 
                str.AppendFormat("stackMode: '{0}',", this.StackMode.ToString().ToLower()); 

            // The guard makes an all-default instance return an empty string instead of throwing
            // on Remove(-1, 1).
            if (str.Length > 0) 
                str.Remove(str.Length - 1, 1); //trailing coma

            return str.ToString();
        }
    }
}
