using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    /// <summary>
    /// Represents a typed collection of a <see cref="ChartPieSeriesItem"/> instances.
    /// </summary>
    public class ChartPieSeriesItemCollection : StateManagedCollection<ChartPieSeriesItem>
    {
        private ChartPieSeriesBase _owner;

        /// <summary>
        /// Creates an instance of a <see cref="ChartPieSeriesItemCollection"/> type.
        /// </summary>
        /// <param name="owner"></param>
        public ChartPieSeriesItemCollection(ChartPieSeriesBase owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Creates an instance of a <see cref="ChartPieSeriesItemCollection"/> type.
        /// </summary>
        public ChartPieSeriesItemCollection()
        {
        }


        /// <summary>
        /// Adds a specified item to the collection.
        /// </summary>
        /// <param name="item"></param>
        public virtual void Add(ChartPieSeriesItem item)
        {
            if (_owner != null)
            {
                item._owner = _owner;
            }
            base.Add(item);
            SetDirtyObject(item);
        }

        /// <summary>
        /// Adds all items from a specified collection to the collection.
        /// </summary>
        /// <param name="items"></param>
        public virtual void AddCollection(ChartPieSeriesItemCollection items)
        {
            foreach (ChartPieSeriesItem item in items)
            {
                if (_owner != null && item._owner==null)
                {
                    item._owner = _owner;
                }
                base.Add(item);
            }
        }

        /// <summary>
        /// Not for public use. This members overrides default one.
        /// </summary>
        /// <param name="o"></param>
        protected override void SetDirtyObject(object o)
        {
            if (o is ChartPieSeriesItem)
            {
                ((ChartPieSeriesItem)o).SetDirty();
            }
        }

        /// <summary>
        /// Not for public use. This members overrides default one.
        /// </summary>
        /// <returns></returns>
        public virtual ChartPieSeriesItemCollection GetSortedByXCollection()
        {
            ChartPieSeriesItemCollection sortedCollection = new ChartPieSeriesItemCollection(_owner);
            foreach (ChartPieSeriesItem item in from c in this.List.Cast<ChartPieSeriesItem>() orderby c.ValueX select c)
            {
                sortedCollection.Add(item);
            }
            return sortedCollection;
        }

        /// <summary>
        /// Clears the highlighting of all the items in the collection.
        /// </summary>
        public void ClearSelectedItems()
        {
            foreach (ChartPieSeriesItem item in this.List)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Finds a <see cref="ChartPieSeriesItem"/> instance with given ID.
        /// </summary>
        /// <param name="ID">An identifier stored in <see cref="ChartPieSeriesItem.ID"/> property.</param>
        /// <returns>The <see cref="ChartPieSeriesItem"/> instance if find; otherwise null.</returns>
        public ChartPieSeriesItem GetItemById(string ID)
        {
            foreach (ChartPieSeriesItem item in List)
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
