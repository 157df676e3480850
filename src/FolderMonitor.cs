/*
 * Watches a set of folders for new files and acts on each one whose content matches a file already
 * indexed. InitializeProbes creates a shared index of paths and sizes, which one scan thread per
 * folder fills, and one disabled watcher per folder. Start turns on the watchers and a 3-second
 * timer that calls Scavenger.Scavenge, and Stop turns both off. Each created file is looked up by
 * size and then compared by CRC. A match is deleted, queued for the scavenger or offered in a
 * dialog, according to Program.pMonitorAction. Files with no equal match join the index, and the
 * threads share it by locking on the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Timers;

namespace DuplicateLandeza
{
    class FolderMonitor
    {
        /// <summary>
        /// Watchers created by InitializeProbes. Start needs at least one, and Stop clears the
        /// list, so monitoring again needs a new InitializeProbes call.
        /// </summary>
        private static ArrayList aryProbes;
        private static System.Timers.Timer scavTimer;
        /// <summary>
        /// Replaced by a new list on each InitializeProbes call. A scan thread keeps the list it
        /// was given, so a scan started earlier goes on adding to the old list.
        /// </summary>
        private static List<FileLists> lsFiles;
        /// <summary>
        /// A single dialog instance shared by every Ask action.
        /// </summary>
        private static FolderMonitorActions monAct;

        private static Program.MonitorStatus pMonitorStatus = Program.MonitorStatus.Idle;

        /// <summary>
        /// Both events are raised without a null check, so handlers must be attached before Start
        /// or Stop raises them.
        /// </summary>
        internal static event EventHandler MonitoringStarted;
        internal static event EventHandler MonitoringStopped;

        /// <summary>
        /// Runs on a watcher thread for each created path. Directories also raise the event, but
        /// File.Exists is false for them, so they are ignored. Any exception in the body is
        /// swallowed, and that event is dropped.
        /// </summary>
        private static void OnCreated(object sender, FileSystemEventArgs e)
        {
            long fileSize = 0;
            string LocalFile = e.FullPath;
            try
            {
                if (File.Exists(LocalFile))
                {
                    string ownerName = null;
                    Type nameType = System.Type.GetType("System.Security.Principal.NTAccount");
                    try
                    {
                        FileSecurity fSecurity = new FileSecurity(e.FullPath, AccessControlSections.All);
                        ownerName = fSecurity.GetOwner(nameType).Value;
                    }
                    catch
                    {
                        NTAccount unknown = new NTAccount("N/A");
                        ownerName = unknown.Value;
                    }

                    FileInfo fInfo = new FileInfo(LocalFile);
                    bool continueLoop = true;

                    // Retries while reading the length throws, for example while another process
                    // is still writing the file. The loop ends once the length is read or the file
                    // is gone. FileInfo keeps a failed read, so each try reads the file afresh.
                    while (continueLoop)
                    {
                        try
                        {
                            if (File.Exists(fInfo.FullName))
                            {
                                fInfo.Refresh();
                                fileSize = fInfo.Length;
                                continueLoop = false;
                                fInfo = null;
                            }
                            else
                            {
                                continueLoop = false;
                            }
                        }
                        catch
                        {
                            continueLoop = true;
                        }
                    }
                    // Empty files are neither compared nor indexed.
                    if (fileSize > 0)
                    {
                        // Watcher and scan threads share the list, so each use of it is locked on
                        // the list itself.
                        List<FileLists> smallSet;
                        lock (lsFiles)
                        {
                            // Copies the matches while holding the lock, so the file reads below
                            // run with the lock released.
                            smallSet = lsFiles.FindAll(ls => ls.Size == fileSize);
                        }
                        bool FoundFileFlag = false;

                        // Each same-size entry is handled on its own, so an action can run once
                        // per matching entry. FoundFileFlag turns true for any same-size entry,
                        // even the new file's own path or a key file that no longer exists. In
                        // those cases nothing adds the new file, so it stays out of the index.
                        smallSet.ForEach(foundList =>
                        {
                            FoundFileFlag = true;
                            string keyFile = foundList.Key;
                            if (keyFile.ToLower() != LocalFile.ToLower())
                            {
                                if (File.Exists(keyFile))
                                {

                                    // The two start values differ, so when the first CRC call
                                    // throws, the pair is not taken as equal. It is queued for
                                    // scavenging and also reaches the index-add branch below.
                                    uint keyFileChkSum = 1;
                                    uint newFileChkSum = 0;
                                    try
                                    {
                                        keyFileChkSum = CRCCheck.GetFastCRC(keyFile);
                                        newFileChkSum = CRCCheck.GetFastCRC(LocalFile);
                                    }
                                    catch
                                    {
                                        // If any error, add the files for scavenging
                                        Scavenger.Add(keyFile, LocalFile, "scavenge");
                                    }

                                    if (newFileChkSum == keyFileChkSum)
                                    {
                                        if (Program.pMonitorAction == Program.MonitorAction.Delete)
                                        {
                                            try
                                            {
                                                File.Delete(LocalFile);
                                            }
                                            catch
                                            {
                                                // Likely that the file is currently locked.
                                                // Schedule for deletion
                                                Scavenger.Add(keyFile, LocalFile, "delete");
                                            }
                                        }
                                        else if (Program.pMonitorAction == Program.MonitorAction.Ask)
                                        {
                                            // The dialog runs on its own thread. monAct is one
                                            // shared instance, which shows one pair at a time.
                                            Thread dialogThread = new Thread(() => monAct.ShowDialog(keyFile, LocalFile));
                                            dialogThread.Start();
                                        }
                                    }
                                    else
                                    {
                                        // The size is equal but the CRC differs, so the new file
                                        // is indexed for later copies to match against. Unlike the
                                        // key comparison above, this name check is case-sensitive.
                                        lock (lsFiles)
                                        {
                                            var dupes = lsFiles.FindAll(ls => ls.Name == LocalFile);
                                            if (!(dupes.Count > 0))
                                            {
                                                lsFiles.Add(new FileLists(LocalFile, fileSize));
                                            }
                                        }
                                    }
                                }
                            }
                        });

                        // No indexed file has this size, so the file is added unless its path is
                        // already listed.
                        if (!FoundFileFlag)
                        {
                            lock (lsFiles)
                            {
                                var locatedDupes = lsFiles.FindAll(ls => ls.Name == LocalFile);
                                if (!(locatedDupes.Count > 0))
                                {
                                    lsFiles.Add(new FileLists(LocalFile, fileSize));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs once before first use. The timer is created stopped, and lsFiles stays null until
        /// InitializeProbes runs.
        /// </summary>
        static FolderMonitor()
        {
            FolderMonitor.aryProbes = new ArrayList();
            scavTimer = new System.Timers.Timer();
            scavTimer.Interval = 3000; // 3 secs
            scavTimer.Elapsed += new ElapsedEventHandler(scavTimer_Elapsed);
            monAct = new FolderMonitorActions();
        }

        /// <summary>
        /// Runs on a thread-pool thread every 3 seconds while monitoring is on.
        /// </summary>
        private static void scavTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Scavenger.Scavenge();
        }

        /// <summary>
        /// Each folder's scan starts at once, but its watcher stays disabled until Start, so a file
        /// created before Start is seen only if the scan lists it. When the watcher cannot be set
        /// up, for example for a path that does not exist, the folder is skipped without notice,
        /// though its scan thread has already started.
        /// </summary>
        internal static void InitializeProbes(ArrayList FoldersToMonitor)
        {
            lsFiles = new List<FileLists>();

            foreach (string nextFolder in FoldersToMonitor)
            {
                try
                {
                    // The ref argument only hands over the current list. ProbeUtils keeps its own
                    // reference, so the scan and OnCreated add to the same list object.
                    FolderMonitor.ProbeUtils pu = new FolderMonitor.ProbeUtils(nextFolder, ref lsFiles);
                    System.Threading.Thread oThread = new System.Threading.Thread(
                                new System.Threading.ThreadStart(pu.Construct));

                    oThread.Start();

                    FileSystemWatcher fwatch;
                    fwatch = new FileSystemWatcher();
                    fwatch.Path = nextFolder;
                    fwatch.NotifyFilter =
                        NotifyFilters.FileName | NotifyFilters.DirectoryName |
                        NotifyFilters.Size | NotifyFilters.LastWrite;
                    fwatch.Filter = "*.*";
                    // Covers new files at any depth, the same depth that the scan walks.
                    fwatch.IncludeSubdirectories = true;
                    fwatch.Created += new FileSystemEventHandler(OnCreated);
                    aryProbes.Add(fwatch);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Throws when InitializeProbes produced no watcher, and leaves the status unchanged.
        /// </summary>
        internal static void Start()
        {
            if (aryProbes.Count > 0)
            {
                foreach (FileSystemWatcher fs in aryProbes)
                {
                    fs.EnableRaisingEvents = true;
                }
                scavTimer.Enabled = true;
                FolderMonitor.pMonitorStatus = Program.MonitorStatus.Monitoring;
                EventArgs eArgs = new EventArgs();
                MonitoringStarted(new object(), eArgs);
            }
            else
            {
                throw new Exception("No folders to monitor");
            }
        }

        /// <summary>
        /// Does nothing when no watchers remain, so a second Stop neither raises MonitoringStopped
        /// nor changes the status. Scan threads that are still running are not stopped.
        /// </summary>
        internal static void Stop()
        {
            if (aryProbes.Count > 0)
            {
                foreach (FileSystemWatcher fs in aryProbes)
                {
                    fs.EnableRaisingEvents = false;
                }
                aryProbes.Clear();
                scavTimer.Enabled = false;
                FolderMonitor.pMonitorStatus = Program.MonitorStatus.Idle;

                EventArgs eArgs = new EventArgs();
                MonitoringStopped(new object(), eArgs);
                
            }
        }

        internal static Program.MonitorStatus Status
        {
            get
            {
                return pMonitorStatus;
            }
        }

        /// <summary>
        /// Carries one folder and the shared index into a scan thread, because ThreadStart takes no
        /// arguments.
        /// </summary>
        protected internal class ProbeUtils
        {
            private List<FileLists> plsFiles;
            private string pFolder;

            protected internal ProbeUtils(string Folder, ref List<FileLists> FileList)
            {
                pFolder = Folder;
                plsFiles = FileList;
            }

            /// <summary>
            /// Indexes the top-level files, then each subfolder's files and the files of all its
            /// descendants. A failure on one file or one subfolder skips only that item. A failure
            /// listing the top folder is written to the Windows event log where the user may.
            /// </summary>
            protected internal void Construct()
            {
                try
                {
                    string[] folders = Directory.GetDirectories(pFolder, "*.*", SearchOption.TopDirectoryOnly);
                    string[] files = Directory.GetFiles(pFolder, "*.*", SearchOption.TopDirectoryOnly);

                    foreach (string nextFile in files)
                    {
                        // add the first set of files
                        try
                        {
                            FileInfo fInfo = new FileInfo(nextFile);
                            // Each add takes the lock on its own, so OnCreated can search and add
                            // between entries. The scan adds paths without a name check.
                            lock (plsFiles)
                            {
                                plsFiles.Add(new FileLists(fInfo.FullName, fInfo.Length));
                            }
                        }
                        catch
                        {
                        }
                    }


                    // When a subfolder cannot be listed, it is skipped together with everything
                    // under it.
                    foreach (string nextFolder in folders)
                    {
                        try
                        {
                            files = Directory.GetFiles(nextFolder, "*.*");
                            foreach (string nextFile in files)
                            {
                                try
                                {
                                    FileInfo fInfo = new FileInfo(nextFile);
                                    lock (plsFiles)
                                    {
                                        plsFiles.Add(new FileLists(fInfo.FullName, fInfo.Length));
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // now do all subdirectories, listing each one's own subfolders, so
                            // that one that cannot be listed skips only itself and its descendants
                            List<string> subDirectories = new List<string>(Directory.GetDirectories(nextFolder, "*.*"));
                            // Walks the tree breadth-first: the list grows while it is walked, and
                            // Count is read again on each pass. With subfolders A and B, where A
                            // holds A1, the list [A, B] becomes [A, B, A1] at i = 0, and A1 is
                            // reached at i = 2.
                            for (int i = 0; i < subDirectories.Count; i++)
                            {
                                string nextSubDir = subDirectories[i];
                                try
                                {
                                    // Subfolders are queued before this folder's files are read,
                                    // so a failure to list files still leaves the children queued.
                                    // A failure to list subfolders skips this folder's files as
                                    // well.
                                    subDirectories.AddRange(Directory.GetDirectories(nextSubDir, "*.*"));
                                    string[] subFiles = Directory.GetFiles(nextSubDir, "*.*");
                                    foreach (string nextsubFile in subFiles)
                                    {
                                        try
                                        {
                                            FileInfo fInfo = new FileInfo(nextsubFile);
                                            lock (plsFiles)
                                            {
                                                plsFiles.Add(new FileLists(fInfo.FullName, fInfo.Length));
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
                        catch
                        {
                        }
                    }
                    Debug.WriteLine("Finished constructing file list");
                }
                catch (Exception Ex)
                {
                    // Writing throws where the source is not registered and the user may not
                    // register it, which would end the program from this thread.
                    try
                    {
                        using (EventLog logEvent = new EventLog())
                        {
                            logEvent.Source = "Duplicate Landeza";
                            logEvent.WriteEntry("Constructing folders for monitor encountered error:-\r\n" + Ex.Message, EventLogEntryType.Error);
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// One indexed file of the monitored folders: its full path, under both names that the
    /// monitor reads, and its size in bytes.
    /// </summary>
    internal class FileLists
    {
        internal FileLists(string FileName, long FileSize)
        {
            Name = FileName;
            Size = FileSize;
        }

        internal string Name { get; }
        /// <summary>
        /// Holds the same value as Name. OnCreated compares against Key, and it checks for a path
        /// that is already listed through Name.
        /// </summary>
        internal string Key { get { return Name; } }
        internal long Size { get; }
    }
}
