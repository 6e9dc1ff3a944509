/*
 * Presents a mandate picker: a labeled combo box plus Next and Cancel buttons, all configured
 * through dependency properties that bind two-way by default. The host supplies the items, an
 * optional display member name and commands with parameters. It reads the choice back through the
 * bound selected index and selected item. InitializeComponent loads the markup, which wires the
 * inner controls' events to the private handlers at the end. Those handlers re-raise button clicks
 * as routed events and convert the combo's selection change into a DevExpress
 * EditValueChangedEventArgs. The class keeps no state beyond its dependency property values.
 */
using com.galnotia.sw.client.controls.dotnet.basic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

namespace com.galnotia.sw.client.controls.dotnet.logon.Views
{
    /// <summary>
    /// Interaction logic for GalnotiaSelectMandateUserControl.xaml
    /// </summary>
    public partial class GalnotiaSelectMandateUserControl : UserControl
    {
        /// <summary>
        /// Raised from NextButton_GalnotiaClick with the inner button as sender. The host can
        /// listen here as well as bind GalnotiaNextCommand.
        /// </summary>
        public event RoutedEventHandler GalnotiaNextClicked;
        public event RoutedEventHandler GalnotiaCancelClicked;

        /// <summary>
        /// Uses the DevExpress EditValueChangedEventHandler, so subscribers get the old and new
        /// values from the args. The index event carries only RoutedEventArgs, so read
        /// GalnotiaMandatesSelectedIndex for the new index.
        /// </summary>
        public event EditValueChangedEventHandler GalnotiaMandatesSelectedItemChanged;
        /// <summary>
        /// Passes through the sender and args the inner combo handler received, not e.Source, so
        /// the sender is the element that handler is attached to.
        /// </summary>
        public event RoutedEventHandler GalnotiaMandatesSelectedIndexChanged;

        #region Dependency properties

        // use two-way binding for all label properties
        public static readonly DependencyProperty GalnotiaTitleTextProperty =
            DependencyProperty.Register("GalnotiaTitleText",
                typeof(string),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata("Select mandate", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// The registered name must match the CLR property name. The same name on
        /// GalnotiaLogonUserControl is a separate registration because the owner types differ.
        /// </summary>
        public string GalnotiaTitleText
        {
            get => (string)GetValue(GalnotiaTitleTextProperty);
            set => SetValue(GalnotiaTitleTextProperty, value);
        }

        /// <summary>
        /// Defaults to "Mandates". Like the title, this is a separate registration from any
        /// same-named property on other controls.
        /// </summary>
        public static readonly DependencyProperty GalnotiaMandatesLabelProperty =
           DependencyProperty.Register("GalnotiaMandatesLabel",
               typeof(string),
               typeof(GalnotiaSelectMandateUserControl),
               new FrameworkPropertyMetadata("Mandates", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string GalnotiaMandatesLabel
        {
            get => (string)GetValue(GalnotiaMandatesLabelProperty);
            set => SetValue(GalnotiaMandatesLabelProperty, value);
        }

        // use two-way binding for combo properties
        public static readonly DependencyProperty GalnotiaMandatesItemsSourceProperty =
            DependencyProperty.Register("GalnotiaMandatesItemsSource",
                typeof(object),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Typed object so any collection or source can be bound. Null by default, which leaves the
        /// combo with no items.
        /// </summary>
        public object GalnotiaMandatesItemsSource
        {
            get => GetValue(GalnotiaMandatesItemsSourceProperty);
            set => SetValue(GalnotiaMandatesItemsSourceProperty, value);
        }

        public static readonly DependencyProperty GalnotiaMandatesDisplayMemberProperty =
            DependencyProperty.Register("GalnotiaMandatesDisplayMember",
                typeof(string),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Holds a member name as a string, for example "Name", looked up on the items in
        /// GalnotiaMandatesItemsSource. Null by default.
        /// </summary>
        public string GalnotiaMandatesDisplayMember
        {
            get => (string)GetValue(GalnotiaMandatesDisplayMemberProperty);
            set => SetValue(GalnotiaMandatesDisplayMemberProperty, value);
        }

        // use two-way binding
        public static readonly DependencyProperty GalnotiaMandatesSelectedIndexProperty =
            DependencyProperty.Register("GalnotiaMandatesSelectedIndex",
                typeof(int),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public int GalnotiaMandatesSelectedIndex
        {
            get => (int)GetValue(GalnotiaMandatesSelectedIndexProperty);
            set => SetValue(GalnotiaMandatesSelectedIndexProperty, value);
        }

        public static readonly DependencyProperty GalnotiaMandatesSelectedItemProperty =
            DependencyProperty.Register("GalnotiaMandatesSelectedItem",
                typeof(object),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Nothing in this class ties this to GalnotiaMandatesSelectedIndex. Each one binds two-way
        /// on its own.
        /// </summary>
        public object GalnotiaMandatesSelectedItem
        {
            get => GetValue(GalnotiaMandatesSelectedItemProperty);
            set => SetValue(GalnotiaMandatesSelectedItemProperty, value);
        }

        // use two-way binding because you should set default button content
        public static readonly DependencyProperty GalnotiaCancelButtonContentProperty =
            DependencyProperty.Register("GalnotiaCancelButtonContent",
                typeof(object),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata("Cancel", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object GalnotiaCancelButtonContent
        {
            get => GetValue(GalnotiaCancelButtonContentProperty);
            set => SetValue(GalnotiaCancelButtonContentProperty, value);
        }

        // use two-way binding for all ICommand properties
        public static readonly DependencyProperty GalnotiaCancelCommandProperty =
            DependencyProperty.Register("GalnotiaCancelCommand",
                typeof(ICommand),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Null by default. The Cancel button then only raises GalnotiaCancelClicked.
        /// </summary>
        public ICommand GalnotiaCancelCommand
        {
            get => (ICommand)GetValue(GalnotiaCancelCommandProperty);
            set => SetValue(GalnotiaCancelCommandProperty, value);
        }

        public static readonly DependencyProperty GalnotiaCancelCommandParameterProperty =
            DependencyProperty.Register("GalnotiaCancelCommandParameter",
                typeof(object),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object GalnotiaCancelCommandParameter
        {
            get => GetValue(GalnotiaCancelCommandParameterProperty);
            set => SetValue(GalnotiaCancelCommandParameterProperty, value);
        }

        // use two-way binding because you should set default button content
        public static readonly DependencyProperty GalnotiaNextButtonContentProperty =
            DependencyProperty.Register("GalnotiaNextButtonContent",
                typeof(object),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata("Next", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Typed object so any content may replace the "Next" default.
        /// </summary>
        public object GalnotiaNextButtonContent
        {
            get => GetValue(GalnotiaNextButtonContentProperty);
            set => SetValue(GalnotiaNextButtonContentProperty, value);
        }

        // use two-way binding for all ICommand properties
        public static readonly DependencyProperty GalnotiaNextCommandProperty =
           DependencyProperty.Register("GalnotiaNextCommand",
               typeof(ICommand),
               typeof(GalnotiaSelectMandateUserControl),
               new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Null by default, like cancel. Without a bound command, Next only raises
        /// GalnotiaNextClicked.
        /// </summary>
        public ICommand GalnotiaNextCommand
        {
            get => (ICommand)GetValue(GalnotiaNextCommandProperty);
            set => SetValue(GalnotiaNextCommandProperty, value);
        }

        public static readonly DependencyProperty GalnotiaNextCommandParameterProperty =
            DependencyProperty.Register("GalnotiaNextCommandParameter",
                typeof(object),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Passed with GalnotiaNextCommand. Null unless the host binds something, for example the
        /// selected mandate.
        /// </summary>
        public object GalnotiaNextCommandParameter
        {
            get => GetValue(GalnotiaNextCommandParameterProperty);
            set => SetValue(GalnotiaNextCommandParameterProperty, value);
        }

        /// <summary>
        /// Registered separately from the logon control's GalnotiaTheme, with the same
        /// Office2016Colorful default.
        /// </summary>
        public static readonly DependencyProperty GalnotiaThemeProperty =
            DependencyProperty.Register("GalnotiaTheme",
                typeof(Theme),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(Theme.Office2016Colorful, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public Theme GalnotiaTheme
        {
            get => (Theme)GetValue(GalnotiaThemeProperty);
            set => SetValue(GalnotiaThemeProperty, value);
        }

        // use two-way binding for all focused properties, don't set it directly as a value of the control
        public static readonly DependencyProperty GalnotiaIsMandatesFocusedProperty =
            DependencyProperty.Register("GalnotiaIsMandatesFocused",
                typeof(bool),
                typeof(GalnotiaSelectMandateUserControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Starts false. The two-way binding lets the host's source move focus to the mandate list
        /// and read it back.
        /// </summary>
        public bool GalnotiaIsMandatesFocused
        {
            get => (bool)GetValue(GalnotiaIsMandatesFocusedProperty);
            set => SetValue(GalnotiaIsMandatesFocusedProperty, value);
        }
        #endregion

        /// <summary>
        /// Only loads the markup. Every default comes from the registrations above.
        /// </summary>
        public GalnotiaSelectMandateUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler names are referenced from the Next and Cancel buttons in the XAML.
        /// </summary>
        private void NextButton_GalnotiaClick(GalnotiaRoutedEventArgs e)
        {
            // Single-argument signature matching the button's GalnotiaClick delegate. e.Source is
            // forwarded as the sender.
            GalnotiaNextClicked?.Invoke(e.Source, e);
        }

        /// <summary>
        /// Same pattern as Next. Nothing happens when no host has subscribed.
        /// </summary>
        private void CancelButton_GalnotiaClick(GalnotiaRoutedEventArgs e)
        {
            GalnotiaCancelClicked?.Invoke(e.Source, e);
        }

        /// <summary>
        /// Converts the combo's selection change into the DevExpress EditValueChangedEventArgs so
        /// subscribers get old and new values from it.
        /// </summary>
        private void GalnotiaLabeledComboBox_GalnotiaSelectedItemChanged(GalnotiaSelectionChangedEventArgs e)
        {
            // Only the first removed and first added item are used, and an empty list gives null.
            // Moving from A to B gives old A and new B. A first selection with nothing removed
            // gives old null. A change listing several items reports only the first of each.
            GalnotiaMandatesSelectedItemChanged?.Invoke(e.Source, new EditValueChangedEventArgs(
                e.RemovedItems.Count > 0 ? e.RemovedItems[0] : null, e.AddedItems.Count > 0 ? e.AddedItems[0] : null));
        }

        /// <summary>
        /// Unlike the other handlers, this has the standard sender-and-args signature. Both are
        /// passed through untouched, and no new index is included, so subscribers must read
        /// GalnotiaMandatesSelectedIndex.
        /// </summary>
        private void GalnotiaLabeledComboBox_GalnotiaSelectedIndexChanged(object sender, RoutedEventArgs e)
        {
            GalnotiaMandatesSelectedIndexChanged?.Invoke(sender, e);
        }
    }
}
