/*
 * Serializable application exception carrying only a message, for optimization failures.
 */
using System;

namespace Lannoria.Engine.Optimizer
{
    [Serializable]
    public class OptimizationException : System.ApplicationException
    {
        public OptimizationException(string msg)
            : base(msg)
        {}
    }
}
