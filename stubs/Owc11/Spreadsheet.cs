// Stand-in for the Office Web Components 11 spreadsheet (Microsoft.Office.Interop.Owc11), a Windows
// ActiveX control that does not exist on Linux. A small working replacement written from the
// program's calls: a workbook of named sheets of cells, 1-based ranges, delimited text loading and
// the XML Spreadsheet 2003 file format. AxSpreadsheet.cs holds the control that shows it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Microsoft.Office.Interop.Owc11
{
    public enum SheetExportActionEnum
    {
        ssExportActionNone
    }

    public enum SheetExportFormat
    {
        ssExportXMLSpreadsheet
    }

    public class Workbook
    {
        internal const string SpreadsheetNs = "urn:schemas-microsoft-com:office:spreadsheet";
        internal const string ExcelNs = "urn:schemas-microsoft-com:office:excel";
        internal readonly List<Worksheet> List = new List<Worksheet>();
        internal readonly AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet Owner;
        private int active;

        internal Workbook(AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet owner)
        {
            Owner = owner;
            List.Add(new Worksheet(this, "Sheet1"));
        }

        public Worksheet ActiveSheet
        {
            get { return List[active]; }
        }

        public Sheets Worksheets
        {
            get { return new Sheets(this); }
        }

        public Sheets Sheets
        {
            get { return new Sheets(this); }
        }

        internal void Activate(Worksheet sheet)
        {
            active = List.IndexOf(sheet);
            Changed();
        }

        internal void Changed()
        {
            if (Owner != null) Owner.RefreshView();
        }

        /// <summary>
        /// A change to cells or sheets marks the control Dirty; loading a workbook clears it.
        /// </summary>
        internal void Modified()
        {
            if (Owner != null) Owner.Dirty = true;
        }

        /// <summary>
        /// The whole workbook in the XML Spreadsheet 2003 format.
        /// </summary>
        internal string ToXml()
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\"?>" + Environment.NewLine);
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            using (XmlWriter w = XmlWriter.Create(new StringWriter(sb), settings))
            {
                w.WriteStartElement("", "Workbook", SpreadsheetNs);
                w.WriteAttributeString("xmlns", "ss", null, SpreadsheetNs);
                w.WriteStartElement("ExcelWorkbook", ExcelNs);
                w.WriteElementString("ActiveSheet", ExcelNs, active.ToString(CultureInfo.InvariantCulture));
                w.WriteEndElement();
                foreach (Worksheet sheet in List)
                    sheet.WriteXml(w);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        internal void LoadXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ss", SpreadsheetNs);
            ns.AddNamespace("x", ExcelNs);
            XmlNodeList sheets = doc.SelectNodes("/ss:Workbook/ss:Worksheet", ns);
            if (doc.DocumentElement == null || doc.DocumentElement.LocalName != "Workbook" || sheets.Count == 0)
                throw new FormatException("The file is not an XML spreadsheet.");
            List.Clear();
            foreach (XmlElement e in sheets)
            {
                Worksheet sheet = new Worksheet(this, e.GetAttribute("Name", SpreadsheetNs));
                sheet.ReadXml(e, ns);
                List.Add(sheet);
            }
            XmlNode act = doc.SelectSingleNode("/ss:Workbook/x:ExcelWorkbook/x:ActiveSheet", ns);
            int index;
            active = act != null && int.TryParse(act.InnerText, out index) && index >= 0 && index < List.Count ? index : 0;
            Changed();
        }
    }

    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.List.Count; }
        }

        /// <summary>
        /// A sheet by its 1-based number or by its name.
        /// </summary>
        public object this[object index]
        {
            get
            {
                string name = index as string;
                if (name != null)
                    return book.List.Find(s => s.Name == name);
                return book.List[Convert.ToInt32(index) - 1];
            }
        }

        /// <summary>
        /// Adds Count new sheets (one when it is missing) at the end, and activates the last one.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            int count = Count is int ? (int)Count : 1;
            Worksheet sheet = null;
            for (int i = 0; i < count; i++)
            {
                int n = book.List.Count + 1;
                while (book.List.Exists(s => s.Name == "Sheet" + n)) n++;
                sheet = new Worksheet(book, "Sheet" + n);
                book.List.Add(sheet);
            }
            if (sheet != null) book.Activate(sheet);
            book.Modified();
            return sheet;
        }
    }

    public class Worksheet
    {
        internal readonly Workbook Book;
        private readonly Dictionary<long, object> values = new Dictionary<long, object>();
        private string name;

        internal Worksheet(Workbook book, string name)
        {
            Book = book;
            this.name = name;
        }

        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                Book.Modified();
                Book.Changed();
            }
        }

        public Range Cells
        {
            get { return new Range(this, 1, 1, 65536, 256); }
        }

        /// <summary>
        /// The smallest block that holds every cell with a value; A1 on an empty sheet.
        /// </summary>
        public Range UsedRange
        {
            get
            {
                if (values.Count == 0) return new Range(this, 1, 1, 1, 1);
                int r1 = int.MaxValue, c1 = int.MaxValue, r2 = 0, c2 = 0;
                foreach (long key in values.Keys)
                {
                    int r = (int)(key >> 32), c = (int)(key & 0xffffffff);
                    r1 = Math.Min(r1, r); r2 = Math.Max(r2, r);
                    c1 = Math.Min(c1, c); c2 = Math.Max(c2, c);
                }
                return new Range(this, r1, c1, r2, c2);
            }
        }

        public void Activate()
        {
            Book.Activate(this);
        }

        internal object Get(int row, int col)
        {
            object v;
            return values.TryGetValue(((long)row << 32) | (uint)col, out v) ? v : null;
        }

        /// <summary>
        /// Stores a value; text that reads as a number is kept as a number, and empty text clears the cell.
        /// </summary>
        internal void Set(int row, int col, object value)
        {
            long key = ((long)row << 32) | (uint)col;
            string text = value as string;
            double number;
            if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                value = number;
            else if (value is IConvertible && !(value is string) && !(value is bool))
                value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            if (value == null || (text != null && text.Length == 0))
                values.Remove(key);
            else
                values[key] = value;
            Book.Modified();
            if (Book.Owner != null) Book.Owner.CellChanged(this, row, col);
        }

        internal void WriteXml(XmlWriter w)
        {
            w.WriteStartElement("", "Worksheet", Workbook.SpreadsheetNs);
            w.WriteAttributeString("ss", "Name", Workbook.SpreadsheetNs, name);
            w.WriteStartElement("", "Table", Workbook.SpreadsheetNs);
            List<long> keys = new List<long>(values.Keys);
            keys.Sort();
            int row = 0;
            foreach (long key in keys)
            {
                int r = (int)(key >> 32), c = (int)(key & 0xffffffff);
                if (r != row)
                {
                    if (row != 0) w.WriteEndElement();
                    w.WriteStartElement("", "Row", Workbook.SpreadsheetNs);
                    w.WriteAttributeString("ss", "Index", Workbook.SpreadsheetNs, r.ToString(CultureInfo.InvariantCulture));
                    row = r;
                }
                object v = values[key];
                w.WriteStartElement("", "Cell", Workbook.SpreadsheetNs);
                w.WriteAttributeString("ss", "Index", Workbook.SpreadsheetNs, c.ToString(CultureInfo.InvariantCulture));
                w.WriteStartElement("", "Data", Workbook.SpreadsheetNs);
                w.WriteAttributeString("ss", "Type", Workbook.SpreadsheetNs, v is double ? "Number" : "String");
                w.WriteString(v is double ? ((double)v).ToString("R", CultureInfo.InvariantCulture) : v.ToString());
                w.WriteEndElement();
                w.WriteEndElement();
            }
            if (row != 0) w.WriteEndElement();
            w.WriteEndElement();
            w.WriteEndElement();
        }

        /// <summary>
        /// Rows and cells follow one another unless an ss:Index sets their 1-based place.
        /// </summary>
        internal void ReadXml(XmlElement sheet, XmlNamespaceManager ns)
        {
            int r = 0;
            foreach (XmlElement row in sheet.SelectNodes("ss:Table/ss:Row", ns))
            {
                string index = row.GetAttribute("Index", Workbook.SpreadsheetNs);
                r = index.Length > 0 ? int.Parse(index, CultureInfo.InvariantCulture) : r + 1;
                int c = 0;
                foreach (XmlElement cell in row.SelectNodes("ss:Cell", ns))
                {
                    index = cell.GetAttribute("Index", Workbook.SpreadsheetNs);
                    c = index.Length > 0 ? int.Parse(index, CultureInfo.InvariantCulture) : c + 1;
                    XmlElement data = (XmlElement)cell.SelectSingleNode("ss:Data", ns);
                    if (data == null) continue;
                    if (data.GetAttribute("Type", Workbook.SpreadsheetNs) == "Number")
                        values[((long)r << 32) | (uint)c] = double.Parse(data.InnerText, CultureInfo.InvariantCulture);
                    else if (data.InnerText.Length > 0)
                        values[((long)r << 32) | (uint)c] = data.InnerText;
                }
            }
        }
    }

    public class Range
    {
        internal readonly Worksheet Sheet;
        internal readonly int Row1, Col1, Row2, Col2;
        private readonly int kind;

        internal Range(Worksheet sheet, int row1, int col1, int row2, int col2) : this(sheet, row1, col1, row2, col2, 0)
        {
        }

        private Range(Worksheet sheet, int row1, int col1, int row2, int col2, int kind)
        {
            Sheet = sheet;
            Row1 = row1; Col1 = col1; Row2 = row2; Col2 = col2;
            this.kind = kind;
        }

        /// <summary>
        /// The cell at a 1-based row and column from this range's top left corner. Setting it
        /// copies the value of a given range, or stores the given value.
        /// </summary>
        public Range this[object row, object col]
        {
            get { return new Range(Sheet, Row1 + Convert.ToInt32(row) - 1, Col1 + Convert.ToInt32(col) - 1, Row1 + Convert.ToInt32(row) - 1, Col1 + Convert.ToInt32(col) - 1); }
            set { this[row, col].Value2 = value is Range ? ((Range)value).Value2 : value; }
        }

        /// <summary>
        /// The value of the top left cell: a double, a string, or null when the cell is empty.
        /// </summary>
        public object Value2
        {
            get { return Sheet.Get(Row1, Col1); }
            set { Sheet.Set(Row1, Col1, value); }
        }

        public Range Rows
        {
            get { return new Range(Sheet, Row1, Col1, Row2, Col2, 1); }
        }

        public Range Columns
        {
            get { return new Range(Sheet, Row1, Col1, Row2, Col2, 2); }
        }

        /// <summary>
        /// The number of rows of Rows, of columns of Columns, or of cells.
        /// </summary>
        public int Count
        {
            get
            {
                int rows = Row2 - Row1 + 1, cols = Col2 - Col1 + 1;
                return kind == 1 ? rows : kind == 2 ? cols : rows * cols;
            }
        }

        public int Row
        {
            get { return Row1; }
        }

        public int Column
        {
            get { return Col1; }
        }

        public Interior Interior
        {
            get { return new Interior(Sheet.Book.Owner); }
        }

        public Font Font
        {
            get { return new Font(Sheet.Book.Owner); }
        }

        /// <summary>
        /// Empties the cells of the range that hold a value.
        /// </summary>
        public void Clear()
        {
            Range used = Sheet.UsedRange;
            for (int r = Math.Max(Row1, used.Row1); r <= Math.Min(Row2, used.Row2); r++)
                for (int c = Math.Max(Col1, used.Col1); c <= Math.Min(Col2, used.Col2); c++)
                    if (Sheet.Get(r, c) != null) Sheet.Set(r, c, null);
        }

        /// <summary>
        /// Reads a delimited text file into the sheet from this range's top left cell, a line to a
        /// row. Runs of a blank delimiter count as one; with unquote, quotes around a field are taken off.
        /// </summary>
        public void LoadText(string fileName, string delimiter, bool unquote, string qualifier)
        {
            bool blank = delimiter.Trim().Length == 0;
            int r = Row1;
            foreach (string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split(new string[] { delimiter }, blank ? StringSplitOptions.RemoveEmptyEntries : StringSplitOptions.None);
                for (int c = 0; c < fields.Length; c++)
                {
                    string f = fields[c].Trim();
                    if (unquote && f.Length > 1 && f.StartsWith("\"") && f.EndsWith("\""))
                        f = f.Substring(1, f.Length - 2);
                    Sheet.Set(r, Col1 + c, f);
                }
                r++;
            }
        }

        /// <summary>
        /// Puts the range's values on the clipboard as tab-separated text.
        /// </summary>
        public void Copy()
        {
            System.Windows.Forms.Clipboard.SetText(ToText());
        }

        /// <summary>
        /// Copies the range and empties it, as a command of the sheet.
        /// </summary>
        public void Cut()
        {
            Copy();
            Sheet.Book.Owner.Execute(Clear);
        }

        /// <summary>
        /// Writes the clipboard's text from the range's top left cell, as a command of the sheet.
        /// </summary>
        public void Paste()
        {
            if (System.Windows.Forms.Clipboard.ContainsText())
            {
                string text = System.Windows.Forms.Clipboard.GetText();
                Sheet.Book.Owner.Execute(() => FromText(text));
            }
        }

        /// <summary>
        /// Selects the range's cells in the sheet's grid.
        /// </summary>
        public void Select()
        {
            Sheet.Book.Owner.SelectCells(this);
        }

        /// <summary>
        /// The range's values as text: tabs between cells and a line a row.
        /// </summary>
        internal string ToText()
        {
            Range used = Sheet.UsedRange;
            StringBuilder sb = new StringBuilder();
            for (int r = Row1; r <= Math.Min(Row2, used.Row2); r++)
            {
                for (int c = Col1; c <= Math.Min(Col2, used.Col2); c++)
                {
                    if (c > Col1) sb.Append('\t');
                    object v = Sheet.Get(r, c);
                    if (v != null) sb.Append(Convert.ToString(v, CultureInfo.CurrentCulture));
                }
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes text of tab-separated cells, a line a row, from this range's top left cell.
        /// </summary>
        internal void FromText(string text)
        {
            string[] lines = text.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int r = 0; r < lines.Length; r++)
            {
                string[] fields = lines[r].Split('\t');
                for (int c = 0; c < fields.Length; c++)
                    Sheet.Set(Row1 + r, Col1 + c, fields[c]);
            }
        }
    }

    /// <summary>
    /// The fill of a cell: the sheet's cell background, as an OLE colour.
    /// </summary>
    public class Interior
    {
        private readonly AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet owner;

        internal Interior(AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet owner)
        {
            this.owner = owner;
        }

        public object Color
        {
            get { return ColorTranslator.ToOle(owner != null ? owner.CellStyle.BackColor : SystemColors.Window); }
        }
    }

    /// <summary>
    /// The font of a cell: the sheet's cell font and colour.
    /// </summary>
    public class Font
    {
        private readonly System.Drawing.Font font;
        private readonly System.Drawing.Color color;

        internal Font(AxMicrosoft.Office.Interop.Owc11.AxSpreadsheet owner)
        {
            font = owner != null ? owner.CellStyle.Font : SystemFonts.DefaultFont;
            color = owner != null ? owner.CellStyle.ForeColor : SystemColors.WindowText;
        }

        public object Color
        {
            get { return ColorTranslator.ToOle(color); }
        }

        public object Name
        {
            get { return font.Name; }
        }

        public object Size
        {
            get { return (int)Math.Round(font.SizeInPoints); }
        }

        public object Bold
        {
            get { return font.Bold; }
        }

        public object Italic
        {
            get { return font.Italic; }
        }

        public object Underline
        {
            get { return font.Underline ? 1 : 0; }
        }
    }
}
