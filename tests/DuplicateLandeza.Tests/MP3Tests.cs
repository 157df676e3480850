/*
 * Builds small MP3 files byte by byte, with chosen audio, an optional ID3v2 header and an optional
 * ID3v1 tag. It then drives scrMain through TestSupport as a user would: it sets controls, answers
 * the MP3 tag dialog, clicks handlers by name and starts a scan. Rows turns the result list into
 * sorted text without folder prefixes, so each test can assert which files were paired and whether
 * a tag or the audio matched. The tests cover single folder, multiple folder with exclusions and
 * compare scans, a scan engine outliving its window, and Stop ending the per-folder threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DuplicateLandeza.Tests
{
    public class MP3Tests
    {
        /// <summary>
        /// These are two fixed audio bodies. Files built from the same one have identical audio
        /// bytes, and files built from different ones differ; the audio match is tested on that
        /// difference.
        /// </summary>
        private static readonly byte[] SoundX = Sound(1);
        private static readonly byte[] SoundY = Sound(2);

        /// <summary>
        /// A seeded Random gives the same 300 bytes for one seed each time, so SoundX and SoundY
        /// stay fixed across runs.
        /// </summary>
        private static byte[] Sound(int seed)
        {
            byte[] audio = new byte[300];
            new Random(seed).NextBytes(audio);
            return audio;
        }

        /// <summary>
        /// An MP3 file: an optional ID3v2 header with a title frame and, when given, a picture
        /// frame, the audio, and an ID3v1 tag when an artist is given.
        /// </summary>
        private static string Mp3(string folder, string name, byte[] audio, string artist = null, string title = "", string album = "", bool id3v2 = false, string picture = null)
        {
            // The bytes are laid out in order: the ID3v2 header and frames, the audio, then the
            // ID3v1 tag. Tags wrap the audio without changing it, so files with the same audio but
            // different tags still contain those audio bytes unchanged.
            List<byte> bytes = new List<byte>();
            if (id3v2)
            {
                // The leading zero is the frame's text-encoding byte. This header title differs
                // from the ID3v1 title that is passed to Mp3.
                List<byte> frames = Frame("TIT2", "\0Header Title");
                if (picture != null)
                {
                    frames.AddRange(Frame("APIC", picture));
                }
                bytes.AddRange(Encoding.ASCII.GetBytes("ID3"));
                // This is the ten-byte ID3v2 header: version 3, revision 0, no flags, then a
                // four-byte size whose last byte is the length of the frame bytes. That holds only
                // while the frames stay under 128 bytes, since ID3v2 sizes keep seven bits per
                // byte. The TIT2 frame alone takes 10 + 13 = 23 bytes.
                bytes.AddRange(new byte[] { 3, 0, 0, 0, 0, 0, (byte)frames.Count });
                bytes.AddRange(frames);
            }
            bytes.AddRange(audio);
            // The ID3v1 tag sits at the end of the file: "TAG", then title 30, artist 30, album
            // 30, year 4 and comment 30, then a genre byte of 0, so 3 + 30 + 30 + 30 + 4 + 30 + 1
            // = 128 bytes.
            if (artist != null)
            {
                bytes.AddRange(Encoding.ASCII.GetBytes("TAG"));
                bytes.AddRange(Field(title, 30));
                bytes.AddRange(Field(artist, 30));
                bytes.AddRange(Field(album, 30));
                bytes.AddRange(Field("2001", 4));
                bytes.AddRange(Field("", 30));
                bytes.Add(0);
            }
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, bytes.ToArray());
            return path;
        }

        private static List<byte> Frame(string id, string content)
        {
            List<byte> frame = new List<byte>(Encoding.ASCII.GetBytes(id));
            // After the four-letter id comes a big-endian four-byte size whose last byte is the
            // content length, so content must stay under 256 characters. Two zero flag bytes
            // follow.
            frame.AddRange(new byte[] { 0, 0, 0, (byte)content.Length, 0, 0 });
            frame.AddRange(Encoding.ASCII.GetBytes(content));
            return frame;
        }

        private static byte[] Field(string text, int length)
        {
            byte[] field = new byte[length];
            // The field is zero-padded to a fixed width. Text longer than the width makes CopyTo
            // throw, so callers must keep within it, for example 30 for title, artist and album.
            Encoding.ASCII.GetBytes(text).CopyTo(field, 0);
            return field;
        }

        /// <summary>
        /// Chooses "MP3 Sound" and the tags in the MP3 dialog, as the options button does.
        /// </summary>
        private static void ChooseTags(scrMain window, bool artist, bool title, bool album, bool audio)
        {
            // Index 2 is "MP3 Sound" in a list whose items are "All Files", "Custom ..." and "MP3
            // Sound".
            TestSupport.Get<ComboBox>(window, "cbFileTypes").SelectedIndex = 2;
            // The callback ticks the four boxes on the dialog that is shown while this block is
            // open, and the dialog is answered with OK.
            using (DialogAnswers answers = TestSupport.Answer(dialog =>
            {
                scrMP3Filter filter = (scrMP3Filter)dialog;
                filter.chkArtist.Checked = artist;
                filter.chkTitle.Checked = title;
                filter.chkAlbum.Checked = album;
                filter.chkAudio.Checked = audio;
            }, DialogResult.OK))
            {
                TestSupport.Click(window, "btnCustomOptions_Click");
                // Clicking the options button must show exactly one dialog, the MP3 one that the
                // callback casts to.
                Assert.Single(answers.Seen);
            }
        }

        /// <summary>
        /// Each row reads "file &gt; matched file kind" from the first three columns, with each
        /// given folder and its separator cut out; for example "/tmp/x/a.mp3" with folder "/tmp/x"
        /// becomes "a.mp3". Sorting ordinally makes the assertions independent of the order in
        /// which rows were added.
        /// </summary>
        private static List<string> Rows(scrMain window, params string[] folders)
        {
            List<string> rows = new List<string>();
            foreach (ListViewItem item in TestSupport.Get<ListView>(window, "lvResult").Items)
            {
                string row = item.Text + " > " + item.SubItems[1].Text + " " + item.SubItems[2].Text;
                foreach (string folder in folders)
                {
                    row = row.Replace(folder + Path.DirectorySeparatorChar, "");
                }
                rows.Add(row);
            }
            rows.Sort(StringComparer.Ordinal);
            return rows;
        }

        [Fact]
        public void SingleFolderPairsTheChosenTags()
        {
            string folder = TestSupport.NewFolder();
            // Picture frames whose mime text lacks "image/", or with only two zero bytes after it.
            Mp3(folder, "a.mp3", SoundX, "Band", "One", id3v2: true, picture: "\0JPG\0\u0003\0pixels");
            // a.mp3 and b.mp3 share artist "Band" but not their ID3v1 title, and c.mp3 has no
            // ID3v1 tag. So the one row expected is a with b, reported as an Artist match.
            Mp3(folder, "b.mp3", SoundY, "Band", "Two", id3v2: true, picture: "\0image/png\0\u0003\0pixels");
            Mp3(folder, "c.mp3", SoundY);
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                ChooseTags(window, true, true, false, false);
                // With "MP3 Sound" chosen, the scan type and compression options are disabled.
                // Choosing "All Files" at index 0 enables them again.
                Assert.False(TestSupport.Get<ComboBox>(window, "cbScanTypes").Enabled);
                Assert.False(TestSupport.Get<CheckBox>(window, "chkScanCompress").Enabled);

                TestSupport.Scan(window);
                List<string> rows = Rows(window, folder);
                Assert.Single(rows);
                Assert.Contains("a.mp3", rows[0]);
                Assert.Contains("b.mp3", rows[0]);
                Assert.EndsWith(" Artist", rows[0]);

                TestSupport.Get<ComboBox>(window, "cbFileTypes").SelectedIndex = 0;
                Assert.True(TestSupport.Get<ComboBox>(window, "cbScanTypes").Enabled);
                Assert.True(TestSupport.Get<CheckBox>(window, "chkScanCompress").Enabled);
            }
        }

        [Fact]
        public void AudioLeavesBothTagsOut()
        {
            string folder = TestSupport.NewFolder();
            // The three SoundX files differ in their tags: one has an ID3v1 tag, one has none, and
            // one has an ID3v2 header. With only audio chosen they must still match, so the audio
            // comparison has to leave both tag kinds out. other.mp3 has the same tag as tagged.mp3
            // but SoundY, so it must not appear.
            Mp3(folder, "tagged.mp3", SoundX, "Band", "One");
            string untagged = Mp3(folder, "untagged.mp3", SoundX);
            Mp3(folder, "header.mp3", SoundX, id3v2: true);
            Mp3(folder, "other.mp3", SoundY, "Band", "One");
            // A player that reads the file lets it be read, not written.
            using (new FileStream(untagged, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (scrMain window = TestSupport.SingleFolderWindow(folder))
            {
                // The stream on untagged.mp3 stays open through the scan. The scan must open that
                // file for reading only, or it would be missing from the rows.
                ChooseTags(window, false, false, false, true);
                TestSupport.Scan(window);
                List<string> rows = Rows(window, folder);
                // The three matching files give two rows between them.
                Assert.Equal(2, rows.Count);
                string all = string.Join(" ", rows);
                Assert.Contains("tagged.mp3", all);
                Assert.Contains("untagged.mp3", all);
                Assert.Contains("header.mp3", all);
                Assert.DoesNotContain("other.mp3", all);
                Assert.All(rows, row => Assert.EndsWith(" Audio", row));
            }
        }

        [Fact]
        public void MultipleFoldersPairTagsWithinEachFolderAndSkipTheExcludedOnes()
        {
            // Each folder holds one Band file and one Solo file that share an album: Live in the
            // first folder and Studio in the second. With only album chosen, the expected pairs
            // are a1 with a2 and b1 with b2.
            string first = TestSupport.NewFolder();
            string second = TestSupport.NewFolder();
            Mp3(first, "a1.mp3", SoundX, "Band", album: "Live");
            Mp3(first, "a2.mp3", SoundY, "Solo", album: "Live");
            Mp3(second, "b1.mp3", SoundX, "Band", album: "Studio");
            Mp3(second, "b2.mp3", SoundY, "Solo", album: "Studio");
            // An excluded top folder, and an excluded inner folder with one beneath it.
            Directory.CreateDirectory(Path.Combine(first, "skip"));
            // The folders are made before their files because File.WriteAllBytes in Mp3 does not
            // create missing folders.
            Directory.CreateDirectory(Path.Combine(second, "cd", "skip", "deep"));
            // The excluded files share album and audio with kept files, so any of them that got
            // scanned would add a row. b4.mp3 lies one level below an excluded folder and must be
            // skipped too.
            Mp3(first, Path.Combine("skip", "a3.mp3"), SoundX, "Band", album: "Live");
            Mp3(second, Path.Combine("cd", "skip", "b3.mp3"), SoundX, "Band", album: "Studio");
            Mp3(second, Path.Combine("cd", "skip", "deep", "b4.mp3"), SoundX, "Band", album: "Studio");
            using (scrMain window = TestSupport.NewWindow())
            {
                TestSupport.Get<RadioButton>(window, "rbMultiple").Checked = true;
                TestSupport.Get<ListBox>(window, "lbMultiple").Items.AddRange(new object[] { first, second });
                TestSupport.Get<CheckBox>(window, "chkMultipleExclude").Checked = true;
                TestSupport.Get<ListBox>(window, "lbMultipleExclude").Items.AddRange(new object[] { Path.Combine(first, "skip"), Path.Combine(second, "cd", "skip") });
                ChooseTags(window, false, false, true, false);
                TestSupport.Scan(window);
                List<string> rows = Rows(window, first, second);
                // Sorting puts the first folder's pair before the second's, because "a1" sorts
                // before "b1".
                Assert.Equal(2, rows.Count);
                Assert.Contains("a1.mp3", rows[0]);
                Assert.Contains("a2.mp3", rows[0]);
                Assert.Contains("b1.mp3", rows[1]);
                Assert.Contains("b2.mp3", rows[1]);
                Assert.All(rows, row => Assert.EndsWith(" Album", row));
            }
        }

        [Fact]
        public void AFolderScanAfterItsWindowIsClosedEndsWithoutThrowing()
        {
            // The window is disposed before the engine is built, so the scan runs against a closed
            // window.
            scrMain window = TestSupport.NewWindow();
            window.Dispose();
            // ScannerEngine is a non-public nested type of MP3Scanner, so it is reached by
            // reflection. The argument list must match one of its non-public constructors in
            // count, order and types, or CreateInstance throws.
            Type engine = typeof(MP3Scanner).GetNestedType("ScannerEngine", BindingFlags.NonPublic);
            object scan = Activator.CreateInstance(engine, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { TestSupport.NewFolder(), false, window, true, false, false, false, new Hashtable() }, null);
            // A multiple folder scan runs this on a thread of its own, which an exception would end
            // along with the program.
            TestSupport.Call(scan, "ScanFolder");
        }

        [Fact]
        public void CompareListsTheTargetFilesThatMatchASourceFile()
        {
            // Source files a and b share SoundX and artist Band. In the target, one file shares
            // only the artist, one shares only the audio, and other.mp3 shares neither. With
            // artist and audio chosen, each matching target file is expected once, paired with a
            // or b.
            string source = TestSupport.NewFolder();
            string target = TestSupport.NewFolder();
            Mp3(source, "a.mp3", SoundX, "Band", "One");
            Mp3(source, "b.mp3", SoundX, "Band", "Two");
            Mp3(target, "same artist.mp3", SoundY, "Band", "Three");
            Mp3(target, "same sound.mp3", SoundX);
            Mp3(target, "other.mp3", SoundY, "Other", "Four");
            using (scrMain window = TestSupport.NewWindow())
            {
                TestSupport.Get<RadioButton>(window, "rbCompare").Checked = true;
                TestSupport.Get<ComboBox>(window, "cbCompareSource").Text = source;
                TestSupport.Get<ListBox>(window, "lbTargets").Items.Add(target);
                ChooseTags(window, true, false, false, true);
                TestSupport.Scan(window);
                List<string> rows = Rows(window, source, target);
                Assert.Equal(2, rows.Count);
                // The [ab] class accepts either source file as the one listed for a target file.
                Assert.Matches("^[ab].mp3 > same artist.mp3 Artist$", rows[0]);
                Assert.Matches("^[ab].mp3 > same sound.mp3 Audio$", rows[1]);
                // Stop is disabled again once the compare scan has finished.
                Assert.False(TestSupport.Get<Button>(window, "btnStop").Enabled);
            }
        }

        [Fact]
        public void StopEndsTheThreadsOfAMultipleFolderScan()
        {
            string first = TestSupport.NewFolder();
            string second = TestSupport.NewFolder();
            // Fifty files per folder, all with the same audio and artist, give each scan many
            // finds to report.
            for (int i = 0; i < 50; i++)
            {
                Mp3(first, i + ".mp3", SoundX, "Band");
                Mp3(second, i + ".mp3", SoundX, "Band");
            }
            using (scrMain window = TestSupport.NewWindow())
            {
                TestSupport.Get<RadioButton>(window, "rbMultiple").Checked = true;
                TestSupport.Get<ListBox>(window, "lbMultiple").Items.AddRange(new object[] { first, second });
                ChooseTags(window, true, false, false, false);
                // The window handles no message until Stop, so each scan waits on its first find.
                TestSupport.Click(window, "btnStart_Click");
                // multipleMP3Scanner and its pArrayMultiThreads list are private and read by
                // reflection. The test expects two threads for the two folders.
                MP3Scanner scanner = TestSupport.Get<MP3Scanner>(window, "multipleMP3Scanner");
                ArrayList threads = TestSupport.Get<ArrayList>(scanner, "pArrayMultiThreads");
                Assert.Equal(2, threads.Count);

                // Stop must make each thread end, and the test waits on every thread before it
                // checks the window.
                TestSupport.Click(window, "btnStop_Click");
                foreach (Thread thread in threads)
                {
                    TestSupport.WaitFor(() => !thread.IsAlive);
                }
                // Start must be enabled again. The row count must stay below 98, so Stop cut the
                // scans short.
                Assert.True(TestSupport.Get<Button>(window, "btnStart").Enabled);
                Assert.True(TestSupport.Get<ListView>(window, "lvResult").Items.Count < 98);
            }
        }
    }
}
