/*
 * Holds one design of a Project: its name, description, time settings, dates, preferences,
 * constraints and the list of solutions built for it. The constructor gives the solution list and
 * the nested summary a back-reference to the design and stamps the creation and modification
 * times. The nested Summary_ scans the summary of each solution to keep design-wide extremes of
 * backup window, reliability, price, nearline capacity and relevance. SummarySolution divides by
 * these maxima when it grades a solution, so Update must run before relevance values are trusted.
 */
namespace Lannoria.Project {
  using System;
  using Lannoria.Common.Quantity;
  using Lannoria.Common.Quantity.Complex;
  using Lannoria.Project.Collection;
[Serializable()]		
	public class Design {
		private string name;
		private Project project;
		private string description;
		private TimeSpan simulationTimeLength;
		private TimeSpan suppliesPeriod;
		private DateTime dateCreated;
		private DateTime dateModified;
		private DateTime dateAccessed;
		private PreferencesParameters preferencesParameters;
		private ConstraintMap constraints;
		private SolutionList solutionList;
		private Summary_ summary;
		
		/// <summary>
		/// The solution list and summary are handed this instance as their owner. Creation and
		/// modification times come from two separate DateTime.Now reads, so they can differ
		/// slightly, and DateAccessed keeps DateTime's default value until a caller sets it.
		/// </summary>
		public Design(string name, Project project)
		{
			this.name = name;
			this.project = project;
			preferencesParameters = new PreferencesParameters();
			constraints = new ConstraintMap();
			solutionList = new SolutionList(this);
			summary = new Summary_(this);
			dateModified = DateTime.Now;
			dateCreated = DateTime.Now;
		}
		
		#region Properties
		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		public Project Project
		{
			get { return project; }
		}
		public string Description
		{
			get { return description; }
			set { description = value; }
		}
		public TimeSpan SimulationTimeLength
		{
			get { return simulationTimeLength; }
			set { simulationTimeLength = value; }
		}
		public TimeSpan SuppliesPeriod
		{
			get { return suppliesPeriod; }
			set { suppliesPeriod = value; }
		}
		public DateTime DateCreate
		{
			get { return dateCreated; }
			set { dateCreated = value; }
		}
		public DateTime DateModified
		{
			get { return dateModified; }
			set { dateModified = value; }
		}
		public DateTime DateAccessed
		{
			get { return dateAccessed; }
			set { dateAccessed = value; }
		}
		public PreferencesParameters PreferencesParameters
		{
			get { return preferencesParameters; }
		}
		public ConstraintMap Constraints
		{
			get { return constraints; }
		}
		public SolutionList Solutions
		{
			get { return solutionList; }
		}
  
	  /// <summary>
	  /// The setter can swap in a Summary_ whose Design points to another design, and Update then
	  /// scans that design's solutions instead of this one's.
	  /// </summary>
	  public Summary_ Summary
	  {
	    get { return summary; }
	    set { summary = value; }
	  }
		
		#endregion
		

		/// <summary>
		/// Design-wide extremes over all solutions, used as the denominators when each solution
		/// grades itself.
		/// </summary>
		[Serializable]
		public class Summary_
		{
			private Design design;
			
		  internal Summary_(Design d)
		  {
		    design = d;
		  }
		  
		  public Design Design
		  {
		    get {return design;}
		    set { design = value; }
      }
      
      /// <summary>
      /// The min fields start at double.MaxValue and the max fields at 0 or -double.MaxValue.
      /// Nothing here resets them, so each call folds the current solutions into whatever extremes
      /// earlier calls left. With no solutions the starting values remain, so PriceMax stays 0, for
      /// example.
      /// </summary>
      public void Update()
      {
        foreach (Solution sol in Design.Solutions)
        {
          BackupWindowMaxMax = Math.Max(sol.Summary.BackupWindowMax, BackupWindowMaxMax);
          BackupWindowMaxMin = Math.Min(sol.Summary.BackupWindowMax, BackupWindowMaxMin);

          // The reliability extremes are kept by overwriting the normalized MTBF inside the
          // existing Reliability objects rather than by replacing those objects.
          ReliabilityMax.MTBF.Normalized = Math.Max(sol.Summary.Reliability.MTBF.Normalized, ReliabilityMax.MTBF.Normalized);
          ReliabilityMin.MTBF.Normalized = Math.Min(sol.Summary.Reliability.MTBF.Normalized, ReliabilityMin.MTBF.Normalized);

          PriceMax = Math.Max((double)sol.Summary.Price, PriceMax);
          PriceMin = Math.Min((double)sol.Summary.Price, PriceMin);
          
          
          NearlineUsedMaximum.Normalized = Math.Max((sol.Summary.NearlineUsed.Normalized), NearlineUsedMaximum.Normalized);
          NearlineUsedMinumum.Normalized = Math.Min((sol.Summary.NearlineUsed.Normalized), NearlineUsedMinumum.Normalized);
          
          NearlineTotalMaximum.Normalized = Math.Max((sol.Summary.NearlineMax.Normalized), NearlineTotalMaximum.Normalized);
          NearlineTotalMinumum.Normalized = Math.Min((sol.Summary.NearlineMax.Normalized), NearlineTotalMinumum.Normalized);
        }
        // Relevance needs a second pass because each solution's Relevance divides by
        // BackupWindowMaxMax, PriceMax, ReliabilityMax and NearlineTotalMaximum, and these are
        // final only after the first loop ends. Relevance is recomputed on every read, so each
        // solution is graded twice here.
        foreach (Solution sol in Design.Solutions)
        {
          RelevanceMax = Math.Max(RelevanceMax,sol.Summary.Relevance);
          RelevanceMin = Math.Min(RelevanceMin,sol.Summary.Relevance);
        }
      }
      
			/// <summary>
			/// Any real value replaces a min on its first comparison, but a max that starts at 0 is
			/// only ever replaced by positive values.
			/// </summary>
			public double BackupWindowMaxMin = double.MaxValue;
			public double BackupWindowMaxMax = 0;
			public double PriceMin = double.MaxValue;
			public double PriceMax = 0;
			public Reliability reliabilityMin = new Reliability(double.MaxValue, double.MaxValue, double.MaxValue);
			public Reliability reliabilityMax = new Reliability(0, 0, 0);
			/// <summary>
			/// Exposed through read-only properties, so callers can change the Data contents but
			/// cannot swap the objects.
			/// </summary>
			private Data nearlineUsedMaximum = new Data((double)- double.MaxValue);
			private Data nearlineUsedMinumum = new Data((double)double.MaxValue);
			private Data nearlineTotalMaximum = new Data((double)- double.MaxValue);
			private Data nearlineTotalMinumum = new Data((double)double.MaxValue);
			public double RelevanceMin = double.MaxValue;
			public double RelevanceMax = -double.MaxValue;
			
      public Reliability ReliabilityMin
			{
				get { return reliabilityMin; }
			}
			public Reliability ReliabilityMax
			{
				get { return reliabilityMax; }
			}
			public Data NearlineUsedMaximum
			{
				get { return nearlineUsedMaximum; }
			}
			public Data NearlineUsedMinumum
			{
				get { return nearlineUsedMinumum; }
			}
			
			public Data NearlineTotalMaximum
			{
				get { return nearlineTotalMaximum; }
			}
			public Data NearlineTotalMinumum
			{
				get { return nearlineTotalMinumum; }
			}
		}
	}
}
