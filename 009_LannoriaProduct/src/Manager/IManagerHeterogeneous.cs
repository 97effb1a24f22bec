using Lannoria.Product.Definition;

namespace Lannoria.Product.Manager
{
    /// <summary>
    /// A manager that groups managers of several device kinds and searches them by name.
    /// </summary>
    public interface IManagerHeterogeneous : IManager
    {
        Device FindByName(string name);
    }
}
