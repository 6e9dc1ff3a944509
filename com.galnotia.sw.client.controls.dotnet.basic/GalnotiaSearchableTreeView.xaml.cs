/*
 * Shows a tree of items above a search box that either filters the items in memory or asks a
 * caller-supplied delegate for matches. Assigning GalnotiaItemsSource through its CLR setter keeps
 * the unfiltered items in coreDataSource and shows a copy of them. Each search replaces only the
 * dependency property's value, so a later blank search can bring back the full set.
 * SearchButton_Click runs a search: it raises GalnotiaIsWaiting, disables searching, then
 * restores, filters locally or calls the remote delegate. In every case it then re-enables
 * searching, drops the waiting flag and empties the box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Syncfusion.Windows.Controls.Notification;

namespace com.galnotia.sw.client.controls.dotnet.basic
{
    /// <summary>
    /// Interaction logic for GalnotiaSearchableTreeView.xaml
    /// </summary>
    public partial class GalnotiaSearchableTreeView : GalnotiaBaseUserControl
    {
        public static DependencyProperty GalnotiaItemsSourceProperty =
            DependencyProperty.Register("GalnotiaItemsSource", 
                typeof(IEnumerable<Object>), 
                typeof(GalnotiaSearchableTreeView), 
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// SearchButton_Click sets this to true when a search starts and back to false in its
        /// finally block, so a search that throws still ends the waiting state.
        /// </summary>
        public static DependencyProperty GalnotiaIsWaitingProperty =
            DependencyProperty.Register("GalnotiaIsWaiting", 
                typeof(Boolean), typeof(GalnotiaSearchableTreeView), 
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaDisplayMemberPathProperty =
            DependencyProperty.Register("GalnotiaDisplayMemberPath", 
                typeof(string), 
                typeof(GalnotiaSearchableTreeView), 
                new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Typed as Object so that any content can be shown while waiting. It defaults to the
        /// string "Please wait...".
        /// </summary>
        public static DependencyProperty GalnotiaWaitingContentProperty =
            DependencyProperty.Register("GalnotiaWaitingContent", 
                typeof(Object), 
                typeof(GalnotiaSearchableTreeView), 
                new FrameworkPropertyMetadata("Please wait...", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaItemTemplateProperty =
            DependencyProperty.Register("GalnotiaItemTemplate", 
                typeof(DataTemplate), 
                typeof(GalnotiaSearchableTreeView), 
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// When true, a search filters coreDataSource in memory. When false, the search text goes
        /// to PerformForeignSearch.
        /// </summary>
        public static DependencyProperty GalnotiaIsLocalSearchOnProperty =
            DependencyProperty.Register("GalnotiaIsLocalSearchOn",
                typeof(Boolean),
                typeof(GalnotiaSearchableTreeView),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaAnimationTypeProperty =
            DependencyProperty.Register("GalnotiaAnimationType",
                typeof(AnimationTypes),
                typeof(GalnotiaSearchableTreeView),
                new FrameworkPropertyMetadata((AnimationTypes)3, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty GalnotiaSearchIsEnabledProperty =
            DependencyProperty.Register("GalnotiaSearchIsEnabled",
                typeof(Boolean),
                typeof(GalnotiaSearchableTreeView),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Unfiltered items, kept so that a blank search can restore them. Only the CLR setter of
        /// GalnotiaItemsSource fills this field. Bindings and styles set the dependency property
        /// directly and skip that setter, which leaves this null.
        /// </summary>
        private IEnumerable<Object> coreDataSource;

        /// <summary>
        /// Holds a copy of coreDataSource, made when the source is assigned and on each blank
        /// search. Filtered local results and remote results are never stored here.
        /// </summary>
        private IEnumerable<Object> displayedDataSource;

        /// <summary>
        /// Remote search used when GalnotiaIsLocalSearchOn is false. It receives the search text
        /// and returns the items to show. It must be set before such a search runs, or the click
        /// throws.
        /// </summary>
        public Func<string, Task<IEnumerable<Object>>> PerformForeignSearch;

        public GalnotiaSearchableTreeView()
        {
            InitializeComponent();
        }

        public IEnumerable<Object> GalnotiaItemsSource
        {
            get
            {
                // After a search this returns the filtered or remote result, not the items that
                // were assigned.
                return (IEnumerable<Object>)GetValue(GalnotiaItemsSourceProperty);
            }
            set
            {
                // The value must not be null. ToList on null throws ArgumentNullException, and by
                // then coreDataSource has already been set to null while the shown items stay as
                // they were.
                coreDataSource = value;
                // ToList copies the items into a new list. Items the caller later adds to its own
                // collection do not appear until the property is assigned again.
                displayedDataSource = coreDataSource.ToList();
                SetValueDp(GalnotiaItemsSourceProperty, displayedDataSource);
            }
        }

        public Boolean GalnotiaIsWaiting
        {
            get
            {
                return (Boolean)GetValue(GalnotiaIsWaitingProperty);
            }
            set
            {
                SetValueDp(GalnotiaIsWaitingProperty, value);
            }
        }

        public string GalnotiaDisplayMemberPath
        {
            get
            {
                return (string)GetValue(GalnotiaDisplayMemberPathProperty);
            }
            set
            {
                SetValueDp(GalnotiaDisplayMemberPathProperty, value);
            }
        }

        public Object GalnotiaWaitingContent
        {
            get
            {
                return GetValue(GalnotiaWaitingContentProperty);
            }
            set
            {
                SetValueDp(GalnotiaWaitingContentProperty, value);
            }
        }

        public DataTemplate GalnotiaItemTemplate
        {
            get
            {
                return (DataTemplate)GetValue(GalnotiaItemTemplateProperty);
            }
            set
            {
                SetValueDp(GalnotiaItemTemplateProperty, value);
            }
        }

        public bool GalnotiaIsLocalSearchOn
        {
            get
            {
                return (bool)GetValue(GalnotiaIsLocalSearchOnProperty);
            }
            set
            {
                SetValueDp(GalnotiaIsLocalSearchOnProperty, value);
            }
        }

        public AnimationTypes GalnotiaAnimationType
        {
            get
            {
                return (AnimationTypes)GetValue(GalnotiaAnimationTypeProperty);
            }
            set
            {
                SetValueDp(GalnotiaAnimationTypeProperty, value);
            }
        }

        public bool GalnotiaSearchIsEnabled
        {
            get
            {
                return (bool)GetValue(GalnotiaSearchIsEnabledProperty);
            }
            set
            {
                SetValueDp(GalnotiaSearchIsEnabledProperty, value);
            }
        }

        public event RoutedPropertyChangedEventHandler<object> GalnotiaSelectedItemChanged;

        /// <summary>
        /// Because this handler is async void, an exception thrown here reaches the dispatcher only
        /// after the finally block has run. The missing-delegate exception is one such case.
        /// </summary>
        private async void SearchButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                GalnotiaIsWaiting = true;
                GalnotiaSearchIsEnabled = false;
                // Text made only of whitespace counts as blank, so "   " restores the full list.
                // If coreDataSource is null, which happens when the source came from a binding,
                // nothing changes and the tree keeps what it shows.
                if (String.IsNullOrWhiteSpace(SearchTextBox.Text))
                {
                    if (coreDataSource != null)
                    {
                        displayedDataSource = coreDataSource.ToList();
                        SetValueDp(GalnotiaItemsSourceProperty, displayedDataSource);
                    }
                }
                else
                {
                    if (GalnotiaIsLocalSearchOn)
                    {
                        // With no coreDataSource, a local search does nothing and the current
                        // items stay.
                        if (coreDataSource != null) PerformLocalSearch();
                    }
                    else
                    {
                        if (PerformForeignSearch == null) throw new ArgumentNullException("Foreign search method not set...");

                        // The search text is read before the await, inside
                        // PerformForeignSearchAsync, so clearing the box in finally does not
                        // change the query.
                        await PerformForeignSearchAsync();
                    }
                }
            }
            finally
            {
                GalnotiaSearchIsEnabled = true;
                GalnotiaIsWaiting = false;
                // The box is emptied after every search, so a filtered view stays on screen with
                // an empty box. The next click on that empty box restores the full set.
                SearchTextBox.Text = string.Empty;
            }
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // The sender passed on is the inner tree view, not this control.
            GalnotiaSelectedItemChanged?.Invoke(sender, e);
        }

        private void PerformLocalSearch()
        {
            // The source's runtime type must have a generic argument naming the item type, e.g.
            // List<Person> yields Person. GalnotiaDisplayMemberPath must name a public property of
            // that type, and its value must be non-null on every item.
            Type modelType = coreDataSource.GetType().GetGenericArguments()[0];

            // ToList runs the filter at once. The lambda reads SearchTextBox.Text lazily, so
            // without it enumeration would happen after finally had emptied the box. Contains("")
            // is true for every item, so every item would then match.
            IEnumerable<Object> filteredItems = coreDataSource.Where(obj =>
            {
                System.Reflection.PropertyInfo prop = modelType.GetProperty(GalnotiaDisplayMemberPath);

                string modelDisplayValue = prop.GetValue(obj).ToString();

                // Contains compares ordinally and is case-sensitive. For a display value "Anna",
                // the search "nn" matches but "an" does not.
                if (modelDisplayValue.Contains(SearchTextBox.Text)) return true;
                else return false;
            }).ToList();
            // Only the dependency property changes here. coreDataSource keeps the full set for the
            // next search.
            SetValueDp(GalnotiaItemsSourceProperty, filteredItems);
        }

        private Task PerformForeignSearchAsync()
        {
            // Dispatcher.Invoke performs the write on the control's thread, whatever thread the
            // continuation runs on. If the remote task faults, reading t.Result throws, the
            // continuation faults, and the await in SearchButton_Click throws again. Remote
            // results never touch coreDataSource, so a later blank or local search still works on
            // the assigned items.
            return PerformForeignSearch(SearchTextBox.Text).ContinueWith(t =>
            {
                Dispatcher.Invoke(() => SetValueDp(GalnotiaItemsSourceProperty, t.Result));
            });
        }
    }
}
