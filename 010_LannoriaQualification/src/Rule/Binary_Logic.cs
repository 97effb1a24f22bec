using Lannoria.Product;

namespace Lannoria.Qualification.Rule
{
    #region Supporting Enums
    /// <summary>
    /// Contains the logical names of supported logical operators
    /// </summary>
    public enum OperatorBinary
    {
        /// <summary>
        /// AND and OR take their values from declaration order, so inserting a member in front
        /// shifts the values of the later ones.
        /// </summary>
        AND,
        OR,
    };

    public enum OperatorUnary
    {
        /// <summary>
        /// NONE means no unary operator is applied. It comes first, so a rule built without an
        /// operator tests presence.
        /// </summary>
        NONE,
        NOT,
    }
    #endregion

}//end-Rules namespace
