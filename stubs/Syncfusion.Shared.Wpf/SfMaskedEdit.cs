// Stand-in for the Syncfusion masked editor: a WPF text box whose Value and text follow each other.
// It holds the mask it is given but does no masking.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Controls.Input
{
    public class SfMaskedEdit : TextBox
    {
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register("Mask", typeof(string), typeof(SfMaskedEdit));

        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(SfMaskedEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        public string Mask
        {
            get { return (string)GetValue(MaskProperty); }
            set { SetValue(MaskProperty, value); }
        }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var edit = (SfMaskedEdit)d;
            var text = e.NewValue?.ToString() ?? "";
            if (edit.Text != text) edit.Text = text;
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (Value?.ToString() != Text) Value = Text;
            base.OnTextChanged(e);
        }
    }
}
