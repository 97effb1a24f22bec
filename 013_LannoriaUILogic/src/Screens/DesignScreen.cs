/*
 * Runs the design page of a project. getInstance hands out a single shared screen carrying the
 * latest Parameters; Bind picks the design to show by name from Params.NodeID and keeps its
 * preference parameters; LoadControls fills nine controls plus the title from DesignScreenData
 * with states from StateDefault, and SaveControls takes their values back.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Design;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The DesignScreen page: its controls are filled from the project through DesignScreenData.
    /// </summary>
    [Serializable]
    public class DesignScreen : UIScreen
    {
        private static DesignScreen instance = null;

        /// <summary>
        /// Held by the single instance, so DesignScreenData keeps its values between requests until
        /// Bind or SaveControls overwrite them.
        /// </summary>
        private DesignScreenData data = new DesignScreenData();
        private DesignRootState state = new StateDefault();

        public UIControl ctrllblCost = new UIControl();
        public UIControl ctrllblPerformance = new UIControl();
        public UIControl ctrllblCapacity = new UIControl();
        public UIControl ctrllblManageability = new UIControl();
        public UIControl ctrllblReliability = new UIControl();
        public UIControl ctrllblScalability = new UIControl();
        public UIControl ctrllblAvaialibilty = new UIControl();
        public UIControl ctrllblMediaRetention = new UIControl();
        public UIControl ctrllstDesignInfoList = new UIControl();

        private DesignScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static DesignScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new DesignScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            // PageType names the Design node type while PageID is the design name, so the two
            // together identify the page.
            get { return EnumCommData.NodeType.Design.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // NodeID is a design name here, not a GUID as on the customize page; the name indexer
            // is used only after FindByName returns at least one match.
            Lannoria.Project.Design design = Params.currentProject.Designs.FindByName(Params.NodeID).Count > 0 ? Params.currentProject.Designs[Params.NodeID] : null;
            // Without a known design name the page shows the first design.
            if (design == null && Params.currentProject.Designs.Count > 0)
            {
                design = Params.currentProject.Designs[0];
                // Writing the shown design's name back makes PageID match the page; with an
                // unknown NodeID "X" and designs A and B, design A is shown and NodeID becomes
                // "A".
                Params.NodeID = design.Name;
            }
            data.dsgn = design;
            // If the project has no designs, design is still null here and reading
            // PreferencesParameters throws NullReferenceException.
            data.requirement = design.PreferencesParameters;
        }

        protected override void LoadControls()
        {
            ctrllblCost.Load(data.datactrlblCost, state.UiStateControlCost);
            ctrllblPerformance.Load(data.datactrlblPerformance, state.UiStateControlPerformance);
            ctrllblCapacity.Load(data.datactrlblCapacity, state.UiStateControlCapacity);
            ctrllblManageability.Load(data.datactrlblManagebiality, state.UiStateControlManageability);
            ctrllblReliability.Load(data.datactrlblReliability, state.UiStateControlReliability);
            ctrllblScalability.Load(data.datactrlblScalability, state.UiStateControlScalability);
            ctrllblAvaialibilty.Load(data.datactrlblAvailability, state.UiStateControlAvailability);
            ctrllblMediaRetention.Load(data.datactrlblMediaRetention, state.UiStateControlMediaRetention);
            ctrllstDesignInfoList.Load(data.datactrListDesignInfo, state.UiStateControlDesignInfo);
            // The inherited title control loads without a state object and is not saved back.
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Stores the controls' UIData objects by reference, so data and the controls share
            // them afterwards.
            data.datactrlblCost = ctrllblCost.UiData;
            data.datactrlblPerformance = ctrllblPerformance.UiData;
            data.datactrlblCapacity = ctrllblCapacity.UiData;
            data.datactrlblManagebiality = ctrllblManageability.UiData;
            data.datactrlblReliability = ctrllblReliability.UiData;
            data.datactrlblScalability = ctrllblScalability.UiData;
            data.datactrlblAvailability = ctrllblAvaialibilty.UiData;
            data.datactrlblMediaRetention = ctrllblMediaRetention.UiData;
            data.datactrListDesignInfo = ctrllstDesignInfoList.UiData;
        }
    }
}
