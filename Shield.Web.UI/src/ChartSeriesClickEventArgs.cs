namespace Shield.Web.UI
{
    /// <summary>
    /// Contains event data for the SeriesClick event.
    /// </summary>
    public class ChartSeriesClickEventArgs : ChartSeriesItemBaseEventArgs
    {
        ChartSeriesBase series;
        string name;

        /// <summary>
        /// Creates an instance of a  ChartEventArgs type.
        /// </summary>
        /// <param name="item">A series item instance.</param>
        /// <param name="series">A series base instance</param>
        /// <param name="name">The single-value operation name</param>
        public ChartSeriesClickEventArgs(ChartSeriesItemBase item, ChartSeriesBase series, string name)
            : base(item)
        {
            this.series = series;
            this.name = name;
        }
        #region Properties


        /// <summary>
        /// Provides access to the owner of the clicked item
        /// </summary>
        public ChartSeriesBase Series
        {
            get
            {
                return series;
            }
        }

        /// <summary>
        /// Gets the operation name
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
        }
        #endregion

    }
}
