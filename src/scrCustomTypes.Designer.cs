namespace DuplicateLandeza
{
    partial class scrCustomTypes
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "Batch Files",
            "*.bat,*.cmd,"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "Compiled Binary Files",
            "*.exe,*.bin,*.dll,*.ocx,*.vbx,"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Formatted Text Files",
            "*.csv,*.tab,*.log,*.xml"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "Images Files",
            "*.bmp,*.jpg,*.jpe,*.jpeg,*.gif,*.png,*.dib,*.wmf,"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "Office Documents",
            "*.xls,*.mdb,*.doc,*.dot,*.ppt,*.prj,*.pub,*.docx,*.docm,*.dotx,*.dotm,*.xlsx,*.xlsm,*.xltx,*.xltm,*.xlsb,*.xlam,*.pptx,*.pptm,*.potx,*.potm,*.ppam,*.ppsx,*.ppsm,*.accdb,*.accde,*.accdt,*.accdr"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "Sound Files",
            "*.wav,*.mp3,*.wma,"}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "Video Files",
            "*.mpg,*.mpeg,*.mp4,*.avi,*.divx,*.mov,*.wmv,"}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            ".NET Source Files",
            "*.vb,*.cs,"}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "C & C++ Source Files",
            "*.h,*.c,*.cpp,"}, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(scrCustomTypes));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvStandards = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbInclude = new System.Windows.Forms.RadioButton();
            this.rbExclude = new System.Windows.Forms.RadioButton();
            this.txtCustom = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbDateTime = new System.Windows.Forms.GroupBox();
            this.lblAnd = new System.Windows.Forms.Label();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.cbDateFilterRange = new System.Windows.Forms.ComboBox();
            this.cbDateFilter = new System.Windows.Forms.ComboBox();
            this.chkFilterDate = new System.Windows.Forms.CheckBox();
            this.chkFilterSize = new System.Windows.Forms.CheckBox();
            this.gbFileSize = new System.Windows.Forms.GroupBox();
            this.lblSizeTo = new System.Windows.Forms.Label();
            this.numSizeTo = new System.Windows.Forms.NumericUpDown();
            this.numSizeFrom = new System.Windows.Forms.NumericUpDown();
            this.lblAndSize = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbSizeFilter = new System.Windows.Forms.ComboBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.gbFileSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeFrom)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvStandards);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(433, 160);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Standard Types";
            // 
            // lvStandards
            // 
            this.lvStandards.CheckBoxes = true;
            this.lvStandards.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvStandards.FullRowSelect = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            this.lvStandards.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9});
            this.lvStandards.Location = new System.Drawing.Point(6, 19);
            this.lvStandards.Name = "lvStandards";
            this.lvStandards.Size = new System.Drawing.Size(418, 131);
            this.lvStandards.TabIndex = 0;
            this.lvStandards.UseCompatibleStateImageBehavior = false;
            this.lvStandards.View = System.Windows.Forms.View.Details;
            this.lvStandards.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvStandards_ItemChecked);
            this.lvStandards.SelectedIndexChanged += new System.EventHandler(this.lvStandards_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Standard File Types";
            this.columnHeader1.Width = 158;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Extensions";
            this.columnHeader2.Width = 223;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbInclude);
            this.groupBox2.Controls.Add(this.rbExclude);
            this.groupBox2.Controls.Add(this.txtCustom);
            this.groupBox2.Location = new System.Drawing.Point(12, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(433, 71);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Types";
            // 
            // rbInclude
            // 
            this.rbInclude.AutoSize = true;
            this.rbInclude.Checked = true;
            this.rbInclude.Location = new System.Drawing.Point(17, 19);
            this.rbInclude.Name = "rbInclude";
            this.rbInclude.Size = new System.Drawing.Size(133, 17);
            this.rbInclude.TabIndex = 2;
            this.rbInclude.TabStop = true;
            this.rbInclude.Text = "Include these file types";
            this.rbInclude.UseVisualStyleBackColor = true;
            // 
            // rbExclude
            // 
            this.rbExclude.AutoSize = true;
            this.rbExclude.Location = new System.Drawing.Point(17, 42);
            this.rbExclude.Name = "rbExclude";
            this.rbExclude.Size = new System.Drawing.Size(136, 17);
            this.rbExclude.TabIndex = 1;
            this.rbExclude.Text = "Exclude these file types";
            this.rbExclude.UseVisualStyleBackColor = true;
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(156, 19);
            this.txtCustom.Multiline = true;
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCustom.Size = new System.Drawing.Size(268, 46);
            this.txtCustom.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(370, 489);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(289, 489);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.lblAnd);
            this.gbDateTime.Controls.Add(this.dtTo);
            this.gbDateTime.Controls.Add(this.dtFrom);
            this.gbDateTime.Controls.Add(this.cbDateFilterRange);
            this.gbDateTime.Controls.Add(this.cbDateFilter);
            this.gbDateTime.Enabled = false;
            this.gbDateTime.Location = new System.Drawing.Point(12, 278);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(433, 89);
            this.gbDateTime.TabIndex = 4;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "Date / Time Filter";
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(288, 45);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(25, 13);
            this.lblAnd.TabIndex = 4;
            this.lblAnd.Text = "and";
            this.lblAnd.Visible = false;
            // 
            // dtTo
            // 
            this.dtTo.CustomFormat = "dddd dd-MMM-yyyy  hh:mm tt";
            this.dtTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTo.Location = new System.Drawing.Point(194, 61);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(230, 20);
            this.dtTo.TabIndex = 3;
            this.dtTo.Visible = false;
            // 
            // dtFrom
            // 
            this.dtFrom.CustomFormat = "dddd dd-MMM-yyyy  hh:mm tt";
            this.dtFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtFrom.Location = new System.Drawing.Point(194, 20);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(230, 20);
            this.dtFrom.TabIndex = 2;
            // 
            // cbDateFilterRange
            // 
            this.cbDateFilterRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateFilterRange.FormattingEnabled = true;
            this.cbDateFilterRange.Items.AddRange(new object[] {
            "on",
            "after",
            "before",
            "in between"});
            this.cbDateFilterRange.Location = new System.Drawing.Point(105, 19);
            this.cbDateFilterRange.Name = "cbDateFilterRange";
            this.cbDateFilterRange.Size = new System.Drawing.Size(83, 21);
            this.cbDateFilterRange.TabIndex = 1;
            this.cbDateFilterRange.SelectedIndexChanged += new System.EventHandler(this.cbDateFilterRange_SelectedIndexChanged);
            // 
            // cbDateFilter
            // 
            this.cbDateFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateFilter.FormattingEnabled = true;
            this.cbDateFilter.Items.AddRange(new object[] {
            "Modified",
            "Created",
            "Accessed"});
            this.cbDateFilter.Location = new System.Drawing.Point(6, 19);
            this.cbDateFilter.Name = "cbDateFilter";
            this.cbDateFilter.Size = new System.Drawing.Size(93, 21);
            this.cbDateFilter.TabIndex = 0;
            // 
            // chkFilterDate
            // 
            this.chkFilterDate.AutoSize = true;
            this.chkFilterDate.Location = new System.Drawing.Point(12, 255);
            this.chkFilterDate.Name = "chkFilterDate";
            this.chkFilterDate.Size = new System.Drawing.Size(144, 17);
            this.chkFilterDate.TabIndex = 5;
            this.chkFilterDate.Text = "Filter using file Date Time";
            this.chkFilterDate.UseVisualStyleBackColor = true;
            this.chkFilterDate.CheckedChanged += new System.EventHandler(this.chkFilterDate_CheckedChanged);
            // 
            // chkFilterSize
            // 
            this.chkFilterSize.AutoSize = true;
            this.chkFilterSize.Location = new System.Drawing.Point(12, 373);
            this.chkFilterSize.Name = "chkFilterSize";
            this.chkFilterSize.Size = new System.Drawing.Size(113, 17);
            this.chkFilterSize.TabIndex = 6;
            this.chkFilterSize.Text = "Filter using file size";
            this.chkFilterSize.UseVisualStyleBackColor = true;
            this.chkFilterSize.CheckedChanged += new System.EventHandler(this.chkFilterSize_CheckedChanged);
            // 
            // gbFileSize
            // 
            this.gbFileSize.Controls.Add(this.lblSizeTo);
            this.gbFileSize.Controls.Add(this.numSizeTo);
            this.gbFileSize.Controls.Add(this.numSizeFrom);
            this.gbFileSize.Controls.Add(this.lblAndSize);
            this.gbFileSize.Controls.Add(this.label1);
            this.gbFileSize.Controls.Add(this.cbSizeFilter);
            this.gbFileSize.Enabled = false;
            this.gbFileSize.Location = new System.Drawing.Point(12, 396);
            this.gbFileSize.Name = "gbFileSize";
            this.gbFileSize.Size = new System.Drawing.Size(433, 87);
            this.gbFileSize.TabIndex = 7;
            this.gbFileSize.TabStop = false;
            this.gbFileSize.Text = "File Size";
            // 
            // lblSizeTo
            // 
            this.lblSizeTo.AutoSize = true;
            this.lblSizeTo.Location = new System.Drawing.Point(239, 66);
            this.lblSizeTo.Name = "lblSizeTo";
            this.lblSizeTo.Size = new System.Drawing.Size(74, 13);
            this.lblSizeTo.TabIndex = 6;
            this.lblSizeTo.Text = "kilo bytes (KB)";
            this.lblSizeTo.Visible = false;
            // 
            // numSizeTo
            // 
            this.numSizeTo.Location = new System.Drawing.Point(133, 59);
            this.numSizeTo.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.numSizeTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSizeTo.Name = "numSizeTo";
            this.numSizeTo.Size = new System.Drawing.Size(100, 20);
            this.numSizeTo.TabIndex = 5;
            this.numSizeTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSizeTo.ThousandsSeparator = true;
            this.numSizeTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSizeTo.Visible = false;
            // 
            // numSizeFrom
            // 
            this.numSizeFrom.Location = new System.Drawing.Point(133, 19);
            this.numSizeFrom.Maximum = new decimal(new int[] {
            1215752191,
            23,
            0,
            0});
            this.numSizeFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSizeFrom.Name = "numSizeFrom";
            this.numSizeFrom.Size = new System.Drawing.Size(100, 20);
            this.numSizeFrom.TabIndex = 4;
            this.numSizeFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSizeFrom.ThousandsSeparator = true;
            this.numSizeFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblAndSize
            // 
            this.lblAndSize.AutoSize = true;
            this.lblAndSize.Location = new System.Drawing.Point(162, 43);
            this.lblAndSize.Name = "lblAndSize";
            this.lblAndSize.Size = new System.Drawing.Size(25, 13);
            this.lblAndSize.TabIndex = 3;
            this.lblAndSize.Text = "and";
            this.lblAndSize.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "kilo bytes (KB)";
            // 
            // cbSizeFilter
            // 
            this.cbSizeFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSizeFilter.FormattingEnabled = true;
            this.cbSizeFilter.Items.AddRange(new object[] {
            "Greater than",
            "Less than",
            "Equals",
            "Not equals",
            "In between"});
            this.cbSizeFilter.Location = new System.Drawing.Point(6, 19);
            this.cbSizeFilter.Name = "cbSizeFilter";
            this.cbSizeFilter.Size = new System.Drawing.Size(121, 21);
            this.cbSizeFilter.TabIndex = 0;
            this.cbSizeFilter.SelectedIndexChanged += new System.EventHandler(this.cbSizeFilter_SelectedIndexChanged);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(12, 489);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = "DuplicateObnevex.chm";
            // 
            // scrCustomTypes
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(458, 519);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.gbFileSize);
            this.Controls.Add(this.chkFilterSize);
            this.Controls.Add(this.chkFilterDate);
            this.Controls.Add(this.gbDateTime);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "scrCustomTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custom Scan Options";
            this.Load += new System.EventHandler(this.scrCustomTypes_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbDateTime.ResumeLayout(false);
            this.gbDateTime.PerformLayout();
            this.gbFileSize.ResumeLayout(false);
            this.gbFileSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSizeFrom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lvStandards;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.GroupBox gbDateTime;
        private System.Windows.Forms.GroupBox gbFileSize;
        private System.Windows.Forms.Label lblAnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblAndSize;
        internal System.Windows.Forms.TextBox txtCustom;
        internal System.Windows.Forms.CheckBox chkFilterDate;
        internal System.Windows.Forms.CheckBox chkFilterSize;
        internal System.Windows.Forms.ComboBox cbDateFilter;
        internal System.Windows.Forms.DateTimePicker dtTo;
        internal System.Windows.Forms.DateTimePicker dtFrom;
        internal System.Windows.Forms.ComboBox cbDateFilterRange;
        internal System.Windows.Forms.ComboBox cbSizeFilter;
        internal System.Windows.Forms.NumericUpDown numSizeTo;
        internal System.Windows.Forms.NumericUpDown numSizeFrom;
        private System.Windows.Forms.Label lblSizeTo;
        private System.Windows.Forms.RadioButton rbInclude;
        private System.Windows.Forms.RadioButton rbExclude;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
