/*
 * Holds a range data point, a low and a high value next to the inherited x value, and turns it
 * into a client-side object literal. The low and high setters normalize input the same way the
 * base class does for the x value. GetSerializedString starts from the base class property
 * fragment, appends x, low and high, and wraps everything in braces.
 */
using System.Drawing.Design;
using System.ComponentModel;
using Shield.Web.UI.Common;
using System.Text;

namespace Shield.Web.UI
{
    /// <summary>
    /// Denotes an individual data items in a chart.
    /// </summary>
    public class ChartRangeSeriesItem : ChartSeriesItemBase
    {
        /// <summary>
        /// Gets or sets the low value of the item.
        /// </summary>
        [DefaultValue(null)]
        [Category("Data")]
        [Description("Gets or sets the low value of the item.")]
        [TypeConverter(typeof(StringToObjectConverter))]
        public object ValueLow
        {
            get
            {
                // Returns the stored object as is; GetSerializedString treats null as no low value
                // and skips it.
                return Options["ValueLow"];
            }
            set
            {
                // An ObjectWrapper is unwrapped by converting the string form of its Value, so the
                // wrapper itself is never stored.
                if (value is ObjectWrapper)
                {
                    Options["ValueLow"] = TypeChecker.ConvertToObject(((ObjectWrapper)value).Value.ToString());
                    return;
                }
                object convertedValue = value;
                // Plain strings go through the same conversion; any other value, null included, is
                // stored unchanged.
                if (convertedValue is string)
                {
                    convertedValue = TypeChecker.ConvertToObject(value.ToString());
                }

                Options["ValueLow"] = convertedValue;
            }
        }
        

        /// <summary>
        /// Gets or sets the high value of the item.
        /// </summary>
        [DefaultValue(null)]
        [Category("Data")]
        [Description("Gets or sets the high value of the item.")]
        [TypeConverter(typeof(StringToObjectConverter))]
        public object ValueHigh
        {
            get
            {
                // Mirrors ValueLow under the "ValueHigh" key, with the same conversion rules in
                // the setter.
                return Options["ValueHigh"];
            }
            set
            {
                if (value is ObjectWrapper)
                {
                    Options["ValueHigh"] = TypeChecker.ConvertToObject(((ObjectWrapper)value).Value.ToString());
                    return;
                }
                object convertedValue = value;
                if (convertedValue is string)
                {
                    convertedValue = TypeChecker.ConvertToObject(value.ToString());
                }

                Options["ValueHigh"] = convertedValue;
            }
        }

        #region Serialization

        /// <summary>
        /// Example: with no base properties set and x, low and high serialized as 1, 2 and 5, the
        /// builder holds "x: 1,low: 2,high: 5,", the last comma is cut, and the result is "{x:
        /// 1,low: 2,high: 5}". With nothing set at all the result is an empty string with no
        /// braces.
        /// </summary>
        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(SerializeProperties());

            bool valuesSerialized = false;


            // Any base property fragment counts as content, so the braces are added even when none
            // of the three values is set.
            if (sb.Length > 0)
            {
                valuesSerialized = true;
            }


            if (ValueX != null)
            {
                sb.AppendFormat("x: {0},", ShieldSerializer.SerializeObject(ValueX));
                valuesSerialized = true;
            }
            

            if (ValueLow != null)
            {
                sb.AppendFormat("low: {0},", ShieldSerializer.SerializeObject(ValueLow));
                valuesSerialized = true;
            }

            if (ValueHigh != null)
            {
                sb.AppendFormat("high: {0},", ShieldSerializer.SerializeObject(ValueHigh));
                valuesSerialized = true;
            }
            
            // Each appended value ends in a comma, so when at least one of them was written the
            // final comma is trimmed here.
            if (ValueX != null || ValueLow != null || ValueHigh != null)
            {
                sb.Remove(sb.Length - 1, 1);
            }
    
            if (valuesSerialized)
            {
                sb.Insert(0, "{");
                sb.Append("}");
            }

            return sb.ToString();
        }
        #endregion
    }
}
