using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.InternalDiskDetails
{
    /// <summary>
    /// Base state for the internal disk details screen. Every control state defaults to null and
    /// every setter discards its value, so a subclass must override a getter for that control to
    /// get any state at all.
    /// </summary>
    [Serializable]
    public class InternalDiskDetailsRootState
    {
        /// <summary>
        /// No fields to set up; a subclass carries any state it needs.
        /// </summary>
        public InternalDiskDetailsRootState()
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
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.VolumeName"/>
        /// </summary>
        public virtual UIState UiStateControlVolName
        {
            // Null means this state gives no opinion for the volume name control; callers must
            // handle null.
            get { return null; }
            // Assignments are ignored here and in the default state, so a control state cannot be
            // pushed in from outside.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.DriveCapacity"/>
        /// </summary>
        public virtual UIState UiStateControlDriveCapacity
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.DiskConfiguration"/>
        /// </summary>
        public virtual UIState UiStateControlDiskConfig
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.GlobalAnnualGrowth"/>
        /// </summary>
        public virtual UIState UiStateControlGblAnnGrowth
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.Workload"/>
        /// </summary>
        public virtual UIState UiStateControlWorkload
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.DiskSharing"/>
        /// </summary>
        public virtual UIState UiStateControlDiskSharing
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskUserControl.ReMigPercentDiskBw"/>
        /// </summary>
        public virtual UIState UiStateControlRmtUsrPrcntDiskBw
        {
            // Same null default as the other controls on this screen.
            get { return null; }
            set { }
        }

    }
}
