/*
 * Finds duplicate files under one folder and reports them to a scrMain form through
 * pMainForm.Invoke, using the form's delegates for status, sizes, list rows, progress, errors and
 * the button reset. Start picks the search by pSearchType. For 0, GetFiles counts the files into
 * pTotalFiles, then ScanFiles pairs each file with the earlier one that has an equal GetFastCRC
 * checksum. For 1, GetSameSizeFile pairs files of equal length and passes them to a
 * FastScanController, whose reports arrive in fastScan_SameFileSizeDetectedEvent. Both searches
 * walk the folder shapes that pSub and pRecur choose.
 */
namespace DuplicateLandeza
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    internal class FileSearcher
    {
        /// <summary>
        /// Only matters when pSub is set. It then makes every search also visit all folders below
        /// each direct subfolder of pFolder, taken from one SearchOption.AllDirectories listing per
        /// subfolder. Every branch tests pSub first, so without pSub this flag has no effect.
        /// </summary>
        private bool pRecur;
        /// <summary>
        /// When false, every search lists only pFolder's own files and no subfolder is opened. When
        /// true, the direct subfolders of pFolder are added, each filtered by the drive-root name
        /// tests before its files are read.
        /// </summary>
        private bool pSub;
        private string pFolder;
        /// <summary>
        /// Every report leaves this class through Invoke on this form. Invoke runs the delegate on
        /// the form's own thread and waits for it to finish, so the search cannot run ahead of the
        /// display.
        /// </summary>
        private scrMain pMainForm;
        /// <summary>
        /// Checksum search only: maps each kept file path to its GetFastCRC checksum. A file is
        /// added only when no kept file has its checksum, so each checksum appears once and every
        /// later match pairs with that first file.
        /// </summary>
        private SortedList pHtFiles = null;
        /// <summary>
        /// In the checksum search this is the total GetFiles counts and the divisor of the progress
        /// percent in ScanFiles. Start zeroes it before either search runs.
        /// </summary>
        private int pTotalFiles = 0;
        /// <summary>
        /// Raised once per file in ScanFiles before the file is read, so a file that fails still
        /// moves the file number and the progress bar forward.
        /// </summary>
        private int currentFile = 0;
        /// <summary>
        /// Running number of duplicates reported in the size search. Start does not reset it, so a
        /// second Start on the same instance continues from the earlier total.
        /// </summary>
        private int scanCount = 0;
        /// <summary>
        /// Sum, in bytes, of the lengths of all files reported as duplicates, shared by both
        /// searches. It is zero only from construction; Start does not reset it, so later runs add
        /// to the earlier total.
        /// </summary>
        private long pDuplicateFileSize = 0L;
        /// <summary>
        /// Only the Values are read, each used as a search pattern for Directory.GetFiles. Every
        /// folder is listed once per value, in the table's enumeration order, and the listings are
        /// then merged or filtered so each path is taken once.
        /// </summary>
        private Hashtable pFileExtensions = null;
        private Hashtable pHtSameSizeFiles = null;
        private Hashtable pHtExcludedFolders = null;
        /// <summary>
        /// pFolder's own files merged across all patterns, built afresh by ScanFiles in both
        /// subfolder modes before any subfolder is opened.
        /// </summary>
        private string[] filesInMainFolder = null;
        /// <summary>
        /// The same merged listing for one direct subfolder in the recursive checksum search,
        /// rebuilt empty for each subfolder.
        /// </summary>
        private string[] topTempFiles = null;
        /// <summary>
        /// Listing for whichever single folder ScanFiles is working on: a nested folder in the
        /// recursive mode, a direct subfolder in the non-recursive mode, or one pattern's files of
        /// pFolder in the top-folder-only mode.
        /// </summary>
        private string[] tempFiles = null;
        /// <summary>
        /// 0 selects the checksum search and 1 the size search. Start has no other case, so any
        /// other value runs no search and leaves the reset button untouched.
        /// </summary>
        private int pSearchType = 0;

        /// <summary>
        /// Only stores the settings; no folder is read until Start. The Hashtable arguments are
        /// kept as references, so changes the caller makes to them before Start are seen by the
        /// search.
        /// </summary>
        public FileSearcher(string Folder, bool SubFolder, bool Recursive, scrMain MainForm, Hashtable FileExtensions, int SearchType, Hashtable ExcludedFolders)
        {
            try
            {
                this.pFolder = Folder;
                this.pSub = SubFolder;
                this.pRecur = Recursive;
                this.pMainForm = MainForm;
                this.pFileExtensions = FileExtensions;
                this.pSearchType = SearchType;
                this.pHtExcludedFolders = ExcludedFolders;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Initialize Scanner Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Receives the FastScanController's reports during the size search. An empty ErrorMsg
        /// marks a duplicate. The handler then counts it in scanCount, adds FileLength to the
        /// running byte total, and shows the count, the total and the ready-made row lvi on the
        /// form. Any other message is only logged and changes no counter.
        /// </summary>
        private void fastScan_SameFileSizeDetectedEvent(string ErrorMsg, ListViewItem lvi, long FileLength)
        {
            if (ErrorMsg == string.Empty)
            {
                string sizeText = string.Empty;
                this.scanCount++;
                this.pDuplicateFileSize += FileLength;
                // Totals above 1000 bytes are shown in KB by integer division, which drops the
                // remainder. For example, 1000 bytes shows as 1,000 bytes, and 2999 bytes shows as
                // 2 KB.
                if (this.pDuplicateFileSize > 1000L)
                {
                    // The all-# custom format adds the current culture's group separators and no
                    // leading zeros. For example, 1234567 bytes gives 1234567 / 1000 = 1234, shown
                    // as 1,234 KB.
                    sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                }
                else
                {
                    sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                }
                // The three updates go out in this order: count, size, then row. Each Invoke waits
                // for the form, so the row appears after its count and size are already on screen.
                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + this.scanCount.ToString() + " duplicate file(s)" });
                this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { lvi });
            }
            else
            {
                // The error text goes to the form's log as it came from the controller; nothing is
                // added to the list.
                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { ErrorMsg });
            }
        }

        /// <summary>
        /// Size-based search. Each file's length is compared with those already kept, and a file
        /// whose length matches a kept one is handed to FastScanController along with that kept
        /// file's path, in turn for each kept file of its length until one has the same contents.
        /// </summary>
        private void GetSameSizeFile()
        {
            // Starts at zero on every call. In the top-folder-only mode nothing adds to it.
            int folderCount = 0;
            // Rebuilt as an empty table on every call of the size search.
            this.pHtSameSizeFiles = new Hashtable();
            // Maps path to length. Each lookup walks the values in order, so it costs time linear
            // in the number of files kept so far. A file is kept when it matches no kept file of
            // its length, so that later files of that length are compared with it too.
            SortedList list = new SortedList();
            // Where(listed.Add) keeps only the paths no earlier listing gave, so a file that two
            // patterns list is not compared with its own entry or listed twice.
            HashSet<string> listed = new HashSet<string>();
            FileInfo info = null;
            // A new controller is made for each call, and the handler is attached to it before the
            // first CheckForDuplicate. The handler is then in place for any report the controller
            // raises, and each call subscribes exactly once.
            FastScanController controller = new FastScanController();
            controller.SameFileSizeDetectedEvent += new FastScanController.SameFileSizeDetectedDelegate(this.fastScan_SameFileSizeDetectedEvent);
            try
            {
                string[] subFolders;
                // The three branches below differ only in which folders they list. pSub with
                // pRecur adds every folder under each direct subfolder. pSub alone adds only the
                // direct subfolders. Without pSub the search keeps to pFolder's own files.
                if (this.pSub)
                {
                    if (this.pRecur)
                    {
                        try
                        {
                            // Only the direct subfolders are taken here. Deeper folders come later
                            // from each subfolder's own AllDirectories listing, after the name
                            // tests, so a skipped folder's subtree is never listed.
                            subFolders = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                            foreach (string searchPattern in this.pFileExtensions.Values)
                            {
                                // pFolder's own files are handled first. They become the first
                                // kept files, and later files of the same length from any
                                // subfolder are compared with them.
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                foreach (string strFile in fileNames)
                                {
                                    try
                                    {
                                        info = new FileInfo(strFile);
                                        // Equal sizes only make a candidate. Deciding whether
                                        // the contents match is left to CheckForDuplicate.
                                        if (!this.CheckWithKept(list, controller, strFile, info.Length))
                                        {
                                            // The length is stored boxed as a long. CheckWithKept
                                            // unboxes it with a long cast, which matches because
                                            // FileInfo.Length is a long.
                                            list.Add(strFile, info.Length);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // folderCount counts the folders visited and is used only in the summary
                            // text.
                            folderCount += subFolders.Length;
                            foreach (string subFolder in subFolders)
                            {
                                try
                                {
                                    // The test drops the first three characters of the path and
                                    // ignores case. For C:\RECYCLER that leaves recycler, so the
                                    // folder is skipped. C:\Data\RECYCLER leaves data\recycler, so
                                    // it is not skipped. Only a folder directly under a drive root
                                    // can match.
                                    if (subFolder.Substring(3).ToLower() != "recycler")
                                    {
                                        // The second name uses the same three-character cut. Only
                                        // a drive-root folder named System Volume Information, in
                                        // any letter case, is passed over, and everything below it
                                        // is passed over too.
                                        if (subFolder.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (string searchPattern in this.pFileExtensions.Values)
                                            {
                                                // The two-argument GetFiles lists only the
                                                // subfolder's own files; deeper files come from the
                                                // nested-folder loop below.
                                                string[] fileNames = Directory.GetFiles(subFolder, searchPattern).Where(listed.Add).ToArray();
                                                foreach (string strFile in fileNames)
                                                {
                                                    try
                                                    {
                                                        info = new FileInfo(strFile);
                                                        if (!this.CheckWithKept(list, controller, strFile, info.Length))
                                                        {
                                                            list.Add(strFile, info.Length);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            // AllDirectories returns every folder at any depth
                                            // below subFolder in one array, so this single loop
                                            // covers the whole subtree without recursion. The
                                            // drive-root name tests are not applied to these
                                            // nested folders.
                                            string[] nestedFolders = Directory.GetDirectories(subFolder, "*.*", SearchOption.AllDirectories);
                                            folderCount += nestedFolders.Length;
                                            foreach (string nestedFolder in nestedFolders)
                                            {
                                                try
                                                {
                                                    foreach (string searchPattern in this.pFileExtensions.Values)
                                                    {
                                                        string[] fileNames = Directory.GetFiles(nestedFolder, searchPattern).Where(listed.Add).ToArray();
                                                        foreach (string strFile in fileNames)
                                                        {
                                                            try
                                                            {
                                                                info = new FileInfo(strFile);
                                                                if (!this.CheckWithKept(list, controller, strFile, info.Length))
                                                                {
                                                                    list.Add(strFile, info.Length);
                                                                }
                                                            }
                                                            catch
                                                            {
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception exception)
                                                {
                                                    // A nested folder that cannot be listed is logged
                                                    // and skipped, and the loop moves on to the next
                                                    // one. Files kept so far stay in list.
                                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // An error while working on one direct subfolder, including a
                                    // failed subtree listing, ends work on that subfolder only.
                                    // The next subfolder is still searched.
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // Reached when pFolder itself cannot be listed, or when an error
                            // escapes the per-subfolder handlers. The summary text below is still
                            // built.
                            this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                        }
                    }
                    else
                    {
                        try
                        {
                            // Non-recursive mode: GetDirectories without a pattern returns the
                            // direct subfolders, and no folder below them is listed in this
                            // branch.
                            subFolders = Directory.GetDirectories(this.pFolder);
                            foreach (string searchPattern in this.pFileExtensions.Values)
                            {
                                // As in the recursive branch, pFolder's own files are kept before
                                // any subfolder is read.
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                foreach (string strFile in fileNames)
                                {
                                    try
                                    {
                                        info = new FileInfo(strFile);
                                        if (!this.CheckWithKept(list, controller, strFile, info.Length))
                                        {
                                            list.Add(strFile, info.Length);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            // Counts every direct subfolder, including any that the name tests
                            // then skip.
                            folderCount += subFolders.Length;
                            foreach (string subFolder in subFolders)
                            {
                                try
                                {
                                    if (subFolder.Substring(3).ToLower() != "recycler")
                                    {
                                        if (subFolder.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (string searchPattern in this.pFileExtensions.Values)
                                            {
                                                // Each direct subfolder's own files are checked
                                                // against everything kept so far, including files
                                                // from pFolder and from subfolders handled earlier.
                                                string[] fileNames = Directory.GetFiles(subFolder, searchPattern).Where(listed.Add).ToArray();
                                                foreach (string strFile in fileNames)
                                                {
                                                    try
                                                    {
                                                        info = new FileInfo(strFile);
                                                        if (!this.CheckWithKept(list, controller, strFile, info.Length))
                                                        {
                                                            list.Add(strFile, info.Length);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    // One failing subfolder is logged and skipped; the loop
                                    // continues with the rest.
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            // pFolder's own listing failing lands here. Nothing more is searched
                            // in this branch, but the summary below still runs.
                            this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                        }
                    }
                }
                else
                {
                    try
                    {
                        // Top-folder-only mode: each pattern has its own try. A pattern that makes
                        // GetFiles fail is skipped without a log entry, and the other patterns
                        // still run.
                        foreach (string searchPattern in this.pFileExtensions.Values)
                        {
                            try
                            {
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern).Where(listed.Add).ToArray();
                                foreach (string strFile in fileNames)
                                {
                                    try
                                    {
                                        info = new FileInfo(strFile);
                                        if (!this.CheckWithKept(list, controller, strFile, info.Length))
                                        {
                                            list.Add(strFile, info.Length);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                    }
                }
                // The all-# format prints zero as an empty string, so a zero count gets its own
                // text instead of a number.
                string summary = string.Empty;
                if (this.pTotalFiles > 0)
                {
                    summary = "Found " + this.pTotalFiles.ToString("###,###,###,###,###,###,###") + " files(s) in " + folderCount.ToString("###,###,###,###,###,###,###") + " folders";
                }
                else
                {
                    summary = "No files found to scan";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hands the file to the controller with each kept file of its length in turn, until one
        /// has the same contents, and returns whether one had. In the size search pTotalFiles
        /// counts the comparisons made, not every file listed.
        /// </summary>
        private bool CheckWithKept(SortedList list, FastScanController controller, string strFile, long length)
        {
            // The walk follows the sorted order of the kept paths and keeps going past equal
            // lengths that do not match. For a 10-byte file with kept a.txt (10), b.txt (20) and
            // c.txt (10), a.txt is tried first. c.txt is tried only if a.txt was no match, and
            // pTotalFiles rises by one for each try.
            for (int index = 0; index < list.Count; index++)
            {
                if ((long) list.GetByIndex(index) == length)
                {
                    this.pTotalFiles++;
                    // The new file is passed first and the kept path second; the first true ends
                    // the walk at once.
                    if (controller.CheckForDuplicate(strFile, list.GetKey(index).ToString()))
                    {
                        return true;
                    }
                }
            }
            // Also false for an empty list or when no kept file has this length. The caller then
            // keeps strFile as a new file that later files are compared with.
            return false;
        }

        /// <summary>
        /// Counting pass for the checksum search. It walks the same folders as ScanFiles, in the
        /// same mode and with the same name tests, but only lists them and never opens a file. The
        /// total goes into pTotalFiles, which ScanFiles divides by for its progress. Along the way
        /// it shows on the form which folder is being listed.
        /// </summary>
        private void GetFiles()
        {
            // Counts direct subfolders and, in the recursive mode, nested folders. Only the
            // summary text reads it.
            int folderCount = 0;
            // fileCount holds the file total over every pattern. Where(listed.Add) keeps only the
            // paths no earlier listing gave, so a file matching two patterns is counted once, as
            // ScanFiles takes it once.
            int fileCount = 0;
            HashSet<string> listed = new HashSet<string>();
            try
            {
                string[] subFolders;
                if (this.pSub)
                {
                    if (this.pRecur)
                    {
                        try
                        {
                            subFolders = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                            // Each status message goes through Invoke and waits for the form, so
                            // every listing shown is the one currently running.
                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Directories ..." });
                            foreach (string searchPattern in this.pFileExtensions.Values)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + this.pFolder + "..." });
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                // Every pattern's new paths are added, so the total matches the
                                // merged, one-per-path listings that ScanFiles checksums.
                                fileCount += fileNames.Length;
                            }
                            folderCount += subFolders.Length;
                            foreach (string subFolder in subFolders)
                            {
                                try
                                {
                                    // The same drive-root name tests as ScanFiles, so the count
                                    // leaves out exactly the folders the scan leaves out.
                                    if (subFolder.Substring(3).ToLower() != "recycler")
                                    {
                                        if (subFolder.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (string searchPattern in this.pFileExtensions.Values)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + subFolder + "..." });
                                                string[] fileNames = Directory.GetFiles(subFolder, searchPattern).Where(listed.Add).ToArray();
                                                fileCount += fileNames.Length;
                                            }
                                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Directories in " + subFolder + "..." });
                                            // If listing this subtree throws, the subfolder's
                                            // catch logs it and none of its nested folders are
                                            // counted. The subfolder's own files were already
                                            // counted above.
                                            string[] nestedFolders = Directory.GetDirectories(subFolder, "*.*", SearchOption.AllDirectories);
                                            folderCount += nestedFolders.Length;
                                            foreach (string nestedFolder in nestedFolders)
                                            {
                                                try
                                                {
                                                    foreach (string searchPattern in this.pFileExtensions.Values)
                                                    {
                                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + nestedFolder + "..." });
                                                        string[] fileNames = Directory.GetFiles(nestedFolder, searchPattern).Where(listed.Add).ToArray();
                                                        fileCount += fileNames.Length;
                                                    }
                                                }
                                                catch (Exception exception)
                                                {
                                                    // A nested folder that cannot be listed is logged
                                                    // and adds nothing to the count; the loop continues.
                                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                        }
                    }
                    else
                    {
                        // In this mode both the inner and outer catches are empty. Listing errors
                        // are not logged, and the affected folders simply add nothing to the
                        // count.
                        try
                        {
                            subFolders = Directory.GetDirectories(this.pFolder);
                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Directories in " + this.pFolder + "..." });
                            foreach (string searchPattern in this.pFileExtensions.Values)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + this.pFolder + "..." });
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                fileCount += fileNames.Length;
                            }
                            folderCount += subFolders.Length;
                            foreach (string subFolder in subFolders)
                            {
                                try
                                {
                                    if (subFolder.Substring(3).ToLower() != "recycler")
                                    {
                                        if (subFolder.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (string searchPattern in this.pFileExtensions.Values)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + subFolder + "..." });
                                                string[] fileNames = Directory.GetFiles(subFolder, searchPattern).Where(listed.Add).ToArray();
                                                fileCount += fileNames.Length;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Assigned after the branch, so it is set even when a listing failed part way.
                    // Files counted before the failure stay in the total.
                    this.pTotalFiles = fileCount;
                    string summary = string.Empty;
                    if (fileCount > 0)
                    {
                        // For example, 1234 files in 56 folders reads "Found 1,234 files(s) in 56
                        // folders" in a culture that groups digits with commas.
                        summary = "Found " + fileCount.ToString("###,###,###,###,###,###,###") + " files(s) in " + folderCount.ToString("###,###,###,###,###,###,###") + " folders";
                    }
                    else
                    {
                        summary = "No files found to scan";
                    }
                }
                else
                {
                    try
                    {
                        // Each pattern has its own empty catch, so one failing pattern leaves the
                        // others counted.
                        foreach (string searchPattern in this.pFileExtensions.Values)
                        {
                            try
                            {
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern).Where(listed.Add).ToArray();
                                fileCount += fileNames.Length;
                            }
                            catch
                            {
                            }
                        }
                        // In the top-folder-only mode no folders are counted, so folderCount stays 0
                        // in this summary.
                        this.pTotalFiles = fileCount;
                        string summary = string.Empty;
                        if (fileCount > 0)
                        {
                            summary = "Found " + fileCount.ToString("###,###,###,###,###,###,###") + " files(s) in " + folderCount.ToString("###,###,###,###,###,###,###") + " folders";
                        }
                        else
                        {
                            summary = "No files found to scan";
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checksum search. Each file in the folders the mode selects is checksummed with
        /// CRCCheck.GetFastCRC and looked up among the kept checksums. A hit is reported as a pair
        /// with the kept path first; a miss keeps the file. Only equal checksums decide here, not
        /// lengths or bytes. After every file, progress is currentFile over the pTotalFiles that
        /// GetFiles counted.
        /// </summary>
        private void ScanFiles()
        {
            // duplicateCount counts the duplicates found in this run and feeds both the running
            // status and the final summary.
            int duplicateCount = 0;
            // A new table for each call, so one scan never pairs its files with a previous scan's.
            this.pHtFiles = new SortedList();
            try
            {
                ListViewItem item;
                if (this.pSub)
                {
                    if (this.pRecur)
                    {
                        // The files of every pattern are gathered, a path that two patterns
                        // list only once.
                        this.filesInMainFolder = new string[0];
                        foreach (string searchPattern in this.pFileExtensions.Values)
                        {
                            // Union yields distinct paths under ordinal string equality. The array
                            // is rebuilt for each pattern but holds every path once.
                            this.filesInMainFolder = this.filesInMainFolder.Union(Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly)).ToArray();
                        }
                        foreach (string strFile in this.filesInMainFolder)
                        {
                            try
                            {
                                uint fastCRC;
                                int index;
                                // Counted before the file is opened, so the progress shown in
                                // finally also covers files that fail.
                                this.currentFile++;
                                FileInfo info = new FileInfo(strFile);
                                // GetFastCRC reads the file. If it throws, the catches below log
                                // the message, and the file is neither kept nor reported.
                                if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                {
                                    // IndexOfValue compares the boxed checksum with each kept
                                    // value in turn using Equals, so each lookup takes time linear
                                    // in the number of kept files. A result of -1 means no kept
                                    // file has this checksum.
                                    index = this.pHtFiles.IndexOfValue(fastCRC);
                                    if (index >= 0)
                                    {
                                        string sizeText = string.Empty;
                                        string strName = this.pHtFiles.GetKey(index).ToString();
                                        duplicateCount++;
                                        // The duplicate's own length is added. For example, after
                                        // one kept original, two 700-byte copies bring the total
                                        // to 1400, and 1400 / 1000 shows as 1 KB.
                                        this.pDuplicateFileSize += info.Length;
                                        if (this.pDuplicateFileSize > 1000L)
                                        {
                                            sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                                        }
                                        else
                                        {
                                            sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                                        }
                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                                        // The row shows the kept file as its text and the newly
                                        // found duplicate as its sub-item. The duplicate is not
                                        // added to pHtFiles, so every later copy pairs with the
                                        // same kept file.
                                        item = new ListViewItem {
                                            Text = strName
                                        };
                                        item.SubItems.Add(strFile);
                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                    }
                                    else
                                    {
                                        // Reached only when no kept file has this checksum, which
                                        // keeps each checksum to a single entry in the table.
                                        this.pHtFiles.Add(strFile, fastCRC);
                                    }
                                }
                            }
                            catch (OutOfMemoryException)
                            {
                                // An OutOfMemoryException while reading this file is logged with
                                // the file's path, and the loop moves on to the next file.
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                            }
                            catch (Exception exception)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                            }
                            finally
                            {
                                // The float division keeps the fraction that integer division
                                // would drop. For example, at the 3rd of 12 counted files, 3 / 12
                                // = 0.25, times 100 gives 25.
                                int percent = (int) (((float) this.currentFile / this.pTotalFiles) * 100f);
                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { percent });
                                // The form gets the plain file number as well as the percent.
                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                            }
                        }
                        // Direct subfolders are listed only after all of pFolder's files are
                        // checksummed, so pFolder's files are the first ones kept.
                        string[] subFolders = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                        foreach (string subFolder in subFolders)
                        {
                            try
                            {
                                // The same drive-root name test as in GetFiles, so the scan visits
                                // exactly the folders that were counted.
                                if (subFolder.Substring(3).ToLower() != "recycler")
                                {
                                    if (subFolder.Substring(3).ToLower() != "system volume information")
                                    {
                                        // Reset for each subfolder so that one subfolder's listing
                                        // does not carry into the next.
                                        this.topTempFiles = new string[0];
                                        foreach (string searchPattern in this.pFileExtensions.Values)
                                        {
                                            this.topTempFiles = this.topTempFiles.Union(Directory.GetFiles(subFolder, searchPattern)).ToArray();
                                        }
                                        foreach (string strFile in this.topTempFiles)
                                        {
                                            try
                                            {
                                                uint fastCRC;
                                                int index;
                                                // Same per-file steps as for pFolder's files above:
                                                // count, checksum, look up, then report the pair or
                                                // keep the file.
                                                this.currentFile++;
                                                FileInfo info = new FileInfo(strFile);
                                                if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                                {
                                                    index = this.pHtFiles.IndexOfValue(fastCRC);
                                                    if (index >= 0)
                                                    {
                                                        string sizeText = string.Empty;
                                                        string strName = this.pHtFiles.GetKey(index).ToString();
                                                        duplicateCount++;
                                                        this.pDuplicateFileSize += info.Length;
                                                        if (this.pDuplicateFileSize > 1000L)
                                                        {
                                                            sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                                                        }
                                                        else
                                                        {
                                                            sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                                                        }
                                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                                                        item = new ListViewItem {
                                                            Text = strName
                                                        };
                                                        item.SubItems.Add(strFile);
                                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                                    }
                                                    else
                                                    {
                                                        // A subfolder file whose checksum is new is kept, so
                                                        // later subfolders and nested folders can pair with
                                                        // it.
                                                        this.pHtFiles.Add(strFile, fastCRC);
                                                    }
                                                }
                                            }
                                            catch (OutOfMemoryException)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                                            }
                                            catch (Exception exception)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                            }
                                            finally
                                            {
                                                // Progress keeps rising across folders, because
                                                // currentFile is never reset during a scan.
                                                int percent = (int) (((float) this.currentFile / this.pTotalFiles) * 100f);
                                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { percent });
                                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                            }
                                        }
                                        // Nested folders at every depth below this subfolder,
                                        // scanned after the subfolder's own files. If this listing
                                        // throws, the subfolder's handler logs it and the whole
                                        // subtree is skipped.
                                        string[] nestedFolders = Directory.GetDirectories(subFolder, "*.*", SearchOption.AllDirectories);
                                        foreach (string nestedFolder in nestedFolders)
                                        {
                                            try
                                            {
                                                // Reset for each nested folder, because tempFiles is
                                                // shared by every single-folder listing in this
                                                // class.
                                                this.tempFiles = new string[0];
                                                foreach (string searchPattern in this.pFileExtensions.Values)
                                                {
                                                    this.tempFiles = this.tempFiles.Union(Directory.GetFiles(nestedFolder, searchPattern)).ToArray();
                                                }
                                                foreach (string strFile in this.tempFiles)
                                                {
                                                    try
                                                    {
                                                        uint fastCRC;
                                                        int index;
                                                        this.currentFile++;
                                                        FileInfo info = new FileInfo(strFile);
                                                        if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                                        {
                                                            index = this.pHtFiles.IndexOfValue(fastCRC);
                                                            if (index >= 0)
                                                            {
                                                                string sizeText = string.Empty;
                                                                string strName = this.pHtFiles.GetKey(index).ToString();
                                                                duplicateCount++;
                                                                this.pDuplicateFileSize += info.Length;
                                                                if (this.pDuplicateFileSize > 1000L)
                                                                {
                                                                    sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                                                                }
                                                                else
                                                                {
                                                                    sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                                                                }
                                                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                                                                this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                                                                item = new ListViewItem {
                                                                    Text = strName
                                                                };
                                                                item.SubItems.Add(strFile);
                                                                this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                                            }
                                                            else
                                                            {
                                                                this.pHtFiles.Add(strFile, fastCRC);
                                                            }
                                                        }
                                                    }
                                                    catch (OutOfMemoryException)
                                                    {
                                                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                                                    }
                                                    catch (Exception exception)
                                                    {
                                                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                                    }
                                                    finally
                                                    {
                                                        int percent = (int) (((float) this.currentFile / this.pTotalFiles) * 100f);
                                                        this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { percent });
                                                        this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                                    }
                                                }
                                            }
                                            catch (Exception exception)
                                            {
                                                // A nested folder whose listing fails is logged and
                                                // skipped; the remaining nested folders still run.
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                // Errors in one direct subfolder, including its name test or
                                // subtree listing, are logged, and the scan goes on with the next
                                // subfolder.
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                            }
                        }
                    }
                    else
                    {
                        // Non-recursive mode: the direct subfolders are listed first but are
                        // scanned only after pFolder's own files.
                        string[] subFolders = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                        this.filesInMainFolder = new string[0];
                        foreach (string searchPattern in this.pFileExtensions.Values)
                        {
                            // If pFolder's own files cannot be listed, the error reaches the outer
                            // catch, and the scan stops before any subfolder is read.
                            this.filesInMainFolder = this.filesInMainFolder.Union(Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly)).ToArray();
                        }
                        foreach (string strFile in this.filesInMainFolder)
                        {
                            try
                            {
                                uint fastCRC;
                                int index;
                                this.currentFile++;
                                FileInfo info = new FileInfo(strFile);
                                if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                {
                                    index = this.pHtFiles.IndexOfValue(fastCRC);
                                    if (index >= 0)
                                    {
                                        string sizeText = string.Empty;
                                        string strName = this.pHtFiles.GetKey(index).ToString();
                                        duplicateCount++;
                                        this.pDuplicateFileSize += info.Length;
                                        if (this.pDuplicateFileSize > 1000L)
                                        {
                                            sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                                        }
                                        else
                                        {
                                            sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                                        }
                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                                        item = new ListViewItem {
                                            Text = strName
                                        };
                                        item.SubItems.Add(strFile);
                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                    }
                                    else
                                    {
                                        this.pHtFiles.Add(strFile, fastCRC);
                                    }
                                }
                            }
                            catch (OutOfMemoryException)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                            }
                            catch (Exception exception)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                            }
                            finally
                            {
                                int percent = (int) (((float) this.currentFile / this.pTotalFiles) * 100f);
                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { percent });
                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                            }
                        }
                        foreach (string subFolder in subFolders)
                        {
                            try
                            {
                                if (subFolder.Substring(3).ToLower() != "recycler")
                                {
                                    if (subFolder.Substring(3).ToLower() != "system volume information")
                                    {
                                        // In this mode tempFiles holds one direct subfolder's own
                                        // files, merged across patterns; no folder below it is
                                        // listed.
                                        this.tempFiles = new string[0];
                                        foreach (string searchPattern in this.pFileExtensions.Values)
                                        {
                                            this.tempFiles = this.tempFiles.Union(Directory.GetFiles(subFolder, searchPattern)).ToArray();
                                        }
                                        foreach (string strFile in this.tempFiles)
                                        {
                                            try
                                            {
                                                uint fastCRC;
                                                int index;
                                                this.currentFile++;
                                                FileInfo info = new FileInfo(strFile);
                                                if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                                {
                                                    index = this.pHtFiles.IndexOfValue(fastCRC);
                                                    if (index >= 0)
                                                    {
                                                        string sizeText = string.Empty;
                                                        string strName = this.pHtFiles.GetKey(index).ToString();
                                                        duplicateCount++;
                                                        this.pDuplicateFileSize += info.Length;
                                                        if (this.pDuplicateFileSize > 1000L)
                                                        {
                                                            sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                                                        }
                                                        else
                                                        {
                                                            sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                                                        }
                                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                                                        item = new ListViewItem {
                                                            Text = strName
                                                        };
                                                        item.SubItems.Add(strFile);
                                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                                    }
                                                    else
                                                    {
                                                        // Kept files from pFolder and every earlier
                                                        // subfolder share this one table, so a copy is found
                                                        // across folders as well as within one.
                                                        this.pHtFiles.Add(strFile, fastCRC);
                                                    }
                                                }
                                            }
                                            catch (OutOfMemoryException)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                                            }
                                            catch (Exception exception)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                            }
                                            finally
                                            {
                                                int percent = (int) (((float) this.currentFile / this.pTotalFiles) * 100f);
                                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { percent });
                                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exception)
                            {
                                // One failing subfolder is logged, and the loop carries on with
                                // the next.
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                            }
                        }
                    }
                }
                else
                {
                    // Only pFolder is scanned. Here the files are processed inside the pattern
                    // loop, so every pattern's matches are checksummed. Where(listed.Add) keeps
                    // only the paths no earlier pattern listed, so a file is not compared with its
                    // own entry or listed twice.
                    HashSet<string> listed = new HashSet<string>();
                    try
                    {
                        foreach (string searchPattern in this.pFileExtensions.Values)
                        {
                            this.tempFiles = Directory.GetFiles(this.pFolder, searchPattern).Where(listed.Add).ToArray();
                            foreach (string strFile in this.tempFiles)
                            {
                                try
                                {
                                    uint fastCRC;
                                    int index;
                                    this.currentFile++;
                                    FileInfo info = new FileInfo(strFile);
                                    if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                    {
                                        index = this.pHtFiles.IndexOfValue(fastCRC);
                                        if (index >= 0)
                                        {
                                            string sizeText = string.Empty;
                                            string strName = this.pHtFiles.GetKey(index).ToString();
                                            duplicateCount++;
                                            this.pDuplicateFileSize += info.Length;
                                            if (this.pDuplicateFileSize > 1000L)
                                            {
                                                sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                                            }
                                            else
                                            {
                                                sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                                            }
                                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                                            this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                                            item = new ListViewItem {
                                                Text = strName
                                            };
                                            item.SubItems.Add(strFile);
                                            this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                        }
                                        else
                                        {
                                            // A file whose checksum is new is kept; a later
                                            // pattern cannot list it again, so it is never
                                            // compared with itself.
                                            this.pHtFiles.Add(strFile, fastCRC);
                                        }
                                    }
                                }
                                catch (OutOfMemoryException)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                                }
                                catch (Exception exception)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                }
                                finally
                                {
                                    int percent = (int) (((float) this.currentFile / this.pTotalFiles) * 100f);
                                    this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { percent });
                                    this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                }
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        // An error escaping the pattern loop, such as pFolder failing to list,
                        // stops this mode and is logged. The final status below still follows.
                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                    }
                }
                // Final status after all folders. It is either the same count and size text the
                // last duplicate produced, or a no-duplicates message when none was found. The
                // size shown is pDuplicateFileSize, which also holds totals from earlier runs on
                // this instance.
                if (duplicateCount > 0)
                {
                    string sizeText = string.Empty;
                    if (this.pDuplicateFileSize > 1000L)
                    {
                        sizeText = (this.pDuplicateFileSize / 1000L).ToString("###,###,###,###,###,###,###") + " KB";
                    }
                    else
                    {
                        sizeText = this.pDuplicateFileSize.ToString("###,###,###,###,###,###,###") + " bytes";
                    }
                    this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + duplicateCount.ToString() + " duplicate file(s)" });
                    this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + sizeText });
                }
                else
                {
                    this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "No duplicate files found." });
                }
            }
            catch (Exception exception)
            {
                // Errors not caught by the per-file and per-folder handlers land here. One example
                // is pFolder failing to list in a subfolder mode. They end the scan, and the final
                // status is then not shown.
                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
            }
        }

        /// <summary>
        /// Runs the whole chosen search on the calling thread and returns when it ends. Every form
        /// update inside goes through Invoke, and any exception that escapes is dropped by the
        /// empty catch.
        /// </summary>
        public void Start()
        {
            try
            {
                switch (this.pSearchType)
                {
                    case 0:
                        // Zeroed before each run so the percent and file numbers start afresh;
                        // pDuplicateFileSize and scanCount are not reset here.
                        this.pTotalFiles = 0;
                        this.currentFile = 0;
                        // GetFiles must finish first, because ScanFiles divides by the pTotalFiles
                        // it sets.
                        this.GetFiles();
                        // Clears the last listing message before the scan's own status appears.
                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { string.Empty });
                        this.ScanFiles();
                        // Invoked only after the scan returns. It is skipped if an exception
                        // escapes, because the catch below is empty.
                        this.pMainForm.Invoke(this.pMainForm.delResetBtn);
                        break;

                    // The size search has no counting pass. Instead, pTotalFiles is incremented as
                    // files are compared.
                    case 1:
                        // Zeroed so that CheckWithKept's comparison count starts from zero for
                        // this run.
                        this.pTotalFiles = 0;
                        this.currentFile = 0;
                        this.GetSameSizeFile();
                        // Reached once every file has been listed and compared; as in the checksum
                        // search, an exception that escapes skips this reset.
                        this.pMainForm.Invoke(this.pMainForm.delResetBtn);
                        break;
                }
            }
            catch
            {
            }
        }
    }
}
