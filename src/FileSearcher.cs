namespace DuplicateLandeza
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Searches one folder, optionally with its subfolders, for duplicate files of the chosen
    /// patterns. Results, status text, progress and errors go back to the main form only through
    /// its delegates, called with Invoke.
    /// </summary>
    internal class FileSearcher
    {
        private bool pRecur;
        private bool pSub;
        private string pFolder;
        private scrMain pMainForm;
        private SortedList pHtFiles = null;
        private int pTotalFiles = 0;
        private int currentFile = 0;
        private int scanCount = 0;
        private long pDuplicateFileSize = 0L;
        private Hashtable pFileExtensions = null;
        private Hashtable pHtSameSizeFiles = null;
        private Hashtable pHtExcludedFolders = null;
        private string[] filesInMainFolder = null;
        private string[] topTempFiles = null;
        private string[] tempFiles = null;
        private int pSearchType = 0;

        /// <summary>
        /// Stores the settings only; no disk access happens until Start. SearchType 0 compares by
        /// checksum and 1 compares by equal size. FileExtensions values are used as search patterns
        /// for Directory.GetFiles.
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
        /// Handles each result from the size-based scan. An empty ErrorMsg means FileLength belongs
        /// to a file reported as a duplicate. Any other value is logged as an error and leaves the
        /// counters unchanged.
        /// </summary>
        private void fastScan_SameFileSizeDetectedEvent(string ErrorMsg, ListViewItem lvi, long FileLength)
        {
            if (ErrorMsg == string.Empty)
            {
                string str = string.Empty;
                // scanCount counts the duplicates found by the size scan only. ScanFiles keeps its
                // own local count.
                this.scanCount++;
                this.pDuplicateFileSize += FileLength;
                // The unit is 1000 bytes, not 1024, so the total shows in KB only when it exceeds
                // 1000 bytes. For example, 2,500 bytes shows as "2 KB" because integer division
                // truncates, while exactly 1000 bytes shows as "1,000 bytes".
                if (this.pDuplicateFileSize > 0x3e8L)
                {
                    long num = this.pDuplicateFileSize / 0x3e8L;
                    str = num.ToString("###,###,###,###,###,###,###") + " KB";
                }
                else
                {
                    long num2 = this.pDuplicateFileSize;
                    // With this custom format a zero total prints as an empty string, because '#'
                    // writes no digit for a zero value.
                    str = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                }
                // Invoke blocks until the form has run the delegate, so the status, the size and
                // the new list row appear in this order.
                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + this.scanCount.ToString() + " duplicate file(s)" });
                this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str });
                this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { lvi });
            }
            else
            {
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
            int num = 0;
            this.pHtSameSizeFiles = new Hashtable();
            // Maps path to length. Each lookup walks the values in order, so it costs time linear
            // in the number of files kept so far. A file is kept when it matches no kept file of
            // its length, so that later files of that length are compared with it too.
            SortedList list = new SortedList();
            // Where(listed.Add) keeps only the paths no earlier listing gave, so a file that two
            // patterns list is not compared with its own entry or listed twice.
            HashSet<string> listed = new HashSet<string>();
            FileInfo info = null;
            FastScanController controller = new FastScanController();
            // The handler is attached before any file is checked, so every result that
            // CheckForDuplicate reports through the event reaches the form.
            controller.SameFileSizeDetectedEvent += new FastScanController.SameFileSizeDetectedDelegate(this.fastScan_SameFileSizeDetectedEvent);
            try
            {
                string[] strArray;
                // pSub chooses whether subfolders are searched. pRecur then chooses between every
                // nested level and only the immediate subfolders.
                if (this.pSub)
                {
                    if (this.pRecur)
                    {
                        try
                        {
                            strArray = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                            // Hashtable.Values has no defined order, so the order in which
                            // patterns are searched, and which file becomes the first of its size,
                            // can vary between runs.
                            foreach (object obj2 in this.pFileExtensions.Values)
                            {
                                string searchPattern = (string) obj2;
                                string[] fileNames = Directory.GetFiles(this.pFolder, searchPattern, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                foreach (string str2 in fileNames)
                                {
                                    string strFile = str2;
                                    try
                                    {
                                        info = new FileInfo(strFile);
                                        // Equal sizes only make a candidate. Deciding whether
                                        // the contents match is left to CheckForDuplicate.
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
                            // num counts the folders visited and is used only in the summary text.
                            num += strArray.Length;
                            foreach (string str4 in strArray)
                            {
                                string mPath = str4;
                                try
                                {
                                    // Substring(3) drops the first three characters, so
                                    // "C:\RECYCLER" becomes "recycler". ToLower makes the
                                    // comparison ignore case. A path shorter than three characters
                                    // throws here, and the surrounding catch logs it.
                                    if (mPath.Substring(3).ToLower() != "recycler")
                                    {
                                        if (mPath.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (object obj3 in this.pFileExtensions.Values)
                                            {
                                                string str6 = (string) obj3;
                                                string[] strArray3 = Directory.GetFiles(mPath, str6).Where(listed.Add).ToArray();
                                                foreach (string str8 in strArray3)
                                                {
                                                    string str9 = str8;
                                                    try
                                                    {
                                                        info = new FileInfo(str9);
                                                        if (!this.CheckWithKept(list, controller, str9, info.Length))
                                                        {
                                                            list.Add(str9, info.Length);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                            // AllDirectories returns every nested folder below
                                            // this subfolder in one array. If any part of the tree
                                            // cannot be listed, the call throws and the whole
                                            // subfolder is logged as an error without its nested
                                            // folders being searched.
                                            string[] strArray4 = Directory.GetDirectories(mPath, "*.*", SearchOption.AllDirectories);
                                            num += strArray4.Length;
                                            foreach (string str10 in strArray4)
                                            {
                                                // Each nested folder has its own try, so one
                                                // unreadable folder is logged and the loop goes on
                                                // to the next.
                                                try
                                                {
                                                    foreach (object obj4 in this.pFileExtensions.Values)
                                                    {
                                                        string str11 = (string) obj4;
                                                        string[] strArray5 = Directory.GetFiles(str10, str11).Where(listed.Add).ToArray();
                                                        foreach (string str13 in strArray5)
                                                        {
                                                            string str14 = str13;
                                                            try
                                                            {
                                                                info = new FileInfo(str14);
                                                                if (!this.CheckWithKept(list, controller, str14, info.Length))
                                                                {
                                                                    list.Add(str14, info.Length);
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
                                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception2)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception2.Message });
                                }
                            }
                        }
                        catch (Exception exception3)
                        {
                            this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception3.Message });
                        }
                    }
                    else
                    {
                        try
                        {
                            // Without pRecur only the files directly inside each immediate
                            // subfolder are searched, and nothing deeper.
                            strArray = Directory.GetDirectories(this.pFolder);
                            foreach (object obj5 in this.pFileExtensions.Values)
                            {
                                string str15 = (string) obj5;
                                string[] strArray6 = Directory.GetFiles(this.pFolder, str15, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                foreach (string str17 in strArray6)
                                {
                                    string str18 = str17;
                                    try
                                    {
                                        info = new FileInfo(str18);
                                        if (!this.CheckWithKept(list, controller, str18, info.Length))
                                        {
                                            list.Add(str18, info.Length);
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            num += strArray.Length;
                            foreach (string str19 in strArray)
                            {
                                string str20 = str19;
                                try
                                {
                                    if (str20.Substring(3).ToLower() != "recycler")
                                    {
                                        if (str20.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (object obj6 in this.pFileExtensions.Values)
                                            {
                                                string str21 = (string) obj6;
                                                string[] strArray8 = Directory.GetFiles(str20, str21).Where(listed.Add).ToArray();
                                                foreach (string str23 in strArray8)
                                                {
                                                    string str24 = str23;
                                                    try
                                                    {
                                                        info = new FileInfo(str24);
                                                        if (!this.CheckWithKept(list, controller, str24, info.Length))
                                                        {
                                                            list.Add(str24, info.Length);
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
                                catch (Exception exception4)
                                {
                                    // Errors from one subfolder are logged, and the remaining
                                    // subfolders are still searched.
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception4.Message });
                                }
                            }
                        }
                        catch (Exception exception5)
                        {
                            this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception5.Message });
                        }
                    }
                }
                else
                {
                    // Without pSub only pFolder itself is searched. Each pattern has its own try,
                    // so a failing pattern is skipped silently.
                    try
                    {
                        foreach (object obj7 in this.pFileExtensions.Values)
                        {
                            string str25 = (string) obj7;
                            try
                            {
                                string[] strArray9 = Directory.GetFiles(this.pFolder, str25).Where(listed.Add).ToArray();
                                foreach (string str27 in strArray9)
                                {
                                    string str28 = str27;
                                    try
                                    {
                                        info = new FileInfo(str28);
                                        if (!this.CheckWithKept(list, controller, str28, info.Length))
                                        {
                                            list.Add(str28, info.Length);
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
                    catch (Exception exception6)
                    {
                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception6.Message });
                    }
                }
                // The summary text is built here but not sent to the form.
                string str = string.Empty;
                if (this.pTotalFiles > 0)
                {
                    str = "Found " + this.pTotalFiles.ToString("###,###,###,###,###,###,###") + " files(s) in " + num.ToString("###,###,###,###,###,###,###") + " folders";
                }
                else
                {
                    str = "No files found to scan";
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
            for (int index = 0; index < list.Count; index++)
            {
                if ((long) list.GetByIndex(index) == length)
                {
                    this.pTotalFiles++;
                    if (controller.CheckForDuplicate(strFile, list.GetKey(index).ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counting pass for the checksum search. It sets pTotalFiles, which ScanFiles uses as the
        /// denominator for progress. It visits the same folders, skips the same names and uses the
        /// same patterns as ScanFiles, so the two counts line up.
        /// </summary>
        private void GetFiles()
        {
            int num = 0;
            // els holds the file total over every pattern. Where(listed.Add) keeps only the paths
            // no earlier listing gave, so a file matching two patterns is counted once, as
            // ScanFiles takes it once.
            int els = 0;
            HashSet<string> listed = new HashSet<string>();
            try
            {
                string str;
                string[] strArray;
                if (this.pSub)
                {
                    if (this.pRecur)
                    {
                        try
                        {
                            strArray = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                            // Status text is sent before each listing so the form shows which
                            // folder is being read while a large directory is enumerated.
                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Directories ..." });
                            foreach (object obj2 in this.pFileExtensions.Values)
                            {
                                str = (string) obj2;
                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + this.pFolder + "..." });
                                string[] strArray2 = Directory.GetFiles(this.pFolder, str, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                els += strArray2.Length;
                            }
                            num += strArray.Length;
                            foreach (string str2 in strArray)
                            {
                                string str3 = str2;
                                try
                                {
                                    if (str3.Substring(3).ToLower() != "recycler")
                                    {
                                        if (str3.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (object obj3 in this.pFileExtensions.Values)
                                            {
                                                str = (string) obj3;
                                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + str3 + "..." });
                                                string[] strArray3 = Directory.GetFiles(str3, str).Where(listed.Add).ToArray();
                                                els += strArray3.Length;
                                            }
                                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Directories in " + str3 + "..." });
                                            // Listing the whole tree at once means a single access
                                            // error aborts the count for this subfolder. The outer
                                            // catch logs it.
                                            string[] strArray4 = Directory.GetDirectories(str3, "*.*", SearchOption.AllDirectories);
                                            num += strArray4.Length;
                                            foreach (string str5 in strArray4)
                                            {
                                                try
                                                {
                                                    foreach (object obj4 in this.pFileExtensions.Values)
                                                    {
                                                        str = (string) obj4;
                                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + str5 + "..." });
                                                        string[] strArray5 = Directory.GetFiles(str5, str).Where(listed.Add).ToArray();
                                                        els += strArray5.Length;
                                                    }
                                                }
                                                catch (Exception exception)
                                                {
                                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception.Message });
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception exception2)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception2.Message });
                                }
                            }
                        }
                        catch (Exception exception3)
                        {
                            this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception3.Message });
                        }
                    }
                    else
                    {
                        try
                        {
                            strArray = Directory.GetDirectories(this.pFolder);
                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Directories in " + this.pFolder + "..." });
                            foreach (object obj5 in this.pFileExtensions.Values)
                            {
                                str = (string) obj5;
                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + this.pFolder + "..." });
                                string[] strArray6 = Directory.GetFiles(this.pFolder, str, SearchOption.TopDirectoryOnly).Where(listed.Add).ToArray();
                                els += strArray6.Length;
                            }
                            num += strArray.Length;
                            foreach (string str6 in strArray)
                            {
                                string str7 = str6;
                                try
                                {
                                    if (str7.Substring(3).ToLower() != "recycler")
                                    {
                                        if (str7.Substring(3).ToLower() != "system volume information")
                                        {
                                            foreach (object obj6 in this.pFileExtensions.Values)
                                            {
                                                str = (string) obj6;
                                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Obtaining Files in " + str7 + "..." });
                                                string[] strArray8 = Directory.GetFiles(str7, str).Where(listed.Add).ToArray();
                                                els += strArray8.Length;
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
                    // pTotalFiles is set only after every folder has been counted, so it is never
                    // a partial count when ScanFiles starts.
                    this.pTotalFiles = els;
                    string text = string.Empty;
                    if (els > 0)
                    {
                        text = "Found " + els.ToString("###,###,###,###,###,###,###") + " files(s) in " + num.ToString("###,###,###,###,###,###,###") + " folders";
                    }
                    else
                    {
                        text = "No files found to scan";
                    }
                }
                else
                {
                    try
                    {
                        foreach (object obj7 in this.pFileExtensions.Values)
                        {
                            str = (string) obj7;
                            try
                            {
                                string[] strArray9 = Directory.GetFiles(this.pFolder, str).Where(listed.Add).ToArray();
                                els += strArray9.Length;
                            }
                            catch
                            {
                            }
                        }
                        // In the top-folder-only mode no folders are counted, so num stays 0 in
                        // this summary.
                        this.pTotalFiles = els;
                        string str8 = string.Empty;
                        if (els > 0)
                        {
                            str8 = "Found " + els.ToString("###,###,###,###,###,###,###") + " files(s) in " + num.ToString("###,###,###,###,###,###,###") + " folders";
                        }
                        else
                        {
                            str8 = "No files found to scan";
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
        /// Checksum search. Every file's fast CRC is compared with the CRCs already kept, and a
        /// file whose CRC equals an earlier one is reported as a duplicate of that earlier file.
        /// </summary>
        private void ScanFiles()
        {
            // num counts the duplicates found in this run and feeds both the running status and
            // the final summary.
            int num = 0;
            // Maps path to CRC. The first file with a given CRC stays the reference, and every
            // later match is listed against it.
            this.pHtFiles = new SortedList();
            try
            {
                string text;
                long num2;
                ListViewItem item;
                if (this.pSub)
                {
                    if (this.pRecur)
                    {
                        // The files of every pattern are gathered, a path that two patterns
                        // list only once.
                        this.filesInMainFolder = new string[0];
                        foreach (object obj2 in this.pFileExtensions.Values)
                        {
                            text = (string) obj2;
                            this.filesInMainFolder = this.filesInMainFolder.Union(Directory.GetFiles(this.pFolder, text, SearchOption.TopDirectoryOnly)).ToArray();
                        }
                        foreach (string str2 in this.filesInMainFolder)
                        {
                            string strFile = str2;
                            try
                            {
                                uint fastCRC;
                                int num3;
                                // currentFile is incremented before the file is read, so files
                                // that fail still advance the progress.
                                this.currentFile++;
                                FileInfo info = new FileInfo(strFile);
                                if ((fastCRC = CRCCheck.GetFastCRC(strFile)).ToString() != string.Empty)
                                {
                                    // IndexOfValue boxes the uint and compares by value. The
                                    // search is linear, so the total cost grows with the square of
                                    // the file count.
                                    num3 = this.pHtFiles.IndexOfValue(fastCRC);
                                    if (num3 >= 0)
                                    {
                                        string str = string.Empty;
                                        string strName = this.pHtFiles.GetKey(num3).ToString();
                                        num++;
                                        this.pDuplicateFileSize += info.Length;
                                        if (this.pDuplicateFileSize > 0x3e8L)
                                        {
                                            num2 = this.pDuplicateFileSize / 0x3e8L;
                                            str = num2.ToString("###,###,###,###,###,###,###") + " KB";
                                        }
                                        else
                                        {
                                            num2 = this.pDuplicateFileSize;
                                            str = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                                        }
                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str });
                                        // Each row holds the earlier matching file as Text and the
                                        // newly found file as the sub-item.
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
                            catch (OutOfMemoryException exception)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + strFile + ".File may be too larger" });
                            }
                            catch (Exception exception2)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception2.Message });
                            }
                            finally
                            {
                                // Progress is the truncated percentage of files processed. For
                                // example, 3 of 8 files gives 37.5, which is cast to 37. This
                                // relies on GetFiles having set pTotalFiles to the same total
                                // first.
                                int mPercent = (int) ((((float) this.currentFile) / ((float) this.pTotalFiles)) * 100f);
                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { mPercent });
                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                            }
                        }
                        string[] strArray = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                        foreach (string str4 in strArray)
                        {
                            string str5 = str4;
                            try
                            {
                                if (str5.Substring(3).ToLower() != "recycler")
                                {
                                    if (str5.Substring(3).ToLower() != "system volume information")
                                    {
                                        this.topTempFiles = new string[0];
                                        foreach (object obj3 in this.pFileExtensions.Values)
                                        {
                                            text = (string) obj3;
                                            this.topTempFiles = this.topTempFiles.Union(Directory.GetFiles(str5, text)).ToArray();
                                        }
                                        foreach (string str6 in this.topTempFiles)
                                        {
                                            string str7 = str6;
                                            try
                                            {
                                                uint num5;
                                                int num6;
                                                this.currentFile++;
                                                FileInfo info2 = new FileInfo(str7);
                                                if ((num5 = CRCCheck.GetFastCRC(str7)).ToString() != string.Empty)
                                                {
                                                    num6 = this.pHtFiles.IndexOfValue(num5);
                                                    if (num6 >= 0)
                                                    {
                                                        string str8 = string.Empty;
                                                        string str9 = this.pHtFiles.GetKey(num6).ToString();
                                                        num++;
                                                        this.pDuplicateFileSize += info2.Length;
                                                        if (this.pDuplicateFileSize > 0x3e8L)
                                                        {
                                                            num2 = this.pDuplicateFileSize / 0x3e8L;
                                                            str8 = num2.ToString("###,###,###,###,###,###,###") + " KB";
                                                        }
                                                        else
                                                        {
                                                            num2 = this.pDuplicateFileSize;
                                                            str8 = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                                                        }
                                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str8 });
                                                        item = new ListViewItem {
                                                            Text = str9
                                                        };
                                                        item.SubItems.Add(str7);
                                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                                    }
                                                    else
                                                    {
                                                        this.pHtFiles.Add(str7, num5);
                                                    }
                                                }
                                            }
                                            catch (OutOfMemoryException exception)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + str7 + ".File may be too larger" });
                                            }
                                            catch (Exception exception2)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception2.Message });
                                            }
                                            finally
                                            {
                                                int num7 = (int) ((((float) this.currentFile) / ((float) this.pTotalFiles)) * 100f);
                                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { num7 });
                                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                            }
                                        }
                                        // Nested folders are taken from the whole tree under each
                                        // immediate subfolder, matching the folders counted in
                                        // GetFiles.
                                        string[] strArray3 = Directory.GetDirectories(str5, "*.*", SearchOption.AllDirectories);
                                        foreach (string str10 in strArray3)
                                        {
                                            try
                                            {
                                                this.tempFiles = new string[0];
                                                foreach (object obj4 in this.pFileExtensions.Values)
                                                {
                                                    text = (string) obj4;
                                                    this.tempFiles = this.tempFiles.Union(Directory.GetFiles(str10, text)).ToArray();
                                                }
                                                foreach (string str11 in this.tempFiles)
                                                {
                                                    string str12 = str11;
                                                    try
                                                    {
                                                        uint num8;
                                                        int num9;
                                                        this.currentFile++;
                                                        FileInfo info3 = new FileInfo(str12);
                                                        if ((num8 = CRCCheck.GetFastCRC(str12)).ToString() != string.Empty)
                                                        {
                                                            num9 = this.pHtFiles.IndexOfValue(num8);
                                                            if (num9 >= 0)
                                                            {
                                                                string str13 = string.Empty;
                                                                string str14 = this.pHtFiles.GetKey(num9).ToString();
                                                                num++;
                                                                this.pDuplicateFileSize += info3.Length;
                                                                if (this.pDuplicateFileSize > 0x3e8L)
                                                                {
                                                                    num2 = this.pDuplicateFileSize / 0x3e8L;
                                                                    str13 = num2.ToString("###,###,###,###,###,###,###") + " KB";
                                                                }
                                                                else
                                                                {
                                                                    num2 = this.pDuplicateFileSize;
                                                                    str13 = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                                                                }
                                                                this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                                                                this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str13 });
                                                                item = new ListViewItem {
                                                                    Text = str14
                                                                };
                                                                item.SubItems.Add(str12);
                                                                this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                                            }
                                                            else
                                                            {
                                                                this.pHtFiles.Add(str12, num8);
                                                            }
                                                        }
                                                    }
                                                    catch (OutOfMemoryException exception3)
                                                    {
                                                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + str12 + ".File may be too larger" });
                                                    }
                                                    catch (Exception exception4)
                                                    {
                                                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception4.Message });
                                                    }
                                                    finally
                                                    {
                                                        int num10 = (int) ((((float) this.currentFile) / ((float) this.pTotalFiles)) * 100f);
                                                        this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { num10 });
                                                        this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                                    }
                                                }
                                            }
                                            catch (Exception exception5)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception5.Message });
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exception6)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception6.Message });
                            }
                        }
                    }
                    else
                    {
                        // The subfolder list is fetched before the top folder is scanned.
                        // Subfolders are scanned afterwards, and only one level deep.
                        string[] strArray = Directory.GetDirectories(this.pFolder, "*.*", SearchOption.TopDirectoryOnly);
                        this.filesInMainFolder = new string[0];
                        foreach (object obj5 in this.pFileExtensions.Values)
                        {
                            text = (string) obj5;
                            this.filesInMainFolder = this.filesInMainFolder.Union(Directory.GetFiles(this.pFolder, text, SearchOption.TopDirectoryOnly)).ToArray();
                        }
                        foreach (string str15 in this.filesInMainFolder)
                        {
                            string str16 = str15;
                            try
                            {
                                uint num11;
                                int num12;
                                this.currentFile++;
                                FileInfo info4 = new FileInfo(str16);
                                if ((num11 = CRCCheck.GetFastCRC(str16)).ToString() != string.Empty)
                                {
                                    num12 = this.pHtFiles.IndexOfValue(num11);
                                    if (num12 >= 0)
                                    {
                                        string str17 = string.Empty;
                                        string str18 = this.pHtFiles.GetKey(num12).ToString();
                                        num++;
                                        this.pDuplicateFileSize += info4.Length;
                                        if (this.pDuplicateFileSize > 0x3e8L)
                                        {
                                            num2 = this.pDuplicateFileSize / 0x3e8L;
                                            str17 = num2.ToString("###,###,###,###,###,###,###") + " KB";
                                        }
                                        else
                                        {
                                            num2 = this.pDuplicateFileSize;
                                            str17 = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                                        }
                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str17 });
                                        item = new ListViewItem {
                                            Text = str18
                                        };
                                        item.SubItems.Add(str16);
                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                    }
                                    else
                                    {
                                        this.pHtFiles.Add(str16, num11);
                                    }
                                }
                            }
                            catch (OutOfMemoryException exception7)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + str16 + ".File may be too larger" });
                            }
                            catch (Exception exception8)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception8.Message });
                            }
                            finally
                            {
                                int num13 = (int) ((((float) this.currentFile) / ((float) this.pTotalFiles)) * 100f);
                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { num13 });
                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                            }
                        }
                        // Only the immediate subfolders are searched here, with no nested levels.
                        foreach (string str19 in strArray)
                        {
                            string str20 = str19;
                            try
                            {
                                if (str20.Substring(3).ToLower() != "recycler")
                                {
                                    if (str20.Substring(3).ToLower() != "system volume information")
                                    {
                                        this.tempFiles = new string[0];
                                        foreach (object obj6 in this.pFileExtensions.Values)
                                        {
                                            text = (string) obj6;
                                            this.tempFiles = this.tempFiles.Union(Directory.GetFiles(str20, text)).ToArray();
                                        }
                                        foreach (string str21 in this.tempFiles)
                                        {
                                            string str22 = str21;
                                            try
                                            {
                                                uint num14;
                                                int num15;
                                                this.currentFile++;
                                                FileInfo info5 = new FileInfo(str22);
                                                if ((num14 = CRCCheck.GetFastCRC(str22)).ToString() != string.Empty)
                                                {
                                                    num15 = this.pHtFiles.IndexOfValue(num14);
                                                    if (num15 >= 0)
                                                    {
                                                        string str23 = string.Empty;
                                                        string str24 = this.pHtFiles.GetKey(num15).ToString();
                                                        num++;
                                                        this.pDuplicateFileSize += info5.Length;
                                                        if (this.pDuplicateFileSize > 0x3e8L)
                                                        {
                                                            num2 = this.pDuplicateFileSize / 0x3e8L;
                                                            str23 = num2.ToString("###,###,###,###,###,###,###") + " KB";
                                                        }
                                                        else
                                                        {
                                                            num2 = this.pDuplicateFileSize;
                                                            str23 = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                                                        }
                                                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                                                        this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str23 });
                                                        item = new ListViewItem {
                                                            Text = str24
                                                        };
                                                        item.SubItems.Add(str22);
                                                        this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                                    }
                                                    else
                                                    {
                                                        this.pHtFiles.Add(str22, num14);
                                                    }
                                                }
                                            }
                                            catch (OutOfMemoryException exception9)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + str22 + ".File may be too larger" });
                                            }
                                            catch (Exception exception10)
                                            {
                                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception10.Message });
                                            }
                                            finally
                                            {
                                                int num16 = (int) ((((float) this.currentFile) / ((float) this.pTotalFiles)) * 100f);
                                                this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { num16 });
                                                this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception exception11)
                            {
                                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception11.Message });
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
                        foreach (object obj7 in this.pFileExtensions.Values)
                        {
                            text = (string) obj7;
                            this.tempFiles = Directory.GetFiles(this.pFolder, text).Where(listed.Add).ToArray();
                            foreach (string str25 in this.tempFiles)
                            {
                                string str26 = str25;
                                try
                                {
                                    uint num17;
                                    int num18;
                                    this.currentFile++;
                                    FileInfo info6 = new FileInfo(str26);
                                    if ((num17 = CRCCheck.GetFastCRC(str26)).ToString() != string.Empty)
                                    {
                                        num18 = this.pHtFiles.IndexOfValue(num17);
                                        if (num18 >= 0)
                                        {
                                            string str27 = string.Empty;
                                            string str28 = this.pHtFiles.GetKey(num18).ToString();
                                            num++;
                                            this.pDuplicateFileSize += info6.Length;
                                            if (this.pDuplicateFileSize > 0x3e8L)
                                            {
                                                num2 = this.pDuplicateFileSize / 0x3e8L;
                                                str27 = num2.ToString("###,###,###,###,###,###,###") + " KB";
                                            }
                                            else
                                            {
                                                num2 = this.pDuplicateFileSize;
                                                str27 = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                                            }
                                            this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                                            this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str27 });
                                            item = new ListViewItem {
                                                Text = str28
                                            };
                                            item.SubItems.Add(str26);
                                            this.pMainForm.Invoke(this.pMainForm.delAddItem, new object[] { item });
                                        }
                                        else
                                        {
                                            this.pHtFiles.Add(str26, num17);
                                        }
                                    }
                                }
                                catch (OutOfMemoryException exception12)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { "Out of memory while scanning file : " + str26 + ".File may be too larger" });
                                }
                                catch (Exception exception13)
                                {
                                    this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception13.Message });
                                }
                                finally
                                {
                                    int num19 = (int) ((((float) this.currentFile) / ((float) this.pTotalFiles)) * 100f);
                                    this.pMainForm.Invoke(this.pMainForm.delProgress, new object[] { num19 });
                                    this.pMainForm.Invoke(this.pMainForm.delShowCurrentFile, new object[] { this.currentFile });
                                }
                            }
                        }
                    }
                    catch (Exception exception14)
                    {
                        this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception14.Message });
                    }
                }
                // The final status repeats the totals. When nothing was found it replaces the
                // running text with a clear "No duplicate files found." message.
                if (num > 0)
                {
                    string str29 = string.Empty;
                    if (this.pDuplicateFileSize > 0x3e8L)
                    {
                        num2 = this.pDuplicateFileSize / 0x3e8L;
                        str29 = num2.ToString("###,###,###,###,###,###,###") + " KB";
                    }
                    else
                    {
                        num2 = this.pDuplicateFileSize;
                        str29 = num2.ToString("###,###,###,###,###,###,###") + " bytes";
                    }
                    this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "Found " + num.ToString() + " duplicate file(s)" });
                    this.pMainForm.Invoke(this.pMainForm.delShowDuplicateSize, new object[] { "Duplicate File(s) Size: " + str29 });
                }
                else
                {
                    this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { "No duplicate files found." });
                }
            }
            catch (Exception exception15)
            {
                this.pMainForm.Invoke(this.pMainForm.delLogError, new object[] { exception15.Message });
            }
        }

        /// <summary>
        /// Entry point. Both search types reset the counters before they begin, and both re-enable
        /// the form's button when they end. Any exception that escapes is swallowed, so delResetBtn
        /// is not called in that case.
        /// </summary>
        public void Start()
        {
            try
            {
                switch (this.pSearchType)
                {
                    case 0:
                        // These counters must be reset before GetFiles, because ScanFiles only
                        // increments currentFile and reads pTotalFiles as the progress total.
                        this.pTotalFiles = 0;
                        this.currentFile = 0;
                        this.GetFiles();
                        // Clears the counting messages before the scan starts reporting.
                        this.pMainForm.Invoke(this.pMainForm.delShowStat, new object[] { string.Empty });
                        this.ScanFiles();
                        this.pMainForm.Invoke(this.pMainForm.delResetBtn);
                        break;

                    // The size search has no counting pass. Instead, pTotalFiles is incremented as
                    // files are compared.
                    case 1:
                        this.pTotalFiles = 0;
                        this.currentFile = 0;
                        this.GetSameSizeFile();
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
