using System;
using System.Collections;
using System.Data;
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
		/// Windows Forms controls belong to the thread that created them. A scan thread that
		/// reports through these delegates has to reach the controls with Invoke or BeginInvoke
		/// rather than calling them directly.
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
        /// These stay null until a scan of that kind starts, so check for null and IsAlive before
        /// joining or stopping one. A finished thread cannot be started again, so each new scan
        /// needs a new Thread object.
        /// </summary>
        private System.Threading.Thread tSingleScan;
        private System.Threading.Thread tCompareScan;
        private System.Threading.Thread tMP3Scan;

        private MP3Scanner mp3Scanner; 
        private SingleFolderScanner singleScanner;

		/// <summary>
		/// Hashtable allows one writer with many readers at once, so two threads adding at the same
		/// time need a lock. Add throws on a null or duplicate key.
		/// </summary>
		private Hashtable pFileExtensions;
		private Hashtable pHashMultipleScanFolders;
		private Hashtable pHashExcludedFolders;
		/// <summary>
		/// SortedList is not safe for concurrent writes. It keeps its keys in order, so each insert
		/// shifts later entries and costs time in proportion to the count. With the default
		/// comparer, string keys compare case-sensitively, so one path spelled in different letter
		/// case makes two entries. Add throws on a duplicate key.
		/// </summary>
		private SortedList pslOriginalFiles;
		private SortedList pslOriginalFolders;
		/// <summary>
		/// ArrayList stores plain object references. Every read needs a cast back to the stored
		/// type, and a wrong cast fails only at run time.
		/// </summary>
		private ArrayList aryMultipleScanThreads;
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
        int pTimesResetCalled = 0;

        /// <summary>
        /// An int count stays exact up to 2,147,483,647 matches; adding past that wraps to a
        /// negative number in unchecked code.
        /// </summary>
        int pIntDuplicateFound = 0;
        /// <summary>
        /// The total size of duplicates is a long because it passes int's limit of 2,147,483,647
        /// quickly. For example, two duplicates of 1.5 GB each already add up to about 3.2 billion
        /// bytes.
        /// </summary>
        long pLongDuplicateSize = 0;


        /// <summary>
        /// A DateTime taken from the wall clock moves if the system clock is changed during a scan,
        /// which skews any elapsed time computed from it.
        /// </summary>
        DateTime StartTime;


        /// <summary>
        /// nint is pointer-sized: four bytes in a 32-bit process and eight in a 64-bit one, so a
        /// native handle fits either way. Zero means none is held.
        /// </summary>
        nint hImgLargeOri = 0;
        nint hImgLargeDup = 0;

        private bool mp3DetectArtist = false;
        private bool mp3DetectAlbum = false;
        private bool mp3DetectTitle = false;
        private bool mp3DetectAudio = false;
        private string customSearchString = "";
        private MP3Scanner multipleMP3Scanner;

        #region STUBS (being filled)
        private void scrMain_Load(object sender, EventArgs e)
        {
        }

        private void scrMain_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
        }

        private void rbSingle_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbMultiple_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbCompare_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnSingleBrowse_Click(object sender, EventArgs e)
        {
        }

        private void btnMultipleAdd_Click(object sender, EventArgs e)
        {
        }

        private void btnMultipleRemove_Click(object sender, EventArgs e)
        {
        }

        private void btnMultipleExcludeAdd_Click(object sender, EventArgs e)
        {
        }

        private void btnMultipleExcludeRemove_Click(object sender, EventArgs e)
        {
        }

        private void btnSourceBrowse_Click(object sender, EventArgs e)
        {
        }

        private void btnAddTarget_Click(object sender, EventArgs e)
        {
        }

        private void btnRemoveTarget_Click(object sender, EventArgs e)
        {
        }

        private void chkMultipleExclude_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbFileTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void toolStripComboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lvResult_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lvResult_ItemActivate(object sender, EventArgs e)
        {
        }

        private void GototoolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void sidePaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void propertiesPaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        private void cSVFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void hTMLFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void tABDelimitedFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void scanForDuplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void startStopMonitoringFoldersToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        internal void ShowStatus()
        {
        }

        internal void ResetButtons()
        {
        }

        internal void ShowDuplicateSize(long value)
        {
        }

        internal void AddItemToList(ListViewItem lvi)
        {
        }

        internal void LogErrors(string value)
        {
        }

        private void GroupResult()
        {
        }

        private void DisplayFileProperties(string original, string duplicate)
        {
        }

        private void Goto()
        {
        }

        private void ShowHideScanOptions()
        {
        }

        private void ShowHideFileProperties()
        {
        }

        private void MP3Selected()
        {
        }

        #endregion
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Managed members are released only when called through Dispose(); on the finalizer
            // path, with disposing false, they may already have been finalized and must not be
            // touched.
            if (disposing)
            {
                // The null check keeps Dispose from throwing when no component container was
                // created.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs on both paths, so the form still frees its window handle when
            // disposing is false.
            base.Dispose(disposing);
		}

		#endregion

	}
}
