// Stand-in for Microsoft Word's automation interface (Word.Application, COM; Office interop): only the members
// that part 011 calls (ExportData.ExportWord, ProposalGenerator). A document is text with tables; a template is a
// plain text file in which a line starting with '|' is a table row (cells between '|') and {...} is a field.
// Once the application is visible, the document is written after each change to TEMP_PATH (the program's
// setting) as <template name>.doc.txt, which is where a user would see it.
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Text;

namespace Word
{
	public enum WdReplace { wdReplaceOne = 1, wdReplaceAll = 2 }

	public class _Application
	{
		private bool visible;
		private Documents documents;
		private Selection selection;

		public _Application()
		{
			documents = new Documents(this);
			selection = new Selection();
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public Documents Documents
		{
			get { return documents; }
		}

		public Selection Selection
		{
			get { return selection; }
		}
	}

	public class Application : _Application
	{
	}

	public class Documents
	{
		private _Application application;

		internal Documents(_Application application)
		{
			this.application = application;
		}

		public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
		{
			Document document = new Document(application, (string)Template);
			application.Selection.Place(document, (StringBuilder)document.Parts[0], 0, 0);
			document.Show();
			return document;
		}
	}

	public class Document
	{
		private _Application application;
		private string name;
		// The body in order: StringBuilder for text, Table for a table.
		internal ArrayList Parts = new ArrayList();
		private Tables tables;

		internal Document(_Application application, string template)
		{
			this.application = application;
			this.tables = new Tables(this);
			name = Path.GetFileNameWithoutExtension(template);
			Parts.Add(new StringBuilder());
			foreach (string line in File.ReadAllLines(template))
			{
				if (line.StartsWith("|"))
				{
					if (!(Parts[Parts.Count - 1] is Table))
					{
						Parts.Add(new Table(this));
					}
					string[] cells = line.Trim().Trim('|').Split('|');
					Row row = new Row((Table)Parts[Parts.Count - 1], cells.Length);
					for (int i = 0; i < cells.Length; i++)
					{
						row.Cells[i + 1].Text = cells[i].Trim();
					}
					((Table)Parts[Parts.Count - 1]).Rows.List.Add(row);
				}
				else
				{
					if (!(Parts[Parts.Count - 1] is StringBuilder))
					{
						Parts.Add(new StringBuilder());
					}
					((StringBuilder)Parts[Parts.Count - 1]).Append(line).Append(Environment.NewLine);
				}
			}
		}

		public Tables Tables
		{
			get { return tables; }
		}

		internal _Application App
		{
			get { return application; }
		}

		/// <summary>
		/// A range of the document's text, counted in characters over the text parts.
		/// </summary>
		public Range Range(ref object Start, ref object End)
		{
			int start = Convert.ToInt32(Start);
			int end = Convert.ToInt32(End);
			foreach (object part in Parts)
			{
				StringBuilder text = part as StringBuilder;
				if (text == null)
				{
					continue;
				}
				if (start <= text.Length)
				{
					return new Range(this, text, start, Math.Min(end, text.Length));
				}
				start -= text.Length;
				end -= text.Length;
			}
			return null;
		}

		/// <summary>
		/// Writes the document as plain text when its application is visible.
		/// </summary>
		internal void Show()
		{
			if (!application.Visible)
			{
				return;
			}
			StringBuilder output = new StringBuilder();
			foreach (object part in Parts)
			{
				if (part is Table)
				{
					foreach (Row row in ((Table)part).Rows.List)
					{
						foreach (Cell cell in row.CellList)
						{
							output.Append("| ").Append(cell.Text).Append(' ');
						}
						output.Append('|').Append(Environment.NewLine);
					}
				}
				else
				{
					output.Append(part);
				}
			}
			string folder = ConfigurationManager.AppSettings["TEMP_PATH"];
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, name + ".doc.txt"), output.ToString());
		}
	}

	public class Tables
	{
		private Document document;

		internal Tables(Document document)
		{
			this.document = document;
		}

		public int Count
		{
			get
			{
				int count = 0;
				foreach (object part in document.Parts)
				{
					if (part is Table) count++;
				}
				return count;
			}
		}

		public Table this[int index]
		{
			get
			{
				foreach (object part in document.Parts)
				{
					if (part is Table && --index == 0) return (Table)part;
				}
				return null;
			}
		}

		/// <summary>
		/// Puts a table of empty cells in place of the range's text.
		/// </summary>
		public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
		{
			Table table = new Table(document);
			for (int i = 0; i < NumRows; i++)
			{
				table.Rows.List.Add(new Row(table, NumColumns));
			}
			string text = Range.Text.ToString();
			int at = document.Parts.IndexOf(Range.Text);
			document.Parts[at] = new StringBuilder(text.Substring(0, Range.Start));
			document.Parts.Insert(at + 1, table);
			document.Parts.Insert(at + 2, new StringBuilder(text.Substring(Range.End)));
			document.Show();
			return table;
		}
	}

	public class Table
	{
		internal Document Document;
		private Rows rows;

		internal Table(Document document)
		{
			this.Document = document;
			this.rows = new Rows(this);
		}

		public Rows Rows
		{
			get { return rows; }
		}
	}

	public class Rows
	{
		private Table table;
		internal ArrayList List = new ArrayList();

		internal Rows(Table table)
		{
			this.table = table;
		}

		public Row this[int index]
		{
			get { return (Row)List[index - 1]; }
		}

		/// <summary>
		/// Adds an empty row before the given row.
		/// </summary>
		public Row Add(ref object BeforeRow)
		{
			Row before = (Row)BeforeRow;
			Row row = new Row(table, before.CellList.Count);
			List.Insert(List.IndexOf(before), row);
			table.Document.Show();
			return row;
		}
	}

	public class Row
	{
		internal ArrayList CellList = new ArrayList();
		private Table table;

		internal Row(Table table, int columns)
		{
			this.table = table;
			for (int i = 0; i < columns; i++)
			{
				CellList.Add(new Cell(table));
			}
		}

		public Cells Cells
		{
			get { return new Cells(CellList); }
		}

		public void Select()
		{
			((Cell)CellList[0]).Select();
		}
	}

	public class Cells
	{
		private ArrayList cells;

		internal Cells(ArrayList cells)
		{
			this.cells = cells;
		}

		public Cell this[int index]
		{
			get { return (Cell)cells[index - 1]; }
		}
	}

	public class Cell
	{
		internal string Text = string.Empty;
		internal Table Table;

		internal Cell(Table table)
		{
			this.Table = table;
		}

		public void Select()
		{
			Table.Document.App.Selection.Place(this);
		}
	}

	public class Range
	{
		internal Document Document;
		internal StringBuilder Text;
		internal int Start;
		internal int End;

		internal Range(Document document, StringBuilder text, int start, int end)
		{
			this.Document = document;
			this.Text = text;
			this.Start = start;
			this.End = end;
		}

		public void Select()
		{
			Document.App.Selection.Place(Document, Text, Start, End);
		}
	}

	/// <summary>
	/// The selection is either a span of a text part or one table cell.
	/// </summary>
	public class Selection
	{
		private Find find;
		private Document document;
		private StringBuilder text;
		private int start;
		private int end;
		private Cell cell;

		internal Selection()
		{
			this.find = new Find(this);
		}

		internal void Place(Document document, StringBuilder text, int start, int end)
		{
			this.document = document;
			this.text = text;
			this.start = start;
			this.end = end;
			this.cell = null;
		}

		internal void Place(Cell cell)
		{
			this.document = cell.Table.Document;
			this.cell = cell;
			this.text = null;
		}

		internal Document Document
		{
			get { return document; }
		}

		public Find Find
		{
			get { return find; }
		}

		public Range Range
		{
			get { return new Range(document, text, start, end); }
		}

		public void Select()
		{
		}

		/// <summary>
		/// Selects the next {...} field after the selection, if there is one.
		/// </summary>
		public void NextField()
		{
			if (text == null)
			{
				return;
			}
			string body = text.ToString();
			int open = body.IndexOf('{', end);
			int close = (open < 0) ? -1 : body.IndexOf('}', open);
			if (close >= 0)
			{
				Place(document, text, open, close + 1);
			}
		}

		/// <summary>
		/// Replaces the selected cell's text.
		/// </summary>
		public void TypeText(string Text)
		{
			cell.Text = Text;
			document.Show();
		}

		internal void Replace(StringBuilder part, int at, int length, string replacement)
		{
			part.Remove(at, length).Insert(at, replacement);
			Place(document, part, at, at + replacement.Length);
		}
	}

	public class Find
	{
		private Selection selection;
		private Replacement replacement = new Replacement();
		private string text = string.Empty;

		internal Find(Selection selection)
		{
			this.selection = selection;
		}

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public Replacement Replacement
		{
			get { return replacement; }
		}

		public void ClearFormatting()
		{
		}

		/// <summary>
		/// Replaces the first (wdReplaceOne, which then selects the new text) or every occurrence of Text in the
		/// document's text; the other arguments are not used.
		/// </summary>
		public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
			ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
			ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
			ref object MatchAlefHamza, ref object MatchControl)
		{
			bool found = false;
			foreach (object part in selection.Document.Parts)
			{
				StringBuilder body = part as StringBuilder;
				if (body == null)
				{
					continue;
				}
				if (Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll)
				{
					found |= body.ToString().IndexOf(text) >= 0;
					body.Replace(text, replacement.Text);
					continue;
				}
				int at = body.ToString().IndexOf(text);
				if (at >= 0)
				{
					selection.Replace(body, at, text.Length, replacement.Text);
					found = true;
					break;
				}
			}
			selection.Document.Show();
			return found;
		}
	}

	public class Replacement
	{
		private string text = string.Empty;

		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		public void ClearFormatting()
		{
		}
	}
}
