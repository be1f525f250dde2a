namespace PRILEDOR
{
    partial class Results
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
            this.listViewDiff = new System.Windows.Forms.ListView();
            this.labelTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listViewDiff
            // 
            this.listViewDiff.Columns.Add("#", 40);
            this.listViewDiff.Columns.Add("Source", 330);
            this.listViewDiff.Columns.Add("#", 40);
            this.listViewDiff.Columns.Add("Destination", 330);
            this.listViewDiff.FullRowSelect = true;
            this.listViewDiff.Location = new System.Drawing.Point(12, 12);
            this.listViewDiff.Name = "listViewDiff";
            this.listViewDiff.Size = new System.Drawing.Size(760, 500);
            this.listViewDiff.View = System.Windows.Forms.View.Details;
            // 
            // labelTime
            // 
            this.labelTime.Location = new System.Drawing.Point(12, 520);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(300, 20);
            // 
            // Results
            // 
            this.ClientSize = new System.Drawing.Size(784, 548);
            this.Controls.Add(this.listViewDiff);
            this.Controls.Add(this.labelTime);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.Name = "Results";
            this.Text = "Compare results";
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listViewDiff;
        private System.Windows.Forms.Label labelTime;
    }
}
