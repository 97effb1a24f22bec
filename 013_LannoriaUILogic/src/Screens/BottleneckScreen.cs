using System;
using Lannoria.Engine.Analyzer;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Bottleneck;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The BottleneckScreen page: its controls are filled from the project through BottleneckScreenData.
    /// </summary>
    [Serializable]
    public class BottleneckScreen : UIScreen
    {
        private static BottleneckScreen instance = null;

        private BottleneckScreenData data = new BottleneckScreenData();
        private BottleneckRootState state = new StateDefault();

        public UIControl ctrllstBottleneckInfo = new UIControl();

        private BottleneckScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static BottleneckScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new BottleneckScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Bottleneck.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // The bottlenecks are the slowest links of the solution's data paths, which the
            // engine's simulation lays on a working copy of the solution.
            DataPathBottleNeckAnalyzer analyzer = new DataPathBottleNeckAnalyzer();
            analyzer.Execute(SimulatedSolution());
            data.Bottlenecks = analyzer.Bottlenecks;
        }

        protected override void LoadControls()
        {
            ctrllstBottleneckInfo.Load(data.datactrListBottleneckInfo, state.UiStateControlBottleneckInfo);
        }
    }
}
