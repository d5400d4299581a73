// Stand-in for the Excel program driven through Office automation (namespace Excel): it reads and
// writes real .xls workbooks through NPOI. Showing (Visible), printing (PrintOut) and quitting (Quit)
// do nothing. Only the members that the TALTETRA code calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Excel
{
    public enum XlDirection { xlDown = -4121, xlToLeft = -4159, xlToRight = -4161, xlUp = -4162 }

    /// <summary>The Excel program. It shows nothing; Visible and Quit do nothing.</summary>
    public class Application
    {
        private readonly Workbooks m_workbooks = new Workbooks();
        public Workbooks Workbooks { get { return m_workbooks; } }
        public bool Visible { get; set; }
        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    /// <summary>The open workbooks.</summary>
    public class Workbooks
    {
        private readonly List<_Workbook> m_open = new List<_Workbook>();

        /// <summary>
        /// A new workbook made from a template file (or an empty one without a template). As in Excel,
        /// it has no file of its own: Save refuses, SaveCopyAs writes it.
        /// </summary>
        public _Workbook Add(object Template)
        {
            string path = Template as string;
            IWorkbook book = path != null ? Load(path) : new HSSFWorkbook();
            if (book.NumberOfSheets == 0) book.CreateSheet("Sheet1");
            return Keep(new WorkbookClass(this, book, null));
        }

        /// <summary>Opens an .xls file; the other arguments (links, read-only, …) change nothing here.</summary>
        public WorkbookClass Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru)
        {
            return Keep(new WorkbookClass(this, Load(Filename), Filename));
        }

        /// <summary>Closes every open workbook without saving.</summary>
        public void Close() { m_open.Clear(); }

        internal void Remove(_Workbook wb) { m_open.Remove(wb); }

        private WorkbookClass Keep(WorkbookClass wb) { m_open.Add(wb); return wb; }

        private static IWorkbook Load(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return new HSSFWorkbook(fs);
        }
    }

    public class _Workbook
    {
        internal readonly IWorkbook Book;
        private readonly Workbooks m_owner;
        private string m_path;
        private readonly Dictionary<short, ICellStyle> m_dateStyles = new Dictionary<short, ICellStyle>();

        internal _Workbook(Workbooks owner, IWorkbook book, string path) { m_owner = owner; Book = book; m_path = path; }

        public Sheets Worksheets { get { return new Sheets(this); } }
        public Sheets Sheets { get { return new Sheets(this); } }

        public void Save()
        {
            if (m_path == null) throw new InvalidOperationException("The workbook has no file to save to.");
            Write(m_path);
        }

        public void SaveCopyAs(object Filename) { Write(Filename.ToString()); }

        /// <summary>Closes the workbook, saving it first (to Filename when given) if SaveChanges is true.</summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                if (Filename is string) m_path = (string)Filename;
                Save();
            }
            m_owner.Remove(this);
        }

        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName) { }

        private void Write(string path)
        {
            MemoryStream ms = new MemoryStream();
            Book.Write(ms);
            File.WriteAllBytes(path, ms.ToArray());
        }

        /// <summary>The given cell format with a date number format (Excel's short date, format 14).</summary>
        internal ICellStyle DateStyle(ICellStyle from)
        {
            ICellStyle style;
            if (!m_dateStyles.TryGetValue(from.Index, out style))
            {
                style = Book.CreateCellStyle();
                style.CloneStyleFrom(from);
                style.DataFormat = 14;
                m_dateStyles[from.Index] = style;
            }
            return style;
        }
    }

    public class WorkbookClass : _Workbook
    {
        internal WorkbookClass(Workbooks owner, IWorkbook book, string path) : base(owner, book, path) { }
    }

    /// <summary>The sheets of a workbook, by 1-based position or by name.</summary>
    public class Sheets
    {
        private readonly _Workbook m_wb;
        internal Sheets(_Workbook wb) { m_wb = wb; }

        public int Count { get { return m_wb.Book.NumberOfSheets; } }

        public object this[object Index]
        {
            get
            {
                ISheet sheet = Index is string ? m_wb.Book.GetSheet((string)Index) : m_wb.Book.GetSheetAt(Convert.ToInt32(Index) - 1);
                if (sheet == null) throw new ArgumentException("The workbook has no sheet " + Index + ".");
                return new Worksheet(m_wb, sheet);
            }
        }

        public void Select(object Replace) { }
    }

    public class _Worksheet
    {
        // The size of an .xls sheet.
        private const int MaxRows = 65536, MaxColumns = 256;
        internal readonly _Workbook Owner;
        internal readonly ISheet Sheet;

        internal _Worksheet(_Workbook owner, ISheet sheet) { Owner = owner; Sheet = sheet; }

        public string Name { get { return Sheet.SheetName; } }
        public Range Cells { get { return new Range(this, 0, 0, MaxRows - 1, MaxColumns - 1, Range.Kind.Cells); } }
        public Range Rows { get { return new Range(this, 0, 0, MaxRows - 1, MaxColumns - 1, Range.Kind.Rows); } }
        public Range Columns { get { return new Range(this, 0, 0, MaxRows - 1, MaxColumns - 1, Range.Kind.Columns); } }

        /// <summary>The range from Cell1 to Cell2; each is an address such as "A5" or "A5:K9", or a Range.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = ToRange(Cell1);
            if (Cell2 == null || Cell2 is System.Reflection.Missing) return a;
            Range b = ToRange(Cell2);
            return new Range(this, Math.Min(a.R1, b.R1), Math.Min(a.C1, b.C1), Math.Max(a.R2, b.R2), Math.Max(a.C2, b.C2), Range.Kind.Cells);
        }

        private Range ToRange(object cell)
        {
            if (cell is Range) return (Range)cell;
            CellRangeAddress a = CellRangeAddress.ValueOf(cell.ToString().Replace("$", ""));
            return new Range(this, a.FirstRow, a.FirstColumn, a.LastRow, a.LastColumn, Range.Kind.Cells);
        }

        /// <summary>Puts a copy of this sheet before or after the given sheet of the same workbook.</summary>
        public void Copy(object Before, object After)
        {
            _Worksheet at = (After as _Worksheet) ?? (Before as _Worksheet);
            if (at == null) throw new NotSupportedException("Copying a sheet into a new workbook.");
            IWorkbook book = Owner.Book;
            ISheet copy = book.CloneSheet(book.GetSheetIndex(Sheet));
            book.SetSheetOrder(copy.SheetName, book.GetSheetIndex(at.Sheet) + (After is _Worksheet ? 1 : 0));
        }

        public void Select(object Replace) { }
    }

    public class Worksheet : _Worksheet
    {
        internal Worksheet(_Workbook owner, ISheet sheet) : base(owner, sheet) { }
    }

    /// <summary>A block of cells of a sheet.</summary>
    public class Range
    {
        internal enum Kind { Cells, Rows, Columns }   // what Count counts
        private readonly _Worksheet m_ws;
        internal readonly int R1, C1, R2, C2;          // 0-based, inclusive
        private readonly Kind m_kind;

        internal Range(_Worksheet ws, int r1, int c1, int r2, int c2, Kind kind)
        {
            m_ws = ws; R1 = r1; C1 = c1; R2 = r2; C2 = c2; m_kind = kind;
        }

        public int Count
        {
            get { return m_kind == Kind.Rows ? R2 - R1 + 1 : m_kind == Kind.Columns ? C2 - C1 + 1 : (R2 - R1 + 1) * (C2 - C1 + 1); }
        }

        /// <summary>The cell at a 1-based row and column (a number or letters such as "K") of this range; setting it sets its value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return Cell(RowIndex, ColumnIndex); }
            set { Cell(RowIndex, ColumnIndex).Value2 = value; }
        }

        /// <summary>
        /// A cell's value (a number, also for dates, a string, a bool, or null when empty), or for a
        /// larger range an object[,] with bounds starting at 1. Setting it takes a value for every
        /// cell or an object[,] laid over the range from its top-left cell.
        /// </summary>
        public object Value2
        {
            get
            {
                if (R1 == R2 && C1 == C2) return Get(R1, C1);
                Array a = Array.CreateInstance(typeof(object), new[] { R2 - R1 + 1, C2 - C1 + 1 }, new[] { 1, 1 });
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        a.SetValue(Get(r, c), r - R1 + 1, c - C1 + 1);
                return a;
            }
            set
            {
                Array a = value as Array;
                for (int r = R1; r <= R2; r++)
                    for (int c = C1; c <= C2; c++)
                        if (a == null)
                            Put(r, c, value);
                        else if (r - R1 < a.GetLength(0) && c - C1 < a.GetLength(1))
                            Put(r, c, a.GetValue(a.GetLowerBound(0) + r - R1, a.GetLowerBound(1) + c - C1));
            }
        }

        /// <summary>
        /// Inserts empty rows where this range is, moving the rows there down (xlDown is the only
        /// direction); the new rows take the formats of the row above, as in Excel.
        /// </summary>
        public void Insert(object Shift)
        {
            if (Shift is XlDirection && (XlDirection)Shift != XlDirection.xlDown)
                throw new NotSupportedException("Inserting cells " + Shift + ".");
            ISheet sheet = m_ws.Sheet;
            if (R1 <= sheet.LastRowNum) sheet.ShiftRows(R1, sheet.LastRowNum, R2 - R1 + 1, true, false);
            IRow above = R1 > 0 ? sheet.GetRow(R1 - 1) : null;
            if (above == null) return;
            for (int r = R1; r <= R2; r++)
            {
                IRow row = sheet.CreateRow(r);
                row.Height = above.Height;
                foreach (ICell cell in above) row.CreateCell(cell.ColumnIndex).CellStyle = cell.CellStyle;
            }
        }

        public void Select() { }

        /// <summary>Copies values and formats onto Destination, repeating this range over it when it is a multiple of its size.</summary>
        public void Copy(object Destination)
        {
            Range d = (Range)Destination;
            int rows = R2 - R1 + 1, cols = C2 - C1 + 1, dRows = d.R2 - d.R1 + 1, dCols = d.C2 - d.C1 + 1;
            d.Paste(Take(false), dRows % rows == 0 ? dRows : rows, dCols % cols == 0 ? dCols : cols);
        }

        /// <summary>Moves values and formats to the cells starting at Destination's top-left cell.</summary>
        public void Cut(object Destination)
        {
            ((Range)Destination).Paste(Take(true), R2 - R1 + 1, C2 - C1 + 1);
        }

        private Tuple<object, ICellStyle>[,] Take(bool remove)
        {
            Tuple<object, ICellStyle>[,] t = new Tuple<object, ICellStyle>[R2 - R1 + 1, C2 - C1 + 1];
            for (int r = R1; r <= R2; r++)
            {
                IRow row = m_ws.Sheet.GetRow(r);
                for (int c = C1; c <= C2; c++)
                {
                    ICell cell = row == null ? null : row.GetCell(c);
                    if (cell == null) continue;
                    t[r - R1, c - C1] = Tuple.Create(Get(r, c), cell.CellStyle);
                    if (remove) row.RemoveCell(cell);
                }
            }
            return t;
        }

        private void Paste(Tuple<object, ICellStyle>[,] t, int rows, int cols)
        {
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < cols; c++)
                {
                    Tuple<object, ICellStyle> s = t[r % t.GetLength(0), c % t.GetLength(1)];
                    ICell cell = Put(R1 + r, C1 + c, s == null ? null : s.Item1);
                    if (s != null) cell.CellStyle = s.Item2;
                }
        }

        private object Get(int r, int c)
        {
            IRow row = m_ws.Sheet.GetRow(r);
            ICell cell = row == null ? null : row.GetCell(c);
            if (cell == null) return null;
            switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.String: return cell.StringCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.Error: return unchecked((int)0x800A0000) + 2000 + cell.ErrorCellValue; // as Excel's CVErr
                default: return null;
            }
        }

        private ICell Put(int r, int c, object v)
        {
            IRow row = m_ws.Sheet.GetRow(r) ?? m_ws.Sheet.CreateRow(r);
            ICell cell = row.GetCell(c) ?? row.CreateCell(c);
            TypeCode code = v == null ? TypeCode.Empty : Type.GetTypeCode(v.GetType());
            if (v == null || v is DBNull) cell.SetBlank();
            else if (v is string) cell.SetCellValue((string)v);
            else if (v is bool) cell.SetCellValue((bool)v);
            else if (v is DateTime)
            {
                cell.SetCellValue((DateTime)v);
                if (!DateUtil.IsCellDateFormatted(cell)) cell.CellStyle = m_ws.Owner.DateStyle(cell.CellStyle);
            }
            else if (code >= TypeCode.SByte && code <= TypeCode.Decimal) cell.SetCellValue(Convert.ToDouble(v));
            else cell.SetCellValue(v.ToString());
            return cell;
        }

        private Range Cell(object row, object col)
        {
            int n;
            int r = R1 + Convert.ToInt32(row) - 1;
            int c = C1 + (col is string && !int.TryParse((string)col, out n)
                ? CellReference.ConvertColStringToIndex((string)col) : Convert.ToInt32(col) - 1);
            return new Range(m_ws, r, c, r, c, Kind.Cells);
        }
    }
}

// The same program under the namespace of Excel's primary interop assembly, which
// ModifyTAData.cs imports as a using alias (and never uses).
namespace Microsoft.Office.Interop.Excel
{
    public class ApplicationClass : global::Excel.ApplicationClass { }
}
