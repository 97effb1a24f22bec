using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;


namespace Lannoria.UILogic.StateMachine.States.Preference
{
    /// <summary>
    /// Base state for the preference screen: tape families, region, unattended device, cartridges,
    /// software and ISV qualification. Each control state is null unless overridden.
    /// </summary>
    [Serializable]
    public class PreferenceRootState
    {
        public PreferenceRootState()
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
        /// Get/Set for UiState of <see cref="PreferenceUserControl.LTO"/>
        /// </summary>
        public virtual UIState UiStateControlLTO
        {
            // Null means no state is given for the LTO control; setters discard values.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.SDLT"/>
        /// </summary>
        public virtual UIState UiStateControlSDLT
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.DLT"/>
        /// </summary>
        public virtual UIState UiStateControlDLT
        {
            get { return null; }
            set { }
        }


        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.DAT"/>
        /// </summary>
        public virtual UIState UiStateControlDAT
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.Region"/>
        /// </summary>
        public virtual UIState UiStateControlRegion
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.UnattendedTapeDev"/>
        /// </summary>
        public virtual UIState UiStateControlUnattendedTapeDev
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.MaxCartridgePerDrive"/>
        /// </summary>
        public virtual UIState UiStateControlMaxCartridgePerDrive
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.DataProtectionSW"/>
        /// </summary>
        public virtual UIState UiStateControlDataProtectionSW
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.SolnQualBasedonISV"/>
        /// </summary>
        public virtual UIState UiStateControlSolnQualBasedonISV
        {
            // Same null default as the other preference controls.
            get { return null; }
            set { }
        }


    }
}
