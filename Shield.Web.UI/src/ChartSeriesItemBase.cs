/*
 * Shared base for chart series items: it keeps color, border and x value settings in Options,
 * holds the bound data item and an ID, and writes the common properties as a client-side fragment.
 * The owning series, set through the internal _owner field, links an item to its chart. When that
 * chart has AutoPostBack on, reading ID generates a name that no other item in the same series
 * uses. SerializeProperties returns comma-terminated pairs that subclasses extend and trim.
 */
using System;
using System.Globalization;
using System.Text;
using Shield.Web.UI.Common;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Shield.Web.UI
{
    ///<summary>
    /// Provides core functionality for series items classes
    ///</summary>
    public abstract class ChartSeriesItemBase : ViewStateComponent
    {
        /// <summary>
        /// Back reference to the series that contains the item; when null, ID generation returns
        /// the bare prefix and no uniqueness check is made.
        /// </summary>
        internal ChartSeriesBase _owner;

        /// <summary>
        /// Kept in a plain field rather than in Options, unlike the other settings.
        /// </summary>
        private object _dataItem;
        /// <summary>
        /// Backing store for ID; IsUniqueName compares these fields on other items directly.
        /// </summary>
        private string _id;

        internal bool IsDeclarative
        {
            get
            {
                // Unset reads as false.
                if (Options["IsDeclarative"] == null) return false;
                return (bool)Options["IsDeclarative"];
            }
            set
            {
                Options["IsDeclarative"] = value;
            }
        }


        /// <summary>
        /// Gets or set the color of the item.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or set the color of the item.")]
        [DefaultValue(typeof(System.Drawing.Color),"")]
        public Color Color
        {
            get
            {
                // Color.Empty stands for not set and keeps the color out of SerializeProperties.
                if (Options["Color"] == null) return Color.Empty;
                return (Color)Options["Color"];
            }
            set
            {
                Options["Color"] = value;
            }
        }

        /// <summary>
        /// Gets or set the color of the item's border.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or set the color of the item's border.")]
        [DefaultValue(typeof(System.Drawing.Color), "")]
        public Color BorderColor
        {
            get
            {
                if (Options["BorderColor"] == null) return Color.Empty;
                return (Color)Options["BorderColor"];
            }
            set
            {
                Options["BorderColor"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the border width of the item.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the border width of the item.")]
        [DefaultValue(null)]
        public float? BorderWidth
        {
            get
            {
                // Null means no width was given; SerializeProperties then writes no borderWidth.
                if (Options["BorderWidth"] == null) return null;
                return (float)Options["BorderWidth"];
            }
            set
            {
                Options["BorderWidth"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the x value of the item.
        /// </summary>
        [Category("Data")]
        [Description("Gets or sets the x value of the item.")]
        [DefaultValue(null)]
        [TypeConverter(typeof(StringToObjectConverter))]
        public object ValueX
        {
            get
            {
                return Options["ValueX"];
            }
            set
            {
                // An ObjectWrapper is unwrapped by converting the string form of its Value; plain
                // strings take the same conversion, and any other value, null included, is stored
                // as is.
                if (value is ObjectWrapper)
                {
                    Options["ValueX"] = TypeChecker.ConvertToObject(((ObjectWrapper)value).Value.ToString());
                    return;
                }
                object convertedValue = value;
                if (convertedValue is string)
                {
                    convertedValue = TypeChecker.ConvertToObject(value.ToString());
                }

                Options["ValueX"] = convertedValue;
            }
        }
        /// <summary>
        /// Gets or sets the data item to which the series item is bound.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        [Description("Gets or sets the data item to which the series item is bound.")]
        public object DataItem
        {
            get
            {
                return this._dataItem;
            }
            set
            {
                this._dataItem = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the serie.
        /// </summary>
        [DefaultValue("")]
        [Description("Gets or sets the ID of the serie.")]
        public string ID
        {
            get
            {
                // The ID is generated lazily, only when none is set, the item has an owner, and
                // the owner's chart posts back automatically; once generated it is kept in _id, so
                // later reads return the same value.
                if (string.IsNullOrEmpty(this._id) && _owner != null && _owner._ownerChart.AutoPostBack)
                {
                    GetID();
                }
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }


        private void GetID()
        {
            // Uses "i" as base, so the candidates tried are "i", then "i1", "i2" and so on.
            this._id = GenerateID("i");
        }

        #region ID Generation
        // Builds an id from the given base (or "i" when none is given) followed by
        // a number, trying up to 500 candidates until one is unique within the owner series.
        protected string GenerateID(string Base)
        {

            // A null or empty Base falls back to "i".
            string prefix = !string.IsNullOrEmpty(Base) ? Base : "i";
            string retval = prefix;

            if (_owner != null)
            {
                // Candidate 0 is the prefix alone and candidate n is the prefix followed by n in
                // invariant culture; for example, if "i" and "i1" are used by other items, the
                // loop stops at "i2". If all 500 candidates are taken, the loop ends on the prefix
                // followed by 499, which is returned.
                for (int i = 0; i < 500; i++)
                {
                    retval = prefix + ((i != 0) ? i.ToString(CultureInfo.InvariantCulture) : String.Empty);
                    if (IsUniqueName(retval)) break;
                }
            }
            return retval;
        }


        // check each item id in the owner series to see if the id is already in use.
        // if it is, return false, otherwise return true.
        protected bool IsUniqueName(string testID)
        {

            // With no owner there is nothing to collide with, so any name counts as unique.
            if (_owner != null)
            {
                // The owner is tried as each of the four series types in turn, and the items of
                // every type it matches are scanned.
                var ds = _owner as ChartDataSeriesBase;
                var rs = _owner as ChartRangeSeriesBase;
                var rbs = _owner as ChartRangeBarSeriesBase;
                var ps = _owner as ChartPieSeriesBase;

                if (ds != null)
                {
                    foreach (ChartSeriesItem di in ds.Items)
                    {
                        // The item itself is skipped by reference, and the raw _id field is read
                        // instead of ID so that checking another item never starts ID generation
                        // for it, which would call back into this method.
                        if (this != di && di._id == testID)
                        {
                            return false;
                        }
                    }
                }
                
                if (rs != null)
                {
                    foreach (ChartRangeSeriesItem ri in rs.Items)
                    {
                        if (this != ri && ri._id == testID)
                        {
                            return false;
                        }
                    }
                }
                
                if (rbs != null)
                {
                    foreach (ChartRangeBarSeriesItem rbi in rbs.Items)
                    {
                        if (this != rbi && rbi._id == testID)
                        {
                            return false;
                        }
                    }
                }

                if (ps != null)
                {
                    foreach (ChartPieSeriesItem pi in ps.Items)
                    {
                        if (this != pi && pi._id == testID)
                        {
                            return false;
                        }
                    }
                }
                
            }

            

            return true;
        }
        #endregion

        #region Serialization


        /// <summary>
        /// Each pair ends with a comma so callers can append more pairs and trim the last comma;
        /// when nothing is set the result is an empty string.
        /// </summary>
        internal string SerializeProperties()
        {
            StringBuilder sb = new StringBuilder();


            // Reading ID here may generate and store one when the owner chart posts back
            // automatically.
            if (!string.IsNullOrEmpty(ID))
            {
                sb.AppendFormat("id:{0},", ShieldSerializer.SerializeString(ID));
            }

            if (this.BorderWidth != null)
            {
                sb.Append("borderWidth: ");
                sb.Append(ShieldSerializer.SerializeFloat(this.BorderWidth.Value));
                sb.Append(",");

            }
            if (!this.BorderColor.IsEmpty)
            {
                sb.Append("borderColor: ");
                sb.Append(ShieldSerializer.SerializeColor(this.BorderColor));
                sb.Append(",");
            }

            if (!this.Color.IsEmpty)
            {
                sb.Append("color: ");
                sb.Append(ShieldSerializer.SerializeColor(this.Color));
                sb.Append(",");
            }
            

            return sb.ToString();
            
        }
        #endregion
    }
}
