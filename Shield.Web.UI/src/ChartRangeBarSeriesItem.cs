/*
 * Describes one range bar point: an optional selected flag plus X, low and high values, each held
 * in the inherited Options store. The low and high setters unwrap ObjectWrapper inputs and pass
 * strings through TypeChecker.ConvertToObject, while other values are stored as given.
 * GetSerializedString starts from the base class's SerializeProperties output and appends the flag
 * and the values that are set. It wraps the result in braces when anything was written.
 */
namespace Shield.Web.UI
{
    using System.ComponentModel;
    using System.Text;

    /// <summary>
    /// Represents range bar series item.
    /// </summary>
    public class ChartRangeBarSeriesItem : ChartSeriesItemBase
    {
        /// <summary>
        /// Gets or sets a value indicating whether the item is selected.
        /// </summary>
        [Description("Gets or sets a value, specifying whether the item is selected.")]
        [Category("Behavior"), DefaultValue(false)]
        public bool Selected
        {
            get
            {
                var selectedValue = this.Options["Selected"];
                return selectedValue != null && (bool)selectedValue;
            }

            set
            {
                this.Options["Selected"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the low value of the item.
        /// </summary>
        [Description("Gets or sets the low value of the item.")]
        [Category("Data"), DefaultValue(null)]
        [TypeConverter(typeof(Common.StringToObjectConverter))]
        public object ValueLow
        {
            get
            {
                return this.Options["ValueLow"];
            }

            set
            {
                if (value is Common.ObjectWrapper)
                {
                    // A wrapped value is converted from its Value's string form, so wrapped input
                    // and plain string input end up going through the same conversion.
                    this.Options["ValueLow"] = Common.TypeChecker.ConvertToObject(((Common.ObjectWrapper)value).Value.ToString());
                }
                else
                {
                    object newValue = value;
                    // Only strings are converted; numbers and other objects are stored unchanged.
                    if (newValue is string)
                    {
                        newValue = Common.TypeChecker.ConvertToObject(value.ToString());
                    }

                    this.Options["ValueLow"] = newValue;
                }
            }
        }

        /// <summary>
        /// Gets or sets the high value of the item.
        /// </summary>
        [Description("Gets or sets the high value of the item.")]
        [Category("Data"), DefaultValue(null)]
        [TypeConverter(typeof(Common.StringToObjectConverter))]
        public object ValueHigh
        {
            get
            {
                return this.Options["ValueHigh"];
            }

            set
            {
                if (value is Common.ObjectWrapper)
                {
                    this.Options["ValueHigh"] = Common.TypeChecker.ConvertToObject(((Common.ObjectWrapper)value).Value.ToString());
                }
                else
                {
                    object newValue = value;
                    if (newValue is string)
                    {
                        newValue = Common.TypeChecker.ConvertToObject(value.ToString());
                    }

                    this.Options["ValueHigh"] = newValue;
                }
            }
        }

        /// <summary>
        /// Gets the serialized string.
        /// </summary>
        /// <returns>
        /// Returns a string value containing item's configuration.
        /// </returns>
        internal string GetSerializedString()
        {
            var serializedWrap = new StringBuilder();
            // Whatever the base class serializes leads the output, and if it is non-empty the
            // check below forces brace wrapping.
            serializedWrap.Append(this.SerializeProperties());

            var wrapOpen = false;
            if (this.Selected)
            {
                serializedWrap.Append("selected: true,");
            }

            // Anything written so far, from the base class or the selected flag, means the result
            // must be wrapped.
            if (serializedWrap.Length > 0)
            {
                wrapOpen = true;
            }

            if (this.ValueX != null)
            {
                // Each value entry ends with a comma, and nulls are skipped. For example, X = 1
                // and High = 5 with no Low give "x: 1,high: 5," if SerializeObject writes integers
                // plainly.
                serializedWrap.AppendFormat("x: {0},", Common.ShieldSerializer.SerializeObject(this.ValueX));
                wrapOpen = true;
            }

            if (this.ValueLow != null)
            {
                serializedWrap.AppendFormat("low: {0},", Common.ShieldSerializer.SerializeObject(this.ValueLow));
                wrapOpen = true;
            }

            if (this.ValueHigh != null)
            {
                serializedWrap.AppendFormat("high: {0},", Common.ShieldSerializer.SerializeObject(this.ValueHigh));
                wrapOpen = true;
            }

            if (this.ValueX != null || this.ValueLow != null || this.ValueHigh != null)
            {
                // One comma is stripped because each written value entry added one. The example
                // above becomes "x: 1,high: 5".
                serializedWrap.Remove(serializedWrap.Length - 1, 1);
            }

            // With nothing set and an empty base output, no braces are added and an empty string
            // is returned.
            if (wrapOpen)
            {
                serializedWrap.Insert(0, "{");
                serializedWrap.Append("}");
            }

            return serializedWrap.ToString();
        }
    }
}
