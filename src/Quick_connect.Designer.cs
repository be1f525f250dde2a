namespace PRILEDOR
{
    partial class Quick_connect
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
            this.buttonConnect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.labelIP.Location = new System.Drawing.Point(12, 15);
            this.labelIP.Size = new System.Drawing.Size(100, 20);
            this.labelIP.Text = "Switch IP";
            this.labelUsername.Location = new System.Drawing.Point(12, 45);
            this.labelUsername.Size = new System.Drawing.Size(100, 20);
            this.labelUsername.Text = "Username";
            this.labelPassword.Location = new System.Drawing.Point(12, 75);
            this.labelPassword.Size = new System.Drawing.Size(100, 20);
            this.labelPassword.Text = "Password";
            this.labelEnablePassword.Location = new System.Drawing.Point(12, 105);
            this.labelEnablePassword.Size = new System.Drawing.Size(100, 20);
            this.labelEnablePassword.Text = "Enable password";
            this.labelConnType.Location = new System.Drawing.Point(12, 135);
            this.labelConnType.Size = new System.Drawing.Size(100, 20);
            this.labelConnType.Text = "Connection";
            // 
            // fields
            // 
            this.textBoxIP.Location = new System.Drawing.Point(118, 12);
            this.textBoxIP.Name = "textBoxIP";
            this.textBoxIP.Size = new System.Drawing.Size(150, 21);
            this.textBoxUsername.Location = new System.Drawing.Point(118, 42);
            this.textBoxUsername.Name = "textBoxUsername";
            this.textBoxUsername.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassword.Location = new System.Drawing.Point(118, 72);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(150, 21);
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxEnablePassword.Location = new System.Drawing.Point(118, 102);
            this.textBoxEnablePassword.Name = "textBoxEnablePassword";
            this.textBoxEnablePassword.Size = new System.Drawing.Size(150, 21);
            this.textBoxEnablePassword.UseSystemPasswordChar = true;
            this.comboBoxConnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxConnType.Location = new System.Drawing.Point(118, 132);
            this.comboBoxConnType.Name = "comboBoxConnType";
            this.comboBoxConnType.Size = new System.Drawing.Size(150, 21);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(168, 165);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(100, 25);
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // Quick_connect
            // 
            this.AcceptButton = this.buttonConnect;
            this.ClientSize = new System.Drawing.Size(284, 202);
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
            this.Controls.Add(this.buttonConnect);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Quick_connect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick connect";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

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
        private System.Windows.Forms.Button buttonConnect;
    }
}
