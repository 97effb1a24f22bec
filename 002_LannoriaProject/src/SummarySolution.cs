/*
 * Grades one solution against the other solutions of its design. DetermineRelevancy builds four
 * weighted sub-grades: performance from the backup window, cost from price, reliability from
 * normalized MTBF and capacity from the nearline maximum. Each is scaled by the design-wide
 * extreme kept in the design's Summary_, and their sum is divided by the sum of the four
 * preference weights. The result lies between 0 and 1 when all inputs fall within those extremes.
 * Relevance and RelevancyPercentage recompute the grade on every read, so the design summary's
 * Update must have run first.
 */
namespace Lannoria.Project {
  using System;

  using Lannoria.Diagnostics;
  using Lannoria.Project.Collection;
  using Lannoria.Network;
  using Lannoria.Network.Collection;
  using Lannoria.Network.Node;
  using Lannoria.Network.Node.Application.ISV;
  using Lannoria.Network.Node.Device;
  using Lannoria.Network.Node.Device.Storage;
  using Lannoria.Network.Node.NetworkTopology;

	/// <summary>
	/// Category=Summary
	/// </summary>
  [Serializable]
  public class SummarySolution:SummaryNetwork
  {
    internal SummarySolution(Solution s):base(s)
    {
    }

    /// <summary>
    /// The solution is the Network held by the base summary, cast back to Solution on read.
    /// </summary>
    public Solution Solution
    {
      get { return (Solution)Network; }
      set { Network=(Network)value; }
    }

    /// <summary>
    /// Scales the grade to percent, so 0.643 becomes 64.3.
    /// </summary>
    internal double DeterminePercentRelevancy() 
    {
      return (this.Relevance*100);
    }
        
    /// <summary>
    /// Worked example with the default preferences, which weigh cost 10, performance 2, capacity 2
    /// and reliability 0. A backup window of 4 against a maximum of 8 gives 2*(1-0.5)=1, and a
    /// price of 300 against 1000 gives 10*0.7=7. A capacity of 50 against 100 gives 2*0.5=1 and
    /// reliability adds 0, so the grade is 9/14, about 0.643.
    /// </summary>
    internal double DetermineRelevancy() 
    {
      Trace.WriteLine(Solution.Name);
      Trace.WriteLine("\tBackup Window Max = "+BackupWindowMax);
      Trace.WriteLine("\tPrice = "+Price);
      Trace.WriteLine("\tReliability = "+Reliability);
      Trace.WriteLine("\tCapacity = "+NearlineMax);
      
      Design design = Solution.Design;
      
      // Performance and cost are inverted: a solution at the design maximum scores 0, and one at
      // zero scores the full weight. Reliability and capacity score more the closer they are to
      // the maximum.
      double grade_perf = EnumWeight(design.PreferencesParameters.DesiredLevelPerformance)*(1-this.BackupWindowMax/design.Summary.BackupWindowMaxMax);
      double grade_cost = EnumWeight(design.PreferencesParameters.DesiredLevelCost) *(1-this.Price/design.Summary.PriceMax);
      double grade_reli = EnumWeight(design.PreferencesParameters.DesiredLevelReliability)*this.Reliability.MTBF.Normalized/design.Summary.ReliabilityMax.MTBF.Normalized;
      double grade_capa = EnumWeight(design.PreferencesParameters.DesiredLevelCapacity)*this.NearlineMax.Normalized/design.Summary.NearlineTotalMaximum.Normalized;
      
      ISVNodeMap isvs = Solution.Query.ISVQuery.FindAll();
      foreach(ISVNode isv in isvs)
      {
        foreach(Job job in isv.Jobs) 
        {
          foreach(Session session in job.Sessions)
          {
            // Jobs with no desired window are skipped. If any session's actual window reaches 120%
            // of its job's desired window, such as 4320 s against 3600 s, the whole performance
            // grade drops to 0, whatever the ratio above gave.
            if (job.BackupWindowDesired.TotalSeconds != 0)
            {
              double desired = job.BackupWindowDesired.TotalSeconds;
              double actual = session.BackupWindow.TotalSeconds;
              if (actual >= desired*1.2) // Treshold of 20%
              {
                grade_perf = 0.0;
                Trace.WriteLine("BackupWindow failed for ISV[" + isv.Name + "], Job[" + job.Name + "], session path [from=" + session.Path.FromVolume.Name + ", to=" + session.Path.ToVolume.Name + "]", TraceLevel.Warning);
                Trace.WriteLine("\t\tAssigning Grade=0 for performance");
              }
            }
          }
        }
      }
      
      // A zero maximum makes the divisions above yield NaN or infinity, for example 0/0 when every
      // solution has a zero backup window, and such a sub-grade counts as 0.
      if (Double.IsInfinity(grade_perf) || Double.IsNaN(grade_perf)) 
      {
        grade_perf = 0.0;
        Trace.WriteLine(this.GetType().Name+":Performance Grade Error",TraceLevel.Error);
      }
      if (Double.IsInfinity(grade_cost) || Double.IsNaN(grade_cost)) 
      {
        grade_cost = 0.0;
        Trace.WriteLine(this.GetType().Name+":Price Grade Error",TraceLevel.Error);
      }
      if (Double.IsInfinity(grade_capa) || Double.IsNaN(grade_capa)) 
      {
        grade_capa = 0.0;
        Trace.WriteLine(this.GetType().Name+":Capacity Grade Error",TraceLevel.Error);
      }
      if (Double.IsInfinity(grade_reli) || Double.IsNaN(grade_reli)) 
      {
        grade_reli = 0.0;
        Trace.WriteLine(this.GetType().Name+":Reliability Grade Error",TraceLevel.Error);
      }
      
      
      double sum_grades = grade_perf+grade_cost+grade_capa+grade_reli;
      double sum_weight = SumEnumWeight(design.PreferencesParameters);
      // If every preference is None, the weight sum and the grade sum are both 0, and the
      // resulting NaN is turned into 0 below.
      double grade = sum_grades/sum_weight;

      if (Double.IsNaN(grade) || Double.IsInfinity(grade)) 
      {
        grade = 0.0;
      }
      return grade;
    }


    /// <summary>
    /// The default branch is reached only by values outside the four named members, such as an
    /// integer cast to EnumLevel; it is traced and weighs 0.
    /// </summary>
    private int EnumWeight(EnumLevel level) 
    {
      switch(level)
      {
        case EnumLevel.High : 
            return 10;
        case EnumLevel.Medium :
            return 5;
        case EnumLevel.Low : 
            return 2;
        case EnumLevel.None : 
            return 0;
        default:
            Trace.WriteLine("EnumLevel [" + level.ToString() + "] not understood",TraceLevel.Error);
            return 0;
      }
    }

    /// <summary>
    /// Only the four levels used in the grade count here; scalability, availability, manageability
    /// and media retention do not.
    /// </summary>
    private int SumEnumWeight(PreferencesParameters pp) 
    {
      return  EnumWeight(pp.DesiredLevelPerformance)+
                  EnumWeight(pp.DesiredLevelCost)+
                  EnumWeight(pp.DesiredLevelCapacity)+
                  EnumWeight(pp.DesiredLevelReliability);
    }

	  /// <summary>
	  /// The value is not cached: each read reruns DetermineRelevancy, including its trace output
	  /// and its walk over every ISV job and session.
	  /// </summary>
	  public double Relevance
	  {
			get {return DetermineRelevancy();}
	  }

	  public double RelevancyPercentage
	  {
			get {return DeterminePercentRelevancy();}
	  }

  }
} 
