using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Manages the common settings for the float column and datetime range series.
    /// </summary>
    public class ChartRangeSeriesSettingsBase : ViewStateComponent
    {
        private ChartRangeDataPointText dataPointText;
        private ChartTooltipSettings tooltipSettings;

        /// <summary>
        /// Gets or sets whether the data series will be represented in the chart legend.
        /// </summary>
        [Description("Gets or sets whether to include the series in the legend.")]
        [DefaultValue(true)]
        [Category("Appearance")]
        public bool AddToLegend
        {
            get
            {
                object val = this.Options["_cssAddToLegend"];
                return val == null || (bool)val;
            }
            set
            {
                this.Options["_cssAddToLegend"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether a visual animation will be used when points are changed on the chart.
        /// </summary>
        [DefaultValue(true)]
        [Description("Gets or sets whether to include the series in the legend.")]
        [Category("Behavior")]
        public bool EnableAnimation
        {
            get
            {
                object val = this.Options["_cssEnableAnimation"];
                return val == null || (bool)val;
            }
            set
            {
                this.Options["_cssEnableAnimation"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the duration of the visual change animation.
        /// </summary>
        [Description("Specifies the duration of the animation in milliseconds.")]
        [DefaultValue(0)]
        [Category("Behavior")]
        public int AnimationDuration
        {
            get
            {
                object val = this.Options["_cssAnimationDuration"];
                if (val != null)
                {
                    return (int)val;
                }

                return 0;
            }
            set
            {
                this.Options["_cssAnimationDuration"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the cursor shown over the series.
        /// </summary>
        [DefaultValue("")]
        [Description("Gets or sets a name of a calback function to the client side load event.")]
        [Category("Appearance")]
        public string Cursor
        {
            get
            {
                object val = this.Options["_ccsCursor"];
                if (val != null)
                {
                    return val.ToString();
                }

                return string.Empty;
            }
            set
            {
                this.Options["_ccsCursor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets whether selection of data points from the series is enabled.
        /// </summary>
        [Description("Gets or sets whether selection of data points from the series is enabled.")]
        [DefaultValue(false)]
        [Category("Behavior")]
        public bool EnablePointSelection
        {
            get
            {
                object val = this.Options["_cssEnablePointSelection"];
                return val != null && (bool)val;
            }
            set
            {
                this.Options["_cssEnablePointSelection"] = value;
            }
        }

        /// <summary>
        /// Gets the setting related to the data point text labels of each item in the series.
        /// </summary>
        [DefaultValue(typeof(ChartRangeDataPointText))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Behavior")]
        [Description("Gets the setting related to the data point text labels of each item in the series.")]
        public ChartRangeDataPointText DataPointText
        {
            get
            {
                if (this.dataPointText == null)
                {
                    this.dataPointText = new ChartRangeDataPointText();
                }

                return this.dataPointText;
            }
        }

        /// <summary>
        /// Gets the whole collection of settings managing the tooltip when hovering items on the series.
        /// </summary>
        [DefaultValue(typeof(ChartTooltipSettings))]
        [Description("Gets the group of settings, managing the tooltip for the series.")]
        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartTooltipSettings Tooltip
        {
            get
            {
                if (this.tooltipSettings == null)
                {
                    this.tooltipSettings = new ChartTooltipSettings();
                }

                return this.tooltipSettings;
            }
        }

        /// <summary>
        /// Creates a javascript string represntation of the property values.
        /// </summary>
        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            if (!AddToLegend)
            {
                sb.Append("addToLegend: false,");
            }

            if (!this.EnableAnimation)
            {
                sb.Append("applyAnimation: false,");
            }
            else if (this.AnimationDuration > 0)
            {
                sb.AppendFormat("applyAnimation: {{ duration: {0} }},", ShieldSerializer.SerializeInt(this.AnimationDuration));
            }

            if (!string.IsNullOrEmpty(Cursor))
            {
                sb.AppendFormat("cursor: {0},", ShieldSerializer.SerializeString(Cursor));
            }

            if (this.EnablePointSelection)
            {
                sb.Append("enablePointSelection: true,");
            }

            string subResult = this.Tooltip.GetSerializedString();
            if (!string.IsNullOrEmpty(subResult))
            {
                sb.AppendFormat("tooltipSettings: {{ {0} }},", subResult);
            }

            subResult = DataPointText.GetSerializedString();
            if (!string.IsNullOrEmpty(subResult))
            {
                sb.AppendFormat("dataPointText:{{ {0} }},", subResult);
            }

            if (sb.Length > 0)
            {
                sb = sb.Remove(sb.Length - 1, 1);
            }

            return sb.ToString();
        }
    }
}
