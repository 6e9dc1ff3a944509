// Stand-in for the Syncfusion busy indicator: shows its Header while IsBusy is true and nothing
// otherwise. It holds the animation type it is given but draws no animation.
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Controls.Notification
{
    /// <summary>
    /// This stub's enum has no members, so only its default zero or a cast number can be held.
    /// Syncfusion's AnimationTypes names the animations it draws.
    /// </summary>
    public enum AnimationTypes
    {
    }

    public class SfBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty =
            DependencyProperty.Register("IsBusy", typeof(bool), typeof(SfBusyIndicator),
                new FrameworkPropertyMetadata(false, OnBusyChanged));

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(SfBusyIndicator),
                new FrameworkPropertyMetadata(null, OnBusyChanged));

        public static readonly DependencyProperty AnimationTypeProperty =
            DependencyProperty.Register("AnimationType", typeof(AnimationTypes), typeof(SfBusyIndicator));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public AnimationTypes AnimationType
        {
            get { return (AnimationTypes)GetValue(AnimationTypeProperty); }
            set { SetValue(AnimationTypeProperty, value); }
        }

        private static void OnBusyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var indicator = (SfBusyIndicator)d;
            indicator.Content = indicator.IsBusy ? indicator.Header : null;
        }
    }
}
