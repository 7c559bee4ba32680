namespace BioShakeControlTool
{
    partial class Help
    {
        private System.Windows.Forms.Label usageLabel;
        private System.Windows.Forms.Label switchesLabel;
        private System.Windows.Forms.Button okButton;

        private void InitializeComponent()
        {
            this.usageLabel = new System.Windows.Forms.Label();
            this.switchesLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // usageLabel
            // 
            this.usageLabel.AutoSize = true;
            this.usageLabel.Location = new System.Drawing.Point(12, 15);
            this.usageLabel.Name = "usageLabel";
            this.usageLabel.Text = "BioShakeControlTool /V /? /C /B";
            // 
            // switchesLabel
            // 
            this.switchesLabel.AutoSize = true;
            this.switchesLabel.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 8.25F);
            this.switchesLabel.Location = new System.Drawing.Point(12, 45);
            this.switchesLabel.Name = "switchesLabel";
            this.switchesLabel.Text = "/V                Version\r\n/?                This screen\r\n/C <COMxx>        Select a specific COM port\r\n/B                Disable edit-property for text fields when working";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(453, 125);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // Help
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(540, 160);
            this.Controls.Add(this.usageLabel);
            this.Controls.Add(this.switchesLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BIOSHAKE CONTROL - Help";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
