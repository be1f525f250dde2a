namespace PRILEDOR
{
    partial class TimeRangeForm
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
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelDays = new System.Windows.Forms.Label();
            this.comboBoxDays = new System.Windows.Forms.ComboBox();
            this.labelStart = new System.Windows.Forms.Label();
            this.textBoxStart = new System.Windows.Forms.TextBox();
            this.labelEnd = new System.Windows.Forms.Label();
            this.textBoxEnd = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labels
            // 
            this.labelName.Location = new System.Drawing.Point(12, 15);
            this.labelName.Size = new System.Drawing.Size(90, 20);
            this.labelName.Text = "Name";
            this.labelDays.Location = new System.Drawing.Point(12, 45);
            this.labelDays.Size = new System.Drawing.Size(90, 20);
            this.labelDays.Text = "Days";
            this.labelStart.Location = new System.Drawing.Point(12, 75);
            this.labelStart.Size = new System.Drawing.Size(90, 20);
            this.labelStart.Text = "Start (hh:mm)";
            this.labelEnd.Location = new System.Drawing.Point(12, 105);
            this.labelEnd.Size = new System.Drawing.Size(90, 20);
            this.labelEnd.Text = "End (hh:mm)";
            // 
            // fields
            // 
            this.textBoxName.Location = new System.Drawing.Point(108, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(130, 21);
            this.comboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDays.Location = new System.Drawing.Point(108, 42);
            this.comboBoxDays.Name = "comboBoxDays";
            this.comboBoxDays.Size = new System.Drawing.Size(130, 21);
            this.textBoxStart.Location = new System.Drawing.Point(108, 72);
            this.textBoxStart.Name = "textBoxStart";
            this.textBoxStart.Size = new System.Drawing.Size(130, 21);
            this.textBoxEnd.Location = new System.Drawing.Point(108, 102);
            this.textBoxEnd.Name = "textBoxEnd";
            this.textBoxEnd.Size = new System.Drawing.Size(130, 21);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(138, 135);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 25);
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // TimeRangeForm
            // 
            this.ClientSize = new System.Drawing.Size(252, 172);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.comboBoxDays);
            this.Controls.Add(this.labelStart);
            this.Controls.Add(this.textBoxStart);
            this.Controls.Add(this.labelEnd);
            this.Controls.Add(this.textBoxEnd);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Calibri", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TimeRangeForm";
            this.Text = "New time-range";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelDays;
        private System.Windows.Forms.ComboBox comboBoxDays;
        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.TextBox textBoxStart;
        private System.Windows.Forms.Label labelEnd;
        private System.Windows.Forms.TextBox textBoxEnd;
        private System.Windows.Forms.Button buttonSave;
    }
}
