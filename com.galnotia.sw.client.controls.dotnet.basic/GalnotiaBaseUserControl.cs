using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Base of the basic controls. SetValueDp sets a dependency property and reports the change to
    /// property-changed listeners, under the property's registered name unless another is given.
    /// </summary>
    public class GalnotiaBaseUserControl : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetValueDp(DependencyProperty property, object value, string propertyName = null)
        {
            SetValue(property, value);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName ?? property.Name));
        }
    }
}
