namespace PelreNor.UserControls.TableRulesModem
{
    partial class ItemRule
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbInterfice = new System.Windows.Forms.ComboBox();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.panelText = new System.Windows.Forms.Panel();
            this.panelIp = new System.Windows.Forms.Panel();
            this.tbipAddress = new IPAddressControlLib.IPAddressControl();
            this.tbPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btDel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbInterval = new System.Windows.Forms.ComboBox();
            this.panelSett = new System.Windows.Forms.Panel();
            this.panelEmpty = new System.Windows.Forms.Panel();
            this.btAdd = new System.Windows.Forms.Button();
            this.panelText.SuspendLayout();
            this.panelIp.SuspendLayout();
            this.panelSett.SuspendLayout();
            this.panelEmpty.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "По";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(142, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "на";
            // 
            // cbInterfice
            // 
            this.cbInterfice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterfice.FormattingEnabled = true;
            this.cbInterfice.Location = new System.Drawing.Point(27, 3);
            this.cbInterfice.Name = "cbInterfice";
            this.cbInterfice.Size = new System.Drawing.Size(113, 21);
            this.cbInterfice.TabIndex = 0;
            this.cbInterfice.SelectedIndexChanged += new System.EventHandler(this.cbInterfice_SelectedIndexChanged);
            // 
            // tbAddress
            // 
            this.tbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAddress.Location = new System.Drawing.Point(0, 0);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(226, 20);
            this.tbAddress.TabIndex = 3;
            this.tbAddress.TextChanged += new System.EventHandler(this.tbAddress_TextChanged);
            // 
            // panelText
            // 
            this.panelText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelText.Controls.Add(this.tbAddress);
            this.panelText.Location = new System.Drawing.Point(169, 3);
            this.panelText.Name = "panelText";
            this.panelText.Size = new System.Drawing.Size(226, 20);
            this.panelText.TabIndex = 4;
            // 
            // panelIp
            // 
            this.panelIp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelIp.Controls.Add(this.tbipAddress);
            this.panelIp.Controls.Add(this.tbPort);
            this.panelIp.Controls.Add(this.label3);
            this.panelIp.Location = new System.Drawing.Point(169, 3);
            this.panelIp.Name = "panelIp";
            this.panelIp.Size = new System.Drawing.Size(226, 20);
            this.panelIp.TabIndex = 0;
            // 
            // tbipAddress
            // 
            this.tbipAddress.AllowInternalTab = false;
            this.tbipAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbipAddress.AutoHeight = true;
            this.tbipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.tbipAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tbipAddress.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tbipAddress.Location = new System.Drawing.Point(-2, 0);
            this.tbipAddress.MinimumSize = new System.Drawing.Size(87, 20);
            this.tbipAddress.Name = "tbipAddress";
            this.tbipAddress.ReadOnly = false;
            this.tbipAddress.Size = new System.Drawing.Size(157, 20);
            this.tbipAddress.TabIndex = 2;
            this.tbipAddress.Text = "...";
            this.tbipAddress.TextChanged += new System.EventHandler(this.tbipAddress_TextChanged);
            // 
            // tbPort
            // 
            this.tbPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPort.Location = new System.Drawing.Point(163, 0);
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(61, 20);
            this.tbPort.TabIndex = 3;
            this.tbPort.TextChanged += new System.EventHandler(this.tbPort_TextChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(154, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(10, 16);
            this.label3.TabIndex = 21;
            this.label3.Text = ":";
            // 
            // btDel
            // 
            this.btDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDel.BackgroundImage = global::PelreNor.Properties.Resources.Delete;
            this.btDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDel.Location = new System.Drawing.Point(544, 2);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(23, 23);
            this.btDel.TabIndex = 5;
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(403, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "в течении";
            // 
            // cbInterval
            // 
            this.cbInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterval.FormattingEnabled = true;
            this.cbInterval.Location = new System.Drawing.Point(466, 3);
            this.cbInterval.Name = "cbInterval";
            this.cbInterval.Size = new System.Drawing.Size(74, 21);
            this.cbInterval.TabIndex = 3;
            this.cbInterval.SelectedIndexChanged += new System.EventHandler(this.cbInterval_SelectedIndexChanged);
            // 
            // panelSett
            // 
            this.panelSett.Controls.Add(this.cbInterfice);
            this.panelSett.Controls.Add(this.cbInterval);
            this.panelSett.Controls.Add(this.label2);
            this.panelSett.Controls.Add(this.btDel);
            this.panelSett.Controls.Add(this.label4);
            this.panelSett.Controls.Add(this.panelIp);
            this.panelSett.Controls.Add(this.label1);
            this.panelSett.Controls.Add(this.panelText);
            this.panelSett.Location = new System.Drawing.Point(0, 0);
            this.panelSett.Name = "panelSett";
            this.panelSett.Size = new System.Drawing.Size(571, 27);
            this.panelSett.TabIndex = 9;
            // 
            // panelEmpty
            // 
            this.panelEmpty.Controls.Add(this.btAdd);
            this.panelEmpty.Location = new System.Drawing.Point(0, 0);
            this.panelEmpty.Name = "panelEmpty";
            this.panelEmpty.Size = new System.Drawing.Size(571, 27);
            this.panelEmpty.TabIndex = 10;
            // 
            // btAdd
            // 
            this.btAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btAdd.Image = global::PelreNor.Properties.Resources.Add;
            this.btAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAdd.Location = new System.Drawing.Point(26, 1);
            this.btAdd.Name = "btAdd";
            this.btAdd.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.btAdd.Size = new System.Drawing.Size(114, 23);
            this.btAdd.TabIndex = 0;
            this.btAdd.Text = "Добавить";
            this.btAdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // ItemRule
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelSett);
            this.Controls.Add(this.panelEmpty);
            this.Name = "ItemRule";
            this.Size = new System.Drawing.Size(574, 32);
            this.panelText.ResumeLayout(false);
            this.panelText.PerformLayout();
            this.panelIp.ResumeLayout(false);
            this.panelIp.PerformLayout();
            this.panelSett.ResumeLayout(false);
            this.panelSett.PerformLayout();
            this.panelEmpty.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbInterfice;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Panel panelText;
        private System.Windows.Forms.Panel panelIp;
        private System.Windows.Forms.TextBox tbPort;
        private IPAddressControlLib.IPAddressControl tbipAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbInterval;
        private System.Windows.Forms.Panel panelSett;
        private System.Windows.Forms.Panel panelEmpty;
        private System.Windows.Forms.Button btAdd;
    }
}
