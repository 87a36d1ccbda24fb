/*
 * Drives the EZ-Pivot ribbon tab by passing nearly every button to a VBA macro in the companion
 * add-in workbook through Application.Run, and by turning controls on and off to match the active
 * sheet. Load restores checkbox states from the registry. It then calls ConnectXLA to make sure
 * the add-in workbook can be reached, opening it from the StartUpExcel folder if the test macro
 * fails, and only after that does it call ApplyGlobalEventHandlers. SheetChange is the central
 * refresh: it inspects the active sheet through ExcelHelper and hands off to SetButtons,
 * SetChartMenu and SetPivotMenu, and most actions that can change the sheet call it afterwards.
 * Options are saved as registry values, and a few are also written to the sheet through
 * ExcelHelper.AddSheetName.
 */
using System;

using System.Windows.Forms;

using Office = Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

using Microsoft.Office.Tools.Ribbon;
using EZPivotUtil;


namespace EZPivot
{
    public partial class EZPIvotRibbon1
    {
        /// <summary>
        /// Builds the ribbon only when the registry holds a non-empty Installfolder. If that value
        /// is empty or null, or a registry call throws, the constructor returns before
        /// InitializeComponent, so no designer control is created and every control field stays
        /// null.
        /// </summary>
        public EZPIvotRibbon1()
        {
            string folder;
            try
            {
                RegistryUtils.setHKLM();
                // isFormat is a static field shared by every instance of the ribbon, so each
                // construction resets it for all of them.
                isFormat = false;
                folder = RegistryUtils.ReadRegKey("Installfolder");
                // An empty string and null are both treated as "not installed".
                if (folder == "" || folder == null)
                {
                    return;
                }
            }
            catch
            {
                // Any exception from the registry helpers takes the same early exit as a missing
                // install folder.
                return;
            }
            InitializeComponent();
            // One flag drives all twelve Options-menu entries, so changing it shows or hides them
            // together.
            bool visible = true;
            RestoreChart.Visible = visible;
            ViewPivotChart.Visible = visible;
            Purchase.Visible = visible;
            ActivateRegister.Visible = visible;
            Download.Visible = visible;
            SelfRegister.Visible = visible;
            CompanyUser.Visible = visible;
            Uninstall.Visible = visible;
            Status.Visible = visible;
            About.Visible = visible;
            DisplayAddIn.Visible = visible;
            RunDemo.Visible = visible;
        }

        /// <summary>
        /// Shared failure path for the button handlers: whenever Application.Run throws, for
        /// whatever reason, the user sees this modal message pointing at Control Panel. It changes
        /// no state and returns nothing.
        /// </summary>
        private void MsgUninstall()
        {
            String message = "To uninstall the Microsoft Excel EZ-Pivot Ribbon\n\n";
            message += "Use Start >> Control Panel >> Uninstall a Program ";
            MessageBox.Show(message,"EZ-Pivot Add-in has already been uninstalled");
            return;
        }

        /// <summary>
        /// Returns 1 when Macro ran, or when it failed but the workbook named by XLA could then be
        /// opened; returns 0 when both failed. Macro is run only once and is not retried after a
        /// successful open, so 1 means the workbook is reachable, not that the macro succeeded.
        /// </summary>
        private int ConnectXLA(String Macro, String XLA)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            int XLstatus = 1;
            Object missing = System.Reflection.Missing.Value;
            try
            {
                // Used as a probe: any exception, including a macro that cannot be found because
                // the add-in workbook is closed, sets XLstatus to 0.
                XL.Run(Macro);
            }
            catch
            {
                XLstatus  = 0;
            }

            // Events and screen updating are turned back on whatever the outcome, so a macro that
            // switched them off and then failed cannot leave Excel in that state.
            XL.EnableEvents = true;
            XL.ScreenUpdating = true;
            // The workbook path is the StartUpExcel registry value, a backslash, XLA and the .xla
            // extension; for example, a folder D and XLA EZPivot1 give D\EZPivot1.xla.
            string path = RegistryUtils.ReadRegKey("", "StartUpExcel") +  "\\" + XLA + ".xla";
            if (XLstatus == 0)
            {
                try
                {
                    // Every optional parameter of Workbooks.Open is passed as Missing so that
                    // Excel uses its defaults; C# on this framework cannot leave out COM optional
                    // arguments.
                    XL.Workbooks.Open(
                            path,
                            missing, missing, missing, missing, missing,
                            missing, missing, missing, missing, missing,
                            missing, missing, missing, missing);
                    // XLstatus becomes 1 only if Open returns without throwing; an open failure is
                    // swallowed and leaves 0.
                    XLstatus = 1;
                }
                catch
                {
                }
            }
            return XLstatus;
        }

        /// <summary>
        /// Restores checkbox states from the registry before contacting the add-in workbook, so
        /// saved options show even when the connection fails. Each check only sets Checked to true
        /// on a match and never clears a box.
        /// </summary>
        private void EZPIvotRibbon1_Load(object sender, RibbonUIEventArgs e)
         {

        // check read registry key.
            string sval = RegistryUtils.ReadRegKey("NoCommandBars");
            // NoCommandBars is inverted: the stored value "0" means the Display On Add-Ins Ribbon
            // box is ticked.
            if (sval == "0")
            {
                DisplayAddIn.Checked = true; 
            }
            sval = RegistryUtils.ReadRegKey("SetPageSetup");
            if (sval == "1")
            {
                PageSetup.Checked = true;
            }
            sval = RegistryUtils.ReadRegKey("Status"); 
            // Shows the stored Status value after the prefix, exactly as stored; SheetChange later
            // rewrites the label from the same value.
            Status.Label = "EZ-Pivot: " + sval ;
            if (RegistryUtils.ReadRegKey("IsShortName") == "1")
            {
                ShortNames.Checked = true;
            }
// AddStyles
            EZFormatDrill.Enabled = false;
            // EZFormatDrill has just been disabled whatever AddStyles holds; only SheetChange
            // enables it, and only when an EZFormat install folder is recorded.
            if (RegistryUtils.ReadRegKey("AddStyles") == "1")
            {
                EZFormatDrill.Checked = true;
            }
            if (RegistryUtils.ReadRegKey("DrillBanding") == "1")
            {
                DrillBanding.Checked = true;
            }

            // Probes the add-in workbook with TestPIVOTXLA. When neither the macro nor opening
            // EZPivot1.xla succeeds, Load returns before ApplyGlobalEventHandlers, so the ribbon
            // does not follow sheet changes for the rest of the session.
            if (ConnectXLA("TestPIVOTXLA", "EZPivot1" ) == 0)
            {
                return;
            }
            ApplyGlobalEventHandlers();
        }

        /// <summary>
        /// Makes the ribbon follow Excel: activating a workbook or a sheet refreshes it, and
        /// closing a workbook passes through BeforeBookClose.
        /// </summary>
        private void ApplyGlobalEventHandlers()
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            XL.WorkbookActivate += new AppEvents_WorkbookActivateEventHandler(WorkbookActivate);
            XL.SheetActivate += new AppEvents_SheetActivateEventHandler(SheetActivate);
            XL.WorkbookBeforeClose += new AppEvents_WorkbookBeforeCloseEventHandler(BeforeBookClose);
        }


        void SheetChange1()
        {

        }

        /// <summary>
        /// Fills the six Walk-menu checkboxes from registry values, one slot each. A name value
        /// gives the label and visibility, and a check value equal to "1" gives Checked. Nothing
        /// happens when the active sheet has no pivot table. Each box is set independently here, so
        /// unlike setWalk, several boxes can end up ticked.
        /// </summary>
        public void setMenu()
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            if (ExcelHelper.getsheetPivotCount() == 0)
            {
                return;
            }
            Object missing = System.Type.Missing; 
            try
            {
                // EZPivotNames runs before the registry reads below. A failure is ignored
                // silently, with no uninstall message, and the reads still use whatever values are
                // already stored.
                XL.Run("EZPivotNames", 
                missing, missing, missing, missing,missing, missing, missing, missing,
                missing, missing, missing, missing,missing, missing, missing, missing,
                missing, missing, missing, missing,missing, missing, missing, missing,
                missing, missing, missing, missing,missing, missing);
            }
            catch
            {
            }

            // All six boxes are hidden first, so a slot whose name is now empty stays hidden even
            // if it was shown for the previous sheet.
            checkBox1.Visible = false;
            checkBox2.Visible = false;
            checkBox3.Visible = false;
            checkBox4.Visible = false;
            checkBox5.Visible = false;
            checkBox6.Visible = false;
            checkBox1.Label = RegistryUtils.ReadRegKey("PageName");
            // An empty label keeps the box hidden, but its Checked state is still set from the
            // registry either way.
            if (checkBox1.Label != "")
            {
                checkBox1.Visible = true;
            }
            // Any stored value other than "1", including empty, unticks the box, so this method
            // both sets and clears.
            if (RegistryUtils.ReadRegKey("PageCheck") == "1")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox1.Checked = false;
            }

            // The same pattern repeats for every slot: a name value for the label, a check value
            // for the tick.
            checkBox2.Label = RegistryUtils.ReadRegKey("Row1Name");
            if (checkBox2.Label != "")
            {
                checkBox2.Visible = true;
            }
            if (RegistryUtils.ReadRegKey("RCheck1") == "1")
            {
                checkBox2.Checked = true;
            }
            else
            {
                checkBox2.Checked = false;
            }

            checkBox3.Label = RegistryUtils.ReadRegKey("Row2Name");
            if (checkBox3.Label != "")
            {
                checkBox3.Visible = true;
            }
            if (RegistryUtils.ReadRegKey("RCheck2") == "1")
            {
                checkBox3.Checked = true;
            }
            else
            {
                checkBox3.Checked = false;
            }


            checkBox4.Label = RegistryUtils.ReadRegKey("Row3Name");
            if (checkBox4.Label != "")
            {
                checkBox4.Visible = true;
            }
            if (RegistryUtils.ReadRegKey("RCheck3") == "1")
            {
                checkBox4.Checked = true;
            }
            else
            {
                checkBox4.Checked = false;
            }

            checkBox5.Label = RegistryUtils.ReadRegKey("Row4Name");
            if (checkBox5.Label != "")
            {
                checkBox5.Visible = true;
            }
            if (RegistryUtils.ReadRegKey("RCheck4") == "1")
            {
                checkBox5.Checked = true;
            }
            else
            {
                checkBox5.Checked = false;
            }

            // The sixth slot holds the column field, which matches setWalk sending value 6 to the
            // column macro.
            checkBox6.Label = RegistryUtils.ReadRegKey("ColumnName");
            if (checkBox6.Label != "")
            {
                checkBox6.Visible = true;
            }
            if (RegistryUtils.ReadRegKey("ColCheck") == "1")
            {
                checkBox6.Checked = true;
            }
            else
            {
                checkBox6.Checked = false;
            }
        }
        

        /// <summary>
        /// Recomputes every control that depends on the active sheet. The argument is ignored and
        /// XL.ActiveSheet is read instead, so callers may pass anything, including null. Three
        /// flags drive the result: enabled for CreatePivot, enabled1 for ConvertPivot, and myChart
        /// for the pivot-only tools, the chart menu and the two real-time groups.
        /// </summary>
        private void SheetChange(object ws1)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
         Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet ;
         bool enabled = true;
         bool enabled1 = false;
         bool myChart = false;
         // On a chart sheet, myChart starts as whatever FindPivotTable returns for the active
         // chart's name.
         if (ExcelHelper.isSheetChart() == true)
         {
             myChart = ExcelHelper.FindPivotTable(XL.ActiveChart.Name);
         }

        // A sheet with a pivot table, or a chart sheet, blocks creating a new pivot. With no
        // IPivot value only Convert is offered; with one, myChart becomes true. For example, one
        // pivot and an empty IPivot give enabled false, enabled1 true and myChart unchanged.
        if  (ExcelHelper.getsheetPivotCount() > 0 || ExcelHelper.isSheetChart() == true)
        {
            enabled = false;
            if (ExcelHelper.getVarSheet("","IPivot") == "")
            {
                enabled1 = true;
            }
            else
            {
                myChart = true;
            }
        }
        else if (ExcelHelper.getLastColumn() + ExcelHelper.getLastRow() < 4 ||
           wsCopy.Name == "Introduction")
        {
            // A plain sheet whose last column plus last row is under 4 (data only in A1:B1 gives 2
            // + 1 = 3), or a sheet named Introduction, also has CreatePivot disabled. Any other
            // plain sheet keeps it enabled.
            enabled = false;
        }
// Convert to long format
            ShortNames.Enabled = myChart;

        CreatePivot.Enabled = enabled;
        ConvertPivot.Enabled = enabled1;

        ChartOptions.Enabled = myChart;
        // PivotDelete turns on when either a PivotName value is recorded for the sheet or a pivot
        // table is present, so it can be on while no pivot table exists on the sheet.
        PivotDelete.Enabled = false;
        if (ExcelHelper.getVarSheet("", "PivotName") != ""
            || ExcelHelper.getsheetPivotCount() > 0)
        {
            PivotDelete.Enabled = true;
        }

        // Order matters: SetButtons sets every control in groups 3 and 4, including EZFormatDrill,
        // so the EZFormat check at the end of this method must come after it to decide that
        // checkbox.
        SetButtons(myChart);
        // SetChartMenu and SetPivotMenu then adjust single items inside menus whose overall
        // enabled state was set just above.
        SetChartMenu();
        SetPivotMenu();

        // Options are reloaded from the registry on every refresh but, as in Load, only toward
        // ticked; no box is cleared here.
        string sval = RegistryUtils.ReadRegKey("NoCommandBars");
        if (sval == "0")
        {
            DisplayAddIn.Checked = true;
        }
        sval = RegistryUtils.ReadRegKey("SetPageSetup");
        if (sval == "1")
        {
            PageSetup.Checked = true;
        }
        sval = RegistryUtils.ReadRegKey("Status");
        // The Purchase caption is changed only when Status is anything other than Registered;
        // nothing in this method changes it back.
        if (sval != "Registered")
        {
            Purchase.Label = "Purchase / Activate";
        }
        Status.Label = "EZ-Pivot: " + sval ;
        // EZFormatDrill is enabled only when an Installfolder is recorded under EZFormat, which
        // overrides whatever SetButtons just applied.
        if (RegistryUtils.ReadRegKey("EZFormat", "Installfolder") != "")
        {
            EZFormatDrill.Enabled = true;
        }
        else
        {
            EZFormatDrill.Enabled = false;
        }
        }

        /// <summary>
        /// Acts only on a sheet with exactly one pivot table; zero or several leave the Walk menu
        /// and AutoformatDrill as they were. AutoformatDrill is ticked when DrillFormat is "1" but
        /// is never unticked here.
        /// </summary>
        private void SetPivotMenu()
        {
            if (ExcelHelper.getsheetPivotCount() != 1)
            {
                return;
            }
            if (RegistryUtils.ReadRegKey("DrillFormat") == "1")
            {
                AutoformatDrill.Checked = true;
            }
            setMenu();
            return;
        }

        /// <summary>
        /// Pairs Create against Delete and Save for each chart kind: when a chart of that kind
        /// exists, Create is off and Delete and Save are on, and otherwise the reverse. An embedded
        /// chart counts as present only when the sheet holds exactly one, so a sheet with two is
        /// handled like a sheet with none.
        /// </summary>
        private void SetChartMenu()
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            bool myChart = false;
            string sheet = "";
            try
            {
                // On a chart sheet the as cast gives null and reading Name throws. The catch
                // leaves sheet as an empty string, and that empty string is what isSheetPivotChart
                // receives.
                Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
                sheet = wsCopy.Name;
            }
            catch
            {
            }
            bool PivotChart = false;

            if (ExcelHelper.getsheetChartCount() == 1)
            {
                myChart = true;
            }
            // TitlesPrint follows the separate pivot chart: it is enabled only when
            // isSheetPivotChart accepts the sheet name.
            if (ExcelHelper.isSheetPivotChart(sheet) == true)
            {
                PivotChart = true;
                TitlesPrint.Enabled = true;
            }
            else
            { 
                TitlesPrint.Enabled = false;
            }

            if (myChart == true)
            {
               CreateEmbed.Enabled = false;
               DeleteEmbed.Enabled  = true;
               SaveEmbed.Enabled = true;
            }
            else
            {
                CreateEmbed.Enabled = true;
                DeleteEmbed.Enabled = false;
                SaveEmbed.Enabled = false;
            }

            if (PivotChart == true)
            {
                CreateSeparate.Enabled  = false;
                DeleteSep.Enabled = true;
                SaveSeparate.Enabled = true;
            }
            else
            {
                CreateSeparate.Enabled = true;
                DeleteSep.Enabled = false;
                SaveSeparate.Enabled = false;
            }

        }


        /// <summary>
        /// Gives every item in groups 3 and 4 the same Enabled value, whether it is a menu,
        /// checkbox, button or separator. Any per-item state in those groups must therefore be
        /// applied after this call, or it is overwritten.
        /// </summary>
        private void SetButtons(bool enabled)
        {
            foreach (RibbonControl cntrl in this.group3.Items)
            {
                cntrl.Enabled = enabled;
            }
            
            foreach (RibbonControl cntrl in this.group4.Items)
            {
                cntrl.Enabled = enabled;
            }
        }


        /// <summary>
        /// Switching workbooks refreshes the ribbon through SheetChange; the sheet passed along is
        /// not used, because SheetChange reads the active sheet itself.
        /// </summary>
        private void WorkbookActivate(Microsoft.Office.Interop.Excel.Workbook wb)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
         Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet ;
         SheetChange(wsCopy );
        }

        /// <summary>
        /// Sheet-level counterpart of WorkbookActivate, with the same full refresh.
        /// </summary>
        private void SheetActivate (object ws)
        {
          SheetChange(ws);
          return ;
        }

        /// <summary>
        /// Only reads Workbooks.Count and shows a message if that throws. Cancel is never set, so
        /// the close always goes ahead.
        /// </summary>
        private void BeforeBookClose(Excel.Workbook Wb, ref bool Cancel)
        {
            try
            {
                Excel.Application XL = Globals.ThisAddIn.Application;
                int i = XL.Workbooks.Count;
            }
            catch
            {
                MessageBox.Show("problem closing book");
            }
        }

        /// <summary>
        /// Pattern used by nearly every button below: run one named macro, show the uninstall
        /// message if Run throws, then force ScreenUpdating back on. The trailing Missing values
        /// fill Run's optional argument slots, which C# on this framework cannot leave out.
        /// </summary>
        private void RunDemo_Click(object sender, RibbonControlEventArgs e)
        {
           Excel.Application XL = Globals.ThisAddIn.Application;
           Object missing = System.Type.Missing; 
            try
            {
                XL.Run("EZPivotOpen1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
              MsgUninstall();
            }
             XL.ScreenUpdating = true;

        }



        /// <summary>
        /// Excel looks up the unqualified macro name among the open workbooks, so when the add-in
        /// workbook is closed the call lands in MsgUninstall.
        /// </summary>
        private void PivotVideo_Click(object sender, RibbonControlEventArgs e)
        {
             Excel.Application XL = Globals.ThisAddIn.Application;
              Object missing = System.Type.Missing; 
            try
            {
                XL.Run("XCPMovieEnabled",
                missing, missing, missing, missing,
                missing, missing, missing, missing,missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

          /// <summary>
          /// As with the other Options-menu commands, there is no guard on the active sheet; the
          /// macro runs whatever is open.
          /// </summary>
          private void Purchase_Click(object sender, RibbonControlEventArgs e)
        {
             Excel.Application XL = Globals.ThisAddIn.Application;
                 Object missing = System.Type.Missing; 
           try
            {
                XL.Run("SecurelyPurchaseEZPivot", 
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;

        }


        /// <summary>
        /// The Options menu and the Utilities menu both have a Company and User entry but run
        /// different macros: XLPCompanyUser here and CompanyUser from CompanyUser1_Click.
        /// </summary>
        private void CompanyUser_Click(object sender, RibbonControlEventArgs e)
        {
             Excel.Application XL = Globals.ThisAddIn.Application;
                 Object missing = System.Type.Missing; 
           try
            {
                XL.Run("XLPCompanyUser",
                missing, missing, missing, missing,missing, missing, missing, missing,missing, missing, missing, missing,missing, missing, missing, missing,missing, missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// No refresh follows, so the enabled state of every control stays as it was before the
        /// click.
        /// </summary>
        private void ViewPivotChart_Click(object sender, RibbonControlEventArgs e)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
           Object missing = System.Type.Missing; 
            try
            {
                XL.Run("EZPivotView",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs EZPivotRestore for the RestoreChart button.
        /// </summary>
        private void RestoreChart_Click(object sender, RibbonControlEventArgs e)
        {
           Excel.Application XL = Globals.ThisAddIn.Application;
              Object missing = System.Type.Missing; 
            try
            {
                XL.Run("EZPivotRestore",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs the update check entirely inside the macro; this handler changes no ribbon state.
        /// </summary>
        private void Download_Click(object sender, RibbonControlEventArgs e)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            try
            {
                XL.Run("XCPCheckUpdates", 
                missing, missing, missing, missing, 
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing, missing, missing, missing, 
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing, missing, missing, missing, 
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;

        }

        /// <summary>
        /// Uninstalling is done wholly by the macro; the ribbon controls stay as they are after it
        /// returns.
        /// </summary>
        private void Uninstall_Click(object sender, RibbonControlEventArgs e)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
         Object missing = System.Type.Missing; 
            try
            {
                XL.Run("XCPUninstall", 
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing, missing, missing, missing, 
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }


        /// <summary>
        /// Ends with a SheetChange refresh, which also rereads the Status value into the Status
        /// label and the Purchase caption, so a new status shows at once.
        /// </summary>
        private void About_Click(object sender, RibbonControlEventArgs e)
        {
          Excel.Application XL = Globals.ThisAddIn.Application;
          Object missing = System.Type.Missing; 
            try
            {
                XL.Run("XCPAbout",
                missing, missing, missing, missing, 
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing, missing, missing, missing, 
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            SheetChange(wsCopy);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Saves the inverted flag first (ticked writes NoCommandBars "0"), so the choice is stored
        /// even when the macro that follows fails. It then runs SetIconPivotMenu and rebuilds the
        /// Walk menu.
        /// </summary>
        private void DisplayAddIn_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object  missing = System.Type.Missing; 
            if ( DisplayAddIn.Checked == true )
            {
                   RegistryUtils.WriteRegKey("NoCommandBars", "0");
            }
            else
            {
                  RegistryUtils.WriteRegKey("NoCommandBars", "1");
            }
            try 
            {
                XL.Run("SetIconPivotMenu",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
                // setMenu is inside the try, so when SetIconPivotMenu throws, the Walk menu is not
                // rebuilt.
                setMenu();
            }
            catch
            {
                MsgUninstall();
            }
            // Unlike most handlers, this one turns events back on as well as screen updating.
            XL.EnableEvents = true;
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Refuses to run when the active sheet already holds a pivot table, even though
        /// SheetChange normally keeps the button disabled then. That early return also skips the
        /// refresh and the ScreenUpdating reset.
        /// </summary>
        private void CreatePivot_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            Excel.Worksheet ws1 = XL.ActiveSheet as Excel.Worksheet ;

            if (ExcelHelper.getsheetPivotCount() != 0)
            {
                return;
            }
            try
            {
                XL.Run("CreatePivotTableP",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            // Refreshes afterwards so that a pivot now on the sheet disables CreatePivot and
            // enables the tools that depend on it.
            SheetChange(ws1);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs two macros in order inside one try: StackPivotDataOff1, the same macro the Left
        /// button runs, then XPIvotFormat2. If the first throws, the second never runs and the
        /// uninstall message is shown once.
        /// </summary>
        private void PageColor_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
               Object missing = System.Type.Missing; 
                try
            {
                XL.Run("StackPivotDataOff1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
                XL.Run("XPIvotFormat2",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            // Resyncs the ShortNames box from IsShortName after the macros, ticking or unticking
            // it, so it matches the stored value whatever the macros did.
            if (RegistryUtils.ReadRegKey("IsShortName") == "1")
            {
                ShortNames.Checked = true;
            }
            else
            {
                ShortNames.Checked = false;
            }

            XL.ScreenUpdating = true;
     }

        /// <summary>
        /// Runs X1PivotAddDollar. No SheetChange follows, so enabled states stay as they were
        /// before the click.
        /// </summary>
        private void Currency_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
             try
            {
                XL.Run("X1PivotAddDollar",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
            
        }

        /// <summary>
        /// Each click runs X1PivotZeroAdd once; no decimal count is kept on this side, so every
        /// step is left to the macro.
        /// </summary>
        private void IncreaseDecimal_Click(object sender, RibbonControlEventArgs e)
        {
             Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
             try
            {
                XL.Run("X1PivotZeroAdd",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Mirror of IncreaseDecimal running X1PivotZeroSub, again one step per click with no count
        /// kept here.
        /// </summary>
        private void DecreaseDecimal_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            try
            {
                XL.Run("X1PivotZeroSub",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// SheetChange enables this button only for a sheet whose pivot has no IPivot value. The
        /// refresh afterwards lets the ribbon reflect whatever the conversion left on the sheet.
        /// </summary>
        private void ConvertPivot_Click(object sender, RibbonControlEventArgs e)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
         Object missing = System.Type.Missing; 
         Excel.Worksheet ws1 = XL.ActiveSheet as Excel.Worksheet ;
            try
            {
                XL.Run("ConvertToEZPivot",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);

            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(ws1);
            XL.ScreenUpdating = true;

        }

        /// <summary>
        /// Both arrow buttons have a single space as their label so that only their images show;
        /// each click runs one step macro and keeps no position here.
        /// </summary>
        private void Down_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
           Object missing = System.Type.Missing; 
            try
            {
                XL.Run("PageRowUp",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Counterpart of Down_Click running PageRowDown; neither handler refreshes the ribbon.
        /// </summary>
        private void Up_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            try
            {
                XL.Run("PageRowDown",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Show All has no enable rule of its own; SetButtons switches it along with the rest of
        /// group 3.
        /// </summary>
        private void All_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 

            try
            {
                XL.Run("PivotPageAll1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Left and Right run the Off and On variants of StackPivotData; PageColor_Click also runs
        /// the Off variant before formatting.
        /// </summary>
        private void Left_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            try
            {
                XL.Run("StackPivotDataOff1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        private void Right_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            try
            {
                XL.Run("StackPivotDataOn1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Saves the box state first, then runs SetPages only when the box was ticked. Unticking
        /// stores "0" and returns without touching the sheet or ScreenUpdating.
        /// </summary>
        private void PageSetup_Click(object sender, RibbonControlEventArgs e)
        {
          Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
        if (PageSetup.Checked == true)
        {
            RegistryUtils.WriteRegKey("SetPageSetup", "1");
        }
        else
        {
            RegistryUtils.WriteRegKey ("SetPageSetup","0");
        }
        if (PageSetup.Checked == false)
        {
            return ;
        }
            try
            {
                XL.Run("SetPages",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
         XL.ScreenUpdating = true;
        }

        /// <summary>
        /// The macro name is qualified with the add-in workbook, as ezpivot1.xla!FullStatExport, so
        /// Excel looks only in that workbook rather than in every open one.
        /// </summary>
        private void ExportSnapshot_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
              Object missing = System.Type.Missing; 
            try
            {
                XL.Run("ezpivot1.xla!FullStatExport",
                missing, missing, missing, missing, 
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing, missing, missing, missing, 
                missing, missing, missing, missing,
                missing, missing, missing, missing, 
                missing, missing, missing, missing, 
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            // SheetChange reads the active sheet after the macro, so whichever sheet the export
            // leaves active decides the ribbon state.
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            SheetChange(wsCopy);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Same as ExportSnapshot but runs FullStatExport1; the sheet captured before the run is
        /// passed to SheetChange, which ignores it.
        /// </summary>
        private void ExportList_Click(object sender, RibbonControlEventArgs e)
        {
         Excel.Application XL = Globals.ThisAddIn.Application;
          Object missing = System.Type.Missing; 
           Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
           try
            {
                XL.Run("ezpivot1.xla!FullStatExport1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Stores IsShortName from the new box state, then runs XDataDescToggle on every click
        /// whichever way the box went. PageColor_Click later reads IsShortName back into this box.
        /// </summary>
        private void ShortNames_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            if (ShortNames.Checked == true)
            {
                RegistryUtils.WriteRegKey("IsShortName", "1");
            }
            else
            {
                RegistryUtils.WriteRegKey("IsShortName", "0");
            }
            try
            {
                XL.Run("XDataDescToggle",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.EnableEvents = true;
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// No refresh follows, unlike the embedded variant, so the separate-chart Delete and Save
        /// items update only on the next SheetChange.
        /// </summary>
        private void CreateSeparate_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            try
            {
                XL.Run("XPivotChartMake",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// The refresh lets SetChartMenu turn CreateEmbed off and DeleteEmbed and SaveEmbed on once
        /// the sheet holds exactly one chart.
        /// </summary>
        private void CreateEmbedded_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
             Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("XPivotChartEmbed",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy); 
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Saves the separate chart's format through XPivotChartSepSave, then refreshes the ribbon.
        /// </summary>
        private void SaveSeparate_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("XPivotChartSepSave",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy); 
            XL.ScreenUpdating = true;

        }

        /// <summary>
        /// Embedded counterpart of SaveSeparate_Click, running XPivotChartEmbedSave and then
        /// refreshing.
        /// </summary>
        private void SaveEmbedded_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing;
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("XPivotChartEmbedSave",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy); 
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// The checkbox's Checked value is not read; PivotChartFieldsSet runs on every click, then
        /// the ribbon is refreshed.
        /// </summary>
        private void FieldButtonsSeparate_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("PivotChartFieldsSet",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Embedded counterpart running PivotEmbedFieldsSet, and it likewise does not read Checked.
        /// </summary>
        private void FieldButtonsEmbed_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("PivotEmbedFieldsSet", 
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Enabled only on a separate pivot chart sheet (see SetChartMenu). TitlesSetup in the
        /// Utilities menu has the same caption but runs XLPApplyPageFormat.
        /// </summary>
        private void TitlesPrint_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing;
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {  
            XL.Run("XPivotApplyFormatC",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy);
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// After the chart is deleted, SheetChange finds no pivot chart and turns CreateSeparate
        /// back on while disabling Delete and Save.
        /// </summary>
        private void DeleteSep_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("PivotDeleteChart",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy); 
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// After the chart is deleted, SetChartMenu no longer finds exactly one chart, so
        /// CreateEmbed returns and DeleteEmbed and SaveEmbed go off.
        /// </summary>
        private void DeleteEmbed_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            Excel.Worksheet wsCopy = XL.ActiveSheet as Excel.Worksheet;
            try
            {
                XL.Run("XPivotEmbedDelete",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            SheetChange(wsCopy); 
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs ShowFieldList with no refresh; this item sits in the Utilities menu, which
        /// SetButtons enables and disables as a whole.
        /// </summary>
        private void FieldList_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
            try
            {
                XL.Run("ShowFieldList",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Only stores DrillFormat and runs no macro. SetPivotMenu reads the value back and ticks
        /// the box, but never unticks it.
        /// </summary>
        private void AutoformatDrill_Click(object sender, RibbonControlEventArgs e)
        {
            if (AutoformatDrill.Checked == true)
            {
                RegistryUtils.WriteRegKey("DrillFormat", "1");
            }
            else
            {
                RegistryUtils.WriteRegKey("DrillFormat", "0");
            }
            return;
        }

        /// <summary>
        /// Runs EditPivotSort; like the rest of group 4, it is enabled only while SheetChange
        /// treats the sheet as an add-in pivot.
        /// </summary>
        private void DrillSort_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
              Object missing = System.Type.Missing; 
            try
            {
                XL.Run("EditPivotSort",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Utilities-menu twin of CompanyUser_Click that runs the CompanyUser macro instead of
        /// XLPCompanyUser.
        /// </summary>
        private void CompanyUser1_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing;
            try
            {
                XL.Run("CompanyUser",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Runs XLPApplyPageFormat from the Utilities menu with no refresh afterwards.
        /// </summary>
        private void TitlesSetup_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing; 
  
            try
            {
                XL.Run("XLPApplyPageFormat",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Makes one Walk slot current. val is "1" to "6", matching checkBox1 to checkBox6. Slot 6
        /// is the column field and uses PivotSetColValue, while the rest use PivotSetValue. The
        /// choice is written to the sheet before the macro runs, and afterwards exactly the chosen
        /// box is ticked.
        /// </summary>
        public void setWalk(String val)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing;
   
            string macro = "PivotSetValue";

            if (val == "6")
            {
                macro = "PivotSetColValue";
            }
            // Both names get the same val before the run; PivotValSet is written once more at the
            // end.
            ExcelHelper.AddSheetName("PivotValSet", val, true);
            ExcelHelper.AddSheetName("PivotValCur", val, true);
            try
            {
                // A failure here is ignored silently, with no uninstall message, and the checkbox
                // update below still happens.
                XL.Run(macro,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
            }
            // Events are turned back on right after the macro, even if it failed; ScreenUpdating
            // is reset only at the end.
            XL.EnableEvents = true;

            // Convert.ToInt16 parses the slot number; callers pass only the literals "1" to "6",
            // and any other number would fall through the switch and leave all six boxes cleared.
            int icol = System.Convert.ToInt16 (val);

            // Clearing all six first makes the group act like radio buttons: clicking a box that
            // is already ticked, which the ribbon would untick, ends with it ticked again. For
            // example, val "3" clears all six and ticks only checkBox3.
            checkBox1.Checked = false;
            checkBox2.Checked = false;
            checkBox3.Checked = false;
            checkBox4.Checked = false;
            checkBox5.Checked = false;
            checkBox6.Checked = false;

            switch (icol)
            {
                case 1:
                    checkBox1.Checked = true;
                    break;
                case 2:
                    checkBox2.Checked = true;
                    break;
                case 3:
                    checkBox3.Checked = true;
                    break;
                case 4:
                    checkBox4.Checked = true;
                    break;
                case 5:
                    checkBox5.Checked = true;
                    break;
                case 6:
                    checkBox6.Checked = true;
                    break;

            } 


            // Writes PivotValSet again after the macro, so it holds val when the call ends even if
            // the macro changed it.
            ExcelHelper.AddSheetName("PivotValSet", val, true);
            XL.ScreenUpdating = true;
 
        }

         /// <summary>
         /// Each Walk checkbox passes its fixed slot number. checkBox1 starts hidden in the
         /// designer and is shown only by setMenu when a PageName is stored.
         /// </summary>
         private void checkBox1_Click(object sender, RibbonControlEventArgs e)
        {
            setWalk("1");
        }


        private void checkBox2_Click(object sender, RibbonControlEventArgs e)
        {
            setWalk("2");
        }

        private void checkBox3_Click(object sender, RibbonControlEventArgs e)
        {
            setWalk("3");
        }

        private void checkBox4_Click(object sender, RibbonControlEventArgs e)
        {
            setWalk("4");
        }


        private void checkBox5_Click(object sender, RibbonControlEventArgs e)
        {
            setWalk("5");
        }

        private void checkBox6_Click(object sender, RibbonControlEventArgs e)
        {
            setWalk("6");
        }

        /// <summary>
        /// Runs DataAutofit; the button starts disabled and is switched with group 3 by SetButtons.
        /// </summary>
        private void AutoFits_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
            Object missing = System.Type.Missing;
            try
            {
                XL.Run("DataAutofit",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

        /// <summary>
        /// Flips the row-banding flag stored on the sheet, writing the new value to both the
        /// registry and the sheet, then runs XPivotRowBandSetRibbon. Only the exact value "0" turns
        /// banding on; anything else, including an empty or unset value, turns it off. For example,
        /// the first click on a sheet with no PivotRowBand value reads "" and writes "0".
        /// </summary>
        private void Banding_Click(object sender, RibbonControlEventArgs e)
        {
          Excel.Application XL = Globals.ThisAddIn.Application;
          Object missing = System.Type.Missing;
          if (ExcelHelper.getVarSheet("", "PivotRowBand") == "0")
          {
              RegistryUtils.WriteRegKey("PivotRowBand", "1");
              ExcelHelper.AddSheetName("PivotRowBand", "1", true);
          }
          else
          {
              RegistryUtils.WriteRegKey("PivotRowBand", "0");
              ExcelHelper.AddSheetName("PivotRowBand", "0", true);
          }
          try
          {
              XL.Run("XPivotRowBandSetRibbon",
              missing, missing, missing, missing,
              missing, missing, missing, missing,
              missing, missing, missing, missing,
              missing, missing, missing, missing,
              missing, missing, missing, missing,
              missing, missing, missing, missing,
              missing, missing, missing, missing,
              missing);
          }
          catch
          {
              MsgUninstall();
          }
          XL.ScreenUpdating = true;
        }

       /// <summary>
       /// Only stores AddStyles; Load reads it back to tick the box, and no macro runs here.
       /// </summary>
       private void EZFormatDrill_Click(object sender, RibbonControlEventArgs e)
        {
            if (EZFormatDrill.Checked == true)
            {
                RegistryUtils.WriteRegKey("AddStyles", "1");
            }
            else
            {
                RegistryUtils.WriteRegKey("AddStyles", "0");
            }
            return;
        }

       /// <summary>
       /// A change in registration reaches the Status label and Purchase caption only on the next
       /// SheetChange, which rereads the Status value.
       /// </summary>
       private void ActivateRegister_Click(object sender, RibbonControlEventArgs e)
        {
           Excel.Application XL = Globals.ThisAddIn.Application;
          Object missing = System.Type.Missing; 
            try
            {
                XL.Run("ActivateRegisterEZPivot",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            return;
        }

       /// <summary>
       /// Runs SelfRegisterEZPIvot with no refresh, so the displayed status updates on the next
       /// sheet or workbook change.
       /// </summary>
       private void SelfRegister_Click(object sender, RibbonControlEventArgs e)
        {
           Excel.Application XL = Globals.ThisAddIn.Application;
          Object missing = System.Type.Missing; 
    
            try
            {
                XL.Run("SelfRegisterEZPIvot",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);
            }
            catch
            {
                MsgUninstall();
            }

            XL.ScreenUpdating = true;
        }

       /// <summary>
       /// No refresh follows, so the ribbon keeps its state from before the delete until the next
       /// sheet or workbook change.
       /// </summary>
       private void PivotDelete_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            try
            {
            XL.Run("PIvotDelete1",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);

              }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

       /// <summary>
       /// No code in this class disables this button, so it can be clicked on any sheet and the
       /// macro handles the case where there is nothing to delete.
       /// </summary>
       private void DeleteDrillSheets_Click(object sender, RibbonControlEventArgs e)
        {
            Excel.Application XL = Globals.ThisAddIn.Application;
             Object missing = System.Type.Missing; 
            try
            {
            XL.Run("DeleteAllDrillsheets",
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing, missing, missing, missing,
                missing);

              }
            catch
            {
                MsgUninstall();
            }
            XL.ScreenUpdating = true;
        }

       /// <summary>
       /// Only stores DrillBanding; Load ticks the box when it reads "1", and no macro runs on the
       /// click.
       /// </summary>
       private void DrillBanding_Click(object sender, RibbonControlEventArgs e)
        {

            if (DrillBanding.Checked == true)
            {
                RegistryUtils.WriteRegKey("DrillBanding", "1");
            }
            else
            {
                RegistryUtils.WriteRegKey("DrillBanding", "0");
            }

            return;
        }
    }
}
