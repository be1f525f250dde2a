using System;
using System.Windows.Forms;

namespace PRILEDOR
{
    /// <summary>
    /// Connects to one switch without the library: it is kept as switch "qcswitch" of the hidden
    /// site "qcsite", and Main loads and refreshes it when this form closes.
    /// </summary>
    public partial class Quick_connect : Form
    {
        public Switch currentswitch;

        public Quick_connect()
        {
            InitializeComponent();
            comboBoxConnType.Items.Add(new ComboBoxItem("", "Telnet"));
            comboBoxConnType.Items.Add(new ComboBoxItem("", "HTTP"));
            comboBoxConnType.SelectedIndex = 0;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            currentswitch.SetSite("qcsite");
            currentswitch.SetSwName("qcswitch");
            currentswitch.SetIP(textBoxIP.Text.Trim());
            currentswitch.SetUsername(textBoxUsername.Text);
            currentswitch.SetPassword(textBoxPassword.Text);
            currentswitch.SetEnablePassword(textBoxEnablePassword.Text);
            currentswitch.SetConnType(comboBoxConnType.SelectedItem.ToString());
            // A refresh time left from the switch shown before would skip the refresh.
            currentswitch.SetLastRefresh(0);
            currentswitch.SwitchObjToXML();
            Main.curSiteName = "qcsite";
            Main.curSwitchName = "qcswitch";
            Close();
        }
    }
}
