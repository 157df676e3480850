/*
 * Tests the scan result in the main window: each test fills a fresh folder with duplicate files,
 * scans it and works on the flat list lvResult, which has one row per original and duplicate pair,
 * or the grouped list lvGrouped, which gathers rows under their original. Check ticks rows in
 * whichever list is visible and returns their paths as [original, duplicate], so that each test
 * can check the file system after a command runs. Dialogs are answered in order by the results
 * given to TestSupport.Answer, and the titles seen are checked to prove which prompts were asked.
 * The commands covered are delete, copy, move, open, save and load, export, new scan and clearing
 * the folder history.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DuplicateLandeza.Tests
{
    public class ResultTests
    {
        /// <summary>
        /// A window with the result of a scan of a folder that holds three pairs.
        /// </summary>
        private static scrMain ScannedWindow(out string folder)
        {
            // Contents of 1, 2 and 3 bytes make three pairs that never match each other, so the
            // scan lists exactly three rows.
            folder = TestSupport.NewFolder();
            TestSupport.Write(folder, "one1.txt", "1");
            TestSupport.Write(folder, "one2.txt", "1");
            TestSupport.Write(folder, "two1.txt", "22");
            TestSupport.Write(folder, "two2.txt", "22");
            TestSupport.Write(folder, "three1.txt", "333");
            TestSupport.Write(folder, "three2.txt", "333");
            scrMain window = TestSupport.SingleFolderWindow(folder);
            TestSupport.Scan(window);
            Assert.Equal(3, Flat(window).Items.Count);
            return window;
        }

        private static ListView Flat(scrMain window)
        {
            // The flat list has one row per pair, the original in Text and the duplicate in
            // SubItems[1].
            return TestSupport.Get<ListView>(window, "lvResult");
        }

        private static ListView Grouped(scrMain window)
        {
            // The grouped list is the other view; its rows hold the duplicate in Text and are
            // gathered in a group named after the original.
            return TestSupport.Get<ListView>(window, "lvGrouped");
        }

        private static void ShowGrouped(scrMain window, bool grouped)
        {
            // Index 1 of the combo shows the grouped list and index 0 the flat list; only one of
            // them is visible at a time.
            TestSupport.Get<ToolStripComboBox>(window, "toolStripComboBoxGroup").SelectedIndex = grouped ? 1 : 0;
        }

        /// <summary>
        /// The checked rows' files of the visible list: for each, the original and the duplicate.
        /// </summary>
        private static List<string[]> Check(scrMain window, params int[] rows)
        {
            // Rows are ticked in the visible list, since the commands act on the list shown.
            ListView list = Flat(window).Visible ? Flat(window) : Grouped(window);
            List<string[]> files = new List<string[]>();
            foreach (int row in rows)
            {
                ListViewItem item = list.Items[row];
                item.Checked = true;
                // The two lists put the files in opposite columns, so the pair is swapped for
                // grouped rows to keep each entry [original, duplicate].
                files.Add(list == Flat(window) ? new[] { item.Text, item.SubItems[1].Text } : new[] { item.SubItems[1].Text, item.Text });
            }
            return files;
        }

        [Fact]
        public void ResultsShowFlatOrGroupedWithTheFilesProperties()
        {
            string folder = TestSupport.NewFolder();
            using (Bitmap picture = new Bitmap(4, 4))
            {
                // A real 4 by 4 PNG is saved so the preview box has an image it can load.
                picture.Save(Path.Combine(folder, "a.png"), ImageFormat.Png);
            }
            File.Copy(Path.Combine(folder, "a.png"), Path.Combine(folder, "b.png"));
            // Three equal texts give two pairs under c1, plus the PNG pair, so the flat list has 3
            // rows and the grouped list 2 groups.
            TestSupport.Write(folder, "c1.txt", "text");
            TestSupport.Write(folder, "c2.txt", "text");
            TestSupport.Write(folder, "c3.txt", "text");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                TestSupport.Scan(window);
                Assert.Equal(3, Flat(window).Items.Count);

                ShowGrouped(window, true);
                Assert.True(Grouped(window).Visible);
                Assert.False(Flat(window).Visible);
                Assert.Equal(2, Grouped(window).Groups.Count);
                foreach (ListViewItem item in Grouped(window).Items)
                {
                    // Each grouped row belongs to the group named after its original.
                    Assert.Equal(item.Group.Name, item.SubItems[1].Text);
                }
                // Group order is not fixed, so the group for the texts is picked by name; it holds
                // the two text duplicates.
                ListViewGroup texts = Grouped(window).Groups[0].Name.EndsWith(".txt") ? Grouped(window).Groups[0] : Grouped(window).Groups[1];
                Assert.Equal(2, texts.Items.Count);
                ShowGrouped(window, false);
                Assert.True(Flat(window).Visible);

                foreach (ListViewItem item in Flat(window).Items)
                {
                    // Selecting a row fills the properties pane: the names of both files, the
                    // folder, and the size in N0 format followed by " bytes".
                    item.Selected = true;
                    Assert.Equal(Path.GetFileName(item.Text), TestSupport.Get<TextBox>(window, "txtName").Text);
                    Assert.Equal(folder, TestSupport.Get<TextBox>(window, "txtLocation").Text);
                    Assert.Equal(Path.GetFileName(item.SubItems[1].Text), TestSupport.Get<TextBox>(window, "txtDName").Text);
                    Assert.Equal(new FileInfo(item.Text).Length.ToString("N0") + " bytes", TestSupport.Get<Label>(window, "lblDSize").Text);
                    // A preview image appears only for the PNG rows.
                    Assert.Equal(item.Text.EndsWith(".png"), TestSupport.Get<PictureBox>(window, "pictureBoxPreview").Image != null);
                }

                SplitContainer split = TestSupport.Get<SplitContainer>(window, "splitContainerContents");
                // The toolbar button and the View menu item toggle the same pane, and each keeps
                // the other's check mark in step.
                TestSupport.Click(window, "toolStripButtonFileProperties_Click");
                Assert.True(split.Panel2Collapsed);
                Assert.False(TestSupport.Get<ToolStripMenuItem>(window, "propertiesPaneToolStripMenuItem").Checked);
                TestSupport.Click(window, "propertiesToolStripMenuItem_Click");
                Assert.False(split.Panel2Collapsed);
                Assert.True(TestSupport.Get<ToolStripButton>(window, "toolStripButtonFileProperties").Checked);

                // The side pane has the same pair of toggles: the menu hides it and unchecks the
                // button, and the button shows it and checks the menu item.
                TestSupport.Click(window, "sidePaneToolStripMenuItem_Click");
                Assert.False(TestSupport.Get<Panel>(window, "panelLeft").Visible);
                Assert.False(TestSupport.Get<ToolStripButton>(window, "toolStripButtonScanSettings").Checked);
                TestSupport.Click(window, "toolStripButtonScanSettings_Click");
                Assert.True(TestSupport.Get<Panel>(window, "panelLeft").Visible);
                Assert.True(TestSupport.Get<ToolStripMenuItem>(window, "sidePaneToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void OpenStartsTheOriginalTheDuplicateOrBoth()
        {
            // Scripts stand in for documents: Mono starts a file that can run by itself.
            string folder = TestSupport.NewFolder();
            string log = Path.Combine(folder, "opened.log");
            // The script appends $0, its own path, to the log, so each line tells which file was
            // started.
            string script = "#!/bin/sh\necho \"$0\" >> " + log + "\n";
            string first = TestSupport.Write(folder, "first.sh", script);
            string second = TestSupport.Write(folder, "second.sh", script);
            // chmod makes both scripts runnable, and WaitForExit keeps the test from going on
            // before the permissions are set.
            System.Diagnostics.Process.Start("chmod", "+x " + first + " " + second).WaitForExit();
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                TestSupport.Scan(window);
                ListViewItem item = Flat(window).Items[0];
                item.Selected = true;

                TestSupport.Click(window, "OpenoriginalFileToolStripMenuItem_Click");
                // Opening the original writes one line, the original's path.
                TestSupport.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == 1);
                Assert.Equal(item.Text, File.ReadAllLines(log)[0]);

                TestSupport.Click(window, "duplicateFileToolStripMenuItem_Click");
                // Opening the duplicate adds a second line, the duplicate's path.
                TestSupport.WaitFor(() => File.ReadAllLines(log).Length == 2);
                Assert.Equal(item.SubItems[1].Text, File.ReadAllLines(log)[1]);

                ShowGrouped(window, true);
                Grouped(window).Items[0].Selected = true;
                TestSupport.Click(window, "OpenbothToolStripMenuItem_Click");
                TestSupport.WaitFor(() => File.ReadAllLines(log).Length == 4);
                List<string> lines = new List<string>(File.ReadAllLines(log));
                Assert.Contains(first, lines.GetRange(2, 2));
                Assert.Contains(second, lines.GetRange(2, 2));
            }
        }

        [Fact]
        public void CheckAllTurnsEachRowOverAndUncheckAllClearsThem()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                Flat(window).Items[0].Checked = true;
                // Check All turns each row over: row 0, ticked before, ends up clear and the other
                // two end up ticked, 2 in all.
                TestSupport.Click(window, "toolStripButtonCheckAll_Click");
                Assert.Equal(2, Flat(window).CheckedItems.Count);
                Assert.False(Flat(window).Items[0].Checked);
                // This handler clears every tick in the flat list.
                TestSupport.Click(window, "toolStripMenuItem6_Click");
                Assert.Empty(Flat(window).CheckedItems);

                ShowGrouped(window, true);
                // In the grouped view the same command ticks all three grouped rows, none of them
                // ticked before, and leaves the flat list alone.
                TestSupport.Click(window, "toolStripMenuItem4_Click");
                Assert.Equal(3, Grouped(window).CheckedItems.Count);
                Assert.Empty(Flat(window).CheckedItems);
            }
        }

        [Fact]
        public void DeleteDuplicatesRemovesTheCheckedDuplicatesInEitherList()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                List<string[]> flat = Check(window, 0);
                using (DialogAnswers answers = TestSupport.Answer(DialogResult.Yes))
                {
                    // One Delete Duplicates confirmation is asked; after Yes the duplicate of row
                    // 0 goes, its original stays, and the row leaves the list, 3 down to 2.
                    TestSupport.Click(window, "DeleteduplicatesToolStripMenuItem_Click");
                    Assert.Equal(new[] { "Delete Duplicates" }, answers.Seen);
                }
                Assert.False(File.Exists(flat[0][1]));
                Assert.True(File.Exists(flat[0][0]));
                Assert.Equal(2, Flat(window).Items.Count);

                ShowGrouped(window, true);
                // The right click Duplicates command works on the grouped list, which goes from
                // two rows to one.
                List<string[]> grouped = Check(window, 1);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, "duplicatesToolStripMenuItem_Click");
                }
                Assert.False(File.Exists(grouped[0][1]));
                Assert.True(File.Exists(grouped[0][0]));
                Assert.Single(Grouped(window).Items);
            }
        }

        [Fact]
        public void DeleteOriginalsRemovesTheCheckedOriginalsInEitherList()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                List<string[]> flat = Check(window, 0);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    // Deleting originals removes the original of the ticked row and keeps its
                    // duplicate.
                    TestSupport.Click(window, "DeleteoriginalsToolStripMenuItem_Click");
                }
                Assert.False(File.Exists(flat[0][0]));
                Assert.True(File.Exists(flat[0][1]));
                Assert.Equal(2, Flat(window).Items.Count);

                ShowGrouped(window, true);
                List<string[]> grouped = Check(window, 0);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    // The same handler acts on the grouped list when that list is the one shown.
                    TestSupport.Click(window, "DeleteoriginalsToolStripMenuItem_Click");
                }
                Assert.False(File.Exists(grouped[0][0]));
                Assert.True(File.Exists(grouped[0][1]));

                // The right click menu's command drops the original's whole group.
                grouped = Check(window, 0);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, "originalsToolStripMenuItem_Click");
                }
                // After this the grouped list has no rows, while one group still remains in it.
                Assert.False(File.Exists(grouped[0][0]));
                Assert.Single(Grouped(window).Groups);
                Assert.Empty(Grouped(window).Items);

                // Both checked duplicates of one original leave with its group.
                TestSupport.Write(folder, "four1.txt", "4444");
                TestSupport.Write(folder, "four2.txt", "4444");
                TestSupport.Write(folder, "four3.txt", "4444");
                TestSupport.Scan(window);
                grouped = Check(window, 0, 1);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, "originalsToolStripMenuItem_Click");
                }
                Assert.False(File.Exists(grouped[0][0]));
                // Only the shared original is deleted, and lbErrors stays empty although both
                // ticked rows name that original.
                Assert.True(File.Exists(grouped[0][1]) && File.Exists(grouped[1][1]));
                Assert.Empty(Grouped(window).Items);
                Assert.Empty(TestSupport.Get<ListBox>(window, "lbErrors").Items);
            }
        }

        [Fact]
        public void DeleteBothRemovesBothFilesOfTheCheckedRows()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                List<string[]> files = Check(window, 0);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    // Three rounds delete both files of a pair: the menu in the flat list, the
                    // right click Both in the flat list, and the menu in the grouped view.
                    TestSupport.Click(window, "DeletebothToolStripMenuItem_Click");
                }
                files.AddRange(Check(window, 0));
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, "bothToolStripMenuItem1_Click");
                }
                ShowGrouped(window, true);
                files.AddRange(Check(window, 0));
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, "DeletebothToolStripMenuItem_Click");
                }
                // After three rounds all six files are gone; the flat list still keeps the one row
                // deleted from the grouped view.
                Assert.Empty(Directory.GetFiles(folder));
                Assert.Equal(3, files.Count);
                Assert.Single(Flat(window).Items);
                Assert.Empty(Grouped(window).Items);

                // The right click menu's Both takes the pair checked in the grouped view, not a
                // row left checked in the flat list behind it.
                TestSupport.Write(folder, "four1.txt", "4444");
                TestSupport.Write(folder, "four2.txt", "4444");
                TestSupport.Write(folder, "five1.txt", "55555");
                TestSupport.Write(folder, "five2.txt", "55555");
                TestSupport.Scan(window);
                ShowGrouped(window, false);
                // Row 0 is ticked in the flat list, which is then hidden behind the grouped view.
                List<string[]> hidden = Check(window, 0);
                ShowGrouped(window, true);
                files = Check(window, 1);
                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, "bothToolStripMenuItem1_Click");
                }
                Assert.True(File.Exists(hidden[0][0]) && File.Exists(hidden[0][1]));
                // Only the pair ticked in the grouped view is deleted; the hidden ticked pair
                // keeps both of its files.
                Assert.False(File.Exists(files[0][0]) || File.Exists(files[0][1]));
            }
        }

        [Fact]
        public void WithNothingCheckedOrNotConfirmedNothingIsDeletedCopiedOrMoved()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                foreach (bool grouped in new[] { false, true })
                {
                    ShowGrouped(window, grouped);
                    // With no results given, any dialog would show in Seen; seven commands in two
                    // views must ask nothing at all.
                    using (DialogAnswers answers = TestSupport.Answer())
                    {
                        foreach (string handler in new[] { "DeleteduplicatesToolStripMenuItem_Click", "DeleteoriginalsToolStripMenuItem_Click", "DeletebothToolStripMenuItem_Click", "originalsToolStripMenuItem_Click", "bothToolStripMenuItem1_Click", "copyToToolStripMenuItem_Click", "moveToToolStripMenuItem_Click" })
                        {
                            TestSupport.Click(window, handler);
                        }
                        Assert.Empty(answers.Seen);
                    }
                }
                ShowGrouped(window, false);
                Check(window, 0, 1, 2);
                // Each delete asks once, and No to all three leaves the 6 files and the 3 rows.
                using (TestSupport.Answer(DialogResult.No, DialogResult.No, DialogResult.No))
                {
                    TestSupport.Click(window, "DeleteduplicatesToolStripMenuItem_Click");
                    TestSupport.Click(window, "DeleteoriginalsToolStripMenuItem_Click");
                    TestSupport.Click(window, "DeletebothToolStripMenuItem_Click");
                }
                Assert.Equal(6, Directory.GetFiles(folder).Length);
                Assert.Equal(3, Flat(window).Items.Count);
            }
        }

        [Fact]
        public void DeletingAnArchiveEntryLeavesTheArchiveAndTellsWhy()
        {
            string folder = TestSupport.NewFolder();
            string loose = TestSupport.Write(folder, "a.txt", "zipped content");
            // The archive holds a copy of a.txt, so with archive scanning on the loose file and
            // the archive entry form one pair.
            string archive = TestSupport.Zip(Path.Combine(folder, "pack.zip"), loose, "a.txt");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                TestSupport.Get<CheckBox>(window, "chkScanCompress").Checked = true;
                TestSupport.Scan(window);
                ListViewItem item = Flat(window).Items[0];
                // Which side is the original depends on the scan, so the test finds the side that
                // holds the entry, named "ZIP->" followed by the archive path, a colon and the
                // entry.
                bool entryIsOriginal = item.Text != loose;
                Assert.Equal("ZIP->" + archive + ":a.txt", entryIsOriginal ? item.Text : item.SubItems[1].Text);
                item.Checked = true;
                item.Selected = true;
                // The properties pane shows the archive's own file name for the entry.
                Assert.Equal("pack.zip", TestSupport.Get<TextBox>(window, entryIsOriginal ? "txtName" : "txtDName").Text);

                using (TestSupport.Answer(DialogResult.Yes))
                {
                    TestSupport.Click(window, entryIsOriginal ? "DeleteoriginalsToolStripMenuItem_Click" : "DeleteduplicatesToolStripMenuItem_Click");
                }
                // Deleting the entry's side removes neither file, lists an error, and the pair's
                // row stays.
                Assert.True(File.Exists(loose));
                Assert.True(File.Exists(archive));
                Assert.NotEmpty(TestSupport.Get<ListBox>(window, "lbErrors").Items);
                Assert.Single(Flat(window).Items);
            }
        }

        [Fact]
        public void CopyAndMoveFollowTheOverwriteAnswers()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                string dest = TestSupport.NewFolder();
                TestSupport.Get<FolderBrowserDialog>(window, "folderBrowserDialog").SelectedPath = dest;
                List<string[]> files = Check(window, 0, 1, 2);
                // Copying sends each pair's duplicate into dest under the same file name.
                Func<string[], string> target = pair => Path.Combine(dest, Path.GetFileName(pair[1]));
                // Each of the three targets already exists, so every copy meets a conflict.
                TestSupport.Write(dest, Path.GetFileName(files[0][1]), "old");
                TestSupport.Write(dest, Path.GetFileName(files[1][1]), "old");
                TestSupport.Write(dest, Path.GetFileName(files[2][1]), "old");

                // Skip the first, overwrite the second, then stop.
                using (DialogAnswers answers = TestSupport.Answer(DialogResult.OK, DialogResult.No, DialogResult.Yes, DialogResult.Cancel))
                {
                    // The results, in order, are OK for the folder browser, then No, Yes and
                    // Cancel for the three File Exists prompts.
                    TestSupport.Click(window, "toolStripButtonResultsCopy_Click");
                    Assert.Equal(new[] { "Browse For Folder", "File Exists", "File Exists", "File Exists" }, answers.Seen);
                }
                Assert.Equal("old", File.ReadAllText(target(files[0])));
                Assert.Equal(File.ReadAllText(files[1][1]), File.ReadAllText(target(files[1])));
                Assert.Equal("old", File.ReadAllText(target(files[2])));
                // Only the overwritten pair leaves the list: 3 rows less 1 gives 2.
                Assert.Equal(2, Flat(window).Items.Count);

                // Overwrite all: the second conflict is not asked.
                using (DialogAnswers answers = TestSupport.Answer(DialogResult.OK, DialogResult.OK))
                {
                    // OK at the first File Exists prompt overwrites all, so 2 dialogs are seen and
                    // the third pair is copied without a prompt.
                    TestSupport.Click(window, "copyToToolStripMenuItem_Click");
                    Assert.Equal(2, answers.Seen.Count);
                }
                Assert.Equal(File.ReadAllText(files[0][1]), File.ReadAllText(target(files[0])));
                Assert.Equal(File.ReadAllText(files[2][1]), File.ReadAllText(target(files[2])));
                Assert.Empty(Flat(window).Items);
            }

            using (scrMain window = ScannedWindow(out folder))
            {
                string dest = TestSupport.NewFolder();
                TestSupport.Get<FolderBrowserDialog>(window, "folderBrowserDialog").SelectedPath = dest;
                ShowGrouped(window, true);
                List<string[]> files = Check(window, 0, 1, 2);
                // Here the first pair has no conflict and the other two do.
                TestSupport.Write(dest, Path.GetFileName(files[1][1]), "old");
                TestSupport.Write(dest, Path.GetFileName(files[2][1]), "old");

                // Skip all: the first conflict is skipped and the second is not asked.
                using (DialogAnswers answers = TestSupport.Answer(DialogResult.OK, DialogResult.Abort))
                {
                    // Abort at the first conflict skips it and every later one; the free pair is
                    // moved and its source is gone.
                    TestSupport.Click(window, "toolStripButtonResultsMove_Click");
                    Assert.Equal(2, answers.Seen.Count);
                }
                Assert.False(File.Exists(files[0][1]));
                Assert.True(File.Exists(Path.Combine(dest, Path.GetFileName(files[0][1]))));
                Assert.True(File.Exists(files[1][1]));
                Assert.True(File.Exists(files[2][1]));
                Assert.Equal("old", File.ReadAllText(Path.Combine(dest, Path.GetFileName(files[2][1]))));
                // Only the moved pair leaves the grouped list, which keeps 2 rows.
                Assert.Equal(2, Grouped(window).Items.Count);

                // Overwrite: the moved file replaces the old one and leaves its folder.
                using (TestSupport.Answer(DialogResult.OK, DialogResult.Yes, DialogResult.Yes))
                {
                    // Yes at each prompt overwrites both conflicts, and the moved files leave
                    // their source folder.
                    TestSupport.Click(window, "moveToToolStripMenuItem_Click");
                }
                Assert.False(File.Exists(files[1][1]));
                Assert.NotEqual("old", File.ReadAllText(Path.Combine(dest, Path.GetFileName(files[1][1]))));
                Assert.Empty(Grouped(window).Items);
            }
        }

        [Fact]
        public void ASavedResultLoadsBackInANewWindow()
        {
            // The save and load handlers use scanResults.dat in the application folder, which the
            // test deletes at the end.
            string saved = Path.Combine(Application.StartupPath, "scanResults.dat");
            string folder;
            List<string> pairs;
            try
            {
                using (scrMain window = ScannedWindow(out folder))
                {
                    // Pairs gives the pairs as text relative to folder, for comparing the two
                    // windows.
                    pairs = TestSupport.Pairs(window, folder);
                    TestSupport.Click(window, "saveScanResultToolStripMenuItem_Click");
                    // The menu item and the toolbar button both save, the second one writing the
                    // same file again.
                    TestSupport.Click(window, "toolStripButton3SaveScanResult_Click");
                }
                using (scrMain window = TestSupport.NewWindow())
                {
                    TestSupport.Click(window, "loadSavedScanToolStripMenuItem_Click");
                    // A new window loads the same pairs through both handlers and groups them in 3
                    // groups.
                    TestSupport.Click(window, "toolStripButtonLoadScanResult_Click");
                    Assert.Equal(pairs, TestSupport.Pairs(window, folder));
                    ShowGrouped(window, true);
                    Assert.Equal(3, Grouped(window).Groups.Count);
                }
            }
            finally
            {
                File.Delete(saved);
            }
        }

        [Fact]
        public void ExportWritesEveryPairOfTheFlatList()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                Dictionary<string, string> exports = new Dictionary<string, string>
                {
                    { "cSVFileToolStripMenuItem_Click", "result.csv" },
                    { "hTMLFileToolStripMenuItem_Click", "result.htm" },
                    { "tABDelimitedFileToolStripMenuItem_Click", "result.txt" },
                };
                string dest = TestSupport.NewFolder();
                foreach (KeyValuePair<string, string> export in exports)
                {
                    // The save dialog's file name is set before each export; PressSave then
                    // confirms it, and Seen shows one dialog per export.
                    TestSupport.Get<SaveFileDialog>(window, "saveFileDialog").FileName = Path.Combine(dest, export.Value);
                    using (DialogAnswers answers = TestSupport.Answer(PressSave, DialogResult.OK))
                    {
                        TestSupport.Click(window, export.Key);
                        Assert.Single(answers.Seen);
                    }
                }
                string csv = File.ReadAllText(Path.Combine(dest, "result.csv"));
                string html = File.ReadAllText(Path.Combine(dest, "result.htm"));
                string tab = File.ReadAllText(Path.Combine(dest, "result.txt"));
                // Each of the CSV and tab files has four lines for the three rows.
                Assert.Equal(4, File.ReadAllLines(Path.Combine(dest, "result.csv")).Length);
                Assert.Equal(4, File.ReadAllLines(Path.Combine(dest, "result.txt")).Length);
                foreach (ListViewItem item in Flat(window).Items)
                {
                    // CSV quotes each path, HTML puts each pair in one table row, and the tab
                    // format joins the paths with a tab.
                    Assert.Contains("\"" + item.Text + "\",\"" + item.SubItems[1].Text + "\"", csv);
                    Assert.Contains("<tr><td>" + item.Text + "</td><td>" + item.SubItems[1].Text + "</td></tr>", html);
                    Assert.Contains(item.Text + "\t" + item.SubItems[1].Text, tab);
                }
            }
        }

        /// <summary>
        /// A file dialog of Mono takes its file name only from its own Save button.
        /// </summary>
        private static void PressSave(Form dialog)
        {
            // Every top-level control is searched and each button whose text is exactly Save is
            // clicked.
            foreach (Control control in dialog.Controls)
            {
                if (control is Button && control.Text == "Save")
                {
                    ((Button)control).PerformClick();
                }
            }
        }

        [Fact]
        public void NewScanClearsTheResultAndClearHistoryTheFolders()
        {
            string folder;
            using (scrMain window = ScannedWindow(out folder))
            {
                ComboBox single = TestSupport.Get<ComboBox>(window, "cbSingleFolder");
                // The scan stored the folder in the single folder history.
                Assert.Contains(folder, Program.Conf.SingleFoldersScannedPaths);
                Flat(window).Items[0].Selected = true;
                // New Scan clears the list, the folder box, the properties pane and the status,
                // but the history entry stays in the combo.
                TestSupport.Click(window, "toolStripButtonNewScan_Click");
                Assert.Empty(Flat(window).Items);
                Assert.Equal(string.Empty, single.Text);
                Assert.Equal(string.Empty, TestSupport.Get<TextBox>(window, "txtName").Text);
                Assert.Equal("Ready ...", TestSupport.Get<ToolStripStatusLabel>(window, "toolStripStatusLabelStatus").Text);
                Assert.Single(single.Items);

                // Clearing history empties both the combo and the saved list in Program.Conf.
                TestSupport.Click(window, "toolStripMenuItem16_Click");
                Assert.Empty(single.Items);
                Assert.Empty(Program.Conf.SingleFoldersScannedPaths);
            }
        }

        [Fact]
        public void ClearedFolderHistoryStaysClearedAfterARestart()
        {
            using (scrMain window = TestSupport.NewWindow())
            {
                // A path is added to the compare target history and saved, so the cleared state is
                // the only thing that can empty it.
                Program.Conf.CompareTargetFoldersPaths.Add(TestSupport.NewFolder());
                Program.SaveSettings();
                TestSupport.Click(window, "toolStripMenuItem16_Click");
            }
            // Reloading reads the stored settings, so this passes only if clearing the history
            // also wrote them back.
            Program.LoadSettings();
            Assert.Empty(Program.Conf.CompareTargetFoldersPaths);
        }
    }
}
