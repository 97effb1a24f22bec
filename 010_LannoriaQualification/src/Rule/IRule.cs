using Lannoria.Product;
using ProductDefinition = Lannoria.Product.Definition;

namespace Lannoria.Qualification.Rule
{
    /// <summary>
    /// Rules are checked against the products held in a Query; Copy has to return an independent
    /// deep copy so that changing the copy leaves the original rule unchanged.
    /// </summary>
    internal interface IRule
    {
        /// <summary>
        /// Method Used to check if the context of the rule is true single context
        /// </summary>
        /// <param name="q"></param>
        /// <returns></returns>
        bool Evaluate(Lannoria.Qualification.Query q);

        ///<summary>
        ///This methods make a deep copy of the entire rule
        /// </summary>
        ///<returns>a deep copy of this rule</returns>
        IRule Copy();
    }
}
