namespace PRILEDOR
{
    partial class SwitchForm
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
            this.labelSite = new System.Windows.Forms.Label();
            this.comboBoxSite = new System.Windows.Forms.ComboBox();
            this.listBoxSwitches = new System.Windows.Forms.ListBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelIP = new System.Windows.Forms.Label();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.labelUsername = new System.Windows.Forms.Label();
            this.textBoxUsername = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelEnablePassword = new System.Windows.Forms.Label();
            this.textBoxEnablePassword = new System.Windows.Forms.TextBox();
            this.labelConnType = new System.Windows.Forms.Label();
            this.comboBoxConnType = new System.Windows.Forms.ComboBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // site and its switches
            // 
            this.labelSite.Location = new System.Drawing.Point(12, 15);
            this.labelSite.Size = new System.Drawing.Size(40, 20);
            this.labelSite.Text = "Site";
            this.comboBoxSite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSite.Location = new System.Drawing.Point(55, 12);
            this.comboBoxSite.Name = "comboBoxSite";
            this.comboBoxSite.Size = new System.Drawing.Size(137, 21);
            this.comboBoxSite.SelectedIndexChanged += new System.EventHandler(this.comboBoxSite_SelectedIndexChanged);
            this.listBoxSwitches.Location = new System.Drawing.Point(12, 42);
            this.listBoxSwitches.Name = "listBoxSwitches";
            this.listBoxSwitches.Size = new System.Drawing.Size(180, 210);
            this.listBoxSwitches.SelectedIndexChanged += new System.EventHandler(this.listBoxSwitches_SelectedIndexChanged);
            // 
            // labels
            // 
            this.labelName.Location = new System.Drawing.Point(205, 15);
            this.labelName.Size = new System.Drawing.Size(95, 20);
            this.labelName.Text = "Name";
            this.labelIP.Location = new System.Drawing.Point(205, 45);
            this.labelIP.Size = new System.Drawing.Size(95, 20);
            this.labelIP.Text = "IP";
            this.labelUsername.Location = new System.Drawing.Point(205, 75);
            this.labelUsername.Size = new System.Drawing.Size(95, 20);
            this.labelUsername.Text = "Username";
            this.labelPassword.Location = new System.Drawing.Point(205, 105);
            this.labelPassword.Size = new System.Drawing.Size(95, 20);
            this.labelPassword.Text = "Password";
            this.labelEnablePassword.Location = new System.Drawing.Point(205, 135);
            this.labelEnablePassword.Size = new System.Drawing.Size(95, 20);
            this.labelEnablePassword.Text = "Enable password";
            this.labelConnType.Location = new System.Drawing.Point(205, 165);
            this.labelConnType.Size = new System.Drawing.Size(95, 20);
            this.labelConnType.Text = "Connection";
            // 
            // fields
            // 
            this.textBoxName.Location = new System.Drawing.Point(305, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(150, 21);
            this.textBoxIP.Location = new System.Drawing.Point(305, 42);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(150, 21);
            this.textBoxUsername.Location = new System.Drawing.Point(305, 72);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassword.Location = new System.Drawing.Point(305, 102);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxEnablePassword.Location = new System.Drawing.Point(305, 132);
            this.textBoxEnablePassword.Name = "textBoxEnablePassword";
            this.textBoxEnablePassword.Size = new System.Drawing.Size(150, 21);
            this.textBoxEnablePassword.UseSystemPasswordChar = true;
            this.comboBoxConnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnType.Location = new System.Drawing.Point(305, 162);
            this.comboBoxConnType.Name = "comboBoxConnType";
            this.comboBoxConnType.Size = new System.Drawing.Size(150, 21);
            // 
            // buttons
            // 
            this.buttonAdd.Location = new System.Drawing.Point(305, 195);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(150, 25);
            this.buttonAdd.Text = "Add switch";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonUpdate.Location = new System.Drawing.Point(305, 226);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(150, 25);
            this.buttonUpdate.Text = "Update selected switch";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            this.buttonDelete.Location = new System.Drawing.Point(305, 257);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(150, 25);
            this.buttonDelete.Text = "Delete selected switch";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // SwitchForm
            // 
            this.ClientSize = new System.Drawing.Size(468, 294);
            this.Controls.Add(this.labelSite);
            this.Controls.Add(this.comboBoxSite);
            this.Controls.Add(this.listBoxSwitches);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelIP);
            this.Controls.Add(this.textBoxIP);
            this.Controls.Add(this.labelUsername);
            this.Controls.Add(this.textBoxUsername);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.labelEnablePassword);
            this.Controls.Add(this.textBoxEnablePassword);
            this.Controls.Add(this.labelConnType);
            this.Controls.Add(this.comboBoxConnType);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonUpdate);
            this.Controls.Add(this.buttonDelete);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SwitchForm";
            this.Text = "Switches";
            this.Load += new System.EventHandler(this.SwitchForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelSite;
        private System.Windows.Forms.ComboBox comboBoxSite;
        private System.Windows.Forms.ListBox listBoxSwitches;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelIP;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label labelUsername;
        private System.Windows.Forms.TextBox textBoxUsername;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelEnablePassword;
        private System.Windows.Forms.TextBox textBoxEnablePassword;
        private System.Windows.Forms.Label labelConnType;
        private System.Windows.Forms.ComboBox comboBoxConnType;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Button buttonDelete;
    }
}
