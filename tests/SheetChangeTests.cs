/*
 * Checks how the ribbon's enabled states and labels follow the active sheet: each test starts a
 * host with given registry values, makes one kind of sheet active and reads the controls.
 * AssertGroupsEnabled requires every item of group3 and both drill controls to share one value.
 * That value is off for plain data and for pivots without IPivot, and on for add-in pivots and
 * pivot chart sheets.
 */
using Microsoft.Office.Tools.Ribbon;

using EZPivotUtil;
using Xunit;

namespace EZPivot.Tests
{
    /// <summary>Activating a workbook or a sheet turns the controls to match it.</summary>
    public class SheetChangeTests
    {
        static void AssertGroupsEnabled(EZPIvotRibbon1 ribbon, bool enabled)
        {
            foreach (RibbonControl control in ribbon.group3.Items)
            {
                Assert.Equal(enabled, control.Enabled);
            }
            Assert.Equal(enabled, ribbon.AutoformatDrill.Enabled && ribbon.DrillSort.Enabled);
        }

        [Fact]
        public void PlainDataSheetOffersCreateOnly()
        {
            // The Status value is shown as the Status label, and for "Trial" the Purchase button
            // reads "Purchase / Activate".
            Host host = Host.Started("Status", "Trial");
            host.DataSheet();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Assert.True(ribbon.CreatePivot.Enabled);
            Assert.False(ribbon.ConvertPivot.Enabled || ribbon.ChartOptions.Enabled || ribbon.ShortNames.Enabled
                || ribbon.PivotDelete.Enabled || ribbon.EZFormatDrill.Enabled);
            AssertGroupsEnabled(ribbon, false);
            Assert.Equal("EZ-Pivot: Trial", ribbon.Status.Label);
            Assert.Equal("Purchase / Activate", ribbon.Purchase.Label);
        }

        [Fact]
        public void TooSmallOrIntroductionSheetRefusesCreate()
        {
            Host host = Host.Started();
            // One row by two columns is refused and one row by three accepted.
            host.DataSheet(1, 2);
            Assert.False(host.Ribbon.CreatePivot.Enabled);
            host.DataSheet(1, 3);
            Assert.True(host.Ribbon.CreatePivot.Enabled);
            // Renaming raises no refresh, so the workbook is activated again for the ribbon to see
            // the name Introduction, which refuses create even with 4x3 data.
            host.DataSheet().Name = "Introduction";
            host.Excel.ActiveWorkbook.Activate();
            Assert.False(host.Ribbon.CreatePivot.Enabled);
        }

        [Fact]
        public void PivotWithoutIPivotOffersConvertOnly()
        {
            Host host = Host.Started();
            host.PivotSheet(ipivot: false);
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Assert.True(ribbon.ConvertPivot.Enabled && ribbon.PivotDelete.Enabled);
            Assert.False(ribbon.CreatePivot.Enabled || ribbon.ChartOptions.Enabled || ribbon.ShortNames.Enabled);
            AssertGroupsEnabled(ribbon, false);
        }

        [Fact]
        public void AddInPivotTurnsItsToolsOn()
        {
            // "Registered" changes the Purchase label; activating an add-in pivot must run
            // EZPivotNames last.
            Host host = Host.Started("Status", "Registered");
            host.PivotSheet();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Assert.True(ribbon.ChartOptions.Enabled && ribbon.ShortNames.Enabled && ribbon.PivotDelete.Enabled);
            Assert.False(ribbon.CreatePivot.Enabled || ribbon.ConvertPivot.Enabled);
            AssertGroupsEnabled(ribbon, true);
            Assert.False(ribbon.EZFormatDrill.Enabled);
            Assert.Equal("Securely Purchase", ribbon.Purchase.Label);
            Assert.Equal("EZPivotNames", host.LastMacro);
        }

        [Fact]
        public void PivotChartSheetTurnsChartToolsOn()
        {
            Host host = Host.Started();
            host.PivotChartSheet();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Assert.True(ExcelHelper.isSheetChart());
            Assert.True(ribbon.ChartOptions.Enabled && ribbon.ConvertPivot.Enabled);
            Assert.False(ribbon.CreatePivot.Enabled);
            AssertGroupsEnabled(ribbon, true);
        }
    }
}
