namespace Vektor201.MyControls.TakticaPanel {
    partial class UsTakticaPanel {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.panelContainerControlsTaktics = new System.Windows.Forms.Panel();
            this.panelNotification = new System.Windows.Forms.Panel();
            this.chbLongOpv = new System.Windows.Forms.CheckBox();
            this.panelTechnologi = new System.Windows.Forms.Panel();
            this.chNoKey = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.nudEdgeDown = new System.Windows.Forms.NumericUpDown();
            this.nudEdgeUP = new System.Windows.Forms.NumericUpDown();
            this.chAutoTechno = new System.Windows.Forms.CheckBox();
            this.chNotmTechno = new System.Windows.Forms.CheckBox();
            this.chNoButton = new System.Windows.Forms.CheckBox();
            this.panelSecure = new System.Windows.Forms.Panel();
            this.panelDelSir = new System.Windows.Forms.Panel();
            this.rbDelAlarm15 = new System.Windows.Forms.RadioButton();
            this.rbDelAlarm30 = new System.Windows.Forms.RadioButton();
            this.rbDelAlarm60 = new System.Windows.Forms.RadioButton();
            this.rbDelAlarm45 = new System.Windows.Forms.RadioButton();
            this.chDelSet = new System.Windows.Forms.CheckBox();
            this.chAutoSecury = new System.Windows.Forms.CheckBox();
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
            this.panelSecureButton = new System.Windows.Forms.Panel();
            this.chNotmSecureButton = new System.Windows.Forms.CheckBox();
            this.panelContainerControlsTaktics.SuspendLayout();
            this.panelNotification.SuspendLayout();
            this.panelTechnologi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeUP)).BeginInit();
            this.panelSecure.SuspendLayout();
            this.panelDelSir.SuspendLayout();
            this.panelDelSet.SuspendLayout();
            this.panelFire.SuspendLayout();
            this.panelSecureButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainerControlsTaktics
            // 
            this.panelContainerControlsTaktics.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelContainerControlsTaktics.BackColor = System.Drawing.Color.Transparent;
            this.panelContainerControlsTaktics.Controls.Add(this.panelSecureButton);
            this.panelContainerControlsTaktics.Controls.Add(this.panelNotification);
            this.panelContainerControlsTaktics.Controls.Add(this.panelTechnologi);
            this.panelContainerControlsTaktics.Controls.Add(this.panelSecure);
            this.panelContainerControlsTaktics.Controls.Add(this.panelFire);
            this.panelContainerControlsTaktics.Location = new System.Drawing.Point(0, 0);
            this.panelContainerControlsTaktics.Name = "panelContainerControlsTaktics";
            this.panelContainerControlsTaktics.Size = new System.Drawing.Size(507, 161);
            this.panelContainerControlsTaktics.TabIndex = 102;
            // 
            // panelNotification
            // 
            this.panelNotification.Controls.Add(this.chbLongOpv);
            this.panelNotification.Location = new System.Drawing.Point(3, 3);
            this.panelNotification.Name = "panelNotification";
            this.panelNotification.Size = new System.Drawing.Size(375, 32);
            this.panelNotification.TabIndex = 104;
            // 
            // chbLongOpv
            // 
            this.chbLongOpv.AutoSize = true;
            this.chbLongOpv.Location = new System.Drawing.Point(3, 8);
            this.chbLongOpv.Name = "chbLongOpv";
            this.chbLongOpv.Size = new System.Drawing.Size(341, 17);
            this.chbLongOpv.TabIndex = 103;
            this.chbLongOpv.Text = "При оповещении воспроизвести длинное речевое сообщение";
            this.chbLongOpv.UseVisualStyleBackColor = true;
            // 
            // panelTechnologi
            // 
            this.panelTechnologi.Controls.Add(this.chNoKey);
            this.panelTechnologi.Controls.Add(this.label15);
            this.panelTechnologi.Controls.Add(this.label14);
            this.panelTechnologi.Controls.Add(this.nudEdgeDown);
            this.panelTechnologi.Controls.Add(this.nudEdgeUP);
            this.panelTechnologi.Controls.Add(this.chAutoTechno);
            this.panelTechnologi.Controls.Add(this.chNotmTechno);
            this.panelTechnologi.Controls.Add(this.chNoButton);
            this.panelTechnologi.Location = new System.Drawing.Point(468, 85);
            this.panelTechnologi.Name = "panelTechnologi";
            this.panelTechnologi.Size = new System.Drawing.Size(217, 116);
            this.panelTechnologi.TabIndex = 101;
            this.panelTechnologi.Visible = false;
            // 
            // chNoKey
            // 
            this.chNoKey.AutoSize = true;
            this.chNoKey.Location = new System.Drawing.Point(3, 39);
            this.chNoKey.Name = "chNoKey";
            this.chNoKey.Size = new System.Drawing.Size(211, 17);
            this.chNoKey.TabIndex = 11;
            this.chNoKey.Text = "Отключить управление ключом и БР";
            this.chNoKey.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(122, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 13);
            this.label15.TabIndex = 10;
            this.label15.Text = "Верхний порог";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 80);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(79, 13);
            this.label14.TabIndex = 9;
            this.label14.Text = "Нижний порог";
            // 
            // nudEdgeDown
            // 
            this.nudEdgeDown.Location = new System.Drawing.Point(7, 95);
            this.nudEdgeDown.Name = "nudEdgeDown";
            this.nudEdgeDown.Size = new System.Drawing.Size(88, 20);
            this.nudEdgeDown.TabIndex = 8;
            // 
            // nudEdgeUP
            // 
            this.nudEdgeUP.Location = new System.Drawing.Point(117, 95);
            this.nudEdgeUP.Name = "nudEdgeUP";
            this.nudEdgeUP.Size = new System.Drawing.Size(92, 20);
            this.nudEdgeUP.TabIndex = 7;
            // 
            // chAutoTechno
            // 
            this.chAutoTechno.AutoSize = true;
            this.chAutoTechno.Location = new System.Drawing.Point(3, 3);
            this.chAutoTechno.Name = "chAutoTechno";
            this.chAutoTechno.Size = new System.Drawing.Size(179, 17);
            this.chAutoTechno.TabIndex = 6;
            this.chAutoTechno.Text = "Автовозврат технологических";
            this.chAutoTechno.UseVisualStyleBackColor = true;
            // 
            // chNotmTechno
            // 
            this.chNotmTechno.AutoSize = true;
            this.chNotmTechno.Location = new System.Drawing.Point(3, 62);
            this.chNotmTechno.Name = "chNotmTechno";
            this.chNotmTechno.Size = new System.Drawing.Size(206, 17);
            this.chNotmTechno.TabIndex = 5;
            this.chNotmTechno.Text = "Круглосуточность технологические";
            this.chNotmTechno.UseVisualStyleBackColor = true;
            // 
            // chNoButton
            // 
            this.chNoButton.AutoSize = true;
            this.chNoButton.Location = new System.Drawing.Point(3, 22);
            this.chNoButton.Name = "chNoButton";
            this.chNoButton.Size = new System.Drawing.Size(188, 17);
            this.chNoButton.TabIndex = 4;
            this.chNoButton.Text = "Отключить управление кнопкой";
            this.chNoButton.UseVisualStyleBackColor = true;
            // 
            // panelSecure
            // 
            this.panelSecure.Controls.Add(this.panelDelSir);
            this.panelSecure.Controls.Add(this.chDelSet);
            this.panelSecure.Controls.Add(this.chAutoSecury);
            this.panelSecure.Controls.Add(this.chDelSir);
            this.panelSecure.Controls.Add(this.chNotmSecury);
            this.panelSecure.Controls.Add(this.panelDelSet);
            this.panelSecure.Controls.Add(this.chDelIn);
            this.panelSecure.Controls.Add(this.chSilent);
            this.panelSecure.Location = new System.Drawing.Point(159, 27);
            this.panelSecure.Name = "panelSecure";
            this.panelSecure.Size = new System.Drawing.Size(271, 138);
            this.panelSecure.TabIndex = 100;
            // 
            // panelDelSir
            // 
            this.panelDelSir.Controls.Add(this.rbDelAlarm15);
            this.panelDelSir.Controls.Add(this.rbDelAlarm30);
            this.panelDelSir.Controls.Add(this.rbDelAlarm60);
            this.panelDelSir.Controls.Add(this.rbDelAlarm45);
            this.panelDelSir.Location = new System.Drawing.Point(22, 58);
            this.panelDelSir.Name = "panelDelSir";
            this.panelDelSir.Size = new System.Drawing.Size(174, 21);
            this.panelDelSir.TabIndex = 101;
            // 
            // rbDelAlarm15
            // 
            this.rbDelAlarm15.AutoSize = true;
            this.rbDelAlarm15.Location = new System.Drawing.Point(3, 1);
            this.rbDelAlarm15.Name = "rbDelAlarm15";
            this.rbDelAlarm15.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm15.TabIndex = 102;
            this.rbDelAlarm15.TabStop = true;
            this.rbDelAlarm15.Text = "15";
            this.rbDelAlarm15.UseVisualStyleBackColor = true;
            // 
            // rbDelAlarm30
            // 
            this.rbDelAlarm30.AutoSize = true;
            this.rbDelAlarm30.Location = new System.Drawing.Point(43, 1);
            this.rbDelAlarm30.Name = "rbDelAlarm30";
            this.rbDelAlarm30.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm30.TabIndex = 99;
            this.rbDelAlarm30.TabStop = true;
            this.rbDelAlarm30.Text = "30";
            this.rbDelAlarm30.UseVisualStyleBackColor = true;
            // 
            // rbDelAlarm60
            // 
            this.rbDelAlarm60.AutoSize = true;
            this.rbDelAlarm60.Location = new System.Drawing.Point(122, 1);
            this.rbDelAlarm60.Name = "rbDelAlarm60";
            this.rbDelAlarm60.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm60.TabIndex = 101;
            this.rbDelAlarm60.TabStop = true;
            this.rbDelAlarm60.Text = "60";
            this.rbDelAlarm60.UseVisualStyleBackColor = true;
            // 
            // rbDelAlarm45
            // 
            this.rbDelAlarm45.AutoSize = true;
            this.rbDelAlarm45.Location = new System.Drawing.Point(83, 1);
            this.rbDelAlarm45.Name = "rbDelAlarm45";
            this.rbDelAlarm45.Size = new System.Drawing.Size(37, 17);
            this.rbDelAlarm45.TabIndex = 100;
            this.rbDelAlarm45.TabStop = true;
            this.rbDelAlarm45.Text = "45";
            this.rbDelAlarm45.UseVisualStyleBackColor = true;
            // 
            // chDelSet
            // 
            this.chDelSet.AutoSize = true;
            this.chDelSet.Location = new System.Drawing.Point(3, 8);
            this.chDelSet.Name = "chDelSet";
            this.chDelSet.Size = new System.Drawing.Size(218, 17);
            this.chDelSet.TabIndex = 97;
            this.chDelSet.Text = "Задержка постановки на охрану (сек)";
            this.chDelSet.UseVisualStyleBackColor = true;
            this.chDelSet.CheckedChanged += new System.EventHandler(this.chDelSet_CheckedChanged);
            // 
            // chAutoSecury
            // 
            this.chAutoSecury.AutoSize = true;
            this.chAutoSecury.Location = new System.Drawing.Point(3, 110);
            this.chAutoSecury.Name = "chAutoSecury";
            this.chAutoSecury.Size = new System.Drawing.Size(91, 17);
            this.chAutoSecury.TabIndex = 3;
            this.chAutoSecury.Text = "Автовозврат";
            this.chAutoSecury.UseVisualStyleBackColor = true;
            this.chAutoSecury.Visible = false;
            // 
            // chDelSir
            // 
            this.chDelSir.AutoSize = true;
            this.chDelSir.Location = new System.Drawing.Point(3, 45);
            this.chDelSir.Name = "chDelSir";
            this.chDelSir.Size = new System.Drawing.Size(145, 17);
            this.chDelSir.TabIndex = 9;
            this.chDelSir.Text = "Задержка на вход (сек)";
            this.chDelSir.UseVisualStyleBackColor = true;
            this.chDelSir.CheckedChanged += new System.EventHandler(this.chDelSir_CheckedChanged);
            // 
            // chNotmSecury
            // 
            this.chNotmSecury.AutoSize = true;
            this.chNotmSecury.Location = new System.Drawing.Point(146, 118);
            this.chNotmSecury.Name = "chNotmSecury";
            this.chNotmSecury.Size = new System.Drawing.Size(125, 17);
            this.chNotmSecury.TabIndex = 8;
            this.chNotmSecury.Text = "Неснимаемая зона";
            this.chNotmSecury.UseVisualStyleBackColor = true;
            this.chNotmSecury.Visible = false;
            // 
            // panelDelSet
            // 
            this.panelDelSet.Controls.Add(this.rbDelSet32);
            this.panelDelSet.Controls.Add(this.rbDelSet64);
            this.panelDelSet.Controls.Add(this.rbDelSet96);
            this.panelDelSet.Location = new System.Drawing.Point(-4, 26);
            this.panelDelSet.Name = "panelDelSet";
            this.panelDelSet.Size = new System.Drawing.Size(209, 20);
            this.panelDelSet.TabIndex = 98;
            // 
            // rbDelSet32
            // 
            this.rbDelSet32.AutoSize = true;
            this.rbDelSet32.Location = new System.Drawing.Point(29, -1);
            this.rbDelSet32.Name = "rbDelSet32";
            this.rbDelSet32.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet32.TabIndex = 4;
            this.rbDelSet32.TabStop = true;
            this.rbDelSet32.Text = "32";
            this.rbDelSet32.UseVisualStyleBackColor = true;
            // 
            // rbDelSet64
            // 
            this.rbDelSet64.AutoSize = true;
            this.rbDelSet64.Location = new System.Drawing.Point(69, -1);
            this.rbDelSet64.Name = "rbDelSet64";
            this.rbDelSet64.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet64.TabIndex = 5;
            this.rbDelSet64.TabStop = true;
            this.rbDelSet64.Text = "64";
            this.rbDelSet64.UseVisualStyleBackColor = true;
            // 
            // rbDelSet96
            // 
            this.rbDelSet96.AutoSize = true;
            this.rbDelSet96.Location = new System.Drawing.Point(108, -1);
            this.rbDelSet96.Name = "rbDelSet96";
            this.rbDelSet96.Size = new System.Drawing.Size(37, 17);
            this.rbDelSet96.TabIndex = 96;
            this.rbDelSet96.TabStop = true;
            this.rbDelSet96.Text = "96";
            this.rbDelSet96.UseVisualStyleBackColor = true;
            // 
            // chDelIn
            // 
            this.chDelIn.AutoSize = true;
            this.chDelIn.Location = new System.Drawing.Point(3, 95);
            this.chDelIn.Name = "chDelIn";
            this.chDelIn.Size = new System.Drawing.Size(174, 17);
            this.chDelIn.TabIndex = 10;
            this.chDelIn.Text = "Посылать извещение \"Вход\"";
            this.chDelIn.UseVisualStyleBackColor = true;
            this.chDelIn.Visible = false;
            // 
            // chSilent
            // 
            this.chSilent.AutoSize = true;
            this.chSilent.Location = new System.Drawing.Point(3, 80);
            this.chSilent.Name = "chSilent";
            this.chSilent.Size = new System.Drawing.Size(99, 17);
            this.chSilent.TabIndex = 97;
            this.chSilent.Text = "Тихая тревога";
            this.chSilent.UseVisualStyleBackColor = true;
            // 
            // panelFire
            // 
            this.panelFire.Controls.Add(this.chNotmFire);
            this.panelFire.Location = new System.Drawing.Point(6, 56);
            this.panelFire.Name = "panelFire";
            this.panelFire.Size = new System.Drawing.Size(217, 20);
            this.panelFire.TabIndex = 99;
            // 
            // chNotmFire
            // 
            this.chNotmFire.AutoSize = true;
            this.chNotmFire.Location = new System.Drawing.Point(3, 3);
            this.chNotmFire.Name = "chNotmFire";
            this.chNotmFire.Size = new System.Drawing.Size(125, 17);
            this.chNotmFire.TabIndex = 2;
            this.chNotmFire.Text = "Неснимаемая зона";
            this.chNotmFire.UseVisualStyleBackColor = true;
            // 
            // panelSecureButton
            // 
            this.panelSecureButton.Controls.Add(this.chNotmSecureButton);
            this.panelSecureButton.Location = new System.Drawing.Point(5, 83);
            this.panelSecureButton.Name = "panelSecureButton";
            this.panelSecureButton.Size = new System.Drawing.Size(217, 20);
            this.panelSecureButton.TabIndex = 105;
            // 
            // chNotmSecureButton
            // 
            this.chNotmSecureButton.AutoSize = true;
            this.chNotmSecureButton.Location = new System.Drawing.Point(3, 3);
            this.chNotmSecureButton.Name = "chNotmSecureButton";
            this.chNotmSecureButton.Size = new System.Drawing.Size(125, 17);
            this.chNotmSecureButton.TabIndex = 2;
            this.chNotmSecureButton.Text = "Неснимаемая зона";
            this.chNotmSecureButton.UseVisualStyleBackColor = true;
            // 
            // UsTakticaPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelContainerControlsTaktics);
            this.Name = "UsTakticaPanel";
            this.Size = new System.Drawing.Size(510, 164);
            this.Load += new System.EventHandler(this.UsTakticaPanel_Load);
            this.Click += new System.EventHandler(this.UsTakticaPanel_Click);
            this.panelContainerControlsTaktics.ResumeLayout(false);
            this.panelNotification.ResumeLayout(false);
            this.panelNotification.PerformLayout();
            this.panelTechnologi.ResumeLayout(false);
            this.panelTechnologi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEdgeUP)).EndInit();
            this.panelSecure.ResumeLayout(false);
            this.panelSecure.PerformLayout();
            this.panelDelSir.ResumeLayout(false);
            this.panelDelSir.PerformLayout();
            this.panelDelSet.ResumeLayout(false);
            this.panelDelSet.PerformLayout();
            this.panelFire.ResumeLayout(false);
            this.panelFire.PerformLayout();
            this.panelSecureButton.ResumeLayout(false);
            this.panelSecureButton.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelContainerControlsTaktics;
        private System.Windows.Forms.Panel panelTechnologi;
        private System.Windows.Forms.CheckBox chNoKey;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown nudEdgeDown;
        private System.Windows.Forms.NumericUpDown nudEdgeUP;
        private System.Windows.Forms.CheckBox chAutoTechno;
        private System.Windows.Forms.CheckBox chNotmTechno;
        private System.Windows.Forms.CheckBox chNoButton;
        private System.Windows.Forms.Panel panelSecure;
        private System.Windows.Forms.Panel panelDelSir;
        private System.Windows.Forms.RadioButton rbDelAlarm15;
        private System.Windows.Forms.RadioButton rbDelAlarm30;
        private System.Windows.Forms.RadioButton rbDelAlarm60;
        private System.Windows.Forms.RadioButton rbDelAlarm45;
        private System.Windows.Forms.CheckBox chDelSet;
        private System.Windows.Forms.CheckBox chAutoSecury;
        private System.Windows.Forms.CheckBox chDelSir;
        private System.Windows.Forms.CheckBox chNotmSecury;
        private System.Windows.Forms.Panel panelDelSet;
        private System.Windows.Forms.RadioButton rbDelSet32;
        private System.Windows.Forms.RadioButton rbDelSet64;
        private System.Windows.Forms.RadioButton rbDelSet96;
        private System.Windows.Forms.CheckBox chDelIn;
        private System.Windows.Forms.CheckBox chSilent;
        private System.Windows.Forms.Panel panelFire;
        private System.Windows.Forms.CheckBox chNotmFire;
        private System.Windows.Forms.Panel panelNotification;
        private System.Windows.Forms.CheckBox chbLongOpv;
        private System.Windows.Forms.Panel panelSecureButton;
        private System.Windows.Forms.CheckBox chNotmSecureButton;
    }
}
