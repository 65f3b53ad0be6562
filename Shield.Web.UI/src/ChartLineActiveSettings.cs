/*
 * Wraps the hover state of line-series points and serializes it as a nested pointHoveredState
 * object, or as an empty string when that state has nothing set. The state object is created
 * lazily on first access, so serializing an untouched instance creates it but still adds nothing.
 */
using System.Text;
using System.Web.UI;

namespace Shield.Web.UI {
    public class ChartLineActiveSettings : Shield.Web.UI.Common.ViewStateComponent {

        private ChartLinePointState pointHoveredState;

        [System.ComponentModel.Description("Gets the setting for the visual effects when the mouse is placed over a series point.")]
        [System.ComponentModel.DefaultValue(typeof(ChartLinePointState))]
        [System.ComponentModel.Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ChartLinePointState PointHoveredState {
            get {
                if (this.pointHoveredState == null) {
                    this.pointHoveredState = new ChartLinePointState();
                }
                return this.pointHoveredState;
            }
        }

        internal virtual string GetSerializedString() {
            StringBuilder str = new StringBuilder();

            var hovered = this.PointHoveredState.GetSerializedString();
            if (!string.IsNullOrEmpty(hovered))
                str.AppendFormat("pointHoveredState: {{ {0} }},", this.PointHoveredState.GetSerializedString());


            // Removes the single trailing comma. The guard keeps an empty builder from throwing on
            // Remove.
            if (str.Length > 0)
                str = str.Remove(str.Length - 1, 1);

            return str.ToString();
        }
    }
}
