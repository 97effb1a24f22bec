/*
 * PDF-format IBOMBuilder picked by Persistence.SetFormat; the constructor stores no BOM and both
 * build methods return null.
 */
using Lannoria.BillOfMaterial;

namespace Lannoria.BillOfMaterial.Builder
{
	class PDFBuilder  : IBOMBuilder
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public PDFBuilder (BOM bom ) {
		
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
