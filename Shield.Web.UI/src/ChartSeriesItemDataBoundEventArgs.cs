namespace Shield.Web.UI
{
    /// <summary>
    /// Provides event data for the DataBound event.
    /// </summary>
    public class ChartSeriesItemDataBoundEventArgs : ChartSeriesItemBaseEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartSeriesItemDataBoundEventArgs"/> class.
        /// </summary>
        /// <param name="item">
        /// The item which raised the event.
        /// </param>
        public ChartSeriesItemDataBoundEventArgs(ChartSeriesItemBase item)
            : base(item)
        {
        }
    }
}
