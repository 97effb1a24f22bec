/*
 * Query-layer exception that only forwards its message to ApplicationException.
 */
using System;

namespace Lannoria.Network.Query
{
  [Serializable]
  public class Exception : ApplicationException
  {
      public Exception( String msg ) : base( msg )
      {
      }
  }
}
