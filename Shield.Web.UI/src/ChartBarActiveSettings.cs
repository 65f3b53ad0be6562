/*
 * Holds the hover and selection settings of bar series points and renders them as a fragment for
 * the client configuration. Each ChartBarPointState is created by its getter on first access, so
 * neither property returns null. GetSerializedString emits the hovered state before the selected
 * one, each wrapped in braces under its own key, and leaves out a state whose fragment is empty.
 */
using System.Text;
using System.ComponentModel;
using System.Web.UI;

using Shield.Web.UI;
using Shield.Web.UI.Common;


namespace Shield.Web.UI
{
    public class ChartBarActiveSettings : ViewStateComponent
    {

        private ChartBarPointState pointHoveredState;
        [
           Category("Behavior"),
           Description("Gets the setting for the visual effects when the mouse is placed over a series point."),
           DefaultValue(typeof(ChartBarPointState)),
           PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ChartBarPointState PointHoveredState
        {
            get
            {
                // Unlike ChartPointState, ChartBarPointState takes no key suffix.
                if (this.pointHoveredState == null)
                    this.pointHoveredState = new ChartBarPointState();

                return this.pointHoveredState;
            }
        }

        private ChartBarPointState pointSelectedState;
        [
           Category("Behavior"),
           Description("Gets the settings when a data series point is selected."),
           DefaultValue(typeof(ChartBarPointState)),
           PersistenceMode(PersistenceMode.InnerProperty),
        ]
        public ChartBarPointState PointSelectedState
        {
            get
            {
                if (this.pointSelectedState == null)
                    this.pointSelectedState = new ChartBarPointState();

                return this.pointSelectedState;
            }
        }


        internal virtual string GetSerializedString()
        {
            StringBuilder sb = new StringBuilder();

            string s = PointHoveredState.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.AppendFormat("pointHoveredState: {{ {0} }},", s);

            s = PointSelectedState.GetSerializedString();
            if (!string.IsNullOrEmpty(s))
                sb.AppendFormat("pointSelectedState: {{ {0} }},", s);

            // With both states set, the result reads "pointHoveredState: { ...
            // },pointSelectedState: { ... }" once the final comma is removed. With neither set, it
            // is an empty string.
            if (sb.Length > 0)
                sb = sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }

    }


}
