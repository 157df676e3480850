/*
 * Edits the custom scan options: a comma-separated extension list, an include/exclude choice, and
 * optional date and size filters. Ticking a standard type appends its extensions to the text box,
 * and unticking removes them again. The Load handler fills every control from Program.Conf. OK
 * checks the extension list, writes every control back to Program.Conf, calls
 * Program.SaveSettings, and closes the dialog only if that save succeeded. The checkbox and combo
 * handlers enable each filter group and show the second bound only for the "in between" choices.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace DuplicateLandeza
{
    public partial class scrCustomTypes : Form
    {
        public scrCustomTypes(string CustomSearchString)
        {
            InitializeComponent();
            // This text shows only until Load runs, because LoadSettings then replaces it with
            // Program.Conf.CustomFileTypes.
            this.txtCustom.Text = CustomSearchString;
        }

        /// <summary>
        /// Sub-item 1 holds the extension string. For example, with "*.vb" in the box, ticking
        /// Batch Files gives "*.vb,*.bat,*.cmd,". Its trailing comma means the next ticked type is
        /// appended with no extra separator.
        /// </summary>
        private void lvStandards_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                if (e.Item.Checked)
                {
                    if (this.txtCustom.Text.EndsWith(","))
                    {
                        this.txtCustom.Text = this.txtCustom.Text + e.Item.SubItems[1].Text;
                    }
                    else
                    {
                        this.txtCustom.Text = this.txtCustom.Text + "," + e.Item.SubItems[1].Text;
                    }                
                }
                else
                {
                    string x;
                    int i;
                    x = e.Item.SubItems[1].Text;

                    // Only the first match is removed. If the user has edited the string so it is
                    // no longer found, IndexOf returns -1, Remove throws, and the empty catch
                    // leaves the text unchanged.
                    i = this.txtCustom.Text.IndexOf(x);
                    this.txtCustom.Text = this.txtCustom.Text.Remove(i, x.Length);
                }

            }
            catch { }

        }

        /// <summary>
        /// The checks run in order and each one returns early. DialogResult is set only after every
        /// check passes and the save succeeds, so a warning leaves the form open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {

            if (this.txtCustom.Text.Trim().Length == 0)
            {
                MessageBox.Show("File extensions required.\r\nEnter the file types that you wish to scan seperated by a comma \",\"", "Custom Scan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Entries are compared whole, so "*.*" typed alone has length 3 and passes here. A
            // padded entry such as " *.*" is not matched by this check.
            if (this.txtCustom.Text.Trim().Length > 3)
            {
                String[] arr = Regex.Split(this.txtCustom.Text, ",");

                foreach (string x in arr)
                {
                    if (x == "*.*")
                    {
                        MessageBox.Show("Extension *.* is not allowed to be placed with other extensions.\r\nRemove *.* from the custom list", "Custom Scan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            // Empty entries, such as the one after a trailing comma, are not in the rejected list
            // and pass.
            String[] arr2 = Regex.Split(this.txtCustom.Text, ",");

            foreach (string z in arr2)
            {

                if (z == ".*" || z == "." || z == "*" || z == "*.")
                {

                    MessageBox.Show("The following file extensions are not allowed:-\r\n\r\n[.*]\r\n[.]\r\n[*]\r\n[*.]\r\n", "Custom Scan", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return;
                }

            }

            // Contains matches "*.*" anywhere in the text, including on its own, so excluding
            // everything is refused even when the earlier length check let it through.
            if (this.rbExclude.Checked)
            {
                if (this.txtCustom.Text.Contains("*.*"))
                {
                    MessageBox.Show("You cannot exclude all file types (*.*)", "Custom Scan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (SaveSettings())
            {
                this.DialogResult = DialogResult.OK;
            }
            
        }

        private void scrCustomTypes_Load(object sender, EventArgs e)
        {
            try
            {
                LoadSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Loading Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Setting Checked and SelectedIndex here raises the CheckedChanged and
        /// SelectedIndexChanged handlers. This makes the enabled groups and visible second bounds
        /// match the loaded values.
        /// </summary>
        private void LoadSettings()
        {
            this.txtCustom.Text = Program.Conf.CustomFileTypes;
            this.chkFilterDate.Checked = Program.Conf.FilterDateFlag;
            this.cbDateFilter.SelectedIndex = Program.Conf.FilterDateType;
            this.cbDateFilterRange.SelectedIndex = Program.Conf.FilterDateRange;
            this.dtFrom.Text = Program.Conf.FilterDateFrom;
            this.dtTo.Text = Program.Conf.FilterDateTo;

            this.chkFilterSize.Checked = Program.Conf.FilterSizeFlag;
            this.cbSizeFilter.SelectedIndex = Program.Conf.FilterSizeType;
            this.numSizeFrom.Value = Program.Conf.FilterSizeFrom;
            this.numSizeTo.Value = Program.Conf.FilterSizeTo;
            this.rbExclude.Checked = Program.Conf.ExcludeFileTypesFlag;
            this.rbInclude.Checked = Program.Conf.IncludeFileTypesFlag;
        }
        /// <summary>
        /// Returns false after showing the error, so btnOK_Click keeps the dialog open. The decimal
        /// sizes are cast to long for Program.Conf.
        /// </summary>
        private bool SaveSettings()
        {
            try
            {
                Program.Conf.CustomFileTypes = this.txtCustom.Text;
                Program.Conf.FilterDateFlag = this.chkFilterDate.Checked;
                Program.Conf.FilterDateType = this.cbDateFilter.SelectedIndex;
                Program.Conf.FilterDateRange = this.cbDateFilterRange.SelectedIndex;
                Program.Conf.FilterDateFrom = this.dtFrom.Text;
                Program.Conf.FilterDateTo = this.dtTo.Text;

                Program.Conf.FilterSizeFlag = this.chkFilterSize.Checked;
                Program.Conf.FilterSizeType = this.cbSizeFilter.SelectedIndex;
                Program.Conf.FilterSizeFrom = (long)this.numSizeFrom.Value;
                Program.Conf.FilterSizeTo = (long)this.numSizeTo.Value;

                Program.Conf.IncludeFileTypesFlag = this.rbInclude.Checked;
                Program.Conf.ExcludeFileTypesFlag = this.rbExclude.Checked;

                Program.SaveSettings();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Saving Config", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        private void chkFilterDate_CheckedChanged(object sender, EventArgs e)
        {
            this.gbDateTime.Enabled = this.chkFilterDate.Checked;
        }

        private void chkFilterSize_CheckedChanged(object sender, EventArgs e)
        {
            this.gbFileSize.Enabled = this.chkFilterSize.Checked;
        }

        private void cbDateFilterRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This compares the displayed item text, so renaming "in between" in the designer list
            // would stop dtTo from ever showing.
            if (this.cbDateFilterRange.Text == "in between")
            {
                this.lblAnd.Visible = true;
                this.dtTo.Visible = true;
            }
            else
            {
                this.lblAnd.Visible = false;
                this.dtTo.Visible = false;
            }
        }

        private void cbSizeFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This matches the exact item text "In between" with a capital I, which differs from
            // the date range list.
            if (this.cbSizeFilter.Text == "In between")
            {
                this.lblAndSize.Visible = true;
                this.numSizeTo.Visible = true;
                this.lblSizeTo.Visible = true;
            }
            else
            {
                this.lblAndSize.Visible = false;
                this.numSizeTo.Visible = false;
                this.lblSizeTo.Visible = false;
                
            }
        }

        private void lvStandards_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens topic "107.htm" inside the help file named by helpProvider.HelpNamespace.
            Help.ShowHelp(this, helpProvider.HelpNamespace.ToString(), HelpNavigator.Topic, "107.htm");
        }

    }
}
