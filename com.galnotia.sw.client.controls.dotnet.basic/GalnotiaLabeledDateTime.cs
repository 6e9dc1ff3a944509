/*
 * Wraps a labeled date-time picker as a user control whose label, gap width, selected value,
 * minimum, maximum and display pattern are dependency properties that bind two-way by default. The
 * selected value exists twice, as a nullable DateTime and as nullable ticks, and each has a change
 * callback that copies into the other through SetCurrentValue, so either can be bound and both
 * stay equal. The CLR wrapper for ticks bypasses the ticks property and reads and writes the
 * DateTime one, relying on the DateTime callback to refresh the ticks. A DateTime change handler
 * re-raises its arguments as GalnotiaDateTimeValueChanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Tools.Controls;
using Syncfusion.Windows.Shared;
using DependencyPropertyChangedEventArgs = System.Windows.DependencyPropertyChangedEventArgs;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaLabeledDateTime.xaml
    /// </summary>
    public partial class GalnotiaLabeledDateTime : GalnotiaBaseUserControl
    {
        public GalnotiaLabeledDateTime()
        {
            // InitializeComponent builds the named elements from the markup; the property defaults
            // come from the static registrations instead.
            InitializeComponent();
        }

        /// <summary>
        /// Raised from BaseEdit_OnDateTimeChanged, with that handler's
        /// DependencyPropertyChangedEventArgs wrapped in GalnotiaPropertyChangedEventArgs.
        /// </summary>
        public event GalnotiaPropertyChangedEventHandler GalnotiaDateTimeValueChanged;
        //=================================================================================================================

        /// <summary>
        /// Gets/Sets Cell Padding of a Labeled DateTime
        /// </summary>
        public double GalnotiaGapWidth
        {
            // The default is 10.0, as in the other labeled controls here.
            get { return (double)GetValue(GalnotiaGapWidthProperty); }
            set { SetValueDp(GalnotiaGapWidthProperty, value, "GalnotiaGapWidth"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Display Text of a Labeled DateTime
        /// </summary>
        public string GalnotiaTextLabel
        {
            get { return (string)GetValue(GalnotiaTextLabelProperty); }
            set { SetValueDp(GalnotiaTextLabelProperty, value, "GalnotiaTextLabel"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Selected DateTime of a Labeled DateTime
        /// </summary>
        public DateTime? GalnotiaSelectedDateTime
        {
            // Defaults to null; a write fires the registration callback, which copies the new
            // value's Ticks, or null, into GalnotiaSelectedDateTicksProperty.
            get { return (DateTime?)GetValue(GalnotiaSelectedDateProperty); }
            // Null means no date is set. GalnotiaSelectedDateTimeTicks reads and writes this same
            // stored value.
            set { SetValueDp(GalnotiaSelectedDateProperty, value, "GalnotiaSelectedDateTime"); }
        }
        
        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Minimum DateTime of a Labeled DateTime
        /// </summary>
        public DateTime? GalnotiaMinDateTime
        {
            // The default is DateTime.Now minus one year, computed once when the static
            // registration runs, so every instance shares that moment rather than its own creation
            // time and the window drifts in a long-running process.
            get { return (DateTime?)GetValue(GalnotiaMinDateProperty); }
            set { SetValueDp(GalnotiaMinDateProperty, value, "GalnotiaMinDateTime"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Maximum DateTime of a Labeled DateTime
        /// </summary>
        public DateTime? GalnotiaMaxDateTime
        {
            // Likewise, the default is one year after DateTime.Now at type initialization. Nothing
            // in this class clamps GalnotiaSelectedDateTime between the minimum and the maximum.
            get { return (DateTime?)GetValue(GalnotiaMaxDateProperty); }
            set { SetValueDp(GalnotiaMaxDateProperty, value, "GalnotiaMaxDateTime"); }
        }

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets DateTime Pattern of a Labeled DateTime
        /// </summary>
        public string GalnotiaDateTimePattern
        {
            // The default is "dd/MM/yyyy"; in .NET custom format strings "/" is replaced by the
            // current culture's date separator, so the shown text may use dots or dashes.
            get { return (string)GetValue(GalnotiaDateTimePatternProperty); }
            set { SetValueDp(GalnotiaDateTimePatternProperty, value, "GalnotiaDateTimePattern"); }
        }

        //===============================================================================================================

        public static DependencyProperty GalnotiaGapWidthProperty =
            DependencyProperty.Register("GalnotiaGapWidth", typeof(double), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata(10.0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaTextLabelProperty =
            DependencyProperty.Register("GalnotiaTextLabel", typeof(string), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================
        public static DependencyProperty GalnotiaSelectedDateProperty =
            DependencyProperty.Register("GalnotiaSelectedDateTime", typeof(DateTime?), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => d.SetCurrentValue(GalnotiaSelectedDateTicksProperty, ((DateTime?)e.NewValue)?.Ticks)));

        //===============================================================================================================

        public static DependencyProperty GalnotiaMinDateProperty =
            DependencyProperty.Register("GalnotiaMinDateTime", typeof(DateTime?), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata(DateTime.Now.AddYears(-1), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaMaxDateProperty =
            DependencyProperty.Register("GalnotiaMaxDateTime", typeof(DateTime?), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata(DateTime.Now.AddYears(1), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        public static DependencyProperty GalnotiaSelectedDateTicksProperty =
            DependencyProperty.Register("GalnotiaSelectedDateTimeTicks", typeof(long?), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedDateTicksChanged));

        //===============================================================================================================

        public static DependencyProperty GalnotiaDateTimePatternProperty =
            DependencyProperty.Register("GalnotiaDateTimePattern", typeof(string), typeof(GalnotiaLabeledDateTime),
                new FrameworkPropertyMetadata("dd/MM/yyyy", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        //===============================================================================================================

        /// <summary>
        /// Gets/Sets Selected DateTime of a Labeled DateTime as ticks
        /// </summary>
        public long? GalnotiaSelectedDateTimeTicks
        {
            get
            {
                // Reads the DateTime property rather than GalnotiaSelectedDateTicksProperty, so
                // the result always equals the stored date's Ticks, and a null date gives null.
                return ((DateTime?)GetValue(GalnotiaSelectedDateProperty))?.Ticks;
            }
            set
            {
                // Null clears the date. Any other value becomes new DateTime(ticks) with Kind
                // Unspecified, so a Utc or Local date written back through ticks loses its Kind,
                // and ticks such as -1 or above DateTime.MaxValue.Ticks make the constructor throw
                // ArgumentOutOfRangeException.
                if (!value.HasValue)
                    SetValueDp(GalnotiaSelectedDateProperty, null, "GalnotiaSelectedDateTimeTicks");

                else
                    SetValueDp(GalnotiaSelectedDateProperty, new DateTime(value.Value),
                        "GalnotiaSelectedDateTimeTicks");
            }
        }

        /// <summary>
        /// Keeps the selected date in step with the ticks property when a binding or style sets it.
        /// The date's own callback updates the ticks the other way.
        /// </summary>
        private static void OnSelectedDateTicksChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is either null or a boxed long, and the cast to long? handles both.
            var ticks = (long?)e.NewValue;
            // This comparison stops the two callbacks from feeding each other: when the date
            // callback has just set these ticks, the date already holds them and nothing is
            // written. Example: a binding sets ticks to 0 while the date is null; null differs
            // from 0, so the date becomes new DateTime(0), which is DateTime.MinValue; its
            // callback then sets ticks to 0 again, which this check finds equal. SetCurrentValue
            // leaves any binding on the date in place.
            if (((DateTime?)d.GetValue(GalnotiaSelectedDateProperty))?.Ticks != ticks)
                d.SetCurrentValue(GalnotiaSelectedDateProperty, ticks.HasValue ? new DateTime(ticks.Value) : (DateTime?)null);
        }

        //===============================================================================================================

        private void BaseEdit_OnDateTimeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Builds a GalnotiaPropertyChangedEventArgs from the received arguments and raises the
            // event only when it has subscribers.
            GalnotiaDateTimeValueChanged?.Invoke(new GalnotiaPropertyChangedEventArgs(e));
        }
    }
}
