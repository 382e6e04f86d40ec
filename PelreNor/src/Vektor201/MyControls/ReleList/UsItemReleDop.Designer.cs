namespace Vektor201.MyControls.ReleList
{
    partial class UsItemReleDop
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
            this.cbControlLineTM = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbControlLineAdress = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.gbControlOut = new System.Windows.Forms.GroupBox();
            this.cbIn3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbIn2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbIn1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSettCB = new System.Windows.Forms.Panel();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.gbControlOut.SuspendLayout();
            this.panelSettCB.SuspendLayout();
            this.panelEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbControlLineTM
            // 
            this.cbControlLineTM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlLineTM.FormattingEnabled = true;
            this.cbControlLineTM.Location = new System.Drawing.Point(151, 7);
            this.cbControlLineTM.Name = "cbControlLineTM";
            this.cbControlLineTM.Size = new System.Drawing.Size(85, 21);
            this.cbControlLineTM.TabIndex = 9;
            this.cbControlLineTM.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.cbControlLineTM.Click += new System.EventHandler(this.UsItemReleDop_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(1, 10);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(144, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "Контролировать линию ТМ";
            // 
            // cbControlLineAdress
            // 
            this.cbControlLineAdress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlLineAdress.FormattingEnabled = true;
            this.cbControlLineAdress.Location = new System.Drawing.Point(434, 7);
            this.cbControlLineAdress.Name = "cbControlLineAdress";
            this.cbControlLineAdress.Size = new System.Drawing.Size(85, 21);
            this.cbControlLineAdress.TabIndex = 7;
            this.cbControlLineAdress.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.cbControlLineAdress.Click += new System.EventHandler(this.UsItemReleDop_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(251, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(171, 23);
            this.label13.TabIndex = 6;
            this.label13.Text = "Конфигурация радиоканальной линии";
            // 
            // gbControlOut
            // 
            this.gbControlOut.Controls.Add(this.cbIn3);
            this.gbControlOut.Controls.Add(this.label3);
            this.gbControlOut.Controls.Add(this.cbIn2);
            this.gbControlOut.Controls.Add(this.label2);
            this.gbControlOut.Controls.Add(this.cbIn1);
            this.gbControlOut.Controls.Add(this.label1);
            this.gbControlOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbControlOut.Location = new System.Drawing.Point(0, 38);
            this.gbControlOut.Name = "gbControlOut";
            this.gbControlOut.Size = new System.Drawing.Size(606, 66);
            this.gbControlOut.TabIndex = 10;
            this.gbControlOut.TabStop = false;
            this.gbControlOut.Text = "Контроль входов питания прибора";
            // 
            // cbIn3
            // 
            this.cbIn3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIn3.FormattingEnabled = true;
            this.cbIn3.Location = new System.Drawing.Point(450, 22);
            this.cbIn3.Name = "cbIn3";
            this.cbIn3.Size = new System.Drawing.Size(69, 21);
            this.cbIn3.TabIndex = 5;
            this.cbIn3.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.cbIn3.Click += new System.EventHandler(this.UsItemReleDop_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(295, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(145, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Вход (Неисправность РИП)";
            // 
            // cbIn2
            // 
            this.cbIn2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIn2.FormattingEnabled = true;
            this.cbIn2.Location = new System.Drawing.Point(210, 22);
            this.cbIn2.Name = "cbIn2";
            this.cbIn2.Size = new System.Drawing.Size(69, 21);
            this.cbIn2.TabIndex = 3;
            this.cbIn2.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.cbIn2.Click += new System.EventHandler(this.UsItemReleDop_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(153, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Вход №2";
            // 
            // cbIn1
            // 
            this.cbIn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIn1.FormattingEnabled = true;
            this.cbIn1.Location = new System.Drawing.Point(63, 22);
            this.cbIn1.Name = "cbIn1";
            this.cbIn1.Size = new System.Drawing.Size(69, 21);
            this.cbIn1.TabIndex = 1;
            this.cbIn1.SelectedIndexChanged += new System.EventHandler(this.cb_SelectedIndexChanged);
            this.cbIn1.Click += new System.EventHandler(this.UsItemReleDop_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Вход №1";
            // 
            // panelSettCB
            // 
            this.panelSettCB.Controls.Add(this.cbControlLineAdress);
            this.panelSettCB.Controls.Add(this.label13);
            this.panelSettCB.Controls.Add(this.cbControlLineTM);
            this.panelSettCB.Controls.Add(this.label19);
            this.panelSettCB.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettCB.Location = new System.Drawing.Point(0, 0);
            this.panelSettCB.Name = "panelSettCB";
            this.panelSettCB.Size = new System.Drawing.Size(606, 38);
            this.panelSettCB.TabIndex = 11;
            this.panelSettCB.Click += new System.EventHandler(this.UsItemReleDop_Click);
            // 
            // panelEdit
            // 
            this.panelEdit.Controls.Add(this.gbControlOut);
            this.panelEdit.Controls.Add(this.panelSettCB);
            this.panelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEdit.Location = new System.Drawing.Point(0, 0);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(606, 116);
            this.panelEdit.TabIndex = 12;
            this.panelEdit.Resize += new System.EventHandler(this.panelEdit_Resize);
            // 
            // UsItemReleDop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEdit);
            this.Name = "UsItemReleDop";
            this.Size = new System.Drawing.Size(606, 116);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UsItemReleDop_Paint);
            this.gbControlOut.ResumeLayout(false);
            this.gbControlOut.PerformLayout();
            this.panelSettCB.ResumeLayout(false);
            this.panelSettCB.PerformLayout();
            this.panelEdit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox cbControlLineTM;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbControlLineAdress;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox gbControlOut;
        private System.Windows.Forms.ComboBox cbIn3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbIn2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbIn1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSettCB;
        private System.Windows.Forms.Panel panelEdit;
    }
}
