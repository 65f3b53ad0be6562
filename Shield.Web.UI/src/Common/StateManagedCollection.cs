/*
 * Gives the ASP.NET state-managed collection typed access for items that can be marked dirty. Each
 * member forwards to the collection itself viewed as IList, so storage and view-state tracking
 * stay in the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Collections;

namespace Shield.Web.UI.Common
{
    public abstract class StateManagedCollection<T> : System.Web.UI.StateManagedCollection where T : ISerializableStateManager
    {
        public virtual T this[int index]
        {
            get
            {
                // Throws if the stored element is not a T.
                return (T)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        protected IList List
        {
            // Returns this, not a separate list.
            get { return this; }
        }

        public new IEnumerator<T> GetEnumerator()
        {
            // Lets foreach yield typed items.
            foreach (T item in List) yield return item;
        }

        public virtual void Add(T item)
        {
            List.Add(item);
        }

        public virtual bool Contains(T item)
        {
            return List.Contains(item);
        }

        public virtual void CopyTo(T[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public virtual void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                // Goes through the virtual Add so an override sees each item.
                this.Add(item);
            }
        }

        public virtual int IndexOf(T item)
        {
            return List.IndexOf(item);
        }

        public virtual void Insert(int index, T item)
        {
            List.Insert(index, item);
        }

        public virtual void Remove(T item)
        {
            List.Remove(item);
        }

        public virtual void RemoveAt(int index)
        {
            List.RemoveAt(index);
        }

        /// <summary>
        /// Called by the base collection for an item; items lacking ISerializableStateManager are
        /// left as they are.
        /// </summary>
        protected override void SetDirtyObject(object o)
        {
            ISerializableStateManager ss = o as ISerializableStateManager;
            if (ss != null)
                ss.SetDirty();
        }
    }
}
