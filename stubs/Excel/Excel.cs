/*
 * Stand-in for Microsoft.Office.Interop.Excel (Excel through COM, which is not on this machine).
 * Only the types and members that the program calls, with Excel's meaning, handing the work to
 * ClosedXML: .xlsx files are opened, read, written and saved through it.
 */
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType { xlCellTypeLastCell = 11 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }
    public enum XlSaveConflictResolution { xlUserResolution = 1, xlLocalSessionChanges = 2, xlOtherSessionChanges = 3 }

    public class Application
    {
        public Application() { Workbooks = new Workbooks(); }
        public Workbooks Workbooks { get; private set; }
        /// <summary>
        /// Visible, DisplayAlerts and UserControl are only stored and change nothing in this stub,
        /// whereas in Excel they show the window, turn prompts on or off and hand control to the
        /// user.
        /// </summary>
        public bool Visible { get; set; }
        public bool DisplayAlerts { get; set; }
        public bool UserControl { get; set; }
        /// <summary>
        /// Quit does nothing in this stub; in Excel it ends the Excel application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        /// <summary>A new workbook holds one sheet, as in Excel.</summary>
        public Workbook Add(object Template = null)
        {
            var wb = new XLWorkbook();
            wb.AddWorksheet("Sheet1");
            return new Workbook(wb);
        }

        public Workbook Open(string Filename) { return new Workbook(new XLWorkbook(Filename)); }
    }

    public class Workbook
    {
        internal readonly XLWorkbook X;
        internal Workbook(XLWorkbook x) { X = x; Sheets = new Sheets(this); }
        public Sheets Sheets { get; private set; }
        /// <summary>
        /// ActiveSheet is always the first sheet here, whereas Excel gives whichever sheet is
        /// active.
        /// </summary>
        public object ActiveSheet { get { return new Worksheet(X.Worksheet(1)); } }
        public bool Saved { get; set; }

        /// <summary>Writes the .xlsx to Filename, overwriting it; the other arguments change nothing here.</summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            X.SaveAs((string)Filename);
            Saved = true;
        }

        /// <summary>Closes without saving, as SaveChanges 0 asks.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null) { X.Dispose(); }
    }

    public class Sheets
    {
        readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }
        /// <summary>
        /// Only a sheet number works here; Excel also takes a sheet name, which Convert.ToInt32
        /// cannot turn into a number.
        /// </summary>
        public object this[object Index] { get { return new Worksheet(wb.X.Worksheet(Convert.ToInt32(Index))); } }
    }

    public class Worksheet
    {
        internal readonly IXLWorksheet X;
        internal Worksheet(IXLWorksheet x) { X = x; Range = new RangeIndexer(this); }
        public string Name { get { return X.Name; } set { X.Name = value; } }
        public Range Cells { get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber); } }
        public Range Rows { get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, RangeKind.Rows); } }
        public Range Columns { get { return new Range(this, 1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber, RangeKind.Columns); } }

        /// <summary>The used cells, formatted empty cells included; A1 on an empty sheet.</summary>
        public Range UsedRange { get { var r = X.RangeUsed(XLCellsUsedOptions.All); return get_Range(r == null ? "A1" : r.RangeAddress.ToStringRelative()); } }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            var r = Cell2 == null ? X.Range((string)Cell1) : X.Range((string)Cell1 + ":" + (string)Cell2);
            return new Range(this, r.RangeAddress.FirstAddress.RowNumber, r.RangeAddress.FirstAddress.ColumnNumber,
                r.RangeAddress.LastAddress.RowNumber, r.RangeAddress.LastAddress.ColumnNumber);
        }

        /// <summary>The indexed property ws.Range["A:A"].</summary>
        public RangeIndexer Range { get; private set; }
    }

    internal enum RangeKind { Cells, Rows, Columns }

    public sealed class RangeIndexer
    {
        readonly Worksheet ws;
        internal RangeIndexer(Worksheet ws) { this.ws = ws; }
        public Range this[object Cell1, object Cell2 = null] { get { return ws.get_Range(Cell1, Cell2); } }
    }

    public class Range
    {
        readonly Worksheet ws;
        readonly int r1, c1, r2, c2;
        readonly RangeKind kind;

        internal Range(Worksheet ws, int r1, int c1, int r2, int c2, RangeKind kind = RangeKind.Cells)
        {
            this.ws = ws; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; this.kind = kind;
        }

        bool FullRows { get { return c1 == 1 && c2 == XLHelper.MaxColumnNumber; } }
        bool FullCols { get { return r1 == 1 && r2 == XLHelper.MaxRowNumber; } }

        // Whole-sheet, row and column styles go to the sheet, row or column object: styling such a
        // range cell by cell does not finish.
        internal IXLStyle Style
        {
            get
            {
                if (FullRows && FullCols) return ws.X.Style;
                if (FullRows) return ws.X.Rows(r1, r2).Style;
                if (FullCols) return ws.X.Columns(c1, c2).Style;
                return ws.X.Range(r1, c1, r2, c2).Style;
            }
        }

        public Range Cells { get { return new Range(ws, r1, c1, r2, c2); } }
        public Range Columns { get { return new Range(ws, r1, c1, r2, c2, RangeKind.Columns); } }
        public int Row { get { return r1; } }

        public int Count
        {
            get
            {
                if (kind == RangeKind.Rows) return r2 - r1 + 1;
                if (kind == RangeKind.Columns) return c2 - c1 + 1;
                return (r2 - r1 + 1) * (c2 - c1 + 1);
            }
        }

        /// <summary>Cells[r, c] is one cell; Rows[i] and Columns[i] are a whole row or column.</summary>
        public object this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                int i = Convert.ToInt32(RowIndex);
                if (ColumnIndex == null)
                {
                    if (kind == RangeKind.Columns) return new Range(ws, r1, c1 + i - 1, r2, c1 + i - 1);
                    return new Range(ws, r1 + i - 1, c1, r1 + i - 1, c2);
                }
                int j = Convert.ToInt32(ColumnIndex);
                return new Range(ws, r1 + i - 1, c1 + j - 1, r1 + i - 1, c1 + j - 1);
            }
            set
            {
                var cell = ws.X.Cell(r1 + Convert.ToInt32(RowIndex) - 1, c1 + Convert.ToInt32(ColumnIndex) - 1);
                var v = value is Range ? ((Range)value).Value : value;
                if (v == null) cell.Clear(XLClearOptions.Contents);
                else if (v is string) cell.SetValue((string)v);   // stays text, like NumberFormat "@"
                else cell.Value = v;
            }
        }

        /// <summary>One cell's value, or a 1-based object[,] for a larger range; empty cells are null.</summary>
        public object Value
        {
            get
            {
                if (r1 == r2 && c1 == c2) return CellValue(ws.X.Cell(r1, c1));
                var a = Array.CreateInstance(typeof(object), new[] { r2 - r1 + 1, c2 - c1 + 1 }, new[] { 1, 1 });
                for (int r = r1; r <= r2; r++)
                    for (int c = c1; c <= c2; c++)
                        a.SetValue(CellValue(ws.X.Cell(r, c)), r - r1 + 1, c - c1 + 1);
                return a;
            }
        }

        static object CellValue(IXLCell cell)
        {
            if (cell.IsEmpty()) return null;
            switch (cell.DataType)
            {
                case XLDataType.Number: return cell.GetDouble();
                case XLDataType.Boolean: return cell.GetBoolean();
                case XLDataType.DateTime: return cell.GetDateTime();
                case XLDataType.TimeSpan: return cell.GetTimeSpan().TotalDays;
                default: return cell.GetString();
            }
        }

        /// <summary>The last used cell, formatted empty cells included; 1 on an empty sheet.</summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            // The Type argument is ignored, and the cell returned sits in column 1 of the last
            // used row, so only its Row matches Excel, whose last cell lies in the last used
            // column.
            var last = ws.X.LastCellUsed(XLCellsUsedOptions.All);
            int row = last == null ? 1 : last.Address.RowNumber;
            return new Range(ws, row, 1, row, 1);
        }

        public object NumberFormat { set { Style.NumberFormat.Format = (string)value; } }
        public Font Font { get { return new Font(this); } }
        public Range EntireColumn { get { return new Range(ws, 1, c1, XLHelper.MaxRowNumber, c2, RangeKind.Columns); } }
        public object ColumnWidth { set { ws.X.Columns(c1, c2).Width = Convert.ToDouble(value); } }
    }

    public class Font
    {
        readonly Range r;
        internal Font(Range r) { this.r = r; }
        public object Bold { set { r.Style.Font.Bold = Convert.ToBoolean(value); } }
    }
}
