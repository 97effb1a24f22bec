/*
 * Sends a bill of materials to Word or Excel, builds a Visio diagram from network data, and hands
 * proposal generation to ProposalGenerator. The three static availability flags start false and
 * are set only by testProgram. testProgram looks for each program's registry entry, so it has to
 * run before the export methods, which refuse to work while their flag is false. The Word export
 * fills the tables of a template document. The Excel export builds a formatted sheet in columns B
 * to D. The Visio export runs network data through SolutionXMLGenerator and SolutionFeeder and
 * passes the resulting XML to NetVisioManager.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using System.Windows.Forms; 
using Lannoria.Common.Configuration;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network;
using Lannoria.BillOfMaterial;
using Lannoria.BillOfMaterial.Collection;
using Lannoria.Common.Profile;
using NetVisioManager;
using Lannoria.SolutionFeeder.Definition;
using Lannoria.SolutionXMLGenerator.Definition;
using Constants = Excel.Constants;


namespace Lannoria.Report.UnderConstruction
{
	[Serializable]
	public class ExportData
	{
		private Network.Network currProject = null;
        /// <summary>
        /// Static, so one testProgram call sets these flags for every ExportData instance.
        /// </summary>
        private static bool visioStatus = false;
        private static bool excelStatus = false;
        private static bool wordStatus = false;
		public ExportData()
		{
		}

		#region MS Word section

		/// <summary>
		/// Writes one row per BOM entry into a Word table, starting at rowNo. It works through the
		/// application's Selection, typing into each cell after selecting it. Exceptions raised by
		/// Word pass to the caller, and the method always returns true otherwise.
		/// </summary>
		private bool FillTable( Word._Application oWord, int rowNo, Word.Table table, BOMTypeMap infoList )
		{
			object oMissing;

			int currentRowNo = rowNo;

			table.Rows[currentRowNo].Select();

			foreach(BOM._BOMType info in infoList)
			{
				// Rows.Add with a BeforeRow argument inserts the new row above that row, so the
				// new row takes index currentRowNo and the existing row moves down. For example,
				// starting at row 3 with two items, the items land in rows 3 and 4, and the
				// original row 3 ends up as row 5.
				oMissing = table.Rows[currentRowNo];
				table.Rows.Add(ref oMissing);
                
				//Quantity
				table.Rows[currentRowNo].Cells[1].Select();
				oWord.Selection.TypeText(info.Quantity.ToString());

                // Part Number
				table.Rows[currentRowNo].Cells[2].Select();
				oWord.Selection.TypeText(info.PartNumber.ToString());

                //Description
				table.Rows[currentRowNo].Cells[3].Select();
				oWord.Selection.TypeText(info.Description.ToString());

				//Price
				table.Rows[currentRowNo].Cells[4].Select();
                // Cells 4 and 5 are filled with empty text, so no price is written to the
                // document.
                oWord.Selection.TypeText(string.Empty );

                //Price
				double quant = Convert.ToDouble(info.Quantity.ToString());
				double price = Convert.ToDouble( info.Price.ToString());

				//Price
				table.Rows[currentRowNo].Cells[5].Select();
				              oWord.Selection.TypeText(string.Empty);

				currentRowNo++;
			}

			return true;
		}



		/// <summary>
		/// Opens a visible Word document from the configured BOM template. The main list goes into
		/// the template's first table and the accessories into its second. It returns false if Word
		/// is not marked available, the template cannot be opened, or the template has fewer than
		/// two tables.
		/// </summary>
		public bool ExportWord(BillOfMaterial.BOM bom)
		{
			if( wordStatus == false )
			{
				MessageBox.Show( GlobalDefinition.WORD_ERROR_MSG );
				return false;
			}

			currProject = currProject;

			Word._Application winword = null;

			object oMissing = System.Reflection.Missing.Value;

			string tmpFile;
			winword = new Word.Application();
			winword.Visible = true;
			tmpFile = ConfigManager.Instance().BOMTemplate.FullName;

			object templateFile = ( object )tmpFile;

			Word.Document wordDoc;
			try
			{
				// Only the template argument is supplied; the other three parameters of
				// Documents.Add take their defaults through Missing.Value.
				wordDoc = winword.Documents.Add( ref templateFile, ref oMissing
					, ref oMissing, ref oMissing );
			}
			catch
			{
				return false;
			}

			winword.Selection.NextField();

			int TableCount= wordDoc.Tables.Count;
			if (TableCount<2)
			{
				return false;
			}
			Word.Table GenericTable = wordDoc.Tables[1];

			// Rows 1 and 2 of each table are left as the template has them, and insertion starts
			// at row 3.
			int currentRowNo = 3;

			FillTable( winword, currentRowNo, GenericTable, bom.BOMList );

			currentRowNo = 3;

			Word.Table AccessoryTable = wordDoc.Tables[2];

			AccessoryTable.Rows[currentRowNo].Select();

			FillTable( winword, currentRowNo, AccessoryTable, bom.AccessoriesList );

			return true;
		}

		#endregion

		#region MS Excel Section
		/// <summary>
		/// Writes Quantity, PartNumber and Description into columns B, C and D, one row per entry
		/// from rowNo, then formats the block it filled. It returns the next free row: starting at
		/// 4 with three entries, it fills rows 4 to 6, formats B4:D6 and returns 7.
		/// </summary>
		private int FillDataInExcelSheet( Excel._Worksheet oSheet, int rowNo, BOMTypeMap infoList )
		{
			int currentRowNo = rowNo;
			foreach( BOM._BOMType info in infoList)
			{
				oSheet.Cells[ rowNo , 2 ] = info.Quantity.ToString();
				oSheet.Cells[ rowNo , 3 ] = info.PartNumber.ToString();
				oSheet.Cells[ rowNo , 4 ] = info.Description.ToString();

				rowNo++;
			}

			Excel.Range range;
		
			range = oSheet.get_Range( "B" + currentRowNo , "D" + ( rowNo - 1 ).ToString() );
			range.Select();
			range.Font.Bold = false;
			range.Font.Name = "Arial";
			range.Font.Size = 10;
			range.WrapText = true;
			range.HorizontalAlignment =Constants.xlCenter;
			range.VerticalAlignment =Constants.xlCenter;
			range.Borders.LineStyle = Constants.xlNone;
			range.Interior.ColorIndex=2;

			return rowNo;
		}

		/// <summary>
		/// Builds a new visible workbook in column B to D. Row 2 holds the merged title, row 3 the
		/// headers, and the main list starts at row 4. After a blank row comes either the footer
		/// alone or an Accessories section followed by the footer, and a medium border is drawn
		/// from B2 to the footer row.
		/// </summary>
		public bool ExportExcel(BillOfMaterial.BOM bom)
		{
			if( excelStatus == false )
			{
				MessageBox.Show( GlobalDefinition.EXCEL_ERROR_MSG );
				return false;
			}

			Excel.Application oXL;
			Excel._Workbook oWB;
			Excel._Worksheet oSheet;
			Excel.Range oRange = null;

			object oMissing = System.Reflection.Missing.Value;
		
			try
			{
				// If Excel cannot be started, the method returns false before any workbook exists.
				oXL = new Excel.Application();
				oXL.Visible = true;
			}
			catch( Exception )
			{
				return false;
			}

			oWB = oXL.Workbooks.Add( oMissing );
			oSheet =( Excel._Worksheet ) oWB.ActiveSheet;

			// Set white background
			oRange = oSheet.get_Range("A1","IV65536");
			oRange.Interior.ColorIndex = 2;

			// style the header
			oRange = oSheet.get_Range("b2","d2");
			oRange.Select();
			oRange.Font.Bold = true;
			oRange.Font.Name = "Arial";
			oRange.Font.Size = 12;
			oRange.WrapText = false;
			oRange.HorizontalAlignment =Constants.xlCenter;
			oRange.VerticalAlignment =Constants.xlCenter;

			oRange.Interior.ColorIndex = 47;
			oRange.Font.ColorIndex = 2;

			oRange.Borders.Weight = 3;
			oRange.Borders.LineStyle = Constants.xlNone;
			oRange.Cells.RowHeight = 20;
			oSheet.get_Range("B2","D2").Merge( oMissing );

			oRange.Value2 = "IXVEVO StorageWorks Backup Sizing Tool";

			oRange = oSheet.get_Range("B3","D3");
			oRange.Select();
			oRange.Font.Bold = false;
			oRange.Font.Name = "Arial";
			oRange.Font.Size = 10;
			oRange.WrapText = false;
			oRange.HorizontalAlignment =Constants.xlCenter;
			oRange.VerticalAlignment =Constants.xlCenter;

			oRange.Interior.ColorIndex = 15;

			oRange.Borders.Weight = 3;
			oRange.Borders.LineStyle = Constants.xlNone;
			oRange.Cells.RowHeight = 15;

			oSheet.Cells[3,2]= GlobalDefinition.QUANTITY_HEADER;
			oSheet.Cells[3,3]= GlobalDefinition.PART_NUMBER_HEADER;
			// The padding widens the header text, so the AutoFit below gives column D more width
			// than the word alone would.
			oSheet.Cells[3,4]= "                                  Description                                  ";

			oSheet.get_Range("B3","D3").EntireColumn.AutoFit();
			Excel.Range range;

			int rowNo = 4;
			rowNo = FillDataInExcelSheet( oSheet, rowNo, bom.BOMList );			

			range = oSheet.get_Range("B3","D3");
			range.EntireColumn.AutoFit();
			
			// With three main entries, FillDataInExcelSheet returns 7, so rowNo becomes 9. Rows 7
			// to 9 are painted white, leaving row 8 blank before the next section at row 9.
			rowNo += 2;

			oRange = oSheet.get_Range( "b" + ( rowNo - 2 ), "d" + rowNo );
			oRange.Interior.ColorIndex = 2;
			
			// Without accessories, row rowNo becomes the merged footer and the sheet is finished
			// there.
			if( bom.AccessoriesList.Count <= 0 )
			{
				oRange = oSheet.get_Range( "B" + rowNo , "D" + rowNo );
				oRange.Select();
				oRange.Font.Bold = true;
				oRange.Font.Name = "Arial";
				oRange.Font.Size = 12;
				oRange.WrapText = false;
				oRange.HorizontalAlignment =Constants.xlCenter;
				oRange.VerticalAlignment =Constants.xlCenter;

				oRange.Interior.ColorIndex = 47;
				oRange.Font.ColorIndex = 2;

				oRange.Borders.Weight = 2;
				oRange.Borders.LineStyle = Constants.xlNone;
				oRange.Cells.RowHeight = 20;
				oRange.Merge( oMissing );				
				
				oRange.Value2 = "www.vendor.example/go/swbst";

				oRange = oSheet.get_Range("b2","d" + rowNo.ToString()); 
				oRange.BorderAround(Excel.XlLineStyle.xlContinuous, 
					Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 0);

				return true;
			}

			
			// The Accessories heading row uses the same styling as the title, except that its
			// borders are solid.
			oRange = oSheet.get_Range("b" + rowNo , "d" + rowNo );
			oRange.Select();
			oRange.Font.Bold = true;
			oRange.Font.Name = "Arial";
			oRange.Font.Size = 12;
			oRange.WrapText = false;
			oRange.HorizontalAlignment =Constants.xlCenter;
			oRange.VerticalAlignment =Constants.xlCenter;

			oRange.Interior.ColorIndex = 47;
			oRange.Font.ColorIndex = 2;

			oRange.Borders.Weight = 2;
			oRange.Borders.LineStyle = Constants.xlSolid;
			oRange.Cells.RowHeight = 20;

			oSheet.get_Range( "B" + rowNo , "D" + rowNo ).Merge( oMissing );

			oRange.Value2 = "Accessories";

			rowNo++;
			oRange = oSheet.get_Range("B" + rowNo , "D" + rowNo );
			oRange.Select();
			oRange.Font.Bold = false;
			oRange.Font.Name = "Arial";
			oRange.Font.Size = 10;
			oRange.WrapText = false;
			oRange.HorizontalAlignment =Constants.xlCenter;
			oRange.VerticalAlignment =Constants.xlCenter;

			oRange.Interior.ColorIndex = 15;

			oRange.Borders.Weight = 3;
			oRange.Borders.LineStyle = Constants.xlNone;
			oRange.Cells.RowHeight = 15;

			oSheet.Cells[rowNo,2]= GlobalDefinition.QUANTITY_HEADER;
			oSheet.Cells[rowNo,3]= GlobalDefinition.PART_NUMBER_HEADER;
			oSheet.Cells[rowNo,4]="Description";

			// Continuing the example with two accessories: the heading is at row 9, the headers at
			// row 10, and the data in rows 11 and 12. The fill returns 13, and the footer lands at
			// row 15.
			rowNo ++;
			rowNo = FillDataInExcelSheet( oSheet, rowNo, bom.AccessoriesList);

			// range still refers to B3:D3, so columns B to D are auto-fitted again to include the
			// accessory rows.
			range.EntireColumn.AutoFit();
			rowNo += 2;

			oRange = oSheet.get_Range( "b" + ( rowNo - 2 ), "d" + rowNo );
			oRange.Interior.ColorIndex = 2;
			
			oRange = oSheet.get_Range( "B" + rowNo , "D" + rowNo );
			oRange.Select();
			oRange.Font.Bold = true;
			oRange.Font.Name = "Arial";
			oRange.Font.Size = 12;
			oRange.WrapText = false;
			oRange.HorizontalAlignment =Constants.xlCenter;
			oRange.VerticalAlignment =Constants.xlCenter;

			oRange.Interior.ColorIndex = 47;
			oRange.Font.ColorIndex = 2;

			oRange.Borders.Weight = 2;
			oRange.Borders.LineStyle = Constants.xlNone;
			oRange.Cells.RowHeight = 20;
			oRange.Merge( oMissing );				
				
			oRange.Value2 = "www.vendor.example/go/swbst";

			oRange = oSheet.get_Range("B2","D" + rowNo.ToString()); 
			oRange.BorderAround(Excel.XlLineStyle.xlContinuous, 
				Excel.XlBorderWeight.xlMedium, Excel.XlColorIndex.xlColorIndexAutomatic, 0);

			return true;
		}

		#endregion

		#region Generate visio section
		/// <summary>
		/// Runs a pipeline that stops with false at the first failure. It checks Visio availability
		/// and that solution's root node is a TopologyNode, builds solution XML, converts it with
		/// SolutionFeeder, then writes a .vsd file through NetVisioManager. Any exception not
		/// handled by the inner catch is traced and also gives false.
		/// </summary>
		public bool ExportToVisio(Network.Network solution, Network.Network equipment)
		{
			try
			{
				if( visioStatus == false )
				{
					MessageBox.Show( GlobalDefinition.VISIO2_ERROR_MSG );
					return false;
				}

				if(!(solution.Node is TopologyNode))
					return false;


				SolutionXMLGenerator.Definition.SolutionXMLGenerator x = new SolutionXMLGenerator.Definition.SolutionXMLGenerator();
				XmlNode node = x.GenerateSolutionXML(solution, equipment);
				if(node== null)
				{
					Trace.WriteLine("SolutionXMLGenerator failed");
					MessageBox.Show( GlobalDefinition.VISIO_ERROR_MSG );
					return false;
				}

				SolutionFeeder.Definition.SolutionFeeder f = new SolutionFeeder.Definition.SolutionFeeder();
				XmlNode node2 = f.GenerateVisioData(node);
				
				if(node2== null)
				{
					Trace.WriteLine("SolutionFeeder failed");
					MessageBox.Show( GlobalDefinition.VISIO_ERROR_MSG );
					return false;
				}
				// The whole owner document of node2 is serialized, not only node2 itself.
				XmlDocument Xdocument = node2.OwnerDocument;

				string xml = Xdocument.InnerXml;

                string tmpFile = ConfigManager.Instance().TempPath.FullName;
				// The file name is appended directly, so TempPath.FullName has to end with a path
				// separator.
				tmpFile += "VisioOuput.vsd";
				
				object param1 = new object();
				param1 = (object)xml;
				
				object param2 = new object();
				param2 = (object)tmpFile;
				VisioObjectClass vsd = null;
				try
				{
					vsd = new VisioObjectClass();
					vsd.GenVisioContent(ref param1, ref param2);
				}
				catch(Exception)
				{
					Lannoria.Diagnostics.Trace.WriteLine("NetVisioManager failed", Lannoria.Diagnostics.TraceLevel.Error);
					MessageBox.Show( GlobalDefinition.VISIO_ERROR_MSG );
					return false;
				}
			}
			catch( Exception )
			{
				Trace.WriteLine( "Generating Visio output is failed" );
				return false;
			}
			return true;
		}
		#endregion

		#region Generate Proposal Section
		/// <summary>
		/// Delegates entirely to a new ProposalGenerator and returns its result.
		/// </summary>
		public bool GenerateProposal(Person recipient, Person issuer, 
			BOM bom, TopologyNode topology, uint usedMedia)
		{
			ProposalGenerator gen = new ProposalGenerator();
			return gen.GenerateProposal(recipient, issuer, bom, topology, usedMedia);
		}
		#endregion

		#region program check section
		/// <summary>
		/// Maps each Programs value to its COM ProgID under HKEY_CLASSES_ROOT. Any other value
		/// gives false.
		/// </summary>
		private bool openkey( Programs program )
		{
			RegistryKey rk=Registry.ClassesRoot;
			switch( program )
			{
				case Programs.visio:
					if( openkey( rk,"visio.application" ) )
						return true;
					else return false;
				case Programs.word:
					if( openkey( rk,"word.application" ) )
						return true;
					else return false;
				case Programs.excel:
					if( openkey( rk,"excel.application" ) )
						return true;
					else return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// Treats a program as installed when its ProgID key exists and has at least one subkey.
		/// </summary>
		private bool openkey( RegistryKey rk, string name )
		{
			try
			{
				RegistryKey rkTest=rk.OpenSubKey(name);
				// OpenSubKey returns null for a missing key, so this call throws. The empty catch
				// turns that into false.
				string[] sTest=rkTest.GetSubKeyNames();
				if(sTest.Length>0)
					return true;
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// Refreshes the shared visio, excel and word flags from the registry. A flag is set back
		/// to false when its program is no longer found.
		/// </summary>
		public void testProgram()
		{
			if( openkey( Programs.visio ) )
			{
				visioStatus = true;
			}
			else
			{
				visioStatus = false;
			}

			if( openkey( Programs.excel ) )
			{
				excelStatus = true;
			}
			else
			{
				excelStatus = false;
			}

			if( openkey( Programs.word ) )
			{
				wordStatus = true;
			}
			else
			{
				wordStatus = false;
			}
		}
		#endregion
    }
}
