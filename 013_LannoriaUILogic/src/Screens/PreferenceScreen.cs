/*
 * Edits the tape and protection preferences of one design, chosen by name through
 * Params.ParentNodeid, using the same design lookup and fallback as the parameter page. Bind hands
 * the design's PreferencesParameters and description to the screen data. LoadControls fills the
 * tape format boxes, the region, the unattended device and cartridge fields, the software lists,
 * the button and the title. SaveControls copies the entry fields back. PageType and PageID
 * identify this page by "Preferences" plus the design name.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Preference;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The PreferenceScreen page: its controls are filled from the project through PreferenceScreenData.
    /// </summary>
    [Serializable]
    public class PreferenceScreen : UIScreen
    {
        /// <summary>
        /// One instance serves all requests, so data and state survive between them.
        /// </summary>
        private static PreferenceScreen instance = null;

        private PreferenceScreenData data = new PreferenceScreenData();
        private PreferenceRootState state = new StateDefault();

        public UIControl ctrlchkLTO = new UIControl();
        public UIControl ctrlchkSDLT = new UIControl();
        public UIControl ctrlchkDLT = new UIControl();
        public UIControl ctrlchkDAT = new UIControl();
        public UIControl ctrlddlRegion = new UIControl();
        public UIControl ctrlchkUnAttendedtapeDev = new UIControl();
        public UIControl ctrltxtMaxCartridgePerDrive = new UIControl();
        public UIControl ctrlddlDataProtectionSW = new UIControl();
        public UIControl ctrlddlSolnQualBasedonISV = new UIControl();
        public UIControl ctrltbCalculate = new UIControl();

        private PreferenceScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static PreferenceScreen getInstance(Parameters Params)
        {
            // The instance is created on the first request only; later calls reuse it.
            if (instance == null)
            {
                instance = new PreferenceScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Preferences.ToString(); }
        }

        protected override string PageID
        {
            // This is a design name, not a GUID; the parameter page builds its visited key from
            // the same type and this value.
            get { return Params.ParentNodeid; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // The name indexer is used only after FindByName has found the name.
            Lannoria.Project.Design design = Params.currentProject.Designs.FindByName(Params.ParentNodeid).Count > 0 ? Params.currentProject.Designs[Params.ParentNodeid] : null;
            // Without a known design name the page shows the first design.
            if (design == null && Params.currentProject.Designs.Count > 0)
            {
                design = Params.currentProject.Designs[0];
                // Params now carries the name of the design shown, so PageID matches it.
                Params.ParentNodeid = design.Name;
            }
            data.requirement = design.PreferencesParameters;
            data.strDesignDescription = design.Description;
        }

        protected override void LoadControls()
        {
            ctrlchkLTO.Load(data.datactrchkLTO, state.UiStateControlLTO);
            ctrlchkSDLT.Load(data.datactrchkSDLT, state.UiStateControlSDLT);
            ctrlchkDLT.Load(data.datactrchkDLT, state.UiStateControlDLT);
            ctrlchkDAT.Load(data.datactrchkDAT, state.UiStateControlDAT);
            ctrlddlRegion.Load(data.datactrddlRegion, state.UiStateControlRegion);
            ctrlchkUnAttendedtapeDev.Load(data.datactrchkUnattendedTapeDev, state.UiStateControlUnattendedTapeDev);
            // LoadControls and SaveControls both use datactrchkMAXCartridgesperDrive for this text
            // field, so the two must be changed together.
            ctrltxtMaxCartridgePerDrive.Load(data.datactrchkMAXCartridgesperDrive, state.UiStateControlMaxCartridgePerDrive);
            ctrlddlDataProtectionSW.Load(data.datactrddlDateProtectionSW, state.UiStateControlDataProtectionSW);
            ctrlddlSolnQualBasedonISV.Load(data.datactrddlSolunBasedonISV, state.UiStateControlSolnQualBasedonISV);
            // The button and the title are loaded without state and are not saved.
            ctrltbCalculate.Load(data.datactrbtnCalculate, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // All nine entry fields are written back; the button and the title are not.
            data.datactrchkLTO = ctrlchkLTO.UiData;
            data.datactrchkSDLT = ctrlchkSDLT.UiData;
            data.datactrchkDLT = ctrlchkDLT.UiData;
            data.datactrchkDAT = ctrlchkDAT.UiData;
            data.datactrddlRegion = ctrlddlRegion.UiData;
            data.datactrchkUnattendedTapeDev = ctrlchkUnAttendedtapeDev.UiData;
            data.datactrchkMAXCartridgesperDrive = ctrltxtMaxCartridgePerDrive.UiData;
            data.datactrddlDateProtectionSW = ctrlddlDataProtectionSW.UiData;
            data.datactrddlSolunBasedonISV = ctrlddlSolnQualBasedonISV.UiData;
        }
    }
}
