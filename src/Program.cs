using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace DuplicateLandeza
{
    /// <summary>
    /// The start of the program, the shared enums and the settings that last between runs.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// In the order of the scan type combo box.
        /// </summary>
        public enum ScanType { Size, Name }
        public enum MonitorStatus { Idle, Monitoring }
        public enum MonitorAction { Ask, Delete }

        internal static MonitorAction pMonitorAction = MonitorAction.Ask;

        internal static Settings Conf = new Settings();

        /// <summary>
        /// The settings are kept as XML beside the executable.
        /// </summary>
        internal static string SettingsFile = Path.Combine(Application.StartupPath, "DuplicateLandeza.settings.xml");

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            LoadSettings();
            Application.Run(new scrMain());
        }

        /// <summary>
        /// A missing file leaves the defaults of a first run.
        /// </summary>
        internal static void LoadSettings()
        {
            Conf = new Settings();
            if (File.Exists(SettingsFile))
            {
                using (FileStream fs = File.OpenRead(SettingsFile))
                {
                    Conf = (Settings)new XmlSerializer(typeof(Settings)).Deserialize(fs);
                }
            }
            pMonitorAction = Conf.MonitorAction;
        }

        internal static void SaveSettings()
        {
            using (FileStream fs = File.Create(SettingsFile))
            {
                new XmlSerializer(typeof(Settings)).Serialize(fs, Conf);
            }
        }
    }

    /// <summary>
    /// The saved options. Sizes are in KB, dates are the text that the date pickers show.
    /// </summary>
    public class Settings
    {
        public string CustomFileTypes = string.Empty;
        public bool FilterDateFlag;
        public bool FilterSizeFlag;
        public bool IncludeFileTypesFlag = true;
        public bool ExcludeFileTypesFlag;
        public bool ExcludeFoldersFlag;
        public int FilterDateType;
        public int FilterDateRange;
        public int FilterSizeType;
        public string FilterDateFrom = string.Empty;
        public string FilterDateTo = string.Empty;
        public long FilterSizeFrom = 1;
        public long FilterSizeTo = 1;
        public List<string> SingleFoldersScannedPaths = new List<string>();
        public List<string> MultipleFoldersScannedPaths = new List<string>();
        public List<string> MutipleExcludeFoldersPaths = new List<string>();
        public List<string> CompareSourceFoldersPaths = new List<string>();
        public List<string> CompareTargetFoldersPaths = new List<string>();
        public List<string> MonitorFoldersPaths = new List<string>();
        public Program.MonitorAction MonitorAction = Program.MonitorAction.Ask;
    }
}
