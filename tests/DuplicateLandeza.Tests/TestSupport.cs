using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DuplicateLandeza.Tests
{
    /// <summary>
    /// Reaches the window's private handlers and fields, answers modal dialogs, and makes folders
    /// of files for the scans.
    /// </summary>
    internal static class TestSupport
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        internal static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        internal static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Any).Invoke(owner, args);
        }

        /// <summary>
        /// Calls a handler as its control would, with an empty EventArgs.
        /// </summary>
        internal static void Click(object owner, string handler)
        {
            Call(owner, handler, owner, EventArgs.Empty);
        }

        /// <summary>
        /// Answers the modal forms that open until it is disposed, one answer each in turn, and
        /// records their titles. A form past the last answer is cancelled, so a dialog that should
        /// not have opened shows in the titles instead of blocking the test. The setup, when
        /// given, runs on each form before its answer.
        /// </summary>
        internal static DialogAnswers Answer(params DialogResult[] answers)
        {
            return new DialogAnswers(null, answers);
        }

        internal static DialogAnswers Answer(Action<Form> setup, params DialogResult[] answers)
        {
            return new DialogAnswers(setup, answers);
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds, or fails after the timeout.
        /// Without pumping, it only waits: while a dialog runs on another thread, Mono's
        /// windowing is safer with one thread handling messages.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int seconds = 20, bool pump = true)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                if (pump)
                {
                    Application.DoEvents();
                }
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Starts the window as Main does, with the settings file in a new folder.
        /// </summary>
        internal static scrMain NewWindow()
        {
            Program.SettingsFile = Path.Combine(NewFolder(), "settings.xml");
            Program.LoadSettings();
            scrMain window = new scrMain();
            window.Show();
            return window;
        }

        /// <summary>
        /// Presses Start and pumps the window's messages until the scan has ended.
        /// </summary>
        internal static void Scan(scrMain window)
        {
            Click(window, "btnStart_Click");
            WaitFor(() => Get<Button>(window, "btnStart").Enabled);
        }

        /// <summary>
        /// The pairs of the flat list with the folders' paths left out, each as "a = b" in
        /// alphabetical order, since which file of a pair the scan meets first is up to the file
        /// system.
        /// </summary>
        internal static List<string> Pairs(scrMain window, params string[] folders)
        {
            List<string> pairs = new List<string>();
            foreach (ListViewItem item in Get<ListView>(window, "lvResult").Items)
            {
                List<string> pair = new List<string> { item.Text, item.SubItems[1].Text };
                foreach (string folder in folders)
                {
                    pair = pair.ConvertAll(file => file.Replace(folder + Path.DirectorySeparatorChar, ""));
                }
                pair.Sort(StringComparer.Ordinal);
                pairs.Add(string.Join(" = ", pair));
            }
            pairs.Sort();
            return pairs;
        }

        /// <summary>
        /// A new window set to scan one folder.
        /// </summary>
        internal static scrMain SingleFolderWindow(string folder)
        {
            scrMain window = NewWindow();
            Get<ComboBox>(window, "cbSingleFolder").Text = folder;
            return window;
        }

        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dl-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Makes a ZIP archive that holds the given files under the given entry names.
        /// </summary>
        internal static string Zip(string archive, params string[] fileAndEntry)
        {
            using (ICSharpCode.SharpZipLib.Zip.ZipOutputStream zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(archive)))
            {
                for (int i = 0; i < fileAndEntry.Length; i += 2)
                {
                    zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry(fileAndEntry[i + 1]));
                    byte[] data = File.ReadAllBytes(fileAndEntry[i]);
                    zip.Write(data, 0, data.Length);
                    zip.CloseEntry();
                }
            }
            return archive;
        }

        internal static string Write(string folder, string name, string content)
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }
    }

    internal sealed class DialogAnswers : IDisposable
    {
        internal readonly List<string> Seen = new List<string>();
        private readonly List<Form> known = new List<Form>();
        private readonly Timer timer = new Timer();

        internal DialogAnswers(Action<Form> setup, DialogResult[] answers)
        {
            foreach (Form f in Application.OpenForms)
            {
                known.Add(f);
            }
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    open.Add(f);
                }
                foreach (Form f in open)
                {
                    if (!known.Contains(f) && f.Visible && f.Modal)
                    {
                        known.Add(f);
                        Seen.Add(f.Text);
                        if (Seen.Count > answers.Length)
                        {
                            f.DialogResult = DialogResult.Cancel;
                            return;
                        }
                        setup?.Invoke(f);
                        f.DialogResult = answers[Seen.Count - 1];
                        return;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
