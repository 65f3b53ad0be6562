/*
 * Base for header and title elements: keeps the text in Options and a lazily created ChartStyle,
 * and writes both as comma-terminated pairs that subclasses extend, trim and, where needed, wrap.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Implements logic of the chart header element
    /// </summary>
    public abstract class ChartTitleBase : ViewStateComponent
    {
        private ChartStyle _style;

        /// <summary>
        /// Gets or sets the style of the chart header element 
        /// </summary>
        [Description("Gets or sets the style of the chart header element.")]
        [DefaultValue(typeof(ChartStyle))]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        public ChartStyle Style
        {
            get
            {
                // Created on first read so the style always exists; there is no setter, so callers
                // change it through its own properties.
                if (_style == null)
                {
                    _style = new ChartStyle();
                }
                return _style;
            }
        }


        /// <summary>
        /// Gets or sets a text of the chart header.
        /// </summary>
        [Description("Gets or sets a text of the chart header.")]
        [Category("Appearance")]
        [DefaultValue("")]
        public string Text
        {
            get
            {
                object obj = Options["_chText"];
                if (obj != null)
                {
                    return obj.ToString();
                }
                return string.Empty;
            }
            set { Options["_chText"] = value; }
        }
        
        #region Serialization

        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();
            // The doubled braces in the format are literal braces, giving "style: { ... }," around
            // the ChartStyle output; an empty style string is skipped.
            string styleString = Style.GetSerializedString();
            if (!string.IsNullOrEmpty(styleString))
            {
                sb.AppendFormat("style: {{ {0} }},", styleString);
            }

            if (!string.IsNullOrEmpty(Text))
            {
                sb.AppendFormat("text: {0},", ShieldSerializer.SerializeString(Text));
            }
            // Unlike ChartStyle, the trailing comma is left in place for the subclass to remove.
            return sb.ToString();
        }
        #endregion
    }
}
