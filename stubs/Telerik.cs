// Stand-in for Telerik's RadControls for Silverlight (RadDocking, RadHtmlPlaceholder), which no registry here serves:
// only the types and members that SilverlightApplication1 and its views use.
namespace Telerik.Windows.Controls {

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    public interface INotifyLayoutChange {

        event EventHandler LayoutChangeStarted;

        event EventHandler LayoutChangeEnded;

        bool IsLayoutChanging { get; }
    }

    public class RadDocking : FrameworkElement, INotifyLayoutChange {

        private bool isLayoutChanging;

        public event EventHandler<Docking.StateChangeEventArgs> Close;

        public event EventHandler LayoutChangeStarted;

        public event EventHandler LayoutChangeEnded;

        bool INotifyLayoutChange.IsLayoutChanging {
            get {
                return this.isLayoutChanging;
            }
        }

        /// <summary>
        /// Closes the pane, as its close button does: while the layout changes, the pane leaves its group,
        /// the panes left in that group are loaded again, and Close is raised
        /// </summary>
        public void ClosePane(RadPane pane) {
            RadPaneGroup group = this.Descendants().OfType<RadPaneGroup>().First(candidate => candidate.Items.Contains(pane));
            this.isLayoutChanging = true;
            this.LayoutChangeStarted?.Invoke(this, EventArgs.Empty);
            try {
                group.Items.Remove(pane);
                foreach (RadPane left in group.Items) {
                    left.RaiseLoaded();
                }
                this.Close?.Invoke(this, new Docking.StateChangeEventArgs());
            }
            finally {
                this.isLayoutChanging = false;
                this.LayoutChangeEnded?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class RadSplitContainer : FrameworkElement {
    }

    public class RadPaneGroup : FrameworkElement {

        public List<object> Items {
            get {
                return this.Shown;
            }
        }
    }

    public class RadPane : FrameworkElement {

        public object Header { get; set; }

        public object Content {
            get {
                return this.Shown.FirstOrDefault();
            }
            set {
                this.Shown.Clear();
                this.Shown.Add(value);
            }
        }
    }

    /// <summary>
    /// Stands for the HTML frame that the browser shows over the plug-in; placing the frame writes a line to standard output
    /// </summary>
    public class RadHtmlPlaceholder : FrameworkElement {

        public RadHtmlPlaceholder() {
            this.Loaded += this.OnFirstLoaded;
        }

        public Uri SourceUrl { get; set; }

        private void OnFirstLoaded(object sender, RoutedEventArgs e) {
            this.Loaded -= this.OnFirstLoaded;
            FrameworkElement parent = this.Parent;
            while (parent != null && !(parent is INotifyLayoutChange)) {
                parent = parent.Parent;
            }
            if (parent != null) {
                ((INotifyLayoutChange)parent).LayoutChangeEnded += delegate { this.PlaceFrame(); };
            }
            this.PlaceFrame();
        }

        private void PlaceFrame() {
            Console.WriteLine("HTML frame placed: " + this.SourceUrl);
        }
    }
}

namespace Telerik.Windows.Controls.Docking {

    public class StateChangeEventArgs : System.EventArgs {
    }
}
