/*
 * Holds the low and high data points for range bar series and serializes them for the client
 * chart. Items keeps a range bar item collection whose items point back to this series,
 * DataFieldLow and DataFieldHigh keep field names in the inherited Options store, and
 * GetSerializedString emits the seriesType entry, the data properties and a data array that the
 * derived series appends after its own settings. View state is a two-slot array holding the base
 * state and then the item collection state, and loading, saving and tracking all keep that order.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public abstract class ChartRangeBarSeriesBase : ChartSeriesBase
    {


        /// <summary>
        /// Created lazily by the Items getter or replaced through its setter.
        /// </summary>
        private ChartRangeBarSeriesItemCollection _seriesItems;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartRangeBarSeriesItemCollection Items
        {
            get
            {
                if (_seriesItems == null)
                    _seriesItems = new ChartRangeBarSeriesItemCollection(this);
                return _seriesItems;
            }
            set
            {
                // Items without an owner are attached to this series, while items owned elsewhere
                // keep their owner. A null value throws here before the field is assigned.
                foreach (ChartRangeBarSeriesItem item in value)
                {
                    if (item._owner == null)
                        item._owner = this;
                }
                _seriesItems = value;
            }
        }
        [DefaultValue("")]
        public string DataFieldLow
        {
            get
            {
                // An unset or null entry reads as an empty string.
                return (String)(Options["DataFieldLow"] ?? String.Empty);
            }
            set
            {
                Options["DataFieldLow"] = value;
            }
        }
        [DefaultValue("")]
        public string DataFieldHigh
        {
            get
            {
                // Same lookup as DataFieldLow but under its own key, so the two names are stored
                // and serialized independently.
                return (String)(Options["DataFieldHigh"] ?? String.Empty);
            }
            set
            {
                Options["DataFieldHigh"] = value;
            }
        }
        /// <summary>
        /// Writes only the data array; items serializing to A and B give "data:[A,B]", and no items
        /// give "data:[]".
        /// </summary>
        internal override string GetSerializedDataString()
        {

            StringBuilder result = new StringBuilder();

            result.Append("data:");
            result.Append("[");

            bool hasValues = false;


            var itemCollection = Items;

            // With EnableValueXSorting on, items are written in the order of the collection
            // returned by GetSortedByXCollection.
            if (EnableValueXSorting)
            {
                itemCollection = Items.GetSortedByXCollection();
            }

            foreach (ChartRangeBarSeriesItem item in itemCollection)
            {
                result.Append(item.GetSerializedString());
                result.Append(',');
                hasValues = true;
            }

            if (hasValues)
            {
                // Only runs after at least one item was written, so it always removes the comma
                // after the last item.
                result.Remove(result.Length - 1, 1);
            }

            result.Append("]");

            return result.ToString();
        }
        internal override string GetSerializedString()
        {
            StringBuilder result = new StringBuilder();

            result.Append("seriesType: '");
            // The type name is lowercased, so a value printing as RangeBar becomes seriesType:
            // 'rangebar'.
            result.Append(Type.ToString().ToLower());
            result.Append("',");

            // The data properties text goes directly before "data:" with no separator added here.
            result.Append(this.SerializeAllDataProperties());

            result.Append("data:");
            result.Append("[");

            bool hasValues = false;

            var itemCollection = Items;

            if (EnableValueXSorting)
            {
                itemCollection = Items.GetSortedByXCollection();
            }

            foreach (ChartRangeBarSeriesItem item in itemCollection)
            {

                result.Append(item.GetSerializedString());
                result.Append(',');
                hasValues = true;
            }

            if (hasValues)
            {
                result.Remove(result.Length - 1, 1);
            }

            result.Append("]");

            return result.ToString();
        }

        protected override void LoadViewState(object savedState)
        {
            // Expects the array built by SaveViewState, slot 0 for the base and slot 1 for Items;
            // a state of any other type makes the cast throw.
            object[] myState = (object[])savedState;
            if (myState != null)
            {
                // Base state is restored before item state, in the order SaveViewState stores
                // them.
                base.LoadViewState(myState[0]);
                ((IStateManager)Items).LoadViewState(myState[1]);
            }
        }

        protected override object SaveViewState()
        {
            // LoadViewState reads these two slots by position, so their order must not change.
            return new[] 
            {
                base.SaveViewState(),
                ((IStateManager)Items).SaveViewState()
            }
            .ToArray();
        }

        protected override void TrackViewState()
        {
            // Items start tracking after the base, so changes made from then on are recorded for
            // both.
            base.TrackViewState();
            ((IStateManager)Items).TrackViewState();
        }

    }
}
