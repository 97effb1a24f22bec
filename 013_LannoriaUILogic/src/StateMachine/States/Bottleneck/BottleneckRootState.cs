/*
 * Base for the bottleneck screen's UI state: Load and Save are empty, and the single info-control
 * property returns null and ignores assignments.
 */
using Lannoria.UILogic.Screens.Control.UIState;



namespace Lannoria.UILogic.StateMachine.States.Bottleneck
{
    public class BottleneckRootState
    {
        public BottleneckRootState()
        {
        }
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }


        public virtual UIState UiStateControlBottleneckInfo
        {
            get { return null; }
            set { }
        }
    }
}
