/*
 * Converts WPF routed, text-change, selection-change and dependency-property-change data into
 * Galnotia argument types. Each type is paired with a delegate that takes the arguments alone,
 * with no sender. The routed kinds pass the wrapped event's details to their WPF base classes.
 */
using System.Windows;
using System.Windows.Controls;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    // The basic controls raise their events with the inner editor's arguments only; each of these
    // carries what it wraps, its source included.

    public delegate void GalnotiaRoutedEventHandler(GalnotiaRoutedEventArgs e);

    public class GalnotiaRoutedEventArgs : RoutedEventArgs
    {
        public GalnotiaRoutedEventArgs(RoutedEventArgs e) : base(e.RoutedEvent, e.Source)
        {
        }
    }

    public delegate void GalnotiaTextChangedEventHandler(GalnotiaTextChangedEventArgs e);

    public class GalnotiaTextChangedEventArgs : TextChangedEventArgs
    {
        /// <summary>
        /// TextChangedEventArgs has no constructor that takes a source, so Source is set after the
        /// base call. The selection wrapper below does the same for the same reason.
        /// </summary>
        public GalnotiaTextChangedEventArgs(TextChangedEventArgs e) : base(e.RoutedEvent, e.UndoAction, e.Changes)
        {
            Source = e.Source;
        }
    }

    public delegate void GalnotiaSelectionChangedEventHandler(GalnotiaSelectionChangedEventArgs e);

    public class GalnotiaSelectionChangedEventArgs : SelectionChangedEventArgs
    {
        public GalnotiaSelectionChangedEventArgs(SelectionChangedEventArgs e) : base(e.RoutedEvent, e.RemovedItems, e.AddedItems)
        {
            Source = e.Source;
        }
    }

    public delegate void GalnotiaPropertyChangedEventHandler(GalnotiaPropertyChangedEventArgs e);

    public class GalnotiaPropertyChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Which property changed is not kept, only its old and new values.
        /// </summary>
        public GalnotiaPropertyChangedEventArgs(DependencyPropertyChangedEventArgs e)
        {
            OldValue = e.OldValue;
            NewValue = e.NewValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }
}
