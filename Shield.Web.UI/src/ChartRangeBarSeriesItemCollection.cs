namespace Shield.Web.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a collection of type <see cref="ChartRangeBarSeriesItem"/>
    /// </summary>
    public class ChartRangeBarSeriesItemCollection : Common.StateManagedCollection<ChartRangeBarSeriesItem>
    {
        private ChartRangeBarSeriesBase _owner;

        /// <summary>
        /// Initializes an instance of type <see cref="ChartRangeBarSeriesItemCollection"/>
        /// </summary>
        /// <param name="owner">The owner of items in the collection</param>
        public ChartRangeBarSeriesItemCollection(ChartRangeBarSeriesBase owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Initializes an instance of type <see cref="ChartRangeBarSeriesItemCollection"/>
        /// </summary>
        public ChartRangeBarSeriesItemCollection()
        {
        }

        /// <summary>
        /// Adds a new item into the collection
        /// </summary>
        /// <param name="item">The item to add</param>
        public virtual new void Add(ChartRangeBarSeriesItem item)
        {
            if (this._owner != null)
            {
                item._owner = this._owner;
            }

            base.Add(item);
            this.SetDirtyObject(item);
        }

        /// <summary>
        /// Adds all items from the specified collection into the current one
        /// </summary>
        /// <param name="items">The collection with items to add</param>
        public virtual void AddCollection(ChartRangeBarSeriesItemCollection items)
        {
            foreach (ChartRangeBarSeriesItem item in items)
            {
                if (this._owner != null && item._owner == null)
                {
                    item._owner = this._owner;
                }

                base.Add(item);
            }
        }

        /// <summary>
        /// Gets copy of the current collection with items sorted by the X value
        /// </summary>
        /// <returns>Returns a copy of the collection</returns>
        public virtual ChartRangeBarSeriesItemCollection GetSortedByXCollection()
        {
            var newCollection = new ChartRangeBarSeriesItemCollection(this._owner);

            foreach (var item in from ChartRangeBarSeriesItem c
                                 in this.List
                                 orderby c.ValueX
                                 select c)
            {
                newCollection.Add(item);
            }

            return newCollection;
        }

        /// <summary>
        /// Sets the collection as dirty
        /// </summary>
        /// <param name="o">The item to be serialized</param>
        protected override void SetDirtyObject(object o)
        {
            if (o is ChartRangeBarSeriesItem)
            {
                ((ChartRangeBarSeriesItem)o).SetDirty();
            }
        }

        /// <summary>
        /// Clears selected items in the collection
        /// </summary>
        public void ClearSelectedItems()
        {
            foreach (ChartRangeBarSeriesItem item in this.List)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Gets an item by specified ID
        /// </summary>
        /// <param name="ID">ID of item</param>
        /// <returns>Returns series item</returns>
        public ChartRangeBarSeriesItem GetItemById(string ID)
        {
            foreach (ChartRangeBarSeriesItem item in this.List)
            {
                if (item.ID == ID)
                {
                    return item;
                }
            }

            return null;
        }
    }
}
