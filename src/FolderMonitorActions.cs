namespace DuplicateLandeza
{
	/// <summary>
	/// This shows the action dialog at most once for each duplicate path within the life of this
	/// object. Both properties are write-only, so they must be set before ShowDialog is called.
	/// </summary>
	internal class FolderMonitorActions
	{
		string Ori;
		string Dup;
		private System.Collections.ArrayList shownDuplicates;

		internal FolderMonitorActions()
		{
			shownDuplicates = new System.Collections.ArrayList();
		}

		internal void ShowDialog()
		{
			// The duplicate path is recorded before the dialog opens, so later calls for the same
			// path stay silent even if the dialog was closed without any action. Contains compares
			// with string equality, so paths that differ only in case are treated as different
			// files.
			if (shownDuplicates.Contains(Dup) == false)
			{
				shownDuplicates.Add(Dup);
				scrMonitorActions objMonitorActions = new scrMonitorActions(Ori, Dup);
				// ShowDialog blocks until the dialog closes, and it must be called on the UI
				// thread. The returned result is not used.
				objMonitorActions.ShowDialog();
			}
		}
		/// <summary>
		/// Sets the pair and shows it under this instance's lock, so a dialog thread shows its own
		/// pair even while another thread hands on the next one; the dialogs show one at a time.
		/// </summary>
		internal void ShowDialog(string OriginalFile, string DuplicateFile)
		{
			lock (this)
			{
				Ori = OriginalFile;
				Dup = DuplicateFile;
				ShowDialog();
			}
		}
		internal string OriginalFile
		{
			set { Ori = value; }
		}
		internal string DuplicateFile
		{
			set { Dup = value; }
		}
	}
}
