using C1.WPF.DateTimeEditors;
using System.Windows;
using System.Windows.Input;

namespace DateTimeContextMenu
{
    /// <summary>
    /// Interaction logic for PopupWindow.xaml
    /// </summary>
    public partial class PopupWindow : Window
    {
        public PopupWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// C1TimeEditor preview key down, which terminates the editing and closes the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeEditor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // OriginalSource is cast straight to C1MaskedTextBox, so Return must come from the
                // editor's inner text box; an empty box keeps the window open.
                if (!string.IsNullOrEmpty(((C1.WPF.C1MaskedTextBox)e.OriginalSource).Text))
                {
                    this.timeEditor.FinalizeEditing();
                    // Value is read after FinalizeEditing, so the box shows the committed time and
                    // not the value from before the edit.
                    MessageBox.Show(this.timeEditor.Value.ToString());
                    this.Close();
                }

            }
        }
    }
}
