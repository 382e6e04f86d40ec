namespace PelreNor.UserControls
{
    partial class StateItemDevice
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
            this.labState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labState
            // 
            this.labState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labState.Location = new System.Drawing.Point(3, 3);
            this.labState.Name = "labState";
            this.labState.Size = new System.Drawing.Size(797, 38);
            this.labState.TabIndex = 0;
            // 
            // StateItemDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labState);
            this.Name = "StateItemDevice";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(803, 44);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labState;
    }
}
