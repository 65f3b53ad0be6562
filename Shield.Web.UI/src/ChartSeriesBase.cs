namespace Shield.Web.UI
{
    using System;
    using System.Web.UI;
    using System.Linq;
    using System.Text;
    using Shield.Web.UI.Common;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Represents the base class for all series.
    /// </summary>
    public abstract class ChartSeriesBase : ViewStateComponent
    {
        internal ShieldChart _ownerChart;

        /// <summary>
        /// Represents the series type.
        /// </summary>
        protected SeriesType seriesType;

        private string _id;

        internal abstract string GetSerializedDataString();

        internal abstract string GetSerializedString();

        /// <summary>
        /// Gets or sets whether the series items will be sorted by ValueX field.
        /// </summary>
        [Category("Format")]
        [DefaultValue(true)]
        [Description("Gets or sets whether the series items will be sorted by ValueX field.")]
        public bool EnableValueXSorting
        {
            get
            {
                object c = this.Options["_csbEnableValueXSorting"];
                return c == null || (bool)c;
            }
            set
            {
                this.Options["_csbEnableValueXSorting"] = value;
            }
        }

        #region Public Attributes

        /// <summary>
        /// Represents the data series type.
        /// </summary>
        public SeriesType Type
        {
            get { return this.seriesType; }
        }
        
        /// <summary>
        /// Represents the data name of the field which values will be on the X axis.
        /// </summary>
        [DefaultValue("")]
        public string DataFieldX
        {
            get { return (string)(this.Options["DataFieldX"] ?? string.Empty); }
            set { this.Options["DataFieldX"] = value; }
        }

        /// <summary>
        /// Specifies an alias of the series, which can be useful when data is being bound without using a data source, having a common name for the entire collection of series or readability.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("")]
        [Description("Gets or sets alias or name of the series.")]
        public string CollectionAlias
        {
            get
            {
                object strResult = this.Options["_dtsbCollectionAlias"];
                if (strResult != null)
                {
                    return strResult.ToString();
                }

                return string.Empty;
            }

            set
            {
                this.Options["_dtsbCollectionAlias"] = value;
            }
        }

        /// <summary>
        /// Specifies an explicit value for a data series start.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description("Specifies an explicit value for a data series start.")]
        public Decimal? DataStart
        {
            get
            {
                object c = this.Options["_dtsbDataStart"];
                if (c != null)
                {
                    return (Decimal)c;
                }

                return null;
            }

            set
            {
                this.Options["_dtsbDataStart"] = value;
            }
        }

        /// <summary>
        /// Specifies an explicit value for the interval between a data series member values.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(null)]
        [Description("Specifies an explicit value for the interval between a data series member values.")]
        public Decimal? DataStep
        {
            get
            {
                object c = this.Options["_dtsbDataStep"];
                if (c != null)
                {
                    return (Decimal)c;
                }

                return null;
            }

            set
            {
                this.Options["_dtsbDataStep"] = value;
            }
        }

        /// <summary>
        /// Specifies the index for the series, which will affect the visibility of the series.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(-1)]
        [Description("Specifies the index for the series, which will affect the visibility of the series.")]
        public int Index
        {
            get
            {
                object c = this.Options["_dtsbIndex"];
                if (c != null)
                {
                    return (int)c;
                }

                return -1;
            }

            set
            {
                this.Options["_dtsbIndex"] = value;
            }
        }

        /// <summary>
        /// Specifies the index used to determine the position of the series entry in the legend.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(-1)]
        [Description("Specifies the index used to determine the position of the series entry in the legend.")]
        public int OrderIndex
        {
            get
            {
                object c = this.Options["_dtsbOrderIndex"];
                if (c != null)
                {
                    return (int)c;
                }

                return -1;
            }

            set
            {
                this.Options["_dtsbOrderIndex"] = value;
            }
        }

        /// <summary>
        /// Specifies which stack the series belongs to, given that stacking is enabled.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(-1)]
        [Description("Specifies which stack the series belongs to, given that stacking is enabled.")]
        public int StackIndex
        {
            get
            {
                object c = this.Options["_dtsbStackIndex"];
                if (c != null)
                {
                    return (int)c;
                }

                return -1;
            }

            set
            {
                this.Options["_dtsbStackIndex"] = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID of the series.
        /// </summary>
        [DefaultValue("")]
        [Description("Gets or sets the ID of the series.")]
        public string ID
        {
            get
            {
                if (string.IsNullOrEmpty(this._id))
                {
                    this.GetID();
                }

                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        #endregion Public Attributes

        private void GetID()
        {
            this._id = this.GenerateID("series");
        }

        /// <summary>
        /// Auto-generate unique consecuently ID.
        /// </summary>
        protected string GenerateID(string Base)
        {
            string idBase = !string.IsNullOrEmpty(Base) ? Base : "series";
            string id = idBase;

            if (this._ownerChart != null)
            {
                for (int i = 0; i < 500; i++)
                {
                    id = idBase + (i != 0 ? i.ToString(CultureInfo.InvariantCulture) : string.Empty);
                    if (this.IsUniqueName(id))
                    {
                        break;
                    }
                }
            }

            return id;
        }

        /// <summary>
        /// Determines whether an ID is unique.
        /// </summary>
        protected bool IsUniqueName(string testID)
        {
            if (this._ownerChart != null)
            {
                foreach (ChartSeriesBase item in this._ownerChart.DataSeries)
                {
                    if (this != item && item._id == testID)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        internal string SerializeAllDataProperties()
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(this.ID))
            {
                sb.AppendFormat("id: {0},", ShieldSerializer.SerializeString(this.ID));
            }

            if (!string.IsNullOrEmpty(this.CollectionAlias))
            {
                sb.AppendFormat("collectionAlias: {0},", ShieldSerializer.SerializeString(this.CollectionAlias));
            }

            if (this.DataStart != null)
            {
                sb.AppendFormat("dataStart: {0},", ShieldSerializer.SerializeDecimal(this.DataStart.Value));
            }

            if (this.DataStep != null)
            {
                sb.AppendFormat("dataStep: {0},", ShieldSerializer.SerializeDecimal(this.DataStep.Value));
            }

            if (this.Index >= 0)
            {
                sb.AppendFormat("index: {0},", this.Index);
            }

            if (this.OrderIndex >= 0)
            {
                sb.AppendFormat("orderIndex: {0},", this.OrderIndex);
            }

            if (this.StackIndex >= 0)
            {
                sb.AppendFormat("stackIndex: {0},", this.StackIndex);
            }

            return sb.ToString();
        }
    } // Shield.Web.UI.ChartSeriesBase {Class}

} // Shield.Web.UI {Namespace}
