namespace Shield.Web.UI
{
    /// <summary>
    /// Contains event data for the SelectionChange event.
    /// </summary>
    public class ChartSelectionChangedEventArgs : ChartSeriesClickEventArgs
    {
        bool selected;


        /// <summary>
        /// Creates an instance of a  ChartEventArgs type.
        /// </summary>
        /// <param name="item">A series item instance.</param>
        /// <param name="series">A series base instance</param>
        /// <param name="selected">Indicates if the item is highlighted.</param>
        /// <param name="name">The single-value operation name</param>
        public ChartSelectionChangedEventArgs(ChartSeriesItemBase item, ChartSeriesBase series, bool selected, string name )
            : base(item, series, name)
        {
            this.selected = selected;
        }

        /// <summary>
        /// Gets a value that indicates if the item is selected.
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
        }
    }
}
