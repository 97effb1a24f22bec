namespace Lannoria.Product.Manager
{
    /// <summary>
    /// A manager that groups managers of several device kinds.
    /// </summary>
    public interface IManagerHeterogeneous : IManager
    {
    }
}
