/*
 * Wraps a GalnotiaAuthenticationUserControlViewModel held in DataContext. The control pushes its
 * two-way connection string into that view model and re-raises the view model's success event to
 * the host. Both paths cast DataContext, so it must already be that view model once
 * InitializeComponent returns.
 */
using com.galnotia.sw.client.controls.dotnet.logon.Events;
using com.galnotia.sw.client.controls.dotnet.logon.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace com.galnotia.sw.client.controls.dotnet.logon.Views
{
    /// <summary>
    /// Interaction logic for GalnotiaAuthenticationUserControl.xaml
    /// </summary>
    public partial class GalnotiaAuthenticationUserControl : UserControl
    {
        public event GalnotiaAuthenticationUserControlViewModel.AuthenticationSuccessfulHandler GalnotiaOnAuthenticationSuccessful;

        /// <summary>
        /// Forwards the view model's sender and args unchanged. With no host subscriber the
        /// null-conditional call does nothing.
        /// </summary>
        private void Vm_OnAuthenticationSuccessful(object sender, AuthenticationSuccessfulEventArgs e)
        {
            GalnotiaOnAuthenticationSuccessful?.Invoke(sender, e);
        }

        public static readonly DependencyProperty GalnotiaConnectionStringProperty = DependencyProperty.Register(
           "GalnotiaConnectionString", typeof(string), typeof(GalnotiaAuthenticationUserControl),
           new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
           new PropertyChangedCallback(OnConnectionStringChanged)));

        public string GalnotiaConnectionString
        {
            get { return (string)GetValue(GalnotiaConnectionStringProperty); }
            set { SetValue(GalnotiaConnectionStringProperty, value); }
        }

        /// <summary>
        /// Fires only on a real change, so the string.Empty default never reaches the view model. A
        /// DataContext of another type makes the cast below throw.
        /// </summary>
        private static void OnConnectionStringChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (GalnotiaAuthenticationUserControl)d;
            var vm = (GalnotiaAuthenticationUserControlViewModel)control.DataContext;

            vm.ConnectionString = (string)e.NewValue;
        }

        public GalnotiaAuthenticationUserControl()
        {
            InitializeComponent();

            var vm = (GalnotiaAuthenticationUserControlViewModel)DataContext;
            // Subscribes once, to whatever DataContext exists now. A view model assigned later
            // never gets this handler.
            vm.OnAuthenticationSuccessful += Vm_OnAuthenticationSuccessful;
        }
    }
}
