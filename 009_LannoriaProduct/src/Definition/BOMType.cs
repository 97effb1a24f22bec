/*
 * Enumerates the BOM type choices, from NONE through ALL.
 */
namespace Lannoria.Product.Definition
{
    public enum BOMType { NONE, NSD, NSS, ISS, ALL };
}
