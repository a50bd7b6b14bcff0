/*
 * Wraps an inner listView and exposes its source, selection, column header contents and a
 * double-click handler as dependency properties. Selection flows from the inner SelectionChanged
 * into SelectedItem, which binds two-way by default. When the bound collection raises
 * CollectionChanged, the inner ItemsSource is reassigned. Clicking a header sorts by its Tag and
 * flips the direction on repeated clicks, showing a SortAdorner arrow. Each mouse-down records the
 * clicked item's text, and a double-click is forwarded to ItemInput only when both presses landed
 * on items with the same text.
 */
using BraraLix.Base;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace BraraLix.Views
{
    /// <summary>
    /// Custom UserControl for list view with sorting and selectable items
    /// </summary>
    public partial class SortableListView : UserControl
    {
        /// <summary>
        /// Holds the handler whose MouseDoubleClick receives the double-clicked item's content; a
        /// null handler or delegate means nothing is invoked.
        /// </summary>
        public static readonly DependencyProperty ItemInputProperty =
            DependencyProperty.Register(nameof(ItemInput), typeof(ItemInputHandler), typeof(SortableListView));

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(
                nameof(ItemsSource),
                typeof(IEnumerable),
                typeof(SortableListView),
                new PropertyMetadata(OnItemsSourcePropertyChanged));

        /// <summary>
        /// Two-way by default, so a plain binding receives each selection the inner
        /// SelectionChanged handler copies here.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(SortableListView),
                new FrameworkPropertyMetadata()
                {
                    BindsTwoWayByDefault = true,
                    DefaultValue = null
                });

        /// <summary>
        /// The three column content properties copy each new value straight into the matching
        /// GridViewColumnHeader through their change callbacks.
        /// </summary>
        public static readonly DependencyProperty NameColumnContentProperty =
            DependencyProperty.Register("NameColumnContent", typeof(object), typeof(SortableListView),
                new PropertyMetadata(OnNameColumnContentChanged));

        public static readonly DependencyProperty TimeColumnContentProperty =
            DependencyProperty.Register("TimeColumnContent", typeof(object), typeof(SortableListView),
                new PropertyMetadata(OnTimeColumnContentChanged));

        public static readonly DependencyProperty SizeColumnContentProperty =
            DependencyProperty.Register("SizeColumnContent", typeof(object), typeof(SortableListView),
                new PropertyMetadata(OnSizeColumnContentChanged));

        public static readonly DependencyProperty SizeTextSuffixProperty =
            DependencyProperty.Register("SizeTextSuffix", typeof(string), typeof(SortableListView),
                new PropertyMetadata(OnSizeTextSuffixChanged));

        /// <summary>
        /// The header currently sorted and its arrow; both stay null until the first header click
        /// and are replaced on each later click.
        /// </summary>
        private GridViewColumnHeader _ListViewSortCol;
        private SortAdorner _ListViewSortAdorner;

        /// <summary>
        /// The item that was highlighted in the last MouseClick event
        /// </summary>
        private string _pick = "";

        /// <summary>
        /// The item that was highlighted in previous MouseClick event
        /// </summary>
        private string _previousPick = "";

        public SortableListView()
        {
            InitializeComponent();
            listView.SelectionChanged += (s, e) =>
            {
                SelectedItem = listView.SelectedItem;
            };
            listView.PreviewMouseDown += ListView_PreviewMouseDown;
        }

        /// <summary>
        /// A double-click raises two mouse-downs; on the second, _previousPick takes the first
        /// item's text and _pick the second's. A press outside any item leaves both unchanged, and
        /// items are compared by ToString text, so two items with equal text count as the same.
        /// </summary>
        private void ListView_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListView view)
            {
                ListViewItem clickedItem;
                var hit = view.GetContainerAtPoint<ListViewItem>(e.GetPosition(this));
                if (hit != null)
                {
                    clickedItem = hit;
                    _previousPick = _pick;
                    _pick = clickedItem.Content.ToString();
                }
            }
        }

        public ItemInputHandler ItemInput
        {
            get => (ItemInputHandler)GetValue(ItemInputProperty);
            set => SetValue(ItemInputProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject sender,
            DependencyPropertyChangedEventArgs e)
        {
            if (sender is SortableListView typedSender)
                typedSender.OnItemsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue);
        }

        /// <summary>
        /// Only moves the CollectionChanged subscription from the old collection to the new one, so
        /// the old collection no longer refreshes this control.
        /// </summary>
        private void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            if (oldValue is INotifyCollectionChanged oldCollectionChanged)
                oldCollectionChanged.CollectionChanged -= UpdateItemsSource;
            if (newValue is INotifyCollectionChanged newCollectionChanged)
                newCollectionChanged.CollectionChanged += UpdateItemsSource;
        }

        private void UpdateItemsSource(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Reassigns the same source to the inner list so it reads the changed collection
            // again.
            listView.ItemsSource = ItemsSource;
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public object NameColumnContent
        {
            get => GetValue(NameColumnContentProperty);
            set => SetValue(NameColumnContentProperty, value);
        }

        private static void OnNameColumnContentChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableListView view)
                view.NameColumnHeader.Content = e.NewValue;
        }

        public object TimeColumnContent
        {
            get => GetValue(TimeColumnContentProperty);
            set => SetValue(TimeColumnContentProperty, value);
        }

        private static void OnTimeColumnContentChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableListView view)
                view.TimeColumnHeader.Content = e.NewValue;
        }

        public object SizeColumnContent
        {
            get => GetValue(SizeColumnContentProperty);
            set => SetValue(SizeColumnContentProperty, value);
        }

        private static void OnSizeColumnContentChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SortableListView view)
                view.SizeColumnHeader.Content = e.NewValue;
        }
        public string SizeTextSuffix
        {
            get => (string)GetValue(SizeTextSuffixProperty);
            set => SetValue(SizeTextSuffixProperty, value);
        }

        private static void OnSizeTextSuffixChanged(
            DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
        }

        private void ColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            if (sender is GridViewColumnHeader headerClicked)
            {
                // The header Tag is the property path used for sorting ("Name", "LastModified",
                // "Size"), so it must be set on every header.
                var headerTag = headerClicked.Tag.ToString();
                // Removing the old arrow and clearing every sort description keeps exactly one
                // column sorted at a time.
                if (_ListViewSortCol != null)
                {
                    AdornerLayer.GetAdornerLayer(_ListViewSortCol).Remove(_ListViewSortAdorner);
                    listView.Items.SortDescriptions.Clear();
                }

                var newDir = ListSortDirection.Ascending;
                // For example, Name first sorts ascending, Name again descending, a third click
                // ascending again, and a click on Size after that starts Size ascending. The
                // comparison runs before _ListViewSortCol is replaced.
                if (Equals(_ListViewSortCol, headerClicked) &&
                    _ListViewSortAdorner.Direction == newDir)
                    newDir = ListSortDirection.Descending;
                _ListViewSortCol = headerClicked;
                _ListViewSortAdorner = new SortAdorner(_ListViewSortCol, newDir);
                AdornerLayer.GetAdornerLayer(_ListViewSortCol).Add(_ListViewSortAdorner);
                listView.Items.SortDescriptions.Add(new SortDescription(headerTag, newDir));
            }
        }

        /// <summary>
        /// Handles Double-clicking on an item
        /// </summary>
        private void OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is ListView view)
            {
                ListViewItem clickedItem;
                var hit = view.GetContainerAtPoint<ListViewItem>(e.GetPosition(this));

                if (hit != null)
                {
                    clickedItem = hit;
                    // Requires both presses of the double-click to have hit items with the same
                    // text, so a double-click spanning two different items does nothing.
                    if (_pick == _previousPick)
                        ItemInput?.MouseDoubleClick?.Invoke(clickedItem.Content);
                }
            }
        }

        /// <summary>
        /// Changes the Column sizes if the ListView changes its size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (listView.ActualWidth > 0)
            {
                // The name column fills the remaining width minus a 10 margin; for example, a 500
                // wide list with size 80 and time 150 gives 500 - 80 - 150 - 10 = 260, clamped to
                // at least 1.
                var w = listView.ActualWidth - sizeColumn.ActualWidth - timeColumn.ActualWidth - 10;
                nameColumn.Width = Math.Max(1, w);
            }
        }
    }
}
