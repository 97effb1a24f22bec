/*
 * Sends progress messages, percentages, clears and show requests to every registered
 * ProgressObserver, in the order the observers were added.
 */
namespace Lannoria.Common.Observer
{
	using System.Collections;

	public class ProgressSubject 
	{

		#region Notifiers
		/// <summary>
		/// Adding or removing an observer from inside a callback changes the ArrayList during the
		/// foreach, which makes the enumerator throw.
		/// </summary>
		public void NotifyMessage(string message) {
			foreach (ProgressObserver observable in this.Observables)
			{
				observable.OnMessage(message);
			}
		}

		public void NotifyProgress(int progress) {
			foreach (ProgressObserver observable in this.Observables)
			{
				observable.OnProgress(progress);
			}
		}

		public void NotifyClearMessage() {
			foreach (ProgressObserver observable in this.Observables)
			{
				observable.OnClearMessage();
			}
		}

		public void NotifyShow() {
			foreach (ProgressObserver observable in this.Observables)
			{
				observable.OnShow();
			}
		}

		#endregion

		#region Management of Observers

		/// <summary>
		/// There is no duplicate check, so an observer added twice is called twice per
		/// notification, and Remove takes out one occurrence.
		/// </summary>
		public void Add(ProgressObserver o) {
			Observables.Add(o);
		}
		public void Remove(ProgressObserver o){
			Observables.Remove(o);
		}

		#endregion

		#region Private members
		ArrayList Observables {
			get { return observables;}
		}
		ArrayList observables = new ArrayList();
		#endregion		
	}
}
