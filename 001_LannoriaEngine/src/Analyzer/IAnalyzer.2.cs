/*
 * Contract for analyzers the engine runs on each network: Execute, Update, Print.
 */
using Lannoria.Network;

namespace Lannoria.Engine.Analyzer
{
	public interface IAnalyzer
	{
		void Execute(Lannoria.Network.Network network);
        void Update(SummaryNetwork summary);
		void Print();
	}
}
