/*
 * Text-format IBOMBuilder that Persistence creates by default; its internal constructor stores no
 * BOM, and both build methods return null.
 */
using Lannoria.BillOfMaterial;

namespace Lannoria.BillOfMaterial.Builder
{
	public class TextBuilder  : IBOMBuilder
	{
		/// <summary>
		/// Constructor
		/// </summary>
		internal TextBuilder (BOM bom ) {
		
		}

		public object buildDocument()
		{
			return null;
		}

		public object buildObject()
		{
			return null;
		}
	}
}
