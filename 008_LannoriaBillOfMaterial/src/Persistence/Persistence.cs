/*
 * Holds a BOM and a format builder and routes Load and Save through whichever builder is current.
 * The constructor starts with a TextBuilder, and SetFormat swaps in a new builder made from the
 * BOM held at that moment. Load calls buildObject and Save calls buildDocument, each discarding
 * the result.
 */
using Lannoria.BillOfMaterial.Builder;
using Lannoria.BillOfMaterial;
using Lannoria.Common.Persistence;


namespace Lannoria.BillOfMaterial.Persistence
{
	public abstract class Persistence : IPersistence
	{
		private BOM bom;
		private IBOMBuilder builder;

		public Persistence(BOM bom)
		{
			this.bom = bom;
			this.builder = new TextBuilder(bom);
		}

		public void SetFormat( Format format )
		{
			switch( format )	
			{
				case Format.Text:

					this.builder = new TextBuilder( this.bom );
					break;
				case Format.Word:

					this.builder = new WordBuilder( this.bom );
					break;
				case Format.Excel:

					this.builder = new ExcelBuilder( this.bom );
					break;
				case Format.PDF:

					this.builder = new PDFBuilder( this.bom );
					break;
				case Format.Xml:

					this.builder = new XMLBuilder( this.bom );
					break;
				// Any other format value keeps the builder already in place.
				default:
					break;
			}
		}

		public BOM BOM
		{
			get { return this.bom; }
			// Replacing the BOM does not recreate the builder; call SetFormat afterwards to get
			// one made from the new BOM.
			set { this.bom = value; }
		}

		internal IBOMBuilder Builder
		{
			get { return this.builder; }
			set { this.builder = value; }
		}

		public void New()
		{
			//Do nothing		
		}

		public void Load()
		{
			object tmp = this.Builder.buildObject();	//This builds the object for the builder set with this.SetFormat()
		}

		public void Save()
		{
			object tmp = Builder.buildDocument();
		}

		public void SaveAs()
		{
		}
	}
}
