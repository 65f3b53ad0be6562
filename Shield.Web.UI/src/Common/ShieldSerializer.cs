using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web.UI.WebControls;

namespace Shield.Web.UI.Common
{
    /// <summary>
    /// Writes values as the JavaScript literals that go into the client options object. Numbers are
    /// always written in the invariant culture, whatever the server's culture.
    /// </summary>
    public static class ShieldSerializer
    {
        public static string SerializeInt(int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string SerializeDecimal(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string SerializeDouble(double value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        public static string SerializeFloat(float value)
        {
            return value.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes the text in single quotes, with quotes, backslashes and line breaks escaped, and
        /// with &lt;, &gt; and &amp; as \u escapes, so the script stays well-formed markup wherever it
        /// is written or registered.
        /// </summary>
        public static string SerializeString(string value)
        {
            if (value == null)
            {
                return "null";
            }

            StringBuilder sb = new StringBuilder("'");
            foreach (char c in value)
            {
                switch (c)
                {
                    case '\\': sb.Append("\\\\"); break;
                    case '\'': sb.Append("\\'"); break;
                    case '"': sb.Append("\\\""); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '<': sb.Append("\\u003c"); break;
                    case '>': sb.Append("\\u003e"); break;
                    case '&': sb.Append("\\u0026"); break;
                    default: sb.Append(c); break;
                }
            }

            return sb.Append('\'').ToString();
        }

        /// <summary>
        /// Writes the color as a quoted CSS color: its name or #rrggbb, or rgba() when it is
        /// partly transparent.
        /// </summary>
        public static string SerializeColor(Color color)
        {
            if (color.A < 255 && !color.IsNamedColor)
            {
                return string.Format(CultureInfo.InvariantCulture, "'rgba({0},{1},{2},{3})'", color.R, color.G, color.B, Math.Round(color.A / 255.0, 3));
            }

            return SerializeString(ColorTranslator.ToHtml(color));
        }

        /// <summary>
        /// Writes the unit as a quoted CSS size, such as '12px' or '50%'.
        /// </summary>
        public static string SerializeUnit(Unit unit)
        {
            return SerializeString(unit.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes a value by its runtime type: null, booleans, dates, numbers, and anything else as text.
        /// </summary>
        public static string SerializeObject(object value)
        {
            if (value == null || value is DBNull)
            {
                return "null";
            }

            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }

            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                return string.Format(CultureInfo.InvariantCulture, "new Date({0},{1},{2},{3},{4},{5},{6})", date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);
            }

            if (value is double)
            {
                return SerializeDouble((double)value);
            }

            if (value is float)
            {
                return SerializeFloat((float)value);
            }

            if (value is IConvertible && !(value is string) && !(value is char) && !(value is Enum))
            {
                return SerializeDecimal(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
            }

            return SerializeString(Convert.ToString(value, CultureInfo.InvariantCulture));
        }
    }
}
