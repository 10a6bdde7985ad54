/*
 * A user control that loads OtherPane.xaml at most once and then looks up its LayoutRoot grid.
 */
#pragma warning disable 1591

namespace SilverlightApplication1 {

    public class OtherPane : System.Windows.Controls.UserControl {
        
        internal System.Windows.Controls.Grid LayoutRoot;

        private bool _contentLoaded;

        public OtherPane() {
            this.InitializeComponent();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication1;component/OtherPane.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
        }
    }
}

#pragma warning restore 1591
