/*
 * Handles the main form's file comparison, RADIUS, EnergyWise, SNMP, toolbar and bulk-refresh
 * events, all working on the single shared curSwitch object. Edits follow one pattern: a handler
 * checks the input, calls a change method on curSwitch, copies the value into curSwitch's stored
 * fields, and enables buttonApply when curSwitch.bufferModified is set. Slow switch I/O runs in
 * BackgroundWorker DoWork handlers, which update button text on the UI thread through Invoke and
 * the modificaButton delegate; the matching RunWorkerCompleted handlers restore the progress bar
 * and status labels. The compare feature reads two files into DifferenceEngine and shows the
 * result in a Results dialog, gated by the static ver_* mode flags.
 */
using System;
using System.Drawing;
using System.IO;

using System.Diagnostics;
namespace PRILEDOR
{
    using System.ComponentModel;
    using System.Net.NetworkInformation;

    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using System.Security.Cryptography;

    using System.Net.Sockets;
    using System.Xml.Serialization;
    using System.Management;

    using PRILEDOR.Properties;
    public partial class Main : Form
    {

        /// <summary>
        /// Per-user data folder built by appending "/PRILEDOR" to the local application data path;
        /// it is a static field, so every Main instance shares one value.
        /// </summary>
        public static string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)+"/PRILEDOR";

        public static ArrayList sites = new ArrayList();


        /// <summary>
        /// Static shared collections. Every form instance sees the same contents, and nothing in
        /// this file clears them.
        /// </summary>
        public static Dictionary<String, String> dictionaryBitToMask = new Dictionary<String, String>();
        public static Dictionary<String, ArrayList> dictionarySites = new Dictionary<String, ArrayList>();
        public static ArrayList IfSel= new ArrayList();
        public static ArrayList SelectedSwitches = new ArrayList();
        public static ToolTip ToolTip = new ToolTip();

        /// <summary>
        /// Delegate signatures used with Control.Invoke so background workers can change labels and
        /// buttons on the UI thread; modificaButton matches changeButtonText(text, button).
        /// </summary>
        public delegate void aggiornaLabel(Boolean visible, Label label);
        public delegate void modificaButton(String text, Button button);
        public static int MaxConfig = 20;

        /// <summary>
        /// Paths of the two switch configurations compared by button1_Click; both must be non-null
        /// before a comparison runs.
        /// </summary>
        public static string firstSwitchConfigPath = null, secondSwitchConfigPath = null; 
       
       #region Hardware trial related function

        /// <summary>
        /// Mode flags read by the compare handlers. A comparison runs only when ver_demo or ver_pro
        /// is set and no enabled mode has its matching expired flag set.
        /// </summary>
        public static bool ver_demo = false;
        public static bool ver_demo_expired = false;
        public static bool ver_pro_expired = false;
        public static bool ver_pro = false;
        public static string version = "0.9";
#endregion

        /// <summary>
        /// Builds a line diff of two text files and shows it in a modal Results window. Each
        /// failure path resets the cursor itself before returning, because the final reset at the
        /// end of the method is reached only on success.
        /// </summary>
        private void TextDiff(string sFile, string dFile)
        {
            // The wait cursor stays on while both files are loaded and the diff runs, because all
            // of that happens on the UI thread.
            this.Cursor = Cursors.WaitCursor;
            DifferenceEngine.DiffList_TextFile oDLF = null;

            DifferenceEngine.DiffList_TextFile nDLF = null;

            // Both files are loaded before any comparison starts, so an unreadable path is
            // reported as a "File Error" and the diff engine never runs.
            try
            {


                oDLF = new DifferenceEngine.DiffList_TextFile(sFile);


                nDLF = new DifferenceEngine.DiffList_TextFile(dFile);


            }
            catch (Exception Ex)
            {

                this.Cursor = Cursors.Default;

                MessageBox.Show(Ex.Message, "File Error");


                return;

            }



            try
            {


                double iTime = 0;

                DifferenceEngine.DiffEngine oDE = new DifferenceEngine.DiffEngine();

                // ProcessDiff compares the two lists using the _level field and returns an elapsed
                // time, which is passed on to the Results form.
                iTime = oDE.ProcessDiff(oDLF, nDLF, _level);

                ArrayList oChanges = oDE.DiffReport();


                // The Results form gets both source lists as well as the change report, so it can
                // render the lines around each change.
                Results oFrm = new Results(oDLF, nDLF, oChanges, iTime);


                // ShowDialog blocks until the user closes the window, so Dispose runs only after
                // that and the cursor is reset only then.
                oFrm.ShowDialog();


                oFrm.Dispose();


            }
            catch (Exception Ex)
            {

                this.Cursor = Cursors.Default;


                // Comparison errors show the exception message, a blank line, a "***STACK***"
                // marker and the stack trace, each separated by Environment.NewLine.
                string sMessage = string.Format("{0}{1}{1}***STACK***{1}{2}", Ex.Message, Environment.NewLine, Ex.StackTrace);

                MessageBox.Show(sMessage, "Compare Error");

                return;

            }

            // Reached only when both try blocks completed without an exception.
            this.Cursor = Cursors.Default;



        }

        /// <summary>
        /// Compares two revisions checked in treeViewReview, using each node's Name as the file
        /// path passed to TextDiff.
        /// </summary>
        private void buttonCompareRev_Click(object sender, EventArgs e)
        {
            string firstRevision = null;
            string secondRevision = null;

            // Only top-level nodes are scanned. The first checked node fills firstRevision and the
            // second fills secondRevision; a third or later checked node matches neither branch
            // and is ignored.
            foreach (TreeNode treeNode in treeViewReview.Nodes)
            {
                if (treeNode.Checked && firstRevision == null)
                {
                    firstRevision = treeNode.Name;
                }
                else if (treeNode.Checked && secondRevision == null)
                {
                    secondRevision = treeNode.Name;
                }
            }
            // With fewer than two checked nodes, at least one value is still null and the user is
            // asked to select two.
            if (secondRevision == null || firstRevision == null)
            {
                MessageBox.Show("Please select two revision");
            }
            else
            {
                // Example: ver_pro true and ver_pro_expired false gives !(false || false), so the
                // diff runs. With ver_demo and ver_demo_expired both true, the inner test is false
                // and the message appears, even if ver_pro is also set.
                if (ver_demo || ver_pro)
                    if (!(ver_demo && ver_demo_expired || ver_pro && ver_pro_expired))
                        TextDiff(firstRevision, secondRevision);
                    else
                        MessageBox.Show("This function is available only in PRO or trial mode. Enable it in the program settings");
                else
                    MessageBox.Show("This function is available only in PRO or trial mode. Enable it in the program settings");
            }
        }

        /// <summary>
        /// Compares the two selected switch configurations, using the same mode gating as
        /// buttonCompareRev_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (firstSwitchConfigPath == null || secondSwitchConfigPath == null)
            {
                MessageBox.Show("Please select two switch");
            }
            else
            {
                if (ver_demo || ver_pro)
                    if (!(ver_demo && ver_demo_expired || ver_pro && ver_pro_expired))
                        TextDiff(firstSwitchConfigPath, secondSwitchConfigPath);
                    else
                        MessageBox.Show("This function is available only in PRO or trial mode. Enable it in the program settings");
                else
                    MessageBox.Show("This function is available only in PRO or trial mode. Enable it in the program settings");
            }
        }
        /// <summary>
        /// Both link labels open a fixed web address in the default handler through Process.Start.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.switchtool.example/pro-license");
        }
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.switchtool.example/help");
        }

        /// <summary>
        /// Opens FormIfGroup without blocking, passing the shared IfSel list and the current
        /// switch; trigger_load runs when that form starts closing.
        /// </summary>
        private void buttonIfGroup_Click(object sender, EventArgs e)
        {

            FormIfGroup tmp = new FormIfGroup(IfSel, curSwitch);
            tmp.FormClosing += trigger_load;
            tmp.Show();
        }

        private void textBoxRadius1IP_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When a RADIUS server IP has been entered and the ports box is empty, leaving the field
        /// fills in the ports "1812,1813".
        /// </summary>
        private void textBoxRadius1IP_Leave_1(object sender, EventArgs e)
        {
            if (textBoxRadius1IP.Text != "" && textBoxRadius1Ports.Text == "") textBoxRadius1Ports.Text = "1812,1813";
        }

        private void textBoxRadius2IP_Leave_1(object sender, EventArgs e)
        {
            if (textBoxRadius2IP.Text != "" && textBoxRadius2Ports.Text == "") textBoxRadius2Ports.Text = "1812,1813";
        }

        /// <summary>
        /// Replaces RADIUS server 1. The old entry, read from curSwitch's stored values, is removed
        /// before the new one is added; after that, curSwitch's fields are updated so the next
        /// update or delete works on the new values.
        /// </summary>
        private void buttonRadius1Update_Click_1(object sender, EventArgs e)
        {
            if (IsValidIp(textBoxRadius1IP.Text))
            {
                // The delete has to use the stored getters rather than the text boxes, because the
                // text boxes already hold the new values.
                curSwitch.deleteRadius(curSwitch.getRadius1IP(), curSwitch.getRadius1Ports(), curSwitch.getRadius1Secret());
                curSwitch.changeRadius1(textBoxRadius1IP.Text, textBoxRadius1Secret.Text, textBoxRadius1Ports.Text);
                curSwitch.setRadius1IP(textBoxRadius1IP.Text);
                curSwitch.setRadius1Secret(textBoxRadius1Secret.Text);
                curSwitch.setRadius1Ports(textBoxRadius1Ports.Text);
                // buttonApply is enabled only if the change methods actually set bufferModified.
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
            else
            {
                MessageBox.Show("Invalid IP address");
            }

        }
        private void buttonRadius2Update_Click_1(object sender, EventArgs e)
        {
            if (IsValidIp(textBoxRadius2IP.Text))
            {
                curSwitch.deleteRadius(curSwitch.getRadius2IP(), curSwitch.getRadius2Ports(), curSwitch.getRadius2Secret());
                curSwitch.changeRadius2(textBoxRadius2IP.Text, textBoxRadius2Secret.Text, textBoxRadius2Ports.Text);
                curSwitch.setRadius2IP(textBoxRadius2IP.Text);
                curSwitch.setRadius2Secret(textBoxRadius2Secret.Text);
                curSwitch.setRadius2Ports(textBoxRadius2Ports.Text);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
            else
            {
                MessageBox.Show("Invalid IP address");
            }

        }

        /// <summary>
        /// Removes RADIUS server 1 using the values currently shown in the text boxes, then clears
        /// both curSwitch's stored values and the UI. Nothing happens when the IP box is empty.
        /// </summary>
        private void buttonRadius1Delete_Click_1(object sender, EventArgs e)
        {
            if (textBoxRadius1IP.Text != "")
            {
                // The delete takes the text box values rather than the stored ones, so it matches
                // whatever the user sees.
                curSwitch.deleteRadius(textBoxRadius1IP.Text, textBoxRadius1Ports.Text, textBoxRadius1Secret.Text);
                curSwitch.setRadius1IP("");
                curSwitch.setRadius1Secret("");
                curSwitch.setRadius1Ports("");
                textBoxRadius1IP.Text = "";
                textBoxRadius1Secret.Text = "";
                textBoxRadius1Ports.Text = "";
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }

        }
        private void buttonRadius2Delete_Click_1(object sender, EventArgs e)
        {
            if (textBoxRadius2IP.Text != "")
            {
                curSwitch.deleteRadius(textBoxRadius2IP.Text, textBoxRadius2Ports.Text, textBoxRadius2Secret.Text);
                curSwitch.setRadius2IP("");
                curSwitch.setRadius2Secret("");
                curSwitch.setRadius2Ports("");
                textBoxRadius2IP.Text = "";
                textBoxRadius2Secret.Text = "";
                textBoxRadius2Ports.Text = "";
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }

        }

        /// <summary>
        /// Runs on a worker thread. Touching controls directly here is not allowed, so the button
        /// label change goes through Invoke.
        /// </summary>
        private void backgroundWorkerEnergyWise_DoWork(object sender, DoWorkEventArgs e)
        {

            this.Invoke(new modificaButton(changeButtonText), "Refresh EnergyWise data...", buttonRefreshEnergyWise);
            // HTTP uses the HTTP refresh methods. Telnet and any other connection type both use
            // refreshCDP and refreshEnergyWise.
            if (curSwitch.GetConnType() == "HTTP")
            {
                curSwitch.refreshCDPHTTP();
                curSwitch.refreshEnergyWiseHTTP();
            }
            else if (curSwitch.GetConnType() == "Telnet")
            {
                curSwitch.refreshCDP();
                curSwitch.refreshEnergyWise();
            }
            else
            {
                curSwitch.refreshCDP();
                curSwitch.refreshEnergyWise();
            }
            // The refreshed switch object is written out with SwitchObjToXML after the refresh
            // calls finish.
            curSwitch.SwitchObjToXML();
        }

        /// <summary>
        /// Runs after the EnergyWise worker ends. It rebuilds the table from the refreshed
        /// curSwitch data and restores the status labels, progress bar and button that
        /// buttonRefreshEnergyWise_Click changed.
        /// </summary>
        private void backgroundWorkerEnergyWise_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EnergyWiseToTable();
            progressBarRefresh.Visible = false;
            labelConnectedTo.Visible = true;
            labelLoadstatus.Visible = false;
            this.Invoke(new modificaButton(changeButtonText), "Refresh EnergyWise", buttonRefreshEnergyWise);
            buttonRefreshEnergyWise.Enabled = true;
        }

        /// <summary>
        /// The IsBusy check keeps a second click from calling RunWorkerAsync on a running worker,
        /// which would throw. The button is also disabled until RunWorkerCompleted turns it back
        /// on.
        /// </summary>
        private void buttonRefreshEnergyWise_Click(object sender, EventArgs e)
        {
            if (!backgroundWorkerEnergyWise.IsBusy)
            {
                labelLoadstatus.Visible = true;
                labelConnectedTo.Visible = false;
                progressBarRefresh.Visible = true;
                buttonRefreshEnergyWise.Enabled = false;
                if (!backgroundWorkerProgress.IsBusy)
                {
                    // The progress worker is started only when it is idle; the EnergyWise worker
                    // starts either way.
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                backgroundWorkerEnergyWise.RunWorkerAsync();
            }
        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turns EnergyWise on or off to match the checkbox, acting only when the checkbox and
        /// curSwitch.getEnergyWise() disagree, so toggles made by code that already match do
        /// nothing.
        /// </summary>
        private void checkBoxEnableEnergyWise_CheckedChanged(object sender, EventArgs e)
        {
            // Turning it on requires both a non-blank domain and a non-blank secret. If either is
            // missing, a message is shown and curSwitch is left unchanged even though the checkbox
            // stays checked.
            if (!curSwitch.getEnergyWise() && checkBoxEnableEnergyWise.Checked)
            {
                if (textBoxEnergyWiseDomain.Text.Trim() == "")
                    MessageBox.Show("EnergyWise domain is mandatory");
                else if (textBoxEnergyWiseSecret.Text.Trim() == "")
                    MessageBox.Show("EnergyWise secret is mandatory");
                else
                {
                    curSwitch.changeEnergyWiseDomain(textBoxEnergyWiseDomain.Text.Trim(), textBoxEnergyWiseSecret.Text.Trim());
                    curSwitch.setEnergyWiseDomain(textBoxEnergyWiseDomain.Text.Trim());
                    curSwitch.SetEnergyWise(true);
                    if (curSwitch.bufferModified) buttonApply.Enabled = true;
                }

            }
            else if (curSwitch.getEnergyWise() && !checkBoxEnableEnergyWise.Checked)
            {
                // Turning it off clears both text boxes and the stored domain before disabling
                // EnergyWise on curSwitch.
                textBoxEnergyWiseDomain.Text = "";
                textBoxEnergyWiseSecret.Text = "";
                curSwitch.setEnergyWiseDomain("");
                curSwitch.disableEnergyWise();
                curSwitch.SetEnergyWise(false);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Leaving the domain box re-sends the domain and secret whenever both are non-blank,
        /// whether or not EnergyWise is enabled; a blank value only shows a message.
        /// </summary>
        private void textBoxEnergyWiseDomain_Leave(object sender, EventArgs e)
        {
            if (textBoxEnergyWiseDomain.Text.Trim() == "")
                MessageBox.Show("EnergyWise domain is mandatory");
            else if (textBoxEnergyWiseSecret.Text.Trim() == "")
                MessageBox.Show("EnergyWise secret is mandatory");
            else
            {
                curSwitch.changeEnergyWiseDomain(textBoxEnergyWiseDomain.Text.Trim(), textBoxEnergyWiseSecret.Text.Trim());
                curSwitch.setEnergyWiseDomain(textBoxEnergyWiseDomain.Text.Trim());
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the same checks and calls as the domain box's Leave handler, so leaving either
        /// field submits the pair.
        /// </summary>
        private void textBoxEnergyWiseSecret_Leave(object sender, EventArgs e)
        {
            if (textBoxEnergyWiseDomain.Text.Trim() == "")
                MessageBox.Show("EnergyWise domain is mandatory");
            else if (textBoxEnergyWiseSecret.Text.Trim() == "")
                MessageBox.Show("EnergyWise secret is mandatory");
            else
            {
                curSwitch.changeEnergyWiseDomain(textBoxEnergyWiseDomain.Text.Trim(), textBoxEnergyWiseSecret.Text.Trim());
                curSwitch.setEnergyWiseDomain(textBoxEnergyWiseDomain.Text.Trim());
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the query object list according to the chosen query type: device IDs and names for
        /// "Name", or distinct interface keywords for "Keyword". Any other type leaves the list
        /// unchanged.
        /// </summary>
        private void comboBoxQType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBoxItem)comboBoxQType.SelectedItem).Text == "Name")
            {
                comboBoxQObj.Items.Clear();
                if (curSwitch.EnergyWise.Count > 0)
                {
                    foreach (EnergyWise tmp in curSwitch.EnergyWise)
                    {
                        comboBoxQObj.Items.Add(new ComboBoxItem("", tmp.getDeviceID()));
                        // A name is added only when it is non-empty and differs from the device
                        // ID, so no device appears twice with the same text.
                        if (tmp.getDeviceID() != tmp.getName() && tmp.getName() != "")
                            comboBoxQObj.Items.Add(new ComboBoxItem("", tmp.getName()));
                    }
                }

            }
            else if (((ComboBoxItem)comboBoxQType.SelectedItem).Text == "Keyword")
            {
                // AlreadyInsKW keeps each keyword to one entry even when several interfaces share
                // it.
                comboBoxQObj.Items.Clear();
                ArrayList AlreadyInsKW = new ArrayList();
                if (curSwitch.interfaces.Count > 0)
                {
                    foreach (Interface tmp in curSwitch.interfaces)
                    {
                        // Interfaces with no keywords are skipped. A comma-separated value is
                        // split, so "a,b" adds "a" and "b", and a value without a comma is added
                        // as a whole.
                        if (tmp.getEWKeywords() != "")
                            if (tmp.getEWKeywords().IndexOf(",") >= 0)
                            {
                                string[] tmp1 = tmp.getEWKeywords().Split(',');
                                foreach (string kw in tmp1)
                                {
                                    if (!(AlreadyInsKW.Contains(kw)))
                                    {
                                        comboBoxQObj.Items.Add(new ComboBoxItem("", kw));
                                        AlreadyInsKW.Add(kw);
                                    }
                                }
                            }
                            else
                            {
                                if (!(AlreadyInsKW.Contains(tmp.getEWKeywords())))
                                {
                                    comboBoxQObj.Items.Add(new ComboBoxItem("", tmp.getEWKeywords()));
                                    AlreadyInsKW.Add(tmp.getEWKeywords());
                                }
                            }
                    }

                }
            }
        }

        /// <summary>
        /// Checks that a level, an object and a query type are all selected with non-empty text,
        /// copies them into fields, and starts the query worker.
        /// </summary>
        private void buttonSetEWQuery_Click(object sender, EventArgs e)
        {
            // SelectedIndex is tested before each cast, so an empty selection never reaches
            // SelectedItem.
            if ((comboBoxQLevel.SelectedIndex >= 0 && ((ComboBoxItem)comboBoxQLevel.SelectedItem).Text != "")
                && (comboBoxQObj.SelectedIndex >= 0 && ((ComboBoxItem)comboBoxQObj.SelectedItem).Text != "")
                && (comboBoxQType.SelectedIndex >= 0 && ((ComboBoxItem)comboBoxQType.SelectedItem).Text != ""))
            {
                // The worker later uses only the first space-separated token; for example, a level
                // text of "3 low" yields "3".
                tmpLevel = ((ComboBoxItem)comboBoxQLevel.SelectedItem).Text.Split(' ');
                
                tmpEWQObj = ((ComboBoxItem)comboBoxQObj.SelectedItem).Text;
                tmpEWQType = ((ComboBoxItem)comboBoxQType.SelectedItem).Text;
                // The values are copied into fields before the worker starts because DoWork runs
                // off the UI thread and must not read the combo boxes.
                if (!backgroundWorkerEWQuery.IsBusy)
                {
                    labelLoadstatus.Visible = true;
                    labelConnectedTo.Visible = false;
                    progressBarRefresh.Visible = true;
                    buttonSetEWQuery.Enabled = false;
                    if (!backgroundWorkerProgress.IsBusy)
                    {

                        backgroundWorkerProgress.RunWorkerAsync();
                    }
                    backgroundWorkerEWQuery.RunWorkerAsync();
                }
            }
            else
            {
                MessageBox.Show("Please set all value of the query");
            }
        }

        private void backgroundWorkerEWQuery_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new modificaButton(changeButtonText), "Sending query...", buttonSetEWQuery);
            // Sends the level change using the copied object, the level's first token and the
            // query type.
            curSwitch.changeEWLevel(tmpEWQObj, tmpLevel[0], tmpEWQType);
        }

        /// <summary>
        /// After the query finishes, the button is restored and an EnergyWise refresh is started,
        /// if that worker is idle, so the table shows the new levels.
        /// </summary>
        private void backgroundWorkerEWQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBarRefresh.Visible = false;
            labelConnectedTo.Visible = true;
            labelLoadstatus.Visible = false;
            this.Invoke(new modificaButton(changeButtonText), "Run query", buttonSetEWQuery);
            buttonSetEWQuery.Enabled = true;
            if (!backgroundWorkerEnergyWise.IsBusy)
            {
                labelLoadstatus.Visible = true;
                labelConnectedTo.Visible = false;
                progressBarRefresh.Visible = true;
                buttonRefreshEnergyWise.Enabled = false;
                if (!backgroundWorkerProgress.IsBusy)
                {
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                backgroundWorkerEnergyWise.RunWorkerAsync();
            }
        }

        private void deviceTree_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Any change to the community text goes through the same check as a change of the access
        /// combo.
        /// </summary>
        private void textBoxSNMPCommunity_TextChanged(object sender, EventArgs e)
        {
            comboBoxSNMPWriteable_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Pushes the SNMP community and access mode to curSwitch, but only when either differs
        /// from what curSwitch already stores, so repeated events with the same values do nothing.
        /// </summary>
        private void comboBoxSNMPWriteable_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean tmpw = false;
            // Access counts as writeable only when the selected item's text is exactly
            // "read/write"; having no selection counts as read-only.
            if (comboBoxSNMPWriteable.SelectedItem != null && ((ComboBoxItem)comboBoxSNMPWriteable.SelectedItem).Text == "read/write") tmpw = true;
            if (curSwitch.getsnmpCommunity() != textBoxSNMPCommunity.Text.Trim() || curSwitch.getsnmpWriteable() != tmpw)
            {
                curSwitch.setSNMP(textBoxSNMPCommunity.Text.Trim(), tmpw);
                curSwitch.setsnmpCommunity(textBoxSNMPCommunity.Text.Trim());
                curSwitch.setsnmpWriteable(tmpw);
                if (curSwitch.bufferModified) buttonApply.Enabled = true;
            }
        }

        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {

        }

        //  Apply Config button events..
        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {


        }

        private void pictureBox2_MouseHover(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// While the pointer hovers over the apply icon, the image switches to play_off, but only
        /// when curSwitch has a non-empty buffer; the leave handler restores play under the same
        /// condition.
        /// </summary>
        private void pictureBox2_MouseHover_1(object sender, EventArgs e)
        {
            ToolTip.SetToolTip(this.pictureBoxApplyConfig, "Apply config");
            if (curSwitch.getBuffer() != "" && curSwitch.getBuffer() != null) this.pictureBoxApplyConfig.Image = global::PRILEDOR.Properties.Resources.play_off;
        }

        private void pictureBox2_MouseLeave_1(object sender, EventArgs e)
        {
            if (curSwitch.getBuffer() != "" && curSwitch.getBuffer() != null) this.pictureBoxApplyConfig.Image = global::PRILEDOR.Properties.Resources.play;
        }

        //  Refresh config button events...
        private void pictureBox3_MouseHover(object sender, EventArgs e)
        {
            ToolTip.SetToolTip(this.pictureBoxRefreshConfig, "Refresh switch config");
            pictureBoxRefreshConfig.Image = global::PRILEDOR.Properties.Resources.reload_off;
        }

        private void pictureBox3_MouseLeave(object sender, EventArgs e)
        {
            pictureBoxRefreshConfig.Image = global::PRILEDOR.Properties.Resources.reload;
        }

        //  Apply Config button event when clicked.
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            ApplyConfig();
        }

        /// <summary>
        /// Keeps the apply icon in step with buttonApply: play when it is enabled, play_off when it
        /// is not.
        /// </summary>
        private void buttonApply_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonApply.Enabled)
                pictureBoxApplyConfig.Image = global::PRILEDOR.Properties.Resources.play;
            else
                pictureBoxApplyConfig.Image = global::PRILEDOR.Properties.Resources.play_off;
        }

        //  Refresh Config button event when clicked.
        private void pictureBoxRefreshConfig_Click(object sender, EventArgs e)
        {
            RefreshConfig();
        }
        //  Save Config button event when clicked.
        private void pictureBoxSaveConfig_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }

        private void pictureBoxSaveConfig_MouseHover(object sender, EventArgs e)
        {
            ToolTip.SetToolTip(this.pictureBoxSaveConfig, "Save switch config");
        }

        private void pictureBoxquickConnect_Click(object sender, EventArgs e)
        {
            OpenQuickConnect();
        }

        //  Refresh Checked button event when clicked.
        private void buttonRefreshSelected_Click(object sender, EventArgs e)
        {
            // The IsBusy check stops a second start while a refresh is already running.
            if (!backgroundWorkerRefreshSelected.IsBusy)
                backgroundWorkerRefreshSelected.RunWorkerAsync();
        }

        /// <summary>
        /// Refreshes every name in SelectedSwitches one after another by reloading the single
        /// shared curSwitch object, so when the loop ends curSwitch and curSwitchName describe the
        /// last switch in the list.
        /// </summary>
        private void backgroundWorkerRefreshSelected_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new modificaButton(changeButtonText), "Refreshing switches...", buttonRefreshSelected);
            if (SelectedSwitches.Count > 0)
                foreach (string tmp in SelectedSwitches)
                {
                    // Each switch's IP, credentials and connection type are read with loadXMLdata
                    // for the current site before that switch is contacted.
                    curSwitchName = tmp;
                    curSwitch.SetSwName(tmp);
                    curSwitch.SetSite(curSiteName);
                    curSwitch.SetIP(loadXMLdata("IP", tmp, curSiteName));
                    curSwitch.SetUsername(loadXMLdata("Username", tmp, curSiteName));
                    curSwitch.SetPassword(loadXMLdata("Password", tmp, curSiteName));
                    curSwitch.SetEnablePassword(loadXMLdata("EnablePassword", tmp, curSiteName));
                    curSwitch.SetConnType(loadXMLdata("ConnType", tmp, curSiteName));
                    // A switch whose stored IP fails IsValidIp is skipped without a message.
                    if (IsValidIp(curSwitch.GetIP()))
                    {
                        if (curSwitch.GetConnType() == "HTTP")
                        {
                            curSwitch.refreshSwitchDataHTTP();
                        }
                        else if (curSwitch.GetConnType() == "Telnet")
                        {
                            curSwitch.refreshSwitchData();
                        }
                        else
                        {
                            // For a connection type other than HTTP or Telnet, HTTP is tried
                            // first; if it throws, the refreshSwitchData path is used. An
                            // exception from that second call ends the worker and shows up in
                            // e.Error.
                            try
                            {
                                curSwitch.refreshSwitchDataHTTP();
                            }

                            catch
                            {
                                curSwitch.refreshSwitchData();
                            }
                        }
                    }
                }
        }

        /// <summary>
        /// Restores the button text, reports any worker exception, then reloads the site view with
        /// loadSite using the current model and IOS filters.
        /// </summary>
        private void backgroundWorkerRefreshSelected_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Invoke(new modificaButton(changeButtonText), "Refresh selected", buttonRefreshSelected);
            if (e.Error != null)
                MessageBox.Show(e.Error.Message);
            // The `?.` makes an empty model combo compare as null, so a filter that was stored as
            // null and is still empty counts as unchanged.
            if (curSelectedModel != comboBoxSelectModel.SelectedItem?.ToString())
            {
                // Example: model changed and both combos have a selection, so both filters are
                // stored and passed. If the model changed but neither combo has a selection, no
                // branch matches and loadSite is not called.
                if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                {
                    curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                    curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                    loadSite(comboBoxSelectModel.SelectedItem.ToString(), comboBoxSelectIOS.SelectedItem.ToString());
                }
                else if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex < 0)
                {
                    curSelectedIOS = null;
                    curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                    loadSite(comboBoxSelectModel.SelectedItem.ToString(), null);
                }
                else if (comboBoxSelectModel.SelectedIndex < 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                {
                    curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                    curSelectedModel = null;
                    loadSite(null, comboBoxSelectIOS.SelectedItem.ToString());
                }

            }
            else if (curSelectedIOS != comboBoxSelectIOS.SelectedItem?.ToString())
            {
                if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                {
                    curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                    curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                    loadSite(comboBoxSelectModel.SelectedItem.ToString(), comboBoxSelectIOS.SelectedItem.ToString());
                }
                else if (comboBoxSelectModel.SelectedIndex >= 0 && comboBoxSelectIOS.SelectedIndex < 0)
                {
                    curSelectedIOS = null;
                    curSelectedModel = comboBoxSelectModel.SelectedItem.ToString();
                    loadSite(comboBoxSelectModel.SelectedItem.ToString(), null);
                }
                else if (comboBoxSelectModel.SelectedIndex < 0 && comboBoxSelectIOS.SelectedIndex >= 0)
                {
                    curSelectedIOS = comboBoxSelectIOS.SelectedItem.ToString();
                    curSelectedModel = null;
                    loadSite(null, comboBoxSelectIOS.SelectedItem.ToString());
                }

            }
            else
            {
                // When neither filter changed, the view is reloaded with no filters.
                loadSite(null, null);
            }
        }

        private void richTextBox2_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
