namespace Shield.Web.UI
{
    using System.ComponentModel;
    using System.Text;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Represents the state and behavior of settings for the items in the legend.
    /// </summary>
    public class ChartLegendItemSettings : Common.ViewStateComponent
    {
        /// <summary>
        /// The disabled style.
        /// </summary>
        private ChartStyle _disabledStyle;

        /// <summary>
        /// The element style.
        /// </summary>
        private ChartStyle _elementStyle;

        /// <summary>
        /// The mouse over style.
        /// </summary>
        private ChartStyle _mouseOverStyle;

        /// <summary>
        /// Gets or sets the distance between the legend items and the legend’s box bottom.
        /// </summary>
        [Description("Specifies the distance between the legend items and the legend’s box bottom.")]
        [Category("Appearance"), DefaultValue(typeof(Unit), "")]
        public Unit BottomSpacing
        {
            get
            {
                var bottomSpaceValue = this.Options["_clBottomSpacing"];
                if (bottomSpaceValue != null)
                {
                    return (Unit)bottomSpaceValue;
                }

                return Unit.Empty;
            }

            set
            {
                this.Options["_clBottomSpacing"] = value;
            }
        }

        /// <summary>
        /// Gets the style for the legend items when disabled.
        /// </summary>
        [Description("Gets the style for the legend items when disabled.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance"), DefaultValue(typeof(ChartStyle))]
        public ChartStyle DisabledStyle
        {
            get
            {
                if (this._disabledStyle == null)
                {
                    this._disabledStyle = new ChartStyle();
                }

                return this._disabledStyle;
            }
        }

        /// <summary>
        /// Gets the style for each element, or item in the legend.
        /// </summary>
        [Description("Gets the style for each element, or item in the legend.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance"), DefaultValue(typeof(ChartStyle))]
        public ChartStyle ElementStyle
        {
            get
            {
                if (this._elementStyle == null)
                {
                    this._elementStyle = new ChartStyle();
                }

                return this._elementStyle;
            }
        }

        /// <summary>
        /// Gets or sets the width of each legend entry.
        /// </summary>
        [Description("Gets or sets the width of each legend entry.")]
        [Category("Appearance"), DefaultValue(typeof(Unit), "")]
        public Unit ElementWidth
        {
            get
            {
                var legendItemWidth = this.Options["_clElementWidth"];
                if (legendItemWidth != null)
                {
                    return (Unit)legendItemWidth;
                }

                return Unit.Empty;
            }

            set
            {
                this.Options["_clElementWidth"] = value;
            }
        }

        /// <summary>
        /// Gets the style of the legend items when the user hovers over them with the mouse.
        /// </summary>
        [Description(
            "Gets the style of the legend items when the user hovers over them with the mouse.")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance"), DefaultValue(typeof(ChartStyle))]
        public ChartStyle MouseOverStyle
        {
            get
            {
                if (this._mouseOverStyle == null)
                {
                    this._mouseOverStyle = new ChartStyle();
                }

                return this._mouseOverStyle;
            }
        }

        /// <summary>
        /// Gets or sets the distance between the legend items and the top of the legend’s box.
        /// </summary>
        [Description("Gets or sets the the distance between the legend items and the legend’s box top.")]
        [Category("Appearance"), DefaultValue(typeof(Unit), "")]
        public Unit TopSpacing
        {
            get
            {
                var topSpacingValue = this.Options["_clTopSpacing"];
                if (topSpacingValue != null)
                {
                    return (Unit)topSpacingValue;
                }

                return Unit.Empty;
            }

            set
            {
                this.Options["_clTopSpacing"] = value;
            }
        }

        /// <summary>
        /// Gets the serialized string.
        /// </summary>
        /// <returns>
        /// Returns a string value containing the legend item configuration.
        /// </returns>
        internal string GetSerializedString()
        {
            var serializedString = new StringBuilder();

            if (!this.BottomSpacing.IsEmpty)
            {
                serializedString.AppendFormat("bottomSpacing: {0},", Common.ShieldSerializer.SerializeDouble(this.BottomSpacing.Value));
            }

            var disabledStyleString = this.DisabledStyle.GetSerializedString();
            if (!string.IsNullOrEmpty(disabledStyleString))
            {
                serializedString.AppendFormat("disabledStyle: {{ {0} }},", disabledStyleString);
            }

            var elementStyleString = this.ElementStyle.GetSerializedString();
            if (!string.IsNullOrEmpty(elementStyleString))
            {
                serializedString.AppendFormat("elementStyle: {{ {0} }},", elementStyleString);
            }

            if (!this.ElementWidth.IsEmpty)
            {
                serializedString.AppendFormat("elementWidth: {0},", Common.ShieldSerializer.SerializeDouble(this.ElementWidth.Value));
            }

            var mouseOverStyleString = this.MouseOverStyle.GetSerializedString();
            if (!string.IsNullOrEmpty(mouseOverStyleString))
            {
                serializedString.AppendFormat("mouseOverStyle: {{ {0} }},", mouseOverStyleString);
            }

            if (!this.TopSpacing.IsEmpty)
            {
                serializedString.AppendFormat("topSpacing: {0},", Common.ShieldSerializer.SerializeDouble(this.TopSpacing.Value));
            }

            if (serializedString.Length > 0)
            {
                serializedString.Remove(serializedString.Length - 1, 1);
            }
            else
            {
                return string.Empty;
            }

            return serializedString.ToString();
        }
    }
}
