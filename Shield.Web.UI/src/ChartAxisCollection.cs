/*
 * Keeps a chart's axes in a view-state-managed list and marks each added axis dirty.
 */
using System.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    [PersistChildren(false)]
    public class ChartAxisCollection : StateManagedCollection<ChartAxisBase>
    {
        public virtual void Add(ChartAxisBase item)
        {
            base.Add(item);
            // Dirty axes have all options saved, not only later changes.
            this.SetDirtyObject(item);
        }

        protected override void SetDirtyObject(object o)
        {
            if (o is ChartAxisBase)
            {
                ((ChartAxisBase)o).SetDirty();
            }
        }
    }
}
