/*
 * Builds the main docking page: after loading its XAML it adds two panes to documentGroup, one
 * with an HtmlPlaceholderControl and one with an OtherPane. The placeholder is told of a layout
 * change through RaiseLayoutChange when it loads while radDocking1 is changing layout, and
 * whenever radDocking1_Close runs.
 */
#pragma warning disable 1591

namespace SilverlightApplication1 {
    
    /// <summary>
    /// MainPage
    /// </summary>
    public class MainPage : System.Windows.Controls.UserControl {
        
        HtmlPlaceholderControl placeholderControl;


        internal System.Windows.Controls.Grid LayoutRoot;
        
        internal Telerik.Windows.Controls.RadDocking radDocking1;
        
        internal Telerik.Windows.Controls.RadPaneGroup documentGroup;

        private bool _contentLoaded;

        /// <summary>
        /// MainPage
        /// </summary>
        public MainPage() {
            // Must come first: documentGroup is assigned here, and the Items.Add calls below would
            // otherwise hit null.
            this.InitializeComponent();
            
            placeholderControl = new HtmlPlaceholderControl();
            // Subscribed before the control is placed in a pane, so the handler is attached when
            // Loaded fires.
            placeholderControl.Loaded += placeholderControl_Loaded;
            
            Telerik.Windows.Controls.RadPane pane1 = new Telerik.Windows.Controls.RadPane();
            pane1.Header = "Bing";
            pane1.Content = this.placeholderControl;
            this.documentGroup.Items.Add(pane1);
            
            Telerik.Windows.Controls.RadPane pane2 = new Telerik.Windows.Controls.RadPane();
            pane2.Header = "Other pane";
            pane2.Content = new OtherPane();
            this.documentGroup.Items.Add(pane2);
        }

        void placeholderControl_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            // IsLayoutChanging is read through the INotifyLayoutChange interface. A load outside a
            // docking layout change raises nothing.
            if (((Telerik.Windows.Controls.INotifyLayoutChange)radDocking1).IsLayoutChanging) {
                placeholderControl.RaiseLayoutChange();
            }
        }

        /// <summary>
        /// Raises unconditionally on every close, without checking which pane closed.
        /// </summary>
        void radDocking1_Close(object sender, Telerik.Windows.Controls.Docking.StateChangeEventArgs e) {
            placeholderControl.RaiseLayoutChange();
        }


        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication1;component/MainPage.xaml", System.UriKind.Relative));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.radDocking1 = ((Telerik.Windows.Controls.RadDocking)(this.FindName("radDocking1")));
            this.documentGroup = ((Telerik.Windows.Controls.RadPaneGroup)(this.FindName("documentGroup")));
        }
    }
}

#pragma warning restore 1591
