using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.InternalDiskDetails
{
    /// <summary>
    /// Default state for internal disk details: every control on the screen reports ENABLED.
    /// </summary>
    [Serializable]
    public class StateDefault : InternalDiskDetailsRootState
    {
        /// <summary>
        /// One shared instance backs every getter in this class, so each read overwrites the same
        /// object. A caller that keeps the returned reference sees whatever state the last getter
        /// set.
        /// </summary>
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.VolumeName"/>
        /// </summary>
        public override UIState UiStateControlVolName
        {
            get
            {
                // Set on every read rather than once, because another getter may have changed the
                // shared instance since.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            // Writes are dropped; the getter always answers ENABLED.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.DriveCapacity"/>
        /// </summary>
        public override UIState UiStateControlDriveCapacity
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.DiskConfiguration"/>
        /// </summary>
        public override UIState UiStateControlDiskConfig
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.GlobalAnnualGrowth"/>
        /// </summary>
        public override UIState UiStateControlGblAnnGrowth
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.Workload"/>
        /// </summary>
        public override UIState UiStateControlWorkload
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.DiskSharing"/>
        /// </summary>
        public override UIState UiStateControlDiskSharing
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.ReMigPercentDiskBw"/>
        /// </summary>
        public override UIState UiStateControlRmtUsrPrcntDiskBw
        {
            get 
            {
                // Enabled like the rest of the screen.
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }
    }
}
