using Lannoria.Network;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Abstract Analyzer from which every other should derive.
	/// </summary>
	public interface IAnalyzer
	{
		#region Methods

        /// <summary>
        /// Writes this analyzer's results into the summary; it is expected to run after the network
        /// has been parsed.
        /// </summary>
        void Update(SummaryNetwork summary);

        void Print();
		#endregion
	}
}
