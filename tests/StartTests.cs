/*
 * Checks start-up: Host.Registry and Host.Start do Excel's part, and the tests read which controls
 * exist, which options Load restores and how the add-in workbook is found. When EZPivot1.xla is
 * already open, Load probes it with the TestPIVOTXLA macro instead of opening it again. Otherwise
 * Load opens it from StartUpExcel, and when there is none to open, the ribbon stops following
 * sheet changes.
 */
using System.IO;
using System.Linq;

using Excel = Microsoft.Office.Interop.Excel;

using Xunit;

namespace EZPivot.Tests
{
    /// <summary>The host loads the add-in, which builds the ribbon, and Load.</summary>
    public class StartTests
    {
        [Fact]
        public void RibbonHasControlsOnlyWhenInstallfolderIsSet()
        {
            // An empty Installfolder yields a ribbon with no tabs and unset control fields.
            Host.Registry("Installfolder", "");
            Host bare = new Host().Start();
            Assert.Null(bare.Ribbon.CreatePivot);
            Assert.Empty(bare.Ribbon.Tabs);

            Host host = Host.Started();
            Assert.Equal(new[] { "Options", "PivotTable and Chart", "PivotTable Real Time Settings", "Drill Sheet Options" },
                host.Ribbon.Tabs.Single().Groups.Select(g => g.Label));
        }

        [Fact]
        public void LoadRestoresOptionsAndOpensAddInWorkbookBeforeFollowingExcel()
        {
            Host host = Host.Started("NoCommandBars", "0", "SetPageSetup", "1", "IsShortName", "1",
                "AddStyles", "1", "DrillBanding", "1", "Status", "Registered");
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Assert.True(ribbon.DisplayAddIn.Checked && ribbon.PageSetup.Checked && ribbon.ShortNames.Checked
                && ribbon.EZFormatDrill.Checked && ribbon.DrillBanding.Checked);
            // Ticked from AddStyles yet disabled, since enabling needs the separate registry
            // subkey that Host.Registry deletes.
            Assert.False(ribbon.EZFormatDrill.Enabled);
            Assert.Equal("EZ-Pivot: Registered", ribbon.Status.Label);
            // The probe failed, so the add-in workbook was opened from StartUpExcel.
            Assert.Equal("EZPivot1.xla", host.Excel.Workbooks.Single().Name);
            Assert.Empty(host.Excel.MacrosRun);

            host.DataSheet();
            Assert.True(ribbon.CreatePivot.Enabled);
        }

        [Fact]
        public void LoadProbesAnOpenAddInWorkbookWithoutOpeningItAgain()
        {
            Host.Registry();
            Host host = new Host();
            // With the workbook opened before Start, the probe macro runs and the workbook count
            // stays at one.
            host.Excel.Workbooks.Open(Path.Combine(Host.Folder, "EZPivot1.xla"));
            host.Start();
            Assert.Equal(new[] { "TestPIVOTXLA" }, host.Excel.MacrosRun);
            Assert.Equal(1, host.Excel.Workbooks.Count);
            host.DataSheet();
            Assert.True(host.Ribbon.CreatePivot.Enabled);
        }

        [Fact]
        public void WithNoAddInWorkbookToOpenTheRibbonDoesNotFollowExcel()
        {
            string empty = Directory.CreateDirectory(Path.Combine(Host.Folder, "empty")).FullName;
            // StartUpExcel points at an empty folder, so no workbook opens; the two options stored
            // as off must load unticked.
            Host host = Host.Started("StartUpExcel", empty, "NoCommandBars", "1", "SetPageSetup", "0");
            Assert.False(host.Ribbon.DisplayAddIn.Checked || host.Ribbon.PageSetup.Checked);
            Assert.Equal(0, host.Excel.Workbooks.Count);

            host.DataSheet();
            Assert.False(host.Ribbon.CreatePivot.Enabled);
        }
    }
}
