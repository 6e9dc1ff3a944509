/*
 * Wraps a masked edit box in a labelled user control and exposes its label, value, mask,
 * placeholder, read-only flag, gap width and delete-button settings as dependency properties. Each
 * CLR wrapper reads with GetValue and writes through the base class's SetValueDp, so code and XAML
 * bindings share one stored value per property. Text changes in the edit box are raised again as
 * GalnotiaTextValueChanged. The delete button clears the value through the same property rather
 * than touching the edit box itself.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Controls.Input;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaMaskedTextBox.xaml
    /// </summary>
    public partial class GalnotiaMaskedTextBox : GalnotiaBaseUserControl
    {
        /// <summary>
        /// Defaults to 10.0. This property and every other one here binds two-way by default, so a
        /// plain binding in XAML writes changes back to its source without Mode=TwoWay.
        /// </summary>
        public static DependencyProperty GalnotiaGapWidthProperty =
            DependencyProperty.Register("GalnotiaGapWidth", typeof(double), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata(10.0d, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Typed as Object rather than string, so any value can be bound to it. It starts out
        /// holding the string "Data", not null or an empty string.
        /// </summary>
        public static DependencyProperty GalnotiaTextValueProperty =
            DependencyProperty.Register("GalnotiaTextValue", typeof(Object), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata("Data", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaTextLabelProperty =
            DependencyProperty.Register("GalnotiaTextLabel", typeof(string), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata("Label", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Starts as an empty string. The mask text is stored as given, and nothing in this class
        /// checks it.
        /// </summary>
        public static DependencyProperty GalnotiaMaskProperty =
            DependencyProperty.Register("GalnotiaMask", typeof(string), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// This bool and GalnotiaDeleteButtonVisiblity are separate properties. Nothing in this
        /// class keeps them in step, so setting one leaves the other unchanged.
        /// </summary>
        public static DependencyProperty GalnotiaIsClearButtonVisibleProperty =
            DependencyProperty.Register("GalnotiaIsClearButtonVisible", typeof(Boolean), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Defaults to false, so a new control can be edited until this is set.
        /// </summary>
        public static DependencyProperty GalnotiaIsReadonlyProperty =
            DependencyProperty.Register("GalnotiaIsReadonly", typeof(Boolean), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaTextPlaceholderProperty =
            DependencyProperty.Register("GalnotiaTextPlaceholder", typeof(string), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaDeleteButtonVisiblityProperty =
         DependencyProperty.Register("GalnotiaDeleteButtonVisiblity", typeof(Visibility), typeof(GalnotiaMaskedTextBox), new FrameworkPropertyMetadata(Visibility.Visible, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public GalnotiaMaskedTextBox()
        {
            InitializeComponent();
        }

        public double GalnotiaGapWidth
        {
            get
            {
                return (double)GetValue(GalnotiaGapWidthProperty);
            }

            set
            {
                SetValueDp(GalnotiaGapWidthProperty, value);
            }
        }

        /// <summary>
        /// The getter returns the stored value uncast, so callers must check its type themselves.
        /// After DeleteButton_Click it holds the empty string, whatever type was bound before.
        /// </summary>
        public Object GalnotiaTextValue
        {
            get
            {
                return GetValue(GalnotiaTextValueProperty);
            }
            set
            {
                SetValueDp(GalnotiaTextValueProperty, value);
            }
        }

        public String GalnotiaTextLabel
        {
            get
            {
                return (string)GetValue(GalnotiaTextLabelProperty);
            }
            set
            {
                SetValueDp(GalnotiaTextLabelProperty, value);
            }
        }

        public String GalnotiaMask
        {
            get
            {
                return (string)GetValue(GalnotiaMaskProperty);
            }
            set
            {
                SetValueDp(GalnotiaMaskProperty, value);
            }
        }

        public bool GalnotiaIsClearButtonVisible
        {
            get
            {
                return (Boolean)GetValue(GalnotiaIsClearButtonVisibleProperty);
            }
            set
            {
                SetValueDp(GalnotiaIsClearButtonVisibleProperty, value);
            }
        }

        public bool GalnotiaIsReadonly
        {
            get
            {
                return (Boolean)GetValue(GalnotiaIsReadonlyProperty);
            }
            set
            {
                SetValueDp(GalnotiaIsReadonlyProperty, value);
            }
        }

        public String GalnotiaTextPlaceholder
        {
            get
            {
                return (string)GetValue(GalnotiaTextPlaceholderProperty);
            }
            set
            {
                SetValueDp(GalnotiaTextPlaceholderProperty, value);
            }
        }

        public Visibility GalnotiaDeleteButtonVisiblity
        {
            get
            {
                return (Visibility)GetValue(GalnotiaDeleteButtonVisiblityProperty);
            }
            set
            {
                SetValueDp(GalnotiaDeleteButtonVisiblityProperty, value);
            }
        }
        /// <summary>
        /// Handlers receive only the wrapped change arguments, with no sender, so they cannot tell
        /// from the call which control raised it.
        /// </summary>
        public event GalnotiaTextChangedEventHandler GalnotiaTextValueChanged;

        private void BaseEdit_OnEditValueChanged(object sender, TextChangedEventArgs e)
        {
            // The null-conditional call drops the change silently when nothing is subscribed.
            // Otherwise each text-change event of the edit box raises exactly one event here.
            GalnotiaTextValueChanged?.Invoke(new GalnotiaTextChangedEventArgs(e));
        }

        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Clearing through the dependency property reaches the edit box through its Value
            // binding. It also reaches any two-way binding a caller has on GalnotiaTextValue.
            GalnotiaTextValue = "";
        }
    }
}
