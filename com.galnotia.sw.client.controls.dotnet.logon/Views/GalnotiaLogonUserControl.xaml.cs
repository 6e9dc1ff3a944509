/*
 * Presents a logon form whose texts, values, commands, theme and focus flags are all dependency
 * properties that bind two-way by default. The host binds username and password values and the
 * sign-in and cancel commands with their parameters. InitializeComponent loads the markup, which
 * wires the inner buttons' GalnotiaClick to the two private handlers. Those handlers only re-raise
 * the clicks as the public events, so the host can use commands, events or both. The class keeps
 * no state of its own beyond these property values.
 */
using com.galnotia.sw.client.controls.dotnet.basic;
using DevExpress.Xpf.Core;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace com.galnotia.sw.client.controls.dotnet.logon.Views
{
    /// <summary>
    /// Interaction logic for GalnotiaLogonUserControl.xaml
    /// </summary>
    public partial class GalnotiaLogonUserControl : UserControl
    {
        /// <summary>
        /// Both events only forward the buttons' GalnotiaClick, with the inner button as sender.
        /// The host can listen here as well as binding the commands.
        /// </summary>
        public event RoutedEventHandler GalnotiaSignInClicked;
        public event RoutedEventHandler GalnotiaCancelClicked;

        #region Dependency properties

        /// <summary>
        /// Typed object with an empty-string default. A binding with no Mode set writes the typed
        /// value back to the host's source.
        /// </summary>
        public static readonly DependencyProperty GalnotiaUsernameValueProperty =
            DependencyProperty.Register("GalnotiaUsernameValue",
                typeof(object),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// XAML and bindings call GetValue and SetValue directly and skip these wrappers. Any logic
        /// added to a setter would be bypassed, so put it in a property-changed callback instead.
        /// </summary>
        public object GalnotiaUsernameValue
        {
            get => GetValue(GalnotiaUsernameValueProperty);
            set => SetValue(GalnotiaUsernameValueProperty, value);
        }

        // use two-way binding because you should set default values for this property
        public static readonly DependencyProperty GalnotiaPasswordValueProperty =
            DependencyProperty.Register("GalnotiaPasswordValue",
                typeof(object),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Stored as a plain object in the property system, like the username. Whatever the markup
        /// binds here is copied back to the host's source through the two-way default.
        /// </summary>
        public object GalnotiaPasswordValue
        {
            get => GetValue(GalnotiaPasswordValueProperty);
            set => SetValue(GalnotiaPasswordValueProperty, value);
        }

        // use two-way binding because you should set default button content
        public static readonly DependencyProperty GalnotiaSignInButtonContentProperty =
            DependencyProperty.Register("GalnotiaSignInButtonContent",
                typeof(object),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata("Sign in", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Typed object rather than string, so a host may supply any content, not just text. "Sign
        /// in" applies only until a value or binding is set.
        /// </summary>
        public object GalnotiaSignInButtonContent
        {
            get => GetValue(GalnotiaSignInButtonContentProperty);
            set => SetValue(GalnotiaSignInButtonContentProperty, value);
        }

        // use two-way binding because you should set default button content
        public static readonly DependencyProperty GalnotiaCancelButtonContentProperty =
            DependencyProperty.Register("GalnotiaCancelButtonContent",
                typeof(object),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata("Cancel", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object GalnotiaCancelButtonContent
        {
            get => GetValue(GalnotiaCancelButtonContentProperty);
            set => SetValue(GalnotiaCancelButtonContentProperty, value);
        }

        // use two-way binding for all ICommand properties
        public static readonly DependencyProperty GalnotiaSignInCommandProperty =
            DependencyProperty.Register("GalnotiaSignInCommand",
                typeof(ICommand),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Defaults to null. With nothing bound, the sign-in button still raises
        /// GalnotiaSignInClicked but has no command to run.
        /// </summary>
        public ICommand GalnotiaSignInCommand
        {
            get => (ICommand)GetValue(GalnotiaSignInCommandProperty);
            set => SetValue(GalnotiaSignInCommandProperty, value);
        }

        /// <summary>
        /// Passed alongside GalnotiaSignInCommand. Null by default, so a command that needs a
        /// parameter must have one bound here.
        /// </summary>
        public static readonly DependencyProperty GalnotiaSignInCommandParameterProperty =
            DependencyProperty.Register("GalnotiaSignInCommandParameter",
                typeof(object),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object GalnotiaSignInCommandParameter
        {
            get => GetValue(GalnotiaSignInCommandParameterProperty);
            set => SetValue(GalnotiaSignInCommandParameterProperty, value);
        }

        /// <summary>
        /// Defaults to null, like the sign-in command. Cancel then only raises
        /// GalnotiaCancelClicked.
        /// </summary>
        public static readonly DependencyProperty GalnotiaCancelCommandProperty =
           DependencyProperty.Register("GalnotiaCancelCommand",
               typeof(ICommand),
               typeof(GalnotiaLogonUserControl),
               new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public ICommand GalnotiaCancelCommand
        {
            get => (ICommand)GetValue(GalnotiaCancelCommandProperty);
            set => SetValue(GalnotiaCancelCommandProperty, value);
        }

        public static readonly DependencyProperty GalnotiaCancelCommandParameterProperty =
            DependencyProperty.Register("GalnotiaCancelCommandParameter",
                typeof(object),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public object GalnotiaCancelCommandParameter
        {
            get => GetValue(GalnotiaCancelCommandParameterProperty);
            set => SetValue(GalnotiaCancelCommandParameterProperty, value);
        }

        // use two-way binding for all label properties
        public static readonly DependencyProperty GalnotiaTitleTextProperty =
            DependencyProperty.Register("GalnotiaTitleText",
                typeof(string),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata("Login", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// The label texts default to "Login", "Username" and "Password". Each default is replaced
        /// as soon as a host sets or binds a value.
        /// </summary>
        public string GalnotiaTitleText
        {
            get => (string)GetValue(GalnotiaTitleTextProperty);
            set => SetValue(GalnotiaTitleTextProperty, value);
        }

        public static readonly DependencyProperty GalnotiaUsernameLabelProperty =
          DependencyProperty.Register("GalnotiaUsernameLabel",
              typeof(string),
              typeof(GalnotiaLogonUserControl),
              new FrameworkPropertyMetadata("Username", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string GalnotiaUsernameLabel
        {
            get => (string)GetValue(GalnotiaUsernameLabelProperty);
            set => SetValue(GalnotiaUsernameLabelProperty, value);
        }

        public static readonly DependencyProperty GalnotiaPasswordLabelProperty =
            DependencyProperty.Register("GalnotiaPasswordLabel",
                typeof(string),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata("Password", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public string GalnotiaPasswordLabel
        {
            get => (string)GetValue(GalnotiaPasswordLabelProperty);
            set => SetValue(GalnotiaPasswordLabelProperty, value);
        }

        /// <summary>
        /// Typed as the DevExpress Theme, with Office2016Colorful as the default. A host that binds
        /// this gets the control's current theme written back to its source.
        /// </summary>
        public static readonly DependencyProperty GalnotiaThemeProperty =
            DependencyProperty.Register("GalnotiaTheme",
                typeof(Theme),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata(Theme.Office2016Colorful, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public Theme GalnotiaTheme
        {
            get => (Theme)GetValue(GalnotiaThemeProperty);
            set => SetValue(GalnotiaThemeProperty, value);
        }

        // use two-way binding for all focused properties, don't set it directly as a value of the control
        public static readonly DependencyProperty GalnotiaIsUsernameFocusedProperty =
            DependencyProperty.Register("GalnotiaIsUsernameFocused",
                typeof(bool),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        /// <summary>
        /// Both focus flags start false. Because they bind two-way, the host's source can both
        /// request focus and learn of focus changes through the same binding.
        /// </summary>
        public bool GalnotiaIsUsernameFocused
        {
            get => (bool)GetValue(GalnotiaIsUsernameFocusedProperty);
            set => SetValue(GalnotiaIsUsernameFocusedProperty, value);
        }

        // use two-way binding for all focused properties, don't set it directly as a value of the control
        public static readonly DependencyProperty GalnotiaIsPasswordFocusedProperty =
            DependencyProperty.Register("GalnotiaIsPasswordFocused",
                typeof(bool),
                typeof(GalnotiaLogonUserControl),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public bool GalnotiaIsPasswordFocused
        {
            get => (bool)GetValue(GalnotiaIsPasswordFocusedProperty);
            set => SetValue(GalnotiaIsPasswordFocusedProperty, value);
        }
        #endregion

        /// <summary>
        /// Only loads the markup. Every default comes from the property metadata above, so none is
        /// set here.
        /// </summary>
        public GalnotiaLogonUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler name is referenced from the sign-in button in the XAML.
        /// </summary>
        private void SignInButton_GalnotiaClick(GalnotiaRoutedEventArgs e)
        {
            // Takes a single GalnotiaRoutedEventArgs, not the usual sender-and-args pair, so the
            // button's GalnotiaClick delegate must have that shape. e.Source becomes the sender,
            // so subscribers see the inner button rather than this control.
            GalnotiaSignInClicked?.Invoke(e.Source, e);
        }

        /// <summary>
        /// Referenced from the cancel button in the XAML.
        /// </summary>
        private void CancelButton_GalnotiaClick(GalnotiaRoutedEventArgs e)
        {
            // Same forwarding as sign-in: with no subscriber nothing happens, and the cancel
            // command, if bound, is not invoked from here.
            GalnotiaCancelClicked?.Invoke(e.Source, e);
        }
    }
}
