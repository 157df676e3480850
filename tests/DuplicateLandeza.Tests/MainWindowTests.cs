/*
 * Checks that settings reach the main window and the options dialog through the settings file. The
 * first test builds a Settings object, saves it, loads it back and shows scrMain. It then compares
 * each list control and the monitor action with what was saved. The second test starts with no
 * settings file and fills the Custom Scan Options dialog from the options menu. It then reloads
 * the settings and opens a fresh dialog to find the same values. Program.SettingsFile and
 * Program.Conf are static and shared by all tests, so the first test sets both before use.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DuplicateLandeza.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void LoadFillsTheWindowFromTheSavedSettings()
        {
            // A file in a fresh folder keeps this test apart from other tests' settings.
            Program.SettingsFile = Path.Combine(TestSupport.NewFolder(), "settings.xml");
            // A new Settings object replaces whatever an earlier test left in Program.Conf.
            Program.Conf = new Settings();
            Program.Conf.SingleFoldersScannedPaths.Add("/data/single");
            Program.Conf.MultipleFoldersScannedPaths.Add("/data/multi");
            Program.Conf.MutipleExcludeFoldersPaths.Add("/data/multi/skip");
            Program.Conf.ExcludeFoldersFlag = true;
            Program.Conf.CompareSourceFoldersPaths.Add("/data/source");
            Program.Conf.CompareTargetFoldersPaths.Add("/data/target");
            Program.Conf.MonitorAction = Program.MonitorAction.Delete;
            // Saving and then loading puts both the file write and the file read on the tested
            // path.
            Program.SaveSettings();

            Program.LoadSettings();
            using (scrMain window = new scrMain())
            {
                // Show raises the form's Load event on first display, so the assertions see the
                // window as a user would after opening it.
                window.Show();
                // The file type list is fixed; index 2 is the "MP3 Sound" entry that the MP3 tests
                // choose.
                Assert.Equal(new[] { "All Files", "Custom ...", "MP3 Sound" }, Items(TestSupport.Get<ComboBox>(window, "cbFileTypes").Items));
                Assert.Equal(2, TestSupport.Get<ComboBox>(window, "cbScanTypes").Items.Count);
                Assert.Equal(new[] { "/data/single" }, Items(TestSupport.Get<ComboBox>(window, "cbSingleFolder").Items));
                Assert.Equal(new[] { "/data/multi" }, Items(TestSupport.Get<ListBox>(window, "lbMultiple").Items));
                Assert.Equal(new[] { "/data/multi/skip" }, Items(TestSupport.Get<ListBox>(window, "lbMultipleExclude").Items));
                Assert.True(TestSupport.Get<ListBox>(window, "lbMultipleExclude").Enabled);
                Assert.Equal(new[] { "/data/source" }, Items(TestSupport.Get<ComboBox>(window, "cbCompareSource").Items));
                Assert.Equal(new[] { "/data/target" }, Items(TestSupport.Get<ListBox>(window, "lbTargets").Items));
                Assert.Equal(Program.MonitorAction.Delete, Program.pMonitorAction);
            }
        }

        [Fact]
        public void CustomScanOptionsOpenOnAFirstRunAndAreShownAgainAfterARestart()
        {
            using (scrMain window = TestSupport.NewWindow())
            {
                // TestSupport.NewWindow must leave no settings file, which makes this a first run.
                Assert.False(File.Exists(Program.SettingsFile));
                // A message box here would be the dialog's error on loading the settings.
                using (DialogAnswers answers = TestSupport.Answer(dialog =>
                {
                    scrCustomTypes options = dialog as scrCustomTypes;
                    // Any other dialog passes through untouched; only the options dialog gets
                    // values.
                    if (options == null)
                    {
                        return;
                    }
                    options.txtCustom.Text = "*.txt,*.log";
                    options.chkFilterSize.Checked = true;
                    options.cbSizeFilter.SelectedIndex = 4;
                    options.numSizeFrom.Value = 2;
                    options.numSizeTo.Value = 30;
                    // The values are accepted through the dialog's own OK handler, the same path a
                    // user's click takes.
                    TestSupport.Click(options, "btnOK_Click");
                }, DialogResult.OK))
                {
                    TestSupport.Click(window, "optionsToolStripMenuItem_Click");
                    // Seen lists the titles of the dialogs shown, so exactly the options dialog
                    // must have appeared.
                    Assert.Equal(new[] { "Custom Scan Options" }, answers.Seen);
                }
            }

            // Reloading from the file and opening a new dialog shows that the values were saved,
            // not just left on the old dialog.
            Program.LoadSettings();
            using (scrCustomTypes options = new scrCustomTypes(string.Empty))
            {
                options.Show();
                Assert.Equal("*.txt,*.log", options.txtCustom.Text);
                Assert.True(options.chkFilterSize.Checked);
                Assert.Equal(4, options.cbSizeFilter.SelectedIndex);
                Assert.Equal(2, options.numSizeFrom.Value);
                Assert.Equal(30, options.numSizeTo.Value);
            }
        }

        /// <summary>
        /// Turns a list control's items into their ToString texts, so Assert.Equal can compare them
        /// with a string array.
        /// </summary>
        private static string[] Items(System.Collections.IList items)
        {
            string[] texts = new string[items.Count];
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = items[i].ToString();
            }
            return texts;
        }
    }
}
