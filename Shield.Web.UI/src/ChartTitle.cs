/*
 * Describes an axis title: alignment, offset from the axis and text angle on top of the text and
 * style held by ChartTitleBase. GetSerializedString extends the base fragment with these settings
 * and wraps the result as a title member, returning an empty string when nothing is set.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Contains logic, related to chart elements and labels.
    /// </summary>
    public class ChartTitle : ChartTitleBase
    {
        /// <summary>
        /// Gets or sets the alignment for the title.
        /// </summary>
        [Description("Gets or sets the alignment for the title.")]
        [Category("Appearance")]
        [DefaultValue(typeof(ChartAxisTitleAlign), "Middle")]
        public ChartAxisTitleAlign Align
        {
            get
            {
                object obj = Options["_ctAlign"];
                if (obj != null)
                {
                    // The stored value is parsed from its string form, so both an enum value and
                    // its name as a string read back as the enum.
                    return (ChartAxisTitleAlign) System.Enum.Parse(typeof(ChartAxisTitleAlign), obj.ToString());
                }
                return ChartAxisTitleAlign.Middle;
            }
            set { Options["_ctAlign"] = value; }
        }

        /// <summary>
        /// Gets or sets space between the title and the axis.
        /// </summary>
        [Description("Gets or sets space between the title and the axis.")]
        [Category("Appearance")]
        [DefaultValue(null)]
        public int? Offset
        {
            get
            {
                // Null means no offset was set and none is written; zero is a real value and is
                // written.
                object obj = Options["_ctOffset"];
                if (obj != null)
                {
                    return (int) obj;
                }
                return null;
            }
            set { Options["_ctOffset"] = value; }
        }

        /// <summary>
        /// Specifies the angle of the text of the axis title.
        /// </summary>
        [Description("Specifies the angle of the text of the axis title.")]
        [Category("Appearance")]
        [DefaultValue(0)]
        public int TextAngle
        {
            get
            {
                object obj = Options["_ctTextAngle"];
                if (obj != null)
                {
                    return (int) obj;
                }
                return 0;
            }
            set { Options["_ctTextAngle"] = value; }
        }

        #region Serialization

        internal override string GetSerializedString()
        {
            string baseString = base.GetSerializedString();
            StringBuilder sb = new StringBuilder();

            sb.Append(baseString);

            // The defaults null, 0 and Middle are left out, so only changed settings reach the
            // client.
            if (Offset != null)
            {
                sb.AppendFormat("offset: {0},", Offset.Value);
            }

            if (TextAngle != 0)
            {
                sb.AppendFormat("textAngle: {0},", TextAngle);
            }

            if (Align != ChartAxisTitleAlign.Middle)
            {
                // The enum name is lowercased and quoted.
                sb.AppendFormat("align: '{0}',", Align.ToString().ToLower());
            }

            // Example: with Text set and TextAngle 90, the builder holds the base "text: ...,"
            // followed by "textAngle: 90,", the last comma is cut and the result reads "title:
            // {text: ...,textAngle: 90}".
            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1);
                sb.Insert(0, "title: {");
                sb.Append("}");
            }
            else
            {
                return string.Empty;
            }
            return sb.ToString();
        }
        #endregion
    }
}
