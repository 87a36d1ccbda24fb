/*
 * The start: a console program that does Excel's part and no more. As the installer would, it
 * records Installfolder and StartUpExcel (the folder of this program, which holds the stand-in
 * EZPivot1.xla) in the registry; then it creates the Excel stand-in, loads the add-in, raises Load on
 * its ribbon and opens the .csv files named on its command line. It prints the ribbon and the
 * macros run, then reads lines from standard input: a sheet's name activates that sheet, a control's
 * name clicks it, unless it or a menu holding it is disabled or hidden. After each line it prints
 * the ribbon and the macros run again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Tools.Ribbon;
using EZPivot;
using EZPivotUtil;


namespace Example
{
    static class Program
    {
        static void Main(string[] args)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            RegistryUtils.setHKLM();
            RegistryUtils.WriteRegKey("Installfolder", folder);
            RegistryUtils.WriteRegKey("StartUpExcel", folder);

            Excel.Application excel = new Excel.Application();
            OfficeRibbon ribbon = new ThisAddIn(excel).CreateRibbonObjects()[0];
            ribbon.PerformLoad();
            foreach (string file in args)
            {
                excel.Workbooks.Open(Path.GetFullPath(file));
            }
            int macrosShown = Print(ribbon, excel, 0);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "")
                {
                    continue;
                }
                Console.WriteLine("> " + line);
                Act(ribbon, excel, line);
                macrosShown = Print(ribbon, excel, macrosShown);
            }
        }

        /// <summary>
        /// Activates the sheet of that name, else clicks the control of that name as Office would.
        /// </summary>
        static void Act(OfficeRibbon ribbon, Excel.Application excel, string name)
        {
            foreach (Excel.Workbook wb in excel.Workbooks)
            {
                foreach (object sheet in wb.Sheets)
                {
                    if (SheetName(sheet) == name)
                    {
                        Excel.Worksheet ws = sheet as Excel.Worksheet;
                        if (ws != null)
                        {
                            ws.Activate();
                        }
                        else
                        {
                            ((Excel.Chart)sheet).Activate();
                        }
                        return;
                    }
                }
            }
            List<RibbonControl> path = Controls(ribbon).FirstOrDefault(p => p.Last().Name == name);
            if (path == null)
            {
                Console.WriteLine("no sheet or control named " + name);
                return;
            }
            RibbonControl blocked = path.FirstOrDefault(c => !c.Enabled || !c.Visible);
            if (blocked != null)
            {
                Console.WriteLine("refused: " + blocked.Name + " is " + (blocked.Enabled ? "hidden" : "disabled"));
                return;
            }
            path.Last().PerformClick();
        }

        /// <summary>
        /// Every control of the ribbon, each with the menus that hold it before it.
        /// </summary>
        static IEnumerable<List<RibbonControl>> Controls(OfficeRibbon ribbon)
        {
            return ribbon.Tabs.SelectMany(t => t.Groups).SelectMany(g => Within(new List<RibbonControl>(), g.Items));
        }

        static IEnumerable<List<RibbonControl>> Within(List<RibbonControl> holders, List<RibbonControl> items)
        {
            foreach (RibbonControl item in items)
            {
                List<RibbonControl> path = new List<RibbonControl>(holders) { item };
                yield return path;
                RibbonMenu menu = item as RibbonMenu;
                if (menu != null)
                {
                    foreach (List<RibbonControl> inner in Within(path, menu.Items))
                    {
                        yield return inner;
                    }
                }
            }
        }

        /// <summary>
        /// Prints each control but the separators, then the macros run since the last print;
        /// returns how many have been printed in all.
        /// </summary>
        static int Print(OfficeRibbon ribbon, Excel.Application excel, int macrosShown)
        {
            Console.WriteLine("Sheet: " + SheetName(excel.ActiveSheet));
            foreach (List<RibbonControl> path in Controls(ribbon))
            {
                RibbonControl c = path.Last();
                if (c is RibbonSeparator)
                {
                    continue;
                }
                RibbonCheckBox box = c as RibbonCheckBox;
                Console.WriteLine(new string(' ', 2 * path.Count) + c.Name + " \"" + c.Label + "\""
                    + (c.Enabled ? "" : " disabled") + (c.Visible ? "" : " hidden")
                    + (box != null && box.Checked ? " ticked" : ""));
            }
            List<string> run = excel.MacrosRun.Skip(macrosShown).ToList();
            Console.WriteLine("Macros run: " + (run.Count == 0 ? "none" : string.Join(", ", run)));
            return excel.MacrosRun.Count;
        }

        static string SheetName(object sheet)
        {
            Excel.Worksheet ws = sheet as Excel.Worksheet;
            Excel.Chart chart = sheet as Excel.Chart;
            return ws != null ? ws.Name : chart != null ? chart.Name : "none";
        }
    }
}
