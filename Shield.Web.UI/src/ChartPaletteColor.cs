namespace Shield.Web.UI
{
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Represents the state and behavior of a palette color
    /// </summary>
    public class ChartPaletteColor : Common.ViewStateComponent
    {
        /// <summary>
        /// Gets or set the color of the palette.
        /// </summary>
        [Description("Gets or set the color of the palette.")]
        [Category("Appearance"), DefaultValue(typeof(Color), "")]
        public Color Color
        {
            get
            {
                if (this.Options["Color"] == null)
                {
                    return Color.Empty;
                }

                return (Color)this.Options["Color"];
            }

            set
            {
                this.Options["Color"] = value;
            }
        }
    }
}
