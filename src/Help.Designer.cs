namespace PRILEDOR
{
    partial class Help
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
            this.labelHelp = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelHelp
            // 
            this.labelHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHelp.Padding = new System.Windows.Forms.Padding(8);
            this.labelHelp.Name = "labelHelp";
            this.labelHelp.Text = "PortFast default puts every access port straight into forwarding, skipping the listening and learning states. Use it only on ports that lead to hosts, never to other switches.";
            // 
            // Help
            // 
            this.ClientSize = new System.Drawing.Size(300, 90);
            this.Controls.Add(this.labelHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Help";
            this.ShowInTaskbar = false;
            this.Text = "STP PortFast";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Help_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labelHelp;
    }
}
