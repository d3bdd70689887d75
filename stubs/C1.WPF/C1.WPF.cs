// Stand-in for the C1 WPF controls, which no registry here serves: only the members that
// DateTimeContextMenu calls, each editor a template that holds one text box named "TextBox".
// Reference the C1 WPF assemblies instead where you have them.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF")]
[assembly: XmlnsDefinition("http://schemas.componentone.com/winfx/2006/xaml", "C1.WPF.DateTimeEditors")]

namespace C1.WPF
{
    /// <summary>
    /// Text box in which the date and time editors are typed
    /// </summary>
    public class C1MaskedTextBox : TextBox
    {
    }
}

namespace C1.WPF.DateTimeEditors
{
    /// <summary>
    /// Builds and fills the "TextBox" part of the editors
    /// </summary>
    internal static class TextBoxPart
    {
        /// <summary>
        /// Gives the editor a template of one C1MaskedTextBox named "TextBox", which takes the focus in its place
        /// </summary>
        /// <param name="editor"></param>
        internal static void Build(Control editor)
        {
            var box = new FrameworkElementFactory(typeof(C1MaskedTextBox), "TextBox");
            //No menu of the box's own, so a right-click shows the editor's ContextMenu
            box.SetValue(FrameworkElement.ContextMenuProperty, null);
            editor.Template = new ControlTemplate(editor.GetType()) { VisualTree = box };
            editor.Focusable = false;
        }

        /// <summary>
        /// Puts the text into the editor's "TextBox" part once its template is applied
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="text"></param>
        internal static void Show(Control editor, string text)
        {
            C1MaskedTextBox box = editor.Template.FindName("TextBox", editor) as C1MaskedTextBox;
            if (box != null)
            {
                box.Text = text;
            }
        }
    }

    /// <summary>
    /// Time editor whose box shows Value as a long time
    /// </summary>
    public class C1TimeEditor : Control
    {
        /// <summary>
        /// Value dependency property, 00:00:00 at the start
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(TimeSpan?), typeof(C1TimeEditor),
            new PropertyMetadata((TimeSpan?)TimeSpan.Zero, (d, e) => ((C1TimeEditor)d).ShowValue()));

        public C1TimeEditor()
        {
            TextBoxPart.Build(this);
        }

        /// <summary>
        /// The time that the editor holds
        /// </summary>
        public TimeSpan? Value
        {
            get { return (TimeSpan?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.ShowValue();
        }

        private void ShowValue()
        {
            TextBoxPart.Show(this, this.Value.HasValue ? new DateTime().Add(this.Value.Value).ToLongTimeString() : string.Empty);
        }
    }

    /// <summary>
    /// Date picker whose box shows SelectedDate as a short date
    /// </summary>
    public class C1DatePicker : Control
    {
        /// <summary>
        /// SelectedDate dependency property, none at the start
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register(
            "SelectedDate", typeof(DateTime?), typeof(C1DatePicker),
            new PropertyMetadata(null, (d, e) => ((C1DatePicker)d).ShowSelectedDate()));

        public C1DatePicker()
        {
            TextBoxPart.Build(this);
        }

        /// <summary>
        /// The date that the picker holds
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            this.ShowSelectedDate();
        }

        private void ShowSelectedDate()
        {
            TextBoxPart.Show(this, this.SelectedDate.HasValue ? this.SelectedDate.Value.ToShortDateString() : string.Empty);
        }
    }
}
