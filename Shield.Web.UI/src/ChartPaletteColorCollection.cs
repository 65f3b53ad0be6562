namespace Shield.Web.UI
{
    /// <summary>
    /// Represents a collection of type <see cref="ChartPaletteColor"/>
    /// </summary>
    public class ChartPaletteColorCollection : Common.StateManagedCollection<ChartPaletteColor>
    {
        /// <summary>
        /// Adds a new item into the collection
        /// </summary>
        /// <param name="item">The item to add</param>
        public virtual void Add(ChartPaletteColor item)
        {
            base.Add(item);
            this.SetDirtyObject(item);
        }

        /// <summary>
        /// Sets the collection as dirty
        /// </summary>
        /// <param name="o">The item to be serialized</param>
        protected override void SetDirtyObject(object o)
        {
            if (o is ChartPaletteColor)
            {
                ((ChartPaletteColor)o).SetDirty();
            }
        }
    }
}
