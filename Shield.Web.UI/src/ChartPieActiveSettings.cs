/*
 * Groups the hover and selection states of pie points and serializes them as nested
 * pointHoveredState and pointSelectedState objects. Both states are the same type, and each is
 * created lazily in its own field on first read, so they are configured independently. An instance
 * with neither state set serializes to an empty string, which lets the owning settings omit the
 * activeSettings key.
 */
using System.Text;
using System.Web.UI;

namespace Shield.Web.UI {
    public class ChartPieActiveSettings : Shield.Web.UI.Common.ViewStateComponent {

        private ChartPiePointState pointHoveredState;
        /// <summary>
        /// A separate instance from pointHoveredState; sharing one object would make the hover and
        /// selection settings identical.
        /// </summary>
        private ChartPiePointState pointSelectedState;

        [System.ComponentModel.Description("Gets the setting for the visual effects when the mouse is placed over a series point.")]
        [System.ComponentModel.DefaultValue(typeof(ChartPiePointState))]
        [System.ComponentModel.Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartPiePointState PointHoveredState {
            get {
                if (this.pointHoveredState == null) {
                    this.pointHoveredState = new ChartPiePointState();
                }
                return this.pointHoveredState;
            }
        }

        [System.ComponentModel.Description("Gets the settings when a data series point is selected.")]
        [System.ComponentModel.DefaultValue(typeof(ChartPiePointState))]
        [System.ComponentModel.Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartPiePointState PointSelectedState {
            get {
                if (this.pointSelectedState == null) {
                    this.pointSelectedState = new ChartPiePointState();
                }
                return this.pointSelectedState;
            }
        }

        internal virtual string GetSerializedString() {
            StringBuilder str = new StringBuilder();

            var hovered = this.PointHoveredState.GetSerializedString();
            if (!string.IsNullOrEmpty(hovered))
                str.AppendFormat("pointHoveredState: {{ {0} }},", this.PointHoveredState.GetSerializedString());

            // The selected state is written after the hovered state. With both set, the output
            // holds two brace-wrapped objects separated by one comma, and the final comma is
            // trimmed below.
            var selected = this.PointSelectedState.GetSerializedString();
            if (!string.IsNullOrEmpty(selected)) 
                str.AppendFormat("pointSelectedState: {{ {0} }},", this.PointSelectedState.GetSerializedString());

            // The guard keeps an empty builder from throwing on Remove.
            if (str.Length > 0) 
                str = str.Remove(str.Length - 1, 1);

            return str.ToString();
        }
    }
}
