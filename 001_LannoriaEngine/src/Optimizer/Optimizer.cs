/*
 * Base for steps that act on a project and one of its designs. Print frames the output of the
 * overridable OnPrint between dashed separators, naming the concrete type in the opening frame.
 * OnPrint does nothing unless a subclass overrides it.
 */
using Lannoria.Diagnostics;
using Lannoria.Project;
using Lannoria.Network;

namespace Lannoria.Engine.Optimizer
{
	/// <summary>
	/// Summary description for Optimizer.
	/// </summary>
	public abstract class Optimizer
	{
        public abstract void Execute(Project.Project project, Project.Design design);

        public void Print()
        {
            OnPrePrint();
            OnPrint();
            OnPostPrint();
        }

        public void OnPrePrint()
        {
            Trace.Separator(SeparatorType.Dashed);
            Trace.WriteLine(this.GetType().ToString(), Diagnostics.TraceLevel.Verbose);            
            Trace.Separator(SeparatorType.Dashed);
        }

        public virtual void OnPrint()
        {
        }

        public void OnPostPrint()
        {
            Trace.Separator(SeparatorType.Dashed);
        }
    }
}
