/*
 * Checks options kept in registry keys and in sheet-level names. Each test seeds the registry
 * through Host.Started or Host.Set, then clicks a control or reactivates a workbook, and reads
 * back checkbox state, registry values, names through Host.Name and recorded macros. A registry
 * value written after start is seen only once something refreshes the ribbon, which is why several
 * tests activate the workbook again before asserting. The Walk menu is six checkboxes: the page
 * slot, four row slots and the column slot.
 */
using System.Linq;

using Microsoft.Office.Tools.Ribbon;
using EZPivotUtil;
using Xunit;

namespace EZPivot.Tests
{
    /// <summary>Options stored in the registry and on the sheet, and the Walk menu.</summary>
    public class OptionTests
    {
        [Fact]
        public void WalkMenuShowsEachRowFieldInItsOwnSlot()
        {
            // Row N's name lands on checkBox(N+1), since checkBox1 is the page slot: Row3Name
            // labels checkBox4 and Row4Name labels checkBox5.
            Host host = Host.Started("Row3Name", "Region", "Row4Name", "Product");
            host.PivotSheet();
            Assert.Equal("Region", host.Ribbon.checkBox4.Label);
            Assert.Equal("Product", host.Ribbon.checkBox5.Label);
        }

        [Fact]
        public void WalkMenuShowsNamedSlotsTickedFromRegistry()
        {
            // Only named slots are visible, here page, row 1 and column; RCheck1 "1" ticks row 1,
            // while ColCheck "0" and the missing page check leave their boxes clear.
            Host host = Host.Started("PageName", "Page", "Row1Name", "Region", "RCheck1", "1",
                "ColumnName", "Year", "ColCheck", "0");
            host.PivotSheet();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            Assert.Equal(new[] { true, true, false, false, false, true },
                new[] { ribbon.checkBox1, ribbon.checkBox2, ribbon.checkBox3, ribbon.checkBox4, ribbon.checkBox5, ribbon.checkBox6 }
                .Select(b => b.Visible));
            Assert.Equal("Page", ribbon.checkBox1.Label);
            Assert.True(ribbon.checkBox2.Checked);
            Assert.False(ribbon.checkBox1.Checked || ribbon.checkBox6.Checked);

            // Clearing PageName and RCheck1 must hide the page box and untick row 1, but only
            // after activation refreshes the ribbon.
            Host.Set("PageName", "", "RCheck1", "0");
            host.Excel.ActiveWorkbook.Activate();
            Assert.False(ribbon.checkBox1.Visible || ribbon.checkBox2.Checked);
        }

        [Fact]
        public void ChoosingWalkSlotLeavesExactlyItTicked()
        {
            Host host = Host.Started("Row1Name", "Region", "RCheck1", "1", "Row2Name", "Product", "RCheck2", "1");
            host.PivotSheet();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            RibbonCheckBox[] boxes = { ribbon.checkBox1, ribbon.checkBox2, ribbon.checkBox3, ribbon.checkBox4, ribbon.checkBox5, ribbon.checkBox6 };

            // A click leaves only that box ticked, even though the registry ticks rows 1 and 2,
            // and stores its slot number in PivotValSet and PivotValCur, e.g. "2" for checkBox2.
            ribbon.checkBox2.PerformClick();
            Assert.Equal(new[] { false, true, false, false, false, false }, boxes.Select(b => b.Checked));
            Assert.Equal("2", host.Name("PivotValSet"));
            Assert.Equal("2", host.Name("PivotValCur"));

            // Choosing the column slot moves the single tick and sets PivotValSet to "6".
            ribbon.checkBox6.PerformClick();
            Assert.Equal(new[] { false, false, false, false, false, true }, boxes.Select(b => b.Checked));
            Assert.Equal("6", host.Name("PivotValSet"));
        }

        [Fact]
        public void BandingFlipsPivotRowBandInRegistryAndOnSheet()
        {
            Host host = Host.Started();
            host.PivotSheet();
            // With no stored value the first click writes "0" to both the registry and the sheet
            // name and runs the banding macro; a second click restores "1" in both.
            host.Ribbon.Banding.PerformClick();
            Assert.Equal("0", RegistryUtils.ReadRegKey("PivotRowBand"));
            Assert.Equal("0", host.Name("PivotRowBand"));
            Assert.Equal("XPivotRowBandSetRibbon", host.LastMacro);

            host.Ribbon.Banding.PerformClick();
            Assert.Equal("1", RegistryUtils.ReadRegKey("PivotRowBand"));
            Assert.Equal("1", host.Name("PivotRowBand"));
        }

        [Fact]
        public void DrillOptionsOnlyStoreTheirBox()
        {
            Host host = Host.Started();
            host.PivotSheet();
            host.Excel.MacrosRun.Clear();
            EZPIvotRibbon1 ribbon = host.Ribbon;
            // Each drill box toggles only its own registry value, "1" then "0", and none of them
            // runs a macro.
            foreach (var option in new[] { new { Box = ribbon.DrillBanding, Value = "DrillBanding" },
                new { Box = ribbon.AutoformatDrill, Value = "DrillFormat" }, new { Box = ribbon.EZFormatDrill, Value = "AddStyles" } })
            {
                option.Box.PerformClick();
                Assert.Equal("1", RegistryUtils.ReadRegKey(option.Value));
                option.Box.PerformClick();
                Assert.Equal("0", RegistryUtils.ReadRegKey(option.Value));
            }
            Assert.Empty(host.Excel.MacrosRun);

            // A refresh on a one-pivot sheet ticks Autoformat Drill again from the registry.
            Host.Set("DrillFormat", "1");
            host.Excel.ActiveWorkbook.Activate();
            Assert.True(ribbon.AutoformatDrill.Checked);
        }

        [Fact]
        public void ShortNamesStoresAndPageColorResyncsIt()
        {
            Host host = Host.Started();
            host.PivotSheet();
            host.Ribbon.ShortNames.PerformClick();
            Assert.Equal("1", RegistryUtils.ReadRegKey("IsShortName"));

            // Changes the stored flag behind the ribbon's back; the PageColor click must re-read
            // it and untick ShortNames.
            Host.Set("IsShortName", "0");
            host.Ribbon.PageColor.PerformClick();
            Assert.False(host.Ribbon.ShortNames.Checked);
        }

        [Fact]
        public void DisplayAddInStoresInvertedFlagAndRebuildsWalkMenu()
        {
            Host host = Host.Started();
            host.PivotSheet();
            // NoCommandBars is stored inverted from the box: the first click stores "0" and the
            // second "1".
            host.Ribbon.DisplayAddIn.PerformClick();
            Assert.Equal("0", RegistryUtils.ReadRegKey("NoCommandBars"));

            Host.Set("Row1Name", "Region");
            host.Ribbon.DisplayAddIn.PerformClick();
            Assert.Equal("1", RegistryUtils.ReadRegKey("NoCommandBars"));
            // The second click ends with SetIconPivotMenu then EZPivotNames, and the Walk menu is
            // rebuilt from the Row1Name written just before.
            Assert.Equal(new[] { "SetIconPivotMenu", "EZPivotNames" }, host.Excel.MacrosRun.Skip(host.Excel.MacrosRun.Count - 2));
            Assert.True(host.Ribbon.checkBox2.Visible);
            Assert.Equal("Region", host.Ribbon.checkBox2.Label);
        }

        [Fact]
        public void TickedPageSetupIsTickedAgainAtNextStart()
        {
            Host host = Host.Started();
            // Ticking runs SetPages and stores SetPageSetup, which the next start reads.
            host.Ribbon.PageSetup.PerformClick();
            Assert.Equal("SetPages", host.LastMacro);

            // A second host over the same, unreset registry plays the part of Excel's next start.
            Host next = new Host().Start();
            Assert.True(next.Ribbon.PageSetup.Checked);

            // Unticking stores "0" and runs nothing.
            next.Ribbon.PageSetup.PerformClick();
            Assert.Equal("0", RegistryUtils.ReadRegKey("SetPageSetup"));
            Assert.Empty(next.Excel.MacrosRun);
        }
    }
}
