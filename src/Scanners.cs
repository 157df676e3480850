/*
 * Finds duplicate files in two modes: within one folder tree, or between a source tree and a set
 * of target folders. A subclass constructor fills the shared protected fields, SetFilters may add
 * date and size filters, and Start runs either GetSameFile or CompareFolders. Both keep candidates
 * in SortedLists keyed by path, with the file's size or lowercased name as the value, and hand
 * candidate pairs to a FastScanController. The controller's results come back through
 * fastScan_SameFileSizeDetectedEvent. ListedBefore keeps a scanned path from being handled twice
 * in one scan, and every message to the main form is sent through its Invoke.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;

namespace DuplicateLandeza
{
    /// <summary>
    /// Base class for both scan modes. It holds the settings a subclass constructor stores and
    /// SetFilters adds, and it holds the two scan routines that Start overrides call.
    /// </summary>
    internal class Scanners
    {
        #region private variable
             /// <summary>
             /// Counts the duplicates reported with no error message. Nothing shown resets it, so
             /// it keeps counting across scans of the same instance.
             /// </summary>
             private Int32 scanCount = 0;
             /// <summary>
             /// Reset at the start of each scan. It then adds every path that GetFiles returns,
             /// including repeats that ListedBefore later drops.
             /// </summary>
             private Int32 pTotalFiles = 0;
             /// <summary>
             /// Paths already handled in the current scan. Each scan method creates a new table
             /// before its first call to ListedBefore.
             /// </summary>
             private Hashtable pHtListedFiles;
        #endregion
        #region protected variable

        /// <summary>
        /// Form that receives every statistic, listed item, error message and the final reset,
        /// always through its Invoke.
        /// </summary>
        protected scrMain                 pMainForm;
        protected string                  pFolderToScan;
        protected string                  pSourceFolder;
        /// <summary>
        /// Size pairs files by byte length and Name pairs them by lowercased file name. The lookups
        /// in this class handle only these two values.
        /// </summary>
        protected Program.ScanType        pScanType;
        protected bool                    pRecursive;
        /// <summary>
        /// When set, GetSameFile opens .zip files and compares their entries instead of treating
        /// each archive as one file.
        /// </summary>
        protected bool                    pScanInCompress;
        /// <summary>
        /// The values are search patterns handed to Directory.GetFiles, and each pattern is
        /// searched on its own.
        /// </summary>
        protected Hashtable               pFileExtensions;
        /// <summary>
        /// Keys are lowercased full folder paths, matched exactly. Only GetSameFile reads this
        /// table.
        /// </summary>
        protected Hashtable               pExcludeFolder;
        /// <summary>
        /// Target folder paths. CompareFolders compares the files of each one with the source
        /// files.
        /// </summary>
        protected ArrayList               aryTargetFolder;
        protected bool                    UseDateFilter;
        /// <summary>
        /// Which timestamp the date filter reads: 0 is the last write time, 1 the creation time and
        /// 2 the last access time.
        /// </summary>
        protected int                     FilterDateType;
        /// <summary>
        /// 0 means the same day, 1 later than From, 2 earlier than From, and 3 between From and To
        /// with both ends included.
        /// </summary>
        protected int                     FilterDateRange;
        /// <summary>
        /// Kept as text and parsed with DateTime.Parse each time a file is checked, not once per
        /// scan.
        /// </summary>
        protected string                  FilterDateFrom;
        protected string                  FilterDateTo;
        protected bool                    UseSizeFilter;
        /// <summary>
        /// 0 means greater than, 1 less than, 2 equal, 3 not equal, and 4 between From and To with
        /// both ends included.
        /// </summary>
        protected int                     FilterSizeType;
        /// <summary>
        /// Held in bytes, because SetFilters multiplies the configured value by 1024.
        /// </summary>
        protected long                    FilterSizeFrom;
        protected long                    FilterSizeTo;
        /// <summary>
        /// Wildcard patterns matched against bare file names. A null table turns the type test off.
        /// </summary>
        protected Hashtable               pExcludeFileTypes;
        #endregion

        /// <summary>
        /// Leaves every field at its default value. The subclass constructors fill in the ones
        /// their scan needs.
        /// </summary>
        internal Scanners()
        {

        }
        /// <summary>
        /// Receives each result that FastScanController raises, through the subscription made in
        /// both scan methods. An empty ErrorMsg is handled as a found duplicate: the count rises,
        /// then the form updates its statistics, adds FileLength to the duplicate size and lists
        /// the item, in that order. Any other message is only logged. Control.Invoke runs each
        /// delegate on the thread that owns the form and waits for it to finish, so the scan
        /// continues only after the form has taken the update.
        /// </summary>
        protected void fastScan_SameFileSizeDetectedEvent(string ErrorMsg, ListViewItem lvi, long FileLength)
        {
            if (ErrorMsg == string.Empty)
            {
                ErrorMsg = string.Empty;
                scanCount++;
                pMainForm.Invoke(pMainForm.delShowStat);
                pMainForm.Invoke(pMainForm.delShowDuplicateSize, FileLength);
                pMainForm.Invoke(pMainForm.delAddItem, lvi);
            }
            else
            {
                pMainForm.Invoke(pMainForm.delLogError, ErrorMsg);
            }
        }
        /// <summary>
        /// Filters and pairs one loose file for GetSameFile. The file must pass the size filter,
        /// the date filter and the excluded-type test. Its size or lowercased name is then looked
        /// up first among the stored loose files and, only if none has it, among the stored archive
        /// entries. Depending on where a match is found, the file is paired with loose files,
        /// checked against one archive entry, or stored as a new candidate. slTempZIPStorage is
        /// only read here.
        /// </summary>
        private void PerformNormalScan(ref SortedList slTempStorage, FileInfo fi, string File, FastScanController fastScan, SortedList slTempZIPStorage)
        {
            int intIndex = 0;
            int tempZipIndex = 0;
            // Both flags start false. A FilterSizeType outside 0 to 4, or a FilterDateRange
            // outside 0 to 3, therefore leaves its flag false, and every file is skipped while
            // that filter is on.
            bool  CheckDateOk = false;
            bool  CheckSizeOk = false;

            // Size filter
            if (UseSizeFilter)
            {
                // Example with a From of 10 KB, which is 10240 bytes: a file of exactly 10240
                // bytes fails Greater than and Less than, passes Equal, and fails Not Equal.
                long  TempSize = fi.Length;
                switch (FilterSizeType)
                {
                    case 0: // Greater than
                        if (TempSize > FilterSizeFrom)
                        {
                            CheckSizeOk = true;
                        }
                        break;
                    case 1: // less than
                        if (TempSize < FilterSizeFrom)
                        {
                            CheckSizeOk = true;
                        }

                        break;
                    case 2: // Equal
                        if (TempSize == FilterSizeFrom)
                        {
                            CheckSizeOk = true;
                        }

                        break;

                    case 3: // Not Equal
                        if (TempSize != FilterSizeFrom)
                        {
                            CheckSizeOk = true;
                        }
                        break;

                    case 4: // Fall between
                        // Both bounds are inclusive. With From 10240 and To 20480, files of 10240
                        // and of 20480 bytes pass and a file of 20481 bytes fails. If From is
                        // above To, no file passes.
                        if (TempSize >= FilterSizeFrom && TempSize <= FilterSizeTo)
                        {
                            CheckSizeOk = true;
                        }
                        break;
                }
            }
            else
            {
                // With the size filter off, every size passes, 0 bytes included.
                CheckSizeOk = true;
            }

                // Date filter
            if (UseDateFilter)
            {
                DateTime FilterDateFromValue = new DateTime();
                DateTime FilterDateToValue = new DateTime();

                // FilterDateFrom is parsed again for each file and is not guarded. If From does
                // not parse, every file throws out of this method into the caller's per-file
                // catch, which logs the message and moves on, so no file passes.
                FilterDateFromValue = DateTime.Parse(FilterDateFrom);
                try
                {
                     // A To that does not parse falls back to the current time. Only Fall between
                     // reads the To value.
                     FilterDateToValue = DateTime.Parse(FilterDateTo);
                }
                catch
                {
                     FilterDateToValue = DateTime.Now;
                }

                DateTime FileDateTime = new DateTime();

                // Any value other than 0, 1 or 2 leaves FileDateTime at DateTime.MinValue, the
                // value that new DateTime() gives. FileInfo returns these times in local time, and
                // they are compared with the parsed values as they stand.
                if (FilterDateType == 0)
                {
                    FileDateTime = fi.LastWriteTime;
                }
                else if (FilterDateType == 1)
                {
                    FileDateTime = fi.CreationTime;
                }
                else if (FilterDateType == 2)
                {
                    FileDateTime = fi.LastAccessTime;
                }

                switch (FilterDateRange)
                {
                    case 0: // equal to
                        // Only the calendar dates are compared: a file matches when its timestamp
                        // falls on the chosen day, at any time of that day.
                        if (FileDateTime.Date == FilterDateFromValue.Date)
                        {
                            CheckDateOk = true;
                        }
                        break;

                    case 1: // Greater
                        // Greater and Less compare full timestamps, time of day included. A From
                        // that names only a day parses to midnight at its start. Greater then
                        // keeps a file written at any moment of that day after midnight, while
                        // Less keeps only files from earlier days.
                        if (FileDateTime > FilterDateFromValue)
                        {
                            CheckDateOk = true;
                        }
                        break;

                    case 2: // Less
                        if (FileDateTime < FilterDateFromValue)
                        {
                            CheckDateOk = true;
                        }
                        break;

                    case 3: // Fall between
                        // A To with no time of day parses to midnight at the start of that day, so
                        // a file written later that same day falls outside the range.
                        if (FileDateTime >= FilterDateFromValue && FileDateTime <= FilterDateToValue)
                        {
                            CheckDateOk = true;
                        }
                        break;
                }
            }
            else
            {
                CheckDateOk = true;
            }
            
            // Types excluded in the Custom Scan Options are skipped like a file that fails a filter.
            bool CheckTypeOk = pExcludeFileTypes == null || !IsExcludedType(fi.Name);

            // A file that fails any test is neither paired nor stored, so no later file is ever
            // compared with it.
            if (CheckDateOk && CheckSizeOk && CheckTypeOk)
            {
                if (pScanType == Program.ScanType.Size)
                {
                    // IndexOfValue is a linear search that returns the first matching value. Each
                    // lookup therefore costs time proportional to the number of stored candidates.
                    // The stored paths with that size or name are then tried in sorted order.
                    intIndex = slTempStorage.IndexOfValue(fi.Length);
                    // Archive entries are searched only when no loose file has the value, so a
                    // loose match always wins over an entry match. After a loose match
                    // tempZipIndex keeps its 0, but the branch that reads it is not reached.
                    if (intIndex < 0)
                    {
                        tempZipIndex = slTempZIPStorage.IndexOfValue(fi.Length);
                    }
                }
                else if (pScanType == Program.ScanType.Name)
                {
                    // Name mode compares only the lowercased file name, without its folder.
                    // "A.TXT" in one folder and "a.txt" in another therefore get the same value.
                    intIndex = slTempStorage.IndexOfValue(fi.Name.ToLower());
                    if (intIndex < 0)
                    {
                        tempZipIndex = slTempZIPStorage.IndexOfValue(fi.Name.ToLower());
                    }
                }

                if (intIndex >= 0)
                {
                    // A file that matches none of the stored files of its size or name is stored
                    // too, so that later files are compared with it as well.
                    if (!PairWithStored(slTempStorage, intIndex, File, fastScan))
                    {
                        // The new path is stored with the value object already at intIndex. That
                        // object equals the file's own size or lowered name, because IndexOfValue
                        // matched it.
                        slTempStorage.Add(File, slTempStorage.GetByIndex(intIndex));
                    }
                }
                else if(tempZipIndex >= 0)
                {
                    // Only the first entry with the value, by key order, is checked. Other entries
                    // with the same size or name are not tried. The key has the form "archive
                    // path:entry name".
                    string  KeyName = slTempZIPStorage.GetKey(tempZipIndex).ToString();
                    uint    ZIPcrc = CRCCheck.GetZIPEntryCRC(KeyName);
                    uint    FastCRC = CRCCheck.GetFastCRC(File);
                    // In this branch the loose file is not stored. A later loose file with the
                    // same value is therefore matched against the archive entry again, not against
                    // this file.
                    fastScan.CheckForDuplicate(File, "ZIP->" + KeyName, FastCRC, ZIPcrc, false, fi.Length);
                }
                else
                {
                    if (pScanType == Program.ScanType.Size)
                    {
                        // The path is stored as the key and the size or lowered name as the value.
                        // Each file is scanned once, so its path is added once.
                        slTempStorage.Add(File, fi.Length);
                    }
                    else if (pScanType == Program.ScanType.Name)
                    {
                        slTempStorage.Add(File, fi.Name.ToLower());
                    }
                }
            }
        }

        /// <summary>
        /// This method scans pFolderToScan once for each pattern in pFileExtensions. A file seen
        /// with a given size or name becomes a candidate unless it duplicates one, and later files
        /// are checked against the candidates. Loose files are kept in slTemp and archive entries in slZIPTemp, with each
        /// entry's CRC in slZIPTempTracking. When pRecursive is set, the scan covers the root, then
        /// each top-level subfolder, then all of that subfolder's descendants.
        /// </summary>
        protected void GetSameFile()
        {
            
            
            int scanFolders = 0;
            pTotalFiles = 0;
            // Each call of GetSameFile starts with an empty listed set and zero files counted.
            // Every path returned by any pattern goes through this set.
            pHtListedFiles = new Hashtable();
            // slTemp maps loose file paths to size or lowercased name. slZIPTemp uses "archive
            // path:entry name" keys with the same kind of value, and slZIPTempTracking keeps each
            // entry's CRC under the same key. Tracking is written first, so any key found in
            // slZIPTemp is also in slZIPTempTracking.
            SortedList slTemp = new SortedList();
            SortedList slZIPTemp = new SortedList();
            SortedList slZIPTempTracking = new SortedList();
            FileInfo fi;
            FastScanController fastScan = new FastScanController();
            // Every duplicate or error the controller reports comes back through
            // fastScan_SameFileSizeDetectedEvent. Each scan makes its own controller and
            // subscription.
            fastScan.SameFileSizeDetectedEvent += new FastScanController.SameFileSizeDetectedDelegate(fastScan_SameFileSizeDetectedEvent);
            
            
            
            try
            {
                if (pRecursive)
                {
                    try
                    {
                        //Scan root folder
                        string[] arrFolders = Directory.GetDirectories(pFolderToScan, "*.*", SearchOption.TopDirectoryOnly);

                        scanFolders = arrFolders.Length;
                        // Hashtable values come out in no defined order, so the patterns may be
                        // searched in a different order from the one in which they were added.
                        // When two patterns match a file, the first pattern that returns it
                        // decides where it is handled.
                        IEnumerator etr = pFileExtensions.Values.GetEnumerator();
                        while (etr.MoveNext())
                        {

                            string FileExtType = (string)etr.Current;
                            // Each extension pattern is searched separately. A file that matches
                            // two patterns is returned twice, and scanned only the first time.
                            string[] arrFiles = Directory.GetFiles(pFolderToScan, FileExtType, SearchOption.TopDirectoryOnly);

                            // A file matched by two patterns is counted twice here, because
                            // repeats are dropped only after this step.
                            pTotalFiles = pTotalFiles + arrFiles.Length;

                            foreach (string File in arrFiles)
                            {
                                if (ListedBefore(File))
                                {
                                    continue;
                                }

                                try
                                {
                                    fi = new FileInfo(File);
                                    // The extension is compared in lower case, so "Backup.ZIP" is
                                    // also opened as an archive.
                                    if (fi.Extension.ToString().ToLower() == ".zip")
                                    {
                                        // With pScanInCompress off, an archive is an ordinary
                                        // file: it is filtered, paired and stored like any other.
                                        // With it on, the archive itself is never stored or
                                        // paired, only its entries. The date, size and type
                                        // filters are not applied to the entries.
                                        if (pScanInCompress)
                                        {
                                            try
                                            {
                                                // ZipInputStream reads the entries in order from the
                                                // stream. Size and Crc come from the local headers,
                                                // so an archive that stores them only after the data
                                                // can give -1 or 0 here. The archive is closed when
                                                // its entries are read or reading fails.
                                                ZipEntry ent;
                                                using (ZipInputStream z = new ZipInputStream(System.IO.File.OpenRead(File)))
                                                while ((ent = z.GetNextEntry()) != null)
                                                {
                                                    try
                                                    {
                                                        bool isDir = ent.IsDirectory;
                                                        long entrySize = ent.Size;
                                                        long entryCrc = ent.Crc;
                                                        // The entry name is lowercased and split on "/", the
                                                        // separator that ZIP entry names use. The last piece
                                                        // is the bare file name: "Docs/Report.TXT" gives
                                                        // "report.txt", and a name without "/" gives itself.
                                                        string[] arrFileName = Regex.Split(ent.Name.ToLower(), "/");
                                                        string entryFileName = arrFileName[(arrFileName.Length - 1)].ToString();
                                                        int DedupeIndex = 0;
                                                        int SizeIndex = 0;
                                                        // Folder entries carry no data and are skipped.
                                                        if (!isDir)
                                                        {
                                                            if (pScanType == Program.ScanType.Size)
                                                            {

                                                                // ZipEntry.Size is the uncompressed length, so it
                                                                // can equal the Length of a loose file with the same
                                                                // content.
                                                                DedupeIndex = slTemp.IndexOfValue(entrySize);
                                                                if (DedupeIndex < 0)
                                                                {
                                                                    SizeIndex = slZIPTemp.IndexOfValue(entrySize);
                                                                }
                                                            }
                                                            else if (pScanType == Program.ScanType.Name)
                                                            {
                                                                DedupeIndex = slTemp.IndexOfValue(entryFileName);
                                                                if (DedupeIndex < 0)
                                                                {
                                                                    SizeIndex = slZIPTemp.IndexOfValue(entryFileName);
                                                                }
                                                            }

                                                            if (DedupeIndex >= 0)
                                                            {
                                                                string toBeDuplicated = slTemp.GetKey(DedupeIndex).ToString();
                                                                // Only the first loose file with the value is
                                                                // checked, and its fast CRC is computed again for
                                                                // each entry that reaches this step. Whether it
                                                                // matches or not, the entry is not stored, so no
                                                                // later entry or file is compared with it.
                                                                uint FirstCRC = CRCCheck.GetFastCRC(toBeDuplicated);
                                                                
                                                                // The uint is widened to long for this comparison,
                                                                // so an entry whose Crc is -1 never matches.
                                                                if (entryCrc == FirstCRC)
                                                                {
                                                                    // The entry is reported as a duplicate of the loose
                                                                    // file directly, without the CheckForDuplicate call
                                                                    // used for the other pairs.
                                                                    fastScan.PlaceDuplicateEntry(toBeDuplicated, "ZIP->" + File + ":" + ent.Name);
                                                                }
                                                            }
                                                            else if (SizeIndex >= 0)
                                                            {
                                                                // The first stored entry with the value, by key
                                                                // order, is the one compared. Its CRC is read back
                                                                // from slZIPTempTracking under the same key.
                                                                string tempOriginal = slZIPTemp.GetKey(SizeIndex).ToString();
                                                                int TrackingIndex;
                                                                uint ZIPfirstCRC;
                                                                TrackingIndex = slZIPTempTracking.IndexOfKey(tempOriginal);
                                                                // The tracked CRC was stored as a boxed long and is
                                                                // converted back through its text. A stored -1 makes
                                                                // uint.Parse throw an OverflowException, which the
                                                                // per-entry catch swallows, so this entry is
                                                                // skipped.
                                                                ZIPfirstCRC = uint.Parse(slZIPTempTracking.GetByIndex(TrackingIndex).ToString());
                                                                if ((ZIPfirstCRC == entryCrc))
                                                                {
                                                                    // Both CRC arguments are the tracked value, which
                                                                    // has just been found equal to this entry's CRC. The
                                                                    // second label holds only the bare entry name, while
                                                                    // the stored keys hold the full entry path.
                                                                    fastScan.CheckForDuplicate("ZIP->" + tempOriginal, "ZIP->" + File + ":" + entryFileName, ZIPfirstCRC, ZIPfirstCRC, false, entrySize);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // An entry with the same name as an earlier entry in
                                                                // the same archive gives the same key. The Add then
                                                                // throws, the per-entry catch swallows it, and the
                                                                // entry is neither tracked nor stored.
                                                                slZIPTempTracking.Add(File + ":" + ent.Name, entryCrc);
                                                                if (pScanType == Program.ScanType.Size)
                                                                {
                                                                    slZIPTemp.Add(File + ":" + ent.Name, entrySize);
                                                                }
                                                                else if (pScanType == Program.ScanType.Name)
                                                                {
                                                                    slZIPTemp.Add(File + ":" + ent.Name, entryFileName);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Ignoring invalid zip entries...
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                // If the archive cannot be opened or read, its
                                                // remaining entries are skipped and the message is
                                                // logged. Entries already read keep their effect on
                                                // the three lists.
                                                pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                        }
                                    }
                                    else
                                    {
                                        PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception from FileInfo or PerformNormalScan, such as a
                                    // From date that does not parse, is logged, and the scan goes
                                    // on with the next path.
                                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                }
                            }
                        }


                        //Scan other folder path
                        foreach (string Folder in arrFolders)
                        {

                            try
                            {
                                // Substring(3) drops the first three characters, which for a
                                // folder directly under a drive root such as "C:\" leaves just its
                                // name. "C:\RECYCLER" gives "recycler" and is skipped. Under a
                                // deeper root, "D:\data\recycler" gives "data\recycler" and is
                                // scanned. The exclusion test needs the lowercased full path.
                                if ((Folder.Substring(3).ToLower() != "recycler" && Folder.Substring(3).ToLower() != "system volume information") && !pExcludeFolder.Contains(Folder.ToLower()))
                                {
                                    IEnumerator e = pFileExtensions.Values.GetEnumerator();
                                    while (e.MoveNext())
                                    {

                                        string FileExtType = (string)e.Current;
                                        // Without a SearchOption, GetFiles lists only the files
                                        // directly in Folder. Its descendants are handled further
                                        // down.
                                        string[] arrFiles = Directory.GetFiles(Folder, FileExtType);
                                        pTotalFiles = pTotalFiles + arrFiles.Length;

                                        foreach (string File in arrFiles)
                                        {
                                            if (ListedBefore(File))
                                            {
                                                continue;
                                            }


                                            try
                                            {
                                                fi = new FileInfo(File);
                                                // A file of a top-level folder is handled exactly
                                                // like a file of the root. It uses the same slTemp,
                                                // slZIPTemp and slZIPTempTracking, so duplicates are
                                                // found across all levels.
                                                if (fi.Extension.ToLower() == ".zip")
                                                {
                                                    if (pScanInCompress)
                                                    {
                                                        try
                                                        {
                                                            ZipEntry ent;
                                                            using (ZipInputStream z = new ZipInputStream(System.IO.File.OpenRead(File)))
                                                            while ((ent = z.GetNextEntry()) != null)
                                                            {
                                                                try
                                                                {
                                                                    bool isDir = ent.IsDirectory;
                                                                    long entrySize = ent.Size;
                                                                    long entryCrc = ent.Crc;
                                                                    // Regex.Split here splits only on "/". A "\" inside
                                                                    // an entry name stays part of the file name.
                                                                    string[] arrFileName = Regex.Split(ent.Name.ToLower(), "/");
                                                                    string entryFileName = arrFileName[(arrFileName.Length - 1)].ToString();
                                                                    int DedupeIndex = 0;
                                                                    int SizeIndex = 0;
                                                                    if (!isDir)
                                                                    {
                                                                        if (pScanType == Program.ScanType.Size)
                                                                        {
                                                                            DedupeIndex = slTemp.IndexOfValue(entrySize);
                                                                            if (DedupeIndex < 0)
                                                                            {
                                                                                SizeIndex = slZIPTemp.IndexOfValue(entrySize);
                                                                            }
                                                                        }
                                                                        else if (pScanType == Program.ScanType.Name)
                                                                        {
                                                                            DedupeIndex = slTemp.IndexOfValue(entryFileName);
                                                                            if (DedupeIndex < 0)
                                                                            {
                                                                                SizeIndex = slZIPTemp.IndexOfValue(entryFileName);
                                                                            }
                                                                        }

                                                                        if (DedupeIndex >= 0)
                                                                        {
                                                                            string toBeDuplicated = slTemp.GetKey(DedupeIndex).ToString();
                                                                            uint FirstCRC = CRCCheck.GetFastCRC(toBeDuplicated);
                                                                            
                                                                            if (entryCrc == FirstCRC)
                                                                            {
                                                                                fastScan.PlaceDuplicateEntry(toBeDuplicated, "ZIP->" + File + ":" + ent.Name);
                                                                            }
                                                                        }
                                                                        else if (SizeIndex >= 0)
                                                                        {
                                                                            string tempOriginal = slZIPTemp.GetKey(SizeIndex).ToString();
                                                                            int TrackingIndex;
                                                                            uint ZIPfirstCRC;
                                                                            TrackingIndex = slZIPTempTracking.IndexOfKey(tempOriginal);
                                                                            ZIPfirstCRC = uint.Parse(slZIPTempTracking.GetByIndex(TrackingIndex).ToString());
                                                                            if ((ZIPfirstCRC == entryCrc))
                                                                            {
                                                                                fastScan.CheckForDuplicate("ZIP->" + tempOriginal, "ZIP->" + File + ":" + entryFileName, ZIPfirstCRC, ZIPfirstCRC, false, entrySize);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Tracking is written before slZIPTemp. If the key
                                                                            // is already taken, this Add throws first and
                                                                            // neither list changes.
                                                                            slZIPTempTracking.Add(File + ":" + ent.Name, entryCrc);

                                                                            if (pScanType == Program.ScanType.Size)
                                                                            {
                                                                                slZIPTemp.Add(File + ":" + ent.Name, entrySize);
                                                                            }
                                                                            else if (pScanType == Program.ScanType.Name)
                                                                            {
                                                                                slZIPTemp.Add(File + ":" + ent.Name, entryFileName);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // Ignoring invalid zip entries...
                                                                }
                                                            }
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                                            // The continue only moves on to the next path, just
                                                            // as the end of the loop body would.
                                                            continue;
                                                        }




                                                    }
                                                    else
                                                    {
                                                        PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                                    }


                                                }
                                                else
                                                {

                                                    PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                            }
                                        }
                                    }

                                    string[] arrSubFolders;

                                    // AllDirectories already returns every level beneath Folder,
                                    // so the loop below visits each descendant once without
                                    // recursing further. It skips the descendants that are
                                    // excluded or lie below an excluded folder.
                                    arrSubFolders = Directory.GetDirectories(Folder, "*.*", SearchOption.AllDirectories);
                                    scanFolders += arrSubFolders.Length; 

                                    
                                    foreach (string SubFolder in arrSubFolders)
                                    {
                                        // The walk uses pFolderToScan as its root, so SubFolder
                                        // and every folder above it, up to the top-level folder,
                                        // are tested against the exclusion list. Recycle-bin names
                                        // are not tested at this level.
                                        if (IsExcludedFolder(pExcludeFolder, pFolderToScan, SubFolder))
                                        {
                                            continue;
                                        }
                                        // If a descendant cannot be read, GetFiles throws. The
                                        // catch below logs the message and moves on to the next
                                        // descendant.
                                        try
                                        {
                                            IEnumerator etrSub = pFileExtensions.Values.GetEnumerator();
                                            while (etrSub.MoveNext())
                                            {
                                                string FileExtType = (string)etrSub.Current;
                                                string[] arrFiles = Directory.GetFiles(SubFolder, FileExtType);
                                                pTotalFiles = pTotalFiles + arrFiles.Length;

                                                foreach (string File in arrFiles)
                                                {
                                                    if (ListedBefore(File))
                                                    {
                                                        continue;
                                                    }


                                                    try
                                                    {
                                                        fi = new FileInfo(File);
                                                        // Files of the descendants go through the same
                                                        // archive and loose-file handling, feeding the same
                                                        // three lists.
                                                        if (fi.Extension.ToLower() == ".zip")
                                                        {
                                                            if (pScanInCompress)
                                                            {
                                                                try
                                                                {
                                                                    ZipEntry ent;
                                                                    using (ZipInputStream z = new ZipInputStream(System.IO.File.OpenRead(File)))
                                                                    while ((ent = z.GetNextEntry()) != null)
                                                                    {
                                                                        try
                                                                        {
                                                                            bool isDir = ent.IsDirectory;
                                                                            long entrySize = ent.Size;
                                                                            long entryCrc = ent.Crc;
                                                                            string[] arrFileName = Regex.Split(ent.Name.ToLower(), "/");
                                                                            string entryFileName = arrFileName[(arrFileName.Length - 1)].ToString();
                                                                            int DedupeIndex = 0;
                                                                            int SizeIndex = 0;
                                                                            if (!isDir)
                                                                            {
                                                                                if (pScanType == Program.ScanType.Size)
                                                                                {
                                                                                    DedupeIndex = slTemp.IndexOfValue(entrySize);
                                                                                    if (DedupeIndex < 0)
                                                                                    {
                                                                                        SizeIndex = slZIPTemp.IndexOfValue(entrySize);
                                                                                    }
                                                                                }
                                                                                else if (pScanType == Program.ScanType.Name)
                                                                                {
                                                                                    DedupeIndex = slTemp.IndexOfValue(entryFileName);
                                                                                    if (DedupeIndex < 0)
                                                                                    {
                                                                                        SizeIndex = slZIPTemp.IndexOfValue(entryFileName);
                                                                                    }
                                                                                }

                                                                                if (DedupeIndex >= 0)
                                                                                {
                                                                                    
                                                                                    string toBeDuplicated = slTemp.GetKey(DedupeIndex).ToString();
                                                                                    uint FirstCRC = CRCCheck.GetFastCRC(toBeDuplicated);
                                                                                    
                                                                                    if (entryCrc == FirstCRC)
                                                                                    {
                                                                                        // The entry is listed with its archive's path, so
                                                                                        // the user can tell which archive holds it.
                                                                                        fastScan.PlaceDuplicateEntry(toBeDuplicated, "ZIP->" + File + ":" + ent.Name);
                                                                                    }
                                                                                }
                                                                                else if (SizeIndex >= 0)
                                                                                {

                                                                                    string tempOriginal = slZIPTemp.GetKey(SizeIndex).ToString();
                                                                                    int TrackingIndex;
                                                                                    uint ZIPfirstCRC;
                                                                                    TrackingIndex = slZIPTempTracking.IndexOfKey(tempOriginal);
                                                                                    
                                                                                    // tempOriginal came from slZIPTemp, so IndexOfKey
                                                                                    // finds it in slZIPTempTracking: every key enters
                                                                                    // the tracking list before slZIPTemp.
                                                                                    ZIPfirstCRC = uint.Parse(slZIPTempTracking.GetByIndex(TrackingIndex).ToString());
                                                                                    if ((ZIPfirstCRC == entryCrc))
                                                                                    {
                                                                                        fastScan.CheckForDuplicate("ZIP->" + tempOriginal, "ZIP->" + File + ":" + entryFileName, ZIPfirstCRC, ZIPfirstCRC, false, entrySize);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    slZIPTempTracking.Add(File + ":" + ent.Name, entryCrc);
                                                                                    if (pScanType == Program.ScanType.Size)
                                                                                    {
                                                                                        slZIPTemp.Add(File + ":" + ent.Name, entrySize);
                                                                                    }
                                                                                    else if (pScanType == Program.ScanType.Name)
                                                                                    {
                                                                                        slZIPTemp.Add(File + ":" + ent.Name, entryFileName);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            // Ignoring invalid zip entries...
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                                                    continue;
                                                                }




                                                            }
                                                            else
                                                            {
                                                                PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                                        }

                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                                    }
                                                }
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                        }
                                    
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // If a top-level folder's files or descendants cannot be listed,
                                // the error is logged for that folder and the other top-level
                                // folders are still scanned.
                                pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                            }
                         }
                    }
                    catch (Exception ex)
                    {
                        // Reached when the root's folders or files cannot be listed. The rest of
                        // the recursive branch is then skipped, but delResetBtn below is still
                        // sent.
                        pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                    }
                }
                else
                {
                    // Without recursion, only the files directly in pFolderToScan are scanned.
                    // They get the same handling as the root's files above, archives included.
                    try
                    {
                        IEnumerator e = pFileExtensions.Values.GetEnumerator();
                        while (e.MoveNext())
                        {

                            string FileExtType = (string)e.Current;
                            string[] arrFiles = Directory.GetFiles(pFolderToScan, FileExtType, SearchOption.TopDirectoryOnly);
                            pTotalFiles = pTotalFiles + arrFiles.Length;

                            foreach (string File in arrFiles)
                            {
                                if (ListedBefore(File))
                                {
                                    continue;
                                }
                                try
                                {
                                    fi = new FileInfo(File);
                                    if (fi.Extension.ToLower() == ".zip")
                                    {
                                        if (pScanInCompress)
                                        {
                                            try
                                            {
                                                ZipEntry ent;
                                                using (ZipInputStream z = new ZipInputStream(System.IO.File.OpenRead(File)))
                                                while ((ent = z.GetNextEntry()) != null)
                                                {
                                                    try
                                                    {
                                                        bool isDir = ent.IsDirectory;
                                                        long entrySize = ent.Size;
                                                        long entryCrc = ent.Crc;
                                                        // The bare name from the last "/" piece is what Name
                                                        // mode compares, for entries as for loose files.
                                                        string[] arrFileName = Regex.Split(ent.Name.ToLower(), "/");
                                                        string entryFileName = arrFileName[(arrFileName.Length - 1)].ToString();
                                                        int DedupeIndex = 0;
                                                        int SizeIndex = 0;
                                                        if (!isDir)
                                                        {
                                                            if (pScanType == Program.ScanType.Size)
                                                            {
                                                                DedupeIndex = slTemp.IndexOfValue(entrySize);
                                                                if (DedupeIndex < 0)
                                                                {
                                                                    SizeIndex = slZIPTemp.IndexOfValue(entrySize);
                                                                }
                                                            }
                                                            else if (pScanType == Program.ScanType.Name)
                                                            {
                                                                DedupeIndex = slTemp.IndexOfValue(entryFileName);
                                                                if (DedupeIndex < 0)
                                                                {
                                                                    SizeIndex = slZIPTemp.IndexOfValue(entryFileName);
                                                                }
                                                            }

                                                            if (DedupeIndex >= 0)
                                                            {
                                                                string toBeDuplicated = slTemp.GetKey(DedupeIndex).ToString();
                                                                uint FirstCRC = CRCCheck.GetFastCRC(toBeDuplicated);
                                                                
                                                                if (entryCrc == FirstCRC)
                                                                {
                                                                    fastScan.PlaceDuplicateEntry(toBeDuplicated, "ZIP->" + File + ":" + ent.Name);
                                                                }
                                                            }
                                                            else if (SizeIndex >= 0)
                                                            {
                                                                string tempOriginal = slZIPTemp.GetKey(SizeIndex).ToString();
                                                                int TrackingIndex;
                                                                uint ZIPfirstCRC;
                                                                TrackingIndex = slZIPTempTracking.IndexOfKey(tempOriginal);
                                                                ZIPfirstCRC = uint.Parse(slZIPTempTracking.GetByIndex(TrackingIndex).ToString());
                                                                if ((ZIPfirstCRC == entryCrc))
                                                                {
                                                                    fastScan.CheckForDuplicate("ZIP->" + tempOriginal, "ZIP->" + File + ":" + entryFileName, ZIPfirstCRC, ZIPfirstCRC, false, entrySize);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                slZIPTempTracking.Add(File + ":" + ent.Name, entryCrc);
                                                                if (pScanType == Program.ScanType.Size)
                                                                {
                                                                    slZIPTemp.Add(File + ":" + ent.Name, entrySize);
                                                                }
                                                                else if (pScanType == Program.ScanType.Name)
                                                                {
                                                                    slZIPTemp.Add(File + ":" + ent.Name, entryFileName);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // Ignoring invalid zip entries...
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                        }


                                    }
                                    else
                                    {

                                        PerformNormalScan(ref slTemp, fi, File, fastScan, slZIPTemp);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // If the root cannot be listed, the message is logged and the scan ends
                        // with no file handled.
                        pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                    }

                }

                // Tells the form the scan has ended, after either branch finishes, including after
                // errors that its catches logged.
                pMainForm.Invoke(pMainForm.delResetBtn);
            }
            catch (Exception ex)
            {
                 // Only exceptions that escape the inner catches reach here. The message is logged
                 // and delResetBtn is not sent.
                 pMainForm.Invoke(pMainForm.delLogError, ex.Message);
            }
        }

        /// <summary>
        /// This method runs in two passes. First, every file under pSourceFolder is recorded in
        /// slTemp, keyed by its path. Then every file in each target folder is looked up
        /// by size or lowercased name. Files that fail in the source pass are dropped without being
        /// logged.
        /// </summary>
        protected void CompareFolders()
        {
            int scanFolders = 0;
            pTotalFiles = 0;
            // The source pass does not call ListedBefore, so only target paths ever enter this
            // set.
            pHtListedFiles = new Hashtable();

            // Holds only source files, mapping each path to its size or lowercased name. Target
            // files are looked up here but never added, so targets are compared with source files
            // and never with one another.
            SortedList slTemp = new SortedList();

            FileInfo fi;
            FastScanController fastScan = new FastScanController();
            fastScan.SameFileSizeDetectedEvent += new FastScanController.SameFileSizeDetectedDelegate(fastScan_SameFileSizeDetectedEvent);



            try
            {
                if (pRecursive)
                {

                    // Scan Root folder for source
                    IEnumerator e = pFileExtensions.Values.GetEnumerator();
                    while (e.MoveNext())
                    {

                        string FileExtType = (string)e.Current;
                        string[] arrFiles = Directory.GetFiles(pSourceFolder, FileExtType, SearchOption.TopDirectoryOnly);

                        foreach (string File in arrFiles)
                        {

                            try
                            {
                                fi = new FileInfo(File);
                                if (pScanType == Program.ScanType.Size)
                                {
                                    // No filters and no archive handling apply to sources. When
                                    // two patterns return the same path, the second Add throws on
                                    // the duplicate key and the empty catch drops it, so each
                                    // source path is stored once.
                                    slTemp.Add(File, fi.Length);
                                }
                                else if (pScanType == Program.ScanType.Name)
                                {
                                    slTemp.Add(File, fi.Name.ToLower());
                                }

                            }

                            catch (Exception ex)
                            {
                            }
                        }
                    }




                    //Scan other folder path
                    string[] arrFolders = Directory.GetDirectories(pSourceFolder, "*.*", SearchOption.TopDirectoryOnly);
                    foreach (string Folder in arrFolders)
                    {

                        try
                        {
                            // Only the recycle-bin names are tested. This method never reads
                            // pExcludeFolder.
                            if (Folder.Substring(3).ToLower() != "recycler" && Folder.Substring(3).ToLower() != "system volume information")
                            {

                                IEnumerator et = pFileExtensions.Values.GetEnumerator();
                                while (et.MoveNext())
                                {

                                    string FileExtType = (string)et.Current;
                                    string[] arrFiles = Directory.GetFiles(Folder, FileExtType);

                                    foreach (string File in arrFiles)
                                    {

                                        try
                                        {
                                            fi = new FileInfo(File);
                                            if (pScanType == Program.ScanType.Size)
                                            {
                                                slTemp.Add(File, fi.Length);
                                            }
                                            else if (pScanType == Program.ScanType.Name)
                                            {
                                                slTemp.Add(File, fi.Name.ToLower());
                                            }

                                        }

                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                }


                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        // The descendants are listed even when Folder itself was excluded above.
                        // The check inside the loop re-tests Folder rather than each descendant,
                        // so descendants are never excluded on their own. A folder whose
                        // descendants cannot be listed is logged and skipped.
                        string[] arrSubFolders;
                        try
                        {
                            arrSubFolders = Directory.GetDirectories(Folder, "*.*", SearchOption.AllDirectories);
                        }
                        catch (Exception ex)
                        {
                            pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                            continue;
                        }

                        foreach (string SubFolder in arrSubFolders)
                        {

                            try
                            {
                                if (Folder.Substring(3).ToLower() != "recycler" && Folder.Substring(3).ToLower() != "system volume information")
                                {

                                    IEnumerator et = pFileExtensions.Values.GetEnumerator();
                                    while (et.MoveNext())
                                    {

                                        string FileExtType = (string)et.Current;
                                        string[] arrFiles = Directory.GetFiles(SubFolder, FileExtType);

                                        foreach (string File in arrFiles)
                                        {

                                            try
                                            {
                                                fi = new FileInfo(File);
                                                if (pScanType == Program.ScanType.Size)
                                                {
                                                    slTemp.Add(File, fi.Length);
                                                }
                                                else if (pScanType == Program.ScanType.Name)
                                                {
                                                    slTemp.Add(File, fi.Name.ToLower());
                                                }

                                            }

                                            catch (Exception ex)
                                            {
                                            }
                                        }
                                    }


                                }
                            }
                            catch (Exception ex)
                            {
                            }

                        }
                    }
                }
                else
                {
                    // Without recursion, only the files directly in pSourceFolder become sources.
                    try
                    {
                        IEnumerator e = pFileExtensions.Values.GetEnumerator();
                        while (e.MoveNext())
                        {

                            string FileExtType = (string)e.Current;
                            string[] arrFiles = Directory.GetFiles(pSourceFolder, FileExtType, SearchOption.TopDirectoryOnly);

                            // Source files are added to pTotalFiles only in this non-recursive
                            // pass. The recursive source pass does not count them.
                            pTotalFiles = pTotalFiles + arrFiles.Length;

                            foreach (string File in arrFiles)
                            {

                                try
                                {
                                    fi = new FileInfo(File);
                                    if (pScanType == Program.ScanType.Size)
                                    {
                                        slTemp.Add(File, fi.Length);
                                    }
                                    else if (pScanType == Program.ScanType.Name)
                                    {
                                        slTemp.Add(File, fi.Name.ToLower());
                                    }

                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // If building the source list fails outside the per-folder catches, the error is
                // logged and the scan ends with no target folder compared.
                pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                pMainForm.Invoke(pMainForm.delResetBtn);
                return;
            }

            try
            {
                if (pRecursive)
                {
                    //scan target ;ppath
                    try
                    {
                        // Each target folder is scanned in turn against the same source list.
                        // pHtListedFiles is shared by all targets, so a file reached through two
                        // overlapping target folders is compared once.
                        IEnumerator et = aryTargetFolder.GetEnumerator();
                        while (et.MoveNext())
                        {
                            string etTemp = (string)et.Current;
                            string[] arrFolders;
                            int FoundIndex = 0;
                            // This listing is outside the per-file catches. If it throws, the
                            // catch at the end of the recursive branch logs the message and the
                            // remaining targets are not scanned.
                            arrFolders = Directory.GetDirectories(etTemp, "*.*", SearchOption.TopDirectoryOnly);
                            scanFolders = arrFolders.Length;
                            

                            IEnumerator et2 = pFileExtensions.Values.GetEnumerator();
                            while (et2.MoveNext())
                            {

                                string FileExtType = (string)et2.Current;
                                string[] arrFiles = Directory.GetFiles(etTemp, FileExtType, SearchOption.TopDirectoryOnly);

                                pTotalFiles = pTotalFiles + arrFiles.Length;

                                foreach (string File in arrFiles)
                                {
                                    if (ListedBefore(File))
                                    {
                                        continue;
                                    }

                                    // Errors on a single target file are dropped without being
                                    // logged, and the next file is tried.
                                    try
                                    {
                                        fi = new FileInfo(File);
                                        FoundIndex = 0;
                                        if (pScanType == Program.ScanType.Size)
                                        {
                                            // Archives are not opened in this mode. Targets are
                                            // matched only against loose source files, each one
                                            // with that value in turn.
                                            FoundIndex = slTemp.IndexOfValue(fi.Length);
                                        }
                                        else if (pScanType == Program.ScanType.Name)
                                        {
                                            FoundIndex = slTemp.IndexOfValue(fi.Name.ToLower());
                                        }

                                        // IndexOfValue gives the first source with the value.
                                        // PairWithStored then checks that source and every later
                                        // source with the same value until one has the same
                                        // content.
                                        if (FoundIndex >= 0)
                                        {
                                            // The result is not used. A target file is paired with
                                            // at most one source and is never stored.
                                            PairWithStored(slTemp, FoundIndex, File, fastScan);
                                        }


                                    }
                                    catch (Exception ex)
                                    {
                                        //do nothing
                                    }
                                }
                            }






                            foreach (string Folder in arrFolders)
                            {

                                try
                                {
                                    // As in the source pass, only recycle-bin folders directly
                                    // under a drive root are skipped. No exclusion list applies
                                    // here.
                                    if (Folder.Substring(3).ToLower() != "recycler" && Folder.Substring(3).ToLower() != "system volume information")
                                    {
                                        IEnumerator e2 = pFileExtensions.Values.GetEnumerator();
                                        while (e2.MoveNext())
                                        {

                                            string FileExtType = (string)e2.Current;
                                            string[] arrFiles = Directory.GetFiles(Folder, FileExtType);
                                            pTotalFiles = pTotalFiles + arrFiles.Length;

                                            foreach (string File in arrFiles)
                                            {
                                                if (ListedBefore(File))
                                                {
                                                    continue;
                                                }


                                                try
                                                {
                                                    fi = new FileInfo(File);
                                                    FoundIndex = 0;
                                                    if (pScanType == Program.ScanType.Size)
                                                    {
                                                        FoundIndex = slTemp.IndexOfValue(fi.Length);
                                                    }
                                                    else if (pScanType == Program.ScanType.Name)
                                                    {
                                                        FoundIndex = slTemp.IndexOfValue(fi.Name.ToLower());
                                                    }

                                                    if (FoundIndex >= 0)
                                                    {
                                                        PairWithStored(slTemp, FoundIndex, File, fastScan);
                                                    }
                                                }
                                                catch
                                                {
                                                    //do nothing
                                                }
                                            }

                                        }




                                        // Unlike the source pass, this listing sits inside the
                                        // name test, so the descendants of a skipped folder are
                                        // not scanned as targets. If the listing fails, the
                                        // message is logged and the next top-level folder is
                                        // tried.
                                        string[] arrSubFolders = Directory.GetDirectories(Folder, "*.*", SearchOption.AllDirectories);

                                        scanFolders = scanFolders + arrSubFolders.Length;
                                       

                                        foreach (string SubFolder in arrSubFolders)
                                        {

                                            // An unreadable descendant is logged and skipped, and
                                            // the other descendants are still scanned.
                                            try
                                            {
                                                IEnumerator et3 = pFileExtensions.Values.GetEnumerator();
                                                while (et3.MoveNext())
                                                {

                                                    string FileExtType = (string)et3.Current;
                                                    string[] arrFiles = Directory.GetFiles(SubFolder, FileExtType);

                                                    pTotalFiles = pTotalFiles + arrFiles.Length;

                                                    foreach (string File in arrFiles)
                                                    {
                                                        if (ListedBefore(File))
                                                        {
                                                            continue;
                                                        }

                                                        try
                                                        {
                                                            fi = new FileInfo(File);
                                                            FoundIndex = 0;
                                                            if (pScanType == Program.ScanType.Size)
                                                            {
                                                                FoundIndex = slTemp.IndexOfValue(fi.Length);
                                                            }
                                                            else if (pScanType == Program.ScanType.Name)
                                                            {
                                                                FoundIndex = slTemp.IndexOfValue(fi.Name.ToLower());
                                                            }

                                                            if (FoundIndex >= 0)
                                                            {
                                                                PairWithStored(slTemp, FoundIndex, File, fastScan);
                                                            }

                                                        }
                                                        catch
                                                        {
                                                            //do nothing
                                                        }
                                                    }
                                                }


                                            }
                                            catch (Exception ex)
                                            {
                                                pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                            }

                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                         pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                    }







                }
                else
                {
                    //not recursive

                    try
                    {
                        // Without recursion, each target contributes only its own files. A target
                        // folder that cannot be listed makes GetFiles throw into the catch below,
                        // which logs the message and stops the remaining targets.
                        IEnumerator et = aryTargetFolder.GetEnumerator();
                        while (et.MoveNext())
                        {
                            string etTemp = (string)et.Current;
                            IEnumerator e2 = pFileExtensions.Values.GetEnumerator();
                            while (e2.MoveNext())
                            {

                                string FileExtType = (string)e2.Current;
                                string[] arrFiles = Directory.GetFiles(etTemp, FileExtType, SearchOption.TopDirectoryOnly);
                                
                                pTotalFiles = pTotalFiles + arrFiles.Length;

                                foreach (string File in arrFiles)
                                {
                                    if (ListedBefore(File))
                                    {
                                        continue;
                                    }


                                    try
                                    {
                                        fi = new FileInfo(File);
                                        int FoundIndex = 0;
                                        if (pScanType == Program.ScanType.Size)
                                        {
                                            FoundIndex = slTemp.IndexOfValue(fi.Length);
                                        }
                                        else if (pScanType == Program.ScanType.Name)
                                        {
                                            FoundIndex = slTemp.IndexOfValue(fi.Name.ToLower());
                                        }
                                        
                                        if (FoundIndex >= 0)
                                        {
                                            PairWithStored(slTemp, FoundIndex, File, fastScan);
                                        }


                                    }
                                    catch
                                    {
                                        //do nothing;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        pMainForm.Invoke(pMainForm.delLogError, ex.Message);
                    }
                }
                
                // Sent once both passes end. An exception that escapes them is swallowed by the
                // empty catch below, and this call is then not made.
                pMainForm.Invoke(pMainForm.delResetBtn);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does nothing in the base class. SingleFolderScanner and CompareFolderScanner override it
        /// to run GetSameFile or CompareFolders.
        /// </summary>
        internal virtual void Start()
        {
        }

        /// <summary>
        /// Takes the date and size filters of the Custom Scan Options for a custom scan, with
        /// sizes turned from KB into bytes. Ignoring empty files, when no size filter is on, makes
        /// the size filter "greater than 0".
        /// </summary>
        internal void SetFilters(bool CustomScan, bool IgnoreEmpty)
        {
            // When CustomScan is false, the filter fields keep whatever they hold. For a new
            // scanner those are the defaults, with both filters off.
            if (CustomScan)
            {
                UseDateFilter = Program.Conf.FilterDateFlag;
                FilterDateType = Program.Conf.FilterDateType;
                FilterDateRange = Program.Conf.FilterDateRange;
                FilterDateFrom = Program.Conf.FilterDateFrom;
                FilterDateTo = Program.Conf.FilterDateTo;
                UseSizeFilter = Program.Conf.FilterSizeFlag;
                FilterSizeType = Program.Conf.FilterSizeType;
                // Example: a From of 5 gives 5120 bytes and a To of 8 gives 8192 bytes, the bounds
                // PerformNormalScan compares with Length.
                FilterSizeFrom = Program.Conf.FilterSizeFrom * 1024;
                FilterSizeTo = Program.Conf.FilterSizeTo * 1024;
            }
            // Ignoring empty files sets Greater than 0, so a 0-byte file fails and a 1-byte file
            // passes. When the custom size filter is on it is left unchanged, and empty files then
            // pass whenever it lets them.
            if (IgnoreEmpty && !UseSizeFilter)
            {
                UseSizeFilter = true;
                FilterSizeType = 0;
                FilterSizeFrom = 0;
            }
        }

        /// <summary>
        /// Whether a file name fits one of the excluded patterns, such as "*.txt", in any letter
        /// case.
        /// </summary>
        private bool IsExcludedType(string FileName)
        {
            // A regular expression is built for each pattern on every call, pattern by pattern,
            // until one matches.
            foreach (string pattern in pExcludeFileTypes.Values)
            {
                // Regex.Escape turns "*" into "\*" and "?" into "\?", and the Replace calls turn
                // those into ".*" and "." while every other character stays literal. "*.txt"
                // becomes "^.*\.txt$", which matches "Notes.TXT" but not "notes.txt.bak", because
                // the anchors require the whole name to match.
                string expr = "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
                if (Regex.IsMatch(FileName, expr, RegexOptions.IgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the folder, or a folder between it and Root, is in the exclusion list of
        /// lowercased full paths. The MP3 scan uses it too.
        /// </summary>
        internal static bool IsExcludedFolder(Hashtable ExcludeFolder, string Root, string Folder)
        {
            // The walk starts at Folder and moves up through Path.GetDirectoryName while the path
            // is longer than Root, so Root itself is never tested. With Root "C:\data" and Folder
            // "C:\data\a\b", the paths "c:\data\a\b" and "c:\data\a" are tested. A null from
            // GetDirectoryName, which it returns at a drive root, ends the walk.
            for (string Parent = Folder; Parent != null && Parent.Length > Root.Length; Parent = Path.GetDirectoryName(Parent))
            {
                // A folder matches only when its key is the lowercased full path with no trailing
                // separator.
                if (ExcludeFolder.Contains(Parent.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the file with each stored file from Index on that has the same size or name
        /// as the one at Index, until one has the same content. Returns whether one had.
        /// </summary>
        private bool PairWithStored(SortedList Storage, int Index, string File, FastScanController fastScan)
        {
            // IndexOfValue gave the first entry with this value, so every entry with it lies at
            // Index or later, and entries with other values are passed over. Example: with keys a
            // (100), b (200) and c (100) and a new file of 100, the search starts at 0, tries a,
            // passes over b and tries c.
            object Value = Storage.GetByIndex(Index);
            for (; Index < Storage.Count; Index++)
            {
                // Equals compares boxed longs by value and strings ordinally, so the size or
                // lowered name must match exactly. The search stops at the first content match, so
                // the file is paired with at most one stored file.
                if (Storage.GetByIndex(Index).Equals(Value) && fastScan.CheckForDuplicate(Storage.GetKey(Index).ToString(), File))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Whether this scan has listed the file before, as it does a file that two patterns
        /// match. Each file is then scanned once: it is neither paired with itself nor listed twice.
        /// </summary>
        private bool ListedBefore(string FilePath)
        {
            // Keys are the paths exactly as GetFiles returned them, compared case-sensitively.
            if (pHtListedFiles.Contains(FilePath))
            {
                return true;
            }
            // The first call for a path records it and returns false. Every later call for that
            // path in the same scan returns true.
            pHtListedFiles.Add(FilePath, FilePath);
            return false;
        }
    }

    /// <summary>
    /// Finds the duplicates inside one folder, and in multiple mode inside each folder of the list.
    /// </summary>
    internal class SingleFolderScanner : Scanners
    {
        /// <summary>
        /// Stores the settings GetSameFile reads. Filters come later through SetFilters.
        /// ExcludeFolder keys are lowercased full paths, and a null ExcludeFileTypes turns off the
        /// type test.
        /// </summary>
        internal SingleFolderScanner(scrMain MainForm, string FolderToScan, Program.ScanType ScanType, bool Recursive, bool ScanInCompress, Hashtable FileExtensions, Hashtable ExcludeFolder, Hashtable ExcludeFileTypes)
        {
            pMainForm = MainForm;
            pFolderToScan = FolderToScan;
            pScanType = ScanType;
            pRecursive = Recursive;
            pScanInCompress = ScanInCompress;
            pFileExtensions = FileExtensions;
            pExcludeFolder = ExcludeFolder;
            pExcludeFileTypes = ExcludeFileTypes;
        }

        internal override void Start()
        {
            // Runs the whole scan on the calling thread and returns only when it ends.
            GetSameFile();
        }
    }

    /// <summary>
    /// Finds the files of the target folders that duplicate a file of the source folder.
    /// </summary>
    internal class CompareFolderScanner : Scanners
    {
        /// <summary>
        /// Stores the settings CompareFolders reads. Archives are not opened in this mode, the
        /// exclusion table is left empty and no excluded types are set.
        /// </summary>
        internal CompareFolderScanner(scrMain MainForm, string SourceFolder, ArrayList TargetFolders, Program.ScanType ScanType, bool Recursive, Hashtable FileExtensions)
        {
            pMainForm = MainForm;
            pSourceFolder = SourceFolder;
            aryTargetFolder = TargetFolders;
            pScanType = ScanType;
            pRecursive = Recursive;
            pFileExtensions = FileExtensions;
            pExcludeFolder = new Hashtable();
        }

        internal override void Start()
        {
            // Runs the source pass and then the target pass, and returns when both have ended.
            CompareFolders();
        }
    }
}
