namespace PelreNor.DialogForm
{
    partial class MessageBoxPermission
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labText = new System.Windows.Forms.Label();
            this.panelButton = new System.Windows.Forms.Panel();
            this.chbNoVisible = new System.Windows.Forms.CheckBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // labText
            // 
            this.labText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labText.Location = new System.Drawing.Point(10, 10);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(464, 196);
            this.labText.TabIndex = 0;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.chbNoVisible);
            this.panelButton.Controls.Add(this.btOk);
            this.panelButton.Controls.Add(this.btCancel);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButton.Location = new System.Drawing.Point(10, 206);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(464, 35);
            this.panelButton.TabIndex = 1;
            // 
            // chbNoVisible
            // 
            this.chbNoVisible.AutoSize = true;
            this.chbNoVisible.Location = new System.Drawing.Point(0, 10);
            this.chbNoVisible.Name = "chbNoVisible";
            this.chbNoVisible.Size = new System.Drawing.Size(141, 17);
            this.chbNoVisible.TabIndex = 2;
            this.chbNoVisible.Text = "Больше не спрашивать";
            this.chbNoVisible.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(308, 6);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(389, 6);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // MessageBoxPermission
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(484, 251);
            this.Controls.Add(this.labText);
            this.Controls.Add(this.panelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxPermission";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panelButton.ResumeLayout(false);
            this.panelButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labText;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.CheckBox chbNoVisible;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
