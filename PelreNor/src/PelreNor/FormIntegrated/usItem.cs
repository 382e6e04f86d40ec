/*
 * A light-blue bordered label that shows the Name of an NV<int> item and keeps its Value as
 * IdItem. Its hidden delete button raises ClickDelete with the label as sender.
 */
using System;
using System.Windows.Forms;
using PelreNor.Properties;

namespace PelreNor.FormIntegrated
{
	/// <summary>
	/// Элемент в контекстном меню для каждого состояния
	/// </summary>
    public partial class usItem : Label
	{
		#region Поля и свойства 

		/// <summary>
		/// Имя item
		/// </summary>
		public string NameItem
		{
			get { return Text; }
			set { Text = value; }
		}

	    public int IdItem { get; set; }
		#endregion

		#region События

        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does nothing.
        /// </summary>
        public event EventHandler ClickDelete = delegate { };

		#endregion

		#region Методы

		/// <summary>
		/// Конструктор, всегда
		/// </summary>
        public usItem(NV<int> item)
		{
			InitializeComponent();

            BackColor = System.Drawing.Color.LightBlue;
			BorderStyle = BorderStyle.Fixed3D;
			NameItem = item.Name;
		    IdItem = item.Value;
		}

		#endregion

        private void btDelete_Click(object sender, EventArgs e)
        {
            ClickDelete?.Invoke(this, new EventArgs());
        }
	}
}
