/*
 * Wraps a labeled text box as a user control whose label, gap width, text value, clear-button
 * visibility and read-only state are dependency properties that bind two-way by default. The text
 * value is object-typed and starts as "Data", and the label starts as "Label". A text-changed
 * handler re-raises its arguments as GalnotiaTextValueChanged, and the clear-button click handler
 * empties GalnotiaTextValue through the same setter that callers use.
 */
using System.Windows;
using System.Windows.Controls;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaLabeledTextBox.xaml
    /// </summary>
    public partial class GalnotiaLabeledTextBox : GalnotiaBaseUserControl
    {
        public GalnotiaLabeledTextBox()
        {
            // Creates the elements named in the markup; the property defaults come from the static
            // registrations.
            InitializeComponent();
        }
        /// <summary>
        /// Raised from BaseEdit_OnEditValueChanged, carrying the TextChangedEventArgs wrapped in
        /// GalnotiaTextChangedEventArgs.
        /// </summary>
        public event GalnotiaTextChangedEventHandler GalnotiaTextValueChanged;

        /// <summary>
        /// Gets/Sets Cell Padding of a Labeled TextBox
        /// </summary>
        public double GalnotiaGapWidth
        {
            // The default is 10.0, the same as in the other labeled controls.
            get { return (double)GetValue(GalnotiaGapWidthProperty); }
            set { SetValueDp(GalnotiaGapWidthProperty, value, "GalnotiaGapWidth"); }
        }
        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Text Value of a Labeled TextBox
        /// </summary>
        public object GalnotiaTextValue
        {
            // Object rather than string, so a number or other value is stored as given; the
            // default is the text "Data", not an empty string.
            get { return GetValue(GalnotiaTextValueProperty); }
            set { SetValueDp(GalnotiaTextValueProperty, value, "GalnotiaTextValue"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Display Text of a Labeled TextBox
        /// </summary>
        public string GalnotiaTextLabel
        {
            // The default is "Label" here, whereas the combo box and date-time controls default to
            // an empty string.
            get { return (string)GetValue(GalnotiaTextLabelProperty); }
            set { SetValueDp(GalnotiaTextLabelProperty, value, "GalnotiaTextLabel"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Visibility of Clear Button
        /// </summary>
        public bool GalnotiaIsClearButtonVisible
        {
            // True by default, so the clear button shows unless it is turned off.
            get { return (bool)GetValue(GalnotiaIsClearButtonVisibleProperty); }
            set { SetValueDp(GalnotiaIsClearButtonVisibleProperty, value, "GalnotiaIsClearButtonVisible"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Read-only state of a Labeled TextBox
        /// </summary>
        public bool GalnotiaIsReadonly
        {
            // False by default; DeleteButton_Click does not read this flag before clearing.
            get { return (bool)GetValue(GalnotiaIsReadonlyProperty); }
            set { SetValueDp(GalnotiaIsReadonlyProperty, value, "GalnotiaIsReadonly"); }
        }

        //===============================================================================================================

        private void BaseEdit_OnEditValueChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Only wraps and forwards the arguments; GalnotiaTextValue is not assigned here.
            GalnotiaTextValueChanged?.Invoke(new GalnotiaTextChangedEventArgs(e));
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Stores an empty string rather than null, so readers of GalnotiaTextValue get ""
            // after a clear.
            GalnotiaTextValue = "";
        }

        //===============================================================================================================

        public static DependencyProperty GalnotiaGapWidthProperty =
            DependencyProperty.Register("GalnotiaGapWidth", typeof(double), typeof(GalnotiaLabeledTextBox),
                new FrameworkPropertyMetadata(10.0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaTextValueProperty =
            DependencyProperty.Register("GalnotiaTextValue", typeof(object), typeof(GalnotiaLabeledTextBox),
                new FrameworkPropertyMetadata("Data", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));



        //===============================================================================================================

        public static DependencyProperty GalnotiaTextLabelProperty =
            DependencyProperty.Register("GalnotiaTextLabel", typeof(string), typeof(GalnotiaLabeledTextBox),
                new FrameworkPropertyMetadata("Label", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaIsClearButtonVisibleProperty =
            DependencyProperty.Register("GalnotiaIsClearButtonVisible", typeof(bool), typeof(GalnotiaLabeledTextBox),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaIsReadonlyProperty =
            DependencyProperty.Register("GalnotiaIsReadonly", typeof(bool), typeof(GalnotiaLabeledTextBox),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

    }
}
