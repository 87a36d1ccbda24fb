/*
 * The add-in that Excel loads. It holds the Excel Application that the host hands it, makes itself
 * reachable through Globals.ThisAddIn, and creates the add-in's ribbon when the host asks for its
 * ribbons.
 */
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Tools.Ribbon;


namespace EZPivot
{
    public partial class ThisAddIn
    {
        internal Excel.Application Application;

        public ThisAddIn(Excel.Application application)
        {
            Application = application;
            Globals.ThisAddIn = this;
        }

        /// <summary>
        /// Called by the host for the ribbons to show; the ribbon's constructor decides from the
        /// registry whether it has any controls.
        /// </summary>
        public OfficeRibbon[] CreateRibbonObjects()
        {
            return new OfficeRibbon[] { new EZPIvotRibbon1() };
        }
    }

    /// <summary>
    /// The add-in's global objects; ThisAddIn is the loaded add-in, whose Application the ribbon and
    /// ExcelHelper work on.
    /// </summary>
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
