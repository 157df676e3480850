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
        /// Answers the next modal forms as they open, one answer each, and returns the titles of
        /// the forms answered. The setup, when given, runs on the open form before its answer.
        /// </summary>
        internal static List<string> Answer(params DialogResult[] answers)
        {
            return Answer(null, answers);
        }

        internal static List<string> Answer(Action<Form> setup, params DialogResult[] answers)
        {
            List<string> seen = new List<string>();
            List<Form> before = new List<Form>();
            foreach (Form f in Application.OpenForms)
            {
                before.Add(f);
            }
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += (s, e) =>
            {
                List<Form> open = new List<Form>();
                foreach (Form f in Application.OpenForms)
                {
                    open.Add(f);
                }
                foreach (Form f in open)
                {
                    if (!before.Contains(f) && f.Visible && f.Modal)
                    {
                        before.Add(f);
                        seen.Add(f.Text);
                        setup?.Invoke(f);
                        f.DialogResult = answers[seen.Count - 1];
                        if (seen.Count == answers.Length)
                        {
                            timer.Stop();
                        }
                        return;
                    }
                }
            };
            timer.Start();
            return seen;
        }

        /// <summary>
        /// Pumps the window's messages until the condition holds, or fails after the timeout.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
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
}
