/*
 * Holds the scatter series settings and writes them as a key/value fragment. Color and BaseValue
 * keep their values in the inherited Options store. Reading BaseValue returns null when it was
 * never set, and reading Color returns Color.Empty. PointMark is a nested object created the first
 * time it is read. GetSerializedString puts the base fragment first, then the point mark in
 * braces, then baseValue and color when they are set. It then removes the trailing comma.
 */
namespace Shield.Web.UI
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.ComponentModel;
    using System.Web.UI;

    /// <summary>
    /// Represents the settings of the data series.
    /// </summary>
    public class ChartScatterSettings : ChartSeriesSettingsBase
    {
        /// <summary>
        /// Created by the PointMark getter on first use and reused after that.
        /// </summary>
        private ChartPointMark pointMark;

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
                object c = this.Options["_cssColor"];
                if (c != null)
                {
                    return (Color)c;
                }
                return Color.Empty;
            }
            set
            {
                this.Options["_cssColor"] = value;
            }
        }

        /// <summary>
		/// Specifies the base value for the Y axis - bigger values will be above this value, while smaller will be below this line.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(null)]
        [Description("Specifies the base value for the Y axis - bigger values will be above this value, while smaller will be below this line.")]
        public Nullable<int> BaseValue
        {
            get
            {
                // The setter boxes the nullable int. Assigning null stores null, so the key reads
                // as missing and the getter returns null.
                object c = this.Options["_cssBaseValue"];
                if (c != null)
                {
                    return (int)c;
                }
                return null;
            }
            set
            {
                this.Options["_cssBaseValue"] = value;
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
                    // The point mark is constructed with the string "pm". It is built only once,
                    // so settings applied through the getter are kept.
                    this.pointMark = new ChartPointMark("pm");
                }

                return this.pointMark;
            }
        }

        internal override string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            string baseValue = base.GetSerializedString();
            if (!string.IsNullOrEmpty(baseValue))
            {
                sb.AppendFormat("{0},", base.GetSerializedString());
            }

            string mark = this.PointMark.GetSerializedString();
            if (!string.IsNullOrEmpty(mark))
            {
                // The doubled braces produce literal braces around the point mark fragment.
                sb.AppendFormat("pointMark: {{ {0} }},", mark);
            }

            // A BaseValue of 0 is still written here, because only null is left out.
            if (this.BaseValue != null)
            {
                sb.AppendFormat("baseValue: {0},", Common.ShieldSerializer.SerializeInt(this.BaseValue.Value));
            }

            if (!this.Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", Common.ShieldSerializer.SerializeColor(this.Color));
            }

            if (sb.Length > 0)
            {
                // Drops the comma after the last fragment. The check avoids calling Remove on an
                // empty builder.
                sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
