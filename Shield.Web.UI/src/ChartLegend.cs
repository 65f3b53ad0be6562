/*
 * Keeps the chart legend's settings in the Options store inherited from ViewStateComponent, each
 * under its own "_cl..." key, and each getter returns a fixed default when its key has never been
 * set. LegendItemSettings is the exception: it lives in a field and is created on first read.
 * GetSerializedString reads every property through its getter and writes only values that differ
 * from those defaults, as comma-separated "name: value" pairs. The nested item settings come last.
 */
namespace Shield.Web.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Represents the state and behavior of a Shield chart legend - for displaying a chart legend
    /// similar to one displayed in the standard ASP.Net chart.
    /// </summary>
    public class ChartLegend : Common.ViewStateComponent
    {
        /// <summary>
        /// The legend item settings.
        /// </summary>
        private ChartLegendItemSettings legendItemSettings;

        /// <summary>
        /// Gets or sets the position of the legend relative to the chart.
        /// </summary>
        [Description("Gets or sets the positioning of the chart legend.")]
        [DefaultValue(typeof(ChartElementsAlign), "Center")]
        [Category("Appearance")]
        public ChartElementsAlign Align
        {
            get
            {
                // The value is parsed from its ToString form, so it works whether the store holds
                // the enum itself or its name as a string. Enum.Parse throws ArgumentException for
                // a name that is not a member.
                var alignValue = this.Options["_clAlign"];
                if (alignValue != null)
                {
                    return (ChartElementsAlign)Enum.Parse(typeof(ChartElementsAlign), alignValue.ToString());
                }

                // This default must match the DefaultValue attribute and the Center check in
                // GetSerializedString, or an unset legend would start emitting an align entry.
                return ChartElementsAlign.Center;
            }

            set
            {
                this.Options["_clAlign"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the background color of the legend.
        /// </summary>
        [Description("Specifies the background color of the legend.")]
        [Category("Appearance"), DefaultValue(typeof(Color), "")]
        public Color BackgroundColor
        {
            get
            {
                // The cast unboxes, so anything but a Color stored under this key throws
                // InvalidCastException on read.
                var bcValue = this.Options["_clBackgroundColor"];
                if (bcValue != null)
                {
                    return (Color)bcValue;
                }

                // Color.Empty stands for "not set"; GetSerializedString skips it through IsEmpty.
                return Color.Empty;
            }

            set
            {
                this.Options["_clBackgroundColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the color of the legend border.
        /// </summary>
        [Description("Gets or sets the color of the legend border.")]
        [Category("Appearance"), DefaultValue(typeof(Color), "")]
        public Color BorderColor
        {
            get
            {
                var bcValue = this.Options["_clBorderColor"];
                if (bcValue != null)
                {
                    return (Color)bcValue;
                }

                return Color.Empty;
            }

            set
            {
                this.Options["_clBorderColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the degree of corner smoothing.
        /// </summary>
        [Description("Specifies the legend corners smooting value.")]
        [Category("Appearance"), DefaultValue(typeof(Unit), "")]
        public Unit BorderRadius
        {
            get
            {
                // Unit.Empty means "not set", and the serializer tests it with IsEmpty, so an
                // explicitly assigned Unit.Empty is never written.
                var brValue = this.Options["_clBorderRadius"];
                if (brValue != null)
                {
                    return (Unit)brValue;
                }

                return Unit.Empty;
            }

            set
            {
                this.Options["_clBorderRadius"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the legend border.
        /// </summary>
        [Description(
            "Gets or sets the line thickness of the legend’s border.")]
        [Category("Appearance"), DefaultValue(null)]
        public Unit BorderWidth
        {
            get
            {
                // A missing key yields Unit.Empty rather than a zero width, so the serializer can
                // tell "unset" from a real width.
                if (this.Options["_clBorderWidth"] == null)
                {
                    return Unit.Empty;
                }

                return (Unit)this.Options["_clBorderWidth"];
            }

            set
            {
                this.Options["_clBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the distance between the chart area and the legend.
        /// </summary>
        [Description(
            "Specifies the distance of the chart legend to the chart area.")]
        [Category("Appearance"), DefaultValue(typeof(Unit), "")]
        public Unit Distance
        {
            get
            {
                // The key is "_clChartDistance", and the serializer writes this value under the
                // name chartDistance.
                var distance = this.Options["_clChartDistance"];
                if (distance != null)
                {
                    return (Unit)distance;
                }

                return Unit.Empty;
            }

            set
            {
                this.Options["_clChartDistance"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the legend is enabled.
        /// If false, no legend is visualized.
        /// </summary>
        [Description("Gets or sets whether to show the chart legend.")]
        [Category("Appearance"), DefaultValue(false)]
        public bool Enabled
        {
            get
            {
                object enabled = this.Options["_clEnabled"];
                // A missing key reads as false, so an unset flag and an explicit false look the
                // same and only true is ever serialized.
                return enabled != null && (bool)enabled;
            }

            set
            {
                this.Options["_clEnabled"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to reverse the order of the items in the chart’s legend.
        /// </summary>
        [Description(
            " Gets or sets whether to reverse the order of the items in the chart’s legend.")]
        [Category("Appearance"), DefaultValue(false)]
        public bool InverseOrder
        {
            get
            {
                object inverseOrder = this.Options["_clbInverseOrder"];
                return inverseOrder != null && (bool)inverseOrder;
            }

            set
            {
                this.Options["_clbInverseOrder"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the render direction(horizontal or column) of the legend.
        /// </summary>
        [Description("Gets or sets the render direction of the legend.")]
        [Category("Appearance"), DefaultValue(typeof(ChartRnderDirection), "Horizontal")]
        public ChartRnderDirection RenderDirection
        {
            get
            {
                object renderDirection = this.Options["_clRenderDirection"];
                if (renderDirection != null)
                {
                    // Parsed the same way as Align; Horizontal is the default that the serializer
                    // omits.
                    return (ChartRnderDirection)
                        Enum.Parse(typeof(ChartRnderDirection), renderDirection.ToString());
                }

                return ChartRnderDirection.Horizontal;
            }

            set
            {
                this.Options["_clRenderDirection"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the legend item will render from right to left.
        /// </summary>
        [Description("Gets or sets whether the legend item will be rendered from right to left.")]
        [Category("Appearance"), DefaultValue(false)]
        public bool RtlLayout
        {
            get
            {
                object rtlLayout = this.Options["_clRtlLayout"];
                return rtlLayout != null && (bool)rtlLayout;
            }

            set
            {
                this.Options["_clRtlLayout"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the vertical alingment of the legend.
        /// </summary>
        [Description("Gets or sets the vertical alignment of the legend.")]
        [Category("Appearance"), DefaultValue(typeof(ChartVerticalAlign), "Bottom")]
        public ChartVerticalAlign VerticalAlign
        {
            get
            {
                object verticalAlign = this.Options["_clVerticalAlign"];
                if (verticalAlign != null)
                {
                    // Bottom is the fallback here and also the value GetSerializedString leaves
                    // out.
                    return (ChartVerticalAlign)Enum.Parse(typeof(ChartVerticalAlign), verticalAlign.ToString());
                }

                return ChartVerticalAlign.Bottom;
            }

            set
            {
                this.Options["_clVerticalAlign"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the width of the legend.
        /// </summary>
        [Description("Specifies the explicit width for the chart legend.")]
        [Category("Appearance"), DefaultValue(typeof(Unit), "")]
        public Unit Width
        {
            get
            {
                // Width is stored under the "_clAreaBorderWidth" key, and the getter and setter
                // must keep using the same key.
                var width = this.Options["_clAreaBorderWidth"];
                if (width != null)
                {
                    return (Unit)width;
                }

                return Unit.Empty;
            }

            set
            {
                this.Options["_clAreaBorderWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the horizontal legend offset.
        /// </summary>
        [Description(
            "Specifies the horizontal offset of legend position."
            + "If negative, it displaced to the left. "
            + "If positive the legend is displaced to the right.")]
        [Category("Appearance"), DefaultValue(null)]
        public Nullable<int> X
        {
            get
            {
                // Assigning a null int? stores a null reference, and a non-null int? is boxed as a
                // plain int, so the (int) unbox below succeeds whenever the key holds a value.
                var x = this.Options["_clX"];
                if (x != null)
                {
                    return (int)x;
                }

                return null;
            }

            set
            {
                this.Options["_clX"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the vertical legend offset.
        /// </summary>
        [Description(
            "Specifies the the vertical offset of legend position."
            + "If negative, it displaced to the top. "
            + "If positive the legend is displaced to the bottom.")]
        [Category("Appearance"), DefaultValue(null)]
        public Nullable<int> Y
        {
            get
            {
                var y = this.Options["_clY"];
                if (y != null)
                {
                    return (int)y;
                }

                return null;
            }

            set
            {
                this.Options["_clY"] = value;
            }
        }

        /// <summary>
        /// Gets the settings of the items in the legend.
        /// </summary>
        [Description(
            "Gets the setting for the items in the legend.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance"), DefaultValue(typeof(ChartLegendItemSettings))]
        public ChartLegendItemSettings LegendItemSettings
        {
            get
            {
                // Created on first read, so callers, GetSerializedString included, always get a
                // non-null object. Its state is kept in this field, not in Options.
                if (this.legendItemSettings == null)
                {
                    this.legendItemSettings = new ChartLegendItemSettings();
                }

                return this.legendItemSettings;
            }
        }

        /// <summary>
        /// Gets the serialized string.
        /// </summary>
        /// <returns>
        /// Returns a string value containing the legend configuration.
        /// </returns>
        internal string GetSerializedString()
        {
            // Each non-default property appends one "name: value," entry, in a fixed order. For
            // example, Enabled = true plus a 10px Distance gives "chartDistance: 10,enabled:
            // true," at this point, with the number coming from SerializeDouble.
            var serializedString = new StringBuilder();

            if (this.Align != ChartElementsAlign.Center)
            {
                // The enum name is lower-cased and single-quoted, so a member named Left would
                // become "align: 'left',".
                serializedString.AppendFormat("align: '{0}',", this.Align.ToString().ToLower());
            }

            if (!this.BackgroundColor.IsEmpty)
            {
                // Color formatting is left entirely to ShieldSerializer.SerializeColor.
                serializedString.AppendFormat("backgroundColor: {0},", Common.ShieldSerializer.SerializeColor(this.BackgroundColor));
            }

            if (!this.BorderColor.IsEmpty)
            {
                serializedString.AppendFormat("borderColor: {0},", Common.ShieldSerializer.SerializeColor(this.BorderColor));
            }

            if (!this.BorderRadius.IsEmpty)
            {
                // Only Unit.Value, the number, is passed on and the unit type is dropped, so 10px
                // and 10% both serialize as 10.
                serializedString.AppendFormat("borderRadius: {0},", Common.ShieldSerializer.SerializeDouble(this.BorderRadius.Value));
            }

            if (!this.BorderWidth.IsEmpty)
            {
                serializedString.AppendFormat("borderWidth: {0},", Common.ShieldSerializer.SerializeDouble(this.BorderWidth.Value));
            }

            if (!this.Distance.IsEmpty)
            {
                serializedString.AppendFormat("chartDistance: {0},", Common.ShieldSerializer.SerializeDouble(this.Distance.Value));
            }

            if (this.Enabled)
            {
                // Booleans appear only when true, which relies on the client treating a missing
                // entry as false.
                serializedString.Append("enabled: true,");
            }

            if (this.InverseOrder)
            {
                serializedString.Append("inverseOrder: true,");
            }

            if (this.RenderDirection != ChartRnderDirection.Horizontal)
            {
                // Written as a lower-cased, quoted name when it is not Horizontal, following the
                // same pattern as align and verticalAlign.
                serializedString.AppendFormat("renderDirection: '{0}',", this.RenderDirection.ToString().ToLower());
            }

            if (this.RtlLayout)
            {
                serializedString.Append("rtlLayout: true,");
            }

            if (this.VerticalAlign != ChartVerticalAlign.Bottom)
            {
                serializedString.AppendFormat("verticalAlign: '{0}',", this.VerticalAlign.ToString().ToLower());
            }

            if (!this.Width.IsEmpty)
            {
                serializedString.AppendFormat("width: {0},", Common.ShieldSerializer.SerializeDouble(this.Width.Value));
            }

            // The test is against null, not zero, so X = 0 is still written through SerializeInt.
            if (this.X != null)
            {
                serializedString.AppendFormat("x: {0},", Common.ShieldSerializer.SerializeInt(this.X.Value));
            }

            if (this.Y != null)
            {
                serializedString.AppendFormat("y: {0},", Common.ShieldSerializer.SerializeInt(this.Y.Value));
            }

            // This getter never returns null, but the nested settings may serialize to an empty
            // string when none of them is set.
            string legendItemString = this.LegendItemSettings.GetSerializedString();
            if (string.IsNullOrEmpty(legendItemString))
            {
                // With no nested settings, the comma left by the last pair is dropped. For
                // example, "enabled: true," becomes "enabled: true".
                if (serializedString.Length > 0)
                {
                    serializedString.Remove(serializedString.Length - 1, 1);
                }
            }
            else
            {
                // Nested settings are wrapped in braces as a sub-object under the
                // legendItemSettings name.
                serializedString.AppendFormat("legendItemSettings: {{{0}}},", legendItemString);
            }

                return serializedString.ToString();
        }
    }
}
