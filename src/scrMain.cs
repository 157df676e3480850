/*
 * Windows Forms main window of a duplicate-file finder. The user picks a mode (one folder, several
 * folders, or a source compared with targets), a file-type filter and a scan type. btnStart_Click
 * validates the folders, stores them in the settings history, resets the counters and hands the
 * work to scanner objects on background threads. The scanners report back through the delegates
 * bound in the constructor: each duplicate found, its size, errors, and the end of each scan
 * thread. ResetButtons counts those endings against pScansRunning, and EndScan then rebuilds the
 * grouped view. Results can be inspected in two views and a properties pane, or exported; closing
 * only hides the window to the tray.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace DuplicateLandeza
{
	/// <summary>
	/// scrMain provides the main user interface.
	/// </summary>
	public partial class scrMain : System.Windows.Forms.Form
	{
		// **************************
		// private variable definitions
		private System.Windows.Forms.MenuStrip menuStripMain;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.StatusStrip statusStripMain;
		private System.Windows.Forms.ToolStripMenuItem loadSavedScanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveScanResultToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cotentsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Panel panelLeft;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.TabControl tabControlContent;
		private System.Windows.Forms.TabPage tabPageListResult;
		private System.Windows.Forms.TabPage tabPageMessages;
		private System.Windows.Forms.Panel panelActions;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Panel panelFolders;
		private System.Windows.Forms.RadioButton rbCompare;
		private System.Windows.Forms.RadioButton rbMultiple;
		private System.Windows.Forms.RadioButton rbSingle;
		private System.Windows.Forms.Panel panelScanOptions;
		private System.Windows.Forms.CheckBox chkRecursive;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbScanTypes;
		private System.Windows.Forms.ComboBox cbFileTypes;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ToolStripMenuItem monitorFoldersToolStripMenuItem;
		private System.Windows.Forms.Panel panelOptionsHeader;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.ListView lvResult;
		private System.Windows.Forms.ColumnHeader columnHeaderOri;
		private System.Windows.Forms.ColumnHeader columnHeaderDup;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripStat;
		private System.Windows.Forms.ToolStripMenuItem viewFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem originalFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem duplicateFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem GototoolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem copyToToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem duplicatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem originalsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
		private System.Windows.Forms.CheckBox chkScanCompress;
		/// <summary>
		/// The constructor binds five of these delegates, to ShowStatus, ResetButtons, LogErrors,
		/// AddItemToList and ShowDuplicateSize; a scanner built with this window as an argument can
		/// reach them.
		/// </summary>
		internal DelShowStatus delShowStat;
		internal DelResetButtons delResetBtn;
		internal DelegateShowProgress delProgress;
		internal DelegateLogErrors delLogError;
		internal DelegateAddItemToList delAddItem;
		internal DelegateShowCurrentFile delShowCurrentFile;
		internal DelegateShowDuplicateSize delShowDuplicateSize;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBarProgress;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelStatus;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDuplicate;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelElapsed;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem cSVFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem hTMLFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tABDelimitedFileToolStripMenuItem;
		private System.Windows.Forms.Panel panelFolderBGContent;
		private System.Windows.Forms.Panel panelCompare;
		private System.Windows.Forms.ComboBox cbCompareSource;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel panelScanMultiple;
		private System.Windows.Forms.Button btnMultipleExcludeRemove;
		private System.Windows.Forms.Button btnMultipleExcludeAdd;
		private System.Windows.Forms.CheckBox chkMultipleExclude;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnMultipleAdd;
		private System.Windows.Forms.Button btnMultipleRemove;
		private System.Windows.Forms.Button btnSourceBrowse;
		private System.Windows.Forms.Button btnAddTarget;
		private System.Windows.Forms.Button btnRemoveTarget;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panelScanSingle;
		private System.Windows.Forms.Button btnSingleBrowse;
		private System.Windows.Forms.ComboBox cbSingleFolder;
		private System.Windows.Forms.Label label2;

        /// <summary>
        /// Kept so btnStop_Click can abort the running scan; each is overwritten when a scan of its
        /// kind starts again.
        /// </summary>
        private System.Threading.Thread tSingleScan;
        private System.Threading.Thread tCompareScan;
        private System.Threading.Thread tMP3Scan;

        /// <summary>
        /// Used by the single-folder and compare MP3 scans, which run on tMP3Scan.
        /// </summary>
        private MP3Scanner mp3Scanner; 
        private SingleFolderScanner singleScanner;

		/// <summary>
		/// Rebuilt by StartFileScan for each scan: either the trimmed, lower-cased custom
		/// extensions to include, or the single key "*.*".
		/// </summary>
		private Hashtable pFileExtensions;
		/// <summary>
		/// Key and value are both the folder path; rebuilt from lbMultiple on each start, and its
		/// count is how many MP3 scan ends the multiple-folder MP3 scan waits for.
		/// </summary>
		private Hashtable pHashMultipleScanFolders;
		/// <summary>
		/// Keys are lower-cased folder paths and values the paths as listed; filled only for a
		/// multiple-folder scan with exclusion checked, otherwise left empty.
		/// </summary>
		private Hashtable pHashExcludedFolders;
		private SortedList pslOriginalFiles;
		private SortedList pslOriginalFolders;
		/// <summary>
		/// One thread per folder of a multiple-folder file scan, so btnStop_Click can abort them
		/// all.
		/// </summary>
		private ArrayList aryMultipleScanThreads;
		/// <summary>
		/// A copy of lbTargets taken at start, so later edits to the list box do not reach a
		/// running compare scan.
		/// </summary>
		private ArrayList aryTargetFolders;
		private System.Windows.Forms.ListBox lbMultiple;
		private System.Windows.Forms.ListBox lbMultipleExclude;
		private System.Windows.Forms.ListBox lbTargets;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem sidePaneToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem propertiesPaneToolStripMenuItem;
		private System.Windows.Forms.Panel panelFileProperties;
		private System.Windows.Forms.TabControl tabControlFileProperties;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox picDupIcon;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TextBox txtDLocation;
		private System.Windows.Forms.Label lblDAttributes;
		private System.Windows.Forms.Label lblDCreated;
		private System.Windows.Forms.Label lblDModified;
		private System.Windows.Forms.Label lblDAccessed;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblDSize;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox txtDName;
		private System.Windows.Forms.PictureBox picOriIcon;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblAttributes;
		private System.Windows.Forms.Label lblCreated;
		private System.Windows.Forms.Label lblModified;
		private System.Windows.Forms.Label lblAccessed;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBoxPreview;
		private System.Windows.Forms.SplitContainer splitContainerContents;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripNotif;
		private System.Windows.Forms.ToolStripMenuItem scanForDuplicatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startStopMonitoringFoldersToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBoxGroup;
		private System.Windows.Forms.ListView lvGrouped;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ErrorProvider errorProviderMain;
		private System.Windows.Forms.Button btnCustomOptions;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStrip toolStripMain;
		private System.Windows.Forms.ToolStripButton toolStripButtonNewScan;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton toolStripButtonLoadScanResult;
		private System.Windows.Forms.ToolStripButton toolStripButtonSaveScanResult;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton toolStripButtonScanSettings;
		private System.Windows.Forms.ToolStripButton toolStripButtonFileProperties;
		private System.Windows.Forms.ToolStrip toolStripResults;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonResultOpen;
		private System.Windows.Forms.ToolStripMenuItem OpenoriginalFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OpenduplicateFileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem OpenbothToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripButton toolStripButtonResultsCopy;
		private System.Windows.Forms.ToolStripButton toolStripButtonResultsMove;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButtonResultsDelete;
		private System.Windows.Forms.ToolStripMenuItem DeleteduplicatesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DeleteoriginalsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DeletebothToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton toolStripButtonCheckAll;
        private ListBox lbErrors;
		private DataSet dsScanResults;
        private TreeView tvResultByName;
        private CheckBox chkIgnoreEmpty;
        private HelpProvider helpProvider;

        int pTypePrevSelectedIndex = 0;
        /// <summary>
        /// Counts ResetButtons calls since the last start; btnStart_Click sets it back to zero.
        /// </summary>
        int pTimesResetCalled = 0;

        /// <summary>
        /// Raised by one on each ShowStatus call; it counts calls, not files passed in.
        /// </summary>
        int pIntDuplicateFound = 0;
        /// <summary>
        /// Running total, in bytes, of the values passed to ShowDuplicateSize during the current
        /// scan.
        /// </summary>
        long pLongDuplicateSize = 0;


        /// <summary>
        /// Set in btnStart_Click just before the timer starts; timer_Tick measures from it.
        /// </summary>
        DateTime StartTime;


        nint hImgLargeOri = 0;
        nint hImgLargeDup = 0;

        /// <summary>
        /// Passed to every MP3Scanner constructor in the order artist, title, album, audio, which
        /// differs from the order the fields are declared in.
        /// </summary>
        private bool mp3DetectArtist = false;
        private bool mp3DetectAlbum = false;
        private bool mp3DetectTitle = false;
        private bool mp3DetectAudio = false;
        /// <summary>
        /// Comma-separated list of custom file types, loaded from Program.Conf.CustomFileTypes on
        /// load and after the options dialog; StartFileScan splits it.
        /// </summary>
        private string customSearchString = "";
        /// <summary>
        /// Runs its own multi-folder scan through StartMultiFolderScan rather than on a thread
        /// started here; btnStop_Click stops it and drops the reference.
        /// </summary>
        private MP3Scanner multipleMP3Scanner;

        /// <summary>
        /// Builds the window and binds the delegates through which the scanners report.
        /// </summary>
        public scrMain()
        {
            // Creates the controls that every handler below reads and writes.
            InitializeComponent();

            delShowStat = new DelShowStatus(ShowStatus);
            delResetBtn = new DelResetButtons(ResetButtons);
            delLogError = new DelegateLogErrors(LogErrors);
            delAddItem = new DelegateAddItemToList(AddItemToList);
            delShowDuplicateSize = new DelegateShowDuplicateSize(ShowDuplicateSize);

            // All collections start empty, so the first Stop or scan finds no null tables;
            // btnStart_Click and StartFileScan replace most of them per scan.
            pFileExtensions = new Hashtable();
            pHashMultipleScanFolders = new Hashtable();
            pHashExcludedFolders = new Hashtable();
            pslOriginalFiles = new SortedList();
            pslOriginalFolders = new SortedList();
            aryMultipleScanThreads = new ArrayList();
            aryTargetFolders = new ArrayList();

            // Monitor state changes reach ShowMonitorState through these handlers; Dispose removes
            // the same two.
            FolderMonitor.MonitoringStarted += new EventHandler(FolderMonitor_MonitoringStarted);
            FolderMonitor.MonitoringStopped += new EventHandler(FolderMonitor_MonitoringStopped);
        }

        /// <summary>
        /// The number of scan threads that have to post ResetButtons before the scan is over.
        /// </summary>
        int pScansRunning = 0;

        private void scrMain_Load(object sender, EventArgs e)
        {
            // The item texts matter: btnStart_Click, StartFileScan and
            // cbFileTypes_SelectedIndexChanged choose their path by comparing against these exact
            // strings, and index 0, "All Files", makes StartFileScan use the "*.*" filter.
            cbFileTypes.Items.AddRange(new object[] { "All Files", "Custom ...", "MP3 Sound" });
            cbFileTypes.SelectedIndex = 0;
            cbScanTypes.Items.AddRange(new object[] { "Size and CRC", "Name and CRC" });
            // StartFileScan casts SelectedIndex back to Program.ScanType, so the order of these
            // items must match the enum's values.
            cbScanTypes.SelectedIndex = (int)Program.ScanType.Size;
            toolStripComboBoxGroup.SelectedIndex = 0;

            // Restores each mode's folder history from settings; SaveFolderHistory writes it back
            // before each scan.
            cbSingleFolder.Items.AddRange(Program.Conf.SingleFoldersScannedPaths.ToArray());
            lbMultiple.Items.AddRange(Program.Conf.MultipleFoldersScannedPaths.ToArray());
            lbMultipleExclude.Items.AddRange(Program.Conf.MutipleExcludeFoldersPaths.ToArray());
            chkMultipleExclude.Checked = Program.Conf.ExcludeFoldersFlag;
            cbCompareSource.Items.AddRange(Program.Conf.CompareSourceFoldersPaths.ToArray());
            lbTargets.Items.AddRange(Program.Conf.CompareTargetFoldersPaths.ToArray());
            customSearchString = Program.Conf.CustomFileTypes;
        }

        /// <summary>
        /// Closing the window only hides it to the tray; Exit ends the program.
        /// </summary>
        private void scrMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ExitProgram sets shutdownRequested before Close, so only that path, or a close the
            // user did not start (such as a system shutdown), gets past this check and really
            // closes the window.
            if (!shutdownRequested && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        #region scan

        /// <summary>
        /// Marks the first empty or missing folder of the chosen mode. No scan starts while one is
        /// marked.
        /// </summary>
        private bool ValidateFolders()
        {
            // Clears marks from an earlier attempt or mode, so only the current problem is shown.
            errorProviderMain.Clear();
            // Compare mode is the fallback: rbCompare is never tested, so anything not single or
            // multiple is validated as a comparison.
            if (rbSingle.Checked)
            {
                return CheckFolder(cbSingleFolder, cbSingleFolder.Text, "Choose the folder to scan");
            }
            if (rbMultiple.Checked)
            {
                if (lbMultiple.Items.Count == 0)
                {
                    errorProviderMain.SetError(lbMultiple, "Add the folders to scan");
                    return false;
                }
                // Stops at the first bad folder and marks the list as a whole; with C:\A and a
                // missing C:\B listed, lbMultiple gets "Folder C:\B does not exist" and false is
                // returned.
                foreach (string folder in lbMultiple.Items)
                {
                    if (!CheckFolder(lbMultiple, folder, "Add the folders to scan"))
                    {
                        return false;
                    }
                }
                return true;
            }
            // The source is checked before the targets, so a bad source is reported even when the
            // target list is also wrong.
            if (!CheckFolder(cbCompareSource, cbCompareSource.Text, "Choose the source folder"))
            {
                return false;
            }
            if (lbTargets.Items.Count == 0)
            {
                errorProviderMain.SetError(lbTargets, "Add the folders to compare with the source");
                return false;
            }
            foreach (string folder in lbTargets.Items)
            {
                if (!CheckFolder(lbTargets, folder, "Add the folders to compare with the source"))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckFolder(Control control, string folder, string emptyMessage)
        {
            // Text made only of spaces counts as empty and gets the mode's own message rather than
            // "does not exist".
            if (folder.Trim().Length == 0)
            {
                errorProviderMain.SetError(control, emptyMessage);
                return false;
            }
            // Directory.Exists is also false for a path that names a file or cannot be read, so
            // those are reported as missing too.
            if (!Directory.Exists(folder))
            {
                errorProviderMain.SetError(control, "Folder " + folder + " does not exist");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the folders of this scan in the history of its mode.
        /// </summary>
        private void SaveFolderHistory()
        {
            // A single folder or compare source is appended to its history only when new; the
            // multiple and target lists replace their history entirely.
            if (rbSingle.Checked)
            {
                AddToHistory(cbSingleFolder, Program.Conf.SingleFoldersScannedPaths);
            }
            else if (rbMultiple.Checked)
            {
                CopyToHistory(lbMultiple, Program.Conf.MultipleFoldersScannedPaths);
                CopyToHistory(lbMultipleExclude, Program.Conf.MutipleExcludeFoldersPaths);
                Program.Conf.ExcludeFoldersFlag = chkMultipleExclude.Checked;
            }
            else
            {
                AddToHistory(cbCompareSource, Program.Conf.CompareSourceFoldersPaths);
                CopyToHistory(lbTargets, Program.Conf.CompareTargetFoldersPaths);
            }
            // A failed save is only logged to the messages list; the scan still starts with the
            // history kept in memory.
            try
            {
                Program.SaveSettings();
            }
            catch (Exception ex)
            {
                LogErrors(ex.Message);
            }
        }

        /// <summary>
        /// List.Contains compares exactly, so "C:\A" and "c:\a" are both kept. The combo gets the
        /// same entry so it appears in the drop-down without a reload.
        /// </summary>
        private static void AddToHistory(ComboBox combo, List<string> history)
        {
            if (!history.Contains(combo.Text))
            {
                history.Add(combo.Text);
                combo.Items.Add(combo.Text);
            }
        }

        /// <summary>
        /// Clearing first means folders removed from the list box also leave the stored history.
        /// </summary>
        private static void CopyToHistory(ListBox list, List<string> history)
        {
            history.Clear();
            foreach (string folder in list.Items)
            {
                history.Add(folder);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Nothing is reset or saved when validation fails, so the previous result stays on
            // screen.
            if (!ValidateFolders())
            {
                return;
            }
            SaveFolderHistory();

            // Both views and all counters are reset before any scanner starts, so no report from
            // the new scan is added to the old totals.
            lvResult.Items.Clear();
            lvGrouped.Items.Clear();
            lvGrouped.Groups.Clear();
            pIntDuplicateFound = 0;
            pLongDuplicateSize = 0;
            pTimesResetCalled = 0;
            toolStripStatusLabelStatus.Text = "Scanning ...";
            toolStripStatusLabelDuplicate.Text = string.Empty;
            toolStripStatusLabelElapsed.Text = string.Empty;
            // Only Stop is usable during a scan; EndScan swaps these back.
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            // StartTime is set before the timer starts, so the first tick already measures from
            // this scan.
            StartTime = DateTime.Now;
            timer.Start();

            // New tables each time: a scanner from an earlier run keeps the table it was given,
            // and this one starts empty unless exclusion applies.
            pHashExcludedFolders = new Hashtable();
            if (rbMultiple.Checked && chkMultipleExclude.Checked)
            {
                foreach (string folder in lbMultipleExclude.Items)
                {
                    pHashExcludedFolders[folder.ToLower()] = folder;
                }
            }
            // Filled from lbMultiple in every mode, though only the multiple-folder MP3 scan reads
            // it.
            pHashMultipleScanFolders = new Hashtable();
            foreach (string folder in lbMultiple.Items)
            {
                pHashMultipleScanFolders[folder] = folder;
            }
            aryTargetFolders = new ArrayList(lbTargets.Items);

            // Chosen by display text, which must match the item added in scrMain_Load.
            if (cbFileTypes.Text == "MP3 Sound")
            {
                StartMP3Scan();
            }
            else
            {
                StartFileScan();
            }
        }

        /// <summary>
        /// Starts the scan of the chosen mode, each scanner on a thread of its own.
        /// </summary>
        private void StartFileScan()
        {
            // Example of the custom split: "JPG, .png,,txt" gives keys "jpg", ".png" and "txt"
            // with trimmed values "JPG", ".png" and "txt"; empty pieces are dropped.
            bool custom = cbFileTypes.Text == "Custom ...";
            Hashtable excludedTypes = null;
            pFileExtensions = new Hashtable();
            if (custom)
            {
                Hashtable types = new Hashtable();
                foreach (string type in customSearchString.Split(','))
                {
                    if (type.Trim().Length > 0)
                    {
                        types[type.Trim().ToLower()] = type.Trim();
                    }
                }
                // With ExcludeFileTypesFlag the custom types become the types to skip; otherwise
                // they are the only types to include.
                if (Program.Conf.ExcludeFileTypesFlag)
                {
                    excludedTypes = types;
                }
                else
                {
                    pFileExtensions = types;
                }
            }
            // "*.*" is added for every non-custom scan and for a custom exclude scan. So "All
            // Files" gives {"*.*"}; custom include "jpg,png" gives {"jpg","png"} without "*.*";
            // custom exclude gives {"*.*"} plus excluded {"jpg","png"}. An empty custom include
            // list leaves pFileExtensions empty.
            if (excludedTypes != null || !custom)
            {
                pFileExtensions.Add("*.*", "*.*");
            }
            // Relies on the item order matching Program.ScanType, as set up in scrMain_Load.
            Program.ScanType scanType = (Program.ScanType)cbScanTypes.SelectedIndex;

            if (rbSingle.Checked)
            {
                // One scanner, so one ResetButtons post ends the scan; a single-folder scan gets a
                // new, empty exclusion table.
                pScansRunning = 1;
                singleScanner = new SingleFolderScanner(this, cbSingleFolder.Text, scanType, chkRecursive.Checked, chkScanCompress.Checked, pFileExtensions, new Hashtable(), excludedTypes);
                singleScanner.SetFilters(custom, chkIgnoreEmpty.Checked);
                tSingleScan = StartThread(singleScanner.Start);
            }
            else if (rbMultiple.Checked)
            {
                // One scanner and thread per listed folder; pScansRunning equals the folder count,
                // so EndScan waits for every one. All of them share the same extension and
                // exclusion tables.
                pScansRunning = lbMultiple.Items.Count;
                aryMultipleScanThreads = new ArrayList();
                foreach (string folder in lbMultiple.Items)
                {
                    SingleFolderScanner scanner = new SingleFolderScanner(this, folder, scanType, chkRecursive.Checked, chkScanCompress.Checked, pFileExtensions, pHashExcludedFolders, excludedTypes);
                    scanner.SetFilters(custom, chkIgnoreEmpty.Checked);
                    aryMultipleScanThreads.Add(StartThread(scanner.Start));
                }
            }
            else
            {
                // One scanner walks the source against all targets, so one ResetButtons post ends
                // the scan.
                pScansRunning = 1;
                CompareFolderScanner scanner = new CompareFolderScanner(this, cbCompareSource.Text, aryTargetFolders, scanType, chkRecursive.Checked, pFileExtensions);
                tCompareScan = StartThread(scanner.Start);
            }
        }

        private void StartMP3Scan()
        {
            // Single and compare MP3 scans end after one post; the multiple branch overwrites
            // this.
            pScansRunning = 1;
            if (rbSingle.Checked)
            {
                mp3Scanner = new MP3Scanner(cbSingleFolder.Text, chkRecursive.Checked, this, mp3DetectArtist, mp3DetectTitle, mp3DetectAlbum, mp3DetectAudio);
                tMP3Scan = StartThread(mp3Scanner.ScanSingleFolder);
            }
            else if (rbMultiple.Checked)
            {
                // The count of the folder table built in btnStart_Click, so one ResetButtons post
                // is expected per folder.
                pScansRunning = pHashMultipleScanFolders.Count;
                multipleMP3Scanner = new MP3Scanner(pHashMultipleScanFolders, pHashExcludedFolders, chkRecursive.Checked, this, mp3DetectArtist, mp3DetectTitle, mp3DetectAlbum, mp3DetectAudio);
                // Called on the UI thread; the scanner starts and owns whatever threads it uses,
                // which is why StopMultiFolderScan is needed to stop it.
                multipleMP3Scanner.StartMultiFolderScan();
            }
            else
            {
                // The MP3 compare takes its targets as a table keyed by folder path, built from
                // the snapshot in aryTargetFolders.
                Hashtable targets = new Hashtable();
                foreach (string folder in aryTargetFolders)
                {
                    targets[folder] = folder;
                }
                mp3Scanner = new MP3Scanner(cbCompareSource.Text, targets, chkRecursive.Checked, this, mp3DetectArtist, mp3DetectTitle, mp3DetectAlbum, mp3DetectAudio);
                tMP3Scan = StartThread(mp3Scanner.CompareFolders);
            }
        }

        /// <summary>
        /// Scan threads run in the background, so they do not keep the program alive on Exit.
        /// </summary>
        private static Thread StartThread(ThreadStart work)
        {
            // The thread is returned so the caller can keep it for btnStop_Click.
            Thread thread = new Thread(work);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Gathers every thread reference, including ones left from earlier scans; null or
            // finished ones are skipped below.
            ArrayList threads = new ArrayList(aryMultipleScanThreads);
            threads.Add(tSingleScan);
            threads.Add(tCompareScan);
            threads.Add(tMP3Scan);
            foreach (Thread thread in threads)
            {
                if (thread != null && thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            // The multi-folder MP3 scan has no thread field here, so it is stopped through its
            // scanner, then forgotten.
            if (multipleMP3Scanner != null)
            {
                multipleMP3Scanner.StopMultiFolderScan();
                multipleMP3Scanner = null;
            }
            // Ends the scan at once rather than waiting for the threads' ResetButtons posts.
            EndScan();
        }

        internal void ShowStatus()
        {
            pIntDuplicateFound++;
            // Example: after the third call the label reads "Found 3 duplicate file(s)".
            toolStripStatusLabelStatus.Text = "Found " + pIntDuplicateFound + " duplicate file(s)";
        }

        internal void ShowDuplicateSize(long value)
        {
            pLongDuplicateSize += value;
            // "N0" groups digits with the current culture's separator and drops decimals; 1234567
            // shows as "1,234,567" under en-US.
            toolStripStatusLabelDuplicate.Text = "Duplicate size: " + pLongDuplicateSize.ToString("N0") + " bytes";
        }

        /// <summary>
        /// Each scan thread posts this once at its end. When the last one has, the scan is over.
        /// </summary>
        internal void ResetButtons()
        {
            pTimesResetCalled++;
            // Example: a multiple-folder scan of three folders sets pScansRunning to 3, so the
            // third call runs EndScan. Because the test is >=, any later call runs EndScan again.
            if (pTimesResetCalled >= pScansRunning)
            {
                EndScan();
            }
        }

        private void EndScan()
        {
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            // The timer is stopped and ticked once by hand, so the label shows the final elapsed
            // time rather than the last tick's.
            timer.Stop();
            timer_Tick(timer, EventArgs.Empty);
            toolStripStatusLabelStatus.Text = "Scan ended. Found " + pIntDuplicateFound + " duplicate file(s)";
            // Grouping runs once at the end, so the grouped view covers the whole result.
            GroupResult();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // hh is the hours component (0 to 23) and days are not shown: 1 h 2 min 5 s shows
            // "01:02:05", but 25 hours shows "01:00:00".
            toolStripStatusLabelElapsed.Text = "Elapsed " + (DateTime.Now - StartTime).ToString(@"hh\:mm\:ss");
        }

        private void rbSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio handler fires both for the button turning on and the one turning off, so
            // ShowModePanel can run twice per switch; the result is the same.
            ShowModePanel();
        }

        private void rbMultiple_CheckedChanged(object sender, EventArgs e)
        {
            ShowModePanel();
        }

        private void rbCompare_CheckedChanged(object sender, EventArgs e)
        {
            ShowModePanel();
        }

        private void ShowModePanel()
        {
            // Only the checked mode's panel is visible. Error marks are cleared because they may
            // sit on the other mode's controls.
            panelScanSingle.Visible = rbSingle.Checked;
            panelScanMultiple.Visible = rbMultiple.Checked;
            panelCompare.Visible = rbCompare.Checked;
            errorProviderMain.Clear();
        }

        /// <summary>
        /// Returns the chosen folder, or null when the user cancels.
        /// </summary>
        private string BrowseFolder()
        {
            // Without the new-folder button only existing folders can be picked, which matches the
            // check in CheckFolder.
            folderBrowserDialog.ShowNewFolderButton = false;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                return folderBrowserDialog.SelectedPath;
            }
            return null;
        }

        private void AddFolder(ListBox list)
        {
            string folder = BrowseFolder();
            // Cancelling adds nothing, and an exact-text match already in the list is not added
            // twice.
            if (folder != null && !list.Items.Contains(folder))
            {
                list.Items.Add(folder);
            }
        }

        private static void RemoveFolder(ListBox list)
        {
            // With nothing selected SelectedIndex is -1 and nothing is removed.
            if (list.SelectedIndex >= 0)
            {
                list.Items.RemoveAt(list.SelectedIndex);
            }
        }

        private void btnSingleBrowse_Click(object sender, EventArgs e)
        {
            // On cancel BrowseFolder returns null and ?? keeps the text already typed.
            cbSingleFolder.Text = BrowseFolder() ?? cbSingleFolder.Text;
        }

        private void btnSourceBrowse_Click(object sender, EventArgs e)
        {
            cbCompareSource.Text = BrowseFolder() ?? cbCompareSource.Text;
        }

        private void btnMultipleAdd_Click(object sender, EventArgs e)
        {
            AddFolder(lbMultiple);
        }

        private void btnMultipleRemove_Click(object sender, EventArgs e)
        {
            RemoveFolder(lbMultiple);
        }

        private void btnMultipleExcludeAdd_Click(object sender, EventArgs e)
        {
            AddFolder(lbMultipleExclude);
        }

        private void btnMultipleExcludeRemove_Click(object sender, EventArgs e)
        {
            RemoveFolder(lbMultipleExclude);
        }

        private void btnAddTarget_Click(object sender, EventArgs e)
        {
            AddFolder(lbTargets);
        }

        private void btnRemoveTarget_Click(object sender, EventArgs e)
        {
            RemoveFolder(lbTargets);
        }

        private void chkMultipleExclude_CheckedChanged(object sender, EventArgs e)
        {
            // btnStart_Click also checks the box before it reads the exclusion list, so disabled
            // entries are ignored, not deleted.
            lbMultipleExclude.Enabled = chkMultipleExclude.Checked;
            btnMultipleExcludeAdd.Enabled = chkMultipleExclude.Checked;
            btnMultipleExcludeRemove.Enabled = chkMultipleExclude.Checked;
        }

        /// <summary>
        /// Only Custom and MP3 have options. Any type but MP3 uses the scan type and archives again.
        /// </summary>
        private void cbFileTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnCustomOptions.Enabled = cbFileTypes.Text == "Custom ..." || cbFileTypes.Text == "MP3 Sound";
            // Leaving MP3 turns the scan type and archive options back on; turning them off is
            // left to MP3Selected.
            if (cbFileTypes.Text != "MP3 Sound")
            {
                cbScanTypes.Enabled = true;
                chkScanCompress.Enabled = true;
            }
        }

        /// <summary>
        /// An MP3 scan compares tags and audio, so the scan type and archives do not apply.
        /// </summary>
        private void MP3Selected()
        {
            cbScanTypes.Enabled = false;
            chkScanCompress.Enabled = false;
        }

        #endregion

        #region results

        internal void AddItemToList(ListViewItem lvi)
        {
            // Contract used by GroupResult, Goto, the properties pane and export: Text is the
            // original path, SubItems[1] the duplicate path.
            lvResult.Items.Add(lvi);
        }

        internal void LogErrors(string value)
        {
            lbErrors.Items.Add(value);
        }

        /// <summary>
        /// Rebuilds the grouped list from the flat one: a group for each original, named by its
        /// path, holding its duplicates, each with the original as its second column.
        /// </summary>
        private void GroupResult()
        {
            // BeginUpdate and EndUpdate stop redrawing while the whole list is rebuilt.
            lvGrouped.BeginUpdate();
            lvGrouped.Items.Clear();
            lvGrouped.Groups.Clear();
            foreach (ListViewItem item in lvResult.Items)
            {
                // The group key is the original's path, and the lookup by key gives null when no
                // such group exists. Rows (A,B), (A,C), (D,E) give group A with B and C, and group
                // D with E.
                ListViewGroup group = lvGrouped.Groups[item.Text];
                if (group == null)
                {
                    group = new ListViewGroup(item.Text, item.Text);
                    lvGrouped.Groups.Add(group);
                }
                // The grouped item swaps the columns: the duplicate becomes its text, and the
                // original its second column.
                ListViewItem duplicate = new ListViewItem(item.SubItems[1].Text, group);
                duplicate.SubItems.Add(item.Text);
                lvGrouped.Items.Add(duplicate);
            }
            lvGrouped.EndUpdate();
        }

        private void toolStripComboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the grouped view, any other index the flat list. Grouping again here
            // picks up rows added since the last EndScan.
            bool grouped = toolStripComboBoxGroup.SelectedIndex == 1;
            if (grouped)
            {
                GroupResult();
            }
            lvGrouped.Visible = grouped;
            lvResult.Visible = !grouped;
        }

        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With several rows selected only the first is shown.
            if (lvResult.SelectedItems.Count > 0)
            {
                DisplayFileProperties(lvResult.SelectedItems[0].Text, lvResult.SelectedItems[0].SubItems[1].Text);
            }
        }

        private void lvResult_ItemActivate(object sender, EventArgs e)
        {
            Goto();
        }

        private void GototoolStripMenuItem_Click(object sender, EventArgs e)
        {
            Goto();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item only opens the pane; closing it is left to the pane toggle.
            if (splitContainerContents.Panel2Collapsed)
            {
                ShowHideFileProperties();
            }
        }

        /// <summary>
        /// An entry of an archive, "ZIP->archive:entry", stands for its archive on disk.
        /// </summary>
        private static string PathOnDisk(string file)
        {
            // Example: "ZIP->C:\a\b.zip:dir/x.txt" gives Substring(5, 15 - 5), that is
            // "C:\a\b.zip"; using the last colon keeps the drive colon in the archive path.
            if (file.StartsWith("ZIP->"))
            {
                return file.Substring(5, file.LastIndexOf(':') - 5);
            }
            return file;
        }

        /// <summary>
        /// Opens the folder that holds the selected duplicate.
        /// </summary>
        private void Goto()
        {
            try
            {
                string duplicate;
                // The visible view decides where the duplicate is read: the second column of the
                // flat list, or the item text of the grouped one.
                if (lvResult.Visible)
                {
                    // With no selected row this indexing throws, and the catch below shows that as
                    // a message.
                    duplicate = lvResult.SelectedItems[0].SubItems[1].Text;
                }
                else
                {
                    duplicate = lvGrouped.SelectedItems[0].Text;
                }
                // Starts the duplicate's folder, or the folder holding its archive, with the
                // shell.
                Process.Start(Path.GetDirectoryName(PathOnDisk(duplicate)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Folder", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Fills both property tabs, and previews the original when it is a picture.
        /// </summary>
        private void DisplayFileProperties(string original, string duplicate)
        {
            // The original is resolved once because the preview below reads the same path.
            original = PathOnDisk(original);
            ShowProperties(original, picOriIcon, txtName, txtLocation, lblSize, lblCreated, lblModified, lblAccessed, lblAttributes);
            ShowProperties(PathOnDisk(duplicate), picDupIcon, txtDName, txtDLocation, lblDSize, lblDCreated, lblDModified, lblDAccessed, lblDAttributes);

            // The old image is detached before it is disposed, so the box never paints a disposed
            // image.
            Image preview = pictureBoxPreview.Image;
            pictureBoxPreview.Image = null;
            if (preview != null)
            {
                preview.Dispose();
            }
            try
            {
                // Read into memory, so the picture file is not held open.
                pictureBoxPreview.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(original)));
            }
            catch
            {
                // Not a picture: no preview.
            }
        }

        private static void ShowProperties(string file, PictureBox icon, TextBox name, TextBox location, Label size, Label created, Label modified, Label accessed, Label attributes)
        {
            // FileInfo gives Name and DirectoryName from the path even when the file is gone; only
            // the other labels need it to exist.
            FileInfo fi = new FileInfo(file);
            name.Text = fi.Name;
            location.Text = fi.DirectoryName;
            // Cleared first, so a failed icon lookup does not leave the previous file's icon.
            icon.Image = null;
            if (!fi.Exists)
            {
                size.Text = created.Text = modified.Text = accessed.Text = attributes.Text = string.Empty;
                return;
            }
            size.Text = fi.Length.ToString("N0") + " bytes";
            created.Text = fi.CreationTime.ToString();
            modified.Text = fi.LastWriteTime.ToString();
            accessed.Text = fi.LastAccessTime.ToString();
            attributes.Text = fi.Attributes.ToString();
            try
            {
                // The associated icon is drawn as a bitmap; any failure leaves the box empty.
                icon.Image = Icon.ExtractAssociatedIcon(file).ToBitmap();
            }
            catch
            {
                // No icon for this file.
            }
        }

        private void ShowHideScanOptions()
        {
            // The menu check and the toolbar button follow the pane's new state, so all three stay
            // in step.
            panelLeft.Visible = !panelLeft.Visible;
            sidePaneToolStripMenuItem.Checked = panelLeft.Visible;
            toolStripButtonScanSettings.Checked = panelLeft.Visible;
        }

        private void ShowHideFileProperties()
        {
            // Collapsed means hidden, so the checks take the negated value.
            splitContainerContents.Panel2Collapsed = !splitContainerContents.Panel2Collapsed;
            propertiesPaneToolStripMenuItem.Checked = !splitContainerContents.Panel2Collapsed;
            toolStripButtonFileProperties.Checked = !splitContainerContents.Panel2Collapsed;
        }

        private void sidePaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideScanOptions();
        }

        private void propertiesPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHideFileProperties();
        }

        /// <summary>
        /// Writes one row for each pair of the flat list, after the header, in the chosen file.
        /// </summary>
        private void ExportResult(string filter, string header, string row, string footer, Func<string, string> encode)
        {
            // An empty flat list shows a message and no save dialog.
            if (lvResult.Items.Count == 0)
            {
                MessageBox.Show("No result to export", "Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            saveFileDialog.Filter = filter;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // StreamWriter overwrites an existing file and writes UTF-8 by default.
                using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName))
                {
                    sw.Write(header);
                    foreach (ListViewItem item in lvResult.Items)
                    {
                        // The row format takes the original as {0} and the duplicate as {1}, each
                        // passed through encode first.
                        sw.WriteLine(row, encode(item.Text), encode(item.SubItems[1].Text));
                    }
                    sw.Write(footer);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void cSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Quotes inside a field are doubled, so an original named a"b is written as "a""b".
            ExportResult("CSV files (*.csv)|*.csv", "\"Original\",\"Duplicate\"\r\n", "\"{0}\",\"{1}\"", string.Empty, s => s.Replace("\"", "\"\""));
        }

        private void hTMLFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // WebUtility.HtmlEncode turns characters such as & and < into entities, so paths
            // cannot break the table markup.
            ExportResult("HTML files (*.htm)|*.htm", "<html><head><title>Duplicate files</title></head><body><table border=\"1\">\r\n<tr><th>Original</th><th>Duplicate</th></tr>\r\n", "<tr><td>{0}</td><td>{1}</td></tr>", "</table></body></html>\r\n", WebUtility.HtmlEncode);
        }

        private void tABDelimitedFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Tab-delimited text is written without any escaping.
            ExportResult("Text files (*.txt)|*.txt", "Original\tDuplicate\r\n", "{0}\t{1}", string.Empty, s => s);
        }

        #endregion

        #region monitor, tray and menus

        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartMonitoring();
        }

        private void StartMonitoring()
        {
            // With no folders chosen, a message is shown and the monitor is not touched.
            if (Program.Conf.MonitorFoldersPaths.Count == 0)
            {
                MessageBox.Show("There are no folders to monitor. Choose them in Tools > Monitor Folders > Settings.", "Monitor Folders", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // A copy of the settings list is passed, and the probes are set up before Start.
                FolderMonitor.InitializeProbes(new ArrayList(Program.Conf.MonitorFoldersPaths));
                FolderMonitor.Start();
            }
            catch (Exception ex)
            {
                // Any failure to set up or start is shown to the user and monitoring stays off.
                MessageBox.Show(ex.Message, "Monitor Folders", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void startStopMonitoringFoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This only asks the monitor to change; the menus and tray text follow through the
            // MonitoringStarted and MonitoringStopped events.
            if (FolderMonitor.Status == Program.MonitorStatus.Monitoring)
            {
                FolderMonitor.Stop();
            }
            else
            {
                StartMonitoring();
            }
        }

        private void FolderMonitor_MonitoringStarted(object sender, EventArgs e)
        {
            ShowMonitorState(true);
        }

        private void FolderMonitor_MonitoringStopped(object sender, EventArgs e)
        {
            ShowMonitorState(false);
        }

        private void ShowMonitorState(bool monitoring)
        {
            // Exactly one of Start and Stop is enabled, matching the monitor's state.
            startToolStripMenuItem.Enabled = !monitoring;
            stopToolStripMenuItem.Enabled = monitoring;
            startStopMonitoringFoldersToolStripMenuItem.Text = monitoring ? "Stop &monitoring folders" : "Start &monitoring folders";
            notifyIcon.Text = monitoring ? "Duplicate Landeza - monitoring folders" : "Duplicate Landeza";
        }

        private void scanForDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reverses the Hide in scrMain_FormClosing: show, restore from minimised, and bring to
            // the front.
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After any result but Cancel the list is re-read from Program.Conf.CustomFileTypes,
            // not from the dialog itself.
            if (new scrCustomTypes(customSearchString).ShowDialog() != DialogResult.Cancel)
            {
                customSearchString = Program.Conf.CustomFileTypes;
            }
        }

        private void ShowAbout()
        {
            // The version shown is the assembly's version.
            MessageBox.Show("Duplicate Landeza\r\nVersion " + typeof(scrMain).Assembly.GetName().Version + "\r\n\r\nFinds duplicate files.", "About Duplicate Landeza", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void ExitProgram()
        {
            // The flag is set before Close so scrMain_FormClosing lets the window close; the tray
            // icon is hidden first so it does not stay behind in the tray.
            shutdownRequested = true;
            notifyIcon.Visible = false;
            Close();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExitProgram();
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExitProgram();
        }

        #endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Managed resources are released only when called from Dispose, not from a finaliser.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // The monitor's events are static: a disposed window must not stay on them.
                FolderMonitor.MonitoringStarted -= new EventHandler(FolderMonitor_MonitoringStarted);
                FolderMonitor.MonitoringStopped -= new EventHandler(FolderMonitor_MonitoringStopped);
            }
            base.Dispose(disposing);
		}

		#endregion

	}
}
