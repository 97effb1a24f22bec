namespace Lannoria.Product.Manager
{
    /// <summary>
    /// Marks a product catalogue manager; persistence loads into any of them.
    /// </summary>
    public interface IManager
    {
    }
}
