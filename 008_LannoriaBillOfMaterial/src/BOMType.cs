/*
 * Enumerates four bill-of-material kinds, the last member being DEFAULT.
 */
using Lannoria.BillOfMaterial.Builder;

namespace Lannoria.BillOfMaterial
{
    public enum BOMType 
    {
        NSS,
        NSD,
        ISS,
        DEFAULT
    }

}
