namespace PelreNor.UserControls
{
    partial class StateBlockZone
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
            this.flowZones = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowZones
            // 
            this.flowZones.AutoScroll = true;
            this.flowZones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowZones.Location = new System.Drawing.Point(0, 0);
            this.flowZones.Name = "flowZones";
            this.flowZones.Size = new System.Drawing.Size(744, 248);
            this.flowZones.TabIndex = 0;
            // 
            // StateBlockZone
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowZones);
            this.Name = "StateBlockZone";
            this.Size = new System.Drawing.Size(744, 248);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowZones;
    }
}
