/*
 * Declares callbacks for messages, progress, clearing, showing and a settable finished flag.
 */
namespace Lannoria.Common.Observer
{
	public interface ProgressObserver
	{
		void OnMessage ( string message );
		void OnProgress ( int progress );
		void OnClearMessage ( );
		void OnShow ( );
		bool IsFinished{ get; set; }
	}
}
