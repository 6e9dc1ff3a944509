// Stand-in for the Syncfusion masked editor: a WPF text box whose Value and text follow each other.
// The mask is read in MaskedTextProvider's form (0 a digit, L a letter, other characters literals):
// while it is set, the text's characters are added to a new provider in order, those it refuses are
// dropped, and the box shows what the provider holds up to its last assigned position.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Controls.Input
{
    public class SfMaskedEdit : TextBox
    {
        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register("Mask", typeof(string), typeof(SfMaskedEdit),
                new FrameworkPropertyMetadata(null, (d, e) => ((SfMaskedEdit)d).ApplyMask()));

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
            if (ApplyMask()) return;
            if (Value?.ToString() != Text) Value = Text;
            base.OnTextChanged(e);
        }

        // Returns true when the masked text differs and was put in the box, which raises the change again.
        private bool ApplyMask()
        {
            if (string.IsNullOrEmpty(Mask)) return false;
            var provider = new MaskedTextProvider(Mask);
            foreach (var c in Text) provider.Add(c);
            var text = provider.ToString(false, true, 0, provider.LastAssignedPosition + 1);
            if (text == Text) return false;
            Text = text;
            CaretIndex = text.Length;
            return true;
        }
    }
}
