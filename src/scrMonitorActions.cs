using System;
using System.IO;
using System.Windows.Forms;

namespace DuplicateLandeza
{
    /// <summary>
    /// Shown when a file in a monitored folder duplicates one already there. The caller ignores
    /// the result, so Delete removes the duplicate here; Keep just closes.
    /// </summary>
    public partial class scrMonitorActions : Form
    {
        private string original;
        private string duplicate;

        public scrMonitorActions(string original, string duplicate)
        {
            InitializeComponent();
            this.original = original;
            this.duplicate = duplicate;
            this.txtOriginal.Text = original;
            this.txtDuplicate.Text = duplicate;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                File.Delete(this.duplicate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "Delete Duplicate", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
