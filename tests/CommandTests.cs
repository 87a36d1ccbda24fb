/*
 * Checks the ribbon's commands end to end on a freshly started host. Each test resets the
 * registry, builds a sheet of a chosen kind, then clicks or reads ribbon controls and compares the
 * macros recorded in Excel.MacrosRun. The theory pairs each control with a sheet kind where it is
 * enabled and with the space-separated macros it must run. It also uses a second control's Enabled
 * flag as a probe for whether the click refreshed the ribbon. The facts cover a refused create,
 * the chart menu's pairing, name- and registry-driven options, a failing macro and closing a
 * workbook.
 */
using System.Linq;

using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Tools.Ribbon;
using Xunit;

namespace EZPivot.Tests
{
    /// <summary>The commands, their refresh and the failure path.</summary>
    public class CommandTests
    {
        /// <summary>
        /// Each control, clicked on a sheet of that kind where it is enabled, runs its own macros.
        /// Before the click the sheet changes behind the ribbon's back (one more embedded chart, or
        /// the chart sheet no longer resting on a pivot); only a command that refreshes shows it.
        /// </summary>
        [Theory]
        [InlineData("RunDemo", "data", false, "EZPivotOpen1")]
        [InlineData("CompanyUser", "data", false, "XLPCompanyUser")]
        [InlineData("Purchase", "data", false, "SecurelyPurchaseEZPivot")]
        [InlineData("ActivateRegister", "data", false, "ActivateRegisterEZPivot")]
        [InlineData("SelfRegister", "data", false, "SelfRegisterEZPIvot")]
        [InlineData("ViewPivotChart", "data", false, "EZPivotView")]
        [InlineData("PivotVideo", "data", false, "XCPMovieEnabled")]
        [InlineData("RestoreChart", "data", false, "EZPivotRestore")]
        [InlineData("Download", "data", false, "XCPCheckUpdates")]
        [InlineData("Uninstall", "data", false, "XCPUninstall")]
        [InlineData("About", "addin", true, "XCPAbout")]
        [InlineData("DisplayAddIn", "addin", false, "SetIconPivotMenu")]
        [InlineData("PageSetup", "data", false, "SetPages")]
        [InlineData("ShortNames", "addin", false, "XDataDescToggle")]
        [InlineData("CreatePivot", "data", true, "CreatePivotTableP")]
        [InlineData("ConvertPivot", "pivot", true, "ConvertToEZPivot")]
        [InlineData("CreateSeparate", "addin", false, "XPivotChartMake")]
        [InlineData("CreateEmbed", "addin", true, "XPivotChartEmbed")]
        [InlineData("SaveSeparate", "chart", true, "XPivotChartSepSave")]
        [InlineData("SaveEmbed", "embed", true, "XPivotChartEmbedSave")]
        [InlineData("FieldButtonsSeparate", "chart", true, "PivotChartFieldsSet")]
        [InlineData("FieldButtonsEmbed", "embed", true, "PivotEmbedFieldsSet")]
        [InlineData("DeleteSep", "chart", true, "PivotDeleteChart")]
        [InlineData("DeleteEmbed", "embed", true, "XPivotEmbedDelete")]
        [InlineData("TitlesPrint", "chart", true, "XPivotApplyFormatC")]
        [InlineData("PivotDelete", "addin", false, "PIvotDelete1")]
        [InlineData("DeleteDrillSheets", "data", false, "DeleteAllDrillsheets")]
        [InlineData("Banding", "addin", false, "XPivotRowBandSetRibbon")]
        [InlineData("AutoFits", "addin", false, "DataAutofit")]
        [InlineData("PageColor", "addin", false, "StackPivotDataOff1 XPIvotFormat2")]
        [InlineData("Currency", "addin", false, "X1PivotAddDollar")]
        [InlineData("DecreaseDecimal", "addin", false, "X1PivotZeroSub")]
        [InlineData("IncreaseDecimal", "addin", false, "X1PivotZeroAdd")]
        [InlineData("All", "addin", false, "PivotPageAll1")]
        [InlineData("Down", "addin", false, "PageRowUp")]
        [InlineData("Up", "addin", false, "PageRowDown")]
        [InlineData("Left", "addin", false, "StackPivotDataOff1")]
        [InlineData("Right", "addin", false, "StackPivotDataOn1")]
        [InlineData("checkBox2", "addin", false, "PivotSetValue")]
        [InlineData("checkBox6", "addin", false, "PivotSetColValue")]
        [InlineData("ExportSnapshot", "addin", true, "ezpivot1.xla!FullStatExport")]
        [InlineData("ExportList", "addin", true, "ezpivot1.xla!FullStatExport1")]
        [InlineData("FieldList", "addin", false, "ShowFieldList")]
        [InlineData("TitlesSetup", "addin", false, "XLPApplyPageFormat")]
        [InlineData("CompanyUser1", "addin", false, "CompanyUser")]
        [InlineData("DrillSort", "addin", false, "EditPivotSort")]
        public void CommandRunsItsMacroAndRefreshesWhenItShould(string name, string kind, bool refreshes, string macros)
        {
            // Started clears the add-in's registry keys first, so a case never sees values written
            // by an earlier one; the assembly disables test parallelization because every host
            // shares that registry.
            Host host = Host.Started();
            object sheet = host.Sheet(kind);
            RibbonControl control = host.Control(name);
            // Guard on the data row: if the sheet kind given is not one where the control is
            // usable, the case fails here rather than at the macro comparison.
            Assert.True(control.Enabled);
            Excel.Chart chart = sheet as Excel.Chart;
            // The probe is a control whose Enabled value changes with the sheet edit made just
            // below, so a flip after the click proves the ribbon was recomputed.
            RibbonControl watched = chart != null ? host.Ribbon.TitlesPrint : host.Ribbon.CreateEmbed;
            bool before = watched.Enabled;
            if (chart != null)
            {
                // Repoints the chart at the first worksheet's cell A1, a plain data cell, so the
                // chart no longer rests on the pivot table at A6.
                chart.SetSourceData(((Excel.Worksheet)chart.Parent.Worksheets[1]).Cells[1, 1]);
            }
            else
            {
                // Adds one more embedded chart; on an "embed" sheet this makes two, which
                // ChartMenuPairsCreateAgainstDeleteAndSave shows re-enables CreateEmbed.
                Host.EmbedChart((Excel.Worksheet)sheet);
            }
            // Drops macros run while building the sheet, such as the EZPivotNames recorded when an
            // add-in pivot is activated, so only the click's own macros are compared.
            host.Excel.MacrosRun.Clear();

            control.PerformClick();

            // The expected list comes from splitting the row's text on spaces, so
            // "StackPivotDataOff1 XPIvotFormat2" requires exactly those two, in that order;
            // EZPivotNames is filtered out so a click that also refreshes still matches.
            Assert.Equal(macros.Split(' '), host.Excel.MacrosRun.Where(m => m != "EZPivotNames"));
            // With refreshes false the probe must still show its state from before the edit; with
            // true it must have flipped.
            Assert.Equal(refreshes, watched.Enabled != before);
        }

        [Fact]
        public void CreatePivotIsRefusedOnSheetWithPivotTable()
        {
            Host host = Host.Started();
            Excel.Worksheet ws = host.DataSheet();
            // The pivot is added without activating the sheet again, so CreatePivot is still
            // enabled from the data-sheet state; the click itself must refuse and run no macro.
            ws.PivotTableWizard();
            host.Ribbon.CreatePivot.PerformClick();
            Assert.Empty(host.Excel.MacrosRun);
            Assert.True(host.Ribbon.CreatePivot.Enabled);
        }

        [Fact]
        public void ChartMenuPairsCreateAgainstDeleteAndSave()
        {
            Host host = Host.Started();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Excel.Worksheet ws = (Excel.Worksheet)host.Sheet("embed");
            // With exactly one embedded chart, create is off and delete and save are on; with no
            // chart sheet, the separate-chart items are the other way round.
            Assert.False(ribbon.CreateEmbed.Enabled);
            Assert.True(ribbon.DeleteEmbed.Enabled && ribbon.SaveEmbed.Enabled);
            Assert.True(ribbon.CreateSeparate.Enabled);
            Assert.False(ribbon.DeleteSep.Enabled || ribbon.SaveSeparate.Enabled || ribbon.TitlesPrint.Enabled);

            // A second embedded chart turns create back on and delete and save off, so the rule is
            // exactly one chart, not at least one; Activate makes the ribbon refresh.
            Host.EmbedChart(ws);
            ws.Activate();
            Assert.True(ribbon.CreateEmbed.Enabled);
            Assert.False(ribbon.DeleteEmbed.Enabled || ribbon.SaveEmbed.Enabled);

            // On a pivot chart sheet the separate-chart items swap: titles, delete and save on,
            // create off.
            host.Sheet("chart");
            Assert.True(ribbon.TitlesPrint.Enabled && ribbon.DeleteSep.Enabled && ribbon.SaveSeparate.Enabled);
            Assert.False(ribbon.CreateSeparate.Enabled);
        }

        [Fact]
        public void PivotDeleteFollowsPivotNameAndAddStylesFollowsEZFormat()
        {
            Host host = Host.Started();
            Excel.Worksheet ws = host.DataSheet();
            // A data sheet carries no PivotName name, so Delete starts disabled.
            Assert.False(host.Ribbon.PivotDelete.Enabled);
            // The name holds the formula text of a pivot name, and the registry subkey written
            // next is what the Add Styles box (EZFormatDrill) needs; Activate then refreshes both
            // controls.
            ws.Names.Add("PivotName", "=\"PivotTable1\"");
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey("SOFTWARE\\EZFormat").SetValue("Installfolder", "EZFormat");
            ws.Activate();
            Assert.True(host.Ribbon.PivotDelete.Enabled && host.Ribbon.EZFormatDrill.Enabled);
        }

        [Fact]
        public void FailedMacroShowsUninstallMessageAndRibbonGoesOn()
        {
            Host host = Host.Started();
            host.Sheet("addin");
            // Closing the add-in workbook makes the next macro call fail.
            host.Excel.Workbooks.Single(w => w.IsAddin).Close();
            // Set to false first so the assertion below shows that the failure path turns screen
            // updating back on.
            host.Excel.ScreenUpdating = false;
            // Click returns the joined titles of the message boxes it closed, so this requires the
            // already-uninstalled message and nothing else.
            Assert.Equal("EZ-Pivot Add-in has already been uninstalled", Host.Click(host.Ribbon.Currency));
            Assert.True(host.Excel.ScreenUpdating);

            // Walk's own macro failing is passed over in silence, and the slot is still chosen.
            Assert.Equal("", Host.Click(host.Ribbon.checkBox3));
            Assert.True(host.Ribbon.checkBox3.Checked);
            // The chosen slot is stored as text in the sheet-level name PivotValCur.
            Assert.Equal("3", host.Name("PivotValCur"));

            // A later sheet change must still refresh the ribbon after the failure.
            host.DataSheet();
            Assert.True(host.Ribbon.CreatePivot.Enabled);
        }

        [Fact]
        public void ClosingWorkbookGoesAhead()
        {
            Host host = Host.Started();
            // A 1-row, 2-column sheet is too small for create, giving a workbook where CreatePivot
            // is off.
            host.DataSheet(1, 2);
            Excel.Worksheet first = host.DataSheet();
            // Two workbooks remain, the add-in workbook opened at start and the small one, and the
            // ribbon must follow the one left active, where create is off.
            first.Parent.Close();
            Assert.Equal(2, host.Excel.Workbooks.Count);
            Assert.False(host.Ribbon.CreatePivot.Enabled);
        }
    }
}
