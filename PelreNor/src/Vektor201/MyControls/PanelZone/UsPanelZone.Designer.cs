using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Vektor201.MyControls.PanelZone
{
    partial class UsPanelZone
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            panelContent = new Panel();
            SuspendLayout();
            // 
            // panelContent
            // 
            panelContent.Location = new System.Drawing.Point(0, 0);
            panelContent.Name = "panelContent";
            panelContent.Size = new System.Drawing.Size(492, 305);
            panelContent.TabIndex = 0;
            // 
            // UsPanelZone
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = true;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(panelContent);
            Name = "UsPanelZone";
            Size = new System.Drawing.Size(509, 305);
            Click += new EventHandler(PanelZone_Click);
            Resize += new EventHandler(PanelZone_Resize);
            ResumeLayout(false);

        }

        #endregion

        private Panel panelContent;
    }
}
