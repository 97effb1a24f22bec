/*
 * Builds an engine that runs the default engine's setup and then registers four storage optimizers
 * (internal tape, external tape drive, autoloader, automation) in that order.
 */
using Lannoria.Project;
using Lannoria.Engine.Optimizer;
using Lannoria.Product;
using Lannoria.Engine.Optimizer.Storage.TapeDrive;
using Lannoria.Engine.Optimizer.Storage.Autoloader;
using Lannoria.Engine.Optimizer.Storage.Automation;

namespace Lannoria.Engine
{
    public class NearlineStorageEngine : DefaultEngine
    {
        public NearlineStorageEngine(Lannoria.Project.Project project, Lannoria.Project.Design design) : base(project, design)
        {
        }

        public override void Initialize()
        {
            // Runs first, so the optimizers below are added after any that the base setup puts in
            // Optimizers.
            base.Initialize();

            //setup optimizers
            Optimizers.Add(new Lannoria.Engine.Optimizer.Storage.TapeDrive.InternalTapeOptimizer());
            Optimizers.Add(new Lannoria.Engine.Optimizer.Storage.TapeDrive.ExternalTapeDriveOptimizer());
            Optimizers.Add(new Lannoria.Engine.Optimizer.Storage.Autoloader.AutoloaderOptimizer());
            Optimizers.Add(new Lannoria.Engine.Optimizer.Storage.Automation.AutomationOptimizer());

        }
    }
}
