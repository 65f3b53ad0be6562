using System.Web.UI;

namespace Shield.Web.UI.Common
{
    /// <summary>
    /// A view-state participant whose whole state can be marked dirty, so that a collection holding
    /// it saves it in full.
    /// </summary>
    public interface ISerializableStateManager : IStateManager
    {
        /// <summary>
        /// Marks the state as dirty, so it will be saved.
        /// </summary>
        void SetDirty();
    }
}
