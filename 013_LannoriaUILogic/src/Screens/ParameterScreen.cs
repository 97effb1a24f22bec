/*
 * Edits the preference parameters of one design of the project, picked by name through
 * Params.ParentNodeid. Bind looks the design up, falls back to the first design when the name is
 * unknown, and hands the design's PreferencesParameters and description to the screen data.
 * LoadControls fills the drop-down and check-box fields, the calculate button and the title from
 * that data with their state rules, and SaveControls copies the fields back.
 * IsPreferenceScreenVisited tells whether the matching preference page for this design is recorded
 * among the visited pages.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Parameter;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ParameterScreen page: its controls are filled from the project through ParameterScreenData.
    /// </summary>
    [Serializable]
    public class ParameterScreen : UIScreen
    {
        /// <summary>
        /// All requests share this instance; data and state carry over, and Params is set anew on
        /// each getInstance.
        /// </summary>
        private static ParameterScreen instance = null;

        private ParameterScreenData data = new ParameterScreenData();
        private ParameterRootState state = new StateDefault();

        public UIControl ctrlddlCost = new UIControl();
        public UIControl ctrlddlPerformance = new UIControl();
        public UIControl ctrlddlCapacity = new UIControl();
        public UIControl ctrlddlManageability = new UIControl();
        public UIControl ctrlddlReliability = new UIControl();
        public UIControl ctrlddlScalability = new UIControl();
        public UIControl ctrlddlAvaialibilty = new UIControl();
        public UIControl ctrlddlMediaRetention = new UIControl();
        public UIControl ctrlchkHBA = new UIControl();
        public UIControl ctrlchkTapeAutomation = new UIControl();
        public UIControl ctrlchkBridge = new UIControl();
        public UIControl ctrlchkSwitch = new UIControl();
        public UIControl ctrlchkTapeDevice = new UIControl();
        public UIControl ctrltbCalculate = new UIControl();

        private ParameterScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ParameterScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ParameterScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// True once the preference page of this design has been shown.
        /// </summary>
        public bool IsPreferenceScreenVisited
        {
            // The key joins the Preferences node type and the design name with "$". These are the
            // same two values PreferenceScreen returns as PageType and PageID; for a design named
            // "Design 1" the key is "Preferences$Design 1".
            get { return Params.currentProject.Interviewer.VisitedUIPages.Contains(EnumCommData.NodeType.Preferences.ToString() + "$" + Params.ParentNodeid); }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Parameters.ToString(); }
        }

        protected override string PageID
        {
            // Here ParentNodeid holds a design name, not a GUID.
            get { return Params.ParentNodeid; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // FindByName is checked first, so the name indexer is used only for a name that
            // exists.
            Lannoria.Project.Design design = Params.currentProject.Designs.FindByName(Params.ParentNodeid).Count > 0 ? Params.currentProject.Designs[Params.ParentNodeid] : null;
            // Without a known design name the page shows the first design.
            if (design == null && Params.currentProject.Designs.Count > 0)
            {
                design = Params.currentProject.Designs[0];
                // Writing the chosen name back into Params makes PageID and
                // IsPreferenceScreenVisited refer to the design actually shown.
                Params.ParentNodeid = design.Name;
            }
            data.requirement = design.PreferencesParameters;
            data.strDesignDescription = design.Description;
        }

        protected override void LoadControls()
        {
            // Each field is paired with its own state entry from the default root state.
            ctrlddlCost.Load(data.datactrddlCost, state.UiStateControlCost);
            ctrlddlPerformance.Load(data.datactrddlPerformance, state.UiStateControlPerformance);
            ctrlddlCapacity.Load(data.datactrddlCapacity, state.UiStateControlCapacity);
            ctrlddlManageability.Load(data.datactrddlManageability, state.UiStateControlManageability);
            ctrlddlReliability.Load(data.datactrddlReliability, state.UiStateControlReliability);
            ctrlddlScalability.Load(data.datactrddlScalability, state.UiStateControlScalability);
            ctrlddlAvaialibilty.Load(data.datactrddlAvailability, state.UiStateControlAvailability);
            ctrlddlMediaRetention.Load(data.datactrddlMediaRetention, state.UiStateControlMediaRetention);
            ctrlchkHBA.Load(data.datactrchkHBA, state.UiStateControlHBA);
            ctrlchkTapeAutomation.Load(data.datactrchkTapeAutomation, state.UiStateControlTapeAutomation);
            ctrlchkBridge.Load(data.datactrchkBridge, state.UiStateControlBridge);
            ctrlchkSwitch.Load(data.datactrchkSwitch, state.UiStateControlSwitch);
            ctrlchkTapeDevice.Load(data.datactrchkTapeDevice, state.UiStateControlTapeDevice);
            // The calculate button and the title get no state object and are not saved back.
            ctrltbCalculate.Load(data.datactrbtnCalculate, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Each SaveControls copies all 13 drop-down and check-box fields back into data; the
            // button and the title are left out.
            data.datactrddlCost = ctrlddlCost.UiData;
            data.datactrddlPerformance = ctrlddlPerformance.UiData;
            data.datactrddlCapacity = ctrlddlCapacity.UiData;
            data.datactrddlManageability = ctrlddlManageability.UiData;
            data.datactrddlReliability = ctrlddlReliability.UiData;
            data.datactrddlScalability = ctrlddlScalability.UiData;
            data.datactrddlAvailability = ctrlddlAvaialibilty.UiData;
            data.datactrddlMediaRetention = ctrlddlMediaRetention.UiData;
            data.datactrchkHBA = ctrlchkHBA.UiData;
            data.datactrchkTapeAutomation = ctrlchkTapeAutomation.UiData;
            data.datactrchkBridge = ctrlchkBridge.UiData;
            data.datactrchkSwitch = ctrlchkSwitch.UiData;
            data.datactrchkTapeDevice = ctrlchkTapeDevice.UiData;
        }
    }
}
