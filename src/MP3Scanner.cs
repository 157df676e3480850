/*
 * Finds duplicate MP3 files by comparing each file's ID3v1 album, artist and title text and a hash
 * of its audio data. Each duplicate pair goes to the main form by calling its delegate fields
 * through Control.Invoke. MP3Scanner is set up by one of three constructors, and then it scans one
 * folder, scans several folders with one thread each, or compares a source folder against target
 * folders. The nested ScannerEngine does the folder scans and keeps one SortedList per field that
 * maps a file path to a value: the first file that holds a value is recorded, and each later file
 * with that value is reported against it. CompareFolders records every source file in the outer
 * class's own lists and only looks target files up; the Stop, Pause and Resume methods act on the
 * threads kept in one list.
 */
using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace DuplicateLandeza
{
    /// <summary>
    /// Each of the three constructors goes with one run method: ScanSingleFolder,
    /// StartMultiFolderScan or CompareFolders. Fields that the chosen constructor does not set stay
    /// null, so calling another run method throws inside that method's try blocks, and the error is
    /// logged instead of escaping.
    /// </summary>
    internal class MP3Scanner
    {
        /// <summary>
        /// This is the root folder for ScanSingleFolder, and only the first public constructor sets
        /// it.
        /// </summary>
        private string pSingleFolderToScan;
        /// <summary>
        /// CompareFolders reads every MP3 under this folder, at the chosen depth, before it looks
        /// at any target.
        /// </summary>
        private string pSourceFolder;
        /// <summary>
        /// Scan threads and the calling thread both use this form, and every report reaches it
        /// through Invoke on one of its delegate fields.
        /// </summary>
        private scrMain pMainForm;
        /// <summary>
        /// These are the exclusions handed to each ScannerEngine, and only the multi-folder
        /// constructor sets them. ScanSingleFolder replaces a null value with an empty table, while
        /// StartMultiFolderScan passes the table on as given, so every engine it starts holds the
        /// same table.
        /// </summary>
        private Hashtable pHashExcludedFolders;
        /// <summary>
        /// Only the keys are read, and each key is a folder path that gets its own engine and its
        /// own thread.
        /// </summary>
        private Hashtable pHashMultipleFolders;
        /// <summary>
        /// Only the keys are read, and CompareFolders treats each one as a target folder path.
        /// </summary>
        private Hashtable pHashTargetFolders;
        /// <summary>
        /// Every thread that StartMultiFolderScan starts is added here and none is removed. Because
        /// of that, the Stop, Pause and Resume methods also reach threads from earlier runs on the
        /// same instance, including threads that have already ended.
        /// </summary>
        private ArrayList pArrayMultiThreads;
        /// <summary>
        /// In CompareFolders this flag picks AllDirectories or TopDirectoryOnly, and in
        /// ScannerEngine it picks the recursive branch of ScanFolder.
        /// </summary>
        private bool pRecursiveFolder;
        /// <summary>
        /// These four flags pick which comparisons run. With all four false, no file can match, but
        /// each file is still opened and its tags are still read.
        /// </summary>
        private bool pDetectArtist;
        private bool pDetectTitle;
        private bool pDetectAlbum;
        private bool pDetectAudio;

        /// <summary>
        /// One reader is reused for every file in CompareFolders. Setting FileLocation points it at
        /// the next file, so calls that use it must not overlap.
        /// </summary>
        private Audio.MP3 MP3Audio;
        /// <summary>
        /// These four lists serve only CompareFolders, through TagList, because ScannerEngine keeps
        /// its own. Each list maps a source file path to that file's lowercased tag text or its
        /// audio hash string.
        /// </summary>
        private SortedList pslArtist;
        private SortedList pslAlbum;
        private SortedList pslTitle;
        private SortedList pslAudioCheckSum;

        /// <summary>
        /// Scans one folder tree on whichever thread calls ScanFolder. Each engine owns its own
        /// reader and its own four lists, so duplicates are found only among files that the same
        /// engine has read. The engines of a multi-folder scan never compare one folder's files
        /// with another folder's.
        /// </summary>
        protected class ScannerEngine
        {
            /// <summary>
            /// This root is never tested against the exclusions itself; only the folders under it
            /// are.
            /// </summary>
            private string pFolderToScan;
            private bool pRecursiveFolder;
            private scrMain pMainForm;
            private Hashtable pHashExcludedFolders;
            private bool pDetectArtist;
            private bool pDetectTitle;
            private bool pDetectAlbum;
            private bool pDetectAudio;
            /// <summary>
            /// Each list maps a file path to its value. A value is added only when no earlier file
            /// holds it, so every value appears once, and all later matches are reported against
            /// the file that holds it.
            /// </summary>
            private SortedList pslArtist;
            private SortedList pslAlbum;
            private SortedList pslTitle;
            private SortedList pslAudioCheckSum;

            /// <summary>
            /// Each engine has its own reader, so engines running in parallel never share a current
            /// file.
            /// </summary>
            private Audio.MP3 MP3Audio;

            /// <summary>
            /// This runs on the scanning thread and hands every update to the form through Invoke,
            /// which blocks until the UI thread has handled it. The form's delegate fields must be
            /// set, and the form must still exist, before any scan starts; otherwise Invoke throws,
            /// and the catch blocks here report through the same Invoke call, up to the outermost
            /// one of ScanFolder, which lets its own failure go.
            /// </summary>
            private void ReportResult(string ErrorMsg, System.Windows.Forms.ListViewItem lvi, long FileLength)
            {
                // An empty message means a duplicate was found, and the form's statistics, the
                // duplicate size and the new row are updated in that order. Any other message is
                // logged as an error and nothing else is updated.
                if (ErrorMsg == string.Empty)
                {
                    pMainForm.Invoke(pMainForm.delShowStat);
                    // FileLength is the size of the second file of the pair, the one just found to
                    // match. It is boxed into the argument array that Invoke takes.
                    pMainForm.Invoke(pMainForm.delShowDuplicateSize, FileLength);
                    pMainForm.Invoke(pMainForm.delAddItem, lvi);
                }
                else
                {
                    pMainForm.Invoke(pMainForm.delLogError, ErrorMsg);
                }

            }
            /// <summary>
            /// Every engine is built through this constructor first, so the reader and the four
            /// empty lists exist before the settings are stored.
            /// </summary>
            private ScannerEngine()
            {
                MP3Audio = new Audio.MP3();
                pslArtist = new SortedList();
                pslAlbum = new SortedList();
                pslTitle = new SortedList();
                pslAudioCheckSum = new SortedList();

            }

            /// <summary>
            /// ScanFolder skips each folder of ExcludedFolders, keyed by its lowercased path, and
            /// every folder beneath it.
            /// </summary>
            protected internal ScannerEngine(string FolderToScan, bool RecursiveFolder, scrMain MainFormInstance, bool DetectArtist, bool DetectTitle, bool DetectAlbum, bool DetectAudio, Hashtable ExcludedFolders)
                : this()
            {
                pFolderToScan = FolderToScan;
                pRecursiveFolder = RecursiveFolder;
                // The table is kept by reference, not copied, so with StartMultiFolderScan every
                // engine holds the same table.
                pHashExcludedFolders = ExcludedFolders;
                pMainForm = MainFormInstance;
                pDetectAlbum = DetectAlbum;
                pDetectArtist = DetectArtist;
                pDetectAudio = DetectAudio;
                pDetectTitle = DetectTitle;
            }

            /// <summary>
            /// Reads every MP3 in scope. For each chosen field it either records the file as the
            /// first holder of a value or reports the file against that first holder. The order is
            /// the root's files first, then each top-level subfolder's own files, then every folder
            /// beneath that subfolder. delResetBtn is invoked when this try completes, but not when
            /// its outermost catch runs.
            /// </summary>
            protected internal void ScanFolder()
            {
                try
                {
                    #region recursive folder

                    // In recursive mode, folders are reached in two steps: each top-level
                    // subfolder is read on its own, and then the whole tree under it is listed at
                    // once with AllDirectories.
                    if (pRecursiveFolder)
                    {
                        try
                        {
                            #region get files from all folders & subfolders
                            //get directory separately
                            string[] strDirectory = System.IO.Directory.GetDirectories(pFolderToScan, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                            // Files are handled in the order GetFiles returns them. That order
                            // decides which file of a duplicate group becomes the recorded one
                            // that the other files are reported against.
                            string[] strOriginalFile = System.IO.Directory.GetFiles(pFolderToScan, "*.mp3", System.IO.SearchOption.TopDirectoryOnly);

                            //get first array first
                            foreach (string s in strOriginalFile)
                            {
                                // Because the try wraps each file, a file that cannot be read is
                                // logged and the loop goes on with the next file.
                                try
                                {
                                    // The FileInfo is created before reading so that its Length
                                    // can report the size of a file that turns out to be a
                                    // duplicate.
                                    System.IO.FileInfo fi = new System.IO.FileInfo(s);
                                    // FileLocation must be set before ID3v1, ID3v2 and
                                    // GetAudioData are called, because the one reader is reused
                                    // for each file in turn.
                                    MP3Audio.FileLocation = s;
                                    Audio.MP3.ID3Tag tag = MP3Audio.ID3v1();
                                    MP3Audio.ID3v2();
                                    // Without an ID3v1 tag the three text checks are skipped, but
                                    // the audio check below still runs for the file.
                                    if (MP3Audio.HasID3V1)
                                    {
                                        if (pDetectAlbum)
                                        {
                                            // The emptiness test strips NUL bytes and spaces, but
                                            // the value that is looked up and stored is the whole
                                            // decoded array, lowercased, with any NUL bytes and
                                            // spaces kept. Encoding.ASCII decodes every byte above
                                            // 127 as '?', so fields that differ only in such bytes
                                            // compare equal.
                                            if (System.Text.Encoding.ASCII.GetString(tag.Album).Replace("\0", "").Trim().Length != 0)
                                            {
                                                // IndexOfValue walks the values one by one with
                                                // Equals, so each lookup takes longer as more files
                                                // are recorded. The index it returns is a position
                                                // in key order, which is path order.
                                                int ind = pslAlbum.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                if (ind >= 0)
                                                {
                                                    //found a duplicate
                                                    string DuplicateFrom = pslAlbum.GetKey(ind).ToString();

                                                    // The row's text is the recorded first holder, its
                                                    // first sub-item is the current file, and its second
                                                    // sub-item is the name of the field that matched.
                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                    lvi.Text = DuplicateFrom;
                                                    lvi.SubItems.Add(s);
                                                    lvi.SubItems.Add("Album");

                                                    // A file that matches on several fields is reported
                                                    // once per field, so it can appear in up to four
                                                    // rows, and its size is passed each time.
                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                }
                                                else
                                                {
                                                    // The key is the file path. SortedList.Add throws on
                                                    // a path it already holds, and the per-file catch
                                                    // would log that.
                                                    pslAlbum.Add(s, System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                }
                                            }
                                        }
                                        // Artist follows the same rule as album but uses its own
                                        // list, so one file can be the first holder for one field
                                        // and a duplicate for another.
                                        if (pDetectArtist)
                                        {
                                            if (System.Text.Encoding.ASCII.GetString(tag.Artist).Replace("\0", "").Trim().Length != 0)
                                            {
                                                int ind = pslArtist.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                if (ind >= 0)
                                                {
                                                    //found a duplicate
                                                    string DuplicateFrom = pslArtist.GetKey(ind).ToString();

                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                    lvi.Text = DuplicateFrom;
                                                    lvi.SubItems.Add(s);
                                                    lvi.SubItems.Add("Artist");

                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                }
                                                else
                                                {
                                                    pslArtist.Add(s, System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                }
                                            }
                                        }
                                        if (pDetectTitle)
                                        {
                                            // Title uses the same emptiness test and the same
                                            // lowercased, untrimmed value as the other two text
                                            // fields.
                                            if (System.Text.Encoding.ASCII.GetString(tag.Title).Replace("\0", "").Trim().Length != 0)
                                            {
                                                int ind = pslTitle.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                if (ind >= 0)
                                                {
                                                    //found a duplicate
                                                    string DuplicateFrom = pslTitle.GetKey(ind).ToString();

                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                    lvi.Text = DuplicateFrom;
                                                    lvi.SubItems.Add(s);
                                                    lvi.SubItems.Add("Title");

                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                }
                                                else
                                                {
                                                    pslTitle.Add(s, System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                }
                                            }
                                        }
                                    }
                                    // The audio check does not depend on HasID3V1. When
                                    // GetAudioData returns null, the file is left out of the audio
                                    // comparison and nothing is logged.
                                    if (pDetectAudio)
                                    {
                                        byte[] tmpAudioData = MP3Audio.GetAudioData();

                                        if (tmpAudioData != null)
                                        {
                                            // Matches compare the hash text exactly. The audio
                                            // list holds only hash strings, never tag text, so an
                                            // audio hash can never match a tag value.
                                            string md5 = CRCCheck.GetMD5(tmpAudioData);
                                            int ind = pslAudioCheckSum.IndexOfValue(md5);
                                            if (ind >= 0)
                                            {
                                                //found a duplicate
                                                string DuplicateFrom = pslAudioCheckSum.GetKey(ind).ToString();

                                                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                lvi.Text = DuplicateFrom;
                                                lvi.SubItems.Add(s);
                                                lvi.SubItems.Add("Audio");

                                                ReportResult(string.Empty, lvi, fi.Length);
                                            }
                                            else
                                            {
                                                pslAudioCheckSum.Add(s, md5);
                                            }
                                        }
                                    }
                                }
                                catch (Exception exi)
                                {
                                    // Per-file errors are logged with the "Error: " prefix
                                    // followed by the exception message, and the loop carries on.
                                    pMainForm.Invoke(pMainForm.delLogError, "Error: " + exi.Message);
                                }
                            }
                            //now get array one by one and then all
                            foreach (string DirectoryName in strDirectory)
                            {
                                try
                                {
                                    // A failure while reading one top-level subfolder, including
                                    // its own listing, is logged by the catch at the end of this
                                    // block, and the scan carries on with the next top-level
                                    // subfolder. An excluded subfolder is skipped with its subtree.
                                    if (Scanners.IsExcludedFolder(pHashExcludedFolders, pFolderToScan, DirectoryName))
                                    {
                                        continue;
                                    }
                                    // Only this folder's own files are read here; the deeper
                                    // folders come from the AllDirectories listing further down.
                                    string[] TempOriginalFile = System.IO.Directory.GetFiles(DirectoryName, "*.mp3", System.IO.SearchOption.TopDirectoryOnly);
                                    foreach (string TempFiles in TempOriginalFile)
                                    {
                                        // This block repeats the logic used for the root's files,
                                        // with TempFiles in place of s. A change to the matching
                                        // rules has to be made in every copy, in both branches.
                                        try
                                        {
                                            System.IO.FileInfo fi = new System.IO.FileInfo(TempFiles);
                                            MP3Audio.FileLocation = TempFiles;
                                            Audio.MP3.ID3Tag tag = MP3Audio.ID3v1();
                                            MP3Audio.ID3v2();
                                            if (MP3Audio.HasID3V1)
                                            {
                                                if (pDetectAlbum)
                                                {
                                                    if (System.Text.Encoding.ASCII.GetString(tag.Album).Replace("\0", "").Trim().Length != 0)
                                                    {
                                                        // The lists are shared across the whole scan, so
                                                        // files here are compared with everything recorded
                                                        // from the root and from earlier subfolders, not
                                                        // just with this folder's files.
                                                        int ind = pslAlbum.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                        if (ind >= 0)
                                                        {
                                                            //found a duplicate
                                                            string DuplicateFrom = pslAlbum.GetKey(ind).ToString();

                                                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                            lvi.Text = DuplicateFrom;
                                                            lvi.SubItems.Add(TempFiles);
                                                            lvi.SubItems.Add("Album");

                                                            ReportResult(string.Empty, lvi, fi.Length);
                                                        }
                                                        else
                                                        {
                                                            pslAlbum.Add(TempFiles, System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                        }
                                                    }
                                                }
                                                if (pDetectArtist)
                                                {
                                                    if (System.Text.Encoding.ASCII.GetString(tag.Artist).Replace("\0", "").Trim().Length != 0)
                                                    {
                                                        int ind = pslArtist.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                        if (ind >= 0)
                                                        {
                                                            //found a duplicate
                                                            string DuplicateFrom = pslArtist.GetKey(ind).ToString();

                                                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                            lvi.Text = DuplicateFrom;
                                                            lvi.SubItems.Add(TempFiles);
                                                            lvi.SubItems.Add("Artist");

                                                            ReportResult(string.Empty, lvi, fi.Length);

                                                        }
                                                        else
                                                        {
                                                            pslArtist.Add(TempFiles, System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                        }
                                                    }
                                                }
                                                if (pDetectTitle)
                                                {
                                                    if (System.Text.Encoding.ASCII.GetString(tag.Title).Replace("\0", "").Trim().Length != 0)
                                                    {
                                                        int ind = pslTitle.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                        if (ind >= 0)
                                                        {
                                                            //found a duplicate
                                                            string DuplicateFrom = pslTitle.GetKey(ind).ToString();

                                                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                            lvi.Text = DuplicateFrom;
                                                            lvi.SubItems.Add(TempFiles);
                                                            lvi.SubItems.Add("Title");

                                                            ReportResult(string.Empty, lvi, fi.Length);

                                                        }
                                                        else
                                                        {
                                                            pslTitle.Add(TempFiles, System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                        }
                                                    }
                                                }
                                            }
                                            if (pDetectAudio)
                                            {
                                                byte[] tmpAudioData = MP3Audio.GetAudioData();

                                                if (tmpAudioData != null)
                                                {
                                                    string md5 = CRCCheck.GetMD5(tmpAudioData);
                                                    int ind = pslAudioCheckSum.IndexOfValue(md5);
                                                    if (ind >= 0)
                                                    {
                                                        //found a duplicate
                                                        string DuplicateFrom = pslAudioCheckSum.GetKey(ind).ToString();

                                                        System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                        lvi.Text = DuplicateFrom;
                                                        lvi.SubItems.Add(TempFiles);
                                                        lvi.SubItems.Add("Audio");

                                                        ReportResult(string.Empty, lvi, fi.Length);
                                                    }
                                                    else
                                                    {
                                                        pslAudioCheckSum.Add(TempFiles, md5);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception exFileLoop)
                                        {
                                            // A failure in one file of this subfolder is logged,
                                            // and the next file is read.
                                            pMainForm.Invoke(pMainForm.delLogError, "Error: " + exFileLoop.Message);
                                        }
                                    }
                                    // AllDirectories returns every folder, at any depth under this
                                    // subfolder, in one array. If any part of that tree cannot be
                                    // listed, the call throws, the catch at the end of this
                                    // subfolder's block logs it, and no deeper folder is scanned,
                                    // although this subfolder's own files were already read.
                                    string[] TempDirectory = System.IO.Directory.GetDirectories(DirectoryName, "*.*", System.IO.SearchOption.AllDirectories);
                                    foreach (string SubDirectory in TempDirectory)
                                    {
                                        try
                                        {
                                            // Each nested folder is tested separately because the
                                            // listing above also contains the folders inside an
                                            // excluded one.
                                            if (Scanners.IsExcludedFolder(pHashExcludedFolders, pFolderToScan, SubDirectory))
                                            {
                                                continue;
                                            }
                                            // This overload searches one folder only.
                                            // TempDirectory already holds every nested folder, so
                                            // a recursive search here would read files a second
                                            // time. A file that was already recorded would then
                                            // find its own value and be reported as a duplicate of
                                            // itself.
                                            string[] MoreTempOriginalFile = System.IO.Directory.GetFiles(SubDirectory, "*.mp3");
                                            foreach (string MoreTempFiles in MoreTempOriginalFile)
                                            {
                                                // The matching is the same as for the other files,
                                                // with MoreTempFiles as the current path.
                                                try
                                                {
                                                    System.IO.FileInfo fi = new System.IO.FileInfo(MoreTempFiles);
                                                    MP3Audio.FileLocation = MoreTempFiles;
                                                    Audio.MP3.ID3Tag tag = MP3Audio.ID3v1();
                                                    MP3Audio.ID3v2();
                                                    if (MP3Audio.HasID3V1)
                                                    {
                                                        if (pDetectAlbum)
                                                        {
                                                            if (System.Text.Encoding.ASCII.GetString(tag.Album).Replace("\0", "").Trim().Length != 0)
                                                            {
                                                                int ind = pslAlbum.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                                if (ind >= 0)
                                                                {
                                                                    //found a duplicate
                                                                    string DuplicateFrom = pslAlbum.GetKey(ind).ToString();

                                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                                    lvi.Text = DuplicateFrom;
                                                                    lvi.SubItems.Add(MoreTempFiles);
                                                                    lvi.SubItems.Add("Album");

                                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                                }
                                                                else
                                                                {
                                                                    pslAlbum.Add(MoreTempFiles, System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                                }
                                                            }
                                                        }
                                                        if (pDetectArtist)
                                                        {
                                                            if (System.Text.Encoding.ASCII.GetString(tag.Artist).Replace("\0", "").Trim().Length != 0)
                                                            {
                                                                int ind = pslArtist.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                                if (ind >= 0)
                                                                {
                                                                    //found a duplicate
                                                                    string DuplicateFrom = pslArtist.GetKey(ind).ToString();

                                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                                    lvi.Text = DuplicateFrom;
                                                                    lvi.SubItems.Add(MoreTempFiles);
                                                                    lvi.SubItems.Add("Artist");

                                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                                }
                                                                else
                                                                {
                                                                    pslArtist.Add(MoreTempFiles, System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                                }
                                                            }
                                                        }
                                                        if (pDetectTitle)
                                                        {
                                                            if (System.Text.Encoding.ASCII.GetString(tag.Title).Replace("\0", "").Trim().Length != 0)
                                                            {
                                                                int ind = pslTitle.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                                if (ind >= 0)
                                                                {
                                                                    //found a duplicate
                                                                    string DuplicateFrom = pslTitle.GetKey(ind).ToString();

                                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                                    lvi.Text = DuplicateFrom;
                                                                    lvi.SubItems.Add(MoreTempFiles);
                                                                    lvi.SubItems.Add("Title");

                                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                                }
                                                                else
                                                                {
                                                                    pslTitle.Add(MoreTempFiles, System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                                }
                                                            }
                                                        }
                                                    }
                                                    if (pDetectAudio)
                                                    {
                                                        byte[] tmpAudioData = MP3Audio.GetAudioData();

                                                        if (tmpAudioData != null)
                                                        {
                                                            string md5 = CRCCheck.GetMD5(tmpAudioData);
                                                            int ind = pslAudioCheckSum.IndexOfValue(md5);
                                                            if (ind >= 0)
                                                            {
                                                                //found a duplicate
                                                                string DuplicateFrom = pslAudioCheckSum.GetKey(ind).ToString();

                                                                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                                lvi.Text = DuplicateFrom;
                                                                lvi.SubItems.Add(MoreTempFiles);
                                                                lvi.SubItems.Add("Audio");

                                                                ReportResult(string.Empty, lvi, fi.Length);
                                                            }
                                                            else
                                                            {
                                                                pslAudioCheckSum.Add(MoreTempFiles, md5);
                                                            }
                                                        }
                                                    }
                                                }
                                                catch (Exception exMoreLoop)
                                                {
                                                    pMainForm.Invoke(pMainForm.delLogError, "Error: " + exMoreLoop.Message);
                                                }
                                            }
                                        }
                                        catch (Exception exTempOri)
                                        {
                                            // A failure while listing one nested folder's files
                                            // skips only that folder, and the loop moves on to the
                                            // next nested folder.
                                            pMainForm.Invoke(pMainForm.delLogError, "Error: " + exTempOri.Message);
                                        }
                                    }
                                }
                                catch (Exception exSub)
                                {
                                    pMainForm.Invoke(pMainForm.delLogError, "Error: " + exSub.Message);
                                }
                            }
                            #endregion get files from all folders & subfolders
                        }
                        catch (System.Exception e)
                        {
                            // This catch is reached when the root listings fail. Execution then
                            // falls through to delResetBtn, so that is sent even though no file
                            // was scanned.
                            pMainForm.Invoke(pMainForm.delLogError, "Error: " + e.Message);
                        }
                    }
                        #endregion recursive folder

                    #region non recursive folder scan
                    else
                    {
                        // Without recursion, only the root's own MP3 files are scanned, using the
                        // same per-file logic as the recursive branch.
                        try
                        {
                            #region get files from folders only
                            // If either root listing throws, for example because the root does not
                            // exist, no file is scanned. The error is logged and delResetBtn still
                            // runs.
                            string[] strDirectory = System.IO.Directory.GetDirectories(pFolderToScan, "*.*", System.IO.SearchOption.TopDirectoryOnly);
                            string[] strOriginalFile = System.IO.Directory.GetFiles(pFolderToScan, "*.mp3", System.IO.SearchOption.TopDirectoryOnly);

                            //first get file
                            foreach (string s in strOriginalFile)
                            {
                                try
                                {
                                    System.IO.FileInfo fi = new System.IO.FileInfo(s);
                                    MP3Audio.FileLocation = s;
                                    Audio.MP3.ID3Tag tag = MP3Audio.ID3v1();
                                    MP3Audio.ID3v2();
                                    if (MP3Audio.HasID3V1)
                                    {
                                        if (pDetectAlbum)
                                        {
                                            if (System.Text.Encoding.ASCII.GetString(tag.Album).Replace("\0", "").Trim().Length != 0)
                                            {
                                                int ind = pslAlbum.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                if (ind >= 0)
                                                {
                                                    //found a duplicate
                                                    string DuplicateFrom = pslAlbum.GetKey(ind).ToString();

                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                    lvi.Text = DuplicateFrom;
                                                    lvi.SubItems.Add(s);
                                                    lvi.SubItems.Add("Album");

                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                }
                                                else
                                                {
                                                    pslAlbum.Add(s, System.Text.Encoding.ASCII.GetString(tag.Album).ToLower());
                                                }
                                            }
                                        }
                                        if (pDetectArtist)
                                        {
                                            if (System.Text.Encoding.ASCII.GetString(tag.Artist).Replace("\0", "").Trim().Length != 0)
                                            {
                                                int ind = pslArtist.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                if (ind >= 0)
                                                {
                                                    //found a duplicate
                                                    string DuplicateFrom = pslArtist.GetKey(ind).ToString();

                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                    lvi.Text = DuplicateFrom;
                                                    lvi.SubItems.Add(s);
                                                    lvi.SubItems.Add("Artist");

                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                }
                                                else
                                                {
                                                    pslArtist.Add(s, System.Text.Encoding.ASCII.GetString(tag.Artist).ToLower());
                                                }
                                            }
                                        }
                                        if (pDetectTitle)
                                        {
                                            if (System.Text.Encoding.ASCII.GetString(tag.Title).Replace("\0", "").Trim().Length != 0)
                                            {
                                                int ind = pslTitle.IndexOfValue(System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                if (ind >= 0)
                                                {
                                                    //found a duplicate
                                                    string DuplicateFrom = pslTitle.GetKey(ind).ToString();

                                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                    lvi.Text = DuplicateFrom;
                                                    lvi.SubItems.Add(s);
                                                    lvi.SubItems.Add("Title");

                                                    ReportResult(string.Empty, lvi, fi.Length);
                                                }
                                                else
                                                {
                                                    pslTitle.Add(s, System.Text.Encoding.ASCII.GetString(tag.Title).ToLower());
                                                }
                                            }
                                        }
                                    }
                                    if (pDetectAudio)
                                    {
                                        byte[] tmpAudioData = MP3Audio.GetAudioData();

                                        if (tmpAudioData != null)
                                        {
                                            string md5 = CRCCheck.GetMD5(tmpAudioData);
                                            int ind = pslAudioCheckSum.IndexOfValue(md5);
                                            if (ind >= 0)
                                            {
                                                //found a duplicate
                                                string DuplicateFrom = pslAudioCheckSum.GetKey(ind).ToString();

                                                System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                                lvi.Text = DuplicateFrom;
                                                lvi.SubItems.Add(s);
                                                lvi.SubItems.Add("Audio");

                                                ReportResult(string.Empty, lvi, fi.Length);
                                            }
                                            else
                                            {
                                                pslAudioCheckSum.Add(s, md5);
                                            }
                                        }
                                    }
                                }
                                catch (Exception exi)
                                {
                                    pMainForm.Invoke(pMainForm.delLogError, "Error: " + exi.Message);
                                }

                            }
                            #endregion get files from folders only
                        }
                        catch (Exception exFolder)
                        {
                            pMainForm.Invoke(pMainForm.delLogError, "Error: " + exFolder.Message);
                        }

                    }

                    #endregion non recursive folder scan

                    // This marks the end of this folder's scan. In a multi-folder scan each engine
                    // sends it when its own folder is done, so the form receives it once per
                    // folder.
                    pMainForm.Invoke(pMainForm.delResetBtn);
                }
                catch (Exception ex)
                {
                    // This message has no "Error: " prefix, unlike the inner handlers. The logging
                    // call has its own try because Invoke throws when the window is already closed,
                    // and that must not escape from the scan thread.
                    try
                    {
                        pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                    }
                    catch
                    {

                    }
                }
            }
        }

        #region mp3 Scanner

        /// <summary>
        /// Every other constructor chains to this one, so the reader, the four lists and the thread
        /// list always exist, whichever run method is used.
        /// </summary>
        private MP3Scanner()
        {
            MP3Audio = new Audio.MP3();
            pslArtist = new SortedList();
            pslAlbum = new SortedList();
            pslTitle = new SortedList();
            pslAudioCheckSum = new SortedList();
            pArrayMultiThreads = new ArrayList();
        }

        /// <summary>
        /// These are the settings for ScanSingleFolder; the exclusion table stays null here.
        /// </summary>
        internal MP3Scanner(string SingleFolderToScan, bool RecursiveFolder, scrMain MainFormInstance, bool DetectArtist, bool DetectTitle, bool DetectAlbum, bool DetectAudio)
            : this()
        {
            pSingleFolderToScan = SingleFolderToScan;
            pRecursiveFolder = RecursiveFolder;
            pMainForm = MainFormInstance;
            pDetectAlbum = DetectAlbum;
            pDetectArtist = DetectArtist;
            pDetectAudio = DetectAudio;
            pDetectTitle = DetectTitle;
        }

        /// <summary>
        /// This constructor only stores values, for CompareFolders.
        /// </summary>
        internal MP3Scanner(string SourceFolder, System.Collections.Hashtable TargetFolders, bool RecursiveFolder, scrMain MainFormInstance, bool DetectArtist, bool DetectTitle, bool DetectAlbum, bool DetectAudio)
            : this()
        {
            pSourceFolder = SourceFolder;
            pHashTargetFolders = TargetFolders;
            pRecursiveFolder = RecursiveFolder;
            pMainForm = MainFormInstance;
            pDetectAlbum = DetectAlbum;
            pDetectArtist = DetectArtist;
            pDetectAudio = DetectAudio;
            pDetectTitle = DetectTitle;
        }

        /// <summary>
        /// These are the settings for StartMultiFolderScan, which creates one engine per key of
        /// MultipleFolders, and all of those engines share ExcludeFolder.
        /// </summary>
        internal MP3Scanner(System.Collections.Hashtable MultipleFolders, System.Collections.Hashtable ExcludeFolder, bool RecursiveFolder, scrMain MainFormInstance, bool DetectArtist, bool DetectTitle, bool DetectAlbum, bool DetectAudio)
            : this()
        {
            pHashMultipleFolders = MultipleFolders;
            pHashExcludedFolders = ExcludeFolder;
            pRecursiveFolder = RecursiveFolder;
            pMainForm = MainFormInstance;
            pDetectAlbum = DetectAlbum;
            pDetectArtist = DetectArtist;
            pDetectAudio = DetectAudio;
            pDetectTitle = DetectTitle;
        }

        /// <summary>
        /// Runs the whole scan synchronously on the calling thread and returns only when ScanFolder
        /// has finished.
        /// </summary>
        internal void ScanSingleFolder()
        {
            try
            {
                // A null exclusion table is replaced with an empty one before it is passed on.
                if (pHashExcludedFolders == null)
                {
                    pHashExcludedFolders = new Hashtable();
                }
                // A new engine is created on each call, so every call starts with empty lists and
                // never matches files from an earlier call.
                MP3Scanner.ScannerEngine sc = new ScannerEngine(pSingleFolderToScan, pRecursiveFolder, pMainForm, pDetectArtist, pDetectTitle, pDetectAlbum, pDetectAudio, pHashExcludedFolders);
                sc.ScanFolder();
            }
            catch (System.Exception ex)
            {
                // The log call has its own try so that a form that has already closed cannot make
                // this method throw.
                try
                {
                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Starts every folder scan at once and returns without waiting for any of them. Results
        /// from all the threads reach the form through Invoke, which runs them one at a time on the
        /// form's thread.
        /// </summary>
        internal void StartMultiFolderScan()
        {
            try
            {
                // If MultipleFolders is null or one of its keys is not a string, the exception
                // ends the loop and is logged, and any threads already started keep running.
                foreach (string strKey in pHashMultipleFolders.Keys)
                {
                    MP3Scanner.ScannerEngine sc = new ScannerEngine(strKey, pRecursiveFolder, pMainForm, pDetectArtist, pDetectTitle, pDetectAlbum, pDetectAudio, pHashExcludedFolders);
                    // Each thread gets its own engine, reader and lists. These threads are not
                    // background threads, so they keep the process alive until their scans end.
                    System.Threading.Thread th = new Thread(sc.ScanFolder);
                    th.Start();
                    // Each thread is recorded after Start, and the Stop, Pause and Resume methods
                    // act on every thread in this list.
                    pArrayMultiThreads.Add(th);
                }
            }
            catch (System.Exception ex)
            {
                try
                {
                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Aborts each recorded thread in turn. The abort is raised inside the scan thread as a
        /// ThreadAbortException, which the catch (Exception) blocks of ScanFolder also receive.
        /// </summary>
        internal void StopMultiFolderScan()
        {
            foreach (System.Threading.Thread th in pArrayMultiThreads)
            {
                try
                {
                    th.Abort();
                }
                catch (System.Exception exError)
                {
                    // Unlike in the scan methods, this log call has no guard. If Invoke fails, the
                    // exception leaves the loop, and the remaining threads are not reached.
                    pMainForm.Invoke(pMainForm.delLogError, exError.Message);
                }
            }
        }

        /// <summary>
        /// Suspend throws ThreadStateException for a thread that is not running, such as one whose
        /// scan has ended. That exception is logged, and the loop moves on to the next thread.
        /// </summary>
        internal void PauseMultiFolderScan()
        {
            foreach (System.Threading.Thread th in pArrayMultiThreads)
            {
                try
                {
                    th.Suspend();
                }
                catch (System.Exception exError)
                {
                    pMainForm.Invoke(pMainForm.delLogError, exError.Message);
                }
            }
        }

        /// <summary>
        /// Resume throws ThreadStateException for a thread that is not suspended, so calling it
        /// without an earlier pause logs one error for each such thread.
        /// </summary>
        internal void ResumeMultiFolderScan()
        {
            foreach (System.Threading.Thread th in pArrayMultiThreads)
            {
                try
                {
                    th.Resume();
                }
                catch (System.Exception exError)
                {
                    pMainForm.Invoke(pMainForm.delLogError, exError.Message);
                }
            }
        }

        /// <summary>
        /// Records the chosen tags and the audio MD5 of every MP3 of the source, then reports each
        /// target MP3 that matches one: the source, the target and the matching tag.
        /// </summary>
        internal void CompareFolders()
        {
            try
            {
                // The same depth is used for the source folder and for every target folder.
                SearchOption option = pRecursiveFolder ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                // All source files are read before any target, so every target file is compared
                // with the whole set of source files.
                foreach (string source in Directory.GetFiles(pSourceFolder, "*.mp3", option))
                {
                    try
                    {
                        // Each chosen tag of a source file is added without a duplicate check, so
                        // two source files with the same value are both kept. The lookup below
                        // then reports the one whose path sorts first.
                        foreach (DictionaryEntry tag in ReadChosenTags(source))
                        {
                            TagList((string)tag.Key).Add(source, tag.Value);
                        }
                    }
                    catch (Exception exi)
                    {
                        // A source file that cannot be read is logged and left out, and the
                        // remaining source files are still recorded.
                        pMainForm.Invoke(pMainForm.delLogError, "Error: " + exi.Message);
                    }
                }
                // Targets are only looked up and never added, so two target files that match each
                // other but no source file are not reported.
                foreach (string folder in pHashTargetFolders.Keys)
                {
                    // If a target folder cannot be listed, the exception goes to the outermost
                    // catch. The remaining targets are then skipped and delResetBtn is not sent.
                    foreach (string target in Directory.GetFiles(folder, "*.mp3", option))
                    {
                        try
                        {
                            // The tags come out in key order (Album, Artist, Audio, Title), so a
                            // target that matches on all four adds its rows in that order.
                            foreach (DictionaryEntry tag in ReadChosenTags(target))
                            {
                                SortedList list = TagList((string)tag.Key);
                                // Example: source a.mp3 with artist "abc" gives pslArtist[a.mp3] =
                                // "abc". Target t.mp3 with artist "ABC" lowercases to "abc" and
                                // finds a.mp3's index, so the row reads (a.mp3, t.mp3, Artist).
                                int ind = list.IndexOfValue(tag.Value);
                                if (ind >= 0)
                                {
                                    System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
                                    lvi.Text = list.GetKey(ind).ToString();
                                    lvi.SubItems.Add(target);
                                    lvi.SubItems.Add((string)tag.Key);
                                    // These are the same three updates that ReportResult makes,
                                    // called directly here because this method is outside
                                    // ScannerEngine. The size passed is the target file's.
                                    pMainForm.Invoke(pMainForm.delShowStat);
                                    pMainForm.Invoke(pMainForm.delShowDuplicateSize, new FileInfo(target).Length);
                                    pMainForm.Invoke(pMainForm.delAddItem, lvi);
                                }
                            }
                        }
                        catch (Exception exi)
                        {
                            pMainForm.Invoke(pMainForm.delLogError, "Error: " + exi.Message);
                        }
                    }
                }
                // This is sent only when the source folder and every target folder could be
                // listed.
                pMainForm.Invoke(pMainForm.delResetBtn);
            }
            catch (System.Exception ex)
            {
                // This catch also receives a failing Invoke from the inner catches; the log
                // attempt is guarded so that nothing escapes from here.
                try
                {
                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The chosen tags of one MP3 file, by the name that the third column shows: the ID3v1
        /// album, artist and title that are not empty, lowercased as ScannerEngine keeps them,
        /// and the MD5 of the audio with the tags left out.
        /// </summary>
        private SortedList ReadChosenTags(string file)
        {
            // The list is keyed by field name, so enumerating it gives the fields sorted by name,
            // not in the order they were added.
            SortedList tags = new SortedList();
            // This uses the outer class's single reader, so calls must run one after another,
            // which is how CompareFolders makes them.
            MP3Audio.FileLocation = file;
            Audio.MP3.ID3Tag tag = MP3Audio.ID3v1();
            MP3Audio.ID3v2();
            // Without an ID3v1 tag only the audio hash can be returned. With no tag and audio
            // detection off, the list comes back empty and the file matches nothing.
            if (MP3Audio.HasID3V1)
            {
                AddTag(tags, pDetectAlbum, "Album", tag.Album);
                AddTag(tags, pDetectArtist, "Artist", tag.Artist);
                AddTag(tags, pDetectTitle, "Title", tag.Title);
            }
            if (pDetectAudio)
            {
                byte[] audio = MP3Audio.GetAudioData();
                // A null audio buffer adds no Audio entry, so the file takes no part in the audio
                // comparison.
                if (audio != null)
                {
                    // The value is the hash string from CRCCheck.GetMD5, and it is later compared
                    // as plain text.
                    tags.Add("Audio", CRCCheck.GetMD5(audio));
                }
            }
            return tags;
        }

        /// <summary>
        /// Adds the field only when it is chosen and holds something besides NUL bytes and spaces.
        /// The stored value is the whole decoded array, lowercased with its padding kept, the same
        /// form ScannerEngine stores, so both code paths compare values alike.
        /// </summary>
        private static void AddTag(SortedList tags, bool chosen, string name, byte[] value)
        {
            if (chosen && System.Text.Encoding.ASCII.GetString(value).Replace("\0", "").Trim().Length != 0)
            {
                tags.Add(name, System.Text.Encoding.ASCII.GetString(value).ToLower());
            }
        }

        /// <summary>
        /// Maps a field name to the list that holds it; any name other than Album, Artist or Title,
        /// including Audio, gets the hash list.
        /// </summary>
        private SortedList TagList(string name)
        {
            switch (name)
            {
                case "Album":
                    return pslAlbum;
                case "Artist":
                    return pslArtist;
                case "Title":
                    return pslTitle;
                default:
                    return pslAudioCheckSum;
            }
        }
        #endregion
    }
}
