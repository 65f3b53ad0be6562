namespace Shield.Web.UI
{
    using System.Web.UI;

    /// <summary>
    /// Represents a collection of type <see cref="ChartSeriesBase"/>
    /// </summary>
    [PersistChildren(false)]
    public class ChartSeriesCollectionBase : Common.StateManagedCollection<ChartSeriesBase>
    {
        /// <summary>
        /// The owner chart.
        /// </summary>
        private ShieldChart _ownerChart;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesCollectionBase"/> class.
        /// </summary>
        /// <param name="ownerChart">
        /// The owner chart.
        /// </param>
        public ChartSeriesCollectionBase(ShieldChart ownerChart)
        {
            this._ownerChart = ownerChart;
        }

        /// <summary>
        /// Adds series in the collection
        /// </summary>
        /// <param name="item">Item to add in the collection</param>
        public virtual void Add(ChartSeriesBase item)
        {
            item._ownerChart = this._ownerChart;
            this.SetDirtyObject(item);
            base.Add(item);
        }

        /// <summary>
        /// Sets the collection as dirty
        /// </summary>
        /// <param name="o">oject which should be serialized</param>
        protected override void SetDirtyObject(object o)
        {
            if (o is ChartSeriesBase)
            {
                ((ChartSeriesBase)o).SetDirty();
            }
        }
    }
}
