/*
 * Tests folder monitoring: they start FolderMonitor through the main window's handlers or
 * directly, then drop files into watched folders and check whether new copies of indexed files are
 * deleted, asked about or left. The monitor's progress is read from its private static list
 * lsFiles, whose count rises as files are indexed. FolderMonitor, Scavenger and
 * Program.pMonitorAction are static and shared by every test, so each test sets the action it
 * needs and stops the monitor before it ends. The Ask mode is driven through scrMonitorActions
 * dialogs that run on their own thread, with WaitForDialog finding them and Press clicking their
 * buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DuplicateLandeza.Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// Reflection reaches the private static field lsFiles, and its Count is read as the number
        /// of files indexed so far; a renamed field makes GetField return null and the call throw.
        /// </summary>
        private static List<FileLists> Indexed()
        {
            return (List<FileLists>)typeof(FolderMonitor).GetField("lsFiles", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>
        /// Puts a file into a folder whole, as a move does, so the watcher sees it complete.
        /// </summary>
        private static string Drop(string folder, string name, string content)
        {
            // The file is written in a fresh folder and moved in afterwards, so the watched folder
            // never holds it half written.
            string path = TestSupport.Write(TestSupport.NewFolder(), name, content);
            File.Move(path, Path.Combine(folder, name));
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Chooses the folders and the action in the Monitor Folders dialog, then starts
        /// monitoring from the Tools menu and waits until the files there are indexed.
        /// </summary>
        private static void StartMonitoring(scrMain window, Program.MonitorAction action, int files, params string[] folders)
        {
            // The handler runs on the next dialog shown: it lists the folders, picks a radio
            // button and presses OK; disposing answers after the menu click keeps it from catching
            // any later dialog.
            using (DialogAnswers answers = TestSupport.Answer(dialog =>
            {
                TestSupport.Get<ListBox>(dialog, "lbFolders").Items.AddRange(folders);
                // Any action other than Delete picks the Ask button.
                TestSupport.Get<RadioButton>(dialog, action == Program.MonitorAction.Delete ? "rbDelete" : "rbAsk").Checked = true;
                TestSupport.Click(dialog, "btnOK_Click");
            }, DialogResult.OK))
            {
                TestSupport.Click(window, "toolStripMenuItem12_Click");
            }
            // Start reads the action from Program.pMonitorAction, so the dialog must have stored
            // it there first.
            Assert.Equal(action, Program.pMonitorAction);
            TestSupport.Click(window, "startToolStripMenuItem_Click");
            Assert.Equal(Program.MonitorStatus.Monitoring, FolderMonitor.Status);
            // files is the number of files already in the folders; waiting for that count means
            // initial indexing is over before the test drops any copy.
            TestSupport.WaitFor(() => Indexed().Count == files);
        }

        [Fact]
        public void DeleteModeDeletesANewCopyOfAFileAlreadyThere()
        {
            string first = TestSupport.NewFolder();
            string second = TestSupport.NewFolder();
            TestSupport.Write(first, "original.txt", "monitored content");
            using (scrMain window = TestSupport.NewWindow())
            {
                // Only first holds a file, so one file is expected in the index before the test
                // goes on.
                StartMonitoring(window, Program.MonitorAction.Delete, 1, first, second);
                Assert.False(TestSupport.Get<ToolStripMenuItem>(window, "startToolStripMenuItem").Enabled);
                Assert.True(TestSupport.Get<ToolStripMenuItem>(window, "stopToolStripMenuItem").Enabled);

                // "monitored c0ntent" has the same 17 characters as the original but differs in
                // one, so it must survive, which shows a match needs equal content and not just
                // equal size.
                string other = Drop(second, "other.txt", "monitored c0ntent");
                string copy = Drop(second, "copy.txt", "monitored content");
                // The copy's disappearance is the sign that the watcher matched it; the count of 2
                // (original and other.txt) shows the deleted copy was not indexed.
                TestSupport.WaitFor(() => !File.Exists(copy));
                TestSupport.WaitFor(() => Indexed().Count == 2);
                Assert.True(File.Exists(other));

                TestSupport.Click(window, "stopToolStripMenuItem_Click");
                Assert.Equal(Program.MonitorStatus.Idle, FolderMonitor.Status);
                Assert.True(TestSupport.Get<ToolStripMenuItem>(window, "startToolStripMenuItem").Enabled);
                // After Stop a copy of the original dropped into a folder that was watched must
                // stay.
                string later = Drop(first, "later.txt", "monitored content");
                // A fixed wait is used because the expected result is that nothing happens, which
                // WaitFor cannot detect.
                System.Threading.Thread.Sleep(500);
                Assert.True(File.Exists(later));
            }
        }

        /// <summary>
        /// The dialog runs on a thread of its own. Mono's windowing is not safe with two threads
        /// handling windows at once, so here no window of the test's thread is open and the
        /// monitor is started as the window starts it.
        /// </summary>
        [Fact]
        public void AskModeShowsADialogWhoseDeleteRemovesTheCopyAndKeepLeavesIt()
        {
            string folder = TestSupport.NewFolder();
            string original = TestSupport.Write(folder, "original.txt", "asked content");
            Program.pMonitorAction = Program.MonitorAction.Ask;
            // One empty handler is attached to both events, so they have a subscriber while no
            // window is open; the finally block removes it.
            EventHandler started = (s, e) => { };
            FolderMonitor.MonitoringStarted += started;
            FolderMonitor.MonitoringStopped += started;
            // The folder is handed to the monitor directly instead of through the Monitor Folders
            // dialog.
            FolderMonitor.InitializeProbes(new ArrayList { folder });
            FolderMonitor.Start();
            try
            {
                // pump is false because no window of this thread is open to need messages handled.
                TestSupport.WaitFor(() => Indexed().Count == 1, pump: false);
                string copy = Drop(folder, "copy.txt", "asked content");
                // null means any visible monitor dialog will do.
                scrMonitorActions first = WaitForDialog(null);
                // The dialog names the indexed file as the original and the dropped file as the
                // duplicate.
                Assert.Equal(original, TestSupport.Get<TextBox>(first, "txtOriginal").Text);
                Assert.Equal(copy, TestSupport.Get<TextBox>(first, "txtDuplicate").Text);
                Press(first, "btnDelete");
                TestSupport.WaitFor(() => !File.Exists(copy), pump: false);

                string kept = Drop(folder, "kept.txt", "asked content");
                // The first dialog is passed so that it is not returned again while it may still
                // be listed as open.
                scrMonitorActions second = WaitForDialog(first);
                Assert.Equal(kept, TestSupport.Get<TextBox>(second, "txtDuplicate").Text);
                Press(second, "btnKeep");
                // Keep only closes the dialog; both files must still be there.
                TestSupport.WaitFor(() => !second.Visible, pump: false);
                Assert.True(File.Exists(kept));
                Assert.True(File.Exists(original));

                // Pairs asked in one scavenger pass get a dialog each, naming its own pair.
                string elsewhere = TestSupport.NewFolder();
                // The three pairs live in a folder the monitor does not watch, so only the
                // Scavenger can raise dialogs for them.
                List<string> pairs = new List<string>(), asked = new List<string>();
                foreach (string name in new[] { "a", "b", "c" })
                {
                    pairs.Add(TestSupport.Write(elsewhere, name + "1", name) + " " + TestSupport.Write(elsewhere, name + "2", name));
                }
                // Each entry is "original duplicate" joined by a space and split back at it, which
                // takes the paths to have no spaces.
                pairs.ForEach(pair => Scavenger.Add(pair.Split(' ')[0], pair.Split(' ')[1], "scavenge"));
                scrMonitorActions last = second;
                for (int i = 0; i < pairs.Count; i++)
                {
                    last = WaitForDialog(last);
                    asked.Add(TestSupport.Get<TextBox>(last, "txtOriginal").Text + " " + TestSupport.Get<TextBox>(last, "txtDuplicate").Text);
                    Press(last, "btnKeep");
                }
                // Dialogs may come in any order; sorting the answers makes them comparable with
                // pairs, already in a, b, c order.
                asked.Sort();
                Assert.Equal(pairs, asked);
                TestSupport.WaitFor(() => !last.Visible, pump: false);
            }
            finally
            {
                // Stop runs even after a failed assert so that later tests find the monitor idle.
                FolderMonitor.Stop();
                FolderMonitor.MonitoringStarted -= started;
                FolderMonitor.MonitoringStopped -= started;
            }
        }

        /// <summary>
        /// Waits for a dialog other than the one shown before, which may still be listed as open
        /// while its thread ends.
        /// </summary>
        private static scrMonitorActions WaitForDialog(scrMonitorActions before)
        {
            scrMonitorActions found = null;
            TestSupport.WaitFor(() =>
            {
                // OpenForms is copied first because another thread may open or close forms while
                // it is enumerated.
                foreach (Form form in new ArrayList(Application.OpenForms))
                {
                    // A dialog still visible but equal to before is skipped; if several match, the
                    // last one listed is returned.
                    if (form is scrMonitorActions && form != before && form.Visible)
                    {
                        found = (scrMonitorActions)form;
                    }
                }
                return found != null;
            }, pump: false);
            return found;
        }

        /// <summary>
        /// Presses a button of the dialog on the dialog's own thread, and fails instead of waiting
        /// for good when that thread does not take it.
        /// </summary>
        private static void Press(Form dialog, string button)
        {
            // BeginInvoke runs the click on the thread that owns the dialog, and the wait handle
            // is signalled once the click has run.
            IAsyncResult pressed = dialog.BeginInvoke((Action)(() => TestSupport.Get<Button>(dialog, button).PerformClick()));
            // The 20 second bound turns a hung dialog thread into a failed assert.
            Assert.True(pressed.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(20)), button + " was not pressed");
        }

        [Fact]
        public void TheScavengerRetriesAPairThatCouldNotBeReadUntilItCan()
        {
            string folder = TestSupport.NewFolder();
            string original = TestSupport.Write(folder, "original.txt", "scavenged");
            string copy = TestSupport.Write(folder, "copy.txt", "scavenged");
            // Delete mode lets the Scavenger remove the copy without asking.
            Program.pMonitorAction = Program.MonitorAction.Delete;
            Scavenger.Add(original, copy, "scavenge");
            // FileShare.None keeps the copy locked, so the first pass cannot read it and must keep
            // the pair queued.
            using (new FileStream(copy, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            {
                Scavenger.Scavenge();
            }
            // The locked pass left the copy in place; once the stream is closed a second pass
            // deletes it while the original stays.
            Assert.True(File.Exists(copy));
            Scavenger.Scavenge();
            Assert.False(File.Exists(copy));
            Assert.True(File.Exists(original));
        }

        [Fact]
        public void ANewFileIsNotMatchedWithItselfNorWhenEmpty()
        {
            string folder = TestSupport.NewFolder();
            string file = TestSupport.Write(folder, "file.txt", "own");
            TestSupport.Write(folder, "empty1", "");
            Program.pMonitorAction = Program.MonitorAction.Delete;
            using (scrMain window = TestSupport.NewWindow())
            {
                // The probes index the folder, here two files, but Start is never called, so only
                // the calls below reach OnCreated.
                FolderMonitor.InitializeProbes(new ArrayList { folder });
                try
                {
                    TestSupport.WaitFor(() => Indexed().Count == 2);
                    string empty = TestSupport.Write(folder, "empty2", "");
                    // OnCreated is invoked by reflection with a null sender and hand-made Created
                    // events instead of real watcher events.
                    MethodInfo onCreated = typeof(FolderMonitor).GetMethod("OnCreated", BindingFlags.NonPublic | BindingFlags.Static);
                    // file.txt is already indexed, so its own event must not pair it with itself.
                    onCreated.Invoke(null, new object[] { null, new FileSystemEventArgs(WatcherChangeTypes.Created, folder, "file.txt") });
                    // empty2 has the same empty content as empty1, but empty files must not be
                    // matched; the index stays at the 2 files present before.
                    onCreated.Invoke(null, new object[] { null, new FileSystemEventArgs(WatcherChangeTypes.Created, folder, "empty2") });
                    Assert.True(File.Exists(file));
                    Assert.True(File.Exists(empty));
                    Assert.Equal(2, Indexed().Count);
                }
                finally
                {
                    FolderMonitor.Stop();
                }
            }
        }

        [Fact]
        public void MonitoringWithNoFoldersSaysSo()
        {
            using (scrMain window = TestSupport.NewWindow())
            using (DialogAnswers answers = TestSupport.Answer(DialogResult.OK))
            {
                // With no folders set, the start-stop item shows a Monitor Folders message instead
                // of starting; Seen lists the titles of the dialogs answered.
                TestSupport.Click(window, "startStopMonitoringFoldersToolStripMenuItem_Click");
                Assert.Equal(new[] { "Monitor Folders" }, answers.Seen);
                Assert.Equal(Program.MonitorStatus.Idle, FolderMonitor.Status);
            }
        }

        /// <summary>
        /// Under this Mono the page is not handed to the desktop, so the error shows instead.
        /// </summary>
        [Fact]
        public void HelpContentsThatCannotOpenThePageShowsTheErrorAndTheWindowStays()
        {
            using (scrMain window = TestSupport.NewWindow())
            using (DialogAnswers answers = TestSupport.Answer(DialogResult.OK))
            {
                // The help handler's failure must reach an Error Opening Help message and leave
                // the window open.
                TestSupport.Click(window, "cotentsToolStripMenuItem_Click");
                Assert.Equal(new[] { "Error Opening Help" }, answers.Seen);
                Assert.True(window.Visible);
            }
        }

        [Fact]
        public void ClosingHidesTheWindowToTheTrayAndExitEndsIt()
        {
            scrMain window = TestSupport.NewWindow();
            try
            {
                // Close only hides the window, which stays undisposed and is shown again by the
                // Scan For Duplicates handler.
                window.Close();
                Assert.False(window.Visible);
                Assert.False(window.IsDisposed);
                TestSupport.Click(window, "scanForDuplicatesToolStripMenuItem_Click");
                Assert.True(window.Visible);

                using (DialogAnswers answers = TestSupport.Answer(DialogResult.OK, DialogResult.OK))
                {
                    // Both About handlers show the same About box.
                    TestSupport.Click(window, "aboutToolStripMenuItem_Click");
                    TestSupport.Click(window, "aboutToolStripMenuItem1_Click");
                    Assert.Equal(new[] { "About Duplicate Landeza", "About Duplicate Landeza" }, answers.Seen);
                }

                // Exit is the one path shown that disposes the window.
                TestSupport.Click(window, "exitToolStripMenuItem1_Click");
                Assert.True(window.IsDisposed);
            }
            finally
            {
                // The private flag shutdownRequested is put back to false on every path, whether
                // or not Exit ran, before the window is disposed.
                TestSupport.Set(window, "shutdownRequested", false);
                window.Dispose();
            }
        }
    }
}
