namespace EZPivot
{
    partial class EZPIvotRibbon1 : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.EZPivot = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.Pivotmenu1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.RunDemo = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator1 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.CompanyUser = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator9 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Purchase = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ActivateRegister = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SelfRegister = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator3 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.ViewPivotChart = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.PivotVideo = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.RestoreChart = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator4 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Download = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Uninstall = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.About = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DisplayAddIn = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.separator2 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Status = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.PageSetup = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.ShortNames = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.group2 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.CreatePivot = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ChartOptions = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.CreateSeparate = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.CreateEmbed = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator8 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.SaveSeparate = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SaveEmbed = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.FieldButtonsSeparate = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.FieldButtonsEmbed = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.separator10 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.DeleteSep = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DeleteEmbed = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator11 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.TitlesPrint = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ConvertPivot = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator13 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.menu1 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.PivotDelete = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DeleteDrillSheets = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group3 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.menu2 = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.Banding = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DrillBanding = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.AutoFits = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.PageColor = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator6 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.Currency = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.DecreaseDecimal = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.IncreaseDecimal = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator5 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.All = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Down = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Up = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.menuWalk = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.checkBox1 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox2 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox3 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox4 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox5 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.checkBox6 = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.Left = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.Right = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator7 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.ExportSnapshot = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ExportList = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.SettingMenu = new Microsoft.Office.Tools.Ribbon.RibbonMenu();
            this.FieldList = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.TitlesSetup = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.separator14 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.separator12 = new Microsoft.Office.Tools.Ribbon.RibbonSeparator();
            this.CompanyUser1 = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group4 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.EZFormatDrill = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.AutoformatDrill = new Microsoft.Office.Tools.Ribbon.RibbonCheckBox();
            this.DrillSort = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.EZPivot.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.group3.SuspendLayout();
            this.group4.SuspendLayout();
            this.SuspendLayout();
            // 
            // EZPivot
            // 
            this.EZPivot.Groups.Add(this.group1);
            this.EZPivot.Groups.Add(this.group2);
            this.EZPivot.Groups.Add(this.group3);
            this.EZPivot.Groups.Add(this.group4);
            this.EZPivot.KeyTip = "UP";
            this.EZPivot.Label = "EZ-Pivot";
            this.EZPivot.Name = "EZPivot";
            // 
            // group1
            // 
            this.group1.Items.Add(this.Pivotmenu1);
            this.group1.Items.Add(this.PageSetup);
            this.group1.Items.Add(this.ShortNames);
            this.group1.Label = "Options";
            this.group1.Name = "group1";
            // 
            // Pivotmenu1
            // 
            this.Pivotmenu1.Items.Add(this.RunDemo);
            this.Pivotmenu1.Items.Add(this.separator1);
            this.Pivotmenu1.Items.Add(this.CompanyUser);
            this.Pivotmenu1.Items.Add(this.separator9);
            this.Pivotmenu1.Items.Add(this.Purchase);
            this.Pivotmenu1.Items.Add(this.ActivateRegister);
            this.Pivotmenu1.Items.Add(this.SelfRegister);
            this.Pivotmenu1.Items.Add(this.separator3);
            this.Pivotmenu1.Items.Add(this.ViewPivotChart);
            this.Pivotmenu1.Items.Add(this.PivotVideo);
            this.Pivotmenu1.Items.Add(this.RestoreChart);
            this.Pivotmenu1.Items.Add(this.separator4);
            this.Pivotmenu1.Items.Add(this.Download);
            this.Pivotmenu1.Items.Add(this.Uninstall);
            this.Pivotmenu1.Items.Add(this.About);
            this.Pivotmenu1.Items.Add(this.DisplayAddIn);
            this.Pivotmenu1.Items.Add(this.separator2);
            this.Pivotmenu1.Items.Add(this.Status);
            this.Pivotmenu1.Label = "EZ-Pivot";
            this.Pivotmenu1.Name = "Pivotmenu1";
            // 
            // RunDemo
            // 
            this.RunDemo.Label = "Open Demo Data Workbook";
            this.RunDemo.Name = "RunDemo";
            this.RunDemo.ShowImage = true;
            this.RunDemo.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.RunDemo_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // CompanyUser
            // 
            this.CompanyUser.Label = "Company and User";
            this.CompanyUser.Name = "CompanyUser";
            this.CompanyUser.ShowImage = true;
            this.CompanyUser.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CompanyUser_Click);
            // 
            // separator9
            // 
            this.separator9.Name = "separator9";
            // 
            // Purchase
            // 
            this.Purchase.Label = "Securely Purchase";
            this.Purchase.Name = "Purchase";
            this.Purchase.ShowImage = true;
            this.Purchase.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Purchase_Click);
            // 
            // ActivateRegister
            // 
            this.ActivateRegister.Label = "Activate / Re-Register";
            this.ActivateRegister.Name = "ActivateRegister";
            this.ActivateRegister.ShowImage = true;
            this.ActivateRegister.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ActivateRegister_Click);
            // 
            // SelfRegister
            // 
            this.SelfRegister.Label = "Self Register";
            this.SelfRegister.Name = "SelfRegister";
            this.SelfRegister.ShowImage = true;
            this.SelfRegister.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SelfRegister_Click);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            // 
            // ViewPivotChart
            // 
            this.ViewPivotChart.Label = "View PivotChart Format";
            this.ViewPivotChart.Name = "ViewPivotChart";
            this.ViewPivotChart.ShowImage = true;
            this.ViewPivotChart.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ViewPivotChart_Click);
            // 
            // PivotVideo
            // 
            this.PivotVideo.Label = "EZ-Pivot Video";
            this.PivotVideo.Name = "PivotVideo";
            this.PivotVideo.ShowImage = true;
            this.PivotVideo.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PivotVideo_Click);
            // 
            // RestoreChart
            // 
            this.RestoreChart.Label = "Restore PivotChart Default";
            this.RestoreChart.Name = "RestoreChart";
            this.RestoreChart.ShowImage = true;
            this.RestoreChart.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.RestoreChart_Click);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // Download
            // 
            this.Download.Label = "Download Latest Version";
            this.Download.Name = "Download";
            this.Download.ShowImage = true;
            this.Download.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Download_Click);
            // 
            // Uninstall
            // 
            this.Uninstall.Label = "Complete Uninstall";
            this.Uninstall.Name = "Uninstall";
            this.Uninstall.ShowImage = true;
            this.Uninstall.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Uninstall_Click);
            // 
            // About
            // 
            this.About.Label = "About EZ-Pivot";
            this.About.Name = "About";
            this.About.ShowImage = true;
            this.About.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.About_Click);
            // 
            // DisplayAddIn
            // 
            this.DisplayAddIn.Label = "Display On Add-Ins Ribbon";
            this.DisplayAddIn.Name = "DisplayAddIn";
            this.DisplayAddIn.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DisplayAddIn_Click);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            // 
            // Status
            // 
            this.Status.Enabled = false;
            this.Status.Label = "EZ-Pivot:";
            this.Status.Name = "Status";
            this.Status.ShowImage = true;
            // 
            // PageSetup
            // 
            this.PageSetup.Label = "Page Setup";
            this.PageSetup.Name = "PageSetup";
            this.PageSetup.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PageSetup_Click);
            // 
            // ShortNames
            // 
            this.ShortNames.Label = "Short Field Names";
            this.ShortNames.Name = "ShortNames";
            this.ShortNames.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ShortNames_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.CreatePivot);
            this.group2.Items.Add(this.ChartOptions);
            this.group2.Items.Add(this.ConvertPivot);
            this.group2.Items.Add(this.separator13);
            this.group2.Items.Add(this.menu1);
            this.group2.Label = "PivotTable and Chart";
            this.group2.Name = "group2";
            // 
            // CreatePivot
            // 
            this.CreatePivot.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.CreatePivot.Enabled = false;
            this.CreatePivot.Label = "Create PivotTable";
            this.CreatePivot.Name = "CreatePivot";
            this.CreatePivot.OfficeImageId = "TableSummarizeWithPivot";
            this.CreatePivot.ShowImage = true;
            this.CreatePivot.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CreatePivot_Click);
            // 
            // ChartOptions
            // 
            this.ChartOptions.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ChartOptions.Enabled = false;
            this.ChartOptions.Items.Add(this.CreateSeparate);
            this.ChartOptions.Items.Add(this.CreateEmbed);
            this.ChartOptions.Items.Add(this.separator8);
            this.ChartOptions.Items.Add(this.SaveSeparate);
            this.ChartOptions.Items.Add(this.SaveEmbed);
            this.ChartOptions.Items.Add(this.FieldButtonsSeparate);
            this.ChartOptions.Items.Add(this.FieldButtonsEmbed);
            this.ChartOptions.Items.Add(this.separator10);
            this.ChartOptions.Items.Add(this.DeleteSep);
            this.ChartOptions.Items.Add(this.DeleteEmbed);
            this.ChartOptions.Items.Add(this.separator11);
            this.ChartOptions.Items.Add(this.TitlesPrint);
            this.ChartOptions.Label = "Chart Options";
            this.ChartOptions.Name = "ChartOptions";
            this.ChartOptions.OfficeImageId = "ChartInsert";
            this.ChartOptions.ShowImage = true;
            // 
            // CreateSeparate
            // 
            this.CreateSeparate.Label = "Create Separate Chart";
            this.CreateSeparate.Name = "CreateSeparate";
            this.CreateSeparate.ShowImage = true;
            this.CreateSeparate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CreateSeparate_Click);
            // 
            // CreateEmbed
            // 
            this.CreateEmbed.Label = "Create Embedded Chart";
            this.CreateEmbed.Name = "CreateEmbed";
            this.CreateEmbed.ShowImage = true;
            this.CreateEmbed.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CreateEmbedded_Click);
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            // 
            // SaveSeparate
            // 
            this.SaveSeparate.Label = "Save Separate Chart Format";
            this.SaveSeparate.Name = "SaveSeparate";
            this.SaveSeparate.ShowImage = true;
            this.SaveSeparate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SaveSeparate_Click);
            // 
            // SaveEmbed
            // 
            this.SaveEmbed.Label = "Save Embedded Chart Format";
            this.SaveEmbed.Name = "SaveEmbed";
            this.SaveEmbed.ShowImage = true;
            this.SaveEmbed.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.SaveEmbedded_Click);
            // 
            // FieldButtonsSeparate
            // 
            this.FieldButtonsSeparate.Label = "Field Buttons on Separate Chart";
            this.FieldButtonsSeparate.Name = "FieldButtonsSeparate";
            this.FieldButtonsSeparate.Visible = false;
            this.FieldButtonsSeparate.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.FieldButtonsSeparate_Click);
            // 
            // FieldButtonsEmbed
            // 
            this.FieldButtonsEmbed.Label = "Field Buttons on Embedded Chart";
            this.FieldButtonsEmbed.Name = "FieldButtonsEmbed";
            this.FieldButtonsEmbed.Visible = false;
            this.FieldButtonsEmbed.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.FieldButtonsEmbed_Click);
            // 
            // separator10
            // 
            this.separator10.Name = "separator10";
            // 
            // DeleteSep
            // 
            this.DeleteSep.Label = "Delete Separate Chart";
            this.DeleteSep.Name = "DeleteSep";
            this.DeleteSep.ShowImage = true;
            this.DeleteSep.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DeleteSep_Click);
            // 
            // DeleteEmbed
            // 
            this.DeleteEmbed.Label = "Delete Embedded Chart";
            this.DeleteEmbed.Name = "DeleteEmbed";
            this.DeleteEmbed.ShowImage = true;
            this.DeleteEmbed.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DeleteEmbed_Click);
            // 
            // separator11
            // 
            this.separator11.Name = "separator11";
            // 
            // TitlesPrint
            // 
            this.TitlesPrint.Label = "Titles / Print Setup";
            this.TitlesPrint.Name = "TitlesPrint";
            this.TitlesPrint.ShowImage = true;
            this.TitlesPrint.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.TitlesPrint_Click);
            // 
            // ConvertPivot
            // 
            this.ConvertPivot.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ConvertPivot.Enabled = false;
            this.ConvertPivot.Label = "Convert PivotTable";
            this.ConvertPivot.Name = "ConvertPivot";
            this.ConvertPivot.OfficeImageId = "PivotTableSelectData";
            this.ConvertPivot.ShowImage = true;
            this.ConvertPivot.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ConvertPivot_Click);
            // 
            // separator13
            // 
            this.separator13.Name = "separator13";
            // 
            // menu1
            // 
            this.menu1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menu1.Items.Add(this.PivotDelete);
            this.menu1.Items.Add(this.DeleteDrillSheets);
            this.menu1.Label = "Delete Options";
            this.menu1.Name = "menu1";
            this.menu1.OfficeImageId = "TableDelete";
            this.menu1.ShowImage = true;
            // 
            // PivotDelete
            // 
            this.PivotDelete.Label = "Delete ";
            this.PivotDelete.Name = "PivotDelete";
            this.PivotDelete.OfficeImageId = "TableDelete";
            this.PivotDelete.ScreenTip = "PiDelete Pivot && Drillsheets";
            this.PivotDelete.ShowImage = true;
            this.PivotDelete.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PivotDelete_Click);
            // 
            // DeleteDrillSheets
            // 
            this.DeleteDrillSheets.Label = "Delete All Drill Sheets";
            this.DeleteDrillSheets.Name = "DeleteDrillSheets";
            this.DeleteDrillSheets.OfficeImageId = "AdpDiagramDeleteTable";
            this.DeleteDrillSheets.ShowImage = true;
            this.DeleteDrillSheets.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DeleteDrillSheets_Click);
            // 
            // group3
            // 
            this.group3.Items.Add(this.menu2);
            this.group3.Items.Add(this.AutoFits);
            this.group3.Items.Add(this.PageColor);
            this.group3.Items.Add(this.separator6);
            this.group3.Items.Add(this.Currency);
            this.group3.Items.Add(this.DecreaseDecimal);
            this.group3.Items.Add(this.IncreaseDecimal);
            this.group3.Items.Add(this.separator5);
            this.group3.Items.Add(this.All);
            this.group3.Items.Add(this.Down);
            this.group3.Items.Add(this.Up);
            this.group3.Items.Add(this.menuWalk);
            this.group3.Items.Add(this.Left);
            this.group3.Items.Add(this.Right);
            this.group3.Items.Add(this.separator7);
            this.group3.Items.Add(this.ExportSnapshot);
            this.group3.Items.Add(this.ExportList);
            this.group3.Items.Add(this.SettingMenu);
            this.group3.Label = "PivotTable Real Time Settings";
            this.group3.Name = "group3";
            // 
            // menu2
            // 
            this.menu2.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.menu2.Items.Add(this.Banding);
            this.menu2.Items.Add(this.DrillBanding);
            this.menu2.Label = "Banding Options";
            this.menu2.Name = "menu2";
            this.menu2.OfficeImageId = "QueryCrosstab";
            this.menu2.ShowImage = true;
            // 
            // Banding
            // 
            this.Banding.Label = "Banding On / Off";
            this.Banding.Name = "Banding";
            this.Banding.OfficeImageId = "QueryCrosstab";
            this.Banding.ShowImage = true;
            this.Banding.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Banding_Click);
            // 
            // DrillBanding
            // 
            this.DrillBanding.Label = "Drill Sheet Banding";
            this.DrillBanding.Name = "DrillBanding";
            this.DrillBanding.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DrillBanding_Click);
            // 
            // AutoFits
            // 
            this.AutoFits.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.AutoFits.Enabled = false;
            this.AutoFits.Label = "Column Autofit";
            this.AutoFits.Name = "AutoFits";
            this.AutoFits.OfficeImageId = "WordArtFormatDialog";
            this.AutoFits.ShowImage = true;
            this.AutoFits.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.AutoFits_Click);
            // 
            // PageColor
            // 
            this.PageColor.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.PageColor.Enabled = false;
            this.PageColor.Label = "Apply Region Formatting";
            this.PageColor.Name = "PageColor";
            this.PageColor.OfficeImageId = "PageColorPicker";
            this.PageColor.ShowImage = true;
            this.PageColor.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.PageColor_Click);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // Currency
            // 
            this.Currency.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.Currency.Enabled = false;
            this.Currency.Label = "Currency";
            this.Currency.Name = "Currency";
            this.Currency.OfficeImageId = "DollarSign";
            this.Currency.ShowImage = true;
            this.Currency.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Currency_Click);
            // 
            // DecreaseDecimal
            // 
            this.DecreaseDecimal.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.DecreaseDecimal.Enabled = false;
            this.DecreaseDecimal.Label = "Decrease Decimal";
            this.DecreaseDecimal.Name = "DecreaseDecimal";
            this.DecreaseDecimal.OfficeImageId = "DecimalsDecrease";
            this.DecreaseDecimal.ShowImage = true;
            this.DecreaseDecimal.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DecreaseDecimal_Click);
            // 
            // IncreaseDecimal
            // 
            this.IncreaseDecimal.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.IncreaseDecimal.Enabled = false;
            this.IncreaseDecimal.Label = "Increase Decimal";
            this.IncreaseDecimal.Name = "IncreaseDecimal";
            this.IncreaseDecimal.OfficeImageId = "DecimalsIncrease";
            this.IncreaseDecimal.ShowImage = true;
            this.IncreaseDecimal.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.IncreaseDecimal_Click);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // All
            // 
            this.All.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.All.Label = "Show All";
            this.All.Name = "All";
            this.All.OfficeImageId = "SortClear";
            this.All.ShowImage = true;
            this.All.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.All_Click);
            // 
            // Down
            // 
            this.Down.Enabled = false;
            this.Down.Label = " ";
            this.Down.Name = "Down";
            this.Down.OfficeImageId = "MessagePrevious";
            this.Down.ShowImage = true;
            this.Down.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Down_Click);
            // 
            // Up
            // 
            this.Up.Enabled = false;
            this.Up.Label = " ";
            this.Up.Name = "Up";
            this.Up.OfficeImageId = "MessageNext";
            this.Up.ShowImage = true;
            this.Up.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Up_Click);
            // 
            // menuWalk
            // 
            this.menuWalk.Enabled = false;
            this.menuWalk.Items.Add(this.checkBox1);
            this.menuWalk.Items.Add(this.checkBox2);
            this.menuWalk.Items.Add(this.checkBox3);
            this.menuWalk.Items.Add(this.checkBox4);
            this.menuWalk.Items.Add(this.checkBox5);
            this.menuWalk.Items.Add(this.checkBox6);
            this.menuWalk.Label = "Walk";
            this.menuWalk.Name = "menuWalk";
            this.menuWalk.OfficeImageId = "W";
            this.menuWalk.ShowImage = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Label = "checkBox1";
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Visible = false;
            this.checkBox1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox1_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.Label = "checkBox2";
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox2_Click);
            // 
            // checkBox3
            // 
            this.checkBox3.Label = "checkBox3";
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox3_Click);
            // 
            // checkBox4
            // 
            this.checkBox4.Label = "checkBox4";
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox4_Click);
            // 
            // checkBox5
            // 
            this.checkBox5.Label = "checkBox5";
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox5_Click);
            // 
            // checkBox6
            // 
            this.checkBox6.Label = "checkBox6";
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.checkBox6_Click);
            // 
            // Left
            // 
            this.Left.Enabled = false;
            this.Left.Label = " ";
            this.Left.Name = "Left";
            this.Left.OfficeImageId = "OutlinePromote";
            this.Left.ShowImage = true;
            this.Left.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Left_Click);
            // 
            // Right
            // 
            this.Right.Enabled = false;
            this.Right.Label = " ";
            this.Right.Name = "Right";
            this.Right.OfficeImageId = "OutlineDemote";
            this.Right.ShowImage = true;
            this.Right.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.Right_Click);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            // 
            // ExportSnapshot
            // 
            this.ExportSnapshot.Label = "Export Snapshot";
            this.ExportSnapshot.Name = "ExportSnapshot";
            this.ExportSnapshot.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExportSnapshot_Click);
            // 
            // ExportList
            // 
            this.ExportList.Label = "Export List";
            this.ExportList.Name = "ExportList";
            this.ExportList.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ExportList_Click);
            // 
            // SettingMenu
            // 
            this.SettingMenu.Enabled = false;
            this.SettingMenu.Items.Add(this.FieldList);
            this.SettingMenu.Items.Add(this.TitlesSetup);
            this.SettingMenu.Items.Add(this.separator14);
            this.SettingMenu.Items.Add(this.separator12);
            this.SettingMenu.Items.Add(this.CompanyUser1);
            this.SettingMenu.Label = "Utilities";
            this.SettingMenu.Name = "SettingMenu";
            // 
            // FieldList
            // 
            this.FieldList.Label = "PivotTable FieldList";
            this.FieldList.Name = "FieldList";
            this.FieldList.ShowImage = true;
            this.FieldList.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.FieldList_Click);
            // 
            // TitlesSetup
            // 
            this.TitlesSetup.Label = "Titles / Print Setup";
            this.TitlesSetup.Name = "TitlesSetup";
            this.TitlesSetup.ShowImage = true;
            this.TitlesSetup.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.TitlesSetup_Click);
            // 
            // separator14
            // 
            this.separator14.Name = "separator14";
            // 
            // separator12
            // 
            this.separator12.Name = "separator12";
            // 
            // CompanyUser1
            // 
            this.CompanyUser1.Label = "Company and User";
            this.CompanyUser1.Name = "CompanyUser1";
            this.CompanyUser1.ShowImage = true;
            this.CompanyUser1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.CompanyUser1_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.EZFormatDrill);
            this.group4.Items.Add(this.AutoformatDrill);
            this.group4.Items.Add(this.DrillSort);
            this.group4.Label = "Drill Sheet Options";
            this.group4.Name = "group4";
            // 
            // EZFormatDrill
            // 
            this.EZFormatDrill.Enabled = false;
            this.EZFormatDrill.Label = "Add Styles";
            this.EZFormatDrill.Name = "EZFormatDrill";
            this.EZFormatDrill.ScreenTip = "Add Styles for Drill Sheets";
            this.EZFormatDrill.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.EZFormatDrill_Click);
            // 
            // AutoformatDrill
            // 
            this.AutoformatDrill.Enabled = false;
            this.AutoformatDrill.Label = "Autoformat Drill";
            this.AutoformatDrill.Name = "AutoformatDrill";
            this.AutoformatDrill.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.AutoformatDrill_Click);
            // 
            // DrillSort
            // 
            this.DrillSort.Enabled = false;
            this.DrillSort.Label = "Worksheet Sort";
            this.DrillSort.Name = "DrillSort";
            this.DrillSort.OfficeImageId = "SortDialog";
            this.DrillSort.ShowImage = true;
            this.DrillSort.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.DrillSort_Click);
            // 
            // EZPIvotRibbon1
            // 
            this.Name = "EZPIvotRibbon1";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.EZPivot);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.EZPIvotRibbon1_Load);
            this.EZPivot.ResumeLayout(false);
            this.EZPivot.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab EZPivot;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu Pivotmenu1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RunDemo;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PivotVideo;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Purchase;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CreatePivot;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CompanyUser;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ViewPivotChart;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton RestoreChart;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Download;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Uninstall;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton About;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Status;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator3;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator4;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox DisplayAddIn;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DecreaseDecimal;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PageColor;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Currency;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton IncreaseDecimal;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ConvertPivot;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menuWalk;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Up;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Down;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton All;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator6;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator5;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Left;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Right;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox PageSetup;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox1;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox2;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox3;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox4;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox5;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox checkBox6;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu SettingMenu;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExportSnapshot;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator7;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ExportList;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox ShortNames;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu ChartOptions;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CreateSeparate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CreateEmbed;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SaveSeparate;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SaveEmbed;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator8;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox FieldButtonsSeparate;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox FieldButtonsEmbed;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DeleteSep;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DeleteEmbed;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator11;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton TitlesPrint;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton FieldList;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton TitlesSetup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton CompanyUser1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DrillSort;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox AutoformatDrill;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator12;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator10;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton Banding;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton AutoFits;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox EZFormatDrill;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator9;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ActivateRegister;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton SelfRegister;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator13;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton PivotDelete;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator14;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton DeleteDrillSheets;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu1;
        internal Microsoft.Office.Tools.Ribbon.RibbonMenu menu2;
        internal Microsoft.Office.Tools.Ribbon.RibbonCheckBox DrillBanding;

        public static int nselrows = 0;

        public static int SetCopyRowNo = 0;
        public static int RowStart = 1;

        public static bool isFormat = false;

    }
}
