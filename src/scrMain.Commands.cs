/*
 * Runs the commands of the main window's menus, toolbar buttons and context menus for a duplicate
 * scan: opening, checking, deleting, copying and moving the listed files, saving and loading
 * results, and resetting for a new scan. Almost every command first tests lvResult.Visible and
 * works on whichever of two lists is shown. In lvResult an item's text (column 0) is the original
 * path and column 1 the duplicate, while in lvGrouped each group's Name is the original and each
 * item's text a duplicate. Delete, copy and move act on checked items, remove each handled item
 * from its list and send errors to LogErrors, while the open commands show their errors in a
 * message box. Many handlers only forward to one shared method, so a menu item and a toolbar
 * button run the same code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Diagnostics;
using System.Xml.Linq;
using System.Media;


namespace DuplicateLandeza
{
    public partial class scrMain : Form
    {


        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only asks FolderMonitor to stop; nothing in this handler touches the result lists.
            FolderMonitor.Stop();
        }

        /// <summary>
        /// Opens the original of the selected row. In lvResult that is the item's text, and in
        /// lvGrouped it is the Name of the group the item sits in. Only the first selected item
        /// counts, and any error is shown to the user rather than logged.
        /// </summary>
        private void OpenOriginalFile()
        {
            try
            {
                // Stays empty when nothing is selected. Process.Start then fails on the empty
                // name, and the catch below shows that message.
                string fileToOpen = string.Empty;
                string zipFile;
                string[] fileParts;
                if (lvResult.Visible)
                {
                    if (lvResult.SelectedItems.Count > 0)
                    {
                        fileToOpen = lvResult.SelectedItems[0].Text;
                        // Example: "ZIP->C:\a\b.zip:in\x.txt" loses its five-character prefix,
                        // then splits on ':' into "C", "\a\b.zip" and "in\x.txt". Rejoining the
                        // first two parts gives "C:\a\b.zip", so the archive itself is opened.
                        if (fileToOpen.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpen.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            // Only parts 0 and 1 are kept. Everything after the second colon, the
                            // entry inside the archive, is dropped.
                            fileToOpen = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                    }
                }
                else
                {
                    if (lvGrouped.SelectedItems.Count > 0)
                    {
                        // In the grouped view the original is the group, not the selected row, so
                        // the path is read from Group.Name.
                        fileToOpen = lvGrouped.SelectedItems[0].Group.Name;
                        if (fileToOpen.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpen.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpen = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                    }
                }
                // Process.Start with a bare path goes through the shell, so the file opens in
                // whatever program the system has set for its type.
                Process.Start(fileToOpen);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }



        }

        private void originalFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOriginalFile();
        }

        /// <summary>
        /// Mirrors OpenOriginalFile for the other side of the pair. It takes column 1 in lvResult
        /// and the item's own text in lvGrouped, with the same ZIP-&gt; trimming and error message.
        /// </summary>
        private void OpenDuplicateFile()
        {
            try
            {
                string fileToOpen = string.Empty;
                string zipFile;
                string[] fileParts;
                if (lvResult.Visible)
                {
                    if (lvResult.SelectedItems.Count > 0)
                    {
                        // Column 1 of a result row is the duplicate's path.
                        fileToOpen = lvResult.SelectedItems[0].SubItems[1].Text;
                        if (fileToOpen.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpen.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpen = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                    }
                }
                else
                {
                    if (lvGrouped.SelectedItems.Count > 0)
                    {
                        // In the grouped view every item under a group is a duplicate, so its text
                        // is the path.
                        fileToOpen = lvGrouped.SelectedItems[0].Text;
                        if (fileToOpen.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpen.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpen = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                    }
                }
                Process.Start(fileToOpen);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void duplicateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDuplicateFile();
        }

        /// <summary>
        /// Opens the original and the duplicate of the first selected row, reading both paths as
        /// OpenOriginalFile and OpenDuplicateFile do. Each path is trimmed on its own when it
        /// carries the ZIP-&gt; prefix.
        /// </summary>
        private void OpenBothFiles()
        {
            try
            {
                string fileToOpen = string.Empty;
                string fileToOpenB = string.Empty;

                string zipFile;
                string[] fileParts;

                if (lvResult.Visible)
                {
                    if (lvResult.SelectedItems.Count > 0)
                    {
                        fileToOpen = lvResult.SelectedItems[0].Text;
                        fileToOpenB = lvResult.SelectedItems[0].SubItems[1].Text;
                        if (fileToOpen.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpen.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpen = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                        if (fileToOpenB.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpenB.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpenB = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }


                    }
                }
                else
                {
                    if (lvGrouped.SelectedItems.Count > 0)
                    {
                        fileToOpen = lvGrouped.SelectedItems[0].Group.Name;
                        fileToOpenB = lvGrouped.SelectedItems[0].Text;
                        if (fileToOpen.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpen.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpen = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                        if (fileToOpenB.StartsWith("ZIP->"))
                        {
                            zipFile = fileToOpenB.Substring(5);
                            fileParts = Regex.Split(zipFile, ":");
                            fileToOpenB = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                        }
                    }
                }
                // Two entries of one archive trim to the same path. For example,
                // "ZIP->C:\x.zip:a.txt" and "ZIP->C:\x.zip:b.txt" both become "C:\x.zip", and that
                // archive is opened only once.
                if (fileToOpen != fileToOpenB)
                {
                    // If the first start throws, the second file is not opened and the catch shows
                    // the first error.
                    Process.Start(fileToOpen);
                    Process.Start(fileToOpenB);
                }
                else
                {
                    Process.Start(fileToOpen);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening File", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void bothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenBothFiles();
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            // The settings form is shown modally, so this handler returns only after it closes.
            scrFolderMonitor monitorSettings = new scrFolderMonitor();
            monitorSettings.ShowDialog();
        }



        /// <summary>
        /// Flips every item's check mark in the visible list rather than setting them all. For
        /// example, three checked and two unchecked items become two checked and three unchecked,
        /// so on a fully unchecked list it does check all.
        /// </summary>
        private void CheckAll()
        {
            ListViewItem item;
            if (lvResult.Visible)
            {
                foreach (object o in lvResult.Items)
                {
                    item = (ListViewItem)o;
                    // Only the visible list changes. The hidden list keeps its own marks.
                    item.Checked = !item.Checked;
                }
            }
            else
            {
                foreach (object o in lvGrouped.Items)
                {
                    item = (ListViewItem)o;
                    item.Checked = !item.Checked;
                }
            }
        }


        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            CheckAll();
        }

        /// <summary>
        /// Clears every check mark in the visible list and leaves the hidden list as it is.
        /// </summary>
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            ListViewItem item;
            if (lvResult.Visible)
            {
                foreach (object o in lvResult.Items)
                {
                    item = (ListViewItem)o;
                    item.Checked = false;
                }
            }
            else
            {
                foreach (object o in lvGrouped.Items)
                {
                    item = (ListViewItem)o;
                    item.Checked = false;
                }
            }
        }



        /// <summary>
        /// Deletes both files of every checked row in the visible list after one Yes/No
        /// confirmation. Nothing happens when no row is checked or the answer is No.
        /// </summary>
        private void DeleteBoth()
        {
            DialogResult res;
            ListViewItem item;
            try
            {
                if (lvResult.Visible)
                {
                    if (lvResult.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete both DUPLICATE & ORIGINAL checked files?", "Delete Both", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvResult.CheckedItems)
                            {
                                item = (ListViewItem)obj;
                                // Each row has its own try, so a failure is logged and the loop
                                // moves on. The failed row stays listed because item.Remove comes
                                // after both deletes.
                                try
                                {
                                    // The duplicate (column 1) is deleted before the original
                                    // (column 0). If the duplicate's delete throws, the original
                                    // is kept.
                                    File.Delete(item.SubItems[1].Text);
                                    File.Delete(item.SubItems[0].Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    // Errors go to LogErrors rather than a message box, so one bad
                                    // file among many does not stop the run with a dialog.
                                    LogErrors(ex.Message);
                                }

                            }


                        }
                    }
                }
                else
                {
                    if (lvGrouped.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete both DUPLICATE & ORIGINAL checked files?", "Delete Both", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvGrouped.CheckedItems)
                            {
                                item = (ListViewItem)obj;
                                try
                                {
                                    // In the grouped branch column 0 is deleted first, then column
                                    // 1.
                                    File.Delete(item.SubItems[0].Text);
                                    File.Delete(item.SubItems[1].Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }

                            }


                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // This outer catch only sees failures outside the per-row try, for example in
                // showing the prompt.
                LogErrors(ex.Message);
            }


        }

        /// <summary>
        /// Deletes one file for every checked row in the visible list after a Yes/No prompt, then
        /// removes the row. Per-row failures are logged and that row stays listed.
        /// </summary>
        private void DeleteOriginals()
        {
            DialogResult res;
            ListViewItem item;
            try
            {
                if (lvResult.Visible)
                {
                    if (lvResult.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete checked ORIGINAL files?", "Delete Original", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvResult.CheckedItems)
                            {
                                item = (ListViewItem)obj;
                                try
                                {
                                    // Column 0 of a result row is the original's path.
                                    File.Delete(item.SubItems[0].Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }

                            }


                        }
                    }

                }
                else
                {

                    if (lvGrouped.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete checked ORIGINAL files?", "Delete Original", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvGrouped.CheckedItems)
                            {
                                item = (ListViewItem)obj;
                                try
                                {
                                    // In the grouped branch the file deleted is the one named in
                                    // the item's column 1.
                                    File.Delete(item.SubItems[1].Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogErrors(ex.Message);
            }

        }

        /// <summary>
        /// Deletes the duplicate of every checked row in the visible list after a Yes/No prompt.
        /// Each row that is deleted without error is removed from the list.
        /// </summary>
        private void DeleteDuplicates()
        {

            DialogResult res;
            ListViewItem item;
            string zipFile;
            string[] fileParts;
            string file;
            string firstIndex;
            try
            {
                if (lvResult.Visible)
                {                    
                    if (lvResult.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete checked DUPLICATE files?", "Delete Duplicates", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            
                            foreach (object obj in lvResult.CheckedItems)
                            {
                                    item = (ListViewItem)obj;
                                try
                                {
                                    // For a ZIP-> entry the path parts are split out here, but the
                                    // delete below still receives the full item text.
                                    if (item.SubItems[1].Text.StartsWith("ZIP->"))
                                    {
                                        zipFile = item.SubItems[1].Text.Substring(5);
                                        fileParts = Regex.Split(zipFile, ":");
                                        file = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                                        firstIndex = fileParts[2].ToString();
                                    }
                                    // File.Delete gets the column text as it stands. If it throws,
                                    // the row is kept and the error logged.
                                    File.Delete(item.SubItems[1].Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }
                            }


                        }
                    }

                }
                else
                {

                    if (lvGrouped.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete checked DUPLICATE files?", "Delete Duplicates", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvGrouped.CheckedItems)
                            {
                                    item = (ListViewItem)obj;
                                try
                                {
                                    if (item.SubItems[0].Text.StartsWith("ZIP->"))
                                    {
                                        zipFile = item.SubItems[0].Text.Substring(5);
                                        fileParts = Regex.Split(zipFile, ":");
                                        file = fileParts[0].ToString() + ":" + fileParts[1].ToString();
                                        firstIndex = fileParts[2].ToString();
                                    }
                                    // In the grouped view the duplicate is the item's own text,
                                    // column 0.
                                    File.Delete(item.SubItems[0].Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogErrors(ex.Message);
            }
        }

        private void duplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteDuplicates();
        }

        /// <summary>
        /// Deletes originals from the context menu after a Yes/No prompt. In lvResult it deletes
        /// each checked item's text and removes that row. In lvGrouped the original is the group,
        /// so deleting it also clears the group and all of its duplicates from the list.
        /// </summary>
        private void originalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult res;
            ListViewItem item;
            try
            {
                ListViewGroup grp;
                if (lvResult.Visible)
                {
                    if (lvResult.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete checked ORIGINAL files?", "Delete Originals", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvResult.CheckedItems)
                            {
                                    item = (ListViewItem)obj;
                                try
                                {
                                    // Item.Text is column 0, the original, in the result view.
                                    File.Delete(item.Text);
                                    item.Remove();
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }
                            }


                        }
                    }
                }
                else
                {

                    if (lvGrouped.CheckedItems.Count > 0)
                    {
                        res = MessageBox.Show("Permenantly delete checked ORIGINAL files?", "Delete Originals", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (res == DialogResult.Yes)
                        {
                            foreach (object obj in lvGrouped.CheckedItems)
                            {
                                item = (ListViewItem)obj;
                                try
                                {
                                    grp = item.Group;
                                    // A checked item whose group an earlier one took out has none.
                                    if (grp == null)
                                    {
                                        continue;
                                    }
                                    // The group's Name is the original's path, so it is deleted
                                    // once however many duplicates the group holds.
                                    File.Delete(grp.Name);
                                    // The group's items, the duplicates of the deleted original,
                                    // leave the grouped list with the group.
                                    foreach (ListViewItem member in new System.Collections.ArrayList(grp.Items))
                                    {
                                        // The loop walks an ArrayList copy of grp.Items, so it
                                        // does not enumerate the group's own collection while
                                        // members are removed.
                                        member.Remove();
                                    }
                                    // The group goes only after its members, so no empty group is
                                    // left in lvGrouped.
                                    lvGrouped.Groups.Remove(grp);
                                }
                                catch (System.Exception ex)
                                {
                                    LogErrors(ex.Message);
                                }
                            }


                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogErrors(ex.Message);
            }

        }

        /// <summary>
        /// Works on the list shown, as the rest of its menu does. It deletes the second column's
        /// file first, then the item text's.
        /// </summary>
        private void bothToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            DialogResult res;
            // Choosing the list once lets a single loop serve either view.
            ListView list = lvResult.Visible ? lvResult : lvGrouped;
            try
            {
                if (list.CheckedItems.Count > 0)
                {
                    res = MessageBox.Show("Permenantly delete BOTH checked files?", "Delete Both", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (res == DialogResult.Yes)
                    {
                        foreach (ListViewItem item in list.CheckedItems)
                        {
                            try
                            {
                                // If the column 1 delete throws, the item-text file is not tried,
                                // the row stays, and the loop continues after logging.
                                File.Delete(item.SubItems[1].Text);
                                File.Delete(item.Text);
                                item.Remove();
                            }
                            catch (System.Exception ex)
                            {
                                LogErrors(ex.Message);
                            }
                        }


                    }
                }
            }
            catch (System.Exception ex)
            {
                LogErrors(ex.Message);
            }
        }



        /// <summary>
        /// Copies the duplicate of each checked row into a folder the user picks and removes each
        /// copied row from the list. When a file of the same name is already there, the overwrite
        /// dialog decides, and its "all" answers are remembered for the rest of this run.
        /// </summary>
        private void CopyDuplicates()
        {
            // Used with yesToAll: once yesToAll is 1, a value of 1 here means overwrite every
            // later clash and 0 means skip every later clash. Both are locals, so each call starts
            // by asking again.
            int overWriteFlag = 0;
            // Stays 0 until the user picks an answer that covers all later clashes.
            int yesToAll = 0;
            try
            {
                DialogResult res;
                ListViewItem item;
                FileInfo srcDupFile;
                string destDupFile;
                scrOverwrite scrOver;
                if (lvResult.Visible)
                {
                    if (lvResult.CheckedItems.Count > 0)
                    {
                        // Lets the user create the target folder from inside the browser dialog.
                        folderBrowserDialog.ShowNewFolderButton = true;
                        res = folderBrowserDialog.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            foreach (object o in lvResult.CheckedItems)
                            {
                                item = (ListViewItem)o;
                                // Column 1 of a result row is the duplicate, so only that file is
                                // copied.
                                srcDupFile = new FileInfo(item.SubItems[1].Text);
                                // Only the file name is kept, so two duplicates with the same name
                                // from different folders clash at the destination.
                                destDupFile = folderBrowserDialog.SelectedPath + "\\\\" + srcDupFile.Name;
                                if (File.Exists(destDupFile))
                                {
                                    // After an "all" answer no dialog is shown. When overWriteFlag
                                    // is 0 the file is skipped and its row stays checked in the
                                    // list.
                                    if (yesToAll == 1)
                                    {
                                        if (overWriteFlag == 1)
                                        {
                                            srcDupFile.CopyTo(destDupFile, true);
                                            item.Remove();
                                        }
                                    }
                                    else
                                    {
                                        scrOver = new scrOverwrite("File " + destDupFile + " already exists. Overwrite the file?");
                                        // Cancel ends the whole command, Yes overwrites this file
                                        // only, OK overwrites it and every later clash, and Abort
                                        // skips it and every later clash.
                                        switch (scrOver.ShowDialog())
                                        {
                                            case DialogResult.Cancel:
                                                // Returning here leaves the remaining checked rows
                                                // untouched, while rows already copied have been
                                                // removed from the list.
                                                return;
                                            case DialogResult.Yes:
                                                srcDupFile.CopyTo(destDupFile, true);
                                                item.Remove();
                                                break;
                                            case DialogResult.OK:
                                                // The two flags are set before the copy, so later
                                                // clashes overwrite without asking even if this copy
                                                // throws.
                                                overWriteFlag = 1;
                                                yesToAll = 1;
                                                srcDupFile.CopyTo(destDupFile, true);
                                                item.Remove();
                                                break;
                                            case DialogResult.Abort:
                                                // This clash is skipped, its row stays, and later
                                                // clashes are skipped too.
                                                overWriteFlag = 0;
                                                yesToAll = 1;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // No overwrite flag is needed because File.Exists just found
                                    // no file. A copy error goes to the outer catch and stops the
                                    // rest of the run.
                                    srcDupFile.CopyTo(destDupFile);
                                    item.Remove();
                                }

                            }
                        }

                    }

                }
                else
                {

                    if (lvGrouped.CheckedItems.Count > 0)
                    {
                        folderBrowserDialog.ShowNewFolderButton = true;
                        res = folderBrowserDialog.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            foreach (object o in lvGrouped.CheckedItems)
                            {
                                item = (ListViewItem)o;
                                // In the grouped view the duplicate is the item's own text, column
                                // 0.
                                srcDupFile = new FileInfo(item.SubItems[0].Text);
                                destDupFile = folderBrowserDialog.SelectedPath + "\\\\" + srcDupFile.Name;
                                if (File.Exists(destDupFile))
                                {
                                    if (yesToAll == 1)
                                    {
                                        if (overWriteFlag == 1)
                                        {
                                            srcDupFile.CopyTo(destDupFile, true);
                                            item.Remove();
                                        }
                                    }
                                    else
                                    {
                                        scrOver = new scrOverwrite("File " + destDupFile + " already exists. Overwrite the file?");
                                        switch (scrOver.ShowDialog())
                                        {
                                            case DialogResult.Cancel:
                                                return;
                                            case DialogResult.Yes:
                                                srcDupFile.CopyTo(destDupFile, true);
                                                item.Remove();
                                                break;
                                            case DialogResult.OK:
                                                overWriteFlag = 1;
                                                yesToAll = 1;
                                                srcDupFile.CopyTo(destDupFile, true);
                                                item.Remove();
                                                break;
                                            case DialogResult.Abort:
                                                overWriteFlag = 0;
                                                yesToAll = 1;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    srcDupFile.CopyTo(destDupFile);
                                    item.Remove();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // All copy errors end up here, outside the loop, so one failed copy stops the rows
                // after it.
                LogErrors(ex.Message);
            }
        }

        private void copyToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyDuplicates();
        }

        /// <summary>
        /// Moves the duplicate of each checked row into a chosen folder, using the same folder
        /// dialog, overwrite prompts and remembered "all" answers as CopyDuplicates. A moved row is
        /// removed from the list.
        /// </summary>
        private void MoveDuplicates()
        {
            int overWriteFlag = 0;
            int yesToAll = 0;
            try
            {
                DialogResult res;
                ListViewItem item;
                FileInfo srcDupFile;
                string destDupFile;
                scrOverwrite scrOver;
                if (lvResult.Visible)
                {
                    if (lvResult.CheckedItems.Count > 0)
                    {
                        folderBrowserDialog.ShowNewFolderButton = true;
                        res = folderBrowserDialog.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            foreach (object o in lvResult.CheckedItems)
                            {
                                item = (ListViewItem)o;
                                srcDupFile = new FileInfo(item.SubItems[1].Text);
                                destDupFile = folderBrowserDialog.SelectedPath + "\\\\" + srcDupFile.Name;
                                if (File.Exists(destDupFile))
                                {
                                    if (yesToAll == 1)
                                    {
                                        if (overWriteFlag == 1)
                                        {
                                            // FileInfo.MoveTo does not replace an existing file,
                                            // so an overwrite is done as a copy with overwrite and
                                            // then a delete of the source. If the delete fails,
                                            // the copy stays in place and the row is not removed.
                                            srcDupFile.CopyTo(destDupFile, true);
                                            srcDupFile.Delete();
                                            item.Remove();
                                        }
                                    }
                                    else
                                    {
                                        scrOver = new scrOverwrite("File " + destDupFile + " already exists. Overwrite the file?");
                                        switch (scrOver.ShowDialog())
                                        {
                                            case DialogResult.Cancel:
                                                // Cancel stops the command. Files already moved stay
                                                // moved and their rows are gone.
                                                return;
                                            case DialogResult.Yes:
                                                srcDupFile.CopyTo(destDupFile, true);
                                                srcDupFile.Delete();
                                                item.Remove();
                                                break;
                                            case DialogResult.OK:
                                                overWriteFlag = 1;
                                                yesToAll = 1;
                                                srcDupFile.CopyTo(destDupFile, true);
                                                srcDupFile.Delete();
                                                item.Remove();
                                                break;
                                            case DialogResult.Abort:
                                                overWriteFlag = 0;
                                                yesToAll = 1;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    // With no file at the destination a plain move works, which on
                                    // one volume can be a rename instead of a copy.
                                    srcDupFile.MoveTo(destDupFile);
                                    item.Remove();
                                }

                            }
                        }
                    }

                }
                else
                {

                    if (lvGrouped.CheckedItems.Count > 0)
                    {
                        folderBrowserDialog.ShowNewFolderButton = true;
                        res = folderBrowserDialog.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            foreach (object o in lvGrouped.CheckedItems)
                            {
                                item = (ListViewItem)o;
                                // The grouped branch reads the duplicate from the item text,
                                // column 0.
                                srcDupFile = new FileInfo(item.SubItems[0].Text);
                                destDupFile = folderBrowserDialog.SelectedPath + "\\\\" + srcDupFile.Name;
                                if (File.Exists(destDupFile))
                                {
                                    if (yesToAll == 1)
                                    {
                                        if (overWriteFlag == 1)
                                        {
                                            srcDupFile.CopyTo(destDupFile, true);
                                            srcDupFile.Delete();
                                            item.Remove();
                                        }
                                    }
                                    else
                                    {
                                        scrOver = new scrOverwrite("File " + destDupFile + " already exists. Overwrite the file?");
                                        switch (scrOver.ShowDialog())
                                        {
                                            case DialogResult.Cancel:
                                                return;
                                            case DialogResult.Yes:
                                                srcDupFile.CopyTo(destDupFile, true);
                                                srcDupFile.Delete();
                                                item.Remove();
                                                break;
                                            case DialogResult.OK:
                                                overWriteFlag = 1;
                                                yesToAll = 1;
                                                srcDupFile.CopyTo(destDupFile, true);
                                                srcDupFile.Delete();
                                                item.Remove();
                                                break;
                                            case DialogResult.Abort:
                                                overWriteFlag = 0;
                                                yesToAll = 1;
                                                break;
                                        }
                                    }
                                }
                                else
                                {
                                    srcDupFile.MoveTo(destDupFile);
                                    item.Remove();
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // As in CopyDuplicates, an error stops the rows after it and is only logged.
                LogErrors(ex.Message);
            }


        }













        private void moveToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MoveDuplicates();
        }

        private void lvGrouped_ItemActivate(object sender, EventArgs e)
        {
            // Activating a grouped item, by double-click or Enter depending on the list's
            // settings, runs Goto.
            Goto();
        }                


        /// <summary>
        /// Shows the properties of the focused pair as the selection moves in lvGrouped, passing
        /// the group's Name as the original and the item's text as the duplicate.
        /// </summary>
        private void lvGrouped_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // When no item has focus, or the item has no group, this line throws and the empty
                // catch below ignores it, so the panel keeps what it showed before.
                string path = lvGrouped.FocusedItem.Group.Name;
                string dup = lvGrouped.FocusedItem.Text;                
                if (path != null)
                {
                    DisplayFileProperties(path, dup);
                }
                
            }
            catch
            {
            }
        }

        /// <summary>
        /// Resets the window for a new scan. It empties both result lists, sets the file-type box
        /// back to its first entry, clears the input of whichever scan mode is selected, and blanks
        /// the preview, both property panels and the status bar.
        /// </summary>
        private void NewScan()
        {
            try
            {
                lvResult.Items.Clear();
                lvGrouped.Items.Clear();
                // Index 0 must exist in cbFileTypes, otherwise this throws and the empty catch
                // skips every reset after this line.
                cbFileTypes.SelectedIndex = 0;
                // Only the selected mode's inputs are cleared. Folders entered for the other modes
                // stay.
                if (rbSingle.Checked)
                {
                    cbSingleFolder.Text = string.Empty;
                }
                else if (rbMultiple.Checked)
                {
                    lbMultiple.Items.Clear();
                }
                else if (rbCompare.Checked)
                {
                    cbCompareSource.Text = string.Empty;
                    lbTargets.Items.Clear();
                }

                // The panel fields prefixed D describe the duplicate, and the rest the original.
                pictureBoxPreview.Image = null;

                picOriIcon.Image = null;
                txtName.Text = string.Empty;
                txtLocation.Text = string.Empty;
                lblSize.Text = string.Empty;
                lblCreated.Text = string.Empty;
                lblAccessed.Text = string.Empty;
                lblModified.Text = string.Empty;
                lblAttributes.Text = string.Empty;

                picDupIcon.Image = null;
                txtDName.Text = string.Empty;
                txtDLocation.Text = string.Empty;
                lblDSize.Text = string.Empty;
                lblDCreated.Text = string.Empty;
                lblDAccessed.Text = string.Empty;
                lblDModified.Text = string.Empty;
                lblDAttributes.Text = string.Empty;
                // "Ready ..." is the status text set after a reset.
                toolStripStatusLabelStatus.Text = "Ready ...";
                toolStripStatusLabelDuplicate.Text = string.Empty;
                toolStripStatusLabelElapsed.Text = string.Empty;
                
            }
            catch
            {
            }

        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            NewScan();
        }

        /// <summary>
        /// Saves the pairs from lvResult as XML to scanResults.dat in the program folder. lvResult
        /// is read even when the grouped list is shown. With no rows, only a message is shown.
        /// </summary>
        private void SaveScannedResult()
        {
            if (lvResult.Items.Count > 0)
            {
                try
                {
                    // The "BasicScan" table with Original and Duplicate columns must already exist
                    // in dsScanResults, otherwise dt is null and the catch shows the error.
                    System.Data.DataTable dt = dsScanResults.Tables["BasicScan"];
                    System.Data.DataRow newRow;
                    // The table holds only the rows of this save.
                    dt.Rows.Clear();
                    foreach (ListViewItem item in lvResult.Items)
                    {
                        newRow = dt.NewRow();
                        // Column 0 and column 1 of each row become the Original and Duplicate
                        // fields.
                        newRow["Original"] = item.SubItems[0].Text;
                        newRow["Duplicate"] = item.SubItems[1].Text;
                        dt.Rows.Add(newRow);
                    }
                    // AcceptChanges marks every row as unchanged before writing, so the file holds
                    // plain rows.
                    dt.AcceptChanges();

                    // WriteXml writes the whole DataSet, so any other tables it holds go into the
                    // same file.
                    dsScanResults.WriteXml(Application.StartupPath + "\\scanResults.dat");
                }
                catch (System.Exception ex)
                {

                    MessageBox.Show("Unable to save configuration file. Error returned:-\r\n" + ex.Message, "Save Settings", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

            }
            else
            {
                MessageBox.Show("No result to save", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void saveScanResultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveScannedResult();
        }

        /// <summary>
        /// Reads scanResults.dat from the program folder into dsScanResults and refills lvResult
        /// from its BasicScan rows. It then calls GroupResult once all rows are in. A missing file
        /// only brings up a message.
        /// </summary>
        private void LoadScanResults()
        {
            try
            {
                if (File.Exists(Application.StartupPath + "\\scanResults.dat"))
                {
                    // The loaded rows replace the list and any rows read or saved before.
                    dsScanResults.Clear();
                    lvResult.Items.Clear();
                    // ReadXml failures, such as a damaged file, reach the outer catch and are
                    // shown. By then lvResult is already empty.
                    dsScanResults.ReadXml(Application.StartupPath + "\\scanResults.dat");
                    System.Data.DataTable dt = dsScanResults.Tables["BasicScan"];
                    ListViewItem wItem;

                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        // A row that fails to become an item is skipped, so one bad row does not
                        // stop the load.
                        try
                        {
                            wItem = new ListViewItem();
                            wItem.Text = dr["Original"].ToString();
                            wItem.SubItems.Add(dr["Duplicate"].ToString());

                            // Items are added through AddItemToList rather than lvResult.Items.Add
                            // directly.
                            AddItemToList(wItem);
                        }
                        catch
                        {
                            //skip row
                        }

                    }
                    // Runs after the loop, so grouping sees every loaded pair at once.
                    GroupResult();
                }
                else
                {

                    MessageBox.Show("No saved result found", "Load Saved Result", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Loading Result", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void loadSavedScanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadScanResults();
        }

        /// <summary>
        /// Enables the context menu only when the visible list has items. The menu still opens, but
        /// with its items disabled when the list is empty.
        /// </summary>
        private void contextMenuStripStat_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (lvResult.Visible)
            {
                if (lvResult.Items.Count == 0)
                {
                    contextMenuStripStat.Enabled = false;
                }
                else
                {
                    contextMenuStripStat.Enabled = true;
                }
            }
            else
            {
                if (lvGrouped.Items.Count == 0)
                {
                    contextMenuStripStat.Enabled = false;
                }
                else
                {
                    contextMenuStripStat.Enabled = true;
                }
            }            

        }

        /// <summary>
        /// Opens the extra options dialog that fits the file type chosen in cbFileTypes. The
        /// comparison ignores case, and types other than the two matched here do nothing.
        /// </summary>
        private void btnCustomOptions_Click(object sender, EventArgs e)
        {
            scrCustomTypes ct;
            DialogResult res;
            if (cbFileTypes.SelectedItem.ToString().ToLower() == "custom ...")
            {
                
                // The dialog starts from the current customSearchString.
                ct = new scrCustomTypes(customSearchString);
                res = ct.ShowDialog();
                if (res != DialogResult.Cancel)
                {
                    // On any answer but Cancel, the new value is read from
                    // Program.Conf.CustomFileTypes, not from the dialog.
                    customSearchString = Program.Conf.CustomFileTypes;
                }
            }
            else if (cbFileTypes.SelectedItem.ToString().ToLower() == "mp3 sound")
            {
                scrMP3Filter mp3 = new scrMP3Filter();
                res = mp3.ShowDialog();
                if (res != DialogResult.Cancel)
                {                    
                    // MP3Selected runs before the four detection flags are copied, so anything it
                    // does sees the previous flag values.
                    MP3Selected();
                    // The dialog's four check boxes become the flags for which MP3 details are
                    // matched.
                    mp3DetectAlbum = mp3.chkAlbum.Checked;
                    mp3DetectArtist = mp3.chkArtist.Checked;
                    mp3DetectAudio = mp3.chkAudio.Checked;
                    mp3DetectTitle = mp3.chkTitle.Checked;         
                }
            }

        }

        /// <summary>
        /// Clears every remembered folder list, both in the configuration and in the matching
        /// controls, and turns off folder exclusion. Each list is cleared in both places so the two
        /// stay the same, and the cleared settings are saved so that they last.
        /// </summary>
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            Program.Conf.CompareSourceFoldersPaths.Clear();
            cbCompareSource.Items.Clear();
            Program.Conf.CompareTargetFoldersPaths.Clear();
            lbTargets.Items.Clear();
            Program.Conf.MultipleFoldersScannedPaths.Clear();
            lbMultiple.Items.Clear();
            Program.Conf.MutipleExcludeFoldersPaths.Clear();
            lbMultipleExclude.Items.Clear();
            Program.Conf.ExcludeFoldersFlag = false;
            chkMultipleExclude.Checked = false;
            Program.Conf.SingleFoldersScannedPaths.Clear();
            cbSingleFolder.Items.Clear();
            Program.SaveSettings();
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Toolbar buttons below call the same methods as the matching menu items, so a change to
        /// one of those methods affects both.
        /// </summary>
        private void toolStripButtonNewScan_Click(object sender, EventArgs e)
        {
            NewScan();
        }

        private void toolStripButtonLoadScanResult_Click(object sender, EventArgs e)
        {
            LoadScanResults();
        }

        private void toolStripButton3SaveScanResult_Click(object sender, EventArgs e)
        {
            SaveScannedResult();
        }

        private void toolStripButtonScanSettings_Click(object sender, EventArgs e)
        {
            ShowHideScanOptions();
        }

        private void toolStripButtonFileProperties_Click(object sender, EventArgs e)
        {
            ShowHideFileProperties();
        }

        private void DeleteduplicatesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteDuplicates();
        }

        /// <summary>
        /// Enables or disables the three delete entries together, based only on whether the visible
        /// list has any items. Checked items are not counted here.
        /// </summary>
        private void toolStripSplitButtonResultsDelete_DropDownOpening(object sender, EventArgs e)
        {
            if (lvResult.Visible)
            {
                if (lvResult.Items.Count == 0)
                {
                    DeleteduplicatesToolStripMenuItem.Enabled = false;
                    DeleteoriginalsToolStripMenuItem.Enabled = false;
                    DeletebothToolStripMenuItem.Enabled = false;
                }
                else
                {
                    DeleteduplicatesToolStripMenuItem.Enabled = true;
                    DeleteoriginalsToolStripMenuItem.Enabled = true;
                    DeletebothToolStripMenuItem.Enabled = true;
                }
            }
            else
            {
                if (lvGrouped.Items.Count == 0)
                {
                    DeleteduplicatesToolStripMenuItem.Enabled = false;
                    DeleteoriginalsToolStripMenuItem.Enabled = false;
                    DeletebothToolStripMenuItem.Enabled = false;
                }
                else
                {
                    DeleteduplicatesToolStripMenuItem.Enabled = true;
                    DeleteoriginalsToolStripMenuItem.Enabled = true;
                    DeletebothToolStripMenuItem.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Same rule for the three open entries: all enabled when the visible list has items, all
        /// disabled when it is empty, whatever the selection.
        /// </summary>
        private void toolStripSplitButtonResultOpen_DropDownOpening(object sender, EventArgs e)
        {
            if (lvResult.Visible)
            {
                if (lvResult.Items.Count == 0)
                {
                    OpenoriginalFileToolStripMenuItem.Enabled = false;
                    OpenduplicateFileToolStripMenuItem.Enabled = false;
                    OpenbothToolStripMenuItem.Enabled = false;
                }
                else
                {
                    OpenoriginalFileToolStripMenuItem.Enabled = true;
                    OpenduplicateFileToolStripMenuItem.Enabled = true;
                    OpenbothToolStripMenuItem.Enabled = true;
                }
            }
            else
            {
                if (lvGrouped.Items.Count == 0)
                {
                    OpenoriginalFileToolStripMenuItem.Enabled = false;
                    OpenduplicateFileToolStripMenuItem.Enabled = false;
                    OpenbothToolStripMenuItem.Enabled = false;
                }
                else
                {
                    OpenoriginalFileToolStripMenuItem.Enabled = true;
                    OpenduplicateFileToolStripMenuItem.Enabled = true;
                    OpenbothToolStripMenuItem.Enabled = true;
                }
            }
        }

        private void OpenoriginalFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenOriginalFile();
        }

        private void OpenduplicateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenDuplicateFile();
        }

        private void OpenbothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenBothFiles();
        }

        private void toolStripButtonCheckAll_Click(object sender, EventArgs e)
        {
            CheckAll();
        }

        private void toolStripButtonResultsCopy_Click(object sender, EventArgs e)
        {
            CopyDuplicates();
        }

        private void toolStripButtonResultsMove_Click(object sender, EventArgs e)
        {
            MoveDuplicates();
        }

        private void scrMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shows each character passed to this handler in a message box.
            MessageBox.Show(e.KeyChar.ToString());
        }

        private void scrMain_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens topic "103.htm" of the help file set in helpProvider.HelpNamespace.
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, helpProvider.HelpNamespace.ToString(), HelpNavigator.Topic, "103.htm");
            }
        }

        private void cotentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help page is opened by path under the program folder through the shell, so the
            // default program for .htm files displays it. When it cannot be opened, for example
            // when the file is missing, the error is shown. The path is combined, because another
            // program gets it as it is.
            try
            {
                Process.Start(Path.Combine(System.Windows.Forms.Application.StartupPath, "help", "default.htm"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error Opening Help", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void DeletebothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteBoth();
        }

        private void DeleteoriginalsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeleteOriginals();
        }

		/// <summary>
		/// Static, so it is shared by every scrMain instance and not reset by creating a new form.
		/// </summary>
		private static bool shutdownRequested;
		/// <summary>
		/// Takes no arguments and returns nothing. The names DelResetButtons and DelShowStatus
		/// state what their targets are to do.
		/// </summary>
		internal delegate void DelResetButtons();
		internal delegate void DelShowStatus();
		/// <summary>
		/// Its signature matches AddItemToList as called in LoadScanResults, taking one
		/// ListViewItem.
		/// </summary>
		internal delegate void DelegateAddItemToList(System.Windows.Forms.ListViewItem lvi);
		/// <summary>
		/// Its signature matches LogErrors as called throughout this file, taking one message
		/// string.
		/// </summary>
		internal delegate void DelegateLogErrors(string value);

		/// <summary>
		/// Takes an int, as does DelegateShowProgress below.
		/// </summary>
		internal delegate void DelegateShowCurrentFile(int value);
		/// <summary>
		/// Takes a long rather than an int, so a value above int.MaxValue (2,147,483,647) fits.
		/// </summary>
		internal delegate void DelegateShowDuplicateSize(long value);
		internal delegate void DelegateShowProgress(int value);
    }
}
