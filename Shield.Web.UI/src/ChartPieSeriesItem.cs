namespace Shield.Web.UI
{
    using System.ComponentModel;
    using System.Text;

    /// <summary>
    /// Represents series item for PieSeries
    /// </summary>
    public class ChartPieSeriesItem : ChartSeriesItemBase
    {
        /// <summary>
        /// Gets or sets the Y value of the item.
        /// </summary>
        [Description("Gets or sets the x value of the item.")]
        [Category("Data"), DefaultValue(null)]
        [TypeConverter(typeof(Common.StringToObjectConverter))]
        public object ValueY
        {
            get
            {
                return this.Options["ValueY"];
            }

            set
            {
                if (value is Common.ObjectWrapper)
                {
                    this.Options["ValueY"] = Common.TypeChecker.ConvertToObject(((Common.ObjectWrapper)value).Value.ToString());
                }
                else
                {
                     object newValue = value;
                                         if (newValue is string)  
                                         { 
                                             newValue = Common.TypeChecker.ConvertToObject(value.ToString());
                                         }

                    this.Options["ValueY"] = newValue;
                }
            }
        }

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
        /// Gets or sets a value indicating whether the item is sliced - one of the pie
        /// parts is moved out from the rest of the pie parts
        /// </summary>
        [Description("Gets or sets a value, specifying whether the item is sliced.")]
        [Category("Behavior"), DefaultValue(false)]
        public bool Sliced
        {
            get
            {
                var pointSlicedValue = this.Options["Sliced"];
                return pointSlicedValue != null && (bool)pointSlicedValue;
            }

            set
            {
                this.Options["Sliced"] = value;
            }
        }

        /// <summary>
        /// Gets the serialized string.
        /// </summary>
        /// <returns>
        /// Returns a string value which should be inserted
        /// in the serialized collection even if it is an empty string.
        /// </returns>
        internal string GetSerializedString()
        {
            var serializedWrap = new StringBuilder();

            serializedWrap.Append(this.SerializeProperties());

            var wrapOpen = false;

            if (this.Selected)
            {
                serializedWrap.Append("selected: true,");
            }

            if (this.Sliced)
            {
                serializedWrap.Append("sliced: true,");
            }

            if (serializedWrap.Length > 0)
            {
                wrapOpen = true;
            }

            if (this.ValueX != null)
            {
                serializedWrap.Append("collectionAlias: ");
                serializedWrap.Append(Common.ShieldSerializer.SerializeObject(this.ValueX));

                serializedWrap.Append(", y: ");
                serializedWrap.Append(Common.ShieldSerializer.SerializeObject(this.ValueY));
                wrapOpen = true;
            }
            else
            {
                if (wrapOpen)
                {
                    serializedWrap.Append("y: ");
                }

                serializedWrap.AppendFormat(
                    "{0}", 
                    Common.ShieldSerializer.SerializeObject(this.ValueY));
            }

            if (wrapOpen)
            {
                serializedWrap.Insert(0, "{");
                serializedWrap.Append("}");
            }

            return serializedWrap.ToString();
        }
    }
}
