using C1.WPF.DateTimeEditors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DateTimeContextMenu
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// C1DatePicker preview key down which is responsible to terminate the editing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void datePicker_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Alt turns F into a system key, so e.Key reads System and the letter has to be taken
            // from e.SystemKey instead.
            if (Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.F)
            {
                // Commits the typed date through the C1DatePicker overload in Extensions.
                this.datePicker.FinalizeEditing();
            }
        }

        /// <summary>
        /// C1TimeEditor preview key down which is responsible to terminate the editing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timeEditor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Same Alt+F check as for the date picker; this commits the time editor's typed text
            // through the extension method.
            if (Keyboard.Modifiers == ModifierKeys.Alt && e.SystemKey == Key.F)
            {
                this.timeEditor.FinalizeEditing();
            }
        }

        /// <summary>
        /// C1DatePicker preview mouse right button up, which is responsible for showing context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void datePicker_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The menu is opened by hand on the preview right-button-up, so it shows however the
            // picker's inner parts handle the click.
            this.datePicker.ContextMenu.IsOpen = true;
            // PlacementTarget ties the menu to the picker, which gives the Cut, Copy and Paste
            // commands the picker as their target.
            this.datePicker.ContextMenu.PlacementTarget = this.datePicker;
        }

        /// <summary>
        /// Opens a popup window with a C1TimeEditor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenPopup_Click(object sender, RoutedEventArgs e)
        {
            // Each click makes a new window, and Show does not block, so several popups can be
            // open at once.
            var popup = new PopupWindow();
            popup.Show();
        }
    }
}
