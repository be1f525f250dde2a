/*
 * Lets the user pick a site from Main.dictionarySites, lists that site's switch names, and loads
 * the selected switch's fields from the shared XML stream Main.fs. Add builds a Switch and writes
 * it with SwitchObjToXML, Update goes through Main.updateSwitch, and Delete goes through
 * Main.DeleteSwitchFromXML. After each write it mirrors the change in the site's ArrayList, in the
 * site's child nodes of MainFormTree and in the list box. MainFormTree must be set before any of
 * the three buttons is used.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace PRILEDOR
{
    /// <summary>
    /// Adds, edits and deletes the switches of a site: in the XML, in Main's tree and in
    /// Main.dictionarySites.
    /// </summary>
    public partial class SwitchForm : Form
    {
        public TreeView MainFormTree;

        public SwitchForm()
        {
            InitializeComponent();
            comboBoxConnType.Items.Add(new ComboBoxItem("", "Telnet"));
            comboBoxConnType.Items.Add(new ComboBoxItem("", "HTTP"));
            // Index 0 makes Telnet the default, so the connection combo has a selection when the
            // form opens.
            comboBoxConnType.SelectedIndex = 0;
        }

        private void SwitchForm_Load(object sender, EventArgs e)
        {
            foreach (string site in Main.dictionarySites.Keys)
                comboBoxSite.Items.Add(new ComboBoxItem("", site));
            // Setting SelectedIndex fires comboBoxSite_SelectedIndexChanged, which fills the
            // switch list for the first site; with no sites, nothing is selected.
            if (comboBoxSite.Items.Count > 0)
                comboBoxSite.SelectedIndex = 0;
        }

        /// <summary>
        /// The selected site's name, used as the key into dictionarySites and the tree; it needs a
        /// site to be selected.
        /// </summary>
        private string site()
        {
            return comboBoxSite.SelectedItem.ToString();
        }

        private void comboBoxSite_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first stops the switches of two sites from mixing, and it also drops the
            // switch selection.
            listBoxSwitches.Items.Clear();
            foreach (string name in Main.dictionarySites[site()])
                listBoxSwitches.Items.Add(name);
        }

        private void listBoxSwitches_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxSwitches.SelectedItem == null)
                return;
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load reads from the stream's current position, and other code reading or
            // writing Main.fs moves it, so it is rewound first.
            Main.fs.Position = 0;
            doc.Load(Main.fs);
            // The site and switch names pass through Main.XPathLiteral before they go into the
            // predicates of /Library/Sites/Site/Switches/Switch.
            XmlNode node = doc.SelectSingleNode("/Library/Sites/Site[@Name=" + Main.XPathLiteral(site()) + "]/Switches/Switch[@Name=" + Main.XPathLiteral(listBoxSwitches.SelectedItem.ToString()) + "]");
            textBoxName.Text = listBoxSwitches.SelectedItem.ToString();
            textBoxIP.Text = node["IP"].InnerText;
            textBoxUsername.Text = node["Username"].InnerText;
            textBoxPassword.Text = node["Password"].InnerText;
            textBoxEnablePassword.Text = node["EnablePassword"].InnerText;
            // ConnType may be absent; the combo then keeps whatever it showed before.
            if (node["ConnType"] != null)
                comboBoxConnType.SelectedIndex = comboBoxConnType.FindStringExact(node["ConnType"].InnerText);
        }

        /// <summary>
        /// oldName is null for Add, while Update passes the current name so that keeping it passes:
        /// "sw1" to "sw1" skips the duplicate test, but "sw1" to "sw2" fails when the site already
        /// lists "sw2".
        /// </summary>
        private bool checkFields(string name, string oldName)
        {
            if (name == "")
                MessageBox.Show("The switch name is mandatory");
            else if (name != oldName && Main.dictionarySites[site()].Contains(name))
                MessageBox.Show("The switch " + name + " already exists in this site");
            else
                return true;
            return false;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (comboBoxSite.SelectedItem == null || !checkFields(name, null))
                return;
            Switch sw = new Switch();
            sw.SetSite(site());
            sw.SetSwName(name);
            sw.SetIP(textBoxIP.Text.Trim());
            sw.SetUsername(textBoxUsername.Text);
            sw.SetPassword(textBoxPassword.Text);
            sw.SetEnablePassword(textBoxEnablePassword.Text);
            sw.SetConnType(comboBoxConnType.SelectedItem.ToString());
            // Writes the new switch to the XML before it appears in memory or on screen.
            sw.SwitchObjToXML();
            Main.dictionarySites[site()].Add(name);
            MainFormTree.Nodes[site()].Nodes.Add(name, name);
            listBoxSwitches.Items.Add(name);
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            string name = textBoxName.Text.Trim();
            if (listBoxSwitches.SelectedItem == null)
                return;
            string oldName = listBoxSwitches.SelectedItem.ToString();
            if (!checkFields(name, oldName))
                return;
            Main.updateSwitch(site(), oldName, name, textBoxIP.Text.Trim(), textBoxUsername.Text, textBoxPassword.Text, textBoxEnablePassword.Text, comboBoxConnType.SelectedItem.ToString());
            ArrayList switches = Main.dictionarySites[site()];
            // Replacing by index keeps the switch in the same position in the site's list.
            switches[switches.IndexOf(oldName)] = name;
            TreeNode node = MainFormTree.Nodes[site()].Nodes[oldName];
            node.Name = name;
            node.Text = name;
            // Main's current switch follows the rename only when both the site and the old name
            // match.
            if (Main.curSiteName == site() && Main.curSwitchName == oldName)
                Main.curSwitchName = name;
            listBoxSwitches.Items[listBoxSwitches.SelectedIndex] = name;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxSwitches.SelectedItem == null)
                return;
            string name = listBoxSwitches.SelectedItem.ToString();
            Main.DeleteSwitchFromXML(site(), name);
            Main.dictionarySites[site()].Remove(name);
            // Looks the site node up by key, then removes the child whose key is the switch name.
            MainFormTree.Nodes[site()].Nodes.RemoveByKey(name);
            listBoxSwitches.Items.Remove(name);
        }
    }
}
