namespace Shield.Web.UI
{
    /// <summary>
    /// Provides event data for the TakeDataSource event.
    /// </summary>
    public class ChartTakeDataSourceEventArgs : System.EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChartTakeDataSourceEventArgs"/> class.
        /// </summary>
        public ChartTakeDataSourceEventArgs()
        {
        }
    }
}
