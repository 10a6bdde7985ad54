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

        public event EventHandler<Docking.StateChangeEventArgs> Close;

        public event EventHandler LayoutChangeStarted;

        public event EventHandler LayoutChangeEnded;

        bool INotifyLayoutChange.IsLayoutChanging {
            get {
                return false;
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

    public class RadHtmlPlaceholder : FrameworkElement {

        public Uri SourceUrl { get; set; }
    }
}

namespace Telerik.Windows.Controls.Docking {

    public class StateChangeEventArgs : System.EventArgs {
    }
}
