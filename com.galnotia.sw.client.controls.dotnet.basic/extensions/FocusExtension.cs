/*
 * Provides an attached bool that moves keyboard focus from a binding or setter. The coerce
 * callback, not a change handler, does the work, so focusing happens while the value is being set,
 * and the value is stored exactly as given.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace com.galnotia.sw.client.controls.dotnet.basic.extensions
{
    public static class FocusExtension
    {
        public static readonly DependencyProperty IsFocusedProperty =
            DependencyProperty.RegisterAttached(
                "IsFocused",
                typeof(bool),
                typeof(FocusExtension),
                new UIPropertyMetadata(false, null, OnCoerceValue));

        public static bool GetIsFocused(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsFocusedProperty);
        }

        public static void SetIsFocused(DependencyObject obj, bool value)
        {
            obj.SetValue(IsFocusedProperty, value);
        }

        private static object OnCoerceValue(DependencyObject d, object baseValue)
        {
            // Setting true on a text box selects all of its text and then focuses it. Setting
            // false clears keyboard focus only if this element is focused. Nothing here writes
            // false back when focus leaves, so a bound value can stay true.
            if ((bool)baseValue)
            {
                var uie = d as UIElement;
                if (uie is TextBoxBase textBoxBase)
                {
                    textBoxBase.SelectAll();
                    textBoxBase.Focus();
                }
                else if (uie is UIElement)
                {
                    uie.Focus();
                }
            }
            else if (((UIElement)d).IsFocused)
                Keyboard.ClearFocus();

            return baseValue;
        }
    }
}
