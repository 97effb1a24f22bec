/*
 * Drives one engine run over a project and design. It simulates and analyzes the existing
 * equipment, lets the optimizers add candidate solutions to the design, then simulates and
 * analyzes each solution in turn. The same analyzer instances are reused for every network, always
 * called in the order Execute, Update, Print, so each network's analysis reaches its summary
 * before the next network starts. Progress and short messages go to the ProgressSubject while
 * details go to Trace. After the loop the design summary is updated, and the solutions are sorted,
 * renamed in order and trimmed.
 */
using System;

using Lannoria.Diagnostics;
using Lannoria.Engine.Optimizer;
using Lannoria.Engine.Analyzer;
using Lannoria.Network;
using Lannoria.Network.Simulator;
using Lannoria.Project;
using Lannoria.Common.Configuration;
using System.IO;
using Lannoria.Engine.Collection;
using Lannoria.Common.Observer;

namespace Lannoria.Engine
{
	public class DefaultEngine
	{
		Lannoria.Project.Project project;
		Lannoria.Project.Design design;

		/// <summary>
		/// Analyzers and optimizers live as long as the engine and are shared by every network
		/// processed in one Execute.
		/// </summary>
		AnalyzerArray analyzerArray = new AnalyzerArray();
		OptimizerArray optimizerArray = new OptimizerArray();
		ProgressSubject subject = new ProgressSubject();

		/// <summary>
		/// Passed to Trim only after the solutions have been graded and named.
		/// </summary>
		private static int SOLUTION_MAX_COUNT = 6;

		public DefaultEngine(Lannoria.Project.Project project, Lannoria.Project.Design design)
		{
			this.Project = project;
			this.Design = design;
		}

		public void Run()
		{
			Trace.Reset();

			// Execute is private and called only here, so all three flags are always true in
			// practice.
			this.Execute(this.Project, this.Design, true, true, true);

			Trace.Dump();
		}


		/// <summary>
		/// The existing equipment is simulated and analyzed whatever the flags say. Simulate and
		/// analyze govern only the per-solution steps. Because design.Solutions is cleared first,
		/// running with optimize false leaves the solution loop with nothing to process.
		/// </summary>
		private void Execute(Lannoria.Project.Project project, Lannoria.Project.Design design, bool simulate, bool analyze, bool optimize)
		{
			Trace.Separator(SeparatorType.Double);
			Trace.WriteLine("START : " + this.GetType().Name, TraceLevel.Info);

			this.Subject.NotifyShow();
			this.Subject.NotifyProgress(0);
			this.Subject.NotifyMessage("Initialize................");
			this.Subject.NotifyMessage("");

			// Initialize must come before Analyze, because it registers the analyzers that
			// Analyze, Update and PrintAnalysis iterate.
			this.Initialize();

			// Solutions from an earlier run are dropped, so grading and naming see only what this
			// run's optimizers produce.
			design.Solutions.Clear();

			Trace.NewLine();
			Trace.NewLine();
			Trace.Separator(SeparatorType.Aesterik);
			Trace.WriteLine("\t\tEQUIPMENT " + this.GetType().Name, TraceLevel.Info);
			Trace.Separator(SeparatorType.Aesterik);

			// The existing equipment is the baseline: its summary receives the analyzer updates
			// and is printed before any solution is handled.
			Lannoria.Network.Network net = this.Simulate(project.Equipment);
			this.Subject.NotifyMessage("Equipment");
			this.Subject.NotifyMessage("\tSimulate");
			this.Subject.NotifyMessage("\tAnalyze");
			this.Subject.NotifyMessage("");

			this.Analyze(net);
			this.Update(project.Equipment.Summary);
			Trace.WriteLine("EXISTING EQUIPMENT : Analyzed and Simulated : " + this.GetType().Name, TraceLevel.Info);
			this.PrintAnalysis();

			if(optimize)
			{
				this.Subject.NotifyMessage("Optimization - Generating Solutions.");
				this.Optimize(project, design);
				this.Subject.NotifyMessage("\t[" + design.Solutions.Count + "] generated.");
				Trace.WriteLine("Optimized - Total Solutions Generated : " + design.Solutions.Count + " " + this.GetType().Name, TraceLevel.Info);
			}

			this.Subject.NotifyMessage("");

			// Progress is incremented before each report, so with 4 solutions the bar reads 25,
			// 50, 75 and 100. With no solutions the loop body never runs, so the zero divisor is
			// never used.
			float bar = design.Solutions.Count;
			float progress = 0;
			foreach(Solution solution in design.Solutions)
			{
				progress++;

				Trace.NewLine();
				Trace.NewLine();
				Trace.Separator(SeparatorType.Aesterik);
				Trace.WriteLine("\t\tSOLUTION [" + solution.Name + "], " + this.GetType().Name, TraceLevel.Info);
				Trace.Separator(SeparatorType.Aesterik);

				System.Console.WriteLine("----------------------------------------------------------------");
				System.Console.WriteLine("\t\tSOLUTION [" + solution.Name + "], " + this.GetType().Name, TraceLevel.Info);
				System.Console.WriteLine("----------------------------------------------------------------");

				this.Subject.NotifyMessage(solution.Description);
				this.Subject.NotifyMessage("\tSimulation");
				this.Subject.NotifyProgress((int)((progress/bar)* 100f));
				if(simulate)
				{
					// The analyzers see the simulator's working copy, while Update below still
					// writes to the solution's own Summary.
					net = this.Simulate(solution);
				}
				else
				{
					// With simulation disabled, the analyzers run on the solution itself.
					net = solution;
					Trace.WriteLine("\t\t\t\tSimulation Disabled. ", TraceLevel.Info);
				}

				if(analyze)
				{
					this.Subject.NotifyMessage("\tAnalysis");
					this.Analyze(net);
					this.Update(solution.Summary);
					this.PrintAnalysis();
				}
				else
				{
					Trace.WriteLine("\t\t\t\tAnalysis Disabled. ", TraceLevel.Info);
				}
			}
      
			this.Subject.NotifyMessage("");
			this.Subject.NotifyMessage("Grading Solutions ..........");
      
			// The design summary is updated before sorting and before each RelevancyPercentage is
			// read for the messages below.
			design.Summary.Update();
			// A failing sort is logged, and the run continues with the solutions in their current
			// order.
			try
			{
				design.Solutions.Sort();
			}
			catch(Exception ex){    Trace.WriteLine(ex.Message);  Trace.WriteLine(ex.StackTrace); }

			// Names are assigned after sorting, so "Solution 0" is the first in sorted order. The
			// "###.##" format rounds to two decimals, so 87.456 prints as 87.46, while zero prints
			// as an empty string before the % sign.
			int index = 0;
			foreach(Solution body in design.Solutions)
			{
				body.Name        = "Solution " + index++;
				this.Subject.NotifyMessage(body.Name + " " + body.Summary.RelevancyPercentage.ToString("###.##") + "%");
			}

			this.Subject.NotifyMessage("");
			this.Subject.NotifyMessage("Finished Engine Run..........");
      
			// Trim receives SOLUTION_MAX_COUNT (6) after naming, so the listing traced below shows
			// only what Trim leaves.
			design.Solutions.Trim(SOLUTION_MAX_COUNT);

			Trace.WriteLine("");
			Trace.WriteLine("");
			Trace.WriteLine("*********************************************************", TraceLevel.Info);
			foreach(Solution body in design.Solutions)
			{
				Trace.WriteLine(body.Name, TraceLevel.Info);
				Trace.WriteLine("Description " + body.Description, TraceLevel.Info);
				Trace.WriteLine("Relevance "           + body.Summary.Relevance, TraceLevel.Info);
				Trace.WriteLine("Relevance % "           + body.Summary.RelevancyPercentage, TraceLevel.Info);
				Trace.WriteLine("Price $"           + body.Summary.Price, TraceLevel.Info);
				Trace.WriteLine("Drives "           + body.Summary.DriveCount, TraceLevel.Info);
				Trace.WriteLine("Tapes  "           + body.Summary.TapeDriveCount, TraceLevel.Info);
				Trace.WriteLine(".....................................................", TraceLevel.Info);
			}
			Trace.WriteLine("*********************************************************", TraceLevel.Info);
			Trace.WriteLine("");
			Trace.WriteLine("");
		}

		/// <summary>
		/// Each call appends fourteen analyzers to the shared array, and they run in this insertion
		/// order in every later pass.
		/// </summary>
		public virtual void Initialize()
		{
			Trace.WriteLine("Initialze Start : " + this.GetType().Name, TraceLevel.Info);
            
			this.Analyzers.Add(new Lannoria.Engine.Analyzer.TestAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.CostAnalyzer());
			this.Analyzers.Add(new Lannoria.Engine.Analyzer.AffinityAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.DataPathBottleNeckAnalyzer());
			this.Analyzers.Add(new Lannoria.Engine.Analyzer.ConnectorBottleNeckAnalyzer());
			this.Analyzers.Add(new Lannoria.Engine.Analyzer.NetworkBottleNeckAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.BackupWindowAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.NearlineStorageAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.SecondaryStorageAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.BackupSizeAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.MediaRetentionAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.QualificationAnalyzer());
			this.Analyzers.Add(new Lannoria.Engine.Analyzer.ProductCountAnalyzer());
            this.Analyzers.Add(new Lannoria.Engine.Analyzer.ReliabilityAnalyzer());

			this.CleanTraceDirectory();

			Trace.WriteLine("Initialze Successful : " + this.GetType().Name, TraceLevel.Info);
		}

		/// <summary>
		/// Builds a Simulator folder path under the configured temp path. A missing folder is
		/// created; otherwise each file directly inside it is deleted, and subfolders are left as
		/// they are.
		/// </summary>
		private void CleanTraceDirectory()
		{
			string traceDirectoryName = ConfigManager.Instance().TempPath.FullName + @"\Simulator\";
			if(!Directory.Exists(traceDirectoryName))
			{
				Directory.CreateDirectory(traceDirectoryName);
			}
			else
			{
				string[] files = Directory.GetFiles(traceDirectoryName, "*.*");
				foreach(string file in files)
				{
					FileInfo obj = new FileInfo(file);
					obj.Delete();
				}
			}
			Trace.WriteLine("Trace directory cleaned : " + this.GetType().Name, TraceLevel.Info);
		}

		/// <summary>
		/// An exception from the simulator is logged, and WorkingCopy is still returned in whatever
		/// state the simulator left it.
		/// </summary>
		public Lannoria.Network.Network Simulate(Lannoria.Network.Network network)
		{
			Lannoria.Network.Simulator.Simulator sim = new Lannoria.Network.Simulator.Simulator(network);
			try
			{
				sim.Execute();
			}
			catch(Exception e)
			{
				Trace.WriteLine(this.GetType().Name, TraceLevel.Error);
				Trace.WriteLine(e.Message, TraceLevel.Error);
				Trace.WriteLine(e.StackTrace, TraceLevel.Error);
			}
			return sim.WorkingCopy;
		}

		public Lannoria.Engine.Collection.AnalyzerArray Analyzers
		{
			get
			{
				return this.analyzerArray;
			}
		}

		public Lannoria.Engine.Collection.OptimizerArray Optimizers
		{
			get
			{
				return this.optimizerArray;
			}
		}

		public Lannoria.Project.Project Project
		{
			get
			{
				return this.project;
			}
			set
			{
				this.project = value;
			}
		}

		public Lannoria.Project.Design Design
		{
			get
			{
				return this.design;
			}
			set
			{
				this.design = value;
			}
		}

		public ProgressSubject Subject
		{
			get
			{
				return this.subject;
			}
		}


		/// <summary>
		/// Each analyzer runs in its own try block, so one failure is logged and the remaining
		/// analyzers still run.
		/// </summary>
		private void Analyze(Lannoria.Network.Network network)
		{
			foreach(IAnalyzer analyzer in this.Analyzers)
			{
				try
				{
					analyzer.Execute(network);
				}
				catch(Exception e)
				{
					Trace.WriteLine(this.GetType().Name, TraceLevel.Error);
					Trace.WriteLine(e.Message            , TraceLevel.Error);
					Trace.WriteLine(e.StackTrace         , TraceLevel.Error);
				}
			}
		}

		/// <summary>
		/// Unlike Analyze, this loop has no try block, so an exception from any analyzer's Update
		/// propagates out of Execute.
		/// </summary>
		private void Update(Lannoria.Network.SummaryNetwork netSummary)
		{
			foreach(IAnalyzer analyzer in this.Analyzers)
			{
				analyzer.Update(netSummary);
			}
		}


		/// <summary>
		/// Optimizers run in array order on the same design; a failing one is logged and the rest
		/// still run.
		/// </summary>
		private void Optimize(Lannoria.Project.Project project, Lannoria.Project.Design design)
		{
			foreach(Optimizer.Optimizer optimizer in this.Optimizers)
			{
				try
				{
					optimizer.Execute(project, design);
				}
				catch(Exception e)
				{
					Trace.WriteLine(this.GetType().Name, TraceLevel.Error);
					Trace.WriteLine(e.Message            , TraceLevel.Error);
					Trace.WriteLine(e.StackTrace         , TraceLevel.Error);
				}
			}
		}

		private void PrintAnalysis()
		{
			foreach(IAnalyzer analyzer in this.Analyzers)
			{
				analyzer.Print();
			}
		}
	}
}
