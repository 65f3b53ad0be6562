/*
 * Axis type adding nothing to the base axis options or serialization.
 */
using System.Web.UI;

namespace Shield.Web.UI
{
    public class ChartAxisY : ChartAxisBase
    {
    }
}
