using System.Windows.Forms;

namespace PRILEDOR
{
    /// <summary>
    /// The hover help on STP PortFast. Main keeps one instance and shows or hides it, so closing
    /// only hides it.
    /// </summary>
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
        }

        private void Help_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
