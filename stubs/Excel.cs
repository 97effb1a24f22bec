// Stand-in for Microsoft Excel's automation interface (Excel.Application, COM; Office interop): only the members
// that part 011 calls (ExportData.ExportExcel). A worksheet keeps the values written to its cells; formatting is
// accepted and kept on the range, and a range's value goes to its top-left cell (the values set on ranges are the
// titles of merged ranges). Once the application is visible, each workbook's active sheet is written after each
// change to TEMP_PATH (the program's setting) as BookN.txt, one line per row and cells separated by tabs.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Text;

namespace Excel
{
	public enum Constants { xlSolid = 1, xlCenter = -4108, xlNone = -4142 }

	public enum XlLineStyle { xlContinuous = 1 }

	public enum XlBorderWeight { xlMedium = -4138 }

	public enum XlColorIndex { xlColorIndexAutomatic = -4105 }

	public class Application
	{
		private bool visible;
		private Workbooks workbooks;

		public Application()
		{
			workbooks = new Workbooks(this);
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public Workbooks Workbooks
		{
			get { return workbooks; }
		}
	}

	public class Workbooks
	{
		private Application application;
		private int count;

		internal Workbooks(Application application)
		{
			this.application = application;
		}

		public _Workbook Add(object Template)
		{
			_Workbook workbook = new _Workbook(application, "Book" + (++count));
			workbook.Sheet.Show();
			return workbook;
		}
	}

	public class _Workbook
	{
		internal _Worksheet Sheet;

		internal _Workbook(Application application, string name)
		{
			Sheet = new _Worksheet(application, name);
		}

		public object ActiveSheet
		{
			get { return Sheet; }
		}
	}

	public class _Worksheet
	{
		private Application application;
		private string name;
		// Cell values keyed "row,column".
		internal Hashtable Values = new Hashtable();
		internal int Rows;
		internal int Columns;

		internal _Worksheet(Application application, string name)
		{
			this.application = application;
			this.name = name;
		}

		public Range Cells
		{
			get { return new Range(this, 1, 1); }
		}

		/// <summary>
		/// The range between two cells given as "B4" (either order, any case), held by its top-left cell.
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			int row1, column1, row2, column2;
			Parse((string)Cell1, out row1, out column1);
			Parse((string)Cell2, out row2, out column2);
			return new Range(this, Math.Min(row1, row2), Math.Min(column1, column2));
		}

		private static void Parse(string cell, out int row, out int column)
		{
			column = 0;
			int i = 0;
			for (; i < cell.Length && char.IsLetter(cell[i]); i++)
			{
				column = column * 26 + (char.ToUpper(cell[i]) - 'A' + 1);
			}
			row = int.Parse(cell.Substring(i));
		}

		internal void Set(int row, int column, object value)
		{
			Values[row + "," + column] = value;
			Rows = Math.Max(Rows, row);
			Columns = Math.Max(Columns, column);
			Show();
		}

		/// <summary>
		/// Writes the sheet as text when its application is visible.
		/// </summary>
		internal void Show()
		{
			if (!application.Visible)
			{
				return;
			}
			StringBuilder output = new StringBuilder();
			for (int row = 1; row <= Rows; row++)
			{
				for (int column = 1; column <= Columns; column++)
				{
					if (column > 1) output.Append('\t');
					output.Append(Values[row + "," + column]);
				}
				output.Append(Environment.NewLine);
			}
			string folder = ConfigurationManager.AppSettings["TEMP_PATH"];
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, name + ".txt"), output.ToString());
		}
	}

	public class Range
	{
		private _Worksheet sheet;
		private int row1, column1;
		private Font font = new Font();
		private Interior interior = new Interior();
		private Borders borders = new Borders();

		internal Range(_Worksheet sheet, int row1, int column1)
		{
			this.sheet = sheet;
			this.row1 = row1;
			this.column1 = column1;
		}

		/// <summary>
		/// The cell at a row and column counted from the range's top-left cell (1, 1).
		/// </summary>
		public object this[object RowIndex, object ColumnIndex]
		{
			set { sheet.Set(row1 + Convert.ToInt32(RowIndex) - 1, column1 + Convert.ToInt32(ColumnIndex) - 1, value); }
		}

		/// <summary>
		/// The value of a merged range, which its top-left cell holds.
		/// </summary>
		public object Value2
		{
			set { sheet.Set(row1, column1, value); }
		}

		public Range Cells
		{
			get { return this; }
		}

		public Range EntireColumn
		{
			get { return new Range(sheet, 1, column1); }
		}

		public Font Font
		{
			get { return font; }
		}

		public Interior Interior
		{
			get { return interior; }
		}

		public Borders Borders
		{
			get { return borders; }
		}

		public object RowHeight;
		public object WrapText;
		public object HorizontalAlignment;
		public object VerticalAlignment;

		public object Select()
		{
			return true;
		}

		public void Merge(object Across)
		{
		}

		public object AutoFit()
		{
			return true;
		}

		public object BorderAround(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color)
		{
			return true;
		}
	}

	public class Font
	{
		public object Bold;
		public object Name;
		public object Size;
		public object ColorIndex;
	}

	public class Interior
	{
		public object ColorIndex;
	}

	public class Borders
	{
		public object LineStyle;
		public object Weight;
	}
}
