/*
 * Fixed strings used in solution XML generation. SITE, HP_TITLE and DEISCLAIMER are written into
 * the solution-info element by BuilderSolutionInfo.
 */
using Lannoria.Network;

namespace Lannoria.SolutionXMLGenerator.Definition
{
	public class XmlDefinition
	{
		public XmlDefinition()
		{
		}
        public static readonly string SCHEMA_VERSION = "1.0";
        public static readonly string SITE = "www.vendor.example";
		public static readonly string HP_TITLE = "Hp Title";
		public static readonly string DEISCLAIMER = "IXVEVO Disclaimer";
		/// <summary>
		/// Kept as a string rather than a number.
		/// </summary>
		public static readonly string AUTOLOADER_MAX_DRIVES = "1";
    }
}
