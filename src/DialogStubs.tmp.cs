namespace DuplicateLandeza
{
    class scrOverwrite : System.Windows.Forms.Form { public scrOverwrite(string m) { } }
    class scrMP3Filter : System.Windows.Forms.Form { internal System.Windows.Forms.CheckBox chkArtist, chkTitle, chkAlbum, chkAudio; }
    class scrFolderMonitor : System.Windows.Forms.Form { }
    class scrMonitorActions : System.Windows.Forms.Form { public scrMonitorActions(string a, string b) { } }
}
