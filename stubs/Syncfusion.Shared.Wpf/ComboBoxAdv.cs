// Stand-in for the Syncfusion combo box: a plain WPF combo box. It holds the default text and the
// delimiter it is given, but neither shows a placeholder nor joins several selected values.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
    public class ComboBoxAdv : ComboBox
    {
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(ComboBoxAdv));

        public static readonly DependencyProperty SelectedValueDelimiterProperty =
            DependencyProperty.Register("SelectedValueDelimiter", typeof(string), typeof(ComboBoxAdv));

        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

        public string SelectedValueDelimiter
        {
            get { return (string)GetValue(SelectedValueDelimiterProperty); }
            set { SetValue(SelectedValueDelimiterProperty, value); }
        }
    }
}
