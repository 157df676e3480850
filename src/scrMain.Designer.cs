namespace DuplicateLandeza
{
    partial class scrMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(scrMain));
            this.menuStripMain = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.loadSavedScanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveScanResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.cSVFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hTMLFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tABDelimitedFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.sidePaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cotentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewScan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonLoadScanResult = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveScanResult = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonScanSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFileProperties = new System.Windows.Forms.ToolStripButton();
            this.statusStripMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelDuplicate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelElapsed = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelScanOptions = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbFileTypes = new System.Windows.Forms.ComboBox();
            this.btnCustomOptions = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cbScanTypes = new System.Windows.Forms.ComboBox();
            this.chkRecursive = new System.Windows.Forms.CheckBox();
            this.chkScanCompress = new System.Windows.Forms.CheckBox();
            this.chkIgnoreEmpty = new System.Windows.Forms.CheckBox();
            this.panelActions = new System.Windows.Forms.Panel();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.panelOptionsHeader = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panelFolders = new System.Windows.Forms.Panel();
            this.rbSingle = new System.Windows.Forms.RadioButton();
            this.rbMultiple = new System.Windows.Forms.RadioButton();
            this.rbCompare = new System.Windows.Forms.RadioButton();
            this.panelFolderBGContent = new System.Windows.Forms.Panel();
            this.panelScanSingle = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbSingleFolder = new System.Windows.Forms.ComboBox();
            this.btnSingleBrowse = new System.Windows.Forms.Button();
            this.panelScanMultiple = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lbMultiple = new System.Windows.Forms.ListBox();
            this.btnMultipleAdd = new System.Windows.Forms.Button();
            this.btnMultipleRemove = new System.Windows.Forms.Button();
            this.chkMultipleExclude = new System.Windows.Forms.CheckBox();
            this.lbMultipleExclude = new System.Windows.Forms.ListBox();
            this.btnMultipleExcludeAdd = new System.Windows.Forms.Button();
            this.btnMultipleExcludeRemove = new System.Windows.Forms.Button();
            this.panelCompare = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.cbCompareSource = new System.Windows.Forms.ComboBox();
            this.btnSourceBrowse = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbTargets = new System.Windows.Forms.ListBox();
            this.btnAddTarget = new System.Windows.Forms.Button();
            this.btnRemoveTarget = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panelContent = new System.Windows.Forms.Panel();
            this.tabControlContent = new System.Windows.Forms.TabControl();
            this.tabPageListResult = new System.Windows.Forms.TabPage();
            this.splitContainerContents = new System.Windows.Forms.SplitContainer();
            this.lvResult = new System.Windows.Forms.ListView();
            this.columnHeaderOri = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDup = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStripStat = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.originalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GototoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.originalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lvGrouped = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tvResultByName = new System.Windows.Forms.TreeView();
            this.panelFileProperties = new System.Windows.Forms.Panel();
            this.tabControlFileProperties = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.picOriIcon = new System.Windows.Forms.PictureBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblCreated = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblModified = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblAccessed = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lblAttributes = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.picDupIcon = new System.Windows.Forms.PictureBox();
            this.txtDName = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDLocation = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lblDSize = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblDCreated = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblDModified = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblDAccessed = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lblDAttributes = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.toolStripResults = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButtonResultOpen = new System.Windows.Forms.ToolStripSplitButton();
            this.OpenoriginalFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenduplicateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenbothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonResultsCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonResultsMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSplitButtonResultsDelete = new System.Windows.Forms.ToolStripSplitButton();
            this.DeleteduplicatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteoriginalsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeletebothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCheckAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxGroup = new System.Windows.Forms.ToolStripComboBox();
            this.tabPageMessages = new System.Windows.Forms.TabPage();
            this.lbErrors = new System.Windows.Forms.ListBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripNotif = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.scanForDuplicatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopMonitoringFoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.errorProviderMain = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.dsScanResults = new System.Data.DataSet();
            this.dataTableBasicScan = new System.Data.DataTable();
            this.dataColumnOriginal = new System.Data.DataColumn();
            this.dataColumnDuplicate = new System.Data.DataColumn();
            this.menuStripMain.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.statusStripMain.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelScanOptions.SuspendLayout();
            this.panelActions.SuspendLayout();
            this.panelOptionsHeader.SuspendLayout();
            this.panelFolders.SuspendLayout();
            this.panelFolderBGContent.SuspendLayout();
            this.panelScanSingle.SuspendLayout();
            this.panelScanMultiple.SuspendLayout();
            this.panelCompare.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.tabControlContent.SuspendLayout();
            this.tabPageListResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerContents)).BeginInit();
            this.splitContainerContents.Panel1.SuspendLayout();
            this.splitContainerContents.Panel2.SuspendLayout();
            this.splitContainerContents.SuspendLayout();
            this.contextMenuStripStat.SuspendLayout();
            this.panelFileProperties.SuspendLayout();
            this.tabControlFileProperties.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOriIcon)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDupIcon)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.toolStripResults.SuspendLayout();
            this.tabPageMessages.SuspendLayout();
            this.contextMenuStripNotif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsScanResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableBasicScan)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStripMain
            // 
            this.menuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStripMain.Location = new System.Drawing.Point(0, 0);
            this.menuStripMain.Name = "menuStripMain";
            this.menuStripMain.Size = new System.Drawing.Size(1000, 24);
            this.menuStripMain.TabIndex = 0;
            this.menuStripMain.Text = "menuStripMain";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem13,
            this.toolStripSeparator4,
            this.loadSavedScanToolStripMenuItem,
            this.saveScanResultToolStripMenuItem,
            this.toolStripMenuItem5,
            this.toolStripMenuItem7,
            this.toolStripMenuItem16,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(204, 22);
            this.toolStripMenuItem13.Text = "&New Scan";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.toolStripMenuItem13_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(201, 6);
            // 
            // loadSavedScanToolStripMenuItem
            // 
            this.loadSavedScanToolStripMenuItem.Name = "loadSavedScanToolStripMenuItem";
            this.loadSavedScanToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.loadSavedScanToolStripMenuItem.Text = "&Load Saved Scan Result";
            this.loadSavedScanToolStripMenuItem.Click += new System.EventHandler(this.loadSavedScanToolStripMenuItem_Click);
            // 
            // saveScanResultToolStripMenuItem
            // 
            this.saveScanResultToolStripMenuItem.Name = "saveScanResultToolStripMenuItem";
            this.saveScanResultToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.saveScanResultToolStripMenuItem.Text = "&Save Scan Result";
            this.saveScanResultToolStripMenuItem.Click += new System.EventHandler(this.saveScanResultToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cSVFileToolStripMenuItem,
            this.hTMLFileToolStripMenuItem,
            this.tABDelimitedFileToolStripMenuItem});
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(204, 22);
            this.toolStripMenuItem5.Text = "&Export Result";
            // 
            // cSVFileToolStripMenuItem
            // 
            this.cSVFileToolStripMenuItem.Name = "cSVFileToolStripMenuItem";
            this.cSVFileToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.cSVFileToolStripMenuItem.Text = "CSV File";
            this.cSVFileToolStripMenuItem.Click += new System.EventHandler(this.cSVFileToolStripMenuItem_Click);
            // 
            // hTMLFileToolStripMenuItem
            // 
            this.hTMLFileToolStripMenuItem.Name = "hTMLFileToolStripMenuItem";
            this.hTMLFileToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.hTMLFileToolStripMenuItem.Text = "HTML File";
            this.hTMLFileToolStripMenuItem.Click += new System.EventHandler(this.hTMLFileToolStripMenuItem_Click);
            // 
            // tABDelimitedFileToolStripMenuItem
            // 
            this.tABDelimitedFileToolStripMenuItem.Name = "tABDelimitedFileToolStripMenuItem";
            this.tABDelimitedFileToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.tABDelimitedFileToolStripMenuItem.Text = "TAB Delimited File";
            this.tABDelimitedFileToolStripMenuItem.Click += new System.EventHandler(this.tABDelimitedFileToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(201, 6);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(204, 22);
            this.toolStripMenuItem16.Text = "&Clear Folder History";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(201, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sidePaneToolStripMenuItem,
            this.propertiesPaneToolStripMenuItem});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(44, 20);
            this.toolStripMenuItem3.Text = "&View";
            // 
            // sidePaneToolStripMenuItem
            // 
            this.sidePaneToolStripMenuItem.Checked = true;
            this.sidePaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.sidePaneToolStripMenuItem.Name = "sidePaneToolStripMenuItem";
            this.sidePaneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.sidePaneToolStripMenuItem.Text = "&Scan Options Pane";
            this.sidePaneToolStripMenuItem.Click += new System.EventHandler(this.sidePaneToolStripMenuItem_Click);
            // 
            // propertiesPaneToolStripMenuItem
            // 
            this.propertiesPaneToolStripMenuItem.Checked = true;
            this.propertiesPaneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.propertiesPaneToolStripMenuItem.Name = "propertiesPaneToolStripMenuItem";
            this.propertiesPaneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.propertiesPaneToolStripMenuItem.Text = "&File Properties Pane";
            this.propertiesPaneToolStripMenuItem.Click += new System.EventHandler(this.propertiesPaneToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monitorFoldersToolStripMenuItem,
            this.toolStripSeparator3,
            this.optionsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // monitorFoldersToolStripMenuItem
            // 
            this.monitorFoldersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.monitorFoldersToolStripMenuItem.Name = "monitorFoldersToolStripMenuItem";
            this.monitorFoldersToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.monitorFoldersToolStripMenuItem.Text = "&Monitor Folders";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.startToolStripMenuItem.Text = "&Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Enabled = false;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.stopToolStripMenuItem.Text = "S&top";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(127, 6);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(130, 22);
            this.toolStripMenuItem12.Text = "Se&ttings ...";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.toolStripMenuItem12_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.optionsToolStripMenuItem.Text = "&Options ...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cotentsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // cotentsToolStripMenuItem
            // 
            this.cotentsToolStripMenuItem.Name = "cotentsToolStripMenuItem";
            this.cotentsToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.cotentsToolStripMenuItem.Text = "&Contents";
            this.cotentsToolStripMenuItem.Click += new System.EventHandler(this.cotentsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(119, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewScan,
            this.toolStripSeparator5,
            this.toolStripButtonLoadScanResult,
            this.toolStripButtonSaveScanResult,
            this.toolStripSeparator6,
            this.toolStripButtonScanSettings,
            this.toolStripButtonFileProperties});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(1000, 25);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStripMain";
            // 
            // toolStripButtonNewScan
            // 
            this.toolStripButtonNewScan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonNewScan.Name = "toolStripButtonNewScan";
            this.toolStripButtonNewScan.Size = new System.Drawing.Size(62, 22);
            this.toolStripButtonNewScan.Text = "New Scan";
            this.toolStripButtonNewScan.Click += new System.EventHandler(this.toolStripButtonNewScan_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonLoadScanResult
            // 
            this.toolStripButtonLoadScanResult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonLoadScanResult.Name = "toolStripButtonLoadScanResult";
            this.toolStripButtonLoadScanResult.Size = new System.Drawing.Size(72, 22);
            this.toolStripButtonLoadScanResult.Text = "Load Result";
            this.toolStripButtonLoadScanResult.Click += new System.EventHandler(this.toolStripButtonLoadScanResult_Click);
            // 
            // toolStripButtonSaveScanResult
            // 
            this.toolStripButtonSaveScanResult.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonSaveScanResult.Name = "toolStripButtonSaveScanResult";
            this.toolStripButtonSaveScanResult.Size = new System.Drawing.Size(70, 22);
            this.toolStripButtonSaveScanResult.Text = "Save Result";
            this.toolStripButtonSaveScanResult.Click += new System.EventHandler(this.toolStripButton3SaveScanResult_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonScanSettings
            // 
            this.toolStripButtonScanSettings.Checked = true;
            this.toolStripButtonScanSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonScanSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonScanSettings.Name = "toolStripButtonScanSettings";
            this.toolStripButtonScanSettings.Size = new System.Drawing.Size(81, 22);
            this.toolStripButtonScanSettings.Text = "Scan Options";
            this.toolStripButtonScanSettings.Click += new System.EventHandler(this.toolStripButtonScanSettings_Click);
            // 
            // toolStripButtonFileProperties
            // 
            this.toolStripButtonFileProperties.Checked = true;
            this.toolStripButtonFileProperties.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripButtonFileProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonFileProperties.Name = "toolStripButtonFileProperties";
            this.toolStripButtonFileProperties.Size = new System.Drawing.Size(85, 22);
            this.toolStripButtonFileProperties.Text = "File Properties";
            this.toolStripButtonFileProperties.Click += new System.EventHandler(this.toolStripButtonFileProperties_Click);
            // 
            // statusStripMain
            // 
            this.statusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatus,
            this.toolStripProgressBarProgress,
            this.toolStripStatusLabelDuplicate,
            this.toolStripStatusLabelElapsed});
            this.statusStripMain.Location = new System.Drawing.Point(0, 678);
            this.statusStripMain.Name = "statusStripMain";
            this.statusStripMain.Size = new System.Drawing.Size(1000, 22);
            this.statusStripMain.TabIndex = 4;
            this.statusStripMain.Text = "statusStripMain";
            // 
            // toolStripStatusLabelStatus
            // 
            this.toolStripStatusLabelStatus.Name = "toolStripStatusLabelStatus";
            this.toolStripStatusLabelStatus.Size = new System.Drawing.Size(985, 17);
            this.toolStripStatusLabelStatus.Spring = true;
            this.toolStripStatusLabelStatus.Text = "Ready ...";
            this.toolStripStatusLabelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBarProgress
            // 
            this.toolStripProgressBarProgress.Name = "toolStripProgressBarProgress";
            this.toolStripProgressBarProgress.Size = new System.Drawing.Size(150, 16);
            this.toolStripProgressBarProgress.Visible = false;
            // 
            // toolStripStatusLabelDuplicate
            // 
            this.toolStripStatusLabelDuplicate.Name = "toolStripStatusLabelDuplicate";
            this.toolStripStatusLabelDuplicate.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabelElapsed
            // 
            this.toolStripStatusLabelElapsed.Name = "toolStripStatusLabelElapsed";
            this.toolStripStatusLabelElapsed.Size = new System.Drawing.Size(0, 17);
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.panelScanOptions);
            this.panelLeft.Controls.Add(this.panelActions);
            this.panelLeft.Controls.Add(this.panelOptionsHeader);
            this.panelLeft.Controls.Add(this.panelFolders);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 49);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(300, 629);
            this.panelLeft.TabIndex = 2;
            // 
            // panelScanOptions
            // 
            this.panelScanOptions.Controls.Add(this.label6);
            this.panelScanOptions.Controls.Add(this.cbFileTypes);
            this.panelScanOptions.Controls.Add(this.btnCustomOptions);
            this.panelScanOptions.Controls.Add(this.label7);
            this.panelScanOptions.Controls.Add(this.cbScanTypes);
            this.panelScanOptions.Controls.Add(this.chkRecursive);
            this.panelScanOptions.Controls.Add(this.chkScanCompress);
            this.panelScanOptions.Controls.Add(this.chkIgnoreEmpty);
            this.panelScanOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScanOptions.Location = new System.Drawing.Point(0, 377);
            this.panelScanOptions.Name = "panelScanOptions";
            this.panelScanOptions.Size = new System.Drawing.Size(300, 207);
            this.panelScanOptions.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 8);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "File types:";
            // 
            // cbFileTypes
            // 
            this.cbFileTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFileTypes.FormattingEnabled = true;
            this.cbFileTypes.Location = new System.Drawing.Point(12, 26);
            this.cbFileTypes.Name = "cbFileTypes";
            this.cbFileTypes.Size = new System.Drawing.Size(195, 21);
            this.cbFileTypes.TabIndex = 1;
            this.cbFileTypes.SelectedIndexChanged += new System.EventHandler(this.cbFileTypes_SelectedIndexChanged);
            // 
            // btnCustomOptions
            // 
            this.btnCustomOptions.Enabled = false;
            this.btnCustomOptions.Location = new System.Drawing.Point(213, 25);
            this.btnCustomOptions.Name = "btnCustomOptions";
            this.btnCustomOptions.Size = new System.Drawing.Size(75, 23);
            this.btnCustomOptions.TabIndex = 2;
            this.btnCustomOptions.Text = "Options ...";
            this.btnCustomOptions.UseVisualStyleBackColor = true;
            this.btnCustomOptions.Click += new System.EventHandler(this.btnCustomOptions_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 56);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Scan by:";
            // 
            // cbScanTypes
            // 
            this.cbScanTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScanTypes.FormattingEnabled = true;
            this.cbScanTypes.Location = new System.Drawing.Point(12, 74);
            this.cbScanTypes.Name = "cbScanTypes";
            this.cbScanTypes.Size = new System.Drawing.Size(276, 21);
            this.cbScanTypes.TabIndex = 4;
            // 
            // chkRecursive
            // 
            this.chkRecursive.AutoSize = true;
            this.chkRecursive.Checked = true;
            this.chkRecursive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkRecursive.Location = new System.Drawing.Point(12, 106);
            this.chkRecursive.Name = "chkRecursive";
            this.chkRecursive.Size = new System.Drawing.Size(113, 17);
            this.chkRecursive.TabIndex = 5;
            this.chkRecursive.Text = "Include sub folders";
            this.chkRecursive.UseVisualStyleBackColor = true;
            // 
            // chkScanCompress
            // 
            this.chkScanCompress.AutoSize = true;
            this.chkScanCompress.Location = new System.Drawing.Point(12, 129);
            this.chkScanCompress.Name = "chkScanCompress";
            this.chkScanCompress.Size = new System.Drawing.Size(145, 17);
            this.chkScanCompress.TabIndex = 6;
            this.chkScanCompress.Text = "Scan inside ZIP archives";
            this.chkScanCompress.UseVisualStyleBackColor = true;
            // 
            // chkIgnoreEmpty
            // 
            this.chkIgnoreEmpty.AutoSize = true;
            this.chkIgnoreEmpty.Checked = true;
            this.chkIgnoreEmpty.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIgnoreEmpty.Location = new System.Drawing.Point(12, 152);
            this.chkIgnoreEmpty.Name = "chkIgnoreEmpty";
            this.chkIgnoreEmpty.Size = new System.Drawing.Size(110, 17);
            this.chkIgnoreEmpty.TabIndex = 7;
            this.chkIgnoreEmpty.Text = "Ignore empty files";
            this.chkIgnoreEmpty.UseVisualStyleBackColor = true;
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.btnStart);
            this.panelActions.Controls.Add(this.btnStop);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 584);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(300, 45);
            this.panelActions.TabIndex = 3;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(132, 11);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "&Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(213, 11);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "S&top";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // panelOptionsHeader
            // 
            this.panelOptionsHeader.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panelOptionsHeader.Controls.Add(this.label9);
            this.panelOptionsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelOptionsHeader.Location = new System.Drawing.Point(0, 353);
            this.panelOptionsHeader.Name = "panelOptionsHeader";
            this.panelOptionsHeader.Size = new System.Drawing.Size(300, 24);
            this.panelOptionsHeader.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(9, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Scan Options";
            // 
            // panelFolders
            // 
            this.panelFolders.Controls.Add(this.rbSingle);
            this.panelFolders.Controls.Add(this.rbMultiple);
            this.panelFolders.Controls.Add(this.rbCompare);
            this.panelFolders.Controls.Add(this.panelFolderBGContent);
            this.panelFolders.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFolders.Location = new System.Drawing.Point(0, 0);
            this.panelFolders.Name = "panelFolders";
            this.panelFolders.Size = new System.Drawing.Size(300, 353);
            this.panelFolders.TabIndex = 0;
            // 
            // rbSingle
            // 
            this.rbSingle.AutoSize = true;
            this.rbSingle.Checked = true;
            this.rbSingle.Location = new System.Drawing.Point(12, 8);
            this.rbSingle.Name = "rbSingle";
            this.rbSingle.Size = new System.Drawing.Size(89, 17);
            this.rbSingle.TabIndex = 0;
            this.rbSingle.TabStop = true;
            this.rbSingle.Text = "Single Folder";
            this.rbSingle.UseVisualStyleBackColor = true;
            this.rbSingle.CheckedChanged += new System.EventHandler(this.rbSingle_CheckedChanged);
            // 
            // rbMultiple
            // 
            this.rbMultiple.AutoSize = true;
            this.rbMultiple.Location = new System.Drawing.Point(12, 31);
            this.rbMultiple.Name = "rbMultiple";
            this.rbMultiple.Size = new System.Drawing.Size(103, 17);
            this.rbMultiple.TabIndex = 1;
            this.rbMultiple.Text = "Multiple Folders";
            this.rbMultiple.UseVisualStyleBackColor = true;
            this.rbMultiple.CheckedChanged += new System.EventHandler(this.rbMultiple_CheckedChanged);
            // 
            // rbCompare
            // 
            this.rbCompare.AutoSize = true;
            this.rbCompare.Location = new System.Drawing.Point(12, 54);
            this.rbCompare.Name = "rbCompare";
            this.rbCompare.Size = new System.Drawing.Size(104, 17);
            this.rbCompare.TabIndex = 2;
            this.rbCompare.Text = "Compare Folders";
            this.rbCompare.UseVisualStyleBackColor = true;
            this.rbCompare.CheckedChanged += new System.EventHandler(this.rbCompare_CheckedChanged);
            // 
            // panelFolderBGContent
            // 
            this.panelFolderBGContent.Controls.Add(this.panelScanSingle);
            this.panelFolderBGContent.Controls.Add(this.panelScanMultiple);
            this.panelFolderBGContent.Controls.Add(this.panelCompare);
            this.panelFolderBGContent.Location = new System.Drawing.Point(0, 78);
            this.panelFolderBGContent.Name = "panelFolderBGContent";
            this.panelFolderBGContent.Size = new System.Drawing.Size(300, 275);
            this.panelFolderBGContent.TabIndex = 3;
            // 
            // panelScanSingle
            // 
            this.panelScanSingle.Controls.Add(this.label2);
            this.panelScanSingle.Controls.Add(this.cbSingleFolder);
            this.panelScanSingle.Controls.Add(this.btnSingleBrowse);
            this.panelScanSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScanSingle.Location = new System.Drawing.Point(0, 0);
            this.panelScanSingle.Name = "panelScanSingle";
            this.panelScanSingle.Size = new System.Drawing.Size(300, 275);
            this.panelScanSingle.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Folder to scan:";
            // 
            // cbSingleFolder
            // 
            this.cbSingleFolder.FormattingEnabled = true;
            this.cbSingleFolder.Location = new System.Drawing.Point(12, 24);
            this.cbSingleFolder.Name = "cbSingleFolder";
            this.cbSingleFolder.Size = new System.Drawing.Size(240, 21);
            this.cbSingleFolder.TabIndex = 1;
            // 
            // btnSingleBrowse
            // 
            this.btnSingleBrowse.Location = new System.Drawing.Point(258, 23);
            this.btnSingleBrowse.Name = "btnSingleBrowse";
            this.btnSingleBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnSingleBrowse.TabIndex = 2;
            this.btnSingleBrowse.Text = "...";
            this.btnSingleBrowse.UseVisualStyleBackColor = true;
            this.btnSingleBrowse.Click += new System.EventHandler(this.btnSingleBrowse_Click);
            // 
            // panelScanMultiple
            // 
            this.panelScanMultiple.Controls.Add(this.label3);
            this.panelScanMultiple.Controls.Add(this.lbMultiple);
            this.panelScanMultiple.Controls.Add(this.btnMultipleAdd);
            this.panelScanMultiple.Controls.Add(this.btnMultipleRemove);
            this.panelScanMultiple.Controls.Add(this.chkMultipleExclude);
            this.panelScanMultiple.Controls.Add(this.lbMultipleExclude);
            this.panelScanMultiple.Controls.Add(this.btnMultipleExcludeAdd);
            this.panelScanMultiple.Controls.Add(this.btnMultipleExcludeRemove);
            this.panelScanMultiple.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelScanMultiple.Location = new System.Drawing.Point(0, 0);
            this.panelScanMultiple.Name = "panelScanMultiple";
            this.panelScanMultiple.Size = new System.Drawing.Size(300, 275);
            this.panelScanMultiple.TabIndex = 1;
            this.panelScanMultiple.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Folders to scan:";
            // 
            // lbMultiple
            // 
            this.lbMultiple.FormattingEnabled = true;
            this.lbMultiple.HorizontalScrollbar = true;
            this.lbMultiple.Location = new System.Drawing.Point(12, 24);
            this.lbMultiple.Name = "lbMultiple";
            this.lbMultiple.Size = new System.Drawing.Size(276, 82);
            this.lbMultiple.TabIndex = 1;
            // 
            // btnMultipleAdd
            // 
            this.btnMultipleAdd.Location = new System.Drawing.Point(132, 110);
            this.btnMultipleAdd.Name = "btnMultipleAdd";
            this.btnMultipleAdd.Size = new System.Drawing.Size(75, 23);
            this.btnMultipleAdd.TabIndex = 2;
            this.btnMultipleAdd.Text = "Add";
            this.btnMultipleAdd.UseVisualStyleBackColor = true;
            this.btnMultipleAdd.Click += new System.EventHandler(this.btnMultipleAdd_Click);
            // 
            // btnMultipleRemove
            // 
            this.btnMultipleRemove.Location = new System.Drawing.Point(213, 110);
            this.btnMultipleRemove.Name = "btnMultipleRemove";
            this.btnMultipleRemove.Size = new System.Drawing.Size(75, 23);
            this.btnMultipleRemove.TabIndex = 3;
            this.btnMultipleRemove.Text = "Remove";
            this.btnMultipleRemove.UseVisualStyleBackColor = true;
            this.btnMultipleRemove.Click += new System.EventHandler(this.btnMultipleRemove_Click);
            // 
            // chkMultipleExclude
            // 
            this.chkMultipleExclude.AutoSize = true;
            this.chkMultipleExclude.Location = new System.Drawing.Point(12, 140);
            this.chkMultipleExclude.Name = "chkMultipleExclude";
            this.chkMultipleExclude.Size = new System.Drawing.Size(131, 17);
            this.chkMultipleExclude.TabIndex = 4;
            this.chkMultipleExclude.Text = "Exclude these folders:";
            this.chkMultipleExclude.UseVisualStyleBackColor = true;
            this.chkMultipleExclude.CheckedChanged += new System.EventHandler(this.chkMultipleExclude_CheckedChanged);
            // 
            // lbMultipleExclude
            // 
            this.lbMultipleExclude.Enabled = false;
            this.lbMultipleExclude.FormattingEnabled = true;
            this.lbMultipleExclude.HorizontalScrollbar = true;
            this.lbMultipleExclude.Location = new System.Drawing.Point(12, 160);
            this.lbMultipleExclude.Name = "lbMultipleExclude";
            this.lbMultipleExclude.Size = new System.Drawing.Size(276, 82);
            this.lbMultipleExclude.TabIndex = 5;
            // 
            // btnMultipleExcludeAdd
            // 
            this.btnMultipleExcludeAdd.Enabled = false;
            this.btnMultipleExcludeAdd.Location = new System.Drawing.Point(132, 246);
            this.btnMultipleExcludeAdd.Name = "btnMultipleExcludeAdd";
            this.btnMultipleExcludeAdd.Size = new System.Drawing.Size(75, 23);
            this.btnMultipleExcludeAdd.TabIndex = 6;
            this.btnMultipleExcludeAdd.Text = "Add";
            this.btnMultipleExcludeAdd.UseVisualStyleBackColor = true;
            this.btnMultipleExcludeAdd.Click += new System.EventHandler(this.btnMultipleExcludeAdd_Click);
            // 
            // btnMultipleExcludeRemove
            // 
            this.btnMultipleExcludeRemove.Enabled = false;
            this.btnMultipleExcludeRemove.Location = new System.Drawing.Point(213, 246);
            this.btnMultipleExcludeRemove.Name = "btnMultipleExcludeRemove";
            this.btnMultipleExcludeRemove.Size = new System.Drawing.Size(75, 23);
            this.btnMultipleExcludeRemove.TabIndex = 7;
            this.btnMultipleExcludeRemove.Text = "Remove";
            this.btnMultipleExcludeRemove.UseVisualStyleBackColor = true;
            this.btnMultipleExcludeRemove.Click += new System.EventHandler(this.btnMultipleExcludeRemove_Click);
            // 
            // panelCompare
            // 
            this.panelCompare.Controls.Add(this.label5);
            this.panelCompare.Controls.Add(this.cbCompareSource);
            this.panelCompare.Controls.Add(this.btnSourceBrowse);
            this.panelCompare.Controls.Add(this.label4);
            this.panelCompare.Controls.Add(this.lbTargets);
            this.panelCompare.Controls.Add(this.btnAddTarget);
            this.panelCompare.Controls.Add(this.btnRemoveTarget);
            this.panelCompare.Controls.Add(this.label1);
            this.panelCompare.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCompare.Location = new System.Drawing.Point(0, 0);
            this.panelCompare.Name = "panelCompare";
            this.panelCompare.Size = new System.Drawing.Size(300, 275);
            this.panelCompare.TabIndex = 2;
            this.panelCompare.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Source folder:";
            // 
            // cbCompareSource
            // 
            this.cbCompareSource.FormattingEnabled = true;
            this.cbCompareSource.Location = new System.Drawing.Point(12, 24);
            this.cbCompareSource.Name = "cbCompareSource";
            this.cbCompareSource.Size = new System.Drawing.Size(240, 21);
            this.cbCompareSource.TabIndex = 1;
            // 
            // btnSourceBrowse
            // 
            this.btnSourceBrowse.Location = new System.Drawing.Point(258, 23);
            this.btnSourceBrowse.Name = "btnSourceBrowse";
            this.btnSourceBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnSourceBrowse.TabIndex = 2;
            this.btnSourceBrowse.Text = "...";
            this.btnSourceBrowse.UseVisualStyleBackColor = true;
            this.btnSourceBrowse.Click += new System.EventHandler(this.btnSourceBrowse_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Target folders:";
            // 
            // lbTargets
            // 
            this.lbTargets.FormattingEnabled = true;
            this.lbTargets.HorizontalScrollbar = true;
            this.lbTargets.Location = new System.Drawing.Point(12, 72);
            this.lbTargets.Name = "lbTargets";
            this.lbTargets.Size = new System.Drawing.Size(276, 108);
            this.lbTargets.TabIndex = 4;
            // 
            // btnAddTarget
            // 
            this.btnAddTarget.Location = new System.Drawing.Point(132, 184);
            this.btnAddTarget.Name = "btnAddTarget";
            this.btnAddTarget.Size = new System.Drawing.Size(75, 23);
            this.btnAddTarget.TabIndex = 5;
            this.btnAddTarget.Text = "Add";
            this.btnAddTarget.UseVisualStyleBackColor = true;
            this.btnAddTarget.Click += new System.EventHandler(this.btnAddTarget_Click);
            // 
            // btnRemoveTarget
            // 
            this.btnRemoveTarget.Location = new System.Drawing.Point(213, 184);
            this.btnRemoveTarget.Name = "btnRemoveTarget";
            this.btnRemoveTarget.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveTarget.TabIndex = 6;
            this.btnRemoveTarget.Text = "Remove";
            this.btnRemoveTarget.UseVisualStyleBackColor = true;
            this.btnRemoveTarget.Click += new System.EventHandler(this.btnRemoveTarget_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(12, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(276, 30);
            this.label1.TabIndex = 7;
            this.label1.Text = "Files of the targets that duplicate a source file are listed.";
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.tabControlContent);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(300, 49);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(700, 629);
            this.panelContent.TabIndex = 3;
            // 
            // tabControlContent
            // 
            this.tabControlContent.Controls.Add(this.tabPageListResult);
            this.tabControlContent.Controls.Add(this.tabPageMessages);
            this.tabControlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlContent.Location = new System.Drawing.Point(0, 0);
            this.tabControlContent.Name = "tabControlContent";
            this.tabControlContent.SelectedIndex = 0;
            this.tabControlContent.Size = new System.Drawing.Size(700, 629);
            this.tabControlContent.TabIndex = 0;
            // 
            // tabPageListResult
            // 
            this.tabPageListResult.Controls.Add(this.splitContainerContents);
            this.tabPageListResult.Controls.Add(this.toolStripResults);
            this.tabPageListResult.Location = new System.Drawing.Point(4, 22);
            this.tabPageListResult.Name = "tabPageListResult";
            this.tabPageListResult.Size = new System.Drawing.Size(692, 603);
            this.tabPageListResult.TabIndex = 0;
            this.tabPageListResult.Text = "Scan Results";
            this.tabPageListResult.UseVisualStyleBackColor = true;
            // 
            // splitContainerContents
            // 
            this.splitContainerContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerContents.Location = new System.Drawing.Point(0, 25);
            this.splitContainerContents.Name = "splitContainerContents";
            this.splitContainerContents.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerContents.Panel1
            // 
            this.splitContainerContents.Panel1.Controls.Add(this.lvResult);
            this.splitContainerContents.Panel1.Controls.Add(this.lvGrouped);
            this.splitContainerContents.Panel1.Controls.Add(this.tvResultByName);
            // 
            // splitContainerContents.Panel2
            // 
            this.splitContainerContents.Panel2.Controls.Add(this.panelFileProperties);
            this.splitContainerContents.Size = new System.Drawing.Size(692, 578);
            this.splitContainerContents.SplitterDistance = 340;
            this.splitContainerContents.TabIndex = 1;
            // 
            // lvResult
            // 
            this.lvResult.CheckBoxes = true;
            this.lvResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderOri,
            this.columnHeaderDup});
            this.lvResult.ContextMenuStrip = this.contextMenuStripStat;
            this.lvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResult.FullRowSelect = true;
            this.lvResult.HideSelection = false;
            this.lvResult.Location = new System.Drawing.Point(0, 0);
            this.lvResult.MultiSelect = false;
            this.lvResult.Name = "lvResult";
            this.lvResult.Size = new System.Drawing.Size(692, 340);
            this.lvResult.TabIndex = 0;
            this.lvResult.UseCompatibleStateImageBehavior = false;
            this.lvResult.View = System.Windows.Forms.View.Details;
            this.lvResult.ItemActivate += new System.EventHandler(this.lvResult_ItemActivate);
            this.lvResult.SelectedIndexChanged += new System.EventHandler(this.lvResult_SelectedIndexChanged);
            // 
            // columnHeaderOri
            // 
            this.columnHeaderOri.Text = "Original";
            this.columnHeaderOri.Width = 350;
            // 
            // columnHeaderDup
            // 
            this.columnHeaderDup.Text = "Duplicate";
            this.columnHeaderDup.Width = 350;
            // 
            // contextMenuStripStat
            // 
            this.contextMenuStripStat.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewFileToolStripMenuItem,
            this.GototoolStripMenuItem,
            this.toolStripMenuItem8,
            this.toolStripMenuItem4,
            this.toolStripMenuItem6,
            this.toolStripSeparator1,
            this.copyToToolStripMenuItem,
            this.moveToToolStripMenuItem,
            this.toolStripMenuItem9,
            this.toolStripSeparator2,
            this.propertiesToolStripMenuItem});
            this.contextMenuStripStat.Name = "contextMenuStripStat";
            this.contextMenuStripStat.Size = new System.Drawing.Size(158, 198);
            this.contextMenuStripStat.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripStat_Opening);
            // 
            // viewFileToolStripMenuItem
            // 
            this.viewFileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.originalFileToolStripMenuItem,
            this.duplicateFileToolStripMenuItem,
            this.bothToolStripMenuItem});
            this.viewFileToolStripMenuItem.Name = "viewFileToolStripMenuItem";
            this.viewFileToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.viewFileToolStripMenuItem.Text = "&Open";
            // 
            // originalFileToolStripMenuItem
            // 
            this.originalFileToolStripMenuItem.Name = "originalFileToolStripMenuItem";
            this.originalFileToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.originalFileToolStripMenuItem.Text = "Original File";
            this.originalFileToolStripMenuItem.Click += new System.EventHandler(this.originalFileToolStripMenuItem_Click);
            // 
            // duplicateFileToolStripMenuItem
            // 
            this.duplicateFileToolStripMenuItem.Name = "duplicateFileToolStripMenuItem";
            this.duplicateFileToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.duplicateFileToolStripMenuItem.Text = "Duplicate File";
            this.duplicateFileToolStripMenuItem.Click += new System.EventHandler(this.duplicateFileToolStripMenuItem_Click);
            // 
            // bothToolStripMenuItem
            // 
            this.bothToolStripMenuItem.Name = "bothToolStripMenuItem";
            this.bothToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.bothToolStripMenuItem.Text = "Both";
            this.bothToolStripMenuItem.Click += new System.EventHandler(this.bothToolStripMenuItem_Click);
            // 
            // GototoolStripMenuItem
            // 
            this.GototoolStripMenuItem.Name = "GototoolStripMenuItem";
            this.GototoolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.GototoolStripMenuItem.Text = "&Go To Folder";
            this.GototoolStripMenuItem.Click += new System.EventHandler(this.GototoolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(154, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem4.Text = "Check &All";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem6.Text = "&Uncheck All";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(154, 6);
            // 
            // copyToToolStripMenuItem
            // 
            this.copyToToolStripMenuItem.Name = "copyToToolStripMenuItem";
            this.copyToToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.copyToToolStripMenuItem.Text = "&Copy To ...";
            this.copyToToolStripMenuItem.Click += new System.EventHandler(this.copyToToolStripMenuItem_Click);
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.moveToToolStripMenuItem.Text = "&Move To ...";
            this.moveToToolStripMenuItem.Click += new System.EventHandler(this.moveToToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicatesToolStripMenuItem,
            this.originalsToolStripMenuItem,
            this.bothToolStripMenuItem1});
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(157, 22);
            this.toolStripMenuItem9.Text = "&Delete";
            // 
            // duplicatesToolStripMenuItem
            // 
            this.duplicatesToolStripMenuItem.Name = "duplicatesToolStripMenuItem";
            this.duplicatesToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.duplicatesToolStripMenuItem.Text = "Duplicates";
            this.duplicatesToolStripMenuItem.Click += new System.EventHandler(this.duplicatesToolStripMenuItem_Click);
            // 
            // originalsToolStripMenuItem
            // 
            this.originalsToolStripMenuItem.Name = "originalsToolStripMenuItem";
            this.originalsToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.originalsToolStripMenuItem.Text = "Originals";
            this.originalsToolStripMenuItem.Click += new System.EventHandler(this.originalsToolStripMenuItem_Click);
            // 
            // bothToolStripMenuItem1
            // 
            this.bothToolStripMenuItem1.Name = "bothToolStripMenuItem1";
            this.bothToolStripMenuItem1.Size = new System.Drawing.Size(131, 22);
            this.bothToolStripMenuItem1.Text = "Both";
            this.bothToolStripMenuItem1.Click += new System.EventHandler(this.bothToolStripMenuItem1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(154, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.propertiesToolStripMenuItem.Text = "&Properties";
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // lvGrouped
            // 
            this.lvGrouped.CheckBoxes = true;
            this.lvGrouped.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvGrouped.ContextMenuStrip = this.contextMenuStripStat;
            this.lvGrouped.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvGrouped.FullRowSelect = true;
            this.lvGrouped.HideSelection = false;
            this.lvGrouped.Location = new System.Drawing.Point(0, 0);
            this.lvGrouped.MultiSelect = false;
            this.lvGrouped.Name = "lvGrouped";
            this.lvGrouped.Size = new System.Drawing.Size(692, 340);
            this.lvGrouped.TabIndex = 1;
            this.lvGrouped.UseCompatibleStateImageBehavior = false;
            this.lvGrouped.View = System.Windows.Forms.View.Details;
            this.lvGrouped.Visible = false;
            this.lvGrouped.ItemActivate += new System.EventHandler(this.lvGrouped_ItemActivate);
            this.lvGrouped.SelectedIndexChanged += new System.EventHandler(this.lvGrouped_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Duplicate";
            this.columnHeader1.Width = 700;
            // 
            // tvResultByName
            // 
            this.tvResultByName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvResultByName.Location = new System.Drawing.Point(0, 0);
            this.tvResultByName.Name = "tvResultByName";
            this.tvResultByName.Size = new System.Drawing.Size(692, 340);
            this.tvResultByName.TabIndex = 2;
            this.tvResultByName.Visible = false;
            // 
            // panelFileProperties
            // 
            this.panelFileProperties.Controls.Add(this.tabControlFileProperties);
            this.panelFileProperties.Controls.Add(this.panel1);
            this.panelFileProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFileProperties.Location = new System.Drawing.Point(0, 0);
            this.panelFileProperties.Name = "panelFileProperties";
            this.panelFileProperties.Size = new System.Drawing.Size(692, 234);
            this.panelFileProperties.TabIndex = 0;
            // 
            // tabControlFileProperties
            // 
            this.tabControlFileProperties.Controls.Add(this.tabPage1);
            this.tabControlFileProperties.Controls.Add(this.tabPage2);
            this.tabControlFileProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlFileProperties.Location = new System.Drawing.Point(0, 0);
            this.tabControlFileProperties.Name = "tabControlFileProperties";
            this.tabControlFileProperties.SelectedIndex = 0;
            this.tabControlFileProperties.Size = new System.Drawing.Size(492, 234);
            this.tabControlFileProperties.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.picOriIcon);
            this.tabPage1.Controls.Add(this.txtName);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.txtLocation);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.lblSize);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.lblCreated);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.lblModified);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.lblAccessed);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.lblAttributes);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(484, 208);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Original";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // picOriIcon
            // 
            this.picOriIcon.Location = new System.Drawing.Point(8, 8);
            this.picOriIcon.Name = "picOriIcon";
            this.picOriIcon.Size = new System.Drawing.Size(32, 32);
            this.picOriIcon.TabIndex = 0;
            this.picOriIcon.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.Location = new System.Drawing.Point(48, 14);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(428, 20);
            this.txtName.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(8, 46);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(468, 2);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Location:";
            // 
            // txtLocation
            // 
            this.txtLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocation.Location = new System.Drawing.Point(80, 54);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.ReadOnly = true;
            this.txtLocation.Size = new System.Drawing.Size(396, 20);
            this.txtLocation.TabIndex = 4;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(8, 82);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(468, 2);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 92);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(30, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Size:";
            // 
            // lblSize
            // 
            this.lblSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSize.Location = new System.Drawing.Point(80, 92);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(396, 13);
            this.lblSize.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "Created:";
            // 
            // lblCreated
            // 
            this.lblCreated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCreated.Location = new System.Drawing.Point(80, 110);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(396, 13);
            this.lblCreated.TabIndex = 9;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(8, 128);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 10;
            this.label13.Text = "Modified:";
            // 
            // lblModified
            // 
            this.lblModified.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModified.Location = new System.Drawing.Point(80, 128);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(396, 13);
            this.lblModified.TabIndex = 11;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 146);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(57, 13);
            this.label14.TabIndex = 12;
            this.label14.Text = "Accessed:";
            // 
            // lblAccessed
            // 
            this.lblAccessed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccessed.Location = new System.Drawing.Point(80, 146);
            this.lblAccessed.Name = "lblAccessed";
            this.lblAccessed.Size = new System.Drawing.Size(396, 13);
            this.lblAccessed.TabIndex = 13;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Location = new System.Drawing.Point(8, 166);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(468, 2);
            this.groupBox7.TabIndex = 14;
            this.groupBox7.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(8, 176);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 13);
            this.label15.TabIndex = 15;
            this.label15.Text = "Attributes:";
            // 
            // lblAttributes
            // 
            this.lblAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAttributes.Location = new System.Drawing.Point(80, 176);
            this.lblAttributes.Name = "lblAttributes";
            this.lblAttributes.Size = new System.Drawing.Size(396, 13);
            this.lblAttributes.TabIndex = 16;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.picDupIcon);
            this.tabPage2.Controls.Add(this.txtDName);
            this.tabPage2.Controls.Add(this.groupBox4);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.txtDLocation);
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.lblDSize);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.lblDCreated);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.lblDModified);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.lblDAccessed);
            this.tabPage2.Controls.Add(this.groupBox8);
            this.tabPage2.Controls.Add(this.label21);
            this.tabPage2.Controls.Add(this.lblDAttributes);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(484, 208);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Duplicate";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // picDupIcon
            // 
            this.picDupIcon.Location = new System.Drawing.Point(8, 8);
            this.picDupIcon.Name = "picDupIcon";
            this.picDupIcon.Size = new System.Drawing.Size(32, 32);
            this.picDupIcon.TabIndex = 0;
            this.picDupIcon.TabStop = false;
            // 
            // txtDName
            // 
            this.txtDName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDName.Location = new System.Drawing.Point(48, 14);
            this.txtDName.Name = "txtDName";
            this.txtDName.ReadOnly = true;
            this.txtDName.Size = new System.Drawing.Size(428, 20);
            this.txtDName.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Location = new System.Drawing.Point(8, 46);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(468, 2);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 57);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "Location:";
            // 
            // txtDLocation
            // 
            this.txtDLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDLocation.Location = new System.Drawing.Point(80, 54);
            this.txtDLocation.Name = "txtDLocation";
            this.txtDLocation.ReadOnly = true;
            this.txtDLocation.Size = new System.Drawing.Size(396, 20);
            this.txtDLocation.TabIndex = 4;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Location = new System.Drawing.Point(8, 82);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(468, 2);
            this.groupBox5.TabIndex = 5;
            this.groupBox5.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 92);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(30, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "Size:";
            // 
            // lblDSize
            // 
            this.lblDSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDSize.Location = new System.Drawing.Point(80, 92);
            this.lblDSize.Name = "lblDSize";
            this.lblDSize.Size = new System.Drawing.Size(396, 13);
            this.lblDSize.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 110);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(47, 13);
            this.label18.TabIndex = 8;
            this.label18.Text = "Created:";
            // 
            // lblDCreated
            // 
            this.lblDCreated.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDCreated.Location = new System.Drawing.Point(80, 110);
            this.lblDCreated.Name = "lblDCreated";
            this.lblDCreated.Size = new System.Drawing.Size(396, 13);
            this.lblDCreated.TabIndex = 9;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(8, 128);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(50, 13);
            this.label19.TabIndex = 10;
            this.label19.Text = "Modified:";
            // 
            // lblDModified
            // 
            this.lblDModified.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDModified.Location = new System.Drawing.Point(80, 128);
            this.lblDModified.Name = "lblDModified";
            this.lblDModified.Size = new System.Drawing.Size(396, 13);
            this.lblDModified.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 146);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 12;
            this.label20.Text = "Accessed:";
            // 
            // lblDAccessed
            // 
            this.lblDAccessed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDAccessed.Location = new System.Drawing.Point(80, 146);
            this.lblDAccessed.Name = "lblDAccessed";
            this.lblDAccessed.Size = new System.Drawing.Size(396, 13);
            this.lblDAccessed.TabIndex = 13;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Location = new System.Drawing.Point(8, 166);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(468, 2);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(8, 176);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 13);
            this.label21.TabIndex = 15;
            this.label21.Text = "Attributes:";
            // 
            // lblDAttributes
            // 
            this.lblDAttributes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDAttributes.Location = new System.Drawing.Point(80, 176);
            this.lblDAttributes.Name = "lblDAttributes";
            this.lblDAttributes.Size = new System.Drawing.Size(396, 13);
            this.lblDAttributes.TabIndex = 16;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBoxPreview);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(492, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(4);
            this.panel1.Size = new System.Drawing.Size(200, 234);
            this.panel1.TabIndex = 1;
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxPreview.Location = new System.Drawing.Point(4, 24);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(192, 206);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreview.TabIndex = 1;
            this.pictureBoxPreview.TabStop = false;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(4, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(192, 20);
            this.label8.TabIndex = 0;
            this.label8.Text = "Preview";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripResults
            // 
            this.toolStripResults.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSplitButtonResultOpen,
            this.toolStripSeparator7,
            this.toolStripButtonResultsCopy,
            this.toolStripButtonResultsMove,
            this.toolStripSeparator8,
            this.toolStripSplitButtonResultsDelete,
            this.toolStripSeparator9,
            this.toolStripButtonCheckAll,
            this.toolStripComboBoxGroup});
            this.toolStripResults.Location = new System.Drawing.Point(0, 0);
            this.toolStripResults.Name = "toolStripResults";
            this.toolStripResults.Size = new System.Drawing.Size(692, 25);
            this.toolStripResults.TabIndex = 0;
            this.toolStripResults.Text = "toolStripResults";
            // 
            // toolStripSplitButtonResultOpen
            // 
            this.toolStripSplitButtonResultOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonResultOpen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenoriginalFileToolStripMenuItem,
            this.OpenduplicateFileToolStripMenuItem,
            this.OpenbothToolStripMenuItem});
            this.toolStripSplitButtonResultOpen.Name = "toolStripSplitButtonResultOpen";
            this.toolStripSplitButtonResultOpen.Size = new System.Drawing.Size(52, 22);
            this.toolStripSplitButtonResultOpen.Text = "Open";
            this.toolStripSplitButtonResultOpen.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonResultOpen_DropDownOpening);
            // 
            // OpenoriginalFileToolStripMenuItem
            // 
            this.OpenoriginalFileToolStripMenuItem.Name = "OpenoriginalFileToolStripMenuItem";
            this.OpenoriginalFileToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.OpenoriginalFileToolStripMenuItem.Text = "Original File";
            this.OpenoriginalFileToolStripMenuItem.Click += new System.EventHandler(this.OpenoriginalFileToolStripMenuItem_Click);
            // 
            // OpenduplicateFileToolStripMenuItem
            // 
            this.OpenduplicateFileToolStripMenuItem.Name = "OpenduplicateFileToolStripMenuItem";
            this.OpenduplicateFileToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.OpenduplicateFileToolStripMenuItem.Text = "Duplicate File";
            this.OpenduplicateFileToolStripMenuItem.Click += new System.EventHandler(this.OpenduplicateFileToolStripMenuItem_Click);
            // 
            // OpenbothToolStripMenuItem
            // 
            this.OpenbothToolStripMenuItem.Name = "OpenbothToolStripMenuItem";
            this.OpenbothToolStripMenuItem.Size = new System.Drawing.Size(145, 22);
            this.OpenbothToolStripMenuItem.Text = "Both";
            this.OpenbothToolStripMenuItem.Click += new System.EventHandler(this.OpenbothToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonResultsCopy
            // 
            this.toolStripButtonResultsCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonResultsCopy.Name = "toolStripButtonResultsCopy";
            this.toolStripButtonResultsCopy.Size = new System.Drawing.Size(67, 22);
            this.toolStripButtonResultsCopy.Text = "Copy To ...";
            this.toolStripButtonResultsCopy.Click += new System.EventHandler(this.toolStripButtonResultsCopy_Click);
            // 
            // toolStripButtonResultsMove
            // 
            this.toolStripButtonResultsMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonResultsMove.Name = "toolStripButtonResultsMove";
            this.toolStripButtonResultsMove.Size = new System.Drawing.Size(69, 22);
            this.toolStripButtonResultsMove.Text = "Move To ...";
            this.toolStripButtonResultsMove.Click += new System.EventHandler(this.toolStripButtonResultsMove_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSplitButtonResultsDelete
            // 
            this.toolStripSplitButtonResultsDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitButtonResultsDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DeleteduplicatesToolStripMenuItem,
            this.DeleteoriginalsToolStripMenuItem,
            this.DeletebothToolStripMenuItem});
            this.toolStripSplitButtonResultsDelete.Name = "toolStripSplitButtonResultsDelete";
            this.toolStripSplitButtonResultsDelete.Size = new System.Drawing.Size(56, 22);
            this.toolStripSplitButtonResultsDelete.Text = "Delete";
            this.toolStripSplitButtonResultsDelete.DropDownOpening += new System.EventHandler(this.toolStripSplitButtonResultsDelete_DropDownOpening);
            // 
            // DeleteduplicatesToolStripMenuItem
            // 
            this.DeleteduplicatesToolStripMenuItem.Name = "DeleteduplicatesToolStripMenuItem";
            this.DeleteduplicatesToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.DeleteduplicatesToolStripMenuItem.Text = "Duplicates";
            this.DeleteduplicatesToolStripMenuItem.Click += new System.EventHandler(this.DeleteduplicatesToolStripMenuItem_Click);
            // 
            // DeleteoriginalsToolStripMenuItem
            // 
            this.DeleteoriginalsToolStripMenuItem.Name = "DeleteoriginalsToolStripMenuItem";
            this.DeleteoriginalsToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.DeleteoriginalsToolStripMenuItem.Text = "Originals";
            this.DeleteoriginalsToolStripMenuItem.Click += new System.EventHandler(this.DeleteoriginalsToolStripMenuItem_Click);
            // 
            // DeletebothToolStripMenuItem
            // 
            this.DeletebothToolStripMenuItem.Name = "DeletebothToolStripMenuItem";
            this.DeletebothToolStripMenuItem.Size = new System.Drawing.Size(131, 22);
            this.DeletebothToolStripMenuItem.Text = "Both";
            this.DeletebothToolStripMenuItem.Click += new System.EventHandler(this.DeletebothToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonCheckAll
            // 
            this.toolStripButtonCheckAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButtonCheckAll.Name = "toolStripButtonCheckAll";
            this.toolStripButtonCheckAll.Size = new System.Drawing.Size(61, 22);
            this.toolStripButtonCheckAll.Text = "Check All";
            this.toolStripButtonCheckAll.Click += new System.EventHandler(this.toolStripButtonCheckAll_Click);
            // 
            // toolStripComboBoxGroup
            // 
            this.toolStripComboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxGroup.Items.AddRange(new object[] {
            "Flat List",
            "Group by Original"});
            this.toolStripComboBoxGroup.Name = "toolStripComboBoxGroup";
            this.toolStripComboBoxGroup.Size = new System.Drawing.Size(130, 25);
            this.toolStripComboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxGroup_SelectedIndexChanged);
            // 
            // tabPageMessages
            // 
            this.tabPageMessages.Controls.Add(this.lbErrors);
            this.tabPageMessages.Location = new System.Drawing.Point(4, 22);
            this.tabPageMessages.Name = "tabPageMessages";
            this.tabPageMessages.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMessages.Size = new System.Drawing.Size(692, 603);
            this.tabPageMessages.TabIndex = 1;
            this.tabPageMessages.Text = "Messages";
            this.tabPageMessages.UseVisualStyleBackColor = true;
            // 
            // lbErrors
            // 
            this.lbErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbErrors.FormattingEnabled = true;
            this.lbErrors.HorizontalScrollbar = true;
            this.lbErrors.IntegralHeight = false;
            this.lbErrors.Location = new System.Drawing.Point(3, 3);
            this.lbErrors.Name = "lbErrors";
            this.lbErrors.Size = new System.Drawing.Size(686, 597);
            this.lbErrors.TabIndex = 0;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStripNotif;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Duplicate Landeza";
            this.notifyIcon.Visible = true;
            // 
            // contextMenuStripNotif
            // 
            this.contextMenuStripNotif.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanForDuplicatesToolStripMenuItem,
            this.startStopMonitoringFoldersToolStripMenuItem,
            this.toolStripMenuItem10,
            this.aboutToolStripMenuItem1,
            this.exitToolStripMenuItem1});
            this.contextMenuStripNotif.Name = "contextMenuStripNotif";
            this.contextMenuStripNotif.Size = new System.Drawing.Size(209, 98);
            // 
            // scanForDuplicatesToolStripMenuItem
            // 
            this.scanForDuplicatesToolStripMenuItem.Name = "scanForDuplicatesToolStripMenuItem";
            this.scanForDuplicatesToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.scanForDuplicatesToolStripMenuItem.Text = "&Scan for duplicates";
            this.scanForDuplicatesToolStripMenuItem.Click += new System.EventHandler(this.scanForDuplicatesToolStripMenuItem_Click);
            // 
            // startStopMonitoringFoldersToolStripMenuItem
            // 
            this.startStopMonitoringFoldersToolStripMenuItem.Name = "startStopMonitoringFoldersToolStripMenuItem";
            this.startStopMonitoringFoldersToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.startStopMonitoringFoldersToolStripMenuItem.Text = "Start &monitoring folders";
            this.startStopMonitoringFoldersToolStripMenuItem.Click += new System.EventHandler(this.startStopMonitoringFoldersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(205, 6);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.aboutToolStripMenuItem1.Text = "&About";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(208, 22);
            this.exitToolStripMenuItem1.Text = "E&xit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // errorProviderMain
            // 
            this.errorProviderMain.ContainerControl = this;
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "help\\default.htm";
            // 
            // dsScanResults
            // 
            this.dsScanResults.DataSetName = "dsScanResults";
            this.dsScanResults.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTableBasicScan});
            // 
            // dataTableBasicScan
            // 
            this.dataTableBasicScan.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnOriginal,
            this.dataColumnDuplicate});
            this.dataTableBasicScan.TableName = "BasicScan";
            // 
            // dataColumnOriginal
            // 
            this.dataColumnOriginal.ColumnName = "Original";
            // 
            // dataColumnDuplicate
            // 
            this.dataColumnDuplicate.ColumnName = "Duplicate";
            // 
            // scrMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.statusStripMain);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStripMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStripMain;
            this.Name = "scrMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Duplicate Landeza";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.scrMain_FormClosing);
            this.Load += new System.EventHandler(this.scrMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.scrMain_KeyDown);
            this.menuStripMain.ResumeLayout(false);
            this.menuStripMain.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.statusStripMain.ResumeLayout(false);
            this.statusStripMain.PerformLayout();
            this.panelLeft.ResumeLayout(false);
            this.panelScanOptions.ResumeLayout(false);
            this.panelScanOptions.PerformLayout();
            this.panelActions.ResumeLayout(false);
            this.panelOptionsHeader.ResumeLayout(false);
            this.panelOptionsHeader.PerformLayout();
            this.panelFolders.ResumeLayout(false);
            this.panelFolders.PerformLayout();
            this.panelFolderBGContent.ResumeLayout(false);
            this.panelScanSingle.ResumeLayout(false);
            this.panelScanSingle.PerformLayout();
            this.panelScanMultiple.ResumeLayout(false);
            this.panelScanMultiple.PerformLayout();
            this.panelCompare.ResumeLayout(false);
            this.panelCompare.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.tabControlContent.ResumeLayout(false);
            this.tabPageListResult.ResumeLayout(false);
            this.tabPageListResult.PerformLayout();
            this.splitContainerContents.Panel1.ResumeLayout(false);
            this.splitContainerContents.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerContents)).EndInit();
            this.splitContainerContents.ResumeLayout(false);
            this.contextMenuStripStat.ResumeLayout(false);
            this.panelFileProperties.ResumeLayout(false);
            this.tabControlFileProperties.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOriIcon)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDupIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.toolStripResults.ResumeLayout(false);
            this.toolStripResults.PerformLayout();
            this.tabPageMessages.ResumeLayout(false);
            this.contextMenuStripNotif.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsScanResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableBasicScan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.DataTable dataTableBasicScan;
        private System.Data.DataColumn dataColumnOriginal;
        private System.Data.DataColumn dataColumnDuplicate;
    }
}
