using System;
using System.Collections;

namespace Lannoria.SolutionFeeder.Collection
{
    #region DictEventArgs
    /// <summary>
    /// Class DictEventArgs 
    /// Defines the event argument to be pass to event handler, when a DictionaryEvent
    /// has occured.
    /// </summary>
    public class DictEventArgs : EventArgs
    {
        public DictEventArgs(DictEventType eventType)
        {
            this.eventType = eventType;
        }
        private DictEventType eventType;
        public DictEventType Type
        {
            get { return eventType; }
        }
    }
    #endregion

    #region DictionaryEventBase
    /// <summary>
    /// Class DictionaryEventBase : public DictionaryBase
    /// Defines the base class of the Generic Event based Dictionary Class.
    /// </summary>
    public class DictionaryEventBase : DictionaryBase
    {
        #region Constructor
        /// <summary>
        /// Constructor of the class.
        /// </summary>
        public DictionaryEventBase()
        {
        }
        #endregion // Constructor

        #region Member Variable and Their accessor
        /// <summary>
        /// Create event chanHandler to be called when there is
        /// a change occur in the collection.
        /// </summary>
        private ChangedEventHandler chanHandler;

        /// <summary>
        /// Attach handler to this event to detect any change in the 
		/// dictionary.
        /// </summary>
        
        public event ChangedEventHandler Changed
        {
          // Synchronized locks on the instance, so adding and removing handlers are serialized
          // against each other.
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          add 
          {
            chanHandler += value;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
          remove 
          {
            chanHandler -= value;
          }
        }
        #endregion

        #region MethodDefinition

        /// <summary>
        /// method : virtual 
        /// Raise the event handler 
        /// with the sender object and DictEventArgs.
        /// </summary>
		protected virtual void ChangeOccured(DictEventType e)
		{
			// With no handler attached the event is skipped, so changing a dictionary without
			// listeners costs nothing extra.
			if(chanHandler != null)
            {
				 chanHandler(this, new DictEventArgs(e));
            }
		}

        /// <summary>
        /// method : getItem
        /// Returns the item whose index is matched with index.
        /// If index is out of range, return null. 
        /// </summary>

        public object getItem(int index)
        {
            //Check if the array index is within the limit
            if (Count > 0 && index >=0 && index < Count )
            {
                //find the corresponding item in the dictionary
                int cnt = 0;
                // The enumerator follows the hashtable's own order, not the order in which items
                // were added. An index only stays valid while the dictionary is unchanged. Each
                // lookup walks from the start, so it costs index+1 steps.
                IDictionaryEnumerator dictEnum = GetEnumerator();
                dictEnum.Reset();
                // The first MoveNext lands on element 0, and the loop then advances index more
                // times. For example, index 2 makes three MoveNext calls in total.
                dictEnum.MoveNext();// Move to the first Element

                while (cnt++ < index)
                    dictEnum.MoveNext();

                return dictEnum.Value;
            }
            else
                return null;
        }
        #endregion
    }
    #endregion
}
