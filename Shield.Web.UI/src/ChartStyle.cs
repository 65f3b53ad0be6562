/*
 * Holds font and color settings for chart text elements and writes the ones that are set as a
 * comma-separated list of client-side style pairs. Every property reads its value from Options and
 * falls back to an empty or false default when nothing is stored, and those defaults are exactly
 * the cases GetSerializedString leaves out. ChartTitleBase wraps the result in a style block.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Represents a style of chart elements.
    /// </summary>
    public class ChartStyle : ViewStateComponent
    {
        /// <summary>
        /// Gets or sets a value that indicates whether the font is bold.
        /// </summary>
        [Description("Gets or sets a value that indicates whether the font is bold.")]
        [DefaultValue(false)]
        [Category("Appearance")]
        public bool Bold
        {
            get
            {
                // Unset reads as false, so no fontWeight is emitted.
                if (Options["Bold"] == null) return false;
                return (bool)Options["Bold"];
            }
            set { Options["Bold"] = value; }
        }

        /// <summary>
        /// Gets or sets a value that indicates whether the font is italic.
        /// </summary>
        [Description("Gets or sets a value that indicates whether the font is italic.")]
        [DefaultValue(false)]
        [Category("Appearance")]
        public bool Italic
        {
            get
            {
                if (Options["Italic"] == null) return false;
                return (bool)Options["Italic"];
            }
            set { Options["Italic"] = value; }
        }

        /// <summary>
        /// Gets or sets the color of the axis' markers.
        /// </summary>
        [Description("Gets or sets the color of the axis' markers.")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        [Category("Appearance")]
        public Color Color
        {
            get
            {
                // Color.Empty marks the color as unset and keeps it out of the output.
                if (Options["Color"] == null) return Color.Empty;
                return (Color)Options["Color"];
            }
            set { Options["Color"] = value; }
        }

        /// <summary>
        /// Gets or sets the font size.
        /// </summary>
        [Description("Gets or sets the font size.")]
        [DefaultValue(typeof(Unit), "")]
        [Category("Appearance")]
        public Unit FontSize
        {
            get
            {
                // Unit.Empty marks the size as unset and keeps fontSize out of the output.
                if (Options["FontSize"] == null) return Unit.Empty;
                return (Unit)Options["FontSize"];
            }
            set { Options["FontSize"] = value; }
        }

        /// <summary>
        /// Gets or sets the font family.
        /// </summary>
        [Description("Gets or sets the font family.")]
        [DefaultValue("")]
        [Category("Appearance")]
        public string FontFamily
        {
            get
            {
                // Unset and empty both leave fontFamily out of the output.
                if (Options["FontFamily"] == null)
                    return string.Empty;
                return Options["FontFamily"].ToString();
            }
            set { Options["FontFamily"] = value; }
        }

        #region Serialization
        /// <summary>
        /// Example: with only Bold and Italic set the builder holds "fontWeight: 'bold',fontStyle:
        /// 'italic'," and the trailing comma is cut, giving "fontWeight: 'bold',fontStyle:
        /// 'italic'". Pairs always come out in the fixed order color, weight, style, size, family.
        /// </summary>
        internal string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            if (!Color.IsEmpty)
            {
                sb.AppendFormat("color: {0},", ShieldSerializer.SerializeColor(Color));
            }

            // Bold and Italic are written only when true; a false value is never written.
            if (Bold)
            {
                sb.Append("fontWeight: 'bold',");
            }

            if (Italic)
            {
                sb.Append("fontStyle: 'italic',");
            }

            if (!FontSize.IsEmpty)
            {
                sb.AppendFormat("fontSize: {0},", ShieldSerializer.SerializeUnit(FontSize));
            }

            if (!string.IsNullOrEmpty(FontFamily))
            {
                sb.AppendFormat("fontFamily: {0},", ShieldSerializer.SerializeString(FontFamily));
            }


            // An empty builder returns early because removing the last character would throw on
            // length zero.
            if (sb.Length == 0)
            {
                return string.Empty;
            }

            sb.Remove(sb.Length - 1, 1);
            return sb.ToString();
        }
        #endregion
    }
}
