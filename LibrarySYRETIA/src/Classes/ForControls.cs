/*
 * Fills ComboBoxes with NV items and selects an item by its integer value; the select methods
 * compare NV.value, so they expect boxes filled with NV items.
 */
using System.Windows.Forms;

namespace LibrarySYRETIA.Classes
{
    public static class  ForControls
    {
        //Вызвать ComboBox Заполнить NV (Name Value)
        public static void FillComboboxNo0Yes1(ComboBox cb)
        {
            cb.Items.Clear();
            // The yes item (value 1) is added before the no item (value 0), so index 0 holds value
            // 1.
            cb.Items.Add(new NV("Да", 1));
            cb.Items.Add(new NV("Нет", 0));
        }
        //Вызвать ComboBox Заполнить NV (Name Value)
        public static void FillCombobox(ComboBox cb, int valueStart, int valueEnd, int step, string zeroText = "")
        {
            cb.Items.Clear();
            // valueEnd is exclusive: (0, 5, 1, "Off") gives Off, 1, 2, 3, 4 with values 0 to 4.
            for (int i = valueStart; i < valueEnd; i += step)
            {
                string str = i.ToString();
                if (zeroText != "" && i == 0)
                    str = zeroText;
                cb.Items.Add(new NV(str, i));
            }
        }
        //Вызвать ComboBox Заполнить NV (Name Value) где value * на 10
        public static void FillComboboxUmnogit10(ComboBox cb, int valueStart, int valueEnd, int step, string zeroText = "")
        {
            cb.Items.Clear();
            for (int i = valueStart; i < valueEnd; i += step)
            {
                // Only the shown text is scaled: (1, 4, 1) shows 10, 20, 30 while the stored
                // values stay 1, 2, 3, so selection uses the unscaled value.
                string str = (i * 10).ToString();//показываем значение в 10 конце
                if (zeroText != "" && i == 0)
                    str = zeroText;
                cb.Items.Add(new NV(str, i));
            }
        }
        //Вызвать ComboBox Выбрать значение NV в ранее заполненом ComboBox
        public static void SelectValueComboBox(ComboBox cb, int value)
        {
            // Selects the first item with that value; with no match the current selection stays as
            // it was.
            for (int i = 0; i < cb.Items.Count; i++)
                if ((cb.Items[i] as NV).value == value)
                {
                    cb.SelectedIndex = i;
                    break;
                }
        }
        public static void SelectValueComboBoxNVInt(ComboBox cb, int value)
        {
            for (int i = 0; i < cb.Items.Count; i++)
                if ((cb.Items[i] as NV).value == value)
                {
                    cb.SelectedIndex = i;
                    break;
                }
        }
    }
}
