/*
 * Handles the main form's site table and its switch, VLAN and STP edit events. Double-clicking a
 * root tree node builds a filtered table of that site's switches from the XML config (loadSite).
 * Double-clicking a child node loads one switch and starts a background refresh, and that
 * refresh's completion fills the form again through populateFromXML. Most edit handlers compare
 * the control's value with the curSwitch or curVLAN model, and on a difference call a curSwitch
 * change method and a model setter. buttonApply is then enabled whenever curSwitch.bufferModified
 * is true, and ApplyConfig later writes the buffer directly or through a Review form. The handlers
 * share curSiteName, curSwitchName, curSwitch, curVLAN, the config stream fs and the two
 * compare-path fields.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Management;

namespace PRILEDOR
{
    public partial class Main : Form
    {
        /// <summary>
        /// The combo box is named after its interface, so its Name is the lookup key. Unlike most
        /// handlers below, it applies the selection without comparing it to the current value. It
        /// updates both curSwitch, by name, and the Interface object.
        /// </summary>
        private void comboBoxVoiceVLAN_SelectChanged(object sender, EventArgs e)
        {
            ComboBox tmp = sender as ComboBox;
            // Single throws InvalidOperationException if no interface, or more than one, has this
            // name.
            Interface selInterface = curSwitch.dictionaryInterface.Where(w => w.Value.getName() == tmp.Name).Single().Value;
            object selectedVoiceVLAN = tmp.SelectedItem;
            curSwitch.setIfVoiceVLAN(tmp.Name, ((ComboBoxItem)selectedVoiceVLAN).Text);
            selInterface.setIfVoiceVLAN(((ComboBoxItem)selectedVoiceVLAN).Text);
            // This only turns the Apply button on. ApplyConfig turns it off again after a direct
            // write.
            if (curSwitch.bufferModified == true)
                buttonApply.Enabled = true;
        }

        /// <summary>
        /// Show returns at once, so this method does not wait for the form. The form receives the
        /// same tree and dictionarySites objects the main form uses.
        /// </summary>
        private void buttonAddSite_Click(object sender, EventArgs e)
        {
            Form SiteForm = new SiteForm()
            {
                MainFormTree = deviceTree,
                Sites = dictionarySites
            };
            SiteForm.Show();
        }

        /// <summary>
        /// Opens the form without waiting for it, and hands it the device tree.
        /// </summary>
        private void buttonAddSwitch_Click(object sender, EventArgs e)
        {
            Form SwitchForm = new SwitchForm()
            {
                MainFormTree = deviceTree
            };
            SwitchForm.Show();
        }

        /// <summary>
        /// Each row checkbox in the site table is named after its switch, which gives the folder
        /// path/Sites/&lt;site&gt;/&lt;switch&gt;. Checking it stores the full path of that
        /// folder's newest entry, by creation time, in the first free of the two compare slots. If
        /// both slots are taken, nothing is stored but the box stays checked. Unchecking looks up
        /// the newest entry again and clears a slot only if that slot still holds the same path.
        /// </summary>
        private void tmpCheckSwitch_CheckChanged(object sender, EventArgs e)
        {
            CheckBox tmp = sender as CheckBox;
            if (tmp.Checked)
            {
                try
                {
                    // First throws when the folder is empty, and enumerating throws when the
                    // folder does not exist. Both cases fall into the catch below.
                    FileSystemInfo newestConfig = new DirectoryInfo(path + "/Sites/" + curSiteName + "/" + tmp.Name).GetFileSystemInfos().OrderByDescending(fi => fi.CreationTime).First();
                    if (firstSwitchConfigPath == null)
                        firstSwitchConfigPath = newestConfig.FullName;
                    else if (secondSwitchConfigPath == null)
                        secondSwitchConfigPath = newestConfig.FullName;
                }
                catch
                {
                    MessageBox.Show("No saved configuration found for this switch");
                    // Unchecking raises this handler again with Checked false. Its lookup fails
                    // the same way and is ignored, so no slot changes.
                    tmp.Checked = false;
                }
            }
            else
            {
                try
                {
                    FileSystemInfo newestConfig = new DirectoryInfo(path + "/Sites/" + curSiteName + "/" + tmp.Name).GetFileSystemInfos().OrderByDescending(fi => fi.CreationTime).First();
                    if (firstSwitchConfigPath == newestConfig.FullName)
                        firstSwitchConfigPath = null;
                    else if (secondSwitchConfigPath == newestConfig.FullName)
                        secondSwitchConfigPath = null;
                }
                catch
                {
                    //do nothing
                }
            }
        }

        /// <summary>
        /// model and ios are optional filters. "All models", "All versions" and null all mean no
        /// filter. For example, loadSite("X", null) lists only switches whose stored Model is "X",
        /// and it leaves "X" selected in the model combo box.
        /// </summary>
        private void loadSite(string model = null, string ios = null)
        {
            // Dictionary keys are unique, so Single throws only when curSiteName is not a key. The
            // ArrayList entries are switch names cast to string below.
            ArrayList switches = dictionarySites.Where(x => x.Key == curSiteName).Single().Value;
            // Refreshes since the last load rewrote the file: read it again.
            fs.Position = 0;
            xmlConfig.Load(fs);
            Switch tmpSwitch = new Switch();
            comboBoxSelectModel.Items.Clear();
            comboBoxSelectIOS.Items.Clear();
            // Index 0 is the no-filter entry, which is selected when a filter is null.
            comboBoxSelectModel.Items.Add(new ComboBoxItem("", "All models"));
            comboBoxSelectIOS.Items.Add(new ComboBoxItem("", "All versions"));

            //popolo i combobox di selezione sede
            foreach (object x in switches)
            {
                string swName = (string)x;
                string swModel = loadXMLdata("Model", swName, curSiteName);
                // FindStringExact returns -1 when no item matches, so each distinct model or
                // version is added once.
                if (comboBoxSelectModel.FindStringExact(swModel) == -1)
                    comboBoxSelectModel.Items.Add(new ComboBoxItem("", swModel));
                string swIOS = loadXMLdata("Version", swName, curSiteName);
                if (comboBoxSelectIOS.FindStringExact(swIOS) == -1)
                    comboBoxSelectIOS.Items.Add(new ComboBoxItem("", swIOS));

            }
            // The filter combo boxes pass their display text back in, so those texts are mapped to
            // no filter here.
            if (model == "All models")
                model = null;
            if (ios == "All versions")
                ios = null;
            // If the given model is not in the list, FindStringExact returns -1, and SelectedIndex
            // -1 leaves nothing selected.
            if (model != null)
                comboBoxSelectModel.SelectedIndex = comboBoxSelectModel.FindStringExact(model);
            else
                comboBoxSelectModel.SelectedIndex = 0;
            if (ios != null)
                comboBoxSelectIOS.SelectedIndex = comboBoxSelectIOS.FindStringExact(ios);
            else
                comboBoxSelectIOS.SelectedIndex = 0;
            //disegno tabella siti

            TableLayoutPanelSiteInfo.Visible = false;
            // Layout stays suspended while every cell is rebuilt. ResumeLayout(true) at the end
            // then lays the table out once, and the panel is hidden in between.
            TableLayoutPanelSiteInfo.ResumeLayout(false);
            TableLayoutPanelSiteInfo.SuspendLayout();
            TableLayoutPanelSiteInfo.RowCount = 0;
            // This removes the previous rows, including their checkboxes and event wiring.
            TableLayoutPanelSiteInfo.Controls.Clear();
            // An empty header cell sits above the checkbox column.
            Label labelCheckbox = new Label();
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 0, 0);
            Label labelName = new Label();
            labelName.Font = new Font(labelName.Font, FontStyle.Bold);
            labelName.Text = "Name";
            TableLayoutPanelSiteInfo.Controls.Add(labelName, 1, 0);
            Label labelIP = new Label();
            labelIP.Font = new Font(labelIP.Font, FontStyle.Bold);
            labelIP.Text = "IP";
            TableLayoutPanelSiteInfo.Controls.Add(labelIP, 2, 0);
            Label labelModel = new Label();
            labelModel.Font = new Font(labelModel.Font, FontStyle.Bold);
            labelModel.Text = "Model";
            TableLayoutPanelSiteInfo.Controls.Add(labelModel, 3, 0);
            Label labelIOS = new Label();
            labelIOS.Font = new Font(labelIOS.Font, FontStyle.Bold);
            labelIOS.Text = "IOS Version";
            TableLayoutPanelSiteInfo.Controls.Add(labelIOS, 4, 0);
            Label labelTime = new Label();
            labelTime.Font = new System.Drawing.Font(labelTime.Font, FontStyle.Bold);
            labelTime.Text = "Last refresh";
            TableLayoutPanelSiteInfo.Controls.Add(labelTime, 5, 0);
            Label labelWatt = new Label();
            labelWatt.Font = new Font(labelWatt.Font, FontStyle.Bold);
            labelWatt.Text = "Watt used";
            TableLayoutPanelSiteInfo.Controls.Add(labelWatt, 6, 0);
            // Data rows start at 1, under the header row.
            int i = 1;
            double siteTotalWatt = 0;
            // SelectedSwitches ends up listing only the switches shown after filtering.
            SelectedSwitches.Clear();
            //popolo la tabella con i dati dei siti
            foreach (object x in switches)
            {
                string swName = (string)x;
                // A switch gets a row when each filter is null or equals the value read from the
                // XML for that switch.
                if (((model == null) || (model != null && model == loadXMLdata("Model", swName, curSiteName))) && ((ios == null) || (ios != null && ios == loadXMLdata("Version", swName, curSiteName))))
                {

                    CheckBox checkboxName = new CheckBox();
                    SelectedSwitches.Add(swName);
                    checkboxName.Name = swName;

                    // The checkbox name is the switch name, which tmpCheckSwitch_CheckChanged uses
                    // to build the folder path.
                    checkboxName.CheckedChanged += new EventHandler(this.tmpCheckSwitch_CheckChanged);
                    TableLayoutPanelSiteInfo.Controls.Add(checkboxName, 0, i);

                    Label labelSwitchName = new Label();
                    labelSwitchName.Text = swName;
                    labelSwitchName.AutoSize = true;
                    labelSwitchName.Font = new Font(labelSwitchName.Font, FontStyle.Bold);
                    // This font replaces the one set on the line above.
                    labelSwitchName.Font = new Font("Calibri", 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    labelSwitchName.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
                    // Double-clicking the name opens that switch on the switch tab.
                    labelSwitchName.DoubleClick += new EventHandler(this.tmplabelName_DoubleClick);
                    TableLayoutPanelSiteInfo.Controls.Add(labelSwitchName, 1, i);

                    Label labelSwitchIP = new Label();
                    labelSwitchIP.AutoSize = true;
                    labelSwitchIP.Text = loadXMLdata("IP", swName, curSiteName);
                    TableLayoutPanelSiteInfo.Controls.Add(labelSwitchIP, 2, i);

                    Label labelSwitchModel = new Label();
                    labelSwitchModel.AutoSize = true;
                    labelSwitchModel.Text = loadXMLdata("Model", swName, curSiteName);
                    TableLayoutPanelSiteInfo.Controls.Add(labelSwitchModel, 3, i);

                    Label labelSwitchIOS = new Label();
                    labelSwitchIOS.AutoSize = true;
                    labelSwitchIOS.Text = loadXMLdata("Version", swName, curSiteName);
                    TableLayoutPanelSiteInfo.Controls.Add(labelSwitchIOS, 4, i);

                    Label labelSwitchRefreshTime = new Label();
                    labelSwitchRefreshTime.AutoSize = true;
                    // LastRefresh holds seconds since 1970-01-01 UTC. For example, "3600" becomes
                    // 01:00 UTC on that day and is then shown in local time. A missing or
                    // non-numeric value shows the unconverted epoch instead.
                    DateTime switchRefreshTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    try
                    {
                        switchRefreshTime = switchRefreshTime.AddSeconds(double.Parse(loadXMLdata("LastRefresh", swName, curSiteName))
                        ).ToLocalTime();
                    }
                    catch
                    {
                        switchRefreshTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                    }
                    labelSwitchRefreshTime.Text = switchRefreshTime.ToString();
                    TableLayoutPanelSiteInfo.Controls.Add(labelSwitchRefreshTime, 5, i);

                    Label labelSwitchWatt = new Label();
                    labelSwitchWatt.AutoSize = true;
                    // The row shows the watt value with ',' for '.', for example "12,5"; the
                    // stored "12.5" is added to the total with the invariant culture.
                    string storedWatt = loadXMLdata("TotalWattConsumed", swName, curSiteName);
                    labelSwitchWatt.Text = storedWatt.Replace('.', ',');
                    double outWatt;
                    // An empty or unparsable value is left out of the total, but its label still
                    // shows the raw text.
                    if (storedWatt != "" && double.TryParse(storedWatt, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out outWatt))
                        siteTotalWatt += outWatt;

                    TableLayoutPanelSiteInfo.Controls.Add(labelSwitchWatt, 6, i);
                    i++;
                }
            }
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 0, i);
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 1, i);
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 2, i);
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 3, i);
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 4, i);
            TableLayoutPanelSiteInfo.Controls.Add(labelCheckbox, 5, i);
            // The site total goes in the last row under the "Watt used" column.
            Label labelSiteWattSum = new Label();
            labelSiteWattSum.AutoSize = true;
            labelSiteWattSum.Font = new Font(labelSiteWattSum.Font, FontStyle.Bold);
            labelSiteWattSum.Font = new Font("Calibri", 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelSiteWattSum.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            // ToString uses the current culture. For example, rows of 12.5 and 7 give 19.5, which
            // shows as "19.5 Watt" or "19,5 Watt".
            labelSiteWattSum.Text = siteTotalWatt.ToString() + " Watt";
            TableLayoutPanelSiteInfo.Controls.Add(labelSiteWattSum, 6, i);
            TableLayoutPanelSiteInfo.AutoSize = true;
            TableLayoutPanelSiteInfo.ResumeLayout(true);
            TableLayoutPanelSiteInfo.Visible = true;
        }

        /// <summary>
        /// Nodes with a parent are switches under a site node. Root nodes are sites.
        /// </summary>
        private void deviceTree_DoubleClick(object sender, EventArgs e)
        {
            if (deviceTree.SelectedNode.Parent != null && deviceTree.SelectedNode.Name != null) //se è uno switch e non quello generico
            {
                // The switch tab is selected before any data is loaded.
                tabControlSwitch.SelectTab("tabPageSwitchInfo");

                curSiteName = deviceTree.SelectedNode.Parent.Name;
                curSwitchName = deviceTree.SelectedNode.Name;
                // The refresh starts only when its worker is idle. loadSwitchData below does
                // not wait for it. RunWorkerCompleted later repeats the label steps and calls
                // populateFromXML.
                if (!backgroundWorkerGetSwitchData.IsBusy)
                {
                    labelLoadstatus.Visible = true;
                    progressBarRefresh.Visible = true;
                    buttonRefresh.Enabled = false;
                    pictureBoxRefreshConfig.Image = PRILEDOR.Properties.Resources.reload_off;
                    if (!backgroundWorkerProgress.IsBusy)
                    {
                        backgroundWorkerProgress.RunWorkerAsync();
                    }
                    backgroundWorkerGetSwitchData.RunWorkerAsync();
                }
                // This runs on the UI thread while the worker may still be refreshing. The label
                // and button updates below repeat in RunWorkerCompleted.
                loadSwitchData();
                progressBarRefresh.Visible = false;
                labelLoadstatus.Visible = false;
                // For the switch named "qcswitch", the label shows only the IP address.
                if (curSwitchName != "qcswitch")
                    labelConnectedTo.Text = "Working on " + curSwitchName + " (" + curSwitch.GetIP() + ")";
                else
                    labelConnectedTo.Text = "Working on " + curSwitch.GetIP();
                labelConnectedTo.Visible = true;
                buttonRefresh.Enabled = true;
            }
            else if (deviceTree.SelectedNode.Parent == null && deviceTree.SelectedNode.Name != null)//è il nome di un sito
            {
                // Called with no filters, so both filter combo boxes reset to their "All" entries.
                curSiteName = deviceTree.SelectedNode.Name;
                loadSite();
                tabControlSwitch.SelectTab("tabPageSiteInfo");
            }
        }

        /// <summary>
        /// Runs on a worker thread, so the label is hidden through Invoke on the UI thread via the
        /// aggiornaLabel delegate. "HTTP" and "Telnet" pick one refresh path. Any other connection
        /// type tries HTTP first and falls back to Telnet on any exception. An exception from the
        /// fallback ends DoWork and is passed to RunWorkerCompleted.
        /// </summary>
        private void backgroundWorkerGetSwitchData_DoWork(object sender, DoWorkEventArgs e)
        {
            this.Invoke(new aggiornaLabel(updateLabel), new Object[] { false, labelConnectedTo });
            if (IsValidIp(curSwitch.GetIP()))
            {
                if (curSwitch.GetConnType() == "HTTP")
                    curSwitch.refreshSwitchDataHTTP();
                else if (curSwitch.GetConnType() == "Telnet")
                    curSwitch.refreshSwitchData();
                else
                {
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
            else
            {
                MessageBox.Show("Invalid switch IP address ( " + curSwitch.GetIP() + " )");
            }
        }

        /// <summary>
        /// This is the target of the aggiornaLabel delegate, so it runs on the UI thread when
        /// called through Invoke.
        /// </summary>
        public void updateLabel(bool visible, Label label)
        {
            label.Visible = visible;
        }

        /// <summary>
        /// This runs after every DoWork ends, including after an invalid IP skips the refresh. It
        /// restores the idle controls and reloads the form from the stored XML data.
        /// </summary>
        private void backgroundWorkerGetSwitchData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progressBarRefresh.Visible = false;
            labelLoadstatus.Visible = false;
            if (curSwitchName != "qcswitch")
                labelConnectedTo.Text = "Working on " + curSwitchName + " (" + curSwitch.GetIP() + ")";
            else
                labelConnectedTo.Text = "Working on " + curSwitch.GetIP();
            labelConnectedTo.Visible = true;
            buttonRefresh.Enabled = true;
            pictureBoxRefreshConfig.Image = PRILEDOR.Properties.Resources.reload;
            populateFromXML();
        }

        /// <summary>
        /// With previewCMD set, the Review form receives the buffer, the switch and the Apply
        /// button. Show does not wait, so the Apply button stays enabled here. Without previewCMD,
        /// the buffer is written at once and the button is disabled.
        /// </summary>
        private void ApplyConfig()
        {
            if (previewCMD)
            {
                Form Review = new Review()
                {
                    codeBuffer = curSwitch.getBuffer(),
                    curSwitch = curSwitch,
                    Form1buttonApply = buttonApply
                };
                Review.Show();
            }
            else
            {
                curSwitch.WriteBuffer();
                buttonApply.Enabled = false;
            }
        }
        private void buttonApply_Click(object sender, EventArgs e)
        {
            ApplyConfig();
        }

        /// <summary>
        /// Does nothing while a refresh is already running. A second click therefore cannot start
        /// the worker twice, which RunWorkerAsync would reject.
        /// </summary>
        private void RefreshConfig()
        {
            if (!backgroundWorkerGetSwitchData.IsBusy)
            {
                labelLoadstatus.Visible = true;
                progressBarRefresh.Visible = true;
                buttonRefresh.Enabled = false;
                pictureBoxRefreshConfig.Image = PRILEDOR.Properties.Resources.reload_off;
                if (!backgroundWorkerProgress.IsBusy)
                {
                    backgroundWorkerProgress.RunWorkerAsync();
                }
                backgroundWorkerGetSwitchData.RunWorkerAsync();
            }
        }
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshConfig();
        }

        /// <summary>
        /// This drives the progress bar while either worker is busy, at one step every 30 ms. When
        /// it reaches 100 while a worker is still busy, i is reset to 1. The loop's increment then
        /// makes it report 2, 3 and so on, so 100 is never reported during work. Once both workers
        /// are idle, the remaining iterations neither report nor sleep, and the loop ends.
        /// </summary>
        private void backgroundWorkerProgress_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 1; i <= 100; i++)
            {
                if (i == 100 && (backgroundWorkerGetSwitchData.IsBusy || backgroundWorkerSearchIPMAC.IsBusy))
                    i = 1;
                if (backgroundWorkerGetSwitchData.IsBusy || backgroundWorkerSearchIPMAC.IsBusy)
                {
                    backgroundWorkerProgress.ReportProgress(i);
                    Thread.Sleep(30);
                }
            }
        }

        /// <summary>
        /// ProgressChanged is raised on the UI thread, so the bar can be set directly.
        /// </summary>
        private void backgroundWorkerProgress_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarRefresh.Value = e.ProgressPercentage;
        }

        private void comboBoxSelectVLAN_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmpCB;
            tmpCB = sender as ComboBox;
            var tmpItem = tmpCB.SelectedItem;
            // Removing the selected VLAN from the list raises this with nothing selected.
            if (tmpItem == null)
                return;
            // Single throws if no VLAN, or more than one, has the selected item's Text as its id.
            // curVLAN must be set before the selections below, because their change handlers
            // compare against it.
            curVLAN = curSwitch.dictionaryVLAN.Where(w => w.Value.getVLANId() == ((ComboBoxItem)tmpItem).Text).Single().Value;
            // The fields below are filled from the newly selected VLAN model.
            textBoxVLANName.Text = curVLAN.getVLANName();
            buttonRemoveVLAN.Enabled = true;

            // Setting SelectedIndex raises comboBoxIPAddressMode_SelectedIndexChanged. That
            // handler does nothing when the item text equals curVLAN's mode, which it does here.
            comboBoxIPAddressMode.SelectedIndex = comboBoxIPAddressMode.FindStringExact(curVLAN.getVLANIPMode());
            // The address and mask boxes are editable only in "static" mode.
            if (curVLAN.getVLANIPMode() != "static")
            {
                textBoxIPAddress.Enabled = false;
                textBoxNetmask.Enabled = false;
            }
            else
            {
                textBoxIPAddress.Enabled = true;
                textBoxNetmask.Enabled = true;
            }
            textBoxIPAddress.Text = curVLAN.getVLANIP();
            textBoxNetmask.Text = curVLAN.getVLANMask();

            textBoxHelperAddress.Enabled = true;
            if (curVLAN.getVLANIPHelper(2) != "" && curVLAN.getVLANIPHelper(2) != null)
                textBoxHelperAddress.Text = curVLAN.getVLANIPHelper(0) + "," + curVLAN.getVLANIPHelper(2);
            else
                textBoxHelperAddress.Text = curVLAN.getVLANIPHelper(0);

            // Setting Checked raises checkBoxDHCPSnooping_CheckedChanged and
            // checkBoxARPInspection_CheckedChanged, which do nothing when the value equals curVLAN's.
            checkBoxDHCPSnooping.Checked = curVLAN.getVLANDHCPSnooping();
            checkBoxARPInspection.Checked = curVLAN.getVLANARPInspection();
            // With no stored priority, the first list entry is selected. That selection raises
            // comboBoxSTPPriority_SelectedIndexChanged.
            if (curVLAN.getSTPPriority() != "" && curVLAN.getSTPPriority() != null)
                comboBoxSTPPriority.SelectedIndex = comboBoxSTPPriority.FindStringExact(curVLAN.getSTPPriority());
            else
                comboBoxSTPPriority.SelectedIndex = 0;
        }
        #region buttons
        /// <summary>
        /// HTTP switches save through writeMem, and all others are sent the "wr" command. The
        /// message appears once either call returns.
        /// </summary>
        private void SaveConfig()
        {
            if (curSwitch.GetConnType() == "HTTP")
                curSwitch.writeMem();
            else
                curSwitch.SendCMDToSwitch("wr", false);
            MessageBox.Show("Configuration saved to flash");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            SaveConfig();
        }
        #endregion

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These streams stay open for the form's lifetime, and loadSite re-reads fs on each
            // call.
            fs.Close();
            log_stream.Close();
        }

        /// <summary>
        /// The check against the model's mode keeps programmatic selections from recording a
        /// change. The model is updated first, and then curSwitch records the mode change for the
        /// VLAN.
        /// </summary>
        private void comboBoxIPAddressMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmp = sender as ComboBox;
            Object selectedItem = tmp.SelectedItem;
            if (curVLAN.getVLANIPMode() != ((ComboBoxItem)selectedItem).Text)
            {
                curVLAN.setVLANIPMode(((ComboBoxItem)selectedItem).Text);
                curSwitch.changeVLANIPMode(curVLAN.getVLANId(), ((ComboBoxItem)selectedItem).Text);
                // Leaving "static" disables the address fields but keeps their text.
                if (((ComboBoxItem)selectedItem).Text != "static")
                {
                    textBoxIPAddress.Enabled = false;
                    textBoxNetmask.Enabled = false;
                }
                else
                {
                    textBoxIPAddress.Enabled = true;
                    textBoxNetmask.Enabled = true;
                }
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// A change is recorded only when both the address and the mask pass IsValidIp. Invalid
        /// text stays in the box without a message. Both values are sent together, so leaving the
        /// address box while the mask is empty records nothing until the mask is valid too.
        /// </summary>
        private void textBoxIPAddress_Leave(object sender, EventArgs e)
        {
            if (IsValidIp(textBoxIPAddress.Text) && IsValidIp(textBoxNetmask.Text))
            {
                curSwitch.changeVLANIP(curVLAN.getVLANId(), textBoxIPAddress.Text, textBoxNetmask.Text);
                curVLAN.setVLANIP(textBoxIPAddress.Text);
                curVLAN.setVLANMask(textBoxNetmask.Text);

                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors textBoxIPAddress_Leave, so leaving either box sends the current pair of values.
        /// </summary>
        private void textBoxNetmask_Leave(object sender, EventArgs e)
        {
            if (IsValidIp(textBoxIPAddress.Text) && IsValidIp(textBoxNetmask.Text))
            {
                curSwitch.changeVLANIP(curVLAN.getVLANId(), textBoxIPAddress.Text, textBoxNetmask.Text);
                curVLAN.setVLANIP(textBoxIPAddress.Text);
                curVLAN.setVLANMask(textBoxNetmask.Text);

                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// The text box is named after its interface. A change is recorded only when the text
        /// differs from the stored description.
        /// </summary>
        private void textIfDescription_Leave(object sender, EventArgs e)
        {
            TextBox tmp = sender as TextBox;
            Interface selInterface = curSwitch.dictionaryInterface.Where(w => w.Value.getName() == tmp.Name).Single().Value;
            if (selInterface.getIfDescription() != tmp.Text)
            {
                selInterface.setIfDescription(tmp.Text);
                curSwitch.changeIfDescription(tmp.Name, tmp.Text);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// This reloads the switch from the site-table name without starting a background refresh.
        /// curSiteName is already the site whose table holds this label.
        /// </summary>
        private void tmplabelName_DoubleClick(object sender, EventArgs e)
        {
            Label tmplabelName = sender as Label;
            curSwitchName = tmplabelName.Text;
            loadSwitchData();
            tabControlSwitch.SelectTab("tabPageSwitchInfo");
        }

        /// <summary>
        /// The button is named after its interface. Single throws before the null check if no
        /// interface, or more than one, has that name. The option form receives the switch, the
        /// interface and the main Apply button.
        /// </summary>
        private void buttonIfOption_click(object sender, EventArgs e)
        {
            Button tmp = sender as Button;
            if (curSwitch.dictionaryInterface.Where(w => w.Value.getName() == tmp.Name).Single().Value != null)
            {
                Interface tmpInterface = curSwitch.dictionaryInterface.Where(w => w.Value.getName() == tmp.Name).Single().Value;
                IfOptionForm options = new IfOptionForm(tmpInterface, curSwitch);
                options.Form1ApplyButton = buttonApply;
                options.Show();
            }
            else
            {
                MessageBox.Show("Can't load interface data for " + tmp.Name);
            }
        }

        /// <summary>
        /// Only emptiness is checked here. addNewVLAN records the creation on the switch, and
        /// addVLAN returns the model object, which replaces the placeholder made first. The combo
        /// item's second argument is the text that comboBoxSelectVLAN_SelectedIndexChanged matches
        /// against getVLANId.
        /// </summary>
        private void buttonAddVLAN_Click(object sender, EventArgs e)
        {
            if (textBoxNewVLANID.Text == "" || textBoxNewVLANName.Text == "")
            {
                MessageBox.Show("ID and Name of new VLAN are mandatory");
            }
            else
            {
                VLAN tmp = new VLAN("dymmy");
                curSwitch.addNewVLAN(textBoxNewVLANID.Text, textBoxNewVLANName.Text);
                tmp = curSwitch.addVLAN(textBoxNewVLANID.Text);
                tmp.setVLANName(textBoxNewVLANName.Text);
                tmp.setVLANIPMode("none");
                comboBoxSelectVLAN.Items.Add(new ComboBoxItem(textBoxNewVLANName.Text, textBoxNewVLANID.Text));

                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// The comparison with the model makes programmatic changes from comboBoxSelectVLAN a
        /// no-op. The model is set before curSwitch.setVLANDHCPSnooping, which takes no arguments.
        /// </summary>
        private void checkBoxDHCPSnooping_CheckedChanged(object sender, EventArgs e)
        {
            if (curVLAN.getVLANDHCPSnooping() != checkBoxDHCPSnooping.Checked)
            {
                curVLAN.setVLANDHCPSnooping(checkBoxDHCPSnooping.Checked);
                curSwitch.setVLANDHCPSnooping();
                if(curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// The STP mode is switch-wide. It is recorded only when the selection differs from the
        /// stored mode.
        /// </summary>
        private void comboBoxSTPMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmp = sender as ComboBox;
            Object selectedItem = tmp.SelectedItem;
            if (curSwitch.GetSTPMode() != ((ComboBoxItem)selectedItem).Text)
            {
                curSwitch.changeSTPMode(((ComboBoxItem)selectedItem).Text);
                curSwitch.SetSTPMode(((ComboBoxItem)selectedItem).Text);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Same pattern for the PortFast default: the change is recorded, then stored on the switch
        /// model.
        /// </summary>
        private void checkBoxPortFastDefault_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPortFastDefault.Checked != curSwitch.GetSTPPortFastDefault())
            {
                curSwitch.changeSTPPortFastDefault(checkBoxPortFastDefault.Checked);
                curSwitch.SetSTPPortFastDefault(checkBoxPortFastDefault.Checked);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Same pattern for BPDU guard on PortFast ports.
        /// </summary>
        private void checkBoxPortFastBpduguard_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPortFastBpduguard.Checked != curSwitch.GetSTPPortFastBpduguard())
            {
                curSwitch.changeSTPPortFastBpduguard(checkBoxPortFastBpduguard.Checked);
                curSwitch.SetSTPPortFastBpduguard(checkBoxPortFastBpduguard.Checked);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Same pattern for BPDU filter on PortFast ports.
        /// </summary>
        private void checkBoxPortFastBpdufilter_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPortFastBpdufilter.Checked != curSwitch.GetSTPPortFastBpdufilter())
            {
                curSwitch.changeSTPPortFastBpdufilter(checkBoxPortFastBpdufilter.Checked);
                curSwitch.SetSTPPortFastBpdufilter(checkBoxPortFastBpdufilter.Checked);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// Enabling sends the command and inspects the reply. A reply containing "% Invalid" marks
        /// the device as not layer 3, saves that to XML, and disables and unchecks the box. That
        /// unchecking raises this handler again with Checked false and GetIPRouting false, so
        /// neither branch runs. Disabling records the command without checking its reply.
        /// </summary>
        private void checkBoxEnableIPRouting_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxEnableIPRouting.Checked && !curSwitch.GetIPRouting())
            {
                String result = curSwitch.changeIPRouting(true);
                if (result.IndexOf("% Invalid") >= 0)
                {
                    MessageBox.Show("This device isn't layer3. You can't enable ip routing");
                    curSwitch.SetLayer3("false");
                    curSwitch.SetIPRouting(false);
                    curSwitch.SwitchObjToXML();
                    checkBoxEnableIPRouting.Enabled = false;
                    checkBoxEnableIPRouting.Checked = false;
                }
                else
                {
                    curSwitch.SetLayer3("true");
                    curSwitch.SetIPRouting(true);
                    curSwitch.SwitchObjToXML();
                    checkBoxEnableIPRouting.Enabled = true;
                    if (curSwitch.bufferModified == true)
                        buttonApply.Enabled = true;
                }
            }
            else if (!checkBoxEnableIPRouting.Checked && curSwitch.GetIPRouting())
            {
                curSwitch.changeIPRouting(false);
                curSwitch.SetIPRouting(false);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        /// <summary>
        /// STP priority is set per VLAN. The switch change is recorded before the model is updated.
        /// </summary>
        private void comboBoxSTPPriority_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox tmp = sender as ComboBox;
            Object selectedItem = tmp.SelectedItem;
            if (curVLAN.getSTPPriority() != ((ComboBoxItem)selectedItem).Text)
            {
                curSwitch.changeSTPPriority(curVLAN.getVLANId(), ((ComboBoxItem)selectedItem).Text);
                curVLAN.setSTPPriority(((ComboBoxItem)selectedItem).Text);
                if (curSwitch.bufferModified == true)
                    buttonApply.Enabled = true;
            }
        }

        private void groupBoxSTP_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// One HelpForm instance is shown on hover and hidden on leave, so it is reused rather than
        /// recreated.
        /// </summary>
        private void pictureBoxPortFastDefault_MouseHover(object sender, EventArgs e)
        {

            HelpForm.Show();
        }

        private void pictureBoxPortFastDefault_MouseLeave(object sender, EventArgs e)
        {
            HelpForm.Hide();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Each click opens a new, non-modal Settings form.
            Form settings = new Settings();
            settings.Show();
        }

        private void checkBoxDHCPSnooping_MouseHover(object sender, EventArgs e)
        {
            // SetToolTip replaces any earlier text, so repeated hovers do not stack tooltips. The
            // same text goes on both the checkbox and its label.
            ToolTip.SetToolTip(checkBoxDHCPSnooping, "DHCP snooping is a security feature that acts like a firewall between untrusted hosts and trusted DHCP servers.\n After checked ensure to configure the DHCP servers ports as trusted in the options of the interfaces");
            ToolTip.SetToolTip(labelDHCPSnooping, "DHCP snooping is a security feature that acts like a firewall between untrusted hosts and trusted DHCP servers.\n After checked ensure to configure the DHCP servers ports as trusted in the options of the interfaces");
        }

        private void labelSTPPriority_MouseHover(object sender, EventArgs e)
        {
            // The same text is set on both the combo box and its label.
            ToolTip.SetToolTip(comboBoxSTPPriority, "The default priority for switches is 32768. With this comand you change the priority of the switch, \nthe device with the lowest value become the root bridge.");
            ToolTip.SetToolTip(labelSTPPriority, "The default priority for switches is 32768. With this comand you change the priority of the switch, \nthe device with the lowest value become the root bridge.");
        }

        /// <summary>
        /// Invalid text is cleared after a message. A valid gateway is recorded only when it
        /// differs from the stored one.
        /// </summary>
        private void textBoxDefaultGateway_Leave(object sender, EventArgs e)
        {
            if (!IsValidIp(textBoxDefaultGateway.Text))
            {
                MessageBox.Show("Please enter a valid IP for Default Gateway");
                textBoxDefaultGateway.Text = "";
            }
            else
            {
                if (curSwitch.GetDefaultGateway() != textBoxDefaultGateway.Text)
                {
                    curSwitch.changeDefaultGateway(textBoxDefaultGateway.Text);
                    curSwitch.SetDefaultGateway(textBoxDefaultGateway.Text);
                    if (curSwitch.bufferModified == true)
                        buttonApply.Enabled = true;
                }
            }
        }
    }
}
