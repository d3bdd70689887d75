using System;
using System.Globalization;

namespace DateTimeContextMenu
{
    public static class Extensions
    {
        /// <summary>
        /// Extension method which is responsible to termiante the editing of C1TimeEditor control
        /// </summary>
        /// <param name="timeEditor"></param>
        public static void FinalizeEditing(this C1.WPF.DateTimeEditors.C1TimeEditor timeEditor)
        {
            //Cache the masked text box for the used time editor
            C1.WPF.C1MaskedTextBox maskedTextBox = timeEditor.Template.FindName("TextBox",timeEditor) as C1.WPF.C1MaskedTextBox;
            //Defining the formats which the editor can fall upon
            var formats = new string[] { "HH:mm:ss", "HH:mm:ss tt", "hh:mm:ss tt", "h:m:s tt", "hh:mm:ss", "h:m:s" };
            // Formats are tried in order with the invariant culture, so "14:05:09" parses as
            // 2:05:09 PM and AM/PM markers must be in English.
            DateTime result;
            //If the parssing operation cannot be done
            if (!DateTime.TryParseExact(maskedTextBox.Text, formats, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out result))
            {
                //Cahe the current editor value, which is null while the editor has none
                TimeSpan? ts = timeEditor.Value;
                //Bind the current value to the required format, empty when there is none
                maskedTextBox.Text = ts.HasValue ? new DateTime().Add(ts.Value).ToLongTimeString() : string.Empty;
            }
            else
            {
                //Set the value of the editor
                timeEditor.Value = result.TimeOfDay;
            }
        }

        /// <summary>
        /// Extension method which is responsible to terminate the editing of C1DatePicker control
        /// </summary>
        /// <param name="datePicker"></param>
        public static void FinalizeEditing(this C1.WPF.DateTimeEditors.C1DatePicker datePicker)
        {
            //Cache the masked text box for the used date picker
            C1.WPF.C1MaskedTextBox maskedTextBox = datePicker.Template.FindName("TextBox", datePicker) as C1.WPF.C1MaskedTextBox;
            DateTime result;
            //If the text is a date in the current culture, the one the picker shows its date in
            if (DateTime.TryParse(maskedTextBox.Text, out result))
            {
                //Set the date of the picker
                datePicker.SelectedDate = result;
            }
            else
            {
                //Bind the current date back to the box, empty when there is none
                maskedTextBox.Text = datePicker.SelectedDate.HasValue ? datePicker.SelectedDate.Value.ToShortDateString() : string.Empty;
            }
        }
    }
}
