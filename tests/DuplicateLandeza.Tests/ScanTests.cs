/*
 * Drives the main window end to end through each scan mode. Each test writes files into fresh temp
 * folders and opens a window that loads settings from its own new file. It then sets controls,
 * private fields or Program.Conf, presses Start, and reads the result list, status labels and
 * fields through TestSupport reflection. TestSupport.Scan clicks the Start handler and pumps
 * messages until Start is enabled again, so every assertion after it sees a finished scan.
 * Program.Conf is static and shared by all windows, which is why the assembly runs tests one at a
 * time. Pairs strips folder paths and sorts, so expected rows do not depend on file system order.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DuplicateLandeza.Tests
{
    public class ScanTests
    {
        [Fact]
        public void SingleFolderListsTheFilesWithTheSameContent()
        {
            // Two pairs of equal content, one at the top and one in a subfolder; c.txt matches
            // nothing and must stay out.
            string folder = TestSupport.NewFolder();
            TestSupport.Write(folder, "a.txt", "same");
            TestSupport.Write(folder, "b.dat", "same");
            TestSupport.Write(folder, "c.txt", "different");
            TestSupport.Write(folder, "sub/d.txt", "other content");
            TestSupport.Write(folder, "sub/e.txt", "other content");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                TestSupport.Scan(window);
                Assert.Equal(new[] { "a.txt = b.dat", "sub/d.txt = sub/e.txt" }, TestSupport.Pairs(window, folder));
                Assert.Equal("Scan ended. Found 2 duplicate file(s)", TestSupport.Get<ToolStripStatusLabel>(window, "toolStripStatusLabelStatus").Text);
                // 17 bytes is one spare copy from each pair: 4 bytes of "same" plus 13 bytes of
                // "other content".
                Assert.Equal("Duplicate size: 17 bytes", TestSupport.Get<ToolStripStatusLabel>(window, "toolStripStatusLabelDuplicate").Text);
                // A single-folder scan that runs records its folder in the settings; the refused
                // starts in NoScanStartsWithAnEmptyOrMissingFolderOrNoTarget leave this list
                // empty.
                Assert.Contains(folder, Program.Conf.SingleFoldersScannedPaths);
                // Stop is enabled only while a scan runs, so after Scan returns it must be off.
                Assert.False(TestSupport.Get<Button>(window, "btnStop").Enabled);
            }
        }

        [Fact]
        public void MultipleFoldersScanEachFolderOnItsOwnAndSkipTheExcludedOnes()
        {
            string first = TestSupport.NewFolder();
            string second = TestSupport.NewFolder();
            TestSupport.Write(first, "a1.txt", "first");
            TestSupport.Write(first, "a2.txt", "first");
            // Excluded at the top level of the first folder.
            TestSupport.Write(first, "skip/a3.txt", "first");
            // Excluding keep/skip must also cover the deeper folder beneath it.
            TestSupport.Write(first, "keep/skip/deeper/a4.txt", "first");
            TestSupport.Write(second, "b1.txt", "second");
            TestSupport.Write(second, "b2.txt", "second");
            // b3.txt holds the first folder's content; because each folder is scanned on its own,
            // it is not paired with a1 or a2.
            TestSupport.Write(second, "b3.txt", "first");
            using (scrMain window = TestSupport.NewWindow())
            {
                TestSupport.Get<RadioButton>(window, "rbMultiple").Checked = true;
                Assert.True(TestSupport.Get<Panel>(window, "panelScanMultiple").Visible);
                Assert.False(TestSupport.Get<Panel>(window, "panelScanSingle").Visible);
                TestSupport.Get<ListBox>(window, "lbMultiple").Items.AddRange(new object[] { first, second });
                TestSupport.Get<CheckBox>(window, "chkMultipleExclude").Checked = true;
                TestSupport.Get<ListBox>(window, "lbMultipleExclude").Items.Add(Path.Combine(first, "skip"));
                TestSupport.Get<ListBox>(window, "lbMultipleExclude").Items.Add(Path.Combine(first, "keep", "skip"));
                TestSupport.Scan(window);
                // One scan thread is kept per listed folder.
                Assert.Equal(2, TestSupport.Get<ArrayList>(window, "aryMultipleScanThreads").Count);
                Assert.Equal(new[] { "a1.txt = a2.txt", "b1.txt = b2.txt" }, TestSupport.Pairs(window, first, second));

                TestSupport.Get<CheckBox>(window, "chkMultipleExclude").Checked = false;
                TestSupport.Scan(window);
                // With exclusions off, the four "first" files of the first folder give three rows
                // and b1/b2 give one, 4 in all.
                Assert.Equal(4, TestSupport.Get<ListView>(window, "lvResult").Items.Count);
            }
        }

        [Fact]
        public void CompareListsTheTargetFilesThatDuplicateASourceFile()
        {
            // The capital letters check that source paths are not lowercased on the way.
            string source = Path.Combine(TestSupport.NewFolder(), "Source");
            string target = TestSupport.NewFolder();
            string photo = TestSupport.Write(source, "Photo.JPG", "img");
            TestSupport.Write(source, "Deep/Song.txt", "song");
            TestSupport.Write(source, "alone.txt", "alone");
            string copy = TestSupport.Write(target, "copy.jpg", "img");
            // other.jpg has the 3-byte size of Photo.JPG but other content, so a match on size
            // alone must not list it.
            TestSupport.Write(target, "other.jpg", "ppp");
            TestSupport.Write(target, "sub/song.txt", "song");
            using (scrMain window = TestSupport.NewWindow())
            {
                TestSupport.Get<RadioButton>(window, "rbCompare").Checked = true;
                TestSupport.Get<ComboBox>(window, "cbCompareSource").Text = source;
                TestSupport.Get<ListBox>(window, "lbTargets").Items.Add(target);
                // Without subfolders only Photo.JPG's copy is found, since Deep/Song.txt and
                // sub/song.txt both lie in subfolders.
                TestSupport.Get<CheckBox>(window, "chkRecursive").Checked = false;
                TestSupport.Scan(window);
                ListView results = TestSupport.Get<ListView>(window, "lvResult");
                Assert.Single(results.Items);
                // Column 0 holds the source path with its capitals kept, and column 1 holds the
                // target copy.
                Assert.Equal(photo, results.Items[0].Text);
                Assert.Equal(copy, results.Items[0].SubItems[1].Text);

                TestSupport.Get<CheckBox>(window, "chkRecursive").Checked = true;
                TestSupport.Scan(window);
                // Subfolders on: Deep/Song.txt and sub/song.txt add a second row, though their
                // names differ in case.
                Assert.Equal(2, results.Items.Count);

                // A source file of the same size but other content does not hide the copy.
                TestSupport.Write(source, "a.txt", "1234");
                // b.txt comes after a.txt, which has the same 4-byte size, and must still be
                // matched with c.txt.
                string original = TestSupport.Write(source, "b.txt", "5678");
                TestSupport.Write(target, "c.txt", "5678");
                TestSupport.Scan(window);
                // Only b.txt's row is checked, because the rows from the earlier scans are listed
                // again as well.
                Assert.Contains(results.Items.Cast<ListViewItem>(), item => item.Text == original);
            }
        }

        [Fact]
        public void SizeScanComparesEveryFileAndNameScanOnlyFilesOfTheSameName()
        {
            string folder = TestSupport.NewFolder();
            // Three files hold "abc"; w/z.txt shares z.txt's name and size but not its content.
            TestSupport.Write(folder, "x/n.txt", "abc");
            TestSupport.Write(folder, "y/N.TXT", "abc");
            TestSupport.Write(folder, "z.txt", "abc");
            TestSupport.Write(folder, "w/z.txt", "abd");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // The name scan pairs n.txt with N.TXT across folders, so names are compared
                // without case. z.txt and w/z.txt share a name but differ in content and are not
                // paired.
                TestSupport.Get<ComboBox>(window, "cbScanTypes").SelectedIndex = (int)Program.ScanType.Name;
                TestSupport.Scan(window);
                Assert.Equal(new[] { "x/n.txt = y/N.TXT" }, TestSupport.Pairs(window, folder));

                // The size scan ignores names: the three "abc" files give two rows, and w/z.txt,
                // of equal size but other content, is left out.
                TestSupport.Get<ComboBox>(window, "cbScanTypes").SelectedIndex = (int)Program.ScanType.Size;
                TestSupport.Scan(window);
                Assert.Equal(2, TestSupport.Pairs(window, folder).Count);

                // A pair of the same size as an earlier, different file is still found.
                TestSupport.Write(folder, "a.txt", "1234");
                TestSupport.Write(folder, "v/b.txt", "5678");
                TestSupport.Write(folder, "v/c.txt", "5678");
                TestSupport.Scan(window);
                Assert.Contains("v/b.txt = v/c.txt", TestSupport.Pairs(window, folder));
            }
        }

        [Fact]
        public void SubFoldersAreScannedOnlyWhenChosen()
        {
            string folder = TestSupport.NewFolder();
            TestSupport.Write(folder, "a.txt", "same");
            TestSupport.Write(folder, "sub/b.txt", "same");
            TestSupport.Write(folder, "sub/deeper/c.txt", "same");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // Only a.txt sits at the top, so without subfolders nothing pairs.
                TestSupport.Get<CheckBox>(window, "chkRecursive").Checked = false;
                TestSupport.Scan(window);
                Assert.Empty(TestSupport.Pairs(window, folder));

                TestSupport.Get<CheckBox>(window, "chkRecursive").Checked = true;
                TestSupport.Scan(window);
                // Three copies across two levels of subfolders give two rows.
                Assert.Equal(2, TestSupport.Pairs(window, folder).Count);
            }
        }

        [Fact]
        public void ArchiveEntriesAreComparedByTheirStoredCrcWhenChosen()
        {
            string folder = TestSupport.NewFolder();
            string loose = TestSupport.Write(folder, "a.txt", "zipped content");
            // It has the same length as a.txt's content with one letter's case changed, so its
            // entry's stored CRC differs from a.txt's.
            string notSame = TestSupport.Write(TestSupport.NewFolder(), "b.txt", "zipped cOntent");
            TestSupport.Zip(Path.Combine(folder, "pack.zip"), loose, "inner/a.txt", notSame, "inner/b.txt");
            string[] broken =
            {
                TestSupport.Write(folder, "broken.zip", "not a zip"),
                TestSupport.Write(folder, "sub/broken.zip", "not a zip either"),
                TestSupport.Write(folder, "sub/deeper/broken.zip", "still not a zip")
            };
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // Archives are not opened by default, so the loose a.txt has no partner.
                TestSupport.Scan(window);
                Assert.Empty(TestSupport.Pairs(window, folder));

                TestSupport.Get<CheckBox>(window, "chkScanCompress").Checked = true;
                TestSupport.Scan(window);
                // An entry's row names the archive type, the archive file and the entry path; only
                // inner/a.txt matches a.txt.
                Assert.Equal(new[] { "ZIP->pack.zip:inner/a.txt = a.txt" }, TestSupport.Pairs(window, folder));

                // An archive that cannot be read is left closed, at any level, with or without
                // subfolders.
                foreach (string archive in broken)
                {
                    // Opening with FileShare.None throws IOException while any other handle to the
                    // file is open. A successful open and dispose therefore shows the scan
                    // released each broken archive.
                    new FileStream(archive, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                }
                // The same check without subfolders, where only the top-level broken.zip is
                // reached.
                TestSupport.Get<CheckBox>(window, "chkRecursive").Checked = false;
                TestSupport.Scan(window);
                new FileStream(broken[0], FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }

        [Fact]
        public void CustomTypesAreIncludedOrExcluded()
        {
            string folder = TestSupport.NewFolder();
            TestSupport.Write(folder, "a.txt", "same");
            TestSupport.Write(folder, "b.txt", "same");
            TestSupport.Write(folder, "c.log", "same");
            TestSupport.Write(folder, "d.log", "same");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // The pattern list goes into Program.Conf and into the window's private field
                // directly, without the options dialog.
                Program.Conf.CustomFileTypes = "*.log,";
                TestSupport.Set(window, "customSearchString", "*.log,");
                TestSupport.Get<ComboBox>(window, "cbFileTypes").SelectedIndex = 1;
                // The second file-type entry enables the custom options button; choosing the first
                // entry disables it again further down.
                Assert.True(TestSupport.Get<Button>(window, "btnCustomOptions").Enabled);

                TestSupport.Scan(window);
                Assert.Equal(new[] { "c.log = d.log" }, TestSupport.Pairs(window, folder));

                // c.log fits both patterns, and is still neither paired with itself nor listed twice.
                TestSupport.Set(window, "customSearchString", "*.log,c*,");
                TestSupport.Scan(window);
                Assert.Equal(new[] { "c.log = d.log" }, TestSupport.Pairs(window, folder));

                // Switching from include to exclude keeps only the files that no pattern matches.
                Program.Conf.IncludeFileTypesFlag = false;
                Program.Conf.ExcludeFileTypesFlag = true;
                TestSupport.Scan(window);
                Assert.Equal(new[] { "a.txt = b.txt" }, TestSupport.Pairs(window, folder));

                TestSupport.Get<ComboBox>(window, "cbFileTypes").SelectedIndex = 0;
                Assert.False(TestSupport.Get<Button>(window, "btnCustomOptions").Enabled);
                TestSupport.Scan(window);
                // Back to all types: the four equal files give three rows.
                Assert.Equal(3, TestSupport.Pairs(window, folder).Count);
            }
        }

        [Fact]
        public void DateAndSizeFiltersOfTheCustomScanOptionsApply()
        {
            string folder = TestSupport.NewFolder();
            string old1 = TestSupport.Write(folder, "old1.txt", "older");
            string old2 = TestSupport.Write(folder, "old2.txt", "older");
            File.SetLastWriteTime(old1, new DateTime(2001, 1, 1));
            File.SetLastWriteTime(old2, new DateTime(2001, 1, 1));
            TestSupport.Write(folder, "new1.txt", "new");
            TestSupport.Write(folder, "new2.txt", "new");
            TestSupport.Write(folder, "big1.txt", new string('b', 3000));
            TestSupport.Write(folder, "big2.txt", new string('b', 3000));
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                TestSupport.Get<ComboBox>(window, "cbFileTypes").SelectedIndex = 1;
                // The setup fills the options dialog and runs its OK handler before the dialog is
                // closed with OK. Disposing stops the answering timer once the button handler has
                // returned.
                using (TestSupport.Answer(dialog =>
                {
                    scrCustomTypes options = (scrCustomTypes)dialog;
                    options.txtCustom.Text = "*.txt";
                    options.chkFilterDate.Checked = true;
                    // The date filter is switched on with the second range entry. Its from-date in
                    // 2010 lies between the 2001 files and the ones just written.
                    options.cbDateFilter.SelectedIndex = 0;
                    options.cbDateFilterRange.SelectedIndex = 1;
                    options.dtFrom.Value = new DateTime(2010, 6, 1);
                    TestSupport.Click(options, "btnOK_Click");
                }, DialogResult.OK))
                {
                    TestSupport.Click(window, "btnCustomOptions_Click");
                }
                TestSupport.Scan(window);
                // The second range keeps the files written after the from-date: the new and big
                // files, but not the 2001 ones.
                Assert.Equal(new[] { "big1.txt = big2.txt", "new1.txt = new2.txt" }, TestSupport.Pairs(window, folder));

                // From here Program.Conf is set directly and the next scan reads it; range 2 keeps
                // only the files before the date.
                Program.Conf.FilterDateRange = 2;
                TestSupport.Scan(window);
                Assert.Equal(new[] { "old1.txt = old2.txt" }, TestSupport.Pairs(window, folder));

                // Equal to takes the chosen day, whatever time of day the picker shows with it.
                Program.Conf.FilterDateRange = 0;
                // The from-date is kept as text in this format, with the hour included.
                Program.Conf.FilterDateFrom = new DateTime(2001, 1, 1, 15, 15, 0).ToString("dddd dd-MMM-yyyy  hh:mm tt");
                TestSupport.Scan(window);
                Assert.Equal(new[] { "old1.txt = old2.txt" }, TestSupport.Pairs(window, folder));

                // Sizes are given in KB: only the 3000 byte files are over 2 KB.
                Program.Conf.FilterDateFlag = false;
                // The date filter is now off, so size alone decides.
                Program.Conf.FilterSizeFlag = true;
                Program.Conf.FilterSizeType = 0;
                Program.Conf.FilterSizeFrom = 2;
                TestSupport.Scan(window);
                Assert.Equal(new[] { "big1.txt = big2.txt" }, TestSupport.Pairs(window, folder));

                // Type 4 with from 0 and to 1 keeps the 5-byte old and 3-byte new files and drops
                // the 3000-byte pair, which is about 2.9 KB.
                Program.Conf.FilterSizeType = 4;
                Program.Conf.FilterSizeFrom = 0;
                Program.Conf.FilterSizeTo = 1;
                TestSupport.Scan(window);
                Assert.Equal(new[] { "new1.txt = new2.txt", "old1.txt = old2.txt" }, TestSupport.Pairs(window, folder));
            }
        }

        [Fact]
        public void EmptyFilesAreListedOnlyWhenNotIgnored()
        {
            string folder = TestSupport.NewFolder();
            TestSupport.Write(folder, "empty1", "");
            TestSupport.Write(folder, "empty2", "");
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // A new settings file leaves empty files ignored, so two empty files give no row.
                TestSupport.Scan(window);
                Assert.Empty(TestSupport.Pairs(window, folder));

                TestSupport.Get<CheckBox>(window, "chkIgnoreEmpty").Checked = false;
                TestSupport.Scan(window);
                // Once they are no longer ignored, the two zero-byte files count as equal.
                Assert.Equal(new[] { "empty1 = empty2" }, TestSupport.Pairs(window, folder));
            }
        }

        [Fact]
        public void NoScanStartsWithAnEmptyOrMissingFolderOrNoTarget()
        {
            using (scrMain window = TestSupport.NewWindow())
            {
                ErrorProvider errors = TestSupport.Get<ErrorProvider>(window, "errorProviderMain");
                ComboBox single = TestSupport.Get<ComboBox>(window, "cbSingleFolder");
                // With the folder box empty, Start sets an error on it.
                TestSupport.Click(window, "btnStart_Click");
                Assert.NotEqual(string.Empty, errors.GetError(single));

                // This path lies under a fresh folder and was never created.
                single.Text = Path.Combine(TestSupport.NewFolder(), "missing");
                TestSupport.Click(window, "btnStart_Click");
                Assert.Contains("does not exist", errors.GetError(single));

                TestSupport.Get<RadioButton>(window, "rbMultiple").Checked = true;
                TestSupport.Click(window, "btnStart_Click");
                // Multiple mode with no listed folder marks the folder list.
                Assert.NotEqual(string.Empty, errors.GetError(TestSupport.Get<ListBox>(window, "lbMultiple")));

                TestSupport.Get<RadioButton>(window, "rbCompare").Checked = true;
                TestSupport.Get<ComboBox>(window, "cbCompareSource").Text = TestSupport.NewFolder();
                TestSupport.Click(window, "btnStart_Click");
                // Compare mode with an existing source but no target marks the target list.
                Assert.NotEqual(string.Empty, errors.GetError(TestSupport.Get<ListBox>(window, "lbTargets")));

                // None of the refused starts disabled Start, made a scan thread or recorded a
                // scanned path.
                Assert.True(TestSupport.Get<Button>(window, "btnStart").Enabled);
                Assert.Null(TestSupport.Get<Thread>(window, "tSingleScan"));
                Assert.Null(TestSupport.Get<Thread>(window, "tCompareScan"));
                Assert.Empty(Program.Conf.SingleFoldersScannedPaths);
            }
        }

        [Fact]
        public void StopEndsARunningScan()
        {
            string folder = TestSupport.NewFolder();
            // 200 equal files would give 199 rows if the scan ran to its end.
            for (int i = 0; i < 200; i++)
            {
                TestSupport.Write(folder, "f" + i, "same");
            }
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // The window handles no message until Stop, so the scan waits on its first find.
                TestSupport.Click(window, "btnStart_Click");
                // btnStart_Click returns while the scan thread is still running.
                Thread scan = TestSupport.Get<Thread>(window, "tSingleScan");
                Assert.True(scan.IsAlive);
                Assert.True(TestSupport.Get<Button>(window, "btnStop").Enabled);

                TestSupport.Click(window, "btnStop_Click");
                // WaitFor pumps the window's messages while it polls, so the stopped thread can
                // finish.
                TestSupport.WaitFor(() => !scan.IsAlive);
                Assert.True(TestSupport.Get<Button>(window, "btnStart").Enabled);
                Assert.False(TestSupport.Get<Button>(window, "btnStop").Enabled);
                // Fewer than 199 rows shows the scan ended before a full run.
                Assert.True(TestSupport.Get<ListView>(window, "lvResult").Items.Count < 199);
            }
        }
    }
}
