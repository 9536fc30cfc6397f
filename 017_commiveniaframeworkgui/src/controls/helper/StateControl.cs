/*
 * Extensions that decide which controls are tracked for changes and take snapshots of their
 * current values as IWinFormsChangeState objects.
 */
namespace com.mivenia.framework.gui.controls.helper
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using databinding;
    using common.ui.date;
    using states.winforms;

    public static class StateControl
    {
        /// <summary>
        /// Some listed types, such as Button, Label, GroupBox, PictureBox, TreeView and
        /// DataGridView, yield no state from ChangeStates.
        /// </summary>
        public static bool IsWatchedControl(this Control control)
        {
            if (control is TextBoxBase
                || control is CheckBox
                || control is PictureBox
                || control is Button
                || control is RadioButton
                || control is ComboBox
                || control is ListBox
                || control is DateTimePicker
                || control is TreeView
                || control is GroupBox
                || control is Label
                || control is DataGridView)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An iterator, so each value is read when the sequence is enumerated, not when
        /// ChangeStates is called. The type checks are independent, so a control that is an
        /// instance of several checked types yields one state per match, and a control matching
        /// none yields an empty sequence.
        /// </summary>
        public static IEnumerable<IWinFormsChangeState> ChangeStates(this Control control)
        {
            TextBoxBase textBox = control as TextBoxBase;

            if (textBox != null)
            {
                yield return new WinFormsTextState(textBox, textBox.Text);
            }

            var checkBox = control as CheckBox;

            if (checkBox != null)
            {
                yield return new WinFormsCheckBoxCheckedState(checkBox, checkBox.Checked);
            }

            var enumComboBox = control as EnumComboBox;

            if (enumComboBox != null)
            {
                yield return new WinFormsSelectedItemState(enumComboBox, enumComboBox.SelectedItem);
            }

            var comboBox = control as ComboBox;

            if (comboBox != null)
            {
                yield return new WinFormsSelectedItemState(comboBox, comboBox.SelectedItem);
            }

            var dateTimePicker = control as DateTimePicker;

            if (dateTimePicker != null)
            {
                yield return new WinFormsDateTimePickerState(dateTimePicker, dateTimePicker.Value);
            }

            var listBox = control as ListBox;

            if (listBox != null)
            {
                yield return new WinFormsSelectedItemState(listBox, listBox.SelectedItem);
            }

            var radioButton = control as RadioButton;

            if (radioButton != null)
            {
                yield return new WinFormsRadioButtonCheckedState(radioButton, radioButton.Checked);
            }

            var enumRadioGroup = control as EnumRadioGroup;

            if (enumRadioGroup != null)
            {
                // Yields one state per radio button in the group, each holding that button's
                // current Checked value.
                foreach (var item in enumRadioGroup.RadioButtons)
                {
                    yield return new WinFormsRadioButtonCheckedState(item, item.Checked);
                }
            }

            var dateControl = control as DateControl;

            if (dateControl != null)
            {
                // Built from the control alone; the value it records is chosen by
                // WinFormsDateState.
                yield return new WinFormsDateState(dateControl);
            }
        }
    }
}
