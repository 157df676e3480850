using System.Windows.Forms;

namespace DuplicateLandeza
{
}
