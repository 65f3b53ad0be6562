namespace Shield.Web.UI
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a collection of type <see cref="ChartSeriesItem"/>
    /// </summary>
    public class ChartSeriesItemCollection : Common.StateManagedCollection<ChartSeriesItem>
    {
        private ChartDataSeriesBase _owner;

        /// <summary>
        /// Initializes an instance of type <see cref="ChartSeriesItemCollection"/>
        /// </summary>
        /// <param name="owner">The owner of items in the collection</param>
        public ChartSeriesItemCollection(ChartDataSeriesBase owner)
        {
            this._owner = owner;
        }

        /// <summary>
        /// Initializes an instance of type <see cref="ChartSeriesItemCollection"/>
        /// </summary>
        public ChartSeriesItemCollection()
        {
        }

        /// <summary>
        /// Adds a new item into the collection
        /// </summary>
        /// <param name="item">The item to add</param>
        public virtual void Add(ChartSeriesItem item)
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
        public virtual void AddCollection(ChartSeriesItemCollection items)
        {
            foreach (ChartSeriesItem item in items)
            {
                if (this._owner != null && item._owner == null)
                {
                    item._owner = this._owner;
                }

                base.Add(item);
            }
        }

        /// <summary>
        /// Sets the collection as dirty
        /// </summary>
        /// <param name="o">The item to be serialized</param>
        protected override void SetDirtyObject(object o)
        {
            if (o is ChartSeriesItem)
            {
                ((ChartSeriesItem)o).SetDirty();
            }
        }

        /// <summary>
        /// Gets copy of the current collection with items sorted by the X value
        /// </summary>
        /// <returns>Returns a copy of the collection</returns>
        public virtual ChartSeriesItemCollection GetSortedByXCollection()
        {
            var newCollection = new ChartSeriesItemCollection(this._owner);

            foreach (var item in from ChartSeriesItem c in this.List
                                 orderby c.ValueX
                                 select c)
            {
                newCollection.Add(item);
            }

            return newCollection;
        }

        /// <summary>
        /// Clears selected items in the collection
        /// </summary>
        public void ClearSelectedItems()
        {
            foreach (ChartSeriesItem item in this.List)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Gets an item by specified ID
        /// </summary>
        /// <param name="ID">ID of item</param>
        /// <returns>Returns series item</returns>
        public ChartSeriesItem GetItemById(string ID)
        {
            foreach (ChartSeriesItem item in this.List)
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
