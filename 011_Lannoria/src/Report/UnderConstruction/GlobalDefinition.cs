/*
 * User-facing text shared by the report exports: the column headers for the Excel sheet, and the
 * messages shown when an export fails or when Word, Excel or Visio is not found.
 */
namespace Lannoria.Report.UnderConstruction
{
	public class GlobalDefinition
	{
		public GlobalDefinition()
		{
		}

		public static readonly string QUANTITY_HEADER = "Quantity";
		public static readonly string PART_NUMBER_HEADER = "Part Number";		
		public static readonly string DESCRIPTION_HEADER = "Description";

		/// <summary>
		/// VISIO_ERROR_MSG is shown when diagram generation fails, while VISIO2_ERROR_MSG is shown
		/// when Visio is not detected.
		/// </summary>
		public static readonly string VISIO_ERROR_MSG	= "Generating Visio Output is Failed.";
		public static readonly string	WORD_ERROR_MSG	= "MS Word is required to be installed on your system in order to view the output";
		public static readonly string	EXCEL_ERROR_MSG = "MS Excel is required to be installed on your system in order to view the output";
        public static readonly string VISIO2_ERROR_MSG = "MS Visio is required to be installed on your system in order to view the output";
		public static readonly int MAX_STRING_LENGHT = 25;


	}
}
