namespace Vektor201.MyControls.KeyList
{
    partial class UsKeyList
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
            this.labNoItems = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labNoItems
            // 
            this.labNoItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.labNoItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNoItems.ForeColor = System.Drawing.Color.Black;
            this.labNoItems.Location = new System.Drawing.Point(0, 0);
            this.labNoItems.Name = "labNoItems";
            this.labNoItems.Size = new System.Drawing.Size(252, 26);
            this.labNoItems.TabIndex = 0;
            this.labNoItems.Text = "Список пустой";
            this.labNoItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNoItems.Visible = false;
            // 
            // UsKeyList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.labNoItems);
            this.Name = "UsKeyList";
            this.Size = new System.Drawing.Size(252, 367);
            this.Click += new System.EventHandler(this.UsKeyList_Click);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label labNoItems;
    }
}
