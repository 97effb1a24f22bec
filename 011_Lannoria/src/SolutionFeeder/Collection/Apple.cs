/*
 * Holds a name given at construction and exposes it read-only.
 */
namespace Lannoria.SolutionFeeder.Collection
{
    internal class Apple
    {

        string name;
        /// <summary>
        /// The name is stored as passed; null is not rejected.
        /// </summary>
        internal Apple(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }

        }
    }
}
