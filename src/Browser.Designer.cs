namespace PeldaVia
{
    partial class Browser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browser));
            this.strip_Path = new System.Windows.Forms.MenuStrip();
            this.panel_Browser = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // strip_Path
            // 
            this.strip_Path.Location = new System.Drawing.Point(0, 0);
            this.strip_Path.Name = "strip_Path";
            this.strip_Path.Size = new System.Drawing.Size(714, 24);
            this.strip_Path.TabIndex = 0;
            this.strip_Path.Text = "menuStrip1";
            // 
            // panel_Browser
            // 
            this.panel_Browser.AutoScroll = true;
            this.panel_Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Browser.Location = new System.Drawing.Point(0, 24);
            this.panel_Browser.Name = "panel_Browser";
            this.panel_Browser.Size = new System.Drawing.Size(714, 568);
            this.panel_Browser.TabIndex = 1;
            // 
            // Browser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 592);
            this.Controls.Add(this.panel_Browser);
            this.Controls.Add(this.strip_Path);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.strip_Path;
            this.Name = "Browser";
            this.Text = "Browser";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browser_FormClosing);
            this.Load += new System.EventHandler(this.Browser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip strip_Path;
        private System.Windows.Forms.FlowLayoutPanel panel_Browser;
    }
}
