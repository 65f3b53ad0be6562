using System;

namespace Shield.Web.UI
{
    /// <summary>
    /// Contains event data for the SeriesClick event.
    /// </summary>
    public class ChartSeriesItemBaseEventArgs : EventArgs
    {
        ChartSeriesItemBase item;


        /// <summary>
        /// Creates an instance of a  ChartEventArgs type.
        /// </summary>
        /// <param name="item">A series item instance.</param>
        public ChartSeriesItemBaseEventArgs(ChartSeriesItemBase item)
        {
            this.item = item;
        }

        /// <summary>
        /// Gets series item instance.
        /// </summary>
        public ChartSeriesItemBase Item
        {
            get
            {
                return item;
            }
        }


    }
}
