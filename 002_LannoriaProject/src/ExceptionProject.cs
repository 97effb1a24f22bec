/*
 * Exception type for this namespace that carries only a message, passed to the base Exception.
 */
using System;

namespace Lannoria.Project {
  
  public class ExceptionProject:Exception
  {
    public ExceptionProject(string msg):base(msg)
    {
    }
  }
}
