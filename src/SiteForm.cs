/*
 * Keeps a list of site names in step with three stores: the XML, reached through Main's static
 * methods; the top-level nodes of the caller's tree, keyed by site name; and the caller's Sites
 * dictionary, which maps each name to its ArrayList of switches. The caller must set Sites before
 * the form loads, because Load reads its keys. Each button checks its input, changes the XML
 * first, and then mirrors the change in the dictionary, the tree and the list box.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PRILEDOR
{
    /// <summary>
    /// Adds, renames and deletes sites: in the XML, in Main's tree and in the sites dictionary.
    /// </summary>
    public partial class SiteForm : Form
    {
        /// <summary>
        /// Root nodes are sites, and each is found by a key equal to its name, since
        /// Nodes.Add(name, name) sets both the key and the text.
        /// </summary>
        public TreeView MainFormTree;
        public Dictionary<String, ArrayList> Sites;

        public SiteForm()
        {
            InitializeComponent();
        }

        private void SiteForm_Load(object sender, EventArgs e)
        {
            // Copies the keys into an array, so the list shows them in the dictionary's
            // enumeration order.
            listBoxSites.Items.AddRange(new List<string>(Sites.Keys).ToArray());
        }

        private void listBoxSites_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem becomes null when the selection is cleared, for example after a delete,
            // and the text is then left as it is.
            if (listBoxSites.SelectedItem != null)
                textBoxSiteName.Text = listBoxSites.SelectedItem.ToString();
        }

        // Sites.Add throws on a name it already holds.
        private bool checkName(string name)
        {
            // Returns true only when the name is free; a clash shows a message and returns false.
            if (Sites.ContainsKey(name))
                MessageBox.Show("The site " + name + " already exists");
            else
                return true;
            return false;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            string name = textBoxSiteName.Text.Trim();
            if (!checkName(name))
                return;
            Main.AddSiteToXML(name);
            // A new site starts with an empty switch list.
            Sites.Add(name, new ArrayList());
            MainFormTree.Nodes.Add(name, name);
            listBoxSites.Items.Add(name);
        }

        private void buttonRename_Click(object sender, EventArgs e)
        {
            string name = textBoxSiteName.Text.Trim();
            if (listBoxSites.SelectedItem == null || !checkName(name))
                return;
            string oldName = listBoxSites.SelectedItem.ToString();
            Main.RenameSite(oldName, name);
            // Adding before removing moves the same ArrayList under the new key, so "North"
            // renamed to "South" hands North's switches to Sites["South"] before "North" is
            // dropped.
            Sites.Add(name, Sites[oldName]);
            Sites.Remove(oldName);
            // Renaming the node's Name as well as its Text keeps later key lookups working, and
            // its switch child nodes stay under it.
            TreeNode node = MainFormTree.Nodes[oldName];
            node.Name = name;
            node.Text = name;
            // Keeps Main's record of the current site pointing at the renamed entry.
            if (Main.curSiteName == oldName)
                Main.curSiteName = name;
            // Replacing the item in place keeps its position in the list.
            listBoxSites.Items[listBoxSites.SelectedIndex] = name;
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (listBoxSites.SelectedItem == null)
                return;
            string name = listBoxSites.SelectedItem.ToString();
            Main.DeleteSiteFromXML(name);
            Sites.Remove(name);
            MainFormTree.Nodes.RemoveByKey(name);
            listBoxSites.Items.Remove(name);
            textBoxSiteName.Text = "";
        }
    }
}
