/*
 * Holds the common series settings that ChartBarSettings builds on: legend inclusion, animation,
 * cursor, point selection, data point text and tooltip. Scalar values are kept in the inherited
 * Options store, and the two nested objects are created on first access. GetSerializedString
 * assembles these into comma-separated key: value pairs. ChartBarSettings overrides it and places
 * this fragment ahead of its own.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Web.UI;

using Shield.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartSeriesSettingsBase : ViewStateComponent
    {
        [Category("Appearance"),
         DefaultValue(null),
         Description("Gets or sets whether to include the series in the legend.")
        ]
        public virtual bool? AddToLegend
        {
            // Null means unset and leaves addToLegend out of the output, while both true and false
            // are written.
            get
            {
                object o = Options["_cssAddToLegend"];

                if (o != null)
                    return (bool)o;

                return null;
            }
            set
            {
                Options["_cssAddToLegend"] = value;
            }
        }

        [Category("Behavior"),
         DefaultValue(true),
         Description("Gets or sets whether to include the series in the legend.")
        ]
        public bool EnableAnimation
        {
            get
            {
                object o = Options["_cssEnableAnimation"];

                if (o != null)
                    return (bool)o;

                // Animation is on unless an entry says otherwise.
                return true;
            }
            set
            {
                Options["_cssEnableAnimation"] = value;
            }
        }


        [Category("Behavior"),
         DefaultValue(0),
         Description("Specifies the duration of the animation in milliseconds.")
        ]
        public int AnimationDuration
        {
            get
            {
                object o = Options["_cssAnimationDuration"];

                if (o != null)
                    return (int)o;

                // Zero means no duration was set, and only positive values reach the output.
                return 0;
            }
            set
            {
                Options["_cssAnimationDuration"] = value;
            }
        }

        [Category("Appearance"),
         DefaultValue(""),
         Description("Gets or sets a name of a calback function to the client side load event.")
        ]
        public string Cursor
        {
            get
            {
                object o = Options["_ccsCursor"];

                // Any stored object is returned through ToString. A missing entry gives an empty
                // string, which is not written.
                if (o != null)
                    return o.ToString();

                return string.Empty;
            }
            set
            {
                Options["_ccsCursor"] = value;
            }
        }


        [Category("Behavior"),
         DefaultValue(false),
         Description("Gets or sets whether selection of data points from the series is enabled.")
        ]
        public bool EnablePointSelection
        {
            get
            {
                object o = Options["_cssEnablePointSelection"];

                if (o != null)
                    return (bool)o;

                return false;
            }
            set
            {
                Options["_cssEnablePointSelection"] = value;
            }
        }


        private ChartDataPointText dataPointText;
        [
           Category("Behavior"),
           Description("Gets the setting related to the data point text labels of each item in the series."),
           DefaultValue(typeof(ChartDataPointText)),
           PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ChartDataPointText DataPointText
        {
            get
            {
                // Both child objects are created on first access, so GetSerializedString can call
                // them without null checks.
                if (this.dataPointText == null)
                    this.dataPointText = new ChartDataPointText();

                return this.dataPointText;
            }
        }

        private ChartTooltipSettings tooltipSettings;
        [
           Category("Appearance"),
           Description("Gets the group of settings, managing the tooltip for the series."),
           DefaultValue(typeof(ChartTooltipSettings)),
           PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ChartTooltipSettings Tooltip
        {
            get
            {
                if (this.tooltipSettings == null)
                    this.tooltipSettings = new ChartTooltipSettings();

                return this.tooltipSettings;
            }
        }
        

        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            if (AddToLegend != null)
                sb.Append("addToLegend: " + AddToLegend.Value.ToString().ToLower() + ",");

            // Turning animation off wins over any duration: with EnableAnimation false and
            // AnimationDuration 500, only "applyAnimation: false" is written. With animation on
            // and 500 ms, a nested object carrying the duration is written instead. With a
            // duration of 0 or below, nothing is written.
            if (!EnableAnimation)
                sb.Append("applyAnimation: false,");
            else if (AnimationDuration > 0)
                sb.Append("applyAnimation: { duration: " + ShieldSerializer.SerializeInt(AnimationDuration) + " },");

            // The cursor text goes through ShieldSerializer.SerializeString rather than being
            // inserted raw.
            if (!string.IsNullOrEmpty(Cursor))
                sb.Append("cursor: " + ShieldSerializer.SerializeString(Cursor) + ",");

            if (EnablePointSelection)
                sb.Append("enablePointSelection: true,");

            // Tooltip and data point text are serialized last, each inside braces, and each is
            // skipped when its own fragment is empty.
            string s = Tooltip.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.AppendFormat("tooltipSettings: {{ {0} }},", s);

            s = DataPointText.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.Append("dataPointText:{ " + s + " }" + ",");

            // Removes the final comma so that a subclass can append its own comma after this
            // fragment, as ChartBarSettings does.
            if (sb.Length > 0)
                sb = sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
        

    }
}
