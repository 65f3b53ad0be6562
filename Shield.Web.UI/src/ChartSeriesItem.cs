/*
 * Represents one point of a series, keeping its y value and selected flag in the inherited Options
 * store and writing the point as client chart text. GetSerializedString returns a bare value for a
 * plain point, or an object literal when an x value, the selected flag or other serialized
 * properties are present. The series base classes join these strings into their data arrays.
 */
using System.Web.UI.WebControls;
using System.Text;
using System.Web.UI;
using System.ComponentModel;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartSeriesItem : ChartSeriesItemBase
    {
        [DefaultValue(null)]
        [Category("Data")]
        [TypeConverter(typeof(StringToObjectConverter))]
        [Description("Gets or sets the x value of the item.")]
        public object ValueY
        {
            get
            {
                return Options["ValueY"];
            }
            set
            {
                // A wrapped value is unwrapped, and its text goes through
                // TypeChecker.ConvertToObject, the same path a plain string takes.
                if(value is ObjectWrapper)
                {
                    Options["ValueY"] = TypeChecker.ConvertToObject(((ObjectWrapper)value).Value.ToString());
                    
                }
                else
                {
                    var newValue = value;

                    if(newValue is string)
                    {
                        newValue = TypeChecker.ConvertToObject(value.ToString());
                    }

                    // Values that are not strings, null included, are stored unchanged.
                    Options["ValueY"] = newValue;
                }
                
            }
        }

        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("Gets or sets a value, specifying whether the item is selected.")]
        public bool Selected
        {
            get
            {
                // An unset flag reads as false.
                object result = Options["Selected"];
                if (result != null)
                    return (bool)result;
                return false;
            }
            set
            {
                Options["Selected"] = value;
            }
        }

        internal string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(this.SerializeProperties());

            bool hasManyValues = false;

            if (Selected)
            {
                // Only a true flag is written; false adds nothing.
                sb.Append("selected: true,");
            }

            // Any text so far means the point must be written as an object.
            if (sb.Length > 0)
                hasManyValues = true;

            // With an x value the point is always an object; x 1 and y 5 give "{x: 1, y: 5}" when
            // SerializeObject renders them as 1 and 5 and nothing else was written.
            if (ValueX != null)
            {
                sb.Append("x: ");
                sb.Append(ShieldSerializer.SerializeObject(ValueX));
                sb.Append(", y: ");
                sb.Append(ShieldSerializer.SerializeObject(ValueY));
                hasManyValues = true;
            }
            else
            {


                // Without x, a plain point stays bare, e.g. 5, while a selected point is labeled,
                // e.g. "{selected: true,y: 5}".
                if (hasManyValues)
                {
                    sb.Append("y: ");
                }

              
                sb.AppendFormat("{0}", ShieldSerializer.SerializeObject(ValueY));
            }

            if (hasManyValues)
            {
                // Braces wrap everything, including the serialized properties, but only in object
                // form.
                sb.Insert(0, "{");
                sb.Append("}");
            }


            return sb.ToString();
        }
    }
}
