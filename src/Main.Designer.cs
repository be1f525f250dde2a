using System.Windows.Forms;
namespace PRILEDOR
{
    partial class Main
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.deviceTree = new System.Windows.Forms.TreeView();
            this.progressBarRefresh = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.backgroundWorkerGetSwitchData = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerProgress = new System.ComponentModel.BackgroundWorker();
            this.labelLoadstatus = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.backgroundWorkerSearchIPMAC = new System.ComponentModel.BackgroundWorker();
            this.buttonQuickConnect = new System.Windows.Forms.Button();
            this.labelConnectedTo = new System.Windows.Forms.Label();
            this.backgroundWorkerCheckUpgrade = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerCDPRefresh = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerErrDisRefresh = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerRefreshLogs = new System.ComponentModel.BackgroundWorker();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxMe = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPRO = new System.Windows.Forms.LinkLabel();
            this.buttonCheckUpgrade = new System.Windows.Forms.Button();
            this.labelExpire = new System.Windows.Forms.Label();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.buttonCompareRev = new System.Windows.Forms.Button();
            this.treeViewReview = new System.Windows.Forms.TreeView();
            this.richTextBoxSavedConfig = new System.Windows.Forms.RichTextBox();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.richTextBoxLogs = new System.Windows.Forms.RichTextBox();
            this.buttonRefreshLogs = new System.Windows.Forms.Button();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelSearchIPMACResults = new System.Windows.Forms.Label();
            this.comboBoxScope = new System.Windows.Forms.ComboBox();
            this.labelScope = new System.Windows.Forms.Label();
            this.buttonStartSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxIPMAC = new System.Windows.Forms.TextBox();
            this.comboBoxSearchFor = new System.Windows.Forms.ComboBox();
            this.labelSearchFor = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.TableLayoutPanelCDP = new ExTableLayoutPanel();
            this.buttonRefreshNei = new System.Windows.Forms.Button();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.textBoxDefaultGateway = new System.Windows.Forms.TextBox();
            this.labelDefaultGateway = new System.Windows.Forms.Label();
            this.checkBoxEnableIPRouting = new System.Windows.Forms.CheckBox();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.buttonRefreshErrDis = new System.Windows.Forms.Button();
            this.labelNoErrDisActive = new System.Windows.Forms.Label();
            this.textBoxErrDisInterval = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.exTableLayoutPanelErrDisActive = new ExTableLayoutPanel();
            this.TableLayoutPanelErrDisable = new ExTableLayoutPanel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBoxSNMPWriteable = new System.Windows.Forms.ComboBox();
            this.textBoxSNMPCommunity = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.labelSetNewModel = new System.Windows.Forms.Label();
            this.groupBoxRadius = new System.Windows.Forms.GroupBox();
            this.buttonRadius2Delete = new System.Windows.Forms.Button();
            this.buttonRadius1Delete = new System.Windows.Forms.Button();
            this.buttonRadius2Update = new System.Windows.Forms.Button();
            this.buttonRadius1Update = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxRadius2Ports = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBoxRadius1Ports = new System.Windows.Forms.TextBox();
            this.textBoxRadius2Secret = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBoxRadius2IP = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBoxRadius1Secret = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBoxRadius1IP = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxdot1xRadius = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox8021x = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBox3 = new System.Windows.Forms.RichTextBox();
            this.textBoxVTPPassword = new System.Windows.Forms.TextBox();
            this.labelVTPPassword = new System.Windows.Forms.Label();
            this.textBoxVTPDomain = new System.Windows.Forms.TextBox();
            this.labelVTPDomain = new System.Windows.Forms.Label();
            this.labelVTPMode = new System.Windows.Forms.Label();
            this.comboBoxVTPMode = new System.Windows.Forms.ComboBox();
            this.groupBoxSTP = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.checkBoxPortFastBpdufilter = new System.Windows.Forms.CheckBox();
            this.checkBoxPortFastBpduguard = new System.Windows.Forms.CheckBox();
            this.checkBoxPortFastDefault = new System.Windows.Forms.CheckBox();
            this.labelPortFastBpdufilter = new System.Windows.Forms.Label();
            this.labelPortFastBpduguard = new System.Windows.Forms.Label();
            this.labelPortFastDefault = new System.Windows.Forms.Label();
            this.comboBoxSTPMode = new System.Windows.Forms.ComboBox();
            this.labelSTPMode = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.buttonRemoveVLAN = new System.Windows.Forms.Button();
            this.checkBoxARPInspection = new System.Windows.Forms.CheckBox();
            this.labelARPInspect = new System.Windows.Forms.Label();
            this.comboBoxSTPPriority = new System.Windows.Forms.ComboBox();
            this.labelSTPPriority = new System.Windows.Forms.Label();
            this.checkBoxDHCPSnooping = new System.Windows.Forms.CheckBox();
            this.labelDHCPSnooping = new System.Windows.Forms.Label();
            this.textBoxVLANName = new System.Windows.Forms.TextBox();
            this.textBoxHelperAddress = new System.Windows.Forms.TextBox();
            this.textBoxNetmask = new System.Windows.Forms.TextBox();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.labelVLANName = new System.Windows.Forms.Label();
            this.groupBoxNewVLAN = new System.Windows.Forms.GroupBox();
            this.buttonAddVLAN = new System.Windows.Forms.Button();
            this.labelNewVLANName = new System.Windows.Forms.Label();
            this.labelNewVLANID = new System.Windows.Forms.Label();
            this.textBoxNewVLANID = new System.Windows.Forms.TextBox();
            this.textBoxNewVLANName = new System.Windows.Forms.TextBox();
            this.labelHelperAddress = new System.Windows.Forms.Label();
            this.labelNetmask = new System.Windows.Forms.Label();
            this.labelIPAddress = new System.Windows.Forms.Label();
            this.comboBoxIPAddressMode = new System.Windows.Forms.ComboBox();
            this.labelIPAddressMode = new System.Windows.Forms.Label();
            this.labelSelectVLAN = new System.Windows.Forms.Label();
            this.comboBoxSelectVLAN = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.buttonIfGroup = new System.Windows.Forms.Button();
            this.tableLayoutPanelInterfaces = new ExTableLayoutPanel();
            this.tabPageSwitchInfo = new System.Windows.Forms.TabPage();
            this.textBoxTotalWatt = new System.Windows.Forms.TextBox();
            this.textBoxWatt = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxConnType = new System.Windows.Forms.TextBox();
            this.textBoxSwitchIP = new System.Windows.Forms.TextBox();
            this.textBoxLastRefresh = new System.Windows.Forms.TextBox();
            this.textBoxSerial = new System.Windows.Forms.TextBox();
            this.textBoxModel = new System.Windows.Forms.TextBox();
            this.textBoxVersion = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.labelLastRefresh = new System.Windows.Forms.Label();
            this.labelSerial = new System.Windows.Forms.Label();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.tabPageSiteInfo = new System.Windows.Forms.TabPage();
            this.buttonRefreshSelected = new System.Windows.Forms.Button();
            this.buttonCompareSwitch = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxSelectIOS = new System.Windows.Forms.ComboBox();
            this.comboBoxSelectModel = new System.Windows.Forms.ComboBox();
            this.TableLayoutPanelSiteInfo = new ExTableLayoutPanel();
            this.tabControlSwitch = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.buttonSetEWQuery = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxQObj = new System.Windows.Forms.ComboBox();
            this.comboBoxQLevel = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxQType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxEnergyWiseSecret = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxEnergyWiseDomain = new System.Windows.Forms.TextBox();
            this.checkBoxEnableEnergyWise = new System.Windows.Forms.CheckBox();
            this.buttonRefreshEnergyWise = new System.Windows.Forms.Button();
            this.TableLayoutPanelEnergyWise = new ExTableLayoutPanel();
            this.backgroundWorkerEnergyWise = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerEWQuery = new System.ComponentModel.BackgroundWorker();
            this.pictureBoxquickConnect = new System.Windows.Forms.PictureBox();
            this.pictureBoxSaveConfig = new System.Windows.Forms.PictureBox();
            this.pictureBoxRefreshConfig = new System.Windows.Forms.PictureBox();
            this.pictureBoxApplyConfig = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonAddSwitch = new System.Windows.Forms.Button();
            this.buttonAddSite = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.backgroundWorkerRefreshSelected = new System.ComponentModel.BackgroundWorker();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMe)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.tabPage11.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.tabPage7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBoxRadius.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxSTP.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBoxNewVLAN.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPageSwitchInfo.SuspendLayout();
            this.tabPageSiteInfo.SuspendLayout();
            this.tabControlSwitch.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxquickConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefreshConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplyConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // deviceTree
            // 
            this.deviceTree.Location = new System.Drawing.Point(12, 59);
            this.deviceTree.Name = "deviceTree";
            this.deviceTree.Size = new System.Drawing.Size(191, 436);
            this.deviceTree.TabIndex = 0;
            this.deviceTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.deviceTree_AfterSelect);
            this.deviceTree.DoubleClick += new System.EventHandler(this.deviceTree_DoubleClick);
            // 
            // progressBarRefresh
            // 
            this.progressBarRefresh.Location = new System.Drawing.Point(333, 12);
            this.progressBarRefresh.Name = "progressBarRefresh";
            this.progressBarRefresh.Size = new System.Drawing.Size(100, 10);
            this.progressBarRefresh.TabIndex = 8;
            this.progressBarRefresh.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Switch library";
            // 
            // backgroundWorkerGetSwitchData
            // 
            this.backgroundWorkerGetSwitchData.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerGetSwitchData_DoWork);
            this.backgroundWorkerGetSwitchData.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerGetSwitchData_RunWorkerCompleted);
            // 
            // backgroundWorkerProgress
            // 
            this.backgroundWorkerProgress.WorkerReportsProgress = true;
            this.backgroundWorkerProgress.WorkerSupportsCancellation = true;
            this.backgroundWorkerProgress.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProgress_DoWork);
            this.backgroundWorkerProgress.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerProgress_ProgressChanged);
            // 
            // labelLoadstatus
            // 
            this.labelLoadstatus.AutoSize = true;
            this.labelLoadstatus.Location = new System.Drawing.Point(226, 9);
            this.labelLoadstatus.Name = "labelLoadstatus";
            this.labelLoadstatus.Size = new System.Drawing.Size(76, 13);
            this.labelLoadstatus.TabIndex = 11;
            this.labelLoadstatus.Text = "Loading status";
            this.labelLoadstatus.Visible = false;
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.SystemColors.Highlight;
            this.button4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button4.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.button4.FlatAppearance.BorderSize = 0;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.button4.Location = new System.Drawing.Point(522, 510);
            this.button4.Margin = new System.Windows.Forms.Padding(0);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(131, 27);
            this.button4.TabIndex = 4;
            this.button4.Text = "Save";
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRefresh.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonRefresh.FlatAppearance.BorderSize = 0;
            this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefresh.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefresh.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonRefresh.Location = new System.Drawing.Point(830, 510);
            this.buttonRefresh.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(172, 27);
            this.buttonRefresh.TabIndex = 2;
            this.buttonRefresh.Text = "Refresh switch data";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Visible = false;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // backgroundWorkerSearchIPMAC
            // 
            this.backgroundWorkerSearchIPMAC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerSearchIPMAC_DoWork);
            this.backgroundWorkerSearchIPMAC.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerSearchIPMAC_RunWorkerCompleted);
            // 
            // buttonQuickConnect
            // 
            this.buttonQuickConnect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonQuickConnect.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonQuickConnect.FlatAppearance.BorderSize = 0;
            this.buttonQuickConnect.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonQuickConnect.ForeColor = System.Drawing.Color.Blue;
            this.buttonQuickConnect.Location = new System.Drawing.Point(9, 4);
            this.buttonQuickConnect.Margin = new System.Windows.Forms.Padding(0);
            this.buttonQuickConnect.Name = "buttonQuickConnect";
            this.buttonQuickConnect.Size = new System.Drawing.Size(151, 27);
            this.buttonQuickConnect.TabIndex = 13;
            this.buttonQuickConnect.Text = "Quick connect";
            this.buttonQuickConnect.UseVisualStyleBackColor = true;
            this.buttonQuickConnect.Click += new System.EventHandler(this.buttonQuickConnect_Click);
            // 
            // labelConnectedTo
            // 
            this.labelConnectedTo.AutoSize = true;
            this.labelConnectedTo.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelConnectedTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.labelConnectedTo.Location = new System.Drawing.Point(225, 9);
            this.labelConnectedTo.Name = "labelConnectedTo";
            this.labelConnectedTo.Size = new System.Drawing.Size(0, 13);
            this.labelConnectedTo.TabIndex = 14;
            this.labelConnectedTo.Visible = false;
            // 
            // backgroundWorkerCheckUpgrade
            // 
            this.backgroundWorkerCheckUpgrade.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCheckUpgrade_DoWork);
            this.backgroundWorkerCheckUpgrade.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCheckUpgrade_RunWorkerCompleted);
            // 
            // backgroundWorkerCDPRefresh
            // 
            this.backgroundWorkerCDPRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerCDPRefresh_DoWork);
            this.backgroundWorkerCDPRefresh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerCDPRefresh_RunWorkerCompleted);
            // 
            // backgroundWorkerErrDisRefresh
            // 
            this.backgroundWorkerErrDisRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerErrDisRefresh_DoWork);
            this.backgroundWorkerErrDisRefresh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerErrDisRefresh_RunWorkerCompleted);
            // 
            // backgroundWorkerRefreshLogs
            // 
            this.backgroundWorkerRefreshLogs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshLogs_DoWork);
            this.backgroundWorkerRefreshLogs.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshLogs_RunWorkerCompleted);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.pictureBox4);
            this.tabPage4.Controls.Add(this.pictureBoxMe);
            this.tabPage4.Controls.Add(this.linkLabel1);
            this.tabPage4.Controls.Add(this.linkLabelPRO);
            this.tabPage4.Controls.Add(this.buttonCheckUpgrade);
            this.tabPage4.Controls.Add(this.labelExpire);
            this.tabPage4.Controls.Add(this.richTextBox2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(821, 432);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Text = "About";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::PRILEDOR.Properties.Resources.help;
            this.pictureBox4.Location = new System.Drawing.Point(404, 35);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 40);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox4.TabIndex = 19;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBoxMe
            // 
            this.pictureBoxMe.Image = global::PRILEDOR.Properties.Resources.guy;
            this.pictureBoxMe.Location = new System.Drawing.Point(219, 12);
            this.pictureBoxMe.Name = "pictureBoxMe";
            this.pictureBoxMe.Size = new System.Drawing.Size(72, 74);
            this.pictureBoxMe.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxMe.TabIndex = 19;
            this.pictureBoxMe.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.LinkColor = System.Drawing.Color.ForestGreen;
            this.linkLabel1.Location = new System.Drawing.Point(387, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(73, 15);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Online HELP";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // linkLabelPRO
            // 
            this.linkLabelPRO.AutoSize = true;
            this.linkLabelPRO.Location = new System.Drawing.Point(21, 128);
            this.linkLabelPRO.Name = "linkLabelPRO";
            this.linkLabelPRO.Size = new System.Drawing.Size(132, 13);
            this.linkLabelPRO.TabIndex = 3;
            this.linkLabelPRO.TabStop = true;
            this.linkLabelPRO.Text = "Get PRO version of PRILEDOR";
            this.linkLabelPRO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // buttonCheckUpgrade
            // 
            this.buttonCheckUpgrade.Location = new System.Drawing.Point(24, 159);
            this.buttonCheckUpgrade.Name = "buttonCheckUpgrade";
            this.buttonCheckUpgrade.Size = new System.Drawing.Size(180, 23);
            this.buttonCheckUpgrade.TabIndex = 2;
            this.buttonCheckUpgrade.Text = "Check for new version";
            this.buttonCheckUpgrade.UseVisualStyleBackColor = true;
            this.buttonCheckUpgrade.Click += new System.EventHandler(this.buttonCheckUpgrade_Click);
            // 
            // labelExpire
            // 
            this.labelExpire.AutoSize = true;
            this.labelExpire.Location = new System.Drawing.Point(21, 94);
            this.labelExpire.Name = "labelExpire";
            this.labelExpire.Size = new System.Drawing.Size(0, 13);
            this.labelExpire.TabIndex = 1;
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Location = new System.Drawing.Point(21, 17);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.Size = new System.Drawing.Size(704, 74);
            this.richTextBox2.TabIndex = 0;
            this.richTextBox2.Text = "Product: PRILEDOR v. 0.9\n\nAuthor: Sample Labs - John Doe \n\nContact: info@switchtool" +
    ".example";
            this.richTextBox2.TextChanged += new System.EventHandler(this.richTextBox2_TextChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBox3);
            this.tabPage1.Controls.Add(this.buttonCompareRev);
            this.tabPage1.Controls.Add(this.treeViewReview);
            this.tabPage1.Controls.Add(this.richTextBoxSavedConfig);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(821, 432);
            this.tabPage1.TabIndex = 14;
            this.tabPage1.Text = "Config Rev.";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PRILEDOR.Properties.Resources.revision;
            this.pictureBox3.Location = new System.Drawing.Point(3, 7);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 40);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // buttonCompareRev
            // 
            this.buttonCompareRev.Location = new System.Drawing.Point(4, 275);
            this.buttonCompareRev.Name = "buttonCompareRev";
            this.buttonCompareRev.Size = new System.Drawing.Size(129, 23);
            this.buttonCompareRev.TabIndex = 16;
            this.buttonCompareRev.Text = "Compare";
            this.buttonCompareRev.UseVisualStyleBackColor = true;
            this.buttonCompareRev.Click += new System.EventHandler(this.buttonCompareRev_Click);
            // 
            // treeViewReview
            // 
            this.treeViewReview.CheckBoxes = true;
            this.treeViewReview.Indent = 10;
            this.treeViewReview.Location = new System.Drawing.Point(3, 52);
            this.treeViewReview.Name = "treeViewReview";
            this.treeViewReview.ShowRootLines = false;
            this.treeViewReview.Size = new System.Drawing.Size(130, 205);
            this.treeViewReview.TabIndex = 15;
            this.treeViewReview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewReview_AfterSelect);
            this.treeViewReview.Click += new System.EventHandler(this.treeViewReview_Click);
            // 
            // richTextBoxSavedConfig
            // 
            this.richTextBoxSavedConfig.Location = new System.Drawing.Point(139, 7);
            this.richTextBoxSavedConfig.Name = "richTextBoxSavedConfig";
            this.richTextBoxSavedConfig.ReadOnly = true;
            this.richTextBoxSavedConfig.Size = new System.Drawing.Size(674, 419);
            this.richTextBoxSavedConfig.TabIndex = 1;
            this.richTextBoxSavedConfig.Text = "";
            this.richTextBoxSavedConfig.WordWrap = false;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.richTextBoxLogs);
            this.tabPage11.Controls.Add(this.buttonRefreshLogs);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage11.Size = new System.Drawing.Size(821, 432);
            this.tabPage11.TabIndex = 12;
            this.tabPage11.Text = "Last logs";
            this.tabPage11.UseVisualStyleBackColor = true;
            this.tabPage11.Click += new System.EventHandler(this.tabPage11_Click);
            // 
            // richTextBoxLogs
            // 
            this.richTextBoxLogs.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxLogs.Location = new System.Drawing.Point(11, 40);
            this.richTextBoxLogs.Name = "richTextBoxLogs";
            this.richTextBoxLogs.ReadOnly = true;
            this.richTextBoxLogs.Size = new System.Drawing.Size(749, 386);
            this.richTextBoxLogs.TabIndex = 15;
            this.richTextBoxLogs.Text = "";
            this.richTextBoxLogs.WordWrap = false;
            // 
            // buttonRefreshLogs
            // 
            this.buttonRefreshLogs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshLogs.BackgroundImage")));
            this.buttonRefreshLogs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRefreshLogs.Enabled = false;
            this.buttonRefreshLogs.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonRefreshLogs.FlatAppearance.BorderSize = 0;
            this.buttonRefreshLogs.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefreshLogs.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefreshLogs.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonRefreshLogs.Location = new System.Drawing.Point(11, 13);
            this.buttonRefreshLogs.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefreshLogs.Name = "buttonRefreshLogs";
            this.buttonRefreshLogs.Size = new System.Drawing.Size(137, 19);
            this.buttonRefreshLogs.TabIndex = 14;
            this.buttonRefreshLogs.Text = "Refresh logs";
            this.buttonRefreshLogs.UseVisualStyleBackColor = true;
            this.buttonRefreshLogs.Click += new System.EventHandler(this.buttonRefreshLogs_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.pictureBox2);
            this.tabPage8.Controls.Add(this.label3);
            this.tabPage8.Controls.Add(this.labelSearchIPMACResults);
            this.tabPage8.Controls.Add(this.comboBoxScope);
            this.tabPage8.Controls.Add(this.labelScope);
            this.tabPage8.Controls.Add(this.buttonStartSearch);
            this.tabPage8.Controls.Add(this.label2);
            this.tabPage8.Controls.Add(this.textBoxIPMAC);
            this.tabPage8.Controls.Add(this.comboBoxSearchFor);
            this.tabPage8.Controls.Add(this.labelSearchFor);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(821, 432);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "Search IP/Mac";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PRILEDOR.Properties.Resources.search;
            this.pictureBox2.Location = new System.Drawing.Point(22, 13);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 18;
            this.pictureBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(87, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(269, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Locate the port where an IP or MAC address is connected";
            // 
            // labelSearchIPMACResults
            // 
            this.labelSearchIPMACResults.AutoSize = true;
            this.labelSearchIPMACResults.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSearchIPMACResults.Location = new System.Drawing.Point(22, 204);
            this.labelSearchIPMACResults.Name = "labelSearchIPMACResults";
            this.labelSearchIPMACResults.Size = new System.Drawing.Size(0, 13);
            this.labelSearchIPMACResults.TabIndex = 7;
            // 
            // comboBoxScope
            // 
            this.comboBoxScope.FormattingEnabled = true;
            this.comboBoxScope.Location = new System.Drawing.Point(90, 103);
            this.comboBoxScope.Name = "comboBoxScope";
            this.comboBoxScope.Size = new System.Drawing.Size(121, 21);
            this.comboBoxScope.TabIndex = 6;
            // 
            // labelScope
            // 
            this.labelScope.AutoSize = true;
            this.labelScope.Location = new System.Drawing.Point(19, 106);
            this.labelScope.Name = "labelScope";
            this.labelScope.Size = new System.Drawing.Size(35, 13);
            this.labelScope.TabIndex = 5;
            this.labelScope.Text = "Scope";
            // 
            // buttonStartSearch
            // 
            this.buttonStartSearch.Enabled = false;
            this.buttonStartSearch.Location = new System.Drawing.Point(22, 181);
            this.buttonStartSearch.Name = "buttonStartSearch";
            this.buttonStartSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonStartSearch.TabIndex = 4;
            this.buttonStartSearch.Text = "Start search";
            this.buttonStartSearch.UseVisualStyleBackColor = true;
            this.buttonStartSearch.Click += new System.EventHandler(this.buttonStartSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Calibri", 6.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.label2.Location = new System.Drawing.Point(178, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 11);
            this.label2.TabIndex = 3;
            this.label2.Text = "(IP: 0.0.0.0 / MAC 0000.0000.0000)";
            // 
            // textBoxIPMAC
            // 
            this.textBoxIPMAC.Location = new System.Drawing.Point(22, 138);
            this.textBoxIPMAC.Name = "textBoxIPMAC";
            this.textBoxIPMAC.Size = new System.Drawing.Size(150, 21);
            this.textBoxIPMAC.TabIndex = 2;
            this.textBoxIPMAC.TextChanged += new System.EventHandler(this.textBoxIPMAC_TextChanged);
            // 
            // comboBoxSearchFor
            // 
            this.comboBoxSearchFor.FormattingEnabled = true;
            this.comboBoxSearchFor.Location = new System.Drawing.Point(90, 70);
            this.comboBoxSearchFor.Name = "comboBoxSearchFor";
            this.comboBoxSearchFor.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSearchFor.TabIndex = 1;
            // 
            // labelSearchFor
            // 
            this.labelSearchFor.AutoSize = true;
            this.labelSearchFor.Location = new System.Drawing.Point(19, 73);
            this.labelSearchFor.Name = "labelSearchFor";
            this.labelSearchFor.Size = new System.Drawing.Size(54, 13);
            this.labelSearchFor.TabIndex = 0;
            this.labelSearchFor.Text = "Search for";
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.TableLayoutPanelCDP);
            this.tabPage7.Controls.Add(this.buttonRefreshNei);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(821, 432);
            this.tabPage7.TabIndex = 9;
            this.tabPage7.Text = "Neighbors";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanelCDP
            // 
            this.TableLayoutPanelCDP.AutoScroll = true;
            this.TableLayoutPanelCDP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelCDP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.TableLayoutPanelCDP.ColumnCount = 7;
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelCDP.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableLayoutPanelCDP.Location = new System.Drawing.Point(14, 41);
            this.TableLayoutPanelCDP.Name = "TableLayoutPanelCDP";
            this.TableLayoutPanelCDP.RowCount = 1;
            this.TableLayoutPanelCDP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelCDP.Size = new System.Drawing.Size(804, 385);
            this.TableLayoutPanelCDP.TabIndex = 14;
            this.TableLayoutPanelCDP.Visible = false;
            // 
            // buttonRefreshNei
            // 
            this.buttonRefreshNei.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshNei.BackgroundImage")));
            this.buttonRefreshNei.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRefreshNei.Enabled = false;
            this.buttonRefreshNei.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonRefreshNei.FlatAppearance.BorderSize = 0;
            this.buttonRefreshNei.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefreshNei.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefreshNei.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonRefreshNei.Location = new System.Drawing.Point(12, 13);
            this.buttonRefreshNei.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefreshNei.Name = "buttonRefreshNei";
            this.buttonRefreshNei.Size = new System.Drawing.Size(137, 19);
            this.buttonRefreshNei.TabIndex = 13;
            this.buttonRefreshNei.Text = "Refresh neighbors";
            this.buttonRefreshNei.UseVisualStyleBackColor = true;
            this.buttonRefreshNei.Click += new System.EventHandler(this.buttonRefreshNei_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.textBoxDefaultGateway);
            this.tabPage6.Controls.Add(this.labelDefaultGateway);
            this.tabPage6.Controls.Add(this.checkBoxEnableIPRouting);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(821, 432);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Routing";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // textBoxDefaultGateway
            // 
            this.textBoxDefaultGateway.Location = new System.Drawing.Point(144, 44);
            this.textBoxDefaultGateway.Name = "textBoxDefaultGateway";
            this.textBoxDefaultGateway.Size = new System.Drawing.Size(131, 21);
            this.textBoxDefaultGateway.TabIndex = 2;
            this.textBoxDefaultGateway.Leave += new System.EventHandler(this.textBoxDefaultGateway_Leave);
            // 
            // labelDefaultGateway
            // 
            this.labelDefaultGateway.AutoSize = true;
            this.labelDefaultGateway.Location = new System.Drawing.Point(16, 47);
            this.labelDefaultGateway.Name = "labelDefaultGateway";
            this.labelDefaultGateway.Size = new System.Drawing.Size(84, 13);
            this.labelDefaultGateway.TabIndex = 1;
            this.labelDefaultGateway.Text = "Default gateway";
            // 
            // checkBoxEnableIPRouting
            // 
            this.checkBoxEnableIPRouting.AutoSize = true;
            this.checkBoxEnableIPRouting.Location = new System.Drawing.Point(16, 16);
            this.checkBoxEnableIPRouting.Name = "checkBoxEnableIPRouting";
            this.checkBoxEnableIPRouting.Size = new System.Drawing.Size(104, 17);
            this.checkBoxEnableIPRouting.TabIndex = 0;
            this.checkBoxEnableIPRouting.Text = "Enable IP routing";
            this.checkBoxEnableIPRouting.UseVisualStyleBackColor = true;
            this.checkBoxEnableIPRouting.CheckedChanged += new System.EventHandler(this.checkBoxEnableIPRouting_CheckedChanged);
            this.checkBoxEnableIPRouting.MouseHover += new System.EventHandler(this.checkBoxEnableIPRouting_MouseHover);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.buttonRefreshErrDis);
            this.tabPage9.Controls.Add(this.labelNoErrDisActive);
            this.tabPage9.Controls.Add(this.textBoxErrDisInterval);
            this.tabPage9.Controls.Add(this.label4);
            this.tabPage9.Controls.Add(this.exTableLayoutPanelErrDisActive);
            this.tabPage9.Controls.Add(this.TableLayoutPanelErrDisable);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage9.Size = new System.Drawing.Size(821, 432);
            this.tabPage9.TabIndex = 10;
            this.tabPage9.Text = "Err disable";
            this.tabPage9.UseVisualStyleBackColor = true;
            this.tabPage9.Click += new System.EventHandler(this.tabPage9_Click);
            // 
            // buttonRefreshErrDis
            // 
            this.buttonRefreshErrDis.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshErrDis.BackgroundImage")));
            this.buttonRefreshErrDis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRefreshErrDis.Enabled = false;
            this.buttonRefreshErrDis.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonRefreshErrDis.FlatAppearance.BorderSize = 0;
            this.buttonRefreshErrDis.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefreshErrDis.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefreshErrDis.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonRefreshErrDis.Location = new System.Drawing.Point(500, 59);
            this.buttonRefreshErrDis.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefreshErrDis.Name = "buttonRefreshErrDis";
            this.buttonRefreshErrDis.Size = new System.Drawing.Size(202, 19);
            this.buttonRefreshErrDis.TabIndex = 20;
            this.buttonRefreshErrDis.Text = "Refresh err-disabled port";
            this.buttonRefreshErrDis.UseVisualStyleBackColor = true;
            this.buttonRefreshErrDis.Click += new System.EventHandler(this.buttonRefreshErrDis_Click);
            // 
            // labelNoErrDisActive
            // 
            this.labelNoErrDisActive.AutoSize = true;
            this.labelNoErrDisActive.Location = new System.Drawing.Point(497, 107);
            this.labelNoErrDisActive.Name = "labelNoErrDisActive";
            this.labelNoErrDisActive.Size = new System.Drawing.Size(0, 13);
            this.labelNoErrDisActive.TabIndex = 19;
            // 
            // textBoxErrDisInterval
            // 
            this.textBoxErrDisInterval.Location = new System.Drawing.Point(657, 21);
            this.textBoxErrDisInterval.Name = "textBoxErrDisInterval";
            this.textBoxErrDisInterval.Size = new System.Drawing.Size(45, 21);
            this.textBoxErrDisInterval.TabIndex = 17;
            this.textBoxErrDisInterval.TextChanged += new System.EventHandler(this.textBoxErrDisInterval_TextChanged);
            this.textBoxErrDisInterval.Leave += new System.EventHandler(this.textBoxErrDisInterval_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(497, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 13);
            this.label4.TabIndex = 16;
            this.label4.Text = "Error disable recovery interval";
            // 
            // exTableLayoutPanelErrDisActive
            // 
            this.exTableLayoutPanelErrDisActive.AutoSize = true;
            this.exTableLayoutPanelErrDisActive.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.exTableLayoutPanelErrDisActive.ColumnCount = 2;
            this.exTableLayoutPanelErrDisActive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.exTableLayoutPanelErrDisActive.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.exTableLayoutPanelErrDisActive.Location = new System.Drawing.Point(500, 110);
            this.exTableLayoutPanelErrDisActive.Name = "exTableLayoutPanelErrDisActive";
            this.exTableLayoutPanelErrDisActive.RowCount = 2;
            this.exTableLayoutPanelErrDisActive.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.exTableLayoutPanelErrDisActive.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.exTableLayoutPanelErrDisActive.Size = new System.Drawing.Size(0, 0);
            this.exTableLayoutPanelErrDisActive.TabIndex = 18;
            // 
            // TableLayoutPanelErrDisable
            // 
            this.TableLayoutPanelErrDisable.AutoScroll = true;
            this.TableLayoutPanelErrDisable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelErrDisable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.TableLayoutPanelErrDisable.ColumnCount = 3;
            this.TableLayoutPanelErrDisable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLayoutPanelErrDisable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelErrDisable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelErrDisable.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableLayoutPanelErrDisable.Location = new System.Drawing.Point(16, 24);
            this.TableLayoutPanelErrDisable.Name = "TableLayoutPanelErrDisable";
            this.TableLayoutPanelErrDisable.RowCount = 1;
            this.TableLayoutPanelErrDisable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelErrDisable.Size = new System.Drawing.Size(431, 385);
            this.TableLayoutPanelErrDisable.TabIndex = 15;
            this.TableLayoutPanelErrDisable.Visible = false;
            // 
            // tabPage5
            // 
            this.tabPage5.AutoScroll = true;
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.labelSetNewModel);
            this.tabPage5.Controls.Add(this.groupBoxRadius);
            this.tabPage5.Controls.Add(this.groupBox2);
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Controls.Add(this.groupBoxSTP);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(821, 432);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Misc";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBoxSNMPWriteable);
            this.groupBox4.Controls.Add(this.textBoxSNMPCommunity);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Location = new System.Drawing.Point(15, 480);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(737, 62);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SNMP server";
            // 
            // comboBoxSNMPWriteable
            // 
            this.comboBoxSNMPWriteable.FormattingEnabled = true;
            this.comboBoxSNMPWriteable.Location = new System.Drawing.Point(196, 24);
            this.comboBoxSNMPWriteable.Name = "comboBoxSNMPWriteable";
            this.comboBoxSNMPWriteable.Size = new System.Drawing.Size(86, 21);
            this.comboBoxSNMPWriteable.TabIndex = 19;
            this.comboBoxSNMPWriteable.SelectedIndexChanged += new System.EventHandler(this.comboBoxSNMPWriteable_SelectedIndexChanged);
            // 
            // textBoxSNMPCommunity
            // 
            this.textBoxSNMPCommunity.Location = new System.Drawing.Point(78, 24);
            this.textBoxSNMPCommunity.Name = "textBoxSNMPCommunity";
            this.textBoxSNMPCommunity.Size = new System.Drawing.Size(100, 21);
            this.textBoxSNMPCommunity.TabIndex = 18;
            this.textBoxSNMPCommunity.Leave += new System.EventHandler(this.textBoxSNMPCommunity_TextChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 27);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 13);
            this.label14.TabIndex = 18;
            this.label14.Text = "Community";
            // 
            // labelSetNewModel
            // 
            this.labelSetNewModel.AutoSize = true;
            this.labelSetNewModel.Location = new System.Drawing.Point(12, 976);
            this.labelSetNewModel.Name = "labelSetNewModel";
            this.labelSetNewModel.Size = new System.Drawing.Size(0, 13);
            this.labelSetNewModel.TabIndex = 4;
            // 
            // groupBoxRadius
            // 
            this.groupBoxRadius.Controls.Add(this.buttonRadius2Delete);
            this.groupBoxRadius.Controls.Add(this.buttonRadius1Delete);
            this.groupBoxRadius.Controls.Add(this.buttonRadius2Update);
            this.groupBoxRadius.Controls.Add(this.buttonRadius1Update);
            this.groupBoxRadius.Controls.Add(this.label18);
            this.groupBoxRadius.Controls.Add(this.textBoxRadius2Ports);
            this.groupBoxRadius.Controls.Add(this.label19);
            this.groupBoxRadius.Controls.Add(this.textBoxRadius1Ports);
            this.groupBoxRadius.Controls.Add(this.textBoxRadius2Secret);
            this.groupBoxRadius.Controls.Add(this.label20);
            this.groupBoxRadius.Controls.Add(this.textBoxRadius2IP);
            this.groupBoxRadius.Controls.Add(this.label21);
            this.groupBoxRadius.Controls.Add(this.label22);
            this.groupBoxRadius.Controls.Add(this.textBoxRadius1Secret);
            this.groupBoxRadius.Controls.Add(this.label23);
            this.groupBoxRadius.Controls.Add(this.textBoxRadius1IP);
            this.groupBoxRadius.Controls.Add(this.label24);
            this.groupBoxRadius.Controls.Add(this.label25);
            this.groupBoxRadius.Location = new System.Drawing.Point(12, 374);
            this.groupBoxRadius.Name = "groupBoxRadius";
            this.groupBoxRadius.Size = new System.Drawing.Size(737, 100);
            this.groupBoxRadius.TabIndex = 3;
            this.groupBoxRadius.TabStop = false;
            this.groupBoxRadius.Text = "Radius server";
            // 
            // buttonRadius2Delete
            // 
            this.buttonRadius2Delete.Location = new System.Drawing.Point(656, 56);
            this.buttonRadius2Delete.Name = "buttonRadius2Delete";
            this.buttonRadius2Delete.Size = new System.Drawing.Size(75, 23);
            this.buttonRadius2Delete.TabIndex = 17;
            this.buttonRadius2Delete.Text = "Delete";
            this.buttonRadius2Delete.UseVisualStyleBackColor = true;
            this.buttonRadius2Delete.Click += new System.EventHandler(this.buttonRadius2Delete_Click_1);
            // 
            // buttonRadius1Delete
            // 
            this.buttonRadius1Delete.Location = new System.Drawing.Point(656, 22);
            this.buttonRadius1Delete.Name = "buttonRadius1Delete";
            this.buttonRadius1Delete.Size = new System.Drawing.Size(75, 23);
            this.buttonRadius1Delete.TabIndex = 16;
            this.buttonRadius1Delete.Text = "Delete";
            this.buttonRadius1Delete.UseVisualStyleBackColor = true;
            this.buttonRadius1Delete.Click += new System.EventHandler(this.buttonRadius1Delete_Click_1);
            // 
            // buttonRadius2Update
            // 
            this.buttonRadius2Update.Location = new System.Drawing.Point(565, 56);
            this.buttonRadius2Update.Name = "buttonRadius2Update";
            this.buttonRadius2Update.Size = new System.Drawing.Size(75, 23);
            this.buttonRadius2Update.TabIndex = 15;
            this.buttonRadius2Update.Text = "Update";
            this.buttonRadius2Update.UseVisualStyleBackColor = true;
            this.buttonRadius2Update.Click += new System.EventHandler(this.buttonRadius2Update_Click_1);
            // 
            // buttonRadius1Update
            // 
            this.buttonRadius1Update.Location = new System.Drawing.Point(565, 22);
            this.buttonRadius1Update.Name = "buttonRadius1Update";
            this.buttonRadius1Update.Size = new System.Drawing.Size(75, 23);
            this.buttonRadius1Update.TabIndex = 14;
            this.buttonRadius1Update.Text = "Update";
            this.buttonRadius1Update.UseVisualStyleBackColor = true;
            this.buttonRadius1Update.Click += new System.EventHandler(this.buttonRadius1Update_Click_1);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(381, 61);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(32, 13);
            this.label18.TabIndex = 13;
            this.label18.Text = "Ports";
            // 
            // textBoxRadius2Ports
            // 
            this.textBoxRadius2Ports.Location = new System.Drawing.Point(438, 58);
            this.textBoxRadius2Ports.Name = "textBoxRadius2Ports";
            this.textBoxRadius2Ports.Size = new System.Drawing.Size(100, 21);
            this.textBoxRadius2Ports.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(381, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(32, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "Ports";
            // 
            // textBoxRadius1Ports
            // 
            this.textBoxRadius1Ports.Location = new System.Drawing.Point(438, 22);
            this.textBoxRadius1Ports.Name = "textBoxRadius1Ports";
            this.textBoxRadius1Ports.Size = new System.Drawing.Size(100, 21);
            this.textBoxRadius1Ports.TabIndex = 10;
            // 
            // textBoxRadius2Secret
            // 
            this.textBoxRadius2Secret.Location = new System.Drawing.Point(260, 58);
            this.textBoxRadius2Secret.Name = "textBoxRadius2Secret";
            this.textBoxRadius2Secret.PasswordChar = '*';
            this.textBoxRadius2Secret.Size = new System.Drawing.Size(100, 21);
            this.textBoxRadius2Secret.TabIndex = 9;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(217, 63);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(37, 13);
            this.label20.TabIndex = 8;
            this.label20.Text = "Secret";
            // 
            // textBoxRadius2IP
            // 
            this.textBoxRadius2IP.Location = new System.Drawing.Point(100, 60);
            this.textBoxRadius2IP.Name = "textBoxRadius2IP";
            this.textBoxRadius2IP.Size = new System.Drawing.Size(100, 21);
            this.textBoxRadius2IP.TabIndex = 7;
            this.textBoxRadius2IP.Leave += new System.EventHandler(this.textBoxRadius2IP_Leave_1);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(75, 63);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 13);
            this.label21.TabIndex = 6;
            this.label21.Text = "IP";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(7, 63);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 5;
            this.label22.Text = "Radius 2";
            // 
            // textBoxRadius1Secret
            // 
            this.textBoxRadius1Secret.Location = new System.Drawing.Point(260, 20);
            this.textBoxRadius1Secret.Name = "textBoxRadius1Secret";
            this.textBoxRadius1Secret.PasswordChar = '*';
            this.textBoxRadius1Secret.Size = new System.Drawing.Size(100, 21);
            this.textBoxRadius1Secret.TabIndex = 4;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(217, 25);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(37, 13);
            this.label23.TabIndex = 3;
            this.label23.Text = "Secret";
            // 
            // textBoxRadius1IP
            // 
            this.textBoxRadius1IP.Location = new System.Drawing.Point(100, 22);
            this.textBoxRadius1IP.Name = "textBoxRadius1IP";
            this.textBoxRadius1IP.Size = new System.Drawing.Size(100, 21);
            this.textBoxRadius1IP.TabIndex = 2;
            this.textBoxRadius1IP.TextChanged += new System.EventHandler(this.textBoxRadius1IP_TextChanged);
            this.textBoxRadius1IP.Leave += new System.EventHandler(this.textBoxRadius1IP_Leave_1);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(75, 25);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(16, 13);
            this.label24.TabIndex = 1;
            this.label24.Text = "IP";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(7, 25);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(45, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Radius 1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxdot1xRadius);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.checkBox8021x);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(15, 548);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(737, 78);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "802.1X";
            // 
            // checkBoxdot1xRadius
            // 
            this.checkBoxdot1xRadius.AutoSize = true;
            this.checkBoxdot1xRadius.Location = new System.Drawing.Point(168, 51);
            this.checkBoxdot1xRadius.Name = "checkBoxdot1xRadius";
            this.checkBoxdot1xRadius.Size = new System.Drawing.Size(15, 14);
            this.checkBoxdot1xRadius.TabIndex = 12;
            this.checkBoxdot1xRadius.UseVisualStyleBackColor = true;
            this.checkBoxdot1xRadius.CheckedChanged += new System.EventHandler(this.checkBoxdot1xRadius_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Use radius server";
            // 
            // checkBox8021x
            // 
            this.checkBox8021x.AutoSize = true;
            this.checkBox8021x.Location = new System.Drawing.Point(168, 21);
            this.checkBox8021x.Name = "checkBox8021x";
            this.checkBox8021x.Size = new System.Drawing.Size(15, 14);
            this.checkBox8021x.TabIndex = 10;
            this.checkBox8021x.UseVisualStyleBackColor = true;
            this.checkBox8021x.CheckedChanged += new System.EventHandler(this.checkBox8021x_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(144, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Enable 802.1x authentication";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBox3);
            this.groupBox1.Controls.Add(this.textBoxVTPPassword);
            this.groupBox1.Controls.Add(this.labelVTPPassword);
            this.groupBox1.Controls.Add(this.textBoxVTPDomain);
            this.groupBox1.Controls.Add(this.labelVTPDomain);
            this.groupBox1.Controls.Add(this.labelVTPMode);
            this.groupBox1.Controls.Add(this.comboBoxVTPMode);
            this.groupBox1.Location = new System.Drawing.Point(12, 186);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(734, 182);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "VTP";
            // 
            // richTextBox3
            // 
            this.richTextBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox3.Location = new System.Drawing.Point(13, 24);
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox3.Size = new System.Drawing.Size(563, 47);
            this.richTextBox3.TabIndex = 9;
            this.richTextBox3.Text = resources.GetString("richTextBox3.Text");
            // 
            // textBoxVTPPassword
            // 
            this.textBoxVTPPassword.Location = new System.Drawing.Point(101, 143);
            this.textBoxVTPPassword.Name = "textBoxVTPPassword";
            this.textBoxVTPPassword.PasswordChar = '*';
            this.textBoxVTPPassword.Size = new System.Drawing.Size(152, 21);
            this.textBoxVTPPassword.TabIndex = 21;
            this.textBoxVTPPassword.UseSystemPasswordChar = true;
            this.textBoxVTPPassword.MouseLeave += new System.EventHandler(this.textBoxVTPPassword_MouseLeave);
            // 
            // labelVTPPassword
            // 
            this.labelVTPPassword.AutoSize = true;
            this.labelVTPPassword.Location = new System.Drawing.Point(10, 146);
            this.labelVTPPassword.Name = "labelVTPPassword";
            this.labelVTPPassword.Size = new System.Drawing.Size(72, 13);
            this.labelVTPPassword.TabIndex = 20;
            this.labelVTPPassword.Text = "VTP Password";
            // 
            // textBoxVTPDomain
            // 
            this.textBoxVTPDomain.Location = new System.Drawing.Point(101, 117);
            this.textBoxVTPDomain.Name = "textBoxVTPDomain";
            this.textBoxVTPDomain.Size = new System.Drawing.Size(152, 21);
            this.textBoxVTPDomain.TabIndex = 19;
            this.textBoxVTPDomain.MouseLeave += new System.EventHandler(this.textBoxVTPDomain_MouseLeave);
            // 
            // labelVTPDomain
            // 
            this.labelVTPDomain.AutoSize = true;
            this.labelVTPDomain.Location = new System.Drawing.Point(10, 120);
            this.labelVTPDomain.Name = "labelVTPDomain";
            this.labelVTPDomain.Size = new System.Drawing.Size(63, 13);
            this.labelVTPDomain.TabIndex = 18;
            this.labelVTPDomain.Text = "VTP Domain";
            // 
            // labelVTPMode
            // 
            this.labelVTPMode.AutoSize = true;
            this.labelVTPMode.Location = new System.Drawing.Point(10, 90);
            this.labelVTPMode.Name = "labelVTPMode";
            this.labelVTPMode.Size = new System.Drawing.Size(53, 13);
            this.labelVTPMode.TabIndex = 17;
            this.labelVTPMode.Text = "VTP Mode";
            // 
            // comboBoxVTPMode
            // 
            this.comboBoxVTPMode.FormattingEnabled = true;
            this.comboBoxVTPMode.Location = new System.Drawing.Point(101, 86);
            this.comboBoxVTPMode.Name = "comboBoxVTPMode";
            this.comboBoxVTPMode.Size = new System.Drawing.Size(152, 21);
            this.comboBoxVTPMode.TabIndex = 16;
            this.comboBoxVTPMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxVTPMode_SelectedIndexChanged_1);
            // 
            // groupBoxSTP
            // 
            this.groupBoxSTP.Controls.Add(this.richTextBox1);
            this.groupBoxSTP.Controls.Add(this.checkBoxPortFastBpdufilter);
            this.groupBoxSTP.Controls.Add(this.checkBoxPortFastBpduguard);
            this.groupBoxSTP.Controls.Add(this.checkBoxPortFastDefault);
            this.groupBoxSTP.Controls.Add(this.labelPortFastBpdufilter);
            this.groupBoxSTP.Controls.Add(this.labelPortFastBpduguard);
            this.groupBoxSTP.Controls.Add(this.labelPortFastDefault);
            this.groupBoxSTP.Controls.Add(this.comboBoxSTPMode);
            this.groupBoxSTP.Controls.Add(this.labelSTPMode);
            this.groupBoxSTP.Location = new System.Drawing.Point(12, 10);
            this.groupBoxSTP.Name = "groupBoxSTP";
            this.groupBoxSTP.Size = new System.Drawing.Size(734, 170);
            this.groupBoxSTP.TabIndex = 0;
            this.groupBoxSTP.TabStop = false;
            this.groupBoxSTP.Text = "Spanning tree";
            this.groupBoxSTP.Enter += new System.EventHandler(this.groupBoxSTP_Enter);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(13, 21);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(563, 29);
            this.richTextBox1.TabIndex = 8;
            this.richTextBox1.Text = "The main purpose of STP is to ensure that you do not create loops when you have re" +
    "dundant paths in your network. Loops are deadly to a network.";
            // 
            // checkBoxPortFastBpdufilter
            // 
            this.checkBoxPortFastBpdufilter.AutoSize = true;
            this.checkBoxPortFastBpdufilter.Location = new System.Drawing.Point(135, 143);
            this.checkBoxPortFastBpdufilter.Name = "checkBoxPortFastBpdufilter";
            this.checkBoxPortFastBpdufilter.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPortFastBpdufilter.TabIndex = 7;
            this.checkBoxPortFastBpdufilter.UseVisualStyleBackColor = true;
            this.checkBoxPortFastBpdufilter.CheckedChanged += new System.EventHandler(this.checkBoxPortFastBpdufilter_CheckedChanged);
            // 
            // checkBoxPortFastBpduguard
            // 
            this.checkBoxPortFastBpduguard.AutoSize = true;
            this.checkBoxPortFastBpduguard.Location = new System.Drawing.Point(135, 119);
            this.checkBoxPortFastBpduguard.Name = "checkBoxPortFastBpduguard";
            this.checkBoxPortFastBpduguard.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPortFastBpduguard.TabIndex = 6;
            this.checkBoxPortFastBpduguard.UseVisualStyleBackColor = true;
            this.checkBoxPortFastBpduguard.CheckedChanged += new System.EventHandler(this.checkBoxPortFastBpduguard_CheckedChanged);
            // 
            // checkBoxPortFastDefault
            // 
            this.checkBoxPortFastDefault.AutoSize = true;
            this.checkBoxPortFastDefault.Location = new System.Drawing.Point(135, 94);
            this.checkBoxPortFastDefault.Name = "checkBoxPortFastDefault";
            this.checkBoxPortFastDefault.Size = new System.Drawing.Size(15, 14);
            this.checkBoxPortFastDefault.TabIndex = 5;
            this.checkBoxPortFastDefault.UseVisualStyleBackColor = true;
            this.checkBoxPortFastDefault.CheckedChanged += new System.EventHandler(this.checkBoxPortFastDefault_CheckedChanged);
            // 
            // labelPortFastBpdufilter
            // 
            this.labelPortFastBpdufilter.AutoSize = true;
            this.labelPortFastBpdufilter.Location = new System.Drawing.Point(10, 143);
            this.labelPortFastBpdufilter.Name = "labelPortFastBpdufilter";
            this.labelPortFastBpdufilter.Size = new System.Drawing.Size(94, 13);
            this.labelPortFastBpdufilter.TabIndex = 4;
            this.labelPortFastBpdufilter.Text = "Portfast bpdufilter";
            // 
            // labelPortFastBpduguard
            // 
            this.labelPortFastBpduguard.AutoSize = true;
            this.labelPortFastBpduguard.Location = new System.Drawing.Point(10, 120);
            this.labelPortFastBpduguard.Name = "labelPortFastBpduguard";
            this.labelPortFastBpduguard.Size = new System.Drawing.Size(98, 13);
            this.labelPortFastBpduguard.TabIndex = 3;
            this.labelPortFastBpduguard.Text = "Portfast bpduguard";
            // 
            // labelPortFastDefault
            // 
            this.labelPortFastDefault.AutoSize = true;
            this.labelPortFastDefault.Location = new System.Drawing.Point(10, 97);
            this.labelPortFastDefault.Name = "labelPortFastDefault";
            this.labelPortFastDefault.Size = new System.Drawing.Size(81, 13);
            this.labelPortFastDefault.TabIndex = 2;
            this.labelPortFastDefault.Text = "Portfast default";
            // 
            // comboBoxSTPMode
            // 
            this.comboBoxSTPMode.FormattingEnabled = true;
            this.comboBoxSTPMode.Location = new System.Drawing.Point(135, 64);
            this.comboBoxSTPMode.Name = "comboBoxSTPMode";
            this.comboBoxSTPMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSTPMode.TabIndex = 1;
            this.comboBoxSTPMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxSTPMode_SelectedIndexChanged);
            this.comboBoxSTPMode.MouseHover += new System.EventHandler(this.labelSTPMode_MouseHover);
            // 
            // labelSTPMode
            // 
            this.labelSTPMode.AutoSize = true;
            this.labelSTPMode.Location = new System.Drawing.Point(10, 67);
            this.labelSTPMode.Name = "labelSTPMode";
            this.labelSTPMode.Size = new System.Drawing.Size(52, 13);
            this.labelSTPMode.TabIndex = 0;
            this.labelSTPMode.Text = "STP Mode";
            this.labelSTPMode.MouseHover += new System.EventHandler(this.labelSTPMode_MouseHover);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.buttonRemoveVLAN);
            this.tabPage3.Controls.Add(this.checkBoxARPInspection);
            this.tabPage3.Controls.Add(this.labelARPInspect);
            this.tabPage3.Controls.Add(this.comboBoxSTPPriority);
            this.tabPage3.Controls.Add(this.labelSTPPriority);
            this.tabPage3.Controls.Add(this.checkBoxDHCPSnooping);
            this.tabPage3.Controls.Add(this.labelDHCPSnooping);
            this.tabPage3.Controls.Add(this.textBoxVLANName);
            this.tabPage3.Controls.Add(this.textBoxHelperAddress);
            this.tabPage3.Controls.Add(this.textBoxNetmask);
            this.tabPage3.Controls.Add(this.textBoxIPAddress);
            this.tabPage3.Controls.Add(this.labelVLANName);
            this.tabPage3.Controls.Add(this.groupBoxNewVLAN);
            this.tabPage3.Controls.Add(this.labelHelperAddress);
            this.tabPage3.Controls.Add(this.labelNetmask);
            this.tabPage3.Controls.Add(this.labelIPAddress);
            this.tabPage3.Controls.Add(this.comboBoxIPAddressMode);
            this.tabPage3.Controls.Add(this.labelIPAddressMode);
            this.tabPage3.Controls.Add(this.labelSelectVLAN);
            this.tabPage3.Controls.Add(this.comboBoxSelectVLAN);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(821, 432);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "VLAN";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // buttonRemoveVLAN
            // 
            this.buttonRemoveVLAN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRemoveVLAN.BackgroundImage")));
            this.buttonRemoveVLAN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRemoveVLAN.Enabled = false;
            this.buttonRemoveVLAN.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonRemoveVLAN.FlatAppearance.BorderSize = 0;
            this.buttonRemoveVLAN.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRemoveVLAN.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveVLAN.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonRemoveVLAN.Location = new System.Drawing.Point(334, 189);
            this.buttonRemoveVLAN.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRemoveVLAN.Name = "buttonRemoveVLAN";
            this.buttonRemoveVLAN.Size = new System.Drawing.Size(134, 19);
            this.buttonRemoveVLAN.TabIndex = 21;
            this.buttonRemoveVLAN.Text = "Remove VLAN";
            this.buttonRemoveVLAN.UseVisualStyleBackColor = true;
            this.buttonRemoveVLAN.Click += new System.EventHandler(this.buttonRemoveVLAN_Click);
            // 
            // checkBoxARPInspection
            // 
            this.checkBoxARPInspection.AutoSize = true;
            this.checkBoxARPInspection.Location = new System.Drawing.Point(453, 260);
            this.checkBoxARPInspection.Name = "checkBoxARPInspection";
            this.checkBoxARPInspection.Size = new System.Drawing.Size(15, 14);
            this.checkBoxARPInspection.TabIndex = 20;
            this.checkBoxARPInspection.UseVisualStyleBackColor = true;
            this.checkBoxARPInspection.CheckedChanged += new System.EventHandler(this.checkBoxARPInspection_CheckedChanged);
            this.checkBoxARPInspection.MouseHover += new System.EventHandler(this.labelARPInspect_MouseHover);
            // 
            // labelARPInspect
            // 
            this.labelARPInspect.AutoSize = true;
            this.labelARPInspect.Location = new System.Drawing.Point(332, 260);
            this.labelARPInspect.Name = "labelARPInspect";
            this.labelARPInspect.Size = new System.Drawing.Size(76, 13);
            this.labelARPInspect.TabIndex = 19;
            this.labelARPInspect.Text = "ARP Inspection";
            this.labelARPInspect.MouseHover += new System.EventHandler(this.labelARPInspect_MouseHover);
            // 
            // comboBoxSTPPriority
            // 
            this.comboBoxSTPPriority.FormattingEnabled = true;
            this.comboBoxSTPPriority.Location = new System.Drawing.Point(453, 284);
            this.comboBoxSTPPriority.Name = "comboBoxSTPPriority";
            this.comboBoxSTPPriority.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSTPPriority.TabIndex = 18;
            this.comboBoxSTPPriority.SelectedIndexChanged += new System.EventHandler(this.comboBoxSTPPriority_SelectedIndexChanged);
            this.comboBoxSTPPriority.MouseHover += new System.EventHandler(this.labelSTPPriority_MouseHover);
            // 
            // labelSTPPriority
            // 
            this.labelSTPPriority.AutoSize = true;
            this.labelSTPPriority.Location = new System.Drawing.Point(332, 288);
            this.labelSTPPriority.Name = "labelSTPPriority";
            this.labelSTPPriority.Size = new System.Drawing.Size(60, 13);
            this.labelSTPPriority.TabIndex = 17;
            this.labelSTPPriority.Text = "STP Priority";
            this.labelSTPPriority.MouseHover += new System.EventHandler(this.labelSTPPriority_MouseHover);
            // 
            // checkBoxDHCPSnooping
            // 
            this.checkBoxDHCPSnooping.AutoSize = true;
            this.checkBoxDHCPSnooping.Location = new System.Drawing.Point(453, 233);
            this.checkBoxDHCPSnooping.Name = "checkBoxDHCPSnooping";
            this.checkBoxDHCPSnooping.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDHCPSnooping.TabIndex = 16;
            this.checkBoxDHCPSnooping.UseVisualStyleBackColor = true;
            this.checkBoxDHCPSnooping.CheckedChanged += new System.EventHandler(this.checkBoxDHCPSnooping_CheckedChanged);
            this.checkBoxDHCPSnooping.MouseHover += new System.EventHandler(this.checkBoxDHCPSnooping_MouseHover);
            // 
            // labelDHCPSnooping
            // 
            this.labelDHCPSnooping.AutoSize = true;
            this.labelDHCPSnooping.Location = new System.Drawing.Point(332, 233);
            this.labelDHCPSnooping.Name = "labelDHCPSnooping";
            this.labelDHCPSnooping.Size = new System.Drawing.Size(78, 13);
            this.labelDHCPSnooping.TabIndex = 15;
            this.labelDHCPSnooping.Text = "DHCP Snooping";
            this.labelDHCPSnooping.MouseHover += new System.EventHandler(this.checkBoxDHCPSnooping_MouseHover);
            // 
            // textBoxVLANName
            // 
            this.textBoxVLANName.Location = new System.Drawing.Point(104, 230);
            this.textBoxVLANName.Name = "textBoxVLANName";
            this.textBoxVLANName.Size = new System.Drawing.Size(152, 21);
            this.textBoxVLANName.TabIndex = 14;
            // 
            // textBoxHelperAddress
            // 
            this.textBoxHelperAddress.Enabled = false;
            this.textBoxHelperAddress.Location = new System.Drawing.Point(104, 370);
            this.textBoxHelperAddress.Name = "textBoxHelperAddress";
            this.textBoxHelperAddress.Size = new System.Drawing.Size(152, 21);
            this.textBoxHelperAddress.TabIndex = 9;
            this.textBoxHelperAddress.MouseLeave += new System.EventHandler(this.textBoxHelperAddress_MouseLeave);
            this.textBoxHelperAddress.MouseHover += new System.EventHandler(this.textBoxHelperAddress_MouseHover);
            // 
            // textBoxNetmask
            // 
            this.textBoxNetmask.Location = new System.Drawing.Point(104, 328);
            this.textBoxNetmask.Name = "textBoxNetmask";
            this.textBoxNetmask.Size = new System.Drawing.Size(152, 21);
            this.textBoxNetmask.TabIndex = 7;
            this.textBoxNetmask.Leave += new System.EventHandler(this.textBoxNetmask_Leave);
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.Location = new System.Drawing.Point(104, 302);
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.Size = new System.Drawing.Size(152, 21);
            this.textBoxIPAddress.TabIndex = 5;
            this.textBoxIPAddress.Leave += new System.EventHandler(this.textBoxIPAddress_Leave);
            // 
            // labelVLANName
            // 
            this.labelVLANName.AutoSize = true;
            this.labelVLANName.Location = new System.Drawing.Point(13, 233);
            this.labelVLANName.Name = "labelVLANName";
            this.labelVLANName.Size = new System.Drawing.Size(35, 13);
            this.labelVLANName.TabIndex = 13;
            this.labelVLANName.Text = "Name";
            // 
            // groupBoxNewVLAN
            // 
            this.groupBoxNewVLAN.Controls.Add(this.buttonAddVLAN);
            this.groupBoxNewVLAN.Controls.Add(this.labelNewVLANName);
            this.groupBoxNewVLAN.Controls.Add(this.labelNewVLANID);
            this.groupBoxNewVLAN.Controls.Add(this.textBoxNewVLANID);
            this.groupBoxNewVLAN.Controls.Add(this.textBoxNewVLANName);
            this.groupBoxNewVLAN.Location = new System.Drawing.Point(16, 17);
            this.groupBoxNewVLAN.Name = "groupBoxNewVLAN";
            this.groupBoxNewVLAN.Size = new System.Drawing.Size(351, 146);
            this.groupBoxNewVLAN.TabIndex = 12;
            this.groupBoxNewVLAN.TabStop = false;
            this.groupBoxNewVLAN.Text = "New VLAN";
            // 
            // buttonAddVLAN
            // 
            this.buttonAddVLAN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddVLAN.BackgroundImage")));
            this.buttonAddVLAN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonAddVLAN.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonAddVLAN.FlatAppearance.BorderSize = 0;
            this.buttonAddVLAN.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddVLAN.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddVLAN.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonAddVLAN.Location = new System.Drawing.Point(19, 105);
            this.buttonAddVLAN.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddVLAN.Name = "buttonAddVLAN";
            this.buttonAddVLAN.Size = new System.Drawing.Size(90, 19);
            this.buttonAddVLAN.TabIndex = 12;
            this.buttonAddVLAN.Text = "Add VLAN";
            this.buttonAddVLAN.UseVisualStyleBackColor = true;
            this.buttonAddVLAN.Click += new System.EventHandler(this.buttonAddVLAN_Click);
            // 
            // labelNewVLANName
            // 
            this.labelNewVLANName.AutoSize = true;
            this.labelNewVLANName.Location = new System.Drawing.Point(16, 59);
            this.labelNewVLANName.Name = "labelNewVLANName";
            this.labelNewVLANName.Size = new System.Drawing.Size(35, 13);
            this.labelNewVLANName.TabIndex = 14;
            this.labelNewVLANName.Text = "Name";
            // 
            // labelNewVLANID
            // 
            this.labelNewVLANID.AutoSize = true;
            this.labelNewVLANID.Location = new System.Drawing.Point(16, 30);
            this.labelNewVLANID.Name = "labelNewVLANID";
            this.labelNewVLANID.Size = new System.Drawing.Size(17, 13);
            this.labelNewVLANID.TabIndex = 13;
            this.labelNewVLANID.Text = "ID";
            // 
            // textBoxNewVLANID
            // 
            this.textBoxNewVLANID.Location = new System.Drawing.Point(85, 27);
            this.textBoxNewVLANID.Name = "textBoxNewVLANID";
            this.textBoxNewVLANID.Size = new System.Drawing.Size(100, 21);
            this.textBoxNewVLANID.TabIndex = 10;
            // 
            // textBoxNewVLANName
            // 
            this.textBoxNewVLANName.Location = new System.Drawing.Point(85, 56);
            this.textBoxNewVLANName.Name = "textBoxNewVLANName";
            this.textBoxNewVLANName.Size = new System.Drawing.Size(100, 21);
            this.textBoxNewVLANName.TabIndex = 11;
            // 
            // labelHelperAddress
            // 
            this.labelHelperAddress.AutoSize = true;
            this.labelHelperAddress.Location = new System.Drawing.Point(13, 373);
            this.labelHelperAddress.Name = "labelHelperAddress";
            this.labelHelperAddress.Size = new System.Drawing.Size(79, 13);
            this.labelHelperAddress.TabIndex = 8;
            this.labelHelperAddress.Text = "Helper address";
            // 
            // labelNetmask
            // 
            this.labelNetmask.AutoSize = true;
            this.labelNetmask.Location = new System.Drawing.Point(13, 331);
            this.labelNetmask.Name = "labelNetmask";
            this.labelNetmask.Size = new System.Drawing.Size(49, 13);
            this.labelNetmask.TabIndex = 6;
            this.labelNetmask.Text = "Netmask";
            // 
            // labelIPAddress
            // 
            this.labelIPAddress.AutoSize = true;
            this.labelIPAddress.Location = new System.Drawing.Point(13, 305);
            this.labelIPAddress.Name = "labelIPAddress";
            this.labelIPAddress.Size = new System.Drawing.Size(56, 13);
            this.labelIPAddress.TabIndex = 4;
            this.labelIPAddress.Text = "IP address";
            // 
            // comboBoxIPAddressMode
            // 
            this.comboBoxIPAddressMode.FormattingEnabled = true;
            this.comboBoxIPAddressMode.Location = new System.Drawing.Point(104, 260);
            this.comboBoxIPAddressMode.Name = "comboBoxIPAddressMode";
            this.comboBoxIPAddressMode.Size = new System.Drawing.Size(152, 21);
            this.comboBoxIPAddressMode.TabIndex = 3;
            this.comboBoxIPAddressMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxIPAddressMode_SelectedIndexChanged);
            // 
            // labelIPAddressMode
            // 
            this.labelIPAddressMode.AutoSize = true;
            this.labelIPAddressMode.Location = new System.Drawing.Point(13, 263);
            this.labelIPAddressMode.Name = "labelIPAddressMode";
            this.labelIPAddressMode.Size = new System.Drawing.Size(85, 13);
            this.labelIPAddressMode.TabIndex = 2;
            this.labelIPAddressMode.Text = "IP address mode";
            // 
            // labelSelectVLAN
            // 
            this.labelSelectVLAN.AutoSize = true;
            this.labelSelectVLAN.Location = new System.Drawing.Point(13, 192);
            this.labelSelectVLAN.Name = "labelSelectVLAN";
            this.labelSelectVLAN.Size = new System.Drawing.Size(62, 13);
            this.labelSelectVLAN.TabIndex = 1;
            this.labelSelectVLAN.Text = "Select VLAN";
            // 
            // comboBoxSelectVLAN
            // 
            this.comboBoxSelectVLAN.FormattingEnabled = true;
            this.comboBoxSelectVLAN.Location = new System.Drawing.Point(104, 188);
            this.comboBoxSelectVLAN.Name = "comboBoxSelectVLAN";
            this.comboBoxSelectVLAN.Size = new System.Drawing.Size(152, 21);
            this.comboBoxSelectVLAN.TabIndex = 0;
            this.comboBoxSelectVLAN.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectVLAN_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.buttonIfGroup);
            this.tabPage2.Controls.Add(this.tableLayoutPanelInterfaces);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(821, 432);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Interfaces";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // buttonIfGroup
            // 
            this.buttonIfGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonIfGroup.BackgroundImage")));
            this.buttonIfGroup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonIfGroup.Enabled = false;
            this.buttonIfGroup.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonIfGroup.FlatAppearance.BorderSize = 0;
            this.buttonIfGroup.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonIfGroup.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonIfGroup.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonIfGroup.Location = new System.Drawing.Point(10, 8);
            this.buttonIfGroup.Margin = new System.Windows.Forms.Padding(0);
            this.buttonIfGroup.Name = "buttonIfGroup";
            this.buttonIfGroup.Size = new System.Drawing.Size(194, 19);
            this.buttonIfGroup.TabIndex = 15;
            this.buttonIfGroup.Text = "Create interface range";
            this.buttonIfGroup.UseVisualStyleBackColor = true;
            this.buttonIfGroup.Click += new System.EventHandler(this.buttonIfGroup_Click);
            // 
            // tableLayoutPanelInterfaces
            // 
            this.tableLayoutPanelInterfaces.AutoScroll = true;
            this.tableLayoutPanelInterfaces.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanelInterfaces.ColumnCount = 9;
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelInterfaces.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanelInterfaces.Location = new System.Drawing.Point(10, 37);
            this.tableLayoutPanelInterfaces.Name = "tableLayoutPanelInterfaces";
            this.tableLayoutPanelInterfaces.RowCount = 1;
            this.tableLayoutPanelInterfaces.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelInterfaces.Size = new System.Drawing.Size(765, 530);
            this.tableLayoutPanelInterfaces.TabIndex = 0;
            this.tableLayoutPanelInterfaces.Visible = false;
            // 
            // tabPageSwitchInfo
            // 
            this.tabPageSwitchInfo.Controls.Add(this.textBoxTotalWatt);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxWatt);
            this.tabPageSwitchInfo.Controls.Add(this.label9);
            this.tabPageSwitchInfo.Controls.Add(this.label10);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxConnType);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxSwitchIP);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxLastRefresh);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxSerial);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxModel);
            this.tabPageSwitchInfo.Controls.Add(this.textBoxVersion);
            this.tabPageSwitchInfo.Controls.Add(this.label16);
            this.tabPageSwitchInfo.Controls.Add(this.label15);
            this.tabPageSwitchInfo.Controls.Add(this.labelLastRefresh);
            this.tabPageSwitchInfo.Controls.Add(this.labelSerial);
            this.tabPageSwitchInfo.Controls.Add(this.labelModel);
            this.tabPageSwitchInfo.Controls.Add(this.labelVersion);
            this.tabPageSwitchInfo.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPageSwitchInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageSwitchInfo.Name = "tabPageSwitchInfo";
            this.tabPageSwitchInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSwitchInfo.Size = new System.Drawing.Size(821, 432);
            this.tabPageSwitchInfo.TabIndex = 0;
            this.tabPageSwitchInfo.Text = "Switch info";
            this.tabPageSwitchInfo.UseVisualStyleBackColor = true;
            // 
            // textBoxTotalWatt
            // 
            this.textBoxTotalWatt.Enabled = false;
            this.textBoxTotalWatt.Location = new System.Drawing.Point(83, 225);
            this.textBoxTotalWatt.Name = "textBoxTotalWatt";
            this.textBoxTotalWatt.Size = new System.Drawing.Size(196, 21);
            this.textBoxTotalWatt.TabIndex = 15;
            // 
            // textBoxWatt
            // 
            this.textBoxWatt.Enabled = false;
            this.textBoxWatt.Location = new System.Drawing.Point(83, 198);
            this.textBoxWatt.Name = "textBoxWatt";
            this.textBoxWatt.Size = new System.Drawing.Size(196, 21);
            this.textBoxWatt.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 228);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Total Watt";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 201);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(30, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Watt";
            // 
            // textBoxConnType
            // 
            this.textBoxConnType.Enabled = false;
            this.textBoxConnType.Location = new System.Drawing.Point(83, 171);
            this.textBoxConnType.Name = "textBoxConnType";
            this.textBoxConnType.Size = new System.Drawing.Size(196, 21);
            this.textBoxConnType.TabIndex = 11;
            // 
            // textBoxSwitchIP
            // 
            this.textBoxSwitchIP.Enabled = false;
            this.textBoxSwitchIP.Location = new System.Drawing.Point(83, 144);
            this.textBoxSwitchIP.Name = "textBoxSwitchIP";
            this.textBoxSwitchIP.Size = new System.Drawing.Size(196, 21);
            this.textBoxSwitchIP.TabIndex = 9;
            // 
            // textBoxLastRefresh
            // 
            this.textBoxLastRefresh.Enabled = false;
            this.textBoxLastRefresh.Location = new System.Drawing.Point(83, 18);
            this.textBoxLastRefresh.Name = "textBoxLastRefresh";
            this.textBoxLastRefresh.Size = new System.Drawing.Size(196, 21);
            this.textBoxLastRefresh.TabIndex = 7;
            // 
            // textBoxSerial
            // 
            this.textBoxSerial.Enabled = false;
            this.textBoxSerial.Location = new System.Drawing.Point(83, 117);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new System.Drawing.Size(196, 21);
            this.textBoxSerial.TabIndex = 5;
            // 
            // textBoxModel
            // 
            this.textBoxModel.Enabled = false;
            this.textBoxModel.Location = new System.Drawing.Point(83, 90);
            this.textBoxModel.Name = "textBoxModel";
            this.textBoxModel.Size = new System.Drawing.Size(196, 21);
            this.textBoxModel.TabIndex = 3;
            // 
            // textBoxVersion
            // 
            this.textBoxVersion.Enabled = false;
            this.textBoxVersion.Location = new System.Drawing.Point(83, 63);
            this.textBoxVersion.Name = "textBoxVersion";
            this.textBoxVersion.Size = new System.Drawing.Size(196, 21);
            this.textBoxVersion.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(20, 174);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(54, 13);
            this.label16.TabIndex = 10;
            this.label16.Text = "Conn type";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 147);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "IP";
            // 
            // labelLastRefresh
            // 
            this.labelLastRefresh.AutoSize = true;
            this.labelLastRefresh.Location = new System.Drawing.Point(20, 21);
            this.labelLastRefresh.Name = "labelLastRefresh";
            this.labelLastRefresh.Size = new System.Drawing.Size(63, 13);
            this.labelLastRefresh.TabIndex = 6;
            this.labelLastRefresh.Text = "Last refresh";
            // 
            // labelSerial
            // 
            this.labelSerial.AutoSize = true;
            this.labelSerial.Location = new System.Drawing.Point(20, 120);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new System.Drawing.Size(34, 13);
            this.labelSerial.TabIndex = 4;
            this.labelSerial.Text = "Serial";
            // 
            // labelModel
            // 
            this.labelModel.AutoSize = true;
            this.labelModel.Location = new System.Drawing.Point(20, 93);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(37, 13);
            this.labelModel.TabIndex = 2;
            this.labelModel.Text = "Model";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(20, 66);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(42, 13);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "Version";
            // 
            // tabPageSiteInfo
            // 
            this.tabPageSiteInfo.AutoScroll = true;
            this.tabPageSiteInfo.Controls.Add(this.buttonRefreshSelected);
            this.tabPageSiteInfo.Controls.Add(this.buttonCompareSwitch);
            this.tabPageSiteInfo.Controls.Add(this.label17);
            this.tabPageSiteInfo.Controls.Add(this.comboBoxSelectIOS);
            this.tabPageSiteInfo.Controls.Add(this.comboBoxSelectModel);
            this.tabPageSiteInfo.Controls.Add(this.TableLayoutPanelSiteInfo);
            this.tabPageSiteInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageSiteInfo.Name = "tabPageSiteInfo";
            this.tabPageSiteInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSiteInfo.Size = new System.Drawing.Size(821, 432);
            this.tabPageSiteInfo.TabIndex = 13;
            this.tabPageSiteInfo.Text = "Site info";
            this.tabPageSiteInfo.UseVisualStyleBackColor = true;
            // 
            // buttonRefreshSelected
            // 
            this.buttonRefreshSelected.Location = new System.Drawing.Point(192, 56);
            this.buttonRefreshSelected.Name = "buttonRefreshSelected";
            this.buttonRefreshSelected.Size = new System.Drawing.Size(121, 23);
            this.buttonRefreshSelected.TabIndex = 5;
            this.buttonRefreshSelected.Text = "Refresh selected";
            this.buttonRefreshSelected.UseVisualStyleBackColor = true;
            this.buttonRefreshSelected.Click += new System.EventHandler(this.buttonRefreshSelected_Click);
            // 
            // buttonCompareSwitch
            // 
            this.buttonCompareSwitch.Location = new System.Drawing.Point(16, 56);
            this.buttonCompareSwitch.Name = "buttonCompareSwitch";
            this.buttonCompareSwitch.Size = new System.Drawing.Size(149, 23);
            this.buttonCompareSwitch.TabIndex = 4;
            this.buttonCompareSwitch.Text = "Compare configuration";
            this.buttonCompareSwitch.UseVisualStyleBackColor = true;
            this.buttonCompareSwitch.Click += new System.EventHandler(this.button1_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Calibri", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(16, 40);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(195, 11);
            this.label17.TabIndex = 3;
            this.label17.Text = "* double click on switch name to load configuration";
            // 
            // comboBoxSelectIOS
            // 
            this.comboBoxSelectIOS.FormattingEnabled = true;
            this.comboBoxSelectIOS.Location = new System.Drawing.Point(192, 12);
            this.comboBoxSelectIOS.Name = "comboBoxSelectIOS";
            this.comboBoxSelectIOS.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSelectIOS.TabIndex = 2;
            this.comboBoxSelectIOS.Text = "-- select IOS --";
            this.comboBoxSelectIOS.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectIOS_SelectedIndexChanged);
            // 
            // comboBoxSelectModel
            // 
            this.comboBoxSelectModel.FormattingEnabled = true;
            this.comboBoxSelectModel.Location = new System.Drawing.Point(16, 12);
            this.comboBoxSelectModel.Name = "comboBoxSelectModel";
            this.comboBoxSelectModel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxSelectModel.TabIndex = 1;
            this.comboBoxSelectModel.Text = "-- select model --";
            this.comboBoxSelectModel.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectModel_SelectedIndexChanged);
            // 
            // TableLayoutPanelSiteInfo
            // 
            this.TableLayoutPanelSiteInfo.AutoSize = true;
            this.TableLayoutPanelSiteInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelSiteInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLayoutPanelSiteInfo.ColumnCount = 7;
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSiteInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelSiteInfo.Location = new System.Drawing.Point(19, 94);
            this.TableLayoutPanelSiteInfo.Name = "TableLayoutPanelSiteInfo";
            this.TableLayoutPanelSiteInfo.RowCount = 2;
            this.TableLayoutPanelSiteInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelSiteInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayoutPanelSiteInfo.Size = new System.Drawing.Size(33, 3);
            this.TableLayoutPanelSiteInfo.TabIndex = 0;
            // 
            // tabControlSwitch
            // 
            this.tabControlSwitch.Controls.Add(this.tabPageSiteInfo);
            this.tabControlSwitch.Controls.Add(this.tabPageSwitchInfo);
            this.tabControlSwitch.Controls.Add(this.tabPage2);
            this.tabControlSwitch.Controls.Add(this.tabPage3);
            this.tabControlSwitch.Controls.Add(this.tabPage9);
            this.tabControlSwitch.Controls.Add(this.tabPage6);
            this.tabControlSwitch.Controls.Add(this.tabPage7);
            this.tabControlSwitch.Controls.Add(this.tabPage10);
            this.tabControlSwitch.Controls.Add(this.tabPage5);
            this.tabControlSwitch.Controls.Add(this.tabPage8);
            this.tabControlSwitch.Controls.Add(this.tabPage11);
            this.tabControlSwitch.Controls.Add(this.tabPage1);
            this.tabControlSwitch.Controls.Add(this.tabPage4);
            this.tabControlSwitch.Location = new System.Drawing.Point(225, 37);
            this.tabControlSwitch.Name = "tabControlSwitch";
            this.tabControlSwitch.SelectedIndex = 0;
            this.tabControlSwitch.Size = new System.Drawing.Size(829, 458);
            this.tabControlSwitch.TabIndex = 5;
            // 
            // tabPage10
            // 
            this.tabPage10.AutoScroll = true;
            this.tabPage10.Controls.Add(this.buttonSetEWQuery);
            this.tabPage10.Controls.Add(this.groupBox3);
            this.tabPage10.Controls.Add(this.textBoxEnergyWiseSecret);
            this.tabPage10.Controls.Add(this.label8);
            this.tabPage10.Controls.Add(this.label7);
            this.tabPage10.Controls.Add(this.textBoxEnergyWiseDomain);
            this.tabPage10.Controls.Add(this.checkBoxEnableEnergyWise);
            this.tabPage10.Controls.Add(this.buttonRefreshEnergyWise);
            this.tabPage10.Controls.Add(this.TableLayoutPanelEnergyWise);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(821, 432);
            this.tabPage10.TabIndex = 15;
            this.tabPage10.Text = "EnergyWise";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // buttonSetEWQuery
            // 
            this.buttonSetEWQuery.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSetEWQuery.BackgroundImage")));
            this.buttonSetEWQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonSetEWQuery.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonSetEWQuery.FlatAppearance.BorderSize = 0;
            this.buttonSetEWQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonSetEWQuery.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetEWQuery.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonSetEWQuery.Location = new System.Drawing.Point(464, 94);
            this.buttonSetEWQuery.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSetEWQuery.Name = "buttonSetEWQuery";
            this.buttonSetEWQuery.Size = new System.Drawing.Size(129, 21);
            this.buttonSetEWQuery.TabIndex = 23;
            this.buttonSetEWQuery.Text = "Run query";
            this.buttonSetEWQuery.UseVisualStyleBackColor = true;
            this.buttonSetEWQuery.Click += new System.EventHandler(this.buttonSetEWQuery_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.comboBoxQObj);
            this.groupBox3.Controls.Add(this.comboBoxQLevel);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.comboBoxQType);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(11, 68);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(590, 62);
            this.groupBox3.TabIndex = 22;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Energywise query";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 29);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Set level";
            // 
            // comboBoxQObj
            // 
            this.comboBoxQObj.FormattingEnabled = true;
            this.comboBoxQObj.Location = new System.Drawing.Point(327, 26);
            this.comboBoxQObj.Name = "comboBoxQObj";
            this.comboBoxQObj.Size = new System.Drawing.Size(108, 21);
            this.comboBoxQObj.TabIndex = 21;
            // 
            // comboBoxQLevel
            // 
            this.comboBoxQLevel.FormattingEnabled = true;
            this.comboBoxQLevel.Location = new System.Drawing.Point(82, 26);
            this.comboBoxQLevel.Name = "comboBoxQLevel";
            this.comboBoxQLevel.Size = new System.Drawing.Size(65, 21);
            this.comboBoxQLevel.TabIndex = 17;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(298, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(15, 13);
            this.label13.TabIndex = 20;
            this.label13.Text = "is";
            // 
            // comboBoxQType
            // 
            this.comboBoxQType.FormattingEnabled = true;
            this.comboBoxQType.Location = new System.Drawing.Point(210, 26);
            this.comboBoxQType.Name = "comboBoxQType";
            this.comboBoxQType.Size = new System.Drawing.Size(73, 21);
            this.comboBoxQType.TabIndex = 18;
            this.comboBoxQType.SelectedIndexChanged += new System.EventHandler(this.comboBoxQType_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(158, 29);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 13);
            this.label12.TabIndex = 19;
            this.label12.Text = "where";
            // 
            // textBoxEnergyWiseSecret
            // 
            this.textBoxEnergyWiseSecret.Location = new System.Drawing.Point(350, 43);
            this.textBoxEnergyWiseSecret.Name = "textBoxEnergyWiseSecret";
            this.textBoxEnergyWiseSecret.Size = new System.Drawing.Size(100, 21);
            this.textBoxEnergyWiseSecret.TabIndex = 4;
            this.textBoxEnergyWiseSecret.Leave += new System.EventHandler(this.textBoxEnergyWiseSecret_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(259, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Shared secret";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 46);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "EnergyWise domain";
            // 
            // textBoxEnergyWiseDomain
            // 
            this.textBoxEnergyWiseDomain.Location = new System.Drawing.Point(134, 43);
            this.textBoxEnergyWiseDomain.Name = "textBoxEnergyWiseDomain";
            this.textBoxEnergyWiseDomain.Size = new System.Drawing.Size(100, 21);
            this.textBoxEnergyWiseDomain.TabIndex = 1;
            this.textBoxEnergyWiseDomain.Leave += new System.EventHandler(this.textBoxEnergyWiseDomain_Leave);
            // 
            // checkBoxEnableEnergyWise
            // 
            this.checkBoxEnableEnergyWise.AutoSize = true;
            this.checkBoxEnableEnergyWise.Location = new System.Drawing.Point(16, 16);
            this.checkBoxEnableEnergyWise.Name = "checkBoxEnableEnergyWise";
            this.checkBoxEnableEnergyWise.Size = new System.Drawing.Size(115, 17);
            this.checkBoxEnableEnergyWise.TabIndex = 0;
            this.checkBoxEnableEnergyWise.Text = "Enable EnergyWise";
            this.checkBoxEnableEnergyWise.UseVisualStyleBackColor = true;
            this.checkBoxEnableEnergyWise.CheckedChanged += new System.EventHandler(this.checkBoxEnableEnergyWise_CheckedChanged);
            // 
            // buttonRefreshEnergyWise
            // 
            this.buttonRefreshEnergyWise.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonRefreshEnergyWise.BackgroundImage")));
            this.buttonRefreshEnergyWise.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonRefreshEnergyWise.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonRefreshEnergyWise.FlatAppearance.BorderSize = 0;
            this.buttonRefreshEnergyWise.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRefreshEnergyWise.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRefreshEnergyWise.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonRefreshEnergyWise.Location = new System.Drawing.Point(617, 16);
            this.buttonRefreshEnergyWise.Margin = new System.Windows.Forms.Padding(0);
            this.buttonRefreshEnergyWise.Name = "buttonRefreshEnergyWise";
            this.buttonRefreshEnergyWise.Size = new System.Drawing.Size(183, 19);
            this.buttonRefreshEnergyWise.TabIndex = 14;
            this.buttonRefreshEnergyWise.Text = "Refresh EnergyWise ";
            this.buttonRefreshEnergyWise.UseVisualStyleBackColor = true;
            this.buttonRefreshEnergyWise.Click += new System.EventHandler(this.buttonRefreshEnergyWise_Click);
            // 
            // TableLayoutPanelEnergyWise
            // 
            this.TableLayoutPanelEnergyWise.AutoScroll = true;
            this.TableLayoutPanelEnergyWise.AutoSize = true;
            this.TableLayoutPanelEnergyWise.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TableLayoutPanelEnergyWise.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.TableLayoutPanelEnergyWise.ColumnCount = 4;
            this.TableLayoutPanelEnergyWise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelEnergyWise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelEnergyWise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelEnergyWise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.TableLayoutPanelEnergyWise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelEnergyWise.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableLayoutPanelEnergyWise.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableLayoutPanelEnergyWise.Location = new System.Drawing.Point(16, 147);
            this.TableLayoutPanelEnergyWise.Name = "TableLayoutPanelEnergyWise";
            this.TableLayoutPanelEnergyWise.RowCount = 1;
            this.TableLayoutPanelEnergyWise.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TableLayoutPanelEnergyWise.Size = new System.Drawing.Size(10, 4);
            this.TableLayoutPanelEnergyWise.TabIndex = 15;
            this.TableLayoutPanelEnergyWise.Visible = false;
            // 
            // backgroundWorkerEnergyWise
            // 
            this.backgroundWorkerEnergyWise.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerEnergyWise_DoWork);
            this.backgroundWorkerEnergyWise.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerEnergyWise_RunWorkerCompleted);
            // 
            // backgroundWorkerEWQuery
            // 
            this.backgroundWorkerEWQuery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerEWQuery_DoWork);
            this.backgroundWorkerEWQuery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerEWQuery_RunWorkerCompleted);
            // 
            // pictureBoxquickConnect
            // 
            this.pictureBoxquickConnect.Image = global::PRILEDOR.Properties.Resources.to;
            this.pictureBoxquickConnect.Location = new System.Drawing.Point(163, 4);
            this.pictureBoxquickConnect.Name = "pictureBoxquickConnect";
            this.pictureBoxquickConnect.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxquickConnect.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxquickConnect.TabIndex = 18;
            this.pictureBoxquickConnect.TabStop = false;
            this.pictureBoxquickConnect.Click += new System.EventHandler(this.pictureBoxquickConnect_Click);
            // 
            // pictureBoxSaveConfig
            // 
            this.pictureBoxSaveConfig.Image = global::PRILEDOR.Properties.Resources.save;
            this.pictureBoxSaveConfig.Location = new System.Drawing.Point(364, 506);
            this.pictureBoxSaveConfig.Name = "pictureBoxSaveConfig";
            this.pictureBoxSaveConfig.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxSaveConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxSaveConfig.TabIndex = 17;
            this.pictureBoxSaveConfig.TabStop = false;
            this.pictureBoxSaveConfig.Click += new System.EventHandler(this.pictureBoxSaveConfig_Click);
            this.pictureBoxSaveConfig.MouseHover += new System.EventHandler(this.pictureBoxSaveConfig_MouseHover);
            // 
            // pictureBoxRefreshConfig
            // 
            this.pictureBoxRefreshConfig.Image = global::PRILEDOR.Properties.Resources.reload;
            this.pictureBoxRefreshConfig.Location = new System.Drawing.Point(294, 506);
            this.pictureBoxRefreshConfig.Name = "pictureBoxRefreshConfig";
            this.pictureBoxRefreshConfig.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxRefreshConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRefreshConfig.TabIndex = 16;
            this.pictureBoxRefreshConfig.TabStop = false;
            this.pictureBoxRefreshConfig.Click += new System.EventHandler(this.pictureBoxRefreshConfig_Click);
            this.pictureBoxRefreshConfig.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
            this.pictureBoxRefreshConfig.MouseHover += new System.EventHandler(this.pictureBox3_MouseHover);
            // 
            // pictureBoxApplyConfig
            // 
            this.pictureBoxApplyConfig.Image = global::PRILEDOR.Properties.Resources.play_off;
            this.pictureBoxApplyConfig.Location = new System.Drawing.Point(225, 506);
            this.pictureBoxApplyConfig.Name = "pictureBoxApplyConfig";
            this.pictureBoxApplyConfig.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxApplyConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxApplyConfig.TabIndex = 15;
            this.pictureBoxApplyConfig.TabStop = false;
            this.pictureBoxApplyConfig.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBoxApplyConfig.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave_1);
            this.pictureBoxApplyConfig.MouseHover += new System.EventHandler(this.pictureBox2_MouseHover_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRILEDOR.Properties.Resources.settings02;
            this.pictureBox1.Location = new System.Drawing.Point(1002, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // buttonAddSwitch
            // 
            this.buttonAddSwitch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddSwitch.BackgroundImage")));
            this.buttonAddSwitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonAddSwitch.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonAddSwitch.FlatAppearance.BorderSize = 0;
            this.buttonAddSwitch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddSwitch.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddSwitch.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonAddSwitch.Location = new System.Drawing.Point(9, 510);
            this.buttonAddSwitch.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddSwitch.Name = "buttonAddSwitch";
            this.buttonAddSwitch.Size = new System.Drawing.Size(90, 19);
            this.buttonAddSwitch.TabIndex = 10;
            this.buttonAddSwitch.Text = "Switches";
            this.buttonAddSwitch.UseVisualStyleBackColor = true;
            this.buttonAddSwitch.Click += new System.EventHandler(this.buttonAddSwitch_Click);
            // 
            // buttonAddSite
            // 
            this.buttonAddSite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAddSite.BackgroundImage")));
            this.buttonAddSite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonAddSite.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonAddSite.FlatAppearance.BorderSize = 0;
            this.buttonAddSite.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAddSite.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddSite.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonAddSite.Location = new System.Drawing.Point(113, 510);
            this.buttonAddSite.Margin = new System.Windows.Forms.Padding(0);
            this.buttonAddSite.Name = "buttonAddSite";
            this.buttonAddSite.Size = new System.Drawing.Size(90, 19);
            this.buttonAddSite.TabIndex = 9;
            this.buttonAddSite.Text = "Sites";
            this.buttonAddSite.UseVisualStyleBackColor = true;
            this.buttonAddSite.Click += new System.EventHandler(this.buttonAddSite_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.BackgroundImage = global::PRILEDOR.Properties.Resources.button_grey;
            this.buttonApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonApply.Enabled = false;
            this.buttonApply.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonApply.FlatAppearance.BorderSize = 0;
            this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonApply.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonApply.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonApply.Location = new System.Drawing.Point(225, 510);
            this.buttonApply.Margin = new System.Windows.Forms.Padding(0);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(131, 27);
            this.buttonApply.TabIndex = 3;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Visible = false;
            this.buttonApply.EnabledChanged += new System.EventHandler(this.buttonApply_EnabledChanged);
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // backgroundWorkerRefreshSelected
            // 
            this.backgroundWorkerRefreshSelected.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRefreshSelected_DoWork);
            this.backgroundWorkerRefreshSelected.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRefreshSelected_RunWorkerCompleted);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1054, 550);
            this.Controls.Add(this.pictureBoxquickConnect);
            this.Controls.Add(this.pictureBoxSaveConfig);
            this.Controls.Add(this.pictureBoxRefreshConfig);
            this.Controls.Add(this.pictureBoxApplyConfig);
            this.Controls.Add(this.labelConnectedTo);
            this.Controls.Add(this.buttonQuickConnect);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelLoadstatus);
            this.Controls.Add(this.progressBarRefresh);
            this.Controls.Add(this.buttonAddSwitch);
            this.Controls.Add(this.buttonAddSite);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControlSwitch);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.deviceTree);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Main";
            this.Text = "PRILEDOR ver. 0.9";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMe)).EndInit();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.tabPage11.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.tabPage9.ResumeLayout(false);
            this.tabPage9.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBoxRadius.ResumeLayout(false);
            this.groupBoxRadius.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSTP.ResumeLayout(false);
            this.groupBoxSTP.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBoxNewVLAN.ResumeLayout(false);
            this.groupBoxNewVLAN.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPageSwitchInfo.ResumeLayout(false);
            this.tabPageSwitchInfo.PerformLayout();
            this.tabPageSiteInfo.ResumeLayout(false);
            this.tabPageSiteInfo.PerformLayout();
            this.tabControlSwitch.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage10.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxquickConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSaveConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRefreshConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplyConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
