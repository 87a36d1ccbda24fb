/*
 * Stand-in for Excel's object model, Microsoft.Office.Interop.Excel, which is not served here and
 * whose host does not run here. It keeps Excel's type and member names for what the add-in calls,
 * plus what a host does to set a workbook up: open a .csv or .xla file, add sheets, cells, pivot
 * tables, charts and names, activate and close. An .xla file stands in for an add-in workbook of
 * VBA macros: its first line says what it is and each further line names one macro. Run finds a
 * macro in the open workbooks and only records its name in MacrosRun, which is not Excel's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    public enum XlCellType
    {
        xlCellTypeLastCell = 11
    }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
            EnableEvents = true;
            ScreenUpdating = true;
            MacrosRun = new List<string>();
        }

        public Workbooks Workbooks { get; private set; }
        public Workbook ActiveWorkbook { get; internal set; }
        public bool EnableEvents { get; set; }
        public bool ScreenUpdating { get; set; }

        /// <summary>Not Excel's: every macro that Run ran, in order, as it was named.</summary>
        public List<string> MacrosRun { get; private set; }

        public object ActiveSheet
        {
            get { return ActiveWorkbook == null ? null : ActiveWorkbook.ActiveSheet; }
        }

        /// <summary>The active chart sheet, else null.</summary>
        public Chart ActiveChart
        {
            get { return ActiveSheet as Chart; }
        }

        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        public event AppEvents_SheetActivateEventHandler SheetActivate;
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

        /// <summary>
        /// Runs a macro of an open workbook, found case-insensitively; "Book.xla!Macro" looks in that
        /// workbook alone. Throws as Excel does when no open workbook holds the macro.
        /// </summary>
        public object Run(object Macro, params object[] Args)
        {
            string name = (string)Macro;
            int bang = name.LastIndexOf('!');
            string book = bang < 0 ? null : name.Substring(0, bang);
            string macro = name.Substring(bang + 1);
            if (Workbooks.Any(wb => (book == null || string.Equals(wb.Name, book, StringComparison.OrdinalIgnoreCase))
                                    && wb.Macros.Contains(macro)))
            {
                MacrosRun.Add(name);
                return null;
            }
            throw new COMException("Cannot run the macro '" + name + "'. The macro may not be available in this workbook or all macros may be disabled.");
        }

        internal void OnWorkbookActivate(Workbook wb)
        {
            if (WorkbookActivate != null)
            {
                WorkbookActivate(wb);
            }
        }

        internal void OnSheetActivate(object sheet)
        {
            if (SheetActivate != null)
            {
                SheetActivate(sheet);
            }
        }

        internal bool OnWorkbookBeforeClose(Workbook wb)
        {
            bool cancel = false;
            if (WorkbookBeforeClose != null)
            {
                WorkbookBeforeClose(wb, ref cancel);
            }
            return cancel;
        }
    }

    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly Application app;
        private readonly List<Workbook> books = new List<Workbook>();
        private int added;

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        public int Count
        {
            get { return books.Count; }
        }

        /// <summary>A new workbook of one empty sheet, made active.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(app, "Book" + ++added);
            books.Add(wb);
            wb.Worksheets.Add();
            wb.Activate();
            return wb;
        }

        /// <summary>
        /// Opens a .csv as an active one-sheet workbook of its cells, or an .xla as an add-in
        /// workbook holding the macros that the file lists, not activated. Throws for a missing file.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            if (!File.Exists(Filename))
            {
                throw new COMException("'" + Filename + "' could not be found.");
            }
            string[] lines = File.ReadAllLines(Filename);
            string name = Filename.Substring(Filename.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            Workbook wb = new Workbook(app, name);
            books.Add(wb);
            if (name.EndsWith(".xla", StringComparison.OrdinalIgnoreCase))
            {
                wb.IsAddin = true;
                wb.Macros.UnionWith(lines.Skip(1).Select(l => l.Trim()).Where(l => l != ""));
                return wb;
            }
            Worksheet ws = (Worksheet)wb.Worksheets.Add();
            ws.Name = Path.GetFileNameWithoutExtension(name);
            for (int row = 0; row < lines.Length; row++)
            {
                string[] cells = lines[row].Split(',');
                for (int column = 0; column < cells.Length; column++)
                {
                    ws.Cells[row + 1, column + 1].Value2 = cells[column];
                }
            }
            wb.Activate();
            return wb;
        }

        internal void Remove(Workbook wb)
        {
            books.Remove(wb);
        }

        public IEnumerator<Workbook> GetEnumerator()
        {
            return books.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Workbook
    {
        private int sheetsAdded;
        internal readonly List<object> sheets = new List<object>();
        internal readonly HashSet<string> Macros = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        internal Workbook(Application app, string name)
        {
            Application = app;
            Name = name;
            Sheets = new Sheets(this, typeof(object));
            Worksheets = new Sheets(this, typeof(Worksheet));
            Charts = new Sheets(this, typeof(Chart));
        }

        public Application Application { get; private set; }
        public string Name { get; private set; }
        public bool IsAddin { get; set; }
        public Sheets Sheets { get; private set; }
        public Sheets Worksheets { get; private set; }
        public Sheets Charts { get; private set; }
        public object ActiveSheet { get; private set; }

        public void Activate()
        {
            Application.ActiveWorkbook = this;
            Application.OnWorkbookActivate(this);
        }

        /// <summary>Raises WorkbookBeforeClose; unless cancelled, closes and activates another workbook.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application.OnWorkbookBeforeClose(this))
            {
                return;
            }
            Application.Workbooks.Remove(this);
            if (Application.ActiveWorkbook == this)
            {
                Application.ActiveWorkbook = null;
                Workbook next = Application.Workbooks.LastOrDefault(wb => !wb.IsAddin);
                if (next != null)
                {
                    next.Activate();
                }
            }
        }

        internal string NextSheetName(string prefix)
        {
            return prefix + ++sheetsAdded;
        }

        internal void ActivateSheet(object sheet)
        {
            if (Application.ActiveWorkbook != this)
            {
                Activate();
            }
            ActiveSheet = sheet;
            Application.OnSheetActivate(sheet);
        }

        internal void AddSheet(object sheet)
        {
            sheets.Add(sheet);
            ActiveSheet = sheet;
        }
    }

    /// <summary>The sheets of a workbook, or only its worksheets or chart sheets.</summary>
    public class Sheets : IEnumerable
    {
        private readonly Workbook book;
        private readonly Type kind;

        internal Sheets(Workbook book, Type kind)
        {
            this.book = book;
            this.kind = kind;
        }

        private List<object> Items
        {
            get { return book.sheets.Where(s => kind.IsInstanceOfType(s)).ToList(); }
        }

        /// <summary>By name, or by position from 1; throws as Excel does when there is none.</summary>
        public object this[object Index]
        {
            get
            {
                object sheet = Index is string
                    ? Items.FirstOrDefault(s => string.Equals(SheetName(s), (string)Index, StringComparison.OrdinalIgnoreCase))
                    : Items.ElementAtOrDefault((int)Index - 1);
                if (sheet == null)
                {
                    throw new COMException("Subscript out of range");
                }
                return sheet;
            }
        }

        /// <summary>A new chart sheet in Charts, else a new worksheet; it becomes the active sheet.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            object sheet = kind == typeof(Chart)
                ? (object)new Chart(book, book.NextSheetName("Chart"))
                : new Worksheet(book, book.NextSheetName("Sheet"));
            book.AddSheet(sheet);
            return sheet;
        }

        private static string SheetName(object sheet)
        {
            Worksheet ws = sheet as Worksheet;
            return ws != null ? ws.Name : ((Chart)sheet).Name;
        }

        public IEnumerator GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal readonly Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();
        private readonly PivotTables pivotTables = new PivotTables();
        private readonly ChartObjects chartObjects = new ChartObjects();

        internal Worksheet(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
            Names = new Names();
            Cells = new Range(this, 1, 1);
        }

        public string Name { get; set; }
        public Workbook Parent { get; private set; }
        public Names Names { get; private set; }

        /// <summary>All the cells of the sheet: Cells[row, column] is one cell.</summary>
        public Range Cells { get; private set; }

        public void Activate()
        {
            Parent.ActivateSheet(this);
        }

        public object PivotTables(object Index = null)
        {
            return pivotTables;
        }

        public object ChartObjects(object Index = null)
        {
            return chartObjects;
        }

        /// <summary>Adds a pivot table on this sheet whose top-left cell is TableDestination (A1 when missing).</summary>
        public PivotTable PivotTableWizard(object SourceType = null, object SourceData = null,
            object TableDestination = null, object TableName = null)
        {
            PivotTable table = new PivotTable();
            table.TableRange1 = (TableDestination as Range) ?? Cells[1, 1];
            pivotTables.Add(table);
            return table;
        }
    }

    public class Range
    {
        internal Range(Worksheet worksheet, int row, int column)
        {
            Worksheet = worksheet;
            Row = row;
            Column = column;
        }

        public Worksheet Worksheet { get; private set; }
        public int Row { get; private set; }
        public int Column { get; private set; }

        public Range this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(Worksheet, Row + (int)RowIndex - 1, Column + (int)ColumnIndex - 1); }
        }

        public object Value2
        {
            get
            {
                object value;
                Worksheet.values.TryGetValue(Tuple.Create(Row, Column), out value);
                return value;
            }
            set
            {
                Worksheet.values.Remove(Tuple.Create(Row, Column));
                if (value != null && !"".Equals(value))
                {
                    Worksheet.values[Tuple.Create(Row, Column)] = value;
                }
            }
        }

        /// <summary>xlCellTypeLastCell: the cell at the last used row and last used column, A1 on an empty sheet.</summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            ICollection<Tuple<int, int>> used = Worksheet.values.Keys;
            return new Range(Worksheet,
                used.Count == 0 ? 1 : used.Max(k => k.Item1),
                used.Count == 0 ? 1 : used.Max(k => k.Item2));
        }
    }

    public class Chart
    {
        internal Chart(Workbook parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public string Name { get; set; }
        public Workbook Parent { get; private set; }

        /// <summary>Set when the chart's source is a pivot table, else null.</summary>
        public PivotLayout PivotLayout { get; private set; }

        public void Activate()
        {
            Parent.ActivateSheet(this);
        }

        /// <summary>A source range at a pivot table's top-left cell makes this a pivot chart.</summary>
        public void SetSourceData(Range Source, object PlotBy = null)
        {
            PivotTable table = ((PivotTables)Source.Worksheet.PivotTables()).Cast<PivotTable>()
                .FirstOrDefault(p => p.TableRange1.Row == Source.Row && p.TableRange1.Column == Source.Column);
            PivotLayout = table == null ? null : new PivotLayout();
        }
    }

    public class PivotLayout
    {
    }

    public class PivotTable
    {
        public Range TableRange1 { get; internal set; }
    }

    public class PivotTables : IEnumerable
    {
        private readonly List<PivotTable> tables = new List<PivotTable>();

        public int Count
        {
            get { return tables.Count; }
        }

        internal void Add(PivotTable table)
        {
            tables.Add(table);
        }

        public IEnumerator GetEnumerator()
        {
            return tables.GetEnumerator();
        }
    }

    /// <summary>The embedded charts of a worksheet.</summary>
    public class ChartObjects
    {
        private int count;

        public int Count
        {
            get { return count; }
        }

        public ChartObject Add(double Left, double Top, double Width, double Height)
        {
            count++;
            return new ChartObject();
        }
    }

    public class ChartObject
    {
    }

    /// <summary>The names of a worksheet, each standing for what its RefersTo formula says.</summary>
    public class Names
    {
        private readonly List<DefinedName> names = new List<DefinedName>();

        /// <summary>Adds a name, or replaces the one of the same name.</summary>
        public Name Add(object Name = null, object RefersTo = null, object Visible = null, object MacroType = null,
            object ShortcutKey = null, object Category = null, object NameLocal = null, object RefersToLocal = null,
            object CategoryLocal = null, object RefersToR1C1 = null, object RefersToR1C1Local = null)
        {
            string text = (string)Name;
            names.RemoveAll(n => string.Equals(n.Name, text, StringComparison.OrdinalIgnoreCase));
            var added = new DefinedName { Name = text, RefersTo = RefersTo };
            names.Add(added);
            return added;
        }

        /// <summary>The name so called; throws as Excel does when there is none.</summary>
        public Name Item(object Index = null, object IndexLocal = null, object RefersTo = null)
        {
            var found = names.FirstOrDefault(n => string.Equals(n.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                throw new COMException("The name '" + Index + "' is not defined.");
            }
            return found;
        }
    }

    public interface Name
    {
        string Name { get; set; }
        object RefersTo { get; set; }
    }

    internal class DefinedName : Name
    {
        public string Name { get; set; }
        public object RefersTo { get; set; }
    }
}
