using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Network
{
    /// <summary>
    /// Base state for the network screen. All six control states are null until a subclass
    /// overrides them.
    /// </summary>
    [Serializable]
    public class NetworkRootState
    {
        public NetworkRootState()
        { }

        /// <summary>
        /// Called when the state is initially created and whenever the values
        /// in the datareader change externally. 
        /// </summary>
        public virtual void Load()
        { }

        /// <summary>
        /// Called whenever data in the present state needs to be saved to the underlying
        /// storage (e.g. database).  Anticipated usage is that the logic will call Common
        /// service classes like DiskHeader which allow us to specify data to be saved in 
        /// abstracted form (no SQL knowledge needed).  Our implementation of Save should then
        /// call the underlying datareader's Save() operation to commit the changes
        /// to database.
        /// </summary>
        public virtual void Save()
        {

        }
        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkName"/>
        /// </summary>
        public virtual UIState UiStateControlNetworkName
        {
            // Null means no state is given; setters discard their values.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkType"/>
        /// </summary>
        public virtual UIState UiStateControlNetworkType
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkModel"/>
        /// </summary>
        public virtual UIState UiStateControlNetworkModel
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.Ports"/>
        /// </summary>
        public virtual UIState UiStateControlPorts
        {
            // Ports and port speed have null defaults like the other controls; the default state
            // is where they become disabled.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.PortSpeed"/>
        /// </summary>
        public virtual UIState UiStateControlPortSpeed
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkSummaryImageMap"/>
        /// </summary>
        public virtual UIState UiStateControlNetworkSummaryInfo
        {
            get { return null; }
            set { }
        }
    }
}
