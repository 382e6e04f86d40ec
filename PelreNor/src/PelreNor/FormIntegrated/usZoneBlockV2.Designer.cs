using System.ComponentModel;

namespace PelreNor.FormIntegrated
{
    partial class usZoneBlockV2
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.panelZone = new System.Windows.Forms.Panel();
            this.panelControlsSetting = new System.Windows.Forms.Panel();
            this.panelSecure = new System.Windows.Forms.Panel();
            this.chDelSet = new System.Windows.Forms.CheckBox();
            this.chDelSir = new System.Windows.Forms.CheckBox();
            this.chNotmSecury = new System.Windows.Forms.CheckBox();
            this.panelDelSet = new System.Windows.Forms.Panel();
            this.rbDelSet32 = new System.Windows.Forms.RadioButton();
            this.rbDelSet64 = new System.Windows.Forms.RadioButton();
            this.rbDelSet96 = new System.Windows.Forms.RadioButton();
            this.chDelIn = new System.Windows.Forms.CheckBox();
            this.chSilent = new System.Windows.Forms.CheckBox();
            this.panelFire = new System.Windows.Forms.Panel();
            this.chNotmFire = new System.Windows.Forms.CheckBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelImageSecure = new System.Windows.Forms.Panel();
            this.panelImageFire = new System.Windows.Forms.Panel();
            this.tbName = new System.Windows.Forms.TextBox();
            this.labNumber = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelNotification = new System.Windows.Forms.Panel();
            this.labNotification = new System.Windows.Forms.Label();
            this.panelSetting.SuspendLayout();
            this.panelZone.SuspendLayout();
            this.panelControlsSetting.SuspendLayout();
            this.panelSecure.SuspendLayout();
            this.panelDelSet.SuspendLayout();
            this.panelFire.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelNotification.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSetting
            // 
            this.panelSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelSetting.BackColor = libObjects.StaticData.ColorEnableCaption;
            this.panelSetting.Controls.Add(this.panelZone);
            this.panelSetting.Controls.Add(this.panelTop);
            this.panelSetting.Location = new System.Drawing.Point(3, 3);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(220, 237);
            this.panelSetting.TabIndex = 0;
            // 
            // panelZone
            // 
            this.panelZone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelZone.Controls.Add(this.panelControlsSetting);
            this.panelZone.Location = new System.Drawing.Point(0, 59);
            this.panelZone.Name = "panelZone";
            this.panelZone.Size = new System.Drawing.Size(220, 178);
            this.panelZone.TabIndex = 12;
            this.panelZone.Visible = false;
            // 
            // panelControlsSetting
            // 
            this.panelControlsSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlsSetting.Controls.Add(this.panelSecure);
            this.panelControlsSetting.Controls.Add(this.panelFire);
            this.panelControlsSetting.Location = new System.Drawing.Point(3, 6);
            this.panelControlsSetting.Name = "panelControlsSetting";
            this.panelControlsSetting.Size = new System.Drawing.Size(217, 142);
            this.panelControlsSetting.TabIndex = 101;
            // 
            // panelSecure
            // 
            this.panelSecure.Controls.Add(this.chDelSet);
            this.panelSecure.Controls.Add(this.chDelSir);
            this.panelSecure.Controls.Add(this.chNotmSecury);
            this.panelSecure.Controls.Add(this.panelDelSet);
            this.panelSecure.Controls.Add(this.chDelIn);
            this.panelSecure.Controls.Add(this.chSilent);
            this.panelSecure.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSecure.Location = new System.Drawing.Point(0, 20);
            this.panelSecure.Name = "panelSecure";
            this.panelSecure.Size = new System.Drawing.Size(217, 122);
            this.panelSecure.TabIndex = 100;
            this.panelSecure.Visible = false;
            // 
            // chDelSet
            // 
            this.chDelSet.AutoSize = true;
            this.chDelSet.Location = new System.Drawing.Point(3, 20);
            this.chDelSet.Name = "chDelSet";
            this.chDelSet.Size = new System.Drawing.Size(218, 17);
            this.chDelSet.TabIndex = 97;
            this.chDelSet.Text = "Задержка постановки на охрану (сек)";
            this.chDelSet.UseVisualStyleBackColor = true;
            this.chDelSet.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chDelSir
            // 
            this.chDelSir.AutoSize = true;
            this.chDelSir.Location = new System.Drawing.Point(3, 59);
            this.chDelSir.Name = "chDelSir";
            this.chDelSir.Size = new System.Drawing.Size(180, 17);
            this.chDelSir.TabIndex = 9;
            this.chDelSir.Text = "Задержка на вход для охр. РУ";
            this.chDelSir.UseVisualStyleBackColor = true;
            this.chDelSir.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chNotmSecury
            // 
            this.chNotmSecury.AutoSize = true;
            this.chNotmSecury.Location = new System.Drawing.Point(3, 2);
            this.chNotmSecury.Name = "chNotmSecury";
            this.chNotmSecury.Size = new System.Drawing.Size(169, 17);
            this.chNotmSecury.TabIndex = 8;
            this.chNotmSecury.Text = "Круглосуточность охранные";
            this.chNotmSecury.UseVisualStyleBackColor = true;
            this.chNotmSecury.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // panelDelSet
            // 
            this.panelDelSet.Controls.Add(this.rbDelSet32);
            this.panelDelSet.Controls.Add(this.rbDelSet64);
            this.panelDelSet.Controls.Add(this.rbDelSet96);
            this.panelDelSet.Location = new System.Drawing.Point(-4, 36);
            this.panelDelSet.Name = "panelDelSet";
            this.panelDelSet.Size = new System.Drawing.Size(209, 20);
            this.panelDelSet.TabIndex = 98;
            // 
            // rbDelSet32
            // 
            this.rbDelSet32.AutoSize = true;
            this.rbDelSet32.Location = new System.Drawing.Point(29, 2);
            this.rbDelSet32.Name = "rbDelSet32";
            this.rbDelSet32.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet32.TabIndex = 4;
            this.rbDelSet32.TabStop = true;
            this.rbDelSet32.Text = "32";
            this.rbDelSet32.UseVisualStyleBackColor = true;
            this.rbDelSet32.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // rbDelSet64
            // 
            this.rbDelSet64.AutoSize = true;
            this.rbDelSet64.Location = new System.Drawing.Point(69, 2);
            this.rbDelSet64.Name = "rbDelSet64";
            this.rbDelSet64.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet64.TabIndex = 5;
            this.rbDelSet64.TabStop = true;
            this.rbDelSet64.Text = "64";
            this.rbDelSet64.UseVisualStyleBackColor = true;
            this.rbDelSet64.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // rbDelSet96
            // 
            this.rbDelSet96.AutoSize = true;
            this.rbDelSet96.Location = new System.Drawing.Point(108, 2);
            this.rbDelSet96.Name = "rbDelSet96";
            this.rbDelSet96.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet96.TabIndex = 96;
            this.rbDelSet96.TabStop = true;
            this.rbDelSet96.Text = "96";
            this.rbDelSet96.UseVisualStyleBackColor = true;
            this.rbDelSet96.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chDelIn
            // 
            this.chDelIn.AutoSize = true;
            this.chDelIn.Location = new System.Drawing.Point(25, 82);
            this.chDelIn.Name = "chDelIn";
            this.chDelIn.Size = new System.Drawing.Size(174, 17);
            this.chDelIn.TabIndex = 10;
            this.chDelIn.Text = "Посылать извещение \"Вход\"";
            this.chDelIn.UseVisualStyleBackColor = true;
            this.chDelIn.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // chSilent
            // 
            this.chSilent.AutoSize = true;
            this.chSilent.Location = new System.Drawing.Point(3, 105);
            this.chSilent.Name = "chSilent";
            this.chSilent.Size = new System.Drawing.Size(99, 17);
            this.chSilent.TabIndex = 97;
            this.chSilent.Text = "Тихая тревога";
            this.chSilent.UseVisualStyleBackColor = true;
            this.chSilent.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // panelFire
            // 
            this.panelFire.Controls.Add(this.chNotmFire);
            this.panelFire.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFire.Location = new System.Drawing.Point(0, 0);
            this.panelFire.Name = "panelFire";
            this.panelFire.Size = new System.Drawing.Size(217, 20);
            this.panelFire.TabIndex = 99;
            this.panelFire.Visible = false;
            // 
            // chNotmFire
            // 
            this.chNotmFire.AutoSize = true;
            this.chNotmFire.Location = new System.Drawing.Point(3, 3);
            this.chNotmFire.Name = "chNotmFire";
            this.chNotmFire.Size = new System.Drawing.Size(172, 17);
            this.chNotmFire.TabIndex = 2;
            this.chNotmFire.Text = "Круглосуточность пожарные";
            this.chNotmFire.UseVisualStyleBackColor = true;
            this.chNotmFire.CheckedChanged += new System.EventHandler(this.ch_CheckedChanged);
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.Controls.Add(this.panelImageSecure);
            this.panelTop.Controls.Add(this.panelImageFire);
            this.panelTop.Controls.Add(this.tbName);
            this.panelTop.Controls.Add(this.labNumber);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(2);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(220, 56);
            this.panelTop.TabIndex = 17;
            // 
            // panelImageSecure
            // 
            this.panelImageSecure.BackgroundImage = global::PelreNor.Properties.Resources.secure;
            this.panelImageSecure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelImageSecure.Location = new System.Drawing.Point(71, 0);
            this.panelImageSecure.Name = "panelImageSecure";
            this.panelImageSecure.Size = new System.Drawing.Size(28, 28);
            this.panelImageSecure.TabIndex = 17;
            // 
            // panelImageFire
            // 
            this.panelImageFire.BackgroundImage = global::PelreNor.Properties.Resources.fire;
            this.panelImageFire.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelImageFire.Location = new System.Drawing.Point(43, 0);
            this.panelImageFire.Name = "panelImageFire";
            this.panelImageFire.Size = new System.Drawing.Size(28, 28);
            this.panelImageFire.TabIndex = 16;
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(6, 33);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(202, 20);
            this.tbName.TabIndex = 15;
            this.tbName.Visible = false;
            this.tbName.TextChanged += new System.EventHandler(this.tbName_TextChanged);
            // 
            // labNumber
            // 
            this.labNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNumber.Location = new System.Drawing.Point(0, 0);
            this.labNumber.Name = "labNumber";
            this.labNumber.Size = new System.Drawing.Size(43, 28);
            this.labNumber.TabIndex = 0;
            this.labNumber.Text = "№22";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelNotification
            // 
            this.panelNotification.BackColor = System.Drawing.Color.LightGray;
            this.panelNotification.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelNotification.Controls.Add(this.labNotification);
            this.panelNotification.Location = new System.Drawing.Point(3, 3);
            this.panelNotification.Name = "panelNotification";
            this.panelNotification.Size = new System.Drawing.Size(220, 237);
            this.panelNotification.TabIndex = 0;
            this.panelNotification.Click += new System.EventHandler(this.panelNumber_Click);
            this.panelNotification.Paint += new System.Windows.Forms.PaintEventHandler(this.panelNotification_Paint);
            // 
            // labNotification
            // 
            this.labNotification.AutoSize = true;
            this.labNotification.BackColor = System.Drawing.Color.Transparent;
            this.labNotification.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labNotification.Location = new System.Drawing.Point(16, 4);
            this.labNotification.Name = "labNotification";
            this.labNotification.Size = new System.Drawing.Size(190, 25);
            this.labNotification.TabIndex = 0;
            this.labNotification.Text = "Зона оповещения";
            this.labNotification.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // usZoneBlockV2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.panelNotification);
            this.Name = "usZoneBlockV2";
            this.Size = new System.Drawing.Size(226, 243);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.usZoneBlockV2_Paint);
            this.panelSetting.ResumeLayout(false);
            this.panelZone.ResumeLayout(false);
            this.panelControlsSetting.ResumeLayout(false);
            this.panelSecure.ResumeLayout(false);
            this.panelSecure.PerformLayout();
            this.panelDelSet.ResumeLayout(false);
            this.panelDelSet.PerformLayout();
            this.panelFire.ResumeLayout(false);
            this.panelFire.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelNotification.ResumeLayout(false);
            this.panelNotification.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSetting;
        private System.Windows.Forms.CheckBox chDelIn;
        private System.Windows.Forms.CheckBox chDelSir;
        private System.Windows.Forms.CheckBox chNotmSecury;
        private System.Windows.Forms.RadioButton rbDelSet96;
        private System.Windows.Forms.RadioButton rbDelSet64;
        private System.Windows.Forms.RadioButton rbDelSet32;
        private System.Windows.Forms.CheckBox chNotmFire;
        private System.Windows.Forms.Label labNumber;
        private System.Windows.Forms.Panel panelZone;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chSilent;
        private System.Windows.Forms.Panel panelSecure;
        private System.Windows.Forms.Panel panelDelSet;
        private System.Windows.Forms.Panel panelFire;
        private System.Windows.Forms.Panel panelControlsSetting;
        private System.Windows.Forms.CheckBox chDelSet;
        private System.Windows.Forms.Panel panelNotification;
        private System.Windows.Forms.Label labNotification;
        private System.Windows.Forms.Panel panelImageFire;
        private System.Windows.Forms.Panel panelImageSecure;

    }
}
