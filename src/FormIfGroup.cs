using System;
using System.Collections;
using System.Windows.Forms;

namespace PRILEDOR
{
    /// <summary>
    /// Makes an interface range of the ports ticked in the grid. The range is an interface named
    /// as IOS addresses it ("range Fa0/1 , Fa0/2"), shown under the label given here, and saved to
    /// the XML so that Main shows it when this form closes.
    /// </summary>
    public partial class FormIfGroup : Form
    {
        private ArrayList IfSel;
        private Switch curSwitch;

        public FormIfGroup(ArrayList IfSel, Switch curSwitch)
        {
            InitializeComponent();
            this.IfSel = IfSel;
            this.curSwitch = curSwitch;
            // IfSel outlives the grid it was ticked on, so only this switch's ports are kept.
            foreach (string ifName in IfSel)
                if (curSwitch.dictionaryInterface.ContainsKey(ifName) && curSwitch.dictionaryInterface[ifName].getIfType() != "Range")
                    listBoxMembers.Items.Add(ifName);
        }

        private void buttonCreate_Click(object sender, EventArgs e)
        {
            ArrayList members = new ArrayList(listBoxMembers.Items);
            if (members.Count == 0)
            {
                MessageBox.Show("Tick at least one port");
                return;
            }
            string name = "range " + String.Join(" , ", members.ToArray());
            if (curSwitch.dictionaryInterface.ContainsKey(name))
            {
                MessageBox.Show("This range already exists");
                return;
            }
            Interface first = curSwitch.dictionaryInterface[(string)members[0]];
            Interface range = curSwitch.addInterface(name);
            range.setIfType("Range");
            range.setIfDisplayName(textBoxName.Text.Trim() != "" ? textBoxName.Text.Trim() : name);
            range.setIfStatus(first.getIfStatus());
            range.setLinkStatus(first.getLinkStatus());
            range.setIfMode(first.getIfMode());
            range.setIfAccessVLAN(first.getIfAccessVLAN());
            range.setIfVoiceVLAN(first.getIfVoiceVLAN());
            curSwitch.dictionaryIfRange[range.getDisplayName()] = members;
            curSwitch.SwitchObjToXML();
            IfSel.Clear();
            Close();
        }
    }
}
