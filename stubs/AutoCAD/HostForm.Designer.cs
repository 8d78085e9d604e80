namespace Autodesk.AutoCAD
{
    partial class HostForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.listLayers = new System.Windows.Forms.ListBox();
            this.lblTextStyle = new System.Windows.Forms.Label();
            this.txtHistory = new System.Windows.Forms.TextBox();
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(800, 24);
            // 
            // listLayers
            // 
            this.listLayers.Dock = System.Windows.Forms.DockStyle.Left;
            this.listLayers.Name = "listLayers";
            this.listLayers.Width = 200;
            // 
            // lblTextStyle
            // 
            this.lblTextStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTextStyle.Name = "lblTextStyle";
            this.lblTextStyle.Height = 24;
            // 
            // txtHistory
            // 
            this.txtHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHistory.Multiline = true;
            this.txtHistory.Name = "txtHistory";
            this.txtHistory.ReadOnly = true;
            this.txtHistory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // txtCommand
            // 
            this.txtCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommand_KeyDown);
            // 
            // HostForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Location = new System.Drawing.Point(260, 20);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Controls.Add(this.txtHistory);
            this.Controls.Add(this.lblTextStyle);
            this.Controls.Add(this.txtCommand);
            this.Controls.Add(this.listLayers);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "HostForm";
            this.Text = "AutoCAD 2021 (stand-in)";
            this.Load += new System.EventHandler(this.HostForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ListBox listLayers;
        private System.Windows.Forms.Label lblTextStyle;
        private System.Windows.Forms.TextBox txtHistory;
        private System.Windows.Forms.TextBox txtCommand;
    }
}
