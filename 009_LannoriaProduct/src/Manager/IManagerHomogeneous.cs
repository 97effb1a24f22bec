namespace Lannoria.Product.Manager
{
    /// <summary>
    /// A manager that is itself the map of one device kind.
    /// </summary>
    public interface IManagerHomogeneous : IManager
    {
    }
}
