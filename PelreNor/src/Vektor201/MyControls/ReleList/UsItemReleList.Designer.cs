namespace Vektor201.MyControls.ReleList
{
    partial class UsItemReleList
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
            this.labName = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelTimeWork = new System.Windows.Forms.Panel();
            this.cbTimeWorkKKHour = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbTimeWorkKKSec = new System.Windows.Forms.ComboBox();
            this.cbTimeWorkKKMin = new System.Windows.Forms.ComboBox();
            this.panelDelay = new System.Windows.Forms.Panel();
            this.cbDelayStartKKSec = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDelayStartKKMin = new System.Windows.Forms.ComboBox();
            this.cbDelayStartKKHour = new System.Windows.Forms.ComboBox();
            this.chbDelayStartKK = new System.Windows.Forms.CheckBox();
            this.rbZone = new System.Windows.Forms.RadioButton();
            this.rbPribor = new System.Windows.Forms.RadioButton();
            this.labMaskPribor = new System.Windows.Forms.Label();
            this.labMaskZoneTemp = new System.Windows.Forms.Label();
            this.chbTimeWorkKK = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEdit.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.panelTimeWork.SuspendLayout();
            this.panelDelay.SuspendLayout();
            this.SuspendLayout();
            // 
            // labName
            // 
            this.labName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labName.Location = new System.Drawing.Point(3, 2);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(78, 23);
            this.labName.TabIndex = 0;
            this.labName.Text = "Реле 1";
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labName.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // cbType
            // 
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.FormattingEnabled = true;
            this.cbType.Location = new System.Drawing.Point(63, 0);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(409, 21);
            this.cbType.TabIndex = 1;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbControl_SelectedIndexChanged);
            this.cbType.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // panelEdit
            // 
            this.panelEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEdit.BackColor = System.Drawing.Color.Transparent;
            this.panelEdit.Controls.Add(this.panelContent);
            this.panelEdit.Controls.Add(this.label1);
            this.panelEdit.Controls.Add(this.cbType);
            this.panelEdit.Location = new System.Drawing.Point(68, 3);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(475, 125);
            this.panelEdit.TabIndex = 4;
            this.panelEdit.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.panelTimeWork);
            this.panelContent.Controls.Add(this.panelDelay);
            this.panelContent.Controls.Add(this.chbDelayStartKK);
            this.panelContent.Controls.Add(this.rbZone);
            this.panelContent.Controls.Add(this.rbPribor);
            this.panelContent.Controls.Add(this.labMaskPribor);
            this.panelContent.Controls.Add(this.labMaskZoneTemp);
            this.panelContent.Controls.Add(this.chbTimeWorkKK);
            this.panelContent.Location = new System.Drawing.Point(6, 30);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(469, 97);
            this.panelContent.TabIndex = 29;
            // 
            // panelTimeWork
            // 
            this.panelTimeWork.Controls.Add(this.cbTimeWorkKKHour);
            this.panelTimeWork.Controls.Add(this.label8);
            this.panelTimeWork.Controls.Add(this.label9);
            this.panelTimeWork.Controls.Add(this.label5);
            this.panelTimeWork.Controls.Add(this.cbTimeWorkKKSec);
            this.panelTimeWork.Controls.Add(this.cbTimeWorkKKMin);
            this.panelTimeWork.Location = new System.Drawing.Point(151, 27);
            this.panelTimeWork.Name = "panelTimeWork";
            this.panelTimeWork.Size = new System.Drawing.Size(316, 27);
            this.panelTimeWork.TabIndex = 30;
            this.panelTimeWork.EnabledChanged += new System.EventHandler(this.panelTimeWork_EnabledChanged);
            // 
            // cbTimeWorkKKHour
            // 
            this.cbTimeWorkKKHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeWorkKKHour.FormattingEnabled = true;
            this.cbTimeWorkKKHour.Location = new System.Drawing.Point(4, 3);
            this.cbTimeWorkKKHour.Name = "cbTimeWorkKKHour";
            this.cbTimeWorkKKHour.Size = new System.Drawing.Size(70, 21);
            this.cbTimeWorkKKHour.TabIndex = 16;
            this.cbTimeWorkKKHour.SelectedIndexChanged += new System.EventHandler(this.cbHour_SelectedIndexChanged);
            this.cbTimeWorkKKHour.Click += new System.EventHandler(this.cbTime_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(173, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "мин.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(281, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "сек.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(80, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "ч.";
            // 
            // cbTimeWorkKKSec
            // 
            this.cbTimeWorkKKSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeWorkKKSec.FormattingEnabled = true;
            this.cbTimeWorkKKSec.Location = new System.Drawing.Point(205, 2);
            this.cbTimeWorkKKSec.Name = "cbTimeWorkKKSec";
            this.cbTimeWorkKKSec.Size = new System.Drawing.Size(70, 21);
            this.cbTimeWorkKKSec.TabIndex = 11;
            this.cbTimeWorkKKSec.Click += new System.EventHandler(this.cbTime_Click);
            // 
            // cbTimeWorkKKMin
            // 
            this.cbTimeWorkKKMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeWorkKKMin.FormattingEnabled = true;
            this.cbTimeWorkKKMin.Location = new System.Drawing.Point(97, 3);
            this.cbTimeWorkKKMin.Name = "cbTimeWorkKKMin";
            this.cbTimeWorkKKMin.Size = new System.Drawing.Size(70, 21);
            this.cbTimeWorkKKMin.TabIndex = 13;
            this.cbTimeWorkKKMin.Click += new System.EventHandler(this.cbTime_Click);
            // 
            // panelDelay
            // 
            this.panelDelay.Controls.Add(this.cbDelayStartKKSec);
            this.panelDelay.Controls.Add(this.label7);
            this.panelDelay.Controls.Add(this.label6);
            this.panelDelay.Controls.Add(this.label4);
            this.panelDelay.Controls.Add(this.cbDelayStartKKMin);
            this.panelDelay.Controls.Add(this.cbDelayStartKKHour);
            this.panelDelay.Location = new System.Drawing.Point(151, 0);
            this.panelDelay.Name = "panelDelay";
            this.panelDelay.Size = new System.Drawing.Size(316, 28);
            this.panelDelay.TabIndex = 29;
            this.panelDelay.EnabledChanged += new System.EventHandler(this.panelDelay_EnabledChanged);
            // 
            // cbDelayStartKKSec
            // 
            this.cbDelayStartKKSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelayStartKKSec.FormattingEnabled = true;
            this.cbDelayStartKKSec.Location = new System.Drawing.Point(205, 2);
            this.cbDelayStartKKSec.Name = "cbDelayStartKKSec";
            this.cbDelayStartKKSec.Size = new System.Drawing.Size(70, 21);
            this.cbDelayStartKKSec.TabIndex = 12;
            this.cbDelayStartKKSec.Click += new System.EventHandler(this.cbTime_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(281, 5);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 13);
            this.label7.TabIndex = 19;
            this.label7.Text = "сек.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(173, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(30, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "мин.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(80, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "ч.";
            // 
            // cbDelayStartKKMin
            // 
            this.cbDelayStartKKMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelayStartKKMin.FormattingEnabled = true;
            this.cbDelayStartKKMin.Location = new System.Drawing.Point(97, 3);
            this.cbDelayStartKKMin.Name = "cbDelayStartKKMin";
            this.cbDelayStartKKMin.Size = new System.Drawing.Size(70, 21);
            this.cbDelayStartKKMin.TabIndex = 14;
            this.cbDelayStartKKMin.Click += new System.EventHandler(this.cbTime_Click);
            // 
            // cbDelayStartKKHour
            // 
            this.cbDelayStartKKHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelayStartKKHour.FormattingEnabled = true;
            this.cbDelayStartKKHour.Location = new System.Drawing.Point(4, 3);
            this.cbDelayStartKKHour.Name = "cbDelayStartKKHour";
            this.cbDelayStartKKHour.Size = new System.Drawing.Size(70, 21);
            this.cbDelayStartKKHour.TabIndex = 15;
            this.cbDelayStartKKHour.SelectedIndexChanged += new System.EventHandler(this.cbHour_SelectedIndexChanged);
            this.cbDelayStartKKHour.Click += new System.EventHandler(this.cbTime_Click);
            // 
            // chbDelayStartKK
            // 
            this.chbDelayStartKK.AutoSize = true;
            this.chbDelayStartKK.Location = new System.Drawing.Point(3, 7);
            this.chbDelayStartKK.Name = "chbDelayStartKK";
            this.chbDelayStartKK.Size = new System.Drawing.Size(153, 17);
            this.chbDelayStartKK.TabIndex = 23;
            this.chbDelayStartKK.Text = "Задержка срабатывания";
            this.chbDelayStartKK.UseVisualStyleBackColor = true;
            this.chbDelayStartKK.CheckedChanged += new System.EventHandler(this.chbDelay_CheckedChanged);
            this.chbDelayStartKK.Click += new System.EventHandler(this.chbCheckTime_Click);
            // 
            // rbZone
            // 
            this.rbZone.AutoSize = true;
            this.rbZone.Location = new System.Drawing.Point(3, 74);
            this.rbZone.Name = "rbZone";
            this.rbZone.Size = new System.Drawing.Size(124, 17);
            this.rbZone.TabIndex = 28;
            this.rbZone.Text = "Привязать к зонам";
            this.rbZone.UseVisualStyleBackColor = true;
            this.rbZone.CheckedChanged += new System.EventHandler(this.rbPriborAndZone_CheckedChanged);
            this.rbZone.Click += new System.EventHandler(this.rbPribor_Click);
            // 
            // rbPribor
            // 
            this.rbPribor.AutoSize = true;
            this.rbPribor.Checked = true;
            this.rbPribor.Location = new System.Drawing.Point(3, 57);
            this.rbPribor.Name = "rbPribor";
            this.rbPribor.Size = new System.Drawing.Size(133, 17);
            this.rbPribor.TabIndex = 27;
            this.rbPribor.TabStop = true;
            this.rbPribor.Text = "Привязать к прибору";
            this.rbPribor.UseVisualStyleBackColor = true;
            this.rbPribor.CheckedChanged += new System.EventHandler(this.rbPriborAndZone_CheckedChanged);
            this.rbPribor.Click += new System.EventHandler(this.rbPribor_Click);
            // 
            // labMaskPribor
            // 
            this.labMaskPribor.Location = new System.Drawing.Point(145, 62);
            this.labMaskPribor.Name = "labMaskPribor";
            this.labMaskPribor.Size = new System.Drawing.Size(316, 16);
            this.labMaskPribor.TabIndex = 26;
            this.labMaskPribor.Text = "Реле сработает по событиям прибора и всем зонам.";
            // 
            // labMaskZoneTemp
            // 
            this.labMaskZoneTemp.Location = new System.Drawing.Point(145, 74);
            this.labMaskZoneTemp.Name = "labMaskZoneTemp";
            this.labMaskZoneTemp.Size = new System.Drawing.Size(316, 16);
            this.labMaskZoneTemp.TabIndex = 26;
            // 
            // chbTimeWorkKK
            // 
            this.chbTimeWorkKK.AutoSize = true;
            this.chbTimeWorkKK.Location = new System.Drawing.Point(3, 32);
            this.chbTimeWorkKK.Name = "chbTimeWorkKK";
            this.chbTimeWorkKK.Size = new System.Drawing.Size(99, 17);
            this.chbTimeWorkKK.TabIndex = 24;
            this.chbTimeWorkKK.Text = "Время работы";
            this.chbTimeWorkKK.UseVisualStyleBackColor = true;
            this.chbTimeWorkKK.CheckedChanged += new System.EventHandler(this.chbTimeWork_CheckedChanged);
            this.chbTimeWorkKK.Click += new System.EventHandler(this.chbCheckTime_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Событие:";
            this.label1.Click += new System.EventHandler(this.UsItemReleList_Click);
            // 
            // UsItemReleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.labName);
            this.Name = "UsItemReleList";
            this.Size = new System.Drawing.Size(546, 131);
            this.Click += new System.EventHandler(this.UsItemReleList_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UsItemReleList_Paint);
            this.Resize += new System.EventHandler(this.UsItemReleList_Resize);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.panelTimeWork.ResumeLayout(false);
            this.panelTimeWork.PerformLayout();
            this.panelDelay.ResumeLayout(false);
            this.panelDelay.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labName;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chbTimeWorkKK;
        private System.Windows.Forms.CheckBox chbDelayStartKK;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbTimeWorkKKSec;
        private System.Windows.Forms.ComboBox cbDelayStartKKSec;
        private System.Windows.Forms.ComboBox cbTimeWorkKKMin;
        private System.Windows.Forms.ComboBox cbDelayStartKKMin;
        private System.Windows.Forms.ComboBox cbDelayStartKKHour;
        private System.Windows.Forms.ComboBox cbTimeWorkKKHour;
        private System.Windows.Forms.Label labMaskZoneTemp;
        private System.Windows.Forms.RadioButton rbZone;
        private System.Windows.Forms.RadioButton rbPribor;
        private System.Windows.Forms.Label labMaskPribor;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelTimeWork;
        private System.Windows.Forms.Panel panelDelay;
    }
}
