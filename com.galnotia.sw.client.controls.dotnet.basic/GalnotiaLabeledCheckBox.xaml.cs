/*
 * Pairs a check box with a text label in a user control and forwards the check box's value-changed
 * routed event as GalnotiaCheckboxValueChanged. Gap width, label text, checked state and the
 * read-only flag are dependency properties that bind two-way by default and are written through
 * the base class's SetValueDp.
 */
using System.Windows;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaLabeledCheckBox.xaml
    /// </summary>
    public partial class GalnotiaLabeledCheckBox : GalnotiaBaseUserControl
    {
        public GalnotiaLabeledCheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Raised synchronously on the calling thread, with the WPF args wrapped in
        /// GalnotiaRoutedEventArgs. When there are no subscribers, the ?. skips the call.
        /// </summary>
        private void BaseEdit_OnCheckboxValueChanged(object sender, RoutedEventArgs e)
        {
            GalnotiaCheckboxValueChanged?.Invoke(new GalnotiaRoutedEventArgs(e));
        }

        public event GalnotiaRoutedEventHandler GalnotiaCheckboxValueChanged;

        /// <summary>
        /// The default is written as 10.0 because Register rejects a default whose type differs
        /// from the property type.
        /// </summary>
        public static DependencyProperty GalnotiaGapWidthProperty = DependencyProperty.Register(
            "GalnotiaGapWidth",
            typeof(double),
            typeof(GalnotiaLabeledCheckBox),
            new FrameworkPropertyMetadata(10.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public double GalnotiaGapWidth
        {
            get { return (double)this.GetValue(GalnotiaGapWidthProperty); }
            set { SetValueDp(GalnotiaGapWidthProperty, value); }
        }

        /// <summary>
        /// The label defaults to the string Label, not to null or an empty string.
        /// </summary>
        public static DependencyProperty GalnotiaTextLabelProperty = DependencyProperty.Register(
            "GalnotiaTextLabel",
            typeof(string),
            typeof(GalnotiaLabeledCheckBox),
            new FrameworkPropertyMetadata("Label", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public string GalnotiaTextLabel
        {
            get { return (string)this.GetValue(GalnotiaTextLabelProperty); }
            set { SetValueDp(GalnotiaTextLabelProperty, value); }
        }

        /// <summary>
        /// Unlike GalnotiaButton's nullable GalnotiaIsChecked, this is a plain bool that defaults
        /// to false, so it has no third state.
        /// </summary>
        public static DependencyProperty GalnotiaIsCheckedProperty = DependencyProperty.Register(
            "GalnotiaIsChecked",
            typeof(bool),
            typeof(GalnotiaLabeledCheckBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool GalnotiaIsChecked
        {
            get { return (bool)this.GetValue(GalnotiaIsCheckedProperty); }
            set { SetValueDp(GalnotiaIsCheckedProperty, value); }
        }

        public static DependencyProperty GalnotiaIsReadonlyProperty = DependencyProperty.Register(
            "GalnotiaIsReadonly",
            typeof(bool),
            typeof(GalnotiaLabeledCheckBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool GalnotiaIsReadonly
        {
            get { return (bool)this.GetValue(GalnotiaIsReadonlyProperty); }
            set { SetValueDp(GalnotiaIsReadonlyProperty, value); }
        }
    }
}
