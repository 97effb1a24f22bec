/*
 * Holds shared string constants for mounting style, region and product type names.
 */
namespace Lannoria.BillOfMaterial
{
    public class GlobalDefinition
    {
        /// <summary>
        /// These are static readonly rather than const, so other assemblies read the value at run
        /// time instead of compiling a copy in.
        /// </summary>
        public static readonly string RACKMOUNT = "Rack";

        public static readonly string STANDALONE = "Standalone";

        public static readonly string REGION_ALL = "ALL";

        public static readonly string PROD_TYPE_DRIVE_CLUSTER = "DriveClusterKit";
        public static readonly string PROD_TYPE_SLOT_UPGRADE_KIT = "SlotUpgradeKit";
        public static readonly string PROD_TYPE_DRIVE_UPGRADE_KIT = "DriveUpgradeKit";
        public static readonly string ESL_LIBS = "Library_ESL";

    }
}
