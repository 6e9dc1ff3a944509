// Stand-in for the Syncfusion date editor: a WPF text box that shows its date in the pattern, takes
// a typed date in that pattern when it loses focus, keeps it between the minimum and the maximum,
// and raises DateTimeChanged when the date changes.
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Syncfusion.Windows.Shared
{
    public class DateTimeEdit : TextBox
    {
        public static readonly DependencyProperty DateTimeProperty =
            DependencyProperty.Register("DateTime", typeof(System.DateTime?), typeof(DateTimeEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnDateTimeChanged));

        public static readonly DependencyProperty MinDateTimeProperty =
            DependencyProperty.Register("MinDateTime", typeof(System.DateTime?), typeof(DateTimeEdit));

        public static readonly DependencyProperty MaxDateTimeProperty =
            DependencyProperty.Register("MaxDateTime", typeof(System.DateTime?), typeof(DateTimeEdit));

        public static readonly DependencyProperty PatternProperty =
            DependencyProperty.Register("Pattern", typeof(string), typeof(DateTimeEdit),
                new FrameworkPropertyMetadata("d", (d, e) => ((DateTimeEdit)d).ShowDate()));

        public event PropertyChangedCallback DateTimeChanged;

        public System.DateTime? DateTime
        {
            get { return (System.DateTime?)GetValue(DateTimeProperty); }
            set { SetValue(DateTimeProperty, value); }
        }

        public System.DateTime? MinDateTime
        {
            get { return (System.DateTime?)GetValue(MinDateTimeProperty); }
            set { SetValue(MinDateTimeProperty, value); }
        }

        public System.DateTime? MaxDateTime
        {
            get { return (System.DateTime?)GetValue(MaxDateTimeProperty); }
            set { SetValue(MaxDateTimeProperty, value); }
        }

        public string Pattern
        {
            get { return (string)GetValue(PatternProperty); }
            set { SetValue(PatternProperty, value); }
        }

        private static void OnDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (DateTimeEdit)d;
            edit.ShowDate();
            edit.DateTimeChanged?.Invoke(edit, e);
        }

        private void ShowDate()
        {
            Text = DateTime?.ToString(Pattern, CultureInfo.CurrentCulture) ?? "";
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            if (Text.Length == 0)
                DateTime = null;
            else if (System.DateTime.TryParseExact(Text, Pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out var date))
                DateTime = date < MinDateTime ? MinDateTime : date > MaxDateTime ? MaxDateTime : date;
            // Text that is no date in the pattern, or a date that was moved into range, shows the date held.
            ShowDate();
            base.OnLostKeyboardFocus(e);
        }
    }
}
