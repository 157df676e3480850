/*
 * Fills the list and radio buttons from the saved settings on Load, and lets Add and Remove edit
 * only the list. On OK, the list is copied back into Program.Conf, the action is written to Conf
 * and pMonitorAction, and the settings file is saved. The dialog closes with OK only if the save
 * succeeds. Cancel is the designer's cancel button, so it closes without changing anything.
 */
using System;
using System.Windows.Forms;

namespace DuplicateLandeza
{
    /// <summary>
    /// Edits the folders to monitor and what to do when a duplicate turns up in them. OK stores
    /// both in Program.Conf and Program.pMonitorAction and saves the settings.
    /// </summary>
    public partial class scrFolderMonitor : Form
    {
        public scrFolderMonitor()
        {
            InitializeComponent();
        }

        private void scrFolderMonitor_Load(object sender, EventArgs e)
        {
            foreach (string path in Program.Conf.MonitorFoldersPaths)
            {
                this.lbFolders.Items.Add(path);
            }
            // Any value other than Delete shows as Ask, so one radio button is always checked.
            if (Program.pMonitorAction == Program.MonitorAction.Delete)
            {
                this.rbDelete.Checked = true;
            }
            else
            {
                this.rbAsk.Checked = true;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                string path = this.folderBrowserDialog.SelectedPath;
                // Contains matches the exact path text, so the same folder typed in a different
                // letter case can still be added.
                if (!this.lbFolders.Items.Contains(path))
                {
                    this.lbFolders.Items.Add(path);
                }
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and this check stops RemoveAt from
            // throwing in that case.
            if (this.lbFolders.SelectedIndex >= 0)
            {
                this.lbFolders.Items.RemoveAt(this.lbFolders.SelectedIndex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The saved list is cleared and refilled from the list box, so folders that were
                // removed are dropped and the shown order is kept.
                Program.Conf.MonitorFoldersPaths.Clear();
                foreach (string path in this.lbFolders.Items)
                {
                    Program.Conf.MonitorFoldersPaths.Add(path);
                }
                Program.MonitorAction action = this.rbDelete.Checked ? Program.MonitorAction.Delete : Program.MonitorAction.Ask;
                Program.Conf.MonitorAction = action;
                // Setting both lets code that reads pMonitorAction see the new choice without
                // calling LoadSettings again.
                Program.pMonitorAction = action;

                Program.SaveSettings();
            }
            catch (Exception ex)
            {
                // The dialog stays open; the values above are already in Conf.
                MessageBox.Show(ex.Message, "Error Saving Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult closes the modal dialog. This line runs only when SaveSettings
            // did not throw.
            this.DialogResult = DialogResult.OK;
        }
    }
}
