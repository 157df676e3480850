namespace DuplicateLandeza
{
    public partial class scrMain { private System.ComponentModel.IContainer components = null; private void InitializeComponent() { } }
}
