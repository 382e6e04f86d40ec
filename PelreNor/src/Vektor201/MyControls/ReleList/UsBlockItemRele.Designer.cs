namespace Vektor201.MyControls.ReleList
{
    partial class UsBlockItemRele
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.btnCollapsed = new System.Windows.Forms.Button();
            this.llSetDefaultSettings = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // btnCollapsed
            // 
            this.btnCollapsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCollapsed.BackgroundImage = global::PelreNor.Properties.Resources.collapse;
            this.btnCollapsed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnCollapsed.Location = new System.Drawing.Point(534, 1);
            this.btnCollapsed.Name = "btnCollapsed";
            this.btnCollapsed.Size = new System.Drawing.Size(25, 25);
            this.btnCollapsed.TabIndex = 0;
            this.btnCollapsed.UseVisualStyleBackColor = true;
            this.btnCollapsed.Click += new System.EventHandler(this.btnCollapsed_Click);
            // 
            // llSetDefaultSettings
            // 
            this.llSetDefaultSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llSetDefaultSettings.AutoSize = true;
            this.llSetDefaultSettings.BackColor = System.Drawing.Color.Transparent;
            this.llSetDefaultSettings.Location = new System.Drawing.Point(401, 9);
            this.llSetDefaultSettings.Name = "llSetDefaultSettings";
            this.llSetDefaultSettings.Size = new System.Drawing.Size(118, 13);
            this.llSetDefaultSettings.TabIndex = 13;
            this.llSetDefaultSettings.TabStop = true;
            this.llSetDefaultSettings.Text = "Заводские настройки";
            this.llSetDefaultSettings.Visible = false;
            this.llSetDefaultSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSetDefaultSettings_LinkClicked);
            // 
            // UsBlockItemRele
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llSetDefaultSettings);
            this.Controls.Add(this.btnCollapsed);
            this.Name = "UsBlockItemRele";
            this.Size = new System.Drawing.Size(533, 316);
            this.Click += new System.EventHandler(this.UsBlockItemRele_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UsBlockItemRele_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.UsBlockItemRele_MouseClick);
            this.Resize += new System.EventHandler(this.UsBlockItemRele_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCollapsed;
        private System.Windows.Forms.LinkLabel llSetDefaultSettings;
    }
}
