using System.Globalization;

namespace Shield.Web.UI.Common
{
    /// <summary>
    /// Turns a value written as text into the number it stands for.
    /// </summary>
    public static class TypeChecker
    {
        /// <summary>
        /// Returns the text as an int or a double when it reads as one in the invariant culture,
        /// otherwise the text itself.
        /// </summary>
        /// <param name="value">The text to convert.</param>
        public static object ConvertToObject(string value)
        {
            int intValue;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
            {
                return intValue;
            }

            double doubleValue;
            if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out doubleValue))
            {
                return doubleValue;
            }

            return value;
        }
    }
}
