/*
 * Turns a pair of matching paths into a ListViewItem, with the original as its text and the
 * duplicate as its one subitem, and reports it through SameFileSizeDetectedEvent with an empty
 * message and a size in bytes. One CheckForDuplicate overload reads both files and compares their
 * CRCs itself, while the other compares CRCs the caller already holds. The Place methods report a
 * pair without comparing anything. The event is raised directly, so a subscriber must be attached
 * before these calls for any pair to be reported.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DuplicateLandeza
{
    internal class FastScanController
    {

        /// <summary>
        /// Handlers receive a message, which every call here leaves empty, the item to show and the
        /// size in bytes reported for the pair.
        /// </summary>
        internal delegate void SameFileSizeDetectedDelegate(String ErrorMsg, ListViewItem lvi, long FileLength);
        internal event SameFileSizeDetectedDelegate SameFileSizeDetectedEvent;

        /// <summary>
        /// Reads both files in full, and returns whether they were listed as duplicates. Any failure,
        /// such as a missing file, a locked file or no event subscriber, is swallowed and nothing is
        /// listed.
        /// </summary>
        internal bool CheckForDuplicate(String OriginalFile, String DuplicateFile)
        {
            ListViewItem lvi = new ListViewItem();
            try
            {
                FileInfo fiOri = new FileInfo(OriginalFile);

                uint ORI_crcVal = CRCCheck.GetFastCRC(OriginalFile);

                uint DUP_crcVal = CRCCheck.GetFastCRC(DuplicateFile);

                if (ORI_crcVal == DUP_crcVal)
                {
                    lvi.Text = OriginalFile;
                    lvi.SubItems.Add(DuplicateFile);
                    // The size reported is the original file's length; the duplicate's length is
                    // never read.
                    SameFileSizeDetectedEvent(string.Empty, lvi, fiOri.Length);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// The size comes from the caller rather than from the file system, and any failure while
        /// building or raising the item is swallowed.
        /// </summary>
        internal  void PlaceDuplicateZIPEntry(String ORI, String DUP, long FileSize)
        {
            ListViewItem lvi = new ListViewItem();

            try
            {
                
                lvi.Text = ORI;
                lvi.SubItems.Add(DUP);
                
                SameFileSizeDetectedEvent(string.Empty, lvi, FileSize);
            }
            catch
            {
    
            }
        }

        internal void PlaceDuplicateEntry(String ORI, String DUP)
        {
            ListViewItem lvi = new ListViewItem();

            try
            {
                // ORI must exist on disk, because FileInfo.Length throws for a missing file and
                // the catch then drops the pair silently.
                FileInfo fiOri = new FileInfo(ORI);

                lvi.Text = ORI;
                lvi.SubItems.Add(DUP);

                SameFileSizeDetectedEvent(string.Empty, lvi, fiOri.Length);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only equal CRCs produce an item, and with no try here, an exception from raising the
        /// event reaches the caller.
        /// </summary>
        internal void CheckForDuplicate(String OriginalFile, String DuplicateFile, uint OriginalCRC, uint DuplicateCRC, bool isZIPFile, long FileSize)
        {
            ListViewItem lvi = new ListViewItem();

            if (OriginalCRC == DuplicateCRC)
            {
                if (isZIPFile)
                {
                    // The prefix marks archive entries in the list, so an original of "a" shows as
                    // "ZIP->a".
                    lvi.Text = "ZIP->" + OriginalFile;   //ZIP INSET Arrow Indicator -> Magic
                }
                else
                {
                    lvi.Text = OriginalFile;
                }

                lvi.SubItems.Add(DuplicateFile);

                SameFileSizeDetectedEvent(string.Empty, lvi, FileSize);
            }
        }
    }
}
