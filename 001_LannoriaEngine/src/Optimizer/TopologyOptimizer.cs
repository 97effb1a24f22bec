/*
 * Optimizer whose Execute returns at once, leaving project and design unchanged.
 */
using Lannoria.Project;

namespace Lannoria.Engine.Optimizer
{
    public class TopologyOptimizer : Optimizer
    {
        public override void Execute(Lannoria.Project.Project project, Lannoria.Project.Design design)
        {
        }

    }
}
