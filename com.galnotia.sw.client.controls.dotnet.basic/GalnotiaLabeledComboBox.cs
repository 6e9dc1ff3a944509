/*
 * Wraps a labeled combo box as a user control whose settings are WPF dependency properties
 * registered as static fields on the class, each binding two-way by default: label text, gap
 * width, items, selection, display member and format, default text, value delimiter and
 * editability. Every CLR wrapper reads with GetValue and casts to the registered type, and writes
 * through the base class's SetValueDp together with the property's own name. Selection changes
 * arrive in one handler, which turns a single SelectionChangedEventArgs into two public events,
 * the item event first and the index event second.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using Binding = System.Windows.Data.Binding;
using Orientation = System.Windows.Controls.Orientation;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Markup;
using Syncfusion.Windows.Tools.Controls;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaLabeledComboBox.xaml
    /// </summary>
    public partial class GalnotiaLabeledComboBox : GalnotiaBaseUserControl
    {
        public GalnotiaLabeledComboBox()
        {
            // InitializeComponent creates the elements named in the markup, so nothing may touch
            // them before this call; the property defaults do not depend on it because they come
            // from the static registrations.
            InitializeComponent();
        }

//=====================================================================================================================

        public event GalnotiaSelectionChangedEventHandler GalnotiaSelectedItemChanged;
        /// <summary>
        /// Both events fire for the same selection change: GalnotiaSelectedItemChanged receives it
        /// wrapped in a GalnotiaSelectionChangedEventArgs, while this one receives the raw sender
        /// and arguments, which a RoutedEventHandler accepts because SelectionChangedEventArgs
        /// derives from RoutedEventArgs.
        /// </summary>
        public event RoutedEventHandler GalnotiaSelectedIndexChanged;

        /// <summary>
        /// Gets/Sets Cell Padding of a Labeled ComboBox
        /// </summary>
        public double GalnotiaGapWidth
        {
            // The default is 10.0 from the registration; the unboxing cast does not fail for
            // stored values because WPF accepts only doubles for this property.
            get { return (double)GetValue(GalnotiaGapWidthProperty); }
            // The name string passed here matches the registered name "GalnotiaGapWidth"; every
            // setter below repeats this pairing of field and string, so renaming a property means
            // changing the Register call, the wrapper and the string together.
            set { SetValueDp(GalnotiaGapWidthProperty, value, "GalnotiaGapWidth"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Display Text of a Labeled ComboBox
        /// </summary>
        public string GalnotiaTextLabel
        {
            // The default is an empty string, so the getter returns "" rather than null until
            // something sets it.
            get { return (string)GetValue(GalnotiaTextLabelProperty); }
            set { SetValueDp(GalnotiaTextLabelProperty, value, "GalnotiaTextLabel"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets ItemsSource of a Labeled ComboBox
        /// </summary>
        public object GalnotiaItemsSource
        {
            // Registered as object with a null default, so any value is stored here as given, with
            // no check that it is a collection.
            get { return GetValue(GalnotiaItemsSourceProperty); }
            set { SetValueDp(GalnotiaItemsSourceProperty, value, "GalnotiaItemsSource"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets SelectedItem of a Labeled ComboBox
        /// </summary>
        public object GalnotiaSelectedItem
        {
            // Also object-typed with a null default; neither this property nor
            // GalnotiaSelectedIndex has a change callback, so setting one never updates the other
            // within this class.
            get { return GetValue(GalnotiaSelectedItemProperty); }
            set { SetValueDp(GalnotiaSelectedItemProperty, value, "GalnotiaSelectedItem"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets SelectedIndex of a Labeled ComboBox
        /// </summary>
        public int GalnotiaSelectedIndex
        {
            // The default is 0, not -1; in WPF selectors index 0 is the first item and -1 means
            // nothing is selected.
            get { return (int)GetValue(GalnotiaSelectedIndexProperty); }
            set { SetValueDp(GalnotiaSelectedIndexProperty, value, "GalnotiaSelectedIndex"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets DisplayMember of a Labeled ComboBox
        /// </summary>
        public string GalnotiaDisplayMember
        {
            // Empty by default; the member name is stored as plain text without being checked
            // against the items.
            get { return (string)GetValue(GalnotiaDisplayMemberProperty); }
            set { SetValueDp(GalnotiaDisplayMemberProperty, value, "GalnotiaDisplayMember"); }
        }

//=================================================================================================================

        /// <summary>
        /// Gets/Sets SelectedValue of a Labeled ComboBox
        /// </summary>
        public string GalnotiaSelectedValue
        {
            // Declared as string, unlike the object-typed GalnotiaSelectedItem, so only text or
            // null can be stored; the default is an empty string.
            get { return (string)GetValue(GalnotiaSelectedValueProperty); }
            set { SetValueDp(GalnotiaSelectedValueProperty, value, "GalnotiaSelectedValue"); }
        }

        //===============================================================================================================


        /// <summary>
        /// Gets/Sets DisplayFormatString of a Labeled ComboBox
        /// </summary>
        public string GalnotiaDisplayFormatString
        {
            // Defaults to an empty string and is stored without parsing.
            get { return (string)GetValue(GalnotiaDisplayFormatStringProperty); }
            set { SetValueDp(GalnotiaDisplayFormatStringProperty, value, "GalnotiaDisplayFormatString"); }
        }

        //===============================================================================================================


        /// <summary>
        /// Gets/Sets DefaultText of a Labeled ComboBox
        /// </summary>
        public string GalnotiaDefaultText
        {
            // Defaults to an empty string.
            get { return (string)GetValue(GalnotiaDefaultTextProperty); }
            set { SetValueDp(GalnotiaDefaultTextProperty, value, "GalnotiaDefaultText"); }
        }

        //=================================================================================================================


        /// <summary>
        /// Gets/Sets text delimiter for the selected string of a Labeled ComboBox
        /// </summary>
        public string GalnotiaSelectedValueDelimiter
        {
            // This is the only non-empty text default among these properties: a single semicolon,
            // ";".
            get { return (string)GetValue(GalnotiaSelectedValueDelimiterProperty); }
            set { SetValueDp(GalnotiaSelectedValueDelimiterProperty, value, "GalnotiaSelectedValueDelimiter"); }
        }

        //=================================================================================================================


        /// <summary>
        /// Gets/Sets IsEditable of a Labeled ComboBox
        /// </summary>
        public bool GalnotiaIsEditable
        {
            // True by default, so the control starts editable unless a caller or binding sets
            // false.
            get { return (bool)GetValue(GalnotiaIsEditableProperty); }
            set { SetValueDp(GalnotiaIsEditableProperty, value, "GalnotiaIsEditable"); }
        }

        //=================================================================================================================

        private void BaseEdit_OnEditValueChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The arguments are wrapped before the item event is raised, so its subscribers
            // receive GalnotiaSelectionChangedEventArgs rather than WPF's type; the
            // null-conditional call skips the event when it has no subscribers.
            GalnotiaSelectedItemChanged?.Invoke(new GalnotiaSelectionChangedEventArgs(e));
            // Raised second, with the original sender; if a GalnotiaSelectedItemChanged handler
            // throws, this line is not reached for that change.
            GalnotiaSelectedIndexChanged?.Invoke(sender, e);
        }

        //=================================================================================================================

        public static DependencyProperty GalnotiaGapWidthProperty =
            DependencyProperty.Register("GalnotiaGapWidth", typeof(double), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata(10.0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //=================================================================================================================

        public static DependencyProperty GalnotiaTextLabelProperty =
            DependencyProperty.Register("GalnotiaTextLabel", typeof(string), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaItemsSourceProperty =
            DependencyProperty.Register("GalnotiaItemsSource", typeof(object), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaSelectedItemProperty =
            DependencyProperty.Register("GalnotiaSelectedItem", typeof(object), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaSelectedIndexProperty =
            DependencyProperty.Register("GalnotiaSelectedIndex", typeof(int), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaDisplayMemberProperty =
            DependencyProperty.Register("GalnotiaDisplayMember", typeof(string), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaSelectedValueProperty =
            DependencyProperty.Register("GalnotiaSelectedValue", typeof(string), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaDisplayFormatStringProperty =
            DependencyProperty.Register("GalnotiaDisplayFormatString", typeof(string), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaDefaultTextProperty =
            DependencyProperty.Register("GalnotiaDefaultText", typeof(string), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaSelectedValueDelimiterProperty =
            DependencyProperty.Register("GalnotiaSelectedValueDelimiter", typeof(string), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata(";", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaIsEditableProperty =
            DependencyProperty.Register("GalnotiaIsEditable", typeof(bool), typeof(GalnotiaLabeledComboBox),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

//===============================================================================================================




    }
}
