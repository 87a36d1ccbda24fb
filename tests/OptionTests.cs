using Xunit;

namespace EZPivot.Tests
{
    /// <summary>Jobs 7, 8, 11, 12 and 13: options stored in the registry and on the sheet, and the Walk menu.</summary>
    public class OptionTests
    {
        [Fact]
        public void WalkMenuShowsEachRowFieldInItsOwnSlot()
        {
            Host host = Host.Started("Row3Name", "Region", "Row4Name", "Product");
            host.PivotSheet();
            Assert.Equal("Region", host.Ribbon.checkBox4.Label);
            Assert.Equal("Product", host.Ribbon.checkBox5.Label);
        }

        [Fact]
        public void TickedPageSetupIsTickedAgainAtNextStart()
        {
            Host host = Host.Started();
            host.Ribbon.PageSetup.PerformClick();
            Assert.Equal("SetPages", host.LastMacro);

            Host next = new Host().Start();
            Assert.True(next.Ribbon.PageSetup.Checked);
        }
    }
}
