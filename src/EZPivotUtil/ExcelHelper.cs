/*
 * Questions the ribbon asks of the active sheet of the loaded add-in's Excel: how many pivot
 * tables and embedded charts it holds, whether it is a chart sheet and whether such a sheet rests on
 * a pivot table, its last used row and column, and the sheet-level names through which the add-in
 * keeps options on the sheet. Each name stands for a text constant, so its RefersTo is ="value".
 */
using System;

using Excel = Microsoft.Office.Interop.Excel;

using EZPivot;


namespace EZPivotUtil
{
    public class ExcelHelper
    {
        private static Excel.Application XL
        {
            get { return Globals.ThisAddIn.Application; }
        }

        /// <summary>
        /// Pivot tables on the active worksheet; 0 on a chart sheet or with no sheet.
        /// </summary>
        public static int getsheetPivotCount()
        {
            Excel.Worksheet ws = XL.ActiveSheet as Excel.Worksheet;
            if (ws == null)
            {
                return 0;
            }
            return ((Excel.PivotTables)ws.PivotTables(Type.Missing)).Count;
        }

        /// <summary>
        /// Embedded charts on the active worksheet; 0 on a chart sheet or with no sheet.
        /// </summary>
        public static int getsheetChartCount()
        {
            Excel.Worksheet ws = XL.ActiveSheet as Excel.Worksheet;
            if (ws == null)
            {
                return 0;
            }
            return ((Excel.ChartObjects)ws.ChartObjects(Type.Missing)).Count;
        }

        public static bool isSheetChart()
        {
            return XL.ActiveSheet is Excel.Chart;
        }

        /// <summary>
        /// True when the chart sheet of that name in the active workbook rests on a pivot table.
        /// </summary>
        public static bool FindPivotTable(string chartName)
        {
            try
            {
                Excel.Chart chart = (Excel.Chart)XL.ActiveWorkbook.Charts[chartName];
                return chart.PivotLayout != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when that sheet, or the active one for "", is a chart sheet resting on a pivot
        /// table.
        /// </summary>
        public static bool isSheetPivotChart(string sheet)
        {
            Excel.Chart chart = GetSheet(sheet) as Excel.Chart;
            return chart != null && FindPivotTable(chart.Name);
        }

        /// <summary>
        /// Last used row of the active worksheet; data in A1:B1 alone gives 1.
        /// </summary>
        public static int getLastRow()
        {
            return LastCell().Row;
        }

        /// <summary>
        /// Last used column of the active worksheet; data in A1:B1 alone gives 2.
        /// </summary>
        public static int getLastColumn()
        {
            return LastCell().Column;
        }

        /// <summary>
        /// The value of a sheet-level name on that sheet, or on the active one for ""; "" when the
        /// sheet or the name is missing.
        /// </summary>
        public static string getVarSheet(string sheet, string name)
        {
            try
            {
                Excel.Worksheet ws = (Excel.Worksheet)GetSheet(sheet);
                string refersTo = (string)ws.Names.Item(name, Type.Missing, Type.Missing).RefersTo;
                return refersTo.Substring(1).Trim('"');
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Adds the sheet-level name on the active worksheet, replacing one of the same name; flag
        /// is the Visible of the name.
        /// </summary>
        public static void AddSheetName(string name, string value, bool flag)
        {
            Excel.Worksheet ws = (Excel.Worksheet)XL.ActiveSheet;
            ws.Names.Add(name, "=\"" + value + "\"", flag);
        }

        private static object GetSheet(string sheet)
        {
            try
            {
                return sheet == "" ? XL.ActiveSheet : XL.ActiveWorkbook.Sheets[sheet];
            }
            catch
            {
                return null;
            }
        }

        private static Excel.Range LastCell()
        {
            Excel.Worksheet ws = (Excel.Worksheet)XL.ActiveSheet;
            return ws.Cells.SpecialCells(Excel.XlCellType.xlCellTypeLastCell, Type.Missing);
        }
    }
}
