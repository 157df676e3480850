using System.Windows.Forms;

namespace DuplicateLandeza
{
    /// <summary>
    /// Asks what to do when a copied or moved file already exists at the destination. The
    /// buttons return Yes (overwrite), No (skip), OK (overwrite all), Abort (skip all) and
    /// Cancel (stop).
    /// </summary>
    public partial class scrOverwrite : Form
    {
        public scrOverwrite(string message)
        {
            InitializeComponent();
            // lblMessage has a fixed size, not AutoSize with a MaximumSize: Mono does not grow an
            // AutoSize label to its wrapped height, so a long path would show as one cut line.
            this.lblMessage.Text = message;
        }
    }
}
