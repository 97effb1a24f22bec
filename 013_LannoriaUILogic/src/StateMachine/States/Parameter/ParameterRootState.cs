using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Parameter
{
    /// <summary>
    /// Base state for the parameter screen. All thirteen control states are null and ignore
    /// assignments unless a subclass overrides them.
    /// </summary>
    [Serializable]
    public class ParameterRootState
    {
         /// <summary>
        /// Constructor for RootState
        /// </summary>
        public ParameterRootState()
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
        /// Get/Set for UiState of <see cref="ParameterUserControl.Cost"/> 
        /// </summary>
        public virtual UIState UiStateControlCost
        {
            // Null means this state gives no opinion for the cost control; callers must handle
            // null.
            get { return null; }
            // Assignments are ignored here and in the default state.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Performance"/> 
        /// </summary>
        public virtual UIState UiStateControlPerformance
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Capacity"/> 
        /// </summary>
        public virtual UIState UiStateControlCapacity
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Manageability"/> 
        /// </summary>
        public virtual UIState UiStateControlManageability
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Reliability"/> 
        /// </summary>
        public virtual UIState UiStateControlReliability
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Scalability"/> 
        /// </summary>
        public virtual UIState UiStateControlScalability
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Availability"/> 
        /// </summary>
        public virtual UIState UiStateControlAvailability
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.MediaRetention"/> 
        /// </summary>
        public virtual UIState UiStateControlMediaRetention
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.HBA"/> 
        /// </summary>
        public virtual UIState UiStateControlHBA
        {
            // HBA, tape automation, bridge, switch and tape device have null defaults like the
            // weighting controls above.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.TapeAutomation"/> 
        /// </summary>
        public virtual UIState UiStateControlTapeAutomation
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Bridge"/> 
        /// </summary>
        public virtual UIState UiStateControlBridge
        {
            // The default state disables bridge; here it is null like the rest.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Switch"/> 
        /// </summary>
        public virtual UIState UiStateControlSwitch
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.TapeDevice"/> 
        /// </summary>
        public virtual UIState UiStateControlTapeDevice
        {
            get { return null; }
            set { }
        }

    }
}
