using System.Windows.Forms;

namespace DuplicateLandeza
{
    /// <summary>
    /// Chooses which MP3 fields must match for files to count as duplicates. The caller reads
    /// the check boxes after ShowDialog.
    /// </summary>
    public partial class scrMP3Filter : Form
    {
        public scrMP3Filter()
        {
            InitializeComponent();
        }
    }
}
