/*
 * ListView row that also keeps a typed value, which is set only in a constructor and exposed
 * read-only.
 */
using System.Windows.Forms;

namespace LibrarySYRETIA.Controls
{
    /// <summary>
    /// Extends the base WinForms ListViewItem by also containing an associated
    /// [typed] object.
    /// </summary>
    public class ListViewItem<T> : ListViewItem
    {
        /// <summary>
        /// True only for the value-only constructor; it changes ToString, not the Text that the
        /// ListView shows, and Text stays empty for that constructor.
        /// </summary>
        private readonly bool _useCustomToString;

        public T Value { get; private set; }

        public ListViewItem(string[] items, T value)
            : base(items)
        {
            Value = value;
        }

        public ListViewItem(string text, T value)
            : base(text)
        {
            Value = value;
        }

        public ListViewItem(T value)
        {
            _useCustomToString = true;
            Value = value;
        }

        public override string ToString()
        {
            if (_useCustomToString)
            {
                if (Value != null)
                {
                    return Value.ToString();
                }
                else
                {
                    // A null value is reported as the text "null" instead of throwing.
                    return "null";
                }
            }

            return base.ToString();
        }
    }
}
