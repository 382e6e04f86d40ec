namespace Vektor201.MyControls.ReleList
{
    partial class UsReleList
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UsReleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "UsReleList";
            this.Size = new System.Drawing.Size(429, 443);
            this.Click += new System.EventHandler(this.UsReleList_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UsReleList_Paint);
            this.Resize += new System.EventHandler(this.UsReleList_Resize);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
