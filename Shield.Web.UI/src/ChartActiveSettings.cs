/*
 * Groups the hover settings of a chart series point and turns them into a text fragment for the
 * client configuration. The PointHoveredState getter creates its ChartPointState on first access.
 * GetSerializedString wraps that state's own fragment under a pointHoveredState key, and emits
 * nothing when the state has nothing set.
 */
using System.Text;
using System.ComponentModel;
using System.Web.UI;

using Shield.Web.UI;
using Shield.Web.UI.Common;

namespace Shield.Web.UI
{
    public class ChartActiveSettings : ViewStateComponent
    {

        private ChartPointState pointHoveredState;
        [
           Category("Behavior"),
           Description("Gets the setting for the visual effects when the mouse is placed over a series point."),
           DefaultValue(typeof(ChartPointState)),
           PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ChartPointState PointHoveredState
        {
            get
            {
                if (this.pointHoveredState == null)
                    this.pointHoveredState = new ChartPointState("hs");

                return this.pointHoveredState;
            }
        }


        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            string s = PointHoveredState.GetSerializedString();
            // An empty inner fragment is skipped, so no empty braces pair is ever written.
            if (!string.IsNullOrEmpty(s))
                sb.AppendFormat("pointHoveredState: {{ {0} }},", s);

            if (sb.Length > 0)
                sb = sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }


    }


}
