namespace PRILEDOR
{
    partial class IfOptionForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IfOptionForm));
            this.labelAllowedVLANs = new System.Windows.Forms.Label();
            this.checkedListBoxAllowedVLAN = new System.Windows.Forms.CheckedListBox();
            this.labelTrustedIf = new System.Windows.Forms.Label();
            this.checkBoxTrustedIf = new System.Windows.Forms.CheckBox();
            this.labelChannelGroup = new System.Windows.Forms.Label();
            this.comboBoxChannelGroupId = new System.Windows.Forms.ComboBox();
            this.comboBoxChannelGroupMode = new System.Windows.Forms.ComboBox();
            this.labelSecureMAC = new System.Windows.Forms.Label();
            this.textBoxSecureMAC = new System.Windows.Forms.TextBox();
            this.comboBoxSecureMAC = new System.Windows.Forms.ComboBox();
            this.buttonGetCurrentMAC = new System.Windows.Forms.Button();
            this.backgroundWorkerLoadMAC = new System.ComponentModel.BackgroundWorker();
            this.checkBoxNoLinkTrap = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox8021x = new System.Windows.Forms.GroupBox();
            this.comboBoxguestVLAN = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxAuthOrder = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxHostMode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBoxMAB = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBox8021x = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxDisablePOE = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxTimeRange3 = new System.Windows.Forms.ComboBox();
            this.comboBoxEnergyWiseLevel3 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxTimeRange2 = new System.Windows.Forms.ComboBox();
            this.comboBoxEnergyWiseLevel2 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxTimeRange1 = new System.Windows.Forms.ComboBox();
            this.checkBoxDisableEnergyWise = new System.Windows.Forms.CheckBox();
            this.comboBoxEnergyWiseLevel = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxEnergyWiseName = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxEnergyWiseKey = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonDeleteRange = new System.Windows.Forms.Button();
            this.buttonUpdateIf = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBoxSourceSession = new System.Windows.Forms.ComboBox();
            this.comboBoxDestSession = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox8021x.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAllowedVLANs
            // 
            this.labelAllowedVLANs.AutoSize = true;
            this.labelAllowedVLANs.Location = new System.Drawing.Point(12, 12);
            this.labelAllowedVLANs.Name = "labelAllowedVLANs";
            this.labelAllowedVLANs.Size = new System.Drawing.Size(76, 13);
            this.labelAllowedVLANs.TabIndex = 1;
            this.labelAllowedVLANs.Text = "Allowed VLANs";
            this.labelAllowedVLANs.MouseHover += new System.EventHandler(this.labelAllowedVLANs_MouseHover);
            // 
            // checkedListBoxAllowedVLAN
            // 
            this.checkedListBoxAllowedVLAN.FormattingEnabled = true;
            this.checkedListBoxAllowedVLAN.Location = new System.Drawing.Point(105, 12);
            this.checkedListBoxAllowedVLAN.Name = "checkedListBoxAllowedVLAN";
            this.checkedListBoxAllowedVLAN.Size = new System.Drawing.Size(120, 68);
            this.checkedListBoxAllowedVLAN.TabIndex = 38;
            this.checkedListBoxAllowedVLAN.MouseHover += new System.EventHandler(this.labelAllowedVLANs_MouseHover);
            // 
            // labelTrustedIf
            // 
            this.labelTrustedIf.AutoSize = true;
            this.labelTrustedIf.Location = new System.Drawing.Point(12, 93);
            this.labelTrustedIf.Name = "labelTrustedIf";
            this.labelTrustedIf.Size = new System.Drawing.Size(87, 13);
            this.labelTrustedIf.TabIndex = 39;
            this.labelTrustedIf.Text = "Trusted interface";
            this.labelTrustedIf.MouseHover += new System.EventHandler(this.labelTrustedIf_MouseHover);
            // 
            // checkBoxTrustedIf
            // 
            this.checkBoxTrustedIf.AutoSize = true;
            this.checkBoxTrustedIf.Location = new System.Drawing.Point(106, 91);
            this.checkBoxTrustedIf.Name = "checkBoxTrustedIf";
            this.checkBoxTrustedIf.Size = new System.Drawing.Size(15, 14);
            this.checkBoxTrustedIf.TabIndex = 40;
            this.checkBoxTrustedIf.UseVisualStyleBackColor = true;
            this.checkBoxTrustedIf.MouseHover += new System.EventHandler(this.labelTrustedIf_MouseHover);
            // 
            // labelChannelGroup
            // 
            this.labelChannelGroup.AutoSize = true;
            this.labelChannelGroup.Location = new System.Drawing.Point(12, 120);
            this.labelChannelGroup.Name = "labelChannelGroup";
            this.labelChannelGroup.Size = new System.Drawing.Size(75, 13);
            this.labelChannelGroup.TabIndex = 41;
            this.labelChannelGroup.Text = "Channel group";
            // 
            // comboBoxChannelGroupId
            // 
            this.comboBoxChannelGroupId.FormattingEnabled = true;
            this.comboBoxChannelGroupId.Location = new System.Drawing.Point(106, 117);
            this.comboBoxChannelGroupId.Name = "comboBoxChannelGroupId";
            this.comboBoxChannelGroupId.Size = new System.Drawing.Size(58, 21);
            this.comboBoxChannelGroupId.TabIndex = 42;
            // 
            // comboBoxChannelGroupMode
            // 
            this.comboBoxChannelGroupMode.FormattingEnabled = true;
            this.comboBoxChannelGroupMode.Location = new System.Drawing.Point(181, 117);
            this.comboBoxChannelGroupMode.Name = "comboBoxChannelGroupMode";
            this.comboBoxChannelGroupMode.Size = new System.Drawing.Size(121, 21);
            this.comboBoxChannelGroupMode.TabIndex = 43;
            // 
            // labelSecureMAC
            // 
            this.labelSecureMAC.AutoSize = true;
            this.labelSecureMAC.Location = new System.Drawing.Point(12, 151);
            this.labelSecureMAC.Name = "labelSecureMAC";
            this.labelSecureMAC.Size = new System.Drawing.Size(62, 13);
            this.labelSecureMAC.TabIndex = 44;
            this.labelSecureMAC.Text = "Secure MAC";
            this.labelSecureMAC.MouseHover += new System.EventHandler(this.labelSecureMAC_MouseHover);
            // 
            // textBoxSecureMAC
            // 
            this.textBoxSecureMAC.Location = new System.Drawing.Point(106, 147);
            this.textBoxSecureMAC.Name = "textBoxSecureMAC";
            this.textBoxSecureMAC.Size = new System.Drawing.Size(89, 21);
            this.textBoxSecureMAC.TabIndex = 45;
            this.textBoxSecureMAC.MouseHover += new System.EventHandler(this.labelSecureMAC_MouseHover);
            // 
            // comboBoxSecureMAC
            // 
            this.comboBoxSecureMAC.FormattingEnabled = true;
            this.comboBoxSecureMAC.Location = new System.Drawing.Point(201, 147);
            this.comboBoxSecureMAC.Name = "comboBoxSecureMAC";
            this.comboBoxSecureMAC.Size = new System.Drawing.Size(101, 21);
            this.comboBoxSecureMAC.TabIndex = 46;
            this.comboBoxSecureMAC.SelectedIndexChanged += new System.EventHandler(this.comboBoxSecureMAC_SelectedIndexChanged);
            this.comboBoxSecureMAC.MouseHover += new System.EventHandler(this.labelSecureMAC_MouseHover);
            // 
            // buttonGetCurrentMAC
            // 
            this.buttonGetCurrentMAC.Location = new System.Drawing.Point(308, 147);
            this.buttonGetCurrentMAC.Name = "buttonGetCurrentMAC";
            this.buttonGetCurrentMAC.Size = new System.Drawing.Size(107, 23);
            this.buttonGetCurrentMAC.TabIndex = 47;
            this.buttonGetCurrentMAC.Text = "Load current MAC";
            this.buttonGetCurrentMAC.UseVisualStyleBackColor = true;
            this.buttonGetCurrentMAC.Click += new System.EventHandler(this.buttonGetCurrentMAC_Click);
            this.buttonGetCurrentMAC.MouseHover += new System.EventHandler(this.labelSecureMAC_MouseHover);
            // 
            // backgroundWorkerLoadMAC
            // 
            this.backgroundWorkerLoadMAC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerLoadMAC_DoWork);
            this.backgroundWorkerLoadMAC.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerLoadMAC_RunWorkerCompleted);
            // 
            // checkBoxNoLinkTrap
            // 
            this.checkBoxNoLinkTrap.AutoSize = true;
            this.checkBoxNoLinkTrap.Location = new System.Drawing.Point(106, 179);
            this.checkBoxNoLinkTrap.Name = "checkBoxNoLinkTrap";
            this.checkBoxNoLinkTrap.Size = new System.Drawing.Size(15, 14);
            this.checkBoxNoLinkTrap.TabIndex = 49;
            this.checkBoxNoLinkTrap.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 181);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 48;
            this.label1.Text = "No Link Trap";
            // 
            // groupBox8021x
            // 
            this.groupBox8021x.Controls.Add(this.comboBoxguestVLAN);
            this.groupBox8021x.Controls.Add(this.label6);
            this.groupBox8021x.Controls.Add(this.comboBoxAuthOrder);
            this.groupBox8021x.Controls.Add(this.label5);
            this.groupBox8021x.Controls.Add(this.comboBoxHostMode);
            this.groupBox8021x.Controls.Add(this.label4);
            this.groupBox8021x.Controls.Add(this.checkBoxMAB);
            this.groupBox8021x.Controls.Add(this.label3);
            this.groupBox8021x.Controls.Add(this.checkBox8021x);
            this.groupBox8021x.Controls.Add(this.label2);
            this.groupBox8021x.Location = new System.Drawing.Point(9, 303);
            this.groupBox8021x.Name = "groupBox8021x";
            this.groupBox8021x.Size = new System.Drawing.Size(256, 147);
            this.groupBox8021x.TabIndex = 50;
            this.groupBox8021x.TabStop = false;
            this.groupBox8021x.Text = "802.1X";
            // 
            // comboBoxguestVLAN
            // 
            this.comboBoxguestVLAN.FormattingEnabled = true;
            this.comboBoxguestVLAN.Location = new System.Drawing.Point(104, 121);
            this.comboBoxguestVLAN.Name = "comboBoxguestVLAN";
            this.comboBoxguestVLAN.Size = new System.Drawing.Size(138, 21);
            this.comboBoxguestVLAN.TabIndex = 51;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 126);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 58;
            this.label6.Text = "Guest VLAN";
            // 
            // comboBoxAuthOrder
            // 
            this.comboBoxAuthOrder.FormattingEnabled = true;
            this.comboBoxAuthOrder.Location = new System.Drawing.Point(104, 72);
            this.comboBoxAuthOrder.Name = "comboBoxAuthOrder";
            this.comboBoxAuthOrder.Size = new System.Drawing.Size(138, 21);
            this.comboBoxAuthOrder.TabIndex = 56;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 57;
            this.label5.Text = "Auth order";
            // 
            // comboBoxHostMode
            // 
            this.comboBoxHostMode.FormattingEnabled = true;
            this.comboBoxHostMode.Location = new System.Drawing.Point(104, 47);
            this.comboBoxHostMode.Name = "comboBoxHostMode";
            this.comboBoxHostMode.Size = new System.Drawing.Size(138, 21);
            this.comboBoxHostMode.TabIndex = 51;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Host mode";
            // 
            // checkBoxMAB
            // 
            this.checkBoxMAB.AutoSize = true;
            this.checkBoxMAB.Location = new System.Drawing.Point(104, 99);
            this.checkBoxMAB.Name = "checkBoxMAB";
            this.checkBoxMAB.Size = new System.Drawing.Size(15, 14);
            this.checkBoxMAB.TabIndex = 54;
            this.checkBoxMAB.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 53;
            this.label3.Text = "MAB";
            // 
            // checkBox8021x
            // 
            this.checkBox8021x.AutoSize = true;
            this.checkBox8021x.Location = new System.Drawing.Point(104, 21);
            this.checkBox8021x.Name = "checkBox8021x";
            this.checkBox8021x.Size = new System.Drawing.Size(15, 14);
            this.checkBox8021x.TabIndex = 52;
            this.checkBox8021x.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 51;
            this.label2.Text = "802.1X enabled";
            // 
            // checkBoxDisablePOE
            // 
            this.checkBoxDisablePOE.AutoSize = true;
            this.checkBoxDisablePOE.Location = new System.Drawing.Point(106, 201);
            this.checkBoxDisablePOE.Name = "checkBoxDisablePOE";
            this.checkBoxDisablePOE.Size = new System.Drawing.Size(15, 14);
            this.checkBoxDisablePOE.TabIndex = 53;
            this.checkBoxDisablePOE.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 203);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 13);
            this.label7.TabIndex = 52;
            this.label7.Text = "Disable POE";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pictureBox3);
            this.groupBox1.Controls.Add(this.pictureBox2);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.comboBoxTimeRange3);
            this.groupBox1.Controls.Add(this.comboBoxEnergyWiseLevel3);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.comboBoxTimeRange2);
            this.groupBox1.Controls.Add(this.comboBoxEnergyWiseLevel2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.comboBoxTimeRange1);
            this.groupBox1.Controls.Add(this.checkBoxDisableEnergyWise);
            this.groupBox1.Controls.Add(this.comboBoxEnergyWiseLevel);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.textBoxEnergyWiseName);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxEnergyWiseKey);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Location = new System.Drawing.Point(272, 221);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 229);
            this.groupBox1.TabIndex = 54;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "EnergyWise";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::PRILEDOR.Properties.Resources.plus;
            this.pictureBox3.Location = new System.Drawing.Point(256, 188);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(19, 17);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 72;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox3_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::PRILEDOR.Properties.Resources.plus;
            this.pictureBox2.Location = new System.Drawing.Point(256, 162);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(19, 17);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 71;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PRILEDOR.Properties.Resources.plus;
            this.pictureBox1.Location = new System.Drawing.Point(256, 135);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(19, 17);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 70;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(96, 190);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 13);
            this.label13.TabIndex = 69;
            this.label13.Text = "at";
            // 
            // comboBoxTimeRange3
            // 
            this.comboBoxTimeRange3.FormattingEnabled = true;
            this.comboBoxTimeRange3.Location = new System.Drawing.Point(121, 187);
            this.comboBoxTimeRange3.Name = "comboBoxTimeRange3";
            this.comboBoxTimeRange3.Size = new System.Drawing.Size(126, 21);
            this.comboBoxTimeRange3.TabIndex = 68;
            // 
            // comboBoxEnergyWiseLevel3
            // 
            this.comboBoxEnergyWiseLevel3.FormattingEnabled = true;
            this.comboBoxEnergyWiseLevel3.Location = new System.Drawing.Point(9, 187);
            this.comboBoxEnergyWiseLevel3.Name = "comboBoxEnergyWiseLevel3";
            this.comboBoxEnergyWiseLevel3.Size = new System.Drawing.Size(79, 21);
            this.comboBoxEnergyWiseLevel3.TabIndex = 67;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(96, 163);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 13);
            this.label12.TabIndex = 66;
            this.label12.Text = "at";
            // 
            // comboBoxTimeRange2
            // 
            this.comboBoxTimeRange2.FormattingEnabled = true;
            this.comboBoxTimeRange2.Location = new System.Drawing.Point(121, 160);
            this.comboBoxTimeRange2.Name = "comboBoxTimeRange2";
            this.comboBoxTimeRange2.Size = new System.Drawing.Size(126, 21);
            this.comboBoxTimeRange2.TabIndex = 65;
            // 
            // comboBoxEnergyWiseLevel2
            // 
            this.comboBoxEnergyWiseLevel2.FormattingEnabled = true;
            this.comboBoxEnergyWiseLevel2.Location = new System.Drawing.Point(9, 160);
            this.comboBoxEnergyWiseLevel2.Name = "comboBoxEnergyWiseLevel2";
            this.comboBoxEnergyWiseLevel2.Size = new System.Drawing.Size(79, 21);
            this.comboBoxEnergyWiseLevel2.TabIndex = 64;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(96, 136);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 13);
            this.label11.TabIndex = 63;
            this.label11.Text = "at";
            // 
            // comboBoxTimeRange1
            // 
            this.comboBoxTimeRange1.FormattingEnabled = true;
            this.comboBoxTimeRange1.Location = new System.Drawing.Point(121, 133);
            this.comboBoxTimeRange1.Name = "comboBoxTimeRange1";
            this.comboBoxTimeRange1.Size = new System.Drawing.Size(126, 21);
            this.comboBoxTimeRange1.TabIndex = 62;
            // 
            // checkBoxDisableEnergyWise
            // 
            this.checkBoxDisableEnergyWise.AutoSize = true;
            this.checkBoxDisableEnergyWise.Location = new System.Drawing.Point(9, 22);
            this.checkBoxDisableEnergyWise.Name = "checkBoxDisableEnergyWise";
            this.checkBoxDisableEnergyWise.Size = new System.Drawing.Size(119, 17);
            this.checkBoxDisableEnergyWise.TabIndex = 61;
            this.checkBoxDisableEnergyWise.Text = "Disable EnergyWise";
            this.checkBoxDisableEnergyWise.UseVisualStyleBackColor = true;
            // 
            // comboBoxEnergyWiseLevel
            // 
            this.comboBoxEnergyWiseLevel.FormattingEnabled = true;
            this.comboBoxEnergyWiseLevel.Location = new System.Drawing.Point(9, 133);
            this.comboBoxEnergyWiseLevel.Name = "comboBoxEnergyWiseLevel";
            this.comboBoxEnergyWiseLevel.Size = new System.Drawing.Size(79, 21);
            this.comboBoxEnergyWiseLevel.TabIndex = 60;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(6, 112);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 13);
            this.label10.TabIndex = 59;
            this.label10.Text = "Levels";
            // 
            // textBoxEnergyWiseName
            // 
            this.textBoxEnergyWiseName.Location = new System.Drawing.Point(61, 74);
            this.textBoxEnergyWiseName.Name = "textBoxEnergyWiseName";
            this.textBoxEnergyWiseName.Size = new System.Drawing.Size(104, 21);
            this.textBoxEnergyWiseName.TabIndex = 58;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 78);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 57;
            this.label9.Text = "Name";
            // 
            // textBoxEnergyWiseKey
            // 
            this.textBoxEnergyWiseKey.Location = new System.Drawing.Point(61, 47);
            this.textBoxEnergyWiseKey.Name = "textBoxEnergyWiseKey";
            this.textBoxEnergyWiseKey.Size = new System.Drawing.Size(104, 21);
            this.textBoxEnergyWiseKey.TabIndex = 56;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 13);
            this.label8.TabIndex = 55;
            this.label8.Text = "Keywords";
            // 
            // buttonDeleteRange
            // 
            this.buttonDeleteRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonDeleteRange.BackgroundImage")));
            this.buttonDeleteRange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonDeleteRange.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonDeleteRange.FlatAppearance.BorderSize = 0;
            this.buttonDeleteRange.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDeleteRange.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteRange.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonDeleteRange.Location = new System.Drawing.Point(159, 458);
            this.buttonDeleteRange.Margin = new System.Windows.Forms.Padding(0);
            this.buttonDeleteRange.Name = "buttonDeleteRange";
            this.buttonDeleteRange.Size = new System.Drawing.Size(107, 19);
            this.buttonDeleteRange.TabIndex = 51;
            this.buttonDeleteRange.Text = "Delete this range";
            this.buttonDeleteRange.UseVisualStyleBackColor = true;
            this.buttonDeleteRange.Visible = false;
            this.buttonDeleteRange.Click += new System.EventHandler(this.buttonDeleteRange_Click);
            // 
            // buttonUpdateIf
            // 
            this.buttonUpdateIf.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonUpdateIf.BackgroundImage")));
            this.buttonUpdateIf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttonUpdateIf.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.buttonUpdateIf.FlatAppearance.BorderSize = 0;
            this.buttonUpdateIf.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonUpdateIf.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonUpdateIf.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.buttonUpdateIf.Location = new System.Drawing.Point(11, 458);
            this.buttonUpdateIf.Margin = new System.Windows.Forms.Padding(0);
            this.buttonUpdateIf.Name = "buttonUpdateIf";
            this.buttonUpdateIf.Size = new System.Drawing.Size(90, 19);
            this.buttonUpdateIf.TabIndex = 37;
            this.buttonUpdateIf.Text = "Update";
            this.buttonUpdateIf.UseVisualStyleBackColor = true;
            this.buttonUpdateIf.Click += new System.EventHandler(this.buttonUpdateIf_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(117, 13);
            this.label14.TabIndex = 55;
            this.label14.Text = "Monitor source session";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 51);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(138, 13);
            this.label15.TabIndex = 56;
            this.label15.Text = "Monitor destination session";
            // 
            // comboBoxSourceSession
            // 
            this.comboBoxSourceSession.FormattingEnabled = true;
            this.comboBoxSourceSession.Location = new System.Drawing.Point(169, 22);
            this.comboBoxSourceSession.Name = "comboBoxSourceSession";
            this.comboBoxSourceSession.Size = new System.Drawing.Size(65, 21);
            this.comboBoxSourceSession.TabIndex = 57;
            // 
            // comboBoxDestSession
            // 
            this.comboBoxDestSession.FormattingEnabled = true;
            this.comboBoxDestSession.Location = new System.Drawing.Point(169, 48);
            this.comboBoxDestSession.Name = "comboBoxDestSession";
            this.comboBoxDestSession.Size = new System.Drawing.Size(65, 21);
            this.comboBoxDestSession.TabIndex = 58;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.comboBoxDestSession);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.comboBoxSourceSession);
            this.groupBox2.Location = new System.Drawing.Point(9, 221);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(256, 76);
            this.groupBox2.TabIndex = 59;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SPAN - MONITOR";
            // 
            // IfOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 483);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.checkBoxDisablePOE);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.buttonDeleteRange);
            this.Controls.Add(this.groupBox8021x);
            this.Controls.Add(this.checkBoxNoLinkTrap);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonGetCurrentMAC);
            this.Controls.Add(this.comboBoxSecureMAC);
            this.Controls.Add(this.textBoxSecureMAC);
            this.Controls.Add(this.labelSecureMAC);
            this.Controls.Add(this.comboBoxChannelGroupMode);
            this.Controls.Add(this.comboBoxChannelGroupId);
            this.Controls.Add(this.labelChannelGroup);
            this.Controls.Add(this.checkBoxTrustedIf);
            this.Controls.Add(this.labelTrustedIf);
            this.Controls.Add(this.checkedListBoxAllowedVLAN);
            this.Controls.Add(this.buttonUpdateIf);
            this.Controls.Add(this.labelAllowedVLANs);
            this.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "IfOptionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Interface options";
            this.Load += new System.EventHandler(this.IfOptionForm_Load);
            this.groupBox8021x.ResumeLayout(false);
            this.groupBox8021x.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelAllowedVLANs;
        private System.Windows.Forms.Button buttonUpdateIf;
        private System.Windows.Forms.CheckedListBox checkedListBoxAllowedVLAN;
        private System.Windows.Forms.Label labelTrustedIf;
        private System.Windows.Forms.CheckBox checkBoxTrustedIf;
        private System.Windows.Forms.Label labelChannelGroup;
        private System.Windows.Forms.ComboBox comboBoxChannelGroupId;
        private System.Windows.Forms.ComboBox comboBoxChannelGroupMode;
        private System.Windows.Forms.Label labelSecureMAC;
        private System.Windows.Forms.TextBox textBoxSecureMAC;
        private System.Windows.Forms.ComboBox comboBoxSecureMAC;
        private System.Windows.Forms.Button buttonGetCurrentMAC;
        private System.ComponentModel.BackgroundWorker backgroundWorkerLoadMAC;
        private System.Windows.Forms.CheckBox checkBoxNoLinkTrap;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox8021x;
        private System.Windows.Forms.ComboBox comboBoxAuthOrder;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxHostMode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBoxMAB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox8021x;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxguestVLAN;
        private System.Windows.Forms.Button buttonDeleteRange;
        private System.Windows.Forms.CheckBox checkBoxDisablePOE;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxEnergyWiseLevel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxEnergyWiseName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBoxEnergyWiseKey;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBoxDisableEnergyWise;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxTimeRange3;
        private System.Windows.Forms.ComboBox comboBoxEnergyWiseLevel3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxTimeRange2;
        private System.Windows.Forms.ComboBox comboBoxEnergyWiseLevel2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxTimeRange1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBoxSourceSession;
        private System.Windows.Forms.ComboBox comboBoxDestSession;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
