namespace PelreNor.FormIntegrated
{
    partial class us1State
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.labAB = new System.Windows.Forms.Label();
            this.panelFaultPribor = new System.Windows.Forms.Panel();
            this.siNo220 = new PelreNor.UserControls.StateItem();
            this.siFaultAB = new PelreNor.UserControls.StateItem();
            this.siBodyOpen = new PelreNor.UserControls.StateItem();
            this.siIsConnectRS485 = new PelreNor.UserControls.StateItem();
            this.siFaultOutput12V = new PelreNor.UserControls.StateItem();
            this.siFaultModem = new PelreNor.UserControls.StateItem();
            this.siFaultWareLineCir = new PelreNor.UserControls.StateItem();
            this.siFaultRR = new PelreNor.UserControls.StateItem();
            this.siFaultWareLineLamp = new PelreNor.UserControls.StateItem();
            this.siFaultTM = new PelreNor.UserControls.StateItem();
            this.siFaultRip = new PelreNor.UserControls.StateItem();
            this.panelContent = new System.Windows.Forms.Panel();
            this.btClose = new System.Windows.Forms.Button();
            this.jampers1 = new PelreNor.UserControls.Jampers();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.blockZones = new PelreNor.UserControls.StateBlockZone();
            this.panelRight = new System.Windows.Forms.Panel();
            this.lbAllDevice = new System.Windows.Forms.LinkLabel();
            this.panelDevices = new System.Windows.Forms.Panel();
            this.labHeaderDevice = new System.Windows.Forms.Label();
            this.labHeaderFault = new System.Windows.Forms.Label();
            this.namePage1 = new PelreNor.UserControls.namePage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.panelModems = new System.Windows.Forms.Panel();
            this.labModemState1 = new System.Windows.Forms.Label();
            this.labModemState2 = new System.Windows.Forms.Label();
            this.panelFaultPribor.SuspendLayout();
            this.panelContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelModems.SuspendLayout();
            this.SuspendLayout();
            // 
            // labAB
            // 
            this.labAB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labAB.AutoSize = true;
            this.labAB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labAB.Location = new System.Drawing.Point(1021, 26);
            this.labAB.Name = "labAB";
            this.labAB.Size = new System.Drawing.Size(26, 16);
            this.labAB.TabIndex = 18;
            this.labAB.Text = "АБ";
            // 
            // panelFaultPribor
            // 
            this.panelFaultPribor.Controls.Add(this.siNo220);
            this.panelFaultPribor.Controls.Add(this.siFaultAB);
            this.panelFaultPribor.Controls.Add(this.siBodyOpen);
            this.panelFaultPribor.Controls.Add(this.siIsConnectRS485);
            this.panelFaultPribor.Controls.Add(this.siFaultOutput12V);
            this.panelFaultPribor.Controls.Add(this.siFaultModem);
            this.panelFaultPribor.Controls.Add(this.siFaultWareLineCir);
            this.panelFaultPribor.Controls.Add(this.siFaultRR);
            this.panelFaultPribor.Controls.Add(this.siFaultWareLineLamp);
            this.panelFaultPribor.Controls.Add(this.siFaultTM);
            this.panelFaultPribor.Controls.Add(this.siFaultRip);
            this.panelFaultPribor.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFaultPribor.Location = new System.Drawing.Point(0, 34);
            this.panelFaultPribor.Name = "panelFaultPribor";
            this.panelFaultPribor.Size = new System.Drawing.Size(805, 239);
            this.panelFaultPribor.TabIndex = 20;
            this.panelFaultPribor.Visible = false;
            // 
            // siNo220
            // 
            this.siNo220.Location = new System.Drawing.Point(0, 2);
            this.siNo220.Name = "siNo220";
            this.siNo220.Size = new System.Drawing.Size(284, 22);
            this.siNo220.TabIndex = 1;
            // 
            // siFaultAB
            // 
            this.siFaultAB.Location = new System.Drawing.Point(0, 23);
            this.siFaultAB.Name = "siFaultAB";
            this.siFaultAB.Size = new System.Drawing.Size(284, 23);
            this.siFaultAB.TabIndex = 2;
            // 
            // siBodyOpen
            // 
            this.siBodyOpen.Location = new System.Drawing.Point(0, 65);
            this.siBodyOpen.Name = "siBodyOpen";
            this.siBodyOpen.Size = new System.Drawing.Size(284, 23);
            this.siBodyOpen.TabIndex = 3;
            // 
            // siIsConnectRS485
            // 
            this.siIsConnectRS485.Location = new System.Drawing.Point(0, 86);
            this.siIsConnectRS485.Name = "siIsConnectRS485";
            this.siIsConnectRS485.Size = new System.Drawing.Size(284, 23);
            this.siIsConnectRS485.TabIndex = 4;
            // 
            // siFaultOutput12V
            // 
            this.siFaultOutput12V.Location = new System.Drawing.Point(0, 45);
            this.siFaultOutput12V.Name = "siFaultOutput12V";
            this.siFaultOutput12V.Size = new System.Drawing.Size(284, 23);
            this.siFaultOutput12V.TabIndex = 16;
            // 
            // siFaultModem
            // 
            this.siFaultModem.Location = new System.Drawing.Point(0, 107);
            this.siFaultModem.Name = "siFaultModem";
            this.siFaultModem.Size = new System.Drawing.Size(284, 22);
            this.siFaultModem.TabIndex = 5;
            // 
            // siFaultWareLineCir
            // 
            this.siFaultWareLineCir.Location = new System.Drawing.Point(0, 211);
            this.siFaultWareLineCir.Name = "siFaultWareLineCir";
            this.siFaultWareLineCir.Size = new System.Drawing.Size(284, 23);
            this.siFaultWareLineCir.TabIndex = 10;
            // 
            // siFaultRR
            // 
            this.siFaultRR.Location = new System.Drawing.Point(0, 127);
            this.siFaultRR.Name = "siFaultRR";
            this.siFaultRR.Size = new System.Drawing.Size(284, 23);
            this.siFaultRR.TabIndex = 6;
            // 
            // siFaultWareLineLamp
            // 
            this.siFaultWareLineLamp.Location = new System.Drawing.Point(0, 190);
            this.siFaultWareLineLamp.Name = "siFaultWareLineLamp";
            this.siFaultWareLineLamp.Size = new System.Drawing.Size(284, 22);
            this.siFaultWareLineLamp.TabIndex = 9;
            // 
            // siFaultTM
            // 
            this.siFaultTM.Location = new System.Drawing.Point(0, 148);
            this.siFaultTM.Name = "siFaultTM";
            this.siFaultTM.Size = new System.Drawing.Size(284, 23);
            this.siFaultTM.TabIndex = 7;
            // 
            // siFaultRip
            // 
            this.siFaultRip.Location = new System.Drawing.Point(0, 169);
            this.siFaultRip.Name = "siFaultRip";
            this.siFaultRip.Size = new System.Drawing.Size(284, 23);
            this.siFaultRip.TabIndex = 8;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.btClose);
            this.panelContent.Controls.Add(this.jampers1);
            this.panelContent.Controls.Add(this.splitContainer1);
            this.panelContent.Controls.Add(this.labAB);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Padding = new System.Windows.Forms.Padding(0, 50, 0, 0);
            this.panelContent.Size = new System.Drawing.Size(1553, 580);
            this.panelContent.TabIndex = 21;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.BackgroundImage = global::PelreNor.Properties.Resources.cancel_32;
            this.btClose.Location = new System.Drawing.Point(1520, 0);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(33, 33);
            this.btClose.TabIndex = 20;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // jampers1
            // 
            this.jampers1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jampers1.Location = new System.Drawing.Point(1089, 26);
            this.jampers1.Name = "jampers1";
            this.jampers1.Size = new System.Drawing.Size(377, 16);
            this.jampers1.TabIndex = 19;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 50);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelRight);
            this.splitContainer1.Size = new System.Drawing.Size(1553, 530);
            this.splitContainer1.SplitterDistance = 744;
            this.splitContainer1.TabIndex = 19;
            // 
            // blockZones
            // 
            this.blockZones.AutoScroll = true;
            this.blockZones.BackColor = System.Drawing.SystemColors.Control;
            this.blockZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blockZones.IsDraw = false;
            this.blockZones.Location = new System.Drawing.Point(0, 0);
            this.blockZones.Name = "blockZones";
            this.blockZones.Size = new System.Drawing.Size(744, 248);
            this.blockZones.TabIndex = 17;
            this.blockZones.Visible = false;
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.SystemColors.Control;
            this.panelRight.Controls.Add(this.lbAllDevice);
            this.panelRight.Controls.Add(this.panelDevices);
            this.panelRight.Controls.Add(this.labHeaderDevice);
            this.panelRight.Controls.Add(this.panelFaultPribor);
            this.panelRight.Controls.Add(this.labHeaderFault);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRight.Location = new System.Drawing.Point(0, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(805, 530);
            this.panelRight.TabIndex = 18;
            // 
            // lbAllDevice
            // 
            this.lbAllDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAllDevice.AutoSize = true;
            this.lbAllDevice.BackColor = System.Drawing.Color.Transparent;
            this.lbAllDevice.Location = new System.Drawing.Point(670, 283);
            this.lbAllDevice.Name = "lbAllDevice";
            this.lbAllDevice.Size = new System.Drawing.Size(116, 13);
            this.lbAllDevice.TabIndex = 24;
            this.lbAllDevice.TabStop = true;
            this.lbAllDevice.Text = "Все радиоустройства";
            this.lbAllDevice.Click += new System.EventHandler(this.lbAllDevice_Click);
            // 
            // panelDevices
            // 
            this.panelDevices.AutoScroll = true;
            this.panelDevices.BackColor = System.Drawing.SystemColors.Control;
            this.panelDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDevices.Location = new System.Drawing.Point(0, 307);
            this.panelDevices.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.panelDevices.Name = "panelDevices";
            this.panelDevices.Size = new System.Drawing.Size(805, 223);
            this.panelDevices.TabIndex = 21;
            // 
            // labHeaderDevice
            // 
            this.labHeaderDevice.BackColor = System.Drawing.Color.LightGray;
            this.labHeaderDevice.Dock = System.Windows.Forms.DockStyle.Top;
            this.labHeaderDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labHeaderDevice.Location = new System.Drawing.Point(0, 273);
            this.labHeaderDevice.Name = "labHeaderDevice";
            this.labHeaderDevice.Size = new System.Drawing.Size(805, 34);
            this.labHeaderDevice.TabIndex = 23;
            this.labHeaderDevice.Text = "Радиоустроустройства";
            // 
            // labHeaderFault
            // 
            this.labHeaderFault.BackColor = System.Drawing.Color.LightGray;
            this.labHeaderFault.Dock = System.Windows.Forms.DockStyle.Top;
            this.labHeaderFault.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labHeaderFault.Location = new System.Drawing.Point(0, 0);
            this.labHeaderFault.Name = "labHeaderFault";
            this.labHeaderFault.Size = new System.Drawing.Size(805, 34);
            this.labHeaderFault.TabIndex = 22;
            this.labHeaderFault.Text = "Неисправности прибора";
            // 
            // namePage1
            // 
            this.namePage1._name = "СОСТОЯНИЕ";
            this.namePage1.Location = new System.Drawing.Point(0, 0);
            this.namePage1.Name = "namePage1";
            this.namePage1.Size = new System.Drawing.Size(276, 42);
            this.namePage1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.blockZones);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.panelModems);
            this.splitContainer2.Size = new System.Drawing.Size(744, 530);
            this.splitContainer2.SplitterDistance = 248;
            this.splitContainer2.TabIndex = 0;
            // 
            // panelModems
            // 
            this.panelModems.Controls.Add(this.labModemState2);
            this.panelModems.Controls.Add(this.labModemState1);
            this.panelModems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelModems.Location = new System.Drawing.Point(0, 0);
            this.panelModems.Name = "panelModems";
            this.panelModems.Size = new System.Drawing.Size(744, 278);
            this.panelModems.TabIndex = 0;
            // 
            // labModemState1
            // 
            this.labModemState1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labModemState1.Location = new System.Drawing.Point(0, 0);
            this.labModemState1.Name = "labModemState1";
            this.labModemState1.Size = new System.Drawing.Size(355, 278);
            this.labModemState1.TabIndex = 0;
            this.labModemState1.Text = "label1";
            // 
            // labModemState2
            // 
            this.labModemState2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labModemState2.Location = new System.Drawing.Point(355, 0);
            this.labModemState2.Name = "labModemState2";
            this.labModemState2.Size = new System.Drawing.Size(389, 278);
            this.labModemState2.TabIndex = 1;
            this.labModemState2.Text = "label2";
            // 
            // us1State
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.namePage1);
            this.Controls.Add(this.panelContent);
            this.Name = "us1State";
            this.Size = new System.Drawing.Size(1553, 580);
            this.Load += new System.EventHandler(this.us1State_Load);
            this.panelFaultPribor.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.panelContent.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.panelRight.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panelModems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private PelreNor.UserControls.namePage namePage1;
        private UserControls.StateItem siNo220;
        private UserControls.StateItem siFaultAB;
        private UserControls.StateItem siBodyOpen;
        private UserControls.StateItem siIsConnectRS485;
        private UserControls.StateItem siFaultRip;
        private UserControls.StateItem siFaultTM;
        private UserControls.StateItem siFaultRR;
        private UserControls.StateItem siFaultModem;
        private UserControls.StateItem siFaultOutput12V;
        private UserControls.StateItem siFaultWareLineCir;
        private UserControls.StateItem siFaultWareLineLamp;
        private UserControls.StateBlockZone blockZones;
        private System.Windows.Forms.Label labAB;
        private UserControls.Jampers jampers1;
        private System.Windows.Forms.Panel panelFaultPribor;
        private System.Windows.Forms.Panel panelContent;
        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.Panel panelDevices;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labHeaderDevice;
        private System.Windows.Forms.Label labHeaderFault;
        private System.Windows.Forms.LinkLabel lbAllDevice;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panelModems;
        private System.Windows.Forms.Label labModemState2;
        private System.Windows.Forms.Label labModemState1;

    }
} // namespace PelreNor.FormIntegrated
