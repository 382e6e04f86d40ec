using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Vektor201.MyControls.PanelZone
{
    partial class UsPanelZoneItem
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // PanelZoneItem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "PanelZoneItem";
            Size = new System.Drawing.Size(50, 50);
            Click += PanelZoneItem_Click;
            Paint += PanelZoneItem_Paint;
            ResumeLayout(false);
        }
        #endregion
    }
}
