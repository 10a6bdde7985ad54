/*
 * A user control holding a RadHtmlPlaceholder in a grid, both looked up after its XAML loads. It
 * implements INotifyLayoutChange with two events whose handler lists are updated without locks.
 * RaiseLayoutChange fires only LayoutChangeEnded, and this class never raises LayoutChangeStarted.
 * IsLayoutChanging always reports false. MainPage calls RaiseLayoutChange when a layout change
 * needs to be signalled.
 */
#pragma warning disable 1591

namespace SilverlightApplication1 {
    
    /// <summary>
    /// HtmlPlaceholderControl
    /// </summary>
    public class HtmlPlaceholderControl : System.Windows.Controls.UserControl, Telerik.Windows.Controls.INotifyLayoutChange {
        
        /// <summary>
        /// Delegate list behind LayoutChangeStarted. It is null when there are no subscribers.
        /// </summary>
        private System.EventHandler layoutChangeStarted;
        
        /// <summary>
        /// Delegate list behind LayoutChangeEnded. RaiseLayoutChange invokes it.
        /// </summary>
        private System.EventHandler layoutChangeEnded;

        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal Telerik.Windows.Controls.RadHtmlPlaceholder htmlPlaceholder2;

        private bool _contentLoaded;

        /// <summary>
        /// HtmlPlaceholderControl
        /// </summary>
        public HtmlPlaceholderControl() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Raises LayoutChangeEnded
        /// </summary>
        public void RaiseLayoutChange() {
            // With no subscribers the field is null, and the call does nothing.
            if ((this.layoutChangeEnded != null)) {
                this.layoutChangeEnded(this, System.EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Event
        /// </summary>
        public event System.EventHandler LayoutChangeStarted {
            add {
                System.EventHandler eventHandler = this.layoutChangeStarted;
                System.EventHandler previous;
                // Combines a snapshot with the new handler and stores the result only if the field
                // still equals that snapshot. CompareExchange returns the field's current value,
                // so a mismatch means another thread changed the list, and the loop retries from
                // that value.
                do {
                    previous = eventHandler;
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.layoutChangeStarted, (System.EventHandler)System.Delegate.Combine(previous, value), previous);
                } 
                while (eventHandler != previous);
            }
            remove {
                System.EventHandler eventHandler = this.layoutChangeStarted;
                System.EventHandler previous;
                // Same retry loop as add. Delegate.Remove drops the last matching entry, leaves
                // the list unchanged when the handler isn't in it, and yields null when the last
                // handler is removed.
                do {
                    previous = eventHandler;
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.layoutChangeStarted, (System.EventHandler)System.Delegate.Remove(previous, value), previous);
                } 
                while (eventHandler != previous);
            }
        }
        
        /// <summary>
        /// Event
        /// </summary>
        public event System.EventHandler LayoutChangeEnded {
            add {
                System.EventHandler eventHandler = this.layoutChangeEnded;
                System.EventHandler previous;
                // Same compare-exchange retry pattern as LayoutChangeStarted, applied to the
                // layoutChangeEnded field.
                do {
                    previous = eventHandler;
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.layoutChangeEnded, (System.EventHandler)System.Delegate.Combine(previous, value), previous);
                }
                while (eventHandler != previous);
            }
            remove {
                System.EventHandler eventHandler = this.layoutChangeEnded;
                System.EventHandler previous;
                do {
                    previous = eventHandler;
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.layoutChangeEnded, (System.EventHandler)System.Delegate.Remove(previous, value), previous);
                }
                while (eventHandler != previous);
            }
        }
        
        /// <summary>
        /// Property
        /// </summary>
        public bool IsLayoutChanging {
            get {
                // Constant, so callers reading this through INotifyLayoutChange never see this
                // control as mid-change.
                return false;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication1;component/HtmlPlaceholderControl.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.htmlPlaceholder2 = ((Telerik.Windows.Controls.RadHtmlPlaceholder)(this.FindName("htmlPlaceholder2")));
        }
    }
}

#pragma warning restore 1591
