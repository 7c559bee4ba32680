namespace BioShakeControlTool
{
    partial class InitDialog
    {
        private System.Windows.Forms.Label textLabel;
        private System.Windows.Forms.Label statusText01Label;
        private System.Windows.Forms.Label statusText02Label;

        private void InitializeComponent()
        {
            this.textLabel = new System.Windows.Forms.Label();
            this.statusText01Label = new System.Windows.Forms.Label();
            this.statusText02Label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textLabel
            // 
            this.textLabel.AutoSize = true;
            this.textLabel.Location = new System.Drawing.Point(12, 15);
            this.textLabel.Name = "textLabel";
            // 
            // statusText01Label
            // 
            this.statusText01Label.AutoSize = true;
            this.statusText01Label.Location = new System.Drawing.Point(12, 45);
            this.statusText01Label.Name = "statusText01Label";
            // 
            // statusText02Label
            // 
            this.statusText02Label.AutoSize = true;
            this.statusText02Label.Location = new System.Drawing.Point(12, 70);
            this.statusText02Label.Name = "statusText02Label";
            // 
            // InitDialog
            // 
            this.ClientSize = new System.Drawing.Size(320, 100);
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.statusText01Label);
            this.Controls.Add(this.statusText02Label);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
