/*
 * Sets up the Silverlight application: the constructor subscribes the startup, exit and
 * unhandled-exception handlers and then loads App.xaml, and startup makes a new MainPage the root
 * visual. When no debugger is attached, an unhandled exception is marked handled and later
 * reported to the host page as a thrown JavaScript Error.
 */
#pragma warning disable 1591

namespace SilverlightApplication1 {
    
    /// <summary>
    /// App
    /// </summary>
    public class App : System.Windows.Application {

        /// <summary>
        /// Set on the first InitializeComponent call so that App.xaml is loaded at most once.
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// App
        /// </summary>
        public App() {
            // Standard Silverlight initialization
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, System.EventArgs e) {
        }

        private void Application_UnhandledException(System.Object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            if (!System.Diagnostics.Debugger.IsAttached) {

                // NOTE: This will allow the application to continue running after an exception has been thrown
                // but not handled. 
                e.Handled = true;
                // BeginInvoke queues the report on the dispatcher, so it runs after this handler
                // has returned.
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(delegate { this.ReportErrorToDOM(e); });
            }
        }

        
        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e)
		{
			try
			{
				string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
				// Turns double quotes into single quotes and CRLF into a literal backslash-n so
				// the text fits inside a double-quoted script string; for example, say "hi"
				// becomes say 'hi'.
				errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");
				// Any failure here, including from Eval, is swallowed by the empty catch.
				System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
			}
			catch (System.Exception)
			{
			}
		}

        [System.Diagnostics.DebuggerNonUserCodeAttribute]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/SilverlightApplication1;component/App.xaml", System.UriKind.Relative));
        }
    }
}

#pragma warning restore 1591
