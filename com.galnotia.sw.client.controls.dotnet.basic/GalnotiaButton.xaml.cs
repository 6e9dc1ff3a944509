/*
 * Wraps a button in a user control and republishes its click in two stages: GalnotiaClick runs on
 * the UI thread, then GalnotiaClickAsync runs on a thread-pool thread while the control is
 * disabled, and the control is enabled again afterwards. The indeterminate event is forwarded the
 * same way as the synchronous click, with the WPF RoutedEventArgs wrapped in
 * GalnotiaRoutedEventArgs. Every other member is a dependency property that binds two-way by
 * default, read with GetValue and written through the base class's SetValueDp.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using Syncfusion.Windows.Tools.Controls;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaButton.xaml
    /// </summary>
    public partial class GalnotiaButton : GalnotiaBaseUserControl
    {
        /// <summary>
        /// Raises GalnotiaClick on the UI thread first, then runs GalnotiaClickAsync on a
        /// thread-pool thread so a long handler does not freeze the window.
        /// </summary>
        private async void ButtonBase_OnClick(object sender, RoutedEventArgs e)
        {
            // This runs before Task.Run, so every GalnotiaClick handler has returned before the
            // async stage starts. If one of them throws, the exception leaves this method, the
            // control is never disabled and no GalnotiaClickAsync handler runs.
            GalnotiaClick?.Invoke(new GalnotiaRoutedEventArgs(e));

            // Awaiting instead of blocking hands the UI thread back to its message loop, and that
            // is what lets the Dispatcher.Invoke calls inside complete. A synchronous wait here
            // would leave this thread and the pool thread each waiting on the other.
            await System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    // IsEnabled belongs to the UI thread, so both toggles go through the
                    // Dispatcher. GalnotiaClickAsync handlers also run off the UI thread and must
                    // marshal any UI access themselves.
                    this.Dispatcher.Invoke(() => this.IsEnabled = false);
                    // The handlers run one after another on this pool thread. Each gets a fresh
                    // args object wrapping the same e, and the finally block runs only after the
                    // last handler returns.
                    GalnotiaClickAsync?.Invoke(new GalnotiaRoutedEventArgs(e));
                }
                finally
                {
                    // This sits in finally so the button is enabled again even when a
                    // GalnotiaClickAsync handler throws.
                    this.Dispatcher.Invoke(() => this.IsEnabled = true);
                }
            }).ConfigureAwait(false);

        }

        /// <summary>
        /// Runs synchronously on the calling thread. Unlike the click, there is no disable step and
        /// no background stage.
        /// </summary>
        private void ButtonBase_OnIndeterminate(object sender, RoutedEventArgs e)
        {
            GalnotiaIndeterminate?.Invoke(new GalnotiaRoutedEventArgs(e));
        }

        public GalnotiaButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// GalnotiaClick fires before the button is disabled. GalnotiaClickAsync fires while it is
        /// disabled.
        /// </summary>
        public event GalnotiaRoutedEventHandler GalnotiaClick;
        public event GalnotiaRoutedEventHandler GalnotiaClickAsync;
        public event GalnotiaRoutedEventHandler GalnotiaIndeterminate;

        /// <summary>
        /// BindsTwoWayByDefault is set on every property here, so a binding writes the control's
        /// changes back to its source without Mode=TwoWay being stated.
        /// </summary>
        public static DependencyProperty GalnotiaContentProperty = DependencyProperty.Register(
            "GalnotiaContent",
            typeof(object),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object GalnotiaContent
        {
            get { return this.GetValue(GalnotiaContentProperty); }
            set { SetValueDp(GalnotiaContentProperty, value); }
        }

        public static DependencyProperty GalnotiaGlyphProperty = DependencyProperty.Register(
            "GalnotiaGlyph",
            typeof(ImageSource),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public ImageSource GalnotiaGlyph
        {
            get { return (ImageSource)this.GetValue(GalnotiaGlyphProperty); }
            set { SetValueDp(GalnotiaGlyphProperty, value); }
        }

        public static DependencyProperty GalnotiaGlyphAlignmentProperty = DependencyProperty.Register(
            "GalnotiaGlyphAlignment",
            typeof(Dock),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(Dock.Left, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public Dock GalnotiaGlyphAlignment
        {
            get { return (Dock)this.GetValue(GalnotiaGlyphAlignmentProperty); }
            set { SetValueDp(GalnotiaGlyphAlignmentProperty, value); }
        }

        /// <summary>
        /// The default is written as 5.0 because Register throws when the default value's type
        /// differs from the property type, and an int literal would not match double.
        /// </summary>
        public static DependencyProperty GalnotiaGlyphToContentOffsetProperty = DependencyProperty.Register(
            "GalnotiaGlyphToContentOffset",
            typeof(double),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(5.0, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public double GalnotiaGlyphToContentOffset
        {
            get { return (double)this.GetValue(GalnotiaGlyphToContentOffsetProperty); }
            set { SetValueDp(GalnotiaGlyphToContentOffsetProperty, value); }
        }

        public static DependencyProperty GalnotiaIsThreeStateProperty = DependencyProperty.Register(
            "GalnotiaIsThreeState",
            typeof(bool),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool GalnotiaIsThreeState
        {
            get { return (bool)this.GetValue(GalnotiaIsThreeStateProperty); }
            set { SetValueDp(GalnotiaIsThreeStateProperty, value); }
        }

        /// <summary>
        /// The command and its parameter are only stored here. Nothing in this class executes the
        /// command or checks CanExecute.
        /// </summary>
        public static DependencyProperty GalnotiaCommandProperty = DependencyProperty.Register(
            "GalnotiaCommand",
            typeof(ICommand),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public ICommand GalnotiaCommand
        {
            get { return (ICommand)this.GetValue(GalnotiaCommandProperty); }
            set { SetValueDp(GalnotiaCommandProperty, value); }
        }

        public static DependencyProperty GalnotiaCommandParameterProperty = DependencyProperty.Register(
            "GalnotiaCommandParameter",
            typeof(object),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public object GalnotiaCommandParameter
        {
            get { return this.GetValue(GalnotiaCommandParameterProperty); }
            set { SetValueDp(GalnotiaCommandParameterProperty, value); }
        }

        /// <summary>
        /// Typed bool? with a null default, so the property starts as null rather than false and
        /// can hold all three values a three-state toggle uses.
        /// </summary>
        public static DependencyProperty GalnotiaIsCheckedProperty = DependencyProperty.Register(
            "GalnotiaIsChecked",
            typeof(bool?),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool? GalnotiaIsChecked
        {
            get { return (bool?)this.GetValue(GalnotiaIsCheckedProperty); }
            set { SetValueDp(GalnotiaIsCheckedProperty, value); }
        }
        public static DependencyProperty GalnotiaIsDefaultProperty = DependencyProperty.Register(
            "GalnotiaIsDefault",
            typeof(bool),
            typeof(GalnotiaButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public bool GalnotiaIsDefault
        {
            get { return (bool)this.GetValue(GalnotiaIsDefaultProperty); }
            set { SetValueDp(GalnotiaIsDefaultProperty, value); }
        }
    }
}
