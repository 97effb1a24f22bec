/*
 * Compiles the catalogue held by a ManagerDevice by handing it to a fresh
 * ProductDefinitionCompiler.
 */
using Lannoria.Product.Compiler.Composition;

using Lannoria.Product.Collection;

namespace Lannoria.Product.Compiler
{
    class Compiler
    {
        internal void Compile(Manager.ManagerDevice mgrDevice)
        {
            ProductDefinitionCompiler defCompiler = new ProductDefinitionCompiler();
            defCompiler.Compile(mgrDevice);
        }
    }
}
