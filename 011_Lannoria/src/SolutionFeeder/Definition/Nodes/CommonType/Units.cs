namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// A value with its unit, as the product catalogue keeps it (Value, Unit).
    /// </summary>
    public class Units : Lannoria.Product.Definition.Units
    {
        public Units()
        {
        }
    }
}
