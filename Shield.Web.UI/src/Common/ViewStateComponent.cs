using System;

using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Shield.Web.UI.Common
{
    /// <summary>
    /// Provides the base class for types that have styles that can be set and retrieved.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ViewStateComponent : ISerializableStateManager, IStateManager
    {
        [NonSerialized]
        bool _isTrackingViewState;
        [NonSerialized]
        StateBag _options;

        /// <summary>  
        /// When implemented by a class, gets a value indicating whether a server control is saving changes to its view state. 
        /// </summary>  
        protected virtual bool IsTrackingViewState
        {
            get { return _isTrackingViewState; }
        }

        /// <summary>  
        /// Gets the dictionary of state information that allows you to save and restore the view state of the component. 
        /// </summary>  
        /// <returns>  
        /// A System.Web.UI.StateBag that represents the view state of the component. 
        /// </returns>  
        internal StateBag Options
        {
            get
            {
                if (this._options == null)
                {
                    this._options = new StateBag(false /*ignoreCase*/);
                    if (this._isTrackingViewState)
                    {
                        ((IStateManager)this._options).TrackViewState();
                    }
                }
                return this._options;
            }
        }

        /// <summary>  
        /// When implemented by a class, loads view-state information that was saved by the ViewStateComponent.SaveViewState method into the object. 
        /// </summary>  
        /// <param name="savedState">The saved view-state data to restore.</param>
        protected virtual void LoadViewState(object savedState)
        {
            object[] p = (object[]) savedState;
            if (p.Length != 1)
            {
                throw new ArgumentException("Invalid View State");
            }
            ((IStateManager) this.Options).LoadViewState(p[0]);
        }

        /// <summary>  
        /// When implemented by a class, saves the view-state information for that object, whether assigned an initial value or having been modified, as an object. 
        /// </summary>  
        /// <returns>The affected View State.</returns>
        protected virtual object SaveViewState()
        {
            object[] state = new object[1];
            if (this.Options != null)
            {
                state[0] = ((IStateManager) this.Options).SaveViewState();
            }
            return state;
        }
        /// <summary>  
        /// Instructs the control to track changes to its view state. 
        /// </summary>  
        protected virtual void TrackViewState()
        {
            this._isTrackingViewState = true;
            if (this._options != null)
            {
                ((IStateManager) this._options).TrackViewState();
            }
        }

        #region IStateManager implementation

        bool IStateManager.IsTrackingViewState
        {
            get { return this.IsTrackingViewState; }
        }

        void IStateManager.LoadViewState(object state)
        {
            this.LoadViewState(state);
        }

        object IStateManager.SaveViewState()
        {
            return this.SaveViewState();
        }
        void IStateManager.TrackViewState()
        {
            this.TrackViewState();
        }
        #endregion

        /// <summary>
        /// Marks the state bag as dirty, so it will be saved.
        /// </summary>
        public void SetDirty()
        {
            this.Options.SetDirty(true);
        }
    }
}
