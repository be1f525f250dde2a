using System;
using System.Windows.Forms;

namespace PRILEDOR
{
    /// <summary>
    /// Shows the IOS commands queued on the switch before they are applied over Telnet. Cancel
    /// leaves them queued.
    /// </summary>
    public partial class Review : Form
    {
        public string codeBuffer;
        public Switch curSwitch;
        public Button Form1buttonApply;

        public Review()
        {
            InitializeComponent();
        }

        private void Review_Load(object sender, EventArgs e)
        {
            richTextBoxCommands.Text = codeBuffer;
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            curSwitch.WriteBuffer();
            Form1buttonApply.Enabled = false;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
