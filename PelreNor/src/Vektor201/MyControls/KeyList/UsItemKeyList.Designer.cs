using System;

namespace Vektor201.MyControls.KeyList
{
    partial class UsItemKeyList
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            panelEditDescription = new System.Windows.Forms.Panel();
            label1 = new System.Windows.Forms.Label();
            tbDescription = new System.Windows.Forms.TextBox();
            panelEditDescription.SuspendLayout();
            SuspendLayout();
            // 
            // panelEditDescription
            // 
            panelEditDescription.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelEditDescription.Controls.Add(label1);
            panelEditDescription.Controls.Add(tbDescription);
            panelEditDescription.Location = new System.Drawing.Point(3, 30);
            panelEditDescription.Name = "panelEditDescription";
            panelEditDescription.Size = new System.Drawing.Size(284, 28);
            panelEditDescription.TabIndex = 0;
            panelEditDescription.Visible = false;
            panelEditDescription.Click += new EventHandler(UsItemKeyList_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(3, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(59, 13);
            label1.TabIndex = 2;
            label1.Text = "Описание:";
            // 
            // tbDescription
            // 
            tbDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tbDescription.Location = new System.Drawing.Point(69, 3);
            tbDescription.MaxLength = 8;
            tbDescription.Name = "tbDescription";
            tbDescription.Size = new System.Drawing.Size(212, 20);
            tbDescription.TabIndex = 1;
            tbDescription.TextChanged += new EventHandler(TbDescription_TextChanged);
            // 
            // UsItemKeyList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panelEditDescription);
            Name = "UsItemKeyList";
            Size = new System.Drawing.Size(290, 61);
            Click += new EventHandler(UsItemKeyList_Click);
            Paint += new System.Windows.Forms.PaintEventHandler(UsItemKeyList_Paint);
            Resize += new EventHandler(UsItemKeyList_Resize);
            panelEditDescription.ResumeLayout(false);
            panelEditDescription.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelEditDescription;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label1;
    }
}
