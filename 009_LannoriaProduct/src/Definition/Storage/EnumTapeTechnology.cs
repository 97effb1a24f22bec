/*
 * Lists tape technologies; NearlineQuery parses device family names into these values.
 */
using System;

namespace Lannoria.Product.Definition.Storage
{
    [Serializable()]
    public enum EnumTapeTechnology { LTO, SDLT, DLT, DAT }
}
