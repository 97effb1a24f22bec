/*
 * Registers a fixed set of named trace views on a Trace, each listing the code locations it
 * covers.
 */
#region Using Directives

using System.Diagnostics;

using Lannoria.Diagnostics;

#endregion Using Directives

namespace Lannoria.Diagnostics {
	internal class PerspectiveSetup {
		#region Public Methods

		/// <summary>
		/// Creates each view with add set to true, so each one is stored in trace.Views as soon as
		/// it is made, in the order written. The variable view is reused, so each Items.Add call
		/// applies to the most recently created view. Entries are either one pattern string or a
		/// namespace, type and method triple, passed to view.Items as given. Several views repeat
		/// the same entry, such as DefaultEngine.Execute.
		/// </summary>
		internal static void Execute(Trace trace)
		{
			View view;
			view = trace.Views.Create("All", true);
			view.Items.Add(".*");

			view = trace.Views.Create("UILogic", true);
			view.Items.Add("UILogic.*");

			view = trace.Views.Create("Network", true);
			view.Items.Add("Lannoria.Network", "Simulator", "*");
			view.Items.Add("Lannoria.Network.Node", "*", "*");
			view.Items.Add("Lannoria.Engine.*");

			view = trace.Views.Create("Product", true);
			view.Items.Add("Lannoria.Product.*");

			view = trace.Views.Create("Engine", true);
			view.Items.Add("Lannoria.Engine.*");

			view = trace.Views.Create("Optimizer", true);
			view.Items.Add("Lannoria.Engine.Optimizer.*");
			view.Items.Add("Lannoria.Engine", "DefaultEngine", "Execute");

			view = trace.Views.Create("Qualification", true);
			view.Items.Add("Lannoria.Engine", "DefaultEngine", "Execute");
			view.Items.Add("Lannoria.Qualification.*");

            view = trace.Views.Create("MediaRetention", true);
            view.Items.Add("Lannoria.Common.Policy.*");
            view.Items.Add("Lannoria.Network", "Simulator", "*");
            view.Items.Add("Lannoria.Network.Node.Application.ISV.*");
            view.Items.Add("Lannoria.Engine", "DefaultEngine", "Execute");

            view = trace.Views.Create("ISV", true);
            view.Items.Add("Lannoria.Engine", "DefaultEngine", "Execute");
            view.Items.Add("Lannoria.Network", "Simulator", "Execute");
            view.Items.Add("Lannoria.Network.Node.Application.ISV.*");

            view = trace.Views.Create("AnalyzerQualification", true);
            view.Items.Add("Lannoria.Engine", "DefaultEngine", "Execute");
            view.Items.Add("Lannoria.Engine.Analyzer", "QualificationAnalyzer", "*");
            view.Items.Add("Lannoria.Network", "Simulator", "Execute");

            view = trace.Views.Create("Behavior", true);
            view.Items.Add("Lannoria.Engine", "DefaultEngine", "Execute");
            view.Items.Add("Lannoria.Network", "Simulator", "Execute");
            view.Items.Add("Lannoria.Network.Behavior", "SinglePointBehavior", "*");
            view.Items.Add("Lannoria.Network.Behavior", "PassthroughBehavior", "*");
        }
        #endregion Public Methods
	}
}
