namespace PRILEDOR
{
    partial class Review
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
            this.richTextBoxCommands = new System.Windows.Forms.RichTextBox();
            this.buttonApply = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // richTextBoxCommands
            // 
            this.richTextBoxCommands.Location = new System.Drawing.Point(12, 12);
            this.richTextBoxCommands.Name = "richTextBoxCommands";
            this.richTextBoxCommands.ReadOnly = true;
            this.richTextBoxCommands.Size = new System.Drawing.Size(360, 260);
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(191, 281);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(85, 25);
            this.buttonApply.Text = "Apply";
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(287, 281);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 25);
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // Review
            // 
            this.ClientSize = new System.Drawing.Size(384, 318);
            this.Controls.Add(this.richTextBoxCommands);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.buttonCancel);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Review";
            this.Text = "Review the commands";
            this.Load += new System.EventHandler(this.Review_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.RichTextBox richTextBoxCommands;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.Button buttonCancel;
    }
}
