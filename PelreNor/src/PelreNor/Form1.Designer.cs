namespace PelreNor
{
    partial class Form1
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
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpState = new System.Windows.Forms.TabPage();
            this.tpZones = new System.Windows.Forms.TabPage();
            this.tpTactics = new System.Windows.Forms.TabPage();
            this.tpDevices = new System.Windows.Forms.TabPage();
            this.tpKeys = new System.Windows.Forms.TabPage();
            this.tpRele = new System.Windows.Forms.TabPage();
            this.tpLinks = new System.Windows.Forms.TabPage();
            this.btJournal = new System.Windows.Forms.Button();
            this.panelCommand = new System.Windows.Forms.FlowLayoutPanel();
            this.btRead = new System.Windows.Forms.Button();
            this.btWrite = new System.Windows.Forms.Button();
            this.us1State = new PelreNor.FormIntegrated.us1State();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpState);
            this.tabMain.Controls.Add(this.tpZones);
            this.tabMain.Controls.Add(this.tpTactics);
            this.tabMain.Controls.Add(this.tpDevices);
            this.tabMain.Controls.Add(this.tpKeys);
            this.tabMain.Controls.Add(this.tpRele);
            this.tabMain.Controls.Add(this.tpLinks);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1024, 700);
            this.tabMain.TabIndex = 0;
            // 
            // tpState
            // 
            this.tpState.Location = new System.Drawing.Point(4, 22);
            this.tpState.Name = "tpState";
            this.tpState.Size = new System.Drawing.Size(1016, 674);
            this.tpState.TabIndex = 0;
            this.tpState.Text = "Состояние";
            this.tpState.UseVisualStyleBackColor = true;
            // 
            // tpZones
            // 
            this.tpZones.Location = new System.Drawing.Point(4, 22);
            this.tpZones.Name = "tpZones";
            this.tpZones.Size = new System.Drawing.Size(1016, 674);
            this.tpZones.TabIndex = 1;
            this.tpZones.Text = "Зоны";
            this.tpZones.UseVisualStyleBackColor = true;
            // 
            // tpTactics
            // 
            this.tpTactics.Location = new System.Drawing.Point(4, 22);
            this.tpTactics.Name = "tpTactics";
            this.tpTactics.Size = new System.Drawing.Size(1016, 674);
            this.tpTactics.TabIndex = 2;
            this.tpTactics.Text = "Тактики";
            this.tpTactics.UseVisualStyleBackColor = true;
            // 
            // tpDevices
            // 
            this.tpDevices.Location = new System.Drawing.Point(4, 22);
            this.tpDevices.Name = "tpDevices";
            this.tpDevices.Size = new System.Drawing.Size(1016, 674);
            this.tpDevices.TabIndex = 3;
            this.tpDevices.Text = "Радиоустройства";
            this.tpDevices.UseVisualStyleBackColor = true;
            // 
            // tpKeys
            // 
            this.tpKeys.Location = new System.Drawing.Point(4, 22);
            this.tpKeys.Name = "tpKeys";
            this.tpKeys.Size = new System.Drawing.Size(1016, 674);
            this.tpKeys.TabIndex = 4;
            this.tpKeys.Text = "Ключи";
            this.tpKeys.UseVisualStyleBackColor = true;
            // 
            // tpRele
            // 
            this.tpRele.Location = new System.Drawing.Point(4, 22);
            this.tpRele.Name = "tpRele";
            this.tpRele.Size = new System.Drawing.Size(1016, 674);
            this.tpRele.TabIndex = 5;
            this.tpRele.Text = "Реле";
            this.tpRele.UseVisualStyleBackColor = true;
            // 
            // tpLinks
            // 
            this.tpLinks.Location = new System.Drawing.Point(4, 22);
            this.tpLinks.Name = "tpLinks";
            this.tpLinks.Size = new System.Drawing.Size(1016, 674);
            this.tpLinks.TabIndex = 6;
            this.tpLinks.Text = "Правила связи";
            this.tpLinks.UseVisualStyleBackColor = true;
            // 
            // btJournal
            // 
            this.btJournal.AutoSize = true;
            this.btJournal.Name = "btJournal";
            this.btJournal.TabIndex = 2;
            this.btJournal.Text = "Журнал событий";
            this.btJournal.UseVisualStyleBackColor = true;
            this.btJournal.Click += new System.EventHandler(this.btJournal_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.panelCommand);
            //
            // panelCommand
            //
            this.panelCommand.AutoSize = true;
            this.panelCommand.Controls.Add(this.btRead);
            this.panelCommand.Controls.Add(this.btWrite);
            this.panelCommand.Controls.Add(this.btJournal);
            this.panelCommand.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCommand.Name = "panelCommand";
            //
            // btRead
            //
            this.btRead.AutoSize = true;
            this.btRead.Name = "btRead";
            this.btRead.TabIndex = 0;
            this.btRead.Text = "Прочитать конфигурацию";
            this.btRead.UseVisualStyleBackColor = true;
            this.btRead.Click += new System.EventHandler(this.btRead_Click);
            //
            // btWrite
            //
            this.btWrite.AutoSize = true;
            this.btWrite.Enabled = false;
            this.btWrite.Name = "btWrite";
            this.btWrite.TabIndex = 1;
            this.btWrite.Text = "Записать конфигурацию";
            this.btWrite.UseVisualStyleBackColor = true;
            this.btWrite.Click += new System.EventHandler(this.btWrite_Click);
            //
            // us1State
            //
            this.us1State.Dock = System.Windows.Forms.DockStyle.Fill;
            this.us1State.Name = "us1State";
            this.tpState.Controls.Add(this.us1State);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpState;
        private System.Windows.Forms.TabPage tpZones;
        private System.Windows.Forms.TabPage tpTactics;
        private System.Windows.Forms.TabPage tpDevices;
        private System.Windows.Forms.TabPage tpKeys;
        private System.Windows.Forms.TabPage tpRele;
        private System.Windows.Forms.TabPage tpLinks;
        private System.Windows.Forms.Button btJournal;
        private System.Windows.Forms.FlowLayoutPanel panelCommand;
        private System.Windows.Forms.Button btRead;
        private System.Windows.Forms.Button btWrite;
        private PelreNor.FormIntegrated.us1State us1State;
    }
}
