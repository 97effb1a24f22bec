/*
 * Serializable application exception that carries only a message and adds nothing else.
 */
using System;

namespace Lannoria.Engine.Optimizer.Storage
{
    [Serializable]
    public class RejectSolutionException : System.ApplicationException
    {
        public RejectSolutionException(string msg)
            : base(msg)
        {}
    }
}
