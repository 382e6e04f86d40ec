namespace PelreNor.UserControls.DeviceF.DeviceFNoMask
{
    partial class ItemDeviceNoMask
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
            this.components = new System.ComponentModel.Container();
            this.tbName = new System.Windows.Forms.TextBox();
            this.btEdit = new System.Windows.Forms.Button();
            this.btApply = new System.Windows.Forms.Button();
            this.btDel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(5, 13);
            this.tbName.MaxLength = 14;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(255, 20);
            this.tbName.TabIndex = 0;
            this.tbName.Visible = false;
            // 
            // btEdit
            // 
            this.btEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btEdit.BackColor = System.Drawing.Color.Transparent;
            this.btEdit.BackgroundImage = global::PelreNor.Properties.Resources.edit;
            this.btEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btEdit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btEdit.Location = new System.Drawing.Point(265, 5);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(24, 24);
            this.btEdit.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btEdit, "Изменить описание");
            this.btEdit.UseVisualStyleBackColor = false;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btApply.BackColor = System.Drawing.Color.Transparent;
            this.btApply.BackgroundImage = global::PelreNor.Properties.Resources.Ok;
            this.btApply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btApply.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btApply.Location = new System.Drawing.Point(265, 5);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(24, 24);
            this.btApply.TabIndex = 2;
            this.toolTip1.SetToolTip(this.btApply, "Применить");
            this.btApply.UseVisualStyleBackColor = false;
            this.btApply.Visible = false;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btDel
            // 
            this.btDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btDel.BackColor = System.Drawing.Color.Transparent;
            this.btDel.BackgroundImage = global::PelreNor.Properties.Resources.Delete;
            this.btDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btDel.Location = new System.Drawing.Point(293, 5);
            this.btDel.Name = "btDel";
            this.btDel.Size = new System.Drawing.Size(24, 24);
            this.btDel.TabIndex = 3;
            this.toolTip1.SetToolTip(this.btDel, "Удалить");
            this.btDel.UseVisualStyleBackColor = false;
            this.btDel.Click += new System.EventHandler(this.btDel_Click);
            // 
            // ItemDeviceNoMask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.btDel);
            this.DoubleBuffered = true;
            this.Name = "ItemDeviceNoMask";
            this.Size = new System.Drawing.Size(322, 35);
            this.Click += new System.EventHandler(this.ItemDeviceNoMask_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ItemDeviceNoMask_Paint);
            this.Resize += new System.EventHandler(this.ItemDeviceNoMask_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Button btEdit;
        private System.Windows.Forms.Button btApply;
        private System.Windows.Forms.Button btDel;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
