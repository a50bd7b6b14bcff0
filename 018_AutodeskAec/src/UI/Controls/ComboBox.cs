/*
 * Extends the WPF ComboBox so that a selection which drops to -1 is restored later. Each
 * non-negative SelectedIndex is remembered in mLastValidSelIndex. A negative one makes
 * InvalidateSelectedIndex hook a handler on AutoCAD's Application.Idle. That handler restores the
 * index from SelectedItem or from the remembered value, then unhooks itself once SelectedIndex is
 * valid. The class also adds an ExtraItems ContentControl property and keys its default style to
 * its own type.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Autodesk.Aec.UI.Controls
{
    public class ComboBox : System.Windows.Controls.ComboBox
    {
        #region Fields
        public static readonly DependencyProperty ExtraItemsProperty;
        #endregion Fields

        #region Constructors
        static ComboBox() {
            ExtraItemsProperty = DependencyProperty.Register("ExtraItems", typeof(ContentControl), typeof(ComboBox), new PropertyMetadata(null));
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(typeof(ComboBox)));
        }

        /// <summary>
        /// The handler goes on the Dispatcher, not on this control. It marks an unhandled
        /// exception on that dispatcher as handled only when this control's code appears in its
        /// stack trace, and each new instance adds one more handler.
        /// </summary>
        public ComboBox() {
            if (this.Dispatcher != null) {
                this.Dispatcher.UnhandledException += delegate(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) {
                    if (e != null && e.Exception != null && e.Exception.StackTrace != null
                        && e.Exception.StackTrace.Contains(typeof(ComboBox).FullName + ".")) {
                        e.Handled = true;
                    }
                };
            }
        }
        #endregion Constructors

        #region Properties
        public ContentControl ExtraItems {
            get { return (ContentControl)this.GetValue(ExtraItemsProperty); }
            set { this.SetValue(ExtraItemsProperty, value); }
        }
        #endregion Properties

        #region Overrides

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
            base.OnPropertyChanged(e);
            if (e.Property == SelectedIndexProperty) {
                if (this.SelectedIndex < 0) {
                    InvalidateSelectedIndex();
                } else {
                    mLastValidSelIndex = this.SelectedIndex;
                }
            } 
        }
        #endregion Overrides

        #region Others

        /// <summary>
        /// Starts at 0, so a control that never had a valid selection falls back to the first item.
        /// </summary>
        private int mLastValidSelIndex;
        private EventHandler InvalidateSelectedIndexOnIdle;
        private void InvalidateSelectedIndex() {
            // If the this.Items is not yet ready, then nothing is done until the next Idle event.
            // And when the next idle event raise, try to check the this.SelectedIndex.
            if (InvalidateSelectedIndexOnIdle == null) {
                // Built and subscribed only while the field is null, so repeated drops to -1
                // before an idle pass share one handler.
                InvalidateSelectedIndexOnIdle =  ((object obj, EventArgs args) => {
                    try {
                        if(this.SelectedIndex == -1 && this.Items != null){
                            int newIndex = -1;
                            if (this.SelectedItem != null) {
                                newIndex = this.Items.IndexOf(this.SelectedItem);
                            } else {
                                // With no SelectedItem, reuse the last valid index, or 0 if the
                                // list has shrunk below it: remembered 5 with 3 items gives 0.
                                newIndex = mLastValidSelIndex >= this.Items.Count ? 0 : mLastValidSelIndex;
                            }

                            if (newIndex >= 0) {
                                // Assigning here re-enters OnPropertyChanged, which records the
                                // new index as the last valid one.
                                this.SelectedIndex = newIndex;
                            }
                        }
                    } catch (System.Exception) {
                    } finally {
                        // Exceptions are swallowed. The handler stays on Idle and retries on each
                        // pass until SelectedIndex is non-negative, for example while Items is
                        // still empty.
                        if (this.SelectedIndex >= 0) {
                            Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle -= InvalidateSelectedIndexOnIdle;
                            InvalidateSelectedIndexOnIdle = null;
                        }
                    }
                });
                Autodesk.AutoCAD.ApplicationServices.Core.Application.Idle += InvalidateSelectedIndexOnIdle;
            }
        }

        #endregion//Others
    }
}
