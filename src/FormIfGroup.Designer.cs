namespace PRILEDOR
{
    partial class FormIfGroup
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
            this.labelMembers = new System.Windows.Forms.Label();
            this.listBoxMembers = new System.Windows.Forms.ListBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMembers
            // 
            this.labelMembers.Location = new System.Drawing.Point(12, 9);
            this.labelMembers.Size = new System.Drawing.Size(200, 18);
            this.labelMembers.Text = "Selected interfaces";
            // 
            // listBoxMembers
            // 
            this.listBoxMembers.Location = new System.Drawing.Point(12, 30);
            this.listBoxMembers.Name = "listBoxMembers";
            this.listBoxMembers.Size = new System.Drawing.Size(200, 120);
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 160);
            this.labelName.Size = new System.Drawing.Size(200, 18);
            this.labelName.Text = "Range name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(12, 180);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(200, 21);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(112, 212);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(100, 25);
            this.buttonCreate.Text = "Create range";
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // FormIfGroup
            // 
            this.ClientSize = new System.Drawing.Size(224, 249);
            this.Controls.Add(this.labelMembers);
            this.Controls.Add(this.listBoxMembers);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonCreate);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormIfGroup";
            this.Text = "Create interface range";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelMembers;
        private System.Windows.Forms.ListBox listBoxMembers;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonCreate;
    }
}
