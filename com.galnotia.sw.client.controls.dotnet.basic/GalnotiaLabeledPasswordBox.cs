/*
 * Wraps a labeled PasswordBox as a user control, exposing label, gap width, mask character,
 * maximum length and the password itself as dependency properties that bind two-way by default.
 * The password is mirrored by hand in both directions: the edit handler copies the box's text into
 * GalnotiaPasswordValue, and that property's change callback copies values set from outside back
 * into the box. Each direction skips the write when the text already matches. After each copy from
 * the box, GalnotiaPasswordValueChanged is raised.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaLabeledPasswordBox.xaml
    /// </summary>
    public partial class GalnotiaLabeledPasswordBox : GalnotiaBaseUserControl
    {
        public GalnotiaLabeledPasswordBox()
        {
            // The password callback and the edit handler both use EditBox, which this call
            // creates, so they depend on it having run.
            InitializeComponent();
        }

        /// <summary>
        /// Raised after the box's text has been copied into GalnotiaPasswordValue, so handlers can
        /// read the new value from that property.
        /// </summary>
        public event GalnotiaRoutedEventHandler GalnotiaPasswordValueChanged;

        /// <summary>
        /// Gets/Sets Cell Padding of a Labeled PasswordBox
        /// </summary>
        public double GalnotiaGapWidth
        {
            get { return (double)GetValue(GalnotiaGapWidthProperty); }
            set { SetValueDp(GalnotiaGapWidthProperty, value, "GalnotiaGapWidth"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Display Text of a Labeled PasswordBox
        /// </summary>
        public string GalnotiaTextLabel
        {
            get { return (string)GetValue(GalnotiaTextLabelProperty); }
            set { SetValueDp(GalnotiaTextLabelProperty, value, "GalnotiaTextLabel"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Password Char of a Labeled PasswordBox
        /// </summary>
        public char GalnotiaPasswordChar
        {
            // The default mask character is '●'.
            get { return (char)GetValue(GalnotiaPasswordCharProperty); }
            set { SetValueDp(GalnotiaPasswordCharProperty, value, "GalnotiaPasswordChar"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Password Value of a Labeled PasswordBox
        /// </summary>
        public object GalnotiaPasswordValue
        {
            // Object-typed with a default of ""; the change callback turns whatever is set into
            // text with ToString, so setting the int 1234 puts "1234" into the box.
            get { return GetValue(GalnotiaPasswordValueProperty); }
            set { SetValueDp(GalnotiaPasswordValueProperty, value, "GalnotiaPasswordValue"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Max Length of a Labeled PasswordBox
        /// </summary>
        public object GalnotiaMaxLength
        {
            // Registered as int, so the stored value is always an int. The default is 16.
            get { return GetValue(GalnotiaMaxLengthProperty); }
            set { SetValueDp(GalnotiaMaxLengthProperty, value, "GalnotiaMaxLength"); }
        }

        //===============================================================================================================

        private void BaseEdit_OnEditValueChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // The copy comes first and the event second. This assignment runs the change callback,
            // which finds the box already holding the same text and leaves it unchanged, so the
            // box is not rewritten while the user types.
            GalnotiaPasswordValue = EditBox.Password;
            // Wraps the routed arguments, and is skipped when no handler is attached.
            GalnotiaPasswordValueChanged?.Invoke(new GalnotiaRoutedEventArgs(e));
        }

        //===============================================================================================================

        public static DependencyProperty GalnotiaGapWidthProperty =
            DependencyProperty.Register("GalnotiaGapWidth", typeof(double), typeof(GalnotiaLabeledPasswordBox),
                new FrameworkPropertyMetadata(10.0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaTextLabelProperty =
            DependencyProperty.Register("GalnotiaTextLabel", typeof(string), typeof(GalnotiaLabeledPasswordBox),
                new FrameworkPropertyMetadata("Label", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaPasswordValueProperty =
            DependencyProperty.Register("GalnotiaPasswordValue", typeof(object), typeof(GalnotiaLabeledPasswordBox),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordValueChanged));

        // PasswordBox.Password is no dependency property, so a value set here is copied to the box.
        private static void OnPasswordValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Assumes that d is this control type and that InitializeComponent has already created
            // EditBox.
            var editBox = ((GalnotiaLabeledPasswordBox)d).EditBox;
            // Null becomes "" and any other value becomes its ToString; for example, the int 42
            // becomes "42".
            var password = e.NewValue?.ToString() ?? "";
            // Writing only when the text differs keeps a value that came from the box itself from
            // being written back into it.
            if (editBox.Password != password) editBox.Password = password;
        }

        //===============================================================================================================

        public static DependencyProperty GalnotiaPasswordCharProperty =
            DependencyProperty.Register("GalnotiaPasswordChar", typeof(char), typeof(GalnotiaLabeledPasswordBox),
                new FrameworkPropertyMetadata('●', FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaMaxLengthProperty =
            DependencyProperty.Register("GalnotiaMaxLength", typeof(int), typeof(GalnotiaLabeledPasswordBox),
                new FrameworkPropertyMetadata(16, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    }
}
