namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// Unit of a size, kept as the text read from the solution, e.g. "GB"
    /// </summary>
    public class Size
    {
        public Size()
        {
        }

        private string size = string.Empty;

        public string SizeToString
        {
            get { return this.size; }
            set { this.size = value; }
        }
    }
}
