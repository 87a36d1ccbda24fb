/*
 * Does Excel's part for the tests, as the example does: resets the add-in's registry keys (in a
 * registry of the tests' own), records Installfolder and StartUpExcel as the installer would,
 * creates the Excel stand-in, loads the add-in through ThisAddIn and raises Load on the ribbon that
 * it creates.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Tools.Ribbon;
using EZPivot;
using EZPivotUtil;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EZPivot.Tests
{
    class Host
    {
        /// <summary>The test's output folder, which holds the stand-in EZPivot1.xla.</summary>
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');

        /// <summary>
        /// Keeps the tests' registry values to themselves: Mono keeps HKEY_LOCAL_MACHINE below
        /// MONO_REGISTRY_PATH, read at the first use of the registry, so the tests get a folder of their own.
        /// </summary>
        static Host()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
        }

        public readonly Excel.Application Excel = new Excel.Application();
        public EZPIvotRibbon1 Ribbon;

        /// <summary>
        /// Clears the add-in's keys, then records the given values; the installer's two first.
        /// </summary>
        public static void Registry(params string[] nameValues)
        {
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\EZPivot", false);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE\\EZFormat", false);
            RegistryUtils.setHKLM();
            RegistryUtils.WriteRegKey("Installfolder", Folder);
            RegistryUtils.WriteRegKey("StartUpExcel", Folder);
            Set(nameValues);
        }

        public static void Set(params string[] nameValues)
        {
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                RegistryUtils.WriteRegKey(nameValues[i], nameValues[i + 1]);
            }
        }

        /// <summary>Loads the add-in, makes its ribbon and raises Load, as Excel does at start.</summary>
        public Host Start()
        {
            Ribbon = (EZPIvotRibbon1)new ThisAddIn(Excel).CreateRibbonObjects()[0];
            Ribbon.PerformLoad();
            return this;
        }

        /// <summary>A started host with the registry reset to the given values.</summary>
        public static Host Started(params string[] nameValues)
        {
            Registry(nameValues);
            return new Host().Start();
        }

        /// <summary>A new workbook whose sheet holds rows x columns of data, made active.</summary>
        public Excel.Worksheet DataSheet(int rows = 4, int columns = 3)
        {
            Excel.Worksheet ws = (Excel.Worksheet)Excel.Workbooks.Add().ActiveSheet;
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= columns; c++)
                {
                    ws.Cells[r, c].Value2 = r == 1 ? "Field" + c : (object)(r * c);
                }
            }
            ws.Activate();
            return ws;
        }

        /// <summary>A new sheet of data holding one pivot table (with IPivot set for an add-in pivot), made active.</summary>
        public Excel.Worksheet PivotSheet(bool ipivot = true)
        {
            Excel.Worksheet ws = DataSheet();
            ws.PivotTableWizard(TableDestination: ws.Cells[6, 1]);
            if (ipivot)
            {
                ws.Names.Add("IPivot", "=\"1\"");
            }
            ws.Activate();
            return ws;
        }

        /// <summary>A chart sheet resting on the pivot table of a new pivot sheet, made active.</summary>
        public Excel.Chart PivotChartSheet()
        {
            Excel.Worksheet ws = PivotSheet();
            Excel.Chart chart = (Excel.Chart)ws.Parent.Charts.Add();
            chart.SetSourceData(ws.Cells[6, 1]);
            chart.Activate();
            return chart;
        }

        /// <summary>
        /// Makes active a new sheet of the kind named: "data", "pivot" (a pivot table without IPivot),
        /// "addin" (an add-in pivot), "embed" (an add-in pivot with one embedded chart) or "chart"
        /// (a chart sheet resting on a pivot table).
        /// </summary>
        public object Sheet(string kind)
        {
            if (kind == "chart")
            {
                return PivotChartSheet();
            }
            Excel.Worksheet ws = kind == "data" ? DataSheet() : PivotSheet(kind != "pivot");
            if (kind == "embed")
            {
                EmbedChart(ws);
                ws.Activate();
            }
            return ws;
        }

        public static void EmbedChart(Excel.Worksheet ws)
        {
            ((Excel.ChartObjects)ws.ChartObjects()).Add(0, 0, 100, 100);
        }

        public RibbonControl Control(string name)
        {
            FieldInfo field = typeof(EZPIvotRibbon1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (RibbonControl)field.GetValue(Ribbon);
        }

        public string LastMacro
        {
            get { return Excel.MacrosRun.LastOrDefault(); }
        }

        public string Name(string name)
        {
            return ExcelHelper.getVarSheet("", name);
        }

        /// <summary>
        /// Clicks the control while a timer closes any message box that the click opens; returns
        /// the texts of the boxes that it closed.
        /// </summary>
        public static string Click(RibbonControl control)
        {
            string closed = "";
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        closed += form.Text;
                        form.Close();
                    }
                };
                timer.Start();
                control.PerformClick();
            }
            return closed;
        }
    }
}
