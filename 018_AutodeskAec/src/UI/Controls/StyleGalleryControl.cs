/*
 * A list view of styles that follows the effective style collection of its bound style context.
 * When EffectiveStyleContext changes, the control moves its change subscription to the new
 * collection, keeps only a weak reference to it and drops its name-keyed cache. CachedStyleSet
 * rebuilds that cache lazily on the next read, and later collection changes either patch it in
 * place or drop it again. Every cache change raises PropertyChanged for CachedStyleSet, and
 * selection changes raise it for HasImportableSelection, which compares the selection with the
 * cache. Handlers for the mouse wheel, dispatcher exceptions and AutoCAD quit are attached and
 * detached with the control's load lifetime.
 */
using System;

using System.Collections.Specialized;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Autodesk.AutoCAD.Windows.Data;
using Autodesk.Aec.Windows.Data;
using System.ComponentModel;
using System.Collections;

namespace Autodesk.Aec.UI.Controls
{
    internal class StyleGalleryControl : ListView, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Weak reference to the effective style collection being observed; null when no context is
        /// set or when its collection does not raise change events.
        /// </summary>
        private WeakReference mEffectiveStylesRef = null;
        /// <summary>
        /// Cache of style names to weak references; null means stale, and the next CachedStyleSet
        /// read rebuilds it.
        /// </summary>
        private Autodesk.Aec.Windows.Data.SortedWeakRefList mCachedStyleSet = null;

        #endregion Fields

        #region Constructors

        public StyleGalleryControl()
        {
            InitEventHandlers();
            // On load the handlers are removed before they are added again, so the set attached in
            // the constructor is not attached a second time, and a control loaded again after an
            // unload gets its handlers back.
            Loaded += (s, e) => { UninitEventHandlers(s, e); InitEventHandlers(); };
            Unloaded += UninitEventHandlers;
        }

        private void InitEventHandlers()
        {
            // The handlers are attached in the constructor and on load, and removed when the
            // control unloads or AutoCAD begins quitting.
            Mouse.AddPreviewMouseWheelHandler(this, OnMouseWheel);
            if (Dispatcher != null)
                Dispatcher.UnhandledException += Dispatcher_UnhandledException;
            // The static BeginQuit event keeps a reference to this control until it unloads or
            // AutoCAD begins quitting.
            Autodesk.AutoCAD.ApplicationServices.Core.Application.BeginQuit += UninitEventHandlers;
        }

        /// <summary>
        /// The signature fits the Unloaded and BeginQuit events, so this one method serves both of
        /// them as well as the Loaded lambda.
        /// </summary>
        private void UninitEventHandlers(object sender, EventArgs e)
        {
            // 'Unhook cleanup code
            Autodesk.AutoCAD.ApplicationServices.Core.Application.BeginQuit -= UninitEventHandlers;
            Mouse.RemovePreviewMouseWheelHandler(this, OnMouseWheel);

            if (Dispatcher != null)
                Dispatcher.UnhandledException -= Dispatcher_UnhandledException;
        }

        /// <summary>
        /// Marks as handled any unhandled exception on this dispatcher whose stack trace contains
        /// this class's full name followed by a dot, that is, one thrown through a member of this
        /// control. Other exceptions pass on unchanged. The dispatcher is shared by the thread, so
        /// this handler sees exceptions from every element on it.
        /// </summary>
        private void Dispatcher_UnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            if ((e != null) && (e.Exception != null) && (e.Exception.StackTrace != null)
                && e.Exception.StackTrace.Contains(typeof(StyleGalleryControl).FullName + "."))
            {
                e.Handled = true;
            }
        }

        #endregion Constructors

        #region Dependency Properties
        /// <summary>
        /// Defaults to true, so Escape clears the selection unless a binding or setter turns this
        /// off.
        /// </summary>
        public static readonly DependencyProperty AllowUnselectProperty =
            DependencyProperty.Register("AllowUnselect", typeof(bool), typeof(StyleGalleryControl), new PropertyMetadata(true));
        /// <summary>
        /// Gets or sets whether allow unselect a selected item via key Escape
        /// </summary>
        public bool AllowUnselect
        {
            get { return (bool)GetValue(AllowUnselectProperty); }
            set { SetValue(AllowUnselectProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="CurrentStyle"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty CurrentStyleProperty =
             DependencyProperty.Register("CurrentStyle",
                 typeof(object), typeof(StyleGalleryControl),
                 new PropertyMetadata(null));
        public object CurrentStyle
        {
            get { return GetValue(CurrentStyleProperty); }
            set { SetValue(CurrentStyleProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="EffectiveStyleContext"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty EffectiveStyleContextProperty =
             DependencyProperty.Register("EffectiveStyleContext",
                 typeof(StyleContext), typeof(StyleGalleryControl),
                 new PropertyMetadata(null));
        public StyleContext EffectiveStyleContext
        {
            get { return (StyleContext)GetValue(EffectiveStyleContextProperty); }
            set { SetValue(EffectiveStyleContextProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="PreviewParameter"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty PreviewParameterProperty =
             DependencyProperty.Register("PreviewParameter",
                 typeof(StylePreviewParameter), typeof(StyleGalleryControl),
                 new PropertyMetadata(null));
        public StylePreviewParameter PreviewParameter
        {
            get { return (StylePreviewParameter)GetValue(PreviewParameterProperty); }
            set { SetValue(PreviewParameterProperty, value); }
        }

        /// <summary>
        /// Identifies the <see cref="SizeOption"/> dependency property. 
        /// </summary>
        public static readonly DependencyProperty SizeOptionProperty =
             DependencyProperty.Register("SizeOption",
                 typeof(StylePreviewSizeOption), typeof(StyleGalleryControl),
                 new PropertyMetadata(StylePreviewSizeOption.None));
        public StylePreviewSizeOption SizeOption
        {
            get { return (StylePreviewSizeOption)GetValue(SizeOptionProperty); }
            set { SetValue(SizeOptionProperty, value); }
        }

        public static readonly DependencyProperty FilterStringProperty =
             DependencyProperty.Register("FilterString",
                 typeof(string), typeof(StyleGalleryControl),
                 new PropertyMetadata(null));
        public string FilterString
        {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }
        #endregion DependencyProperty

        #region CachedStyleSet

        /// <summary>
        /// Returns true only when the weak reference is set, its target is alive and the target is
        /// enumerable; in every other case styles stays null.
        /// </summary>
        private bool TryGetEffectiveStyles(out IEnumerable styles)
        {
            styles = null;

            if (mEffectiveStylesRef == null || !mEffectiveStylesRef.IsAlive) return false;

            // Target can still be null if the collection was collected after the IsAlive check;
            // the as-cast then gives null and the method returns false.
            if ((styles = mEffectiveStylesRef.Target as IEnumerable) == null)
                return false;

            return true;
        }

        /// <summary>
        /// Returns null when no live effective collection is being observed, for example when the
        /// context's EffectiveStyles does not raise change events.
        /// </summary>
        public IDictionary<string, WeakReference> CachedStyleSet
        {
            get
            {
                IEnumerable styles = null;

                // Rebuilt only when the cache is null and the observed collection is alive; an
                // empty collection gives an empty cache, not null.
                if (mCachedStyleSet == null && TryGetEffectiveStyles(out styles))
                {
                    mCachedStyleSet = new SortedWeakRefList();
                    // Each item must cast to INamedValue or the foreach throws. Because the
                    // indexer assigns, two styles with the same name keep only the later one:
                    // items "A", "B", "A" give two entries.
                    foreach (INamedValue item in styles)
                    {
                        mCachedStyleSet[item.Name] = new WeakReference(item);
                    }
                }

                return mCachedStyleSet;
            }

        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == EffectiveStyleContextProperty)
            {
                // Runs on every change of the context, including a change to null.
                ObserveStyleContext();
            }
        }

        /// <summary>
        /// Detaches from the collection observed before, attaches to the new context's
        /// EffectiveStyles, and tells listeners that CachedStyleSet changed so they read it again,
        /// which rebuilds the cache.
        /// </summary>
        private void ObserveStyleContext()
        {
            ResetCache();

            // If the old collection has already been collected, there is no subscription left to
            // remove.
            if (mEffectiveStylesRef != null && mEffectiveStylesRef.IsAlive)
            {
                var stylesNotify = mEffectiveStylesRef.Target as INotifyCollectionChanged;
                if (stylesNotify != null)
                {
                    stylesNotify.CollectionChanged -= EffectiveStyleCollectionChanged;
                }
            }

            mEffectiveStylesRef = null;
            if (EffectiveStyleContext != null)
            {
                // A collection that does not raise change events is not observed at all:
                // mEffectiveStylesRef stays null, so CachedStyleSet returns null.
                var stylesNotify = EffectiveStyleContext.EffectiveStyles as INotifyCollectionChanged;
                if (stylesNotify != null)
                {
                    stylesNotify.CollectionChanged += EffectiveStyleCollectionChanged;
                    // Only a weak reference is kept here; the subscription itself lets the
                    // collection hold this control, not the reverse.
                    mEffectiveStylesRef = new WeakReference(stylesNotify);
                }
            }

            NotifyPropChanged("CachedStyleSet");
        }

        /// <summary>
        /// Patches the cache for add and remove notifications instead of rebuilding the whole set
        /// on each change.
        /// </summary>
        private void EffectiveStyleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // With no cache there is nothing to patch, and a Reset carries no items; in both cases
            // the next CachedStyleSet read rebuilds from the current collection.
            if (mCachedStyleSet == null || e.Action == NotifyCollectionChangedAction.Reset)
            {
                ResetCache();
            }
            else
            {
                try
                {
                    if (e.NewItems != null && e.NewItems.Count > 0)
                    {
                        // The cache is not null here, so the getter returns it rather than
                        // rebuilding. Any exception while adding or removing, including a failed
                        // cast to INamedValue, reaches the catch below and drops the cache.
                        foreach (INamedValue item in e.NewItems)
                        {
                            CachedStyleSet.Add(item.Name, new WeakReference(item));
                        }
                    }

                    if (e.OldItems != null && e.OldItems.Count > 0 &&
                        mCachedStyleSet != null)
                    {
                        foreach (INamedValue item in e.OldItems)
                        {
                            // A removed item with no usable name cannot be matched to a key, so
                            // the whole cache is dropped and the loop stops.
                            if ((item == null) || String.IsNullOrEmpty(item.Name))
                            {
                                ResetCache();
                                break;
                            }

                            CachedStyleSet.Remove(item.Name);
                        }

                    }
                }
                catch
                {
                    ResetCache();
                }
            }

            // Raised on every path, so bound views read the set again and rebuild it if it was
            // dropped.
            NotifyPropChanged("CachedStyleSet");
        }

        private void ResetCache()
        {
            mCachedStyleSet = null;
        }
        #endregion

        #region INotifyPropertyChanged Members


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when a handler is attached.
        /// </summary>
        private void NotifyPropChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        #endregion

        /// <summary>
        /// A new selection can change whether any selected style is missing from the cache.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            NotifyPropChanged("HasImportableSelection");
        }
        /// <summary>
        /// Gets whether there is any item selected can be imported. 
        /// </summary>
        public bool HasImportableSelection
        {
            // True when at least one selected item is a StyleItem whose name has no cache entry.
            // For example, selecting styles "A" and "B" while only "A" is cached gives true.
            // Selected items that are not StyleItem are ignored, but each must still cast to
            // INamedValue.
            get
            {
                if (this.SelectedItems == null) return false;

                foreach (INamedValue styleName in this.SelectedItems)
                {
                    if (styleName is StyleItem)
                    {
                        if (!this.CachedStyleSet.ContainsKey(styleName.Name))
                            return true;    // select an non-exist style
                    }
                }

                return false;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            // The selection is cleared only after the base key handling has run, and only when
            // AllowUnselect is true.
            if (e.Key == Key.Escape && AllowUnselect)
            {
                this.UnselectAll();
            }
        }

        /// <summary>
        /// Attached as a preview handler. Only when the pointer is over the control itself, not
        /// over a child element, is the wheel passed to the ListView's own handler; it is then
        /// marked handled so later handlers for this wheel event do not act on it.
        /// </summary>
        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (this.IsMouseDirectlyOver) 
            {
                this.OnMouseWheel(e);
                e.Handled = true;
            }
        }

        #region AddingCommand
        /// <summary>
        /// Raised by PreAddingCommnad; StyleImportControl relays it to its own listeners.
        /// </summary>
        public event System.EventHandler AddingCommandAboutToSend;
        /// <summary>
        /// Raises AddingCommandAboutToSend with empty event data when anyone is subscribed.
        /// </summary>
        internal void PreAddingCommnad()
        {
            if (AddingCommandAboutToSend != null)
                AddingCommandAboutToSend(this, new EventArgs());
        }
        #endregion AddingCommand

    }
}
