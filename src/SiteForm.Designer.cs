namespace PRILEDOR
{
    partial class SiteForm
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
            this.listBoxSites = new System.Windows.Forms.ListBox();
            this.labelSiteName = new System.Windows.Forms.Label();
            this.textBoxSiteName = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRename = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxSites
            // 
            this.listBoxSites.Location = new System.Drawing.Point(12, 12);
            this.listBoxSites.Name = "listBoxSites";
            this.listBoxSites.Size = new System.Drawing.Size(180, 160);
            this.listBoxSites.SelectedIndexChanged += new System.EventHandler(this.listBoxSites_SelectedIndexChanged);
            // 
            // labelSiteName
            // 
            this.labelSiteName.Location = new System.Drawing.Point(205, 12);
            this.labelSiteName.Size = new System.Drawing.Size(150, 18);
            this.labelSiteName.Text = "Site name";
            // 
            // textBoxSiteName
            // 
            this.textBoxSiteName.Location = new System.Drawing.Point(205, 33);
            this.textBoxSiteName.Name = "textBoxSiteName";
            this.textBoxSiteName.Size = new System.Drawing.Size(150, 21);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(205, 65);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(150, 25);
            this.buttonAdd.Text = "Add site";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRename
            // 
            this.buttonRename.Location = new System.Drawing.Point(205, 96);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(150, 25);
            this.buttonRename.Text = "Rename selected site";
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(205, 127);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(150, 25);
            this.buttonDelete.Text = "Delete selected site";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // SiteForm
            // 
            this.ClientSize = new System.Drawing.Size(368, 186);
            this.Controls.Add(this.listBoxSites);
            this.Controls.Add(this.labelSiteName);
            this.Controls.Add(this.textBoxSiteName);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonRename);
            this.Controls.Add(this.buttonDelete);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SiteForm";
            this.Text = "Sites";
            this.Load += new System.EventHandler(this.SiteForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox listBoxSites;
        private System.Windows.Forms.Label labelSiteName;
        private System.Windows.Forms.TextBox textBoxSiteName;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.Button buttonDelete;
    }
}
