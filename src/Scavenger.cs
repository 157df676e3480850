using System;
using System.Data;
using System.IO;
using System.Threading;

namespace DuplicateLandeza
{
    internal class Scavenger
    {

        /// <summary>
        /// Add a file to the scavenger. This occurs when a deletion or an overwrite occurs during a recursive search procdure
        /// </summary>
        /// <param name="OriginalFile"></param>
        /// <param name="DuplicateFile"></param>
        /// <param name="OpType"></param>
        internal static void Add(string OriginalFile, string DuplicateFile, string OpType)
        {
            // NewRow takes a record of the shared table, so the row is built and added under the
            // lock under which Scavenge merges and clears that table.
            lock (tempDsScavengerItems)
            {
                DataRow dNew = tempDsScavengerItems.Tables["ItemsToScavenge"].NewRow();
                dNew["Original"] = OriginalFile;
                dNew["Duplicate"] = DuplicateFile;
                dNew["OpType"] = OpType;
                // 0 means pending. Scavenge sets it to 1 once the row is handled, and
                // RemoveTombStoned then drops it.
                dNew["ScavFlag"] = 0;
                tempDsScavengerItems.Tables["ItemsToScavenge"].Rows.Add(dNew);
                tempDsScavengerItems.Tables["ItemsToScavenge"].AcceptChanges();
            }
        }


        /// <summary>
        /// Set while a pass runs, so a call made during a pass returns without doing anything.
        /// </summary>
        internal static bool stillScavenging;

        private static DataSet dsScavengerItems;

        private static DataSet tempDsScavengerItems;



        static Scavenger()
        {
            dsScavengerItems = new DataSet();
            tempDsScavengerItems = new DataSet();


            // Both sets load the same schema so that Merge lines up their ItemsToScavenge tables.
            // The relative path resolves against the current directory.
            dsScavengerItems.ReadXmlSchema(@"dsScavenger.xsd");
            tempDsScavengerItems.ReadXmlSchema(@"dsScavenger.xsd");

            monAct = new FolderMonitorActions();
        }

        private static FolderMonitorActions monAct;

        /// <summary>
        /// Deletes the duplicate or asks the user, once both files are confirmed to have the same CRC
        /// </summary>
        /// <param name="Ori"></param>
        /// <param name="Dup"></param>
        /// <returns></returns>
        private static bool DoScavenge(String Ori, String Dup)
        {

            //For the Ref Monitor
            if (File.Exists(Dup) && File.Exists(Ori))
            {
                // Returning false keeps the row for the next pass. True covers a missing file,
                // differing CRCs, a completed delete and a started dialog, and the row is then
                // dropped.
                try
                {
                    uint originalCRC = CRCCheck.GetFastCRC(Ori);
                    uint duplicateCRC = CRCCheck.GetFastCRC(Dup);

                    if (duplicateCRC == originalCRC)
                    {
                        if (Program.pMonitorAction == Program.MonitorAction.Delete)
                        {
                            try
                            {
                                File.Delete(Dup);
                            }
                            catch
                            {
                                return false;
                            }
                        }
                        else if (Program.pMonitorAction == Program.MonitorAction.Ask)
                        {
                            // The dialog runs on its own thread so the pass is not blocked. The
                            // single monAct instance is shared, and shows one pair at a time.
                            Thread tViewer = new Thread(() => monAct.ShowDialog(Ori, Dup));
                            tViewer.Start();
                        }
                    }
                }
                catch
                {
                    //Make this guy RESCAVENGEABLE!
                    return false;
                }

            }

            return true;

        }


        /// <summary>
        /// We remove the rows that have been scavanged/tombstoned from consideration
        /// </summary>
        private static void RemoveTombStoned()
        {
            // Delete only marks these rows. They stay in the collection until AcceptChanges, so
            // the indexes hold during the loop.
            for (int x = 0; x < dsScavengerItems.Tables["ItemsToScavenge"].Rows.Count; x++)
            {
                DataRow r = dsScavengerItems.Tables[0].Rows[x];

                if (r["ScavFlag"].ToString() == "1")
                { 
                    //Tombstone-Up
                    dsScavengerItems.Tables[0].Rows[x].Delete();
                }
            }
            dsScavengerItems.AcceptChanges();

        }



        internal static void Scavenge()
        {
            if (!stillScavenging)
            {
                stillScavenging = true;

                // Pending rows are copied into the working set and cleared under one lock, so a row
                // added meanwhile is kept for the next pass. Unflagged rows from earlier passes
                // are still there and get retried.
                lock (tempDsScavengerItems)
                {
                    dsScavengerItems.Merge(tempDsScavengerItems);
                    tempDsScavengerItems.Tables["ItemsToScavenge"].Rows.Clear();
                }
                String strOpType;
                Boolean bCompleted;


                foreach (DataRow r in dsScavengerItems.Tables["ItemsToScavenge"].Rows)
                {
                    // Lowercased, so "Delete" and "delete" both match. Rows of any other type are
                    // never flagged and stay in the set.
                    strOpType = r["OpType"].ToString().ToLower();

                    switch (strOpType)
                    {
                        case "delete":
                            try
                            {
                                // File.Delete does not throw for a missing file, so an
                                // already-gone duplicate is flagged as done.
                                File.Delete(r["Duplicate"].ToString());
                                r["ScavFlag"] = 1; //TOMBSTONE
                            }
                            catch
                            { 
                                //Rescavengeme! - will make it come around again
                            }
                            break;

                        case "scavenge":
                            bCompleted = DoScavenge(r["Original"].ToString(), r["Duplicate"].ToString());

                            if (bCompleted)
                            {
                                r["ScavFlag"] = 1;
                            }
                            break;
                    }
                }

                RemoveTombStoned();

                stillScavenging =false;
            }
        }
    }
}
