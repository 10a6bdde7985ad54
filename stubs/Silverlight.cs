// Stand-in for the Silverlight plug-in and runtime, which do not run on these machines: only the members that
// SilverlightApplication1 calls, a plain XAML loader behind LoadComponent, and the plug-in's side that a host
// calls (Application.Start, Invoke and End).
namespace System.Windows {

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs {
    }

    public class StartupEventArgs : EventArgs {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs {

        public ApplicationUnhandledExceptionEventArgs(Exception exceptionObject) {
            this.ExceptionObject = exceptionObject;
        }

        public Exception ExceptionObject { get; private set; }

        public bool Handled { get; set; }
    }

    public class Deployment {

        public static Deployment Current { get; } = new Deployment();

        public System.Windows.Threading.Dispatcher Dispatcher { get; } = new System.Windows.Threading.Dispatcher();
    }

    public class FrameworkElement {

        /// <summary>
        /// What the element shows: its content, items or children
        /// </summary>
        internal readonly List<object> Shown = new List<object>();

        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public event RoutedEventHandler Loaded;

        /// <summary>
        /// The element that holds this one in its view
        /// </summary>
        public FrameworkElement Parent { get; internal set; }

        public object FindName(string name) {
            return this.Names.GetValueOrDefault(name);
        }

        internal IEnumerable<FrameworkElement> Descendants() {
            return this.Shown.OfType<FrameworkElement>().SelectMany(element => element.Descendants().Prepend(element));
        }

        /// <summary>
        /// Raises Loaded on this element, then on all that it shows
        /// </summary>
        internal void RaiseLoaded() {
            foreach (FrameworkElement element in this.Descendants().Prepend(this)) {
                element.Loaded?.Invoke(element, new RoutedEventArgs());
            }
        }
    }

    public class Application {

        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        private static readonly XNamespace Telerik = "http://schemas.telerik.com/2008/xaml/presentation";

        public event EventHandler<StartupEventArgs> Startup;

        public event EventHandler Exit;

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        /// <summary>
        /// Plug-in side: raises Startup, then Loaded on the root visual and all that it shows
        /// </summary>
        public void Start() {
            this.Invoke(delegate {
                this.Startup?.Invoke(this, new StartupEventArgs());
                this.RootVisual.RaiseLoaded();
            });
        }

        /// <summary>
        /// Plug-in side: raises Exit
        /// </summary>
        public void End() {
            this.Invoke(delegate { this.Exit?.Invoke(this, EventArgs.Empty); });
        }

        /// <summary>
        /// Plug-in side: runs an event handed to the application; what it throws goes to UnhandledException, and on if left unhandled
        /// </summary>
        public void Invoke(Action handler) {
            try {
                handler();
            }
            catch (Exception exception) {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(exception);
                this.UnhandledException?.Invoke(this, e);
                if (!e.Handled) {
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds the component from the XAML embedded in its assembly under the resource's address
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator) {
            using (System.IO.Stream stream = component.GetType().Assembly.GetManifestResourceStream(resourceLocator.OriginalString)) {
                Build(component, XElement.Load(stream), component);
            }
        }

        private static void Build(object target, XElement element, object component) {
            foreach (XAttribute attribute in element.Attributes()) {
                if (attribute.Name == Xaml + "Name") {
                    ((FrameworkElement)component).Names[attribute.Value] = target;
                }
                else if (attribute.Name.Namespace == XNamespace.None && !attribute.IsNamespaceDeclaration) {
                    EventInfo handled = target.GetType().GetEvent(attribute.Name.LocalName);
                    if (handled != null) {
                        MethodInfo method = component.GetType().GetMethod(attribute.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        handled.AddEventHandler(target, Delegate.CreateDelegate(handled.EventHandlerType, component, method));
                    }
                    else {
                        PropertyInfo property = target.GetType().GetProperty(attribute.Name.LocalName);
                        property.SetValue(target, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(attribute.Value));
                    }
                }
            }
            foreach (XElement child in element.Elements()) {
                string space = child.Name.Namespace == Telerik ? "Telerik.Windows.Controls." : "System.Windows.Controls.";
                FrameworkElement shown = (FrameworkElement)Activator.CreateInstance(typeof(Application).Assembly.GetType(space + child.Name.LocalName, true));
                shown.Parent = (FrameworkElement)target;
                shown.Parent.Shown.Add(shown);
                Build(shown, child, component);
            }
        }
    }
}

namespace System.Windows.Threading {

    public class Dispatcher {

        /// <summary>
        /// Runs the action at once
        /// </summary>
        public void BeginInvoke(Action action) {
            // This stub runs the action before returning, unlike Silverlight, which queues it to
            // run later on the UI thread.
            action();
        }
    }
}

namespace System.Windows.Browser {

    public static class HtmlPage {

        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow {

        /// <summary>
        /// Writes the script to standard error, as the browser's console
        /// </summary>
        public object Eval(string code) {
            // This stub writes the script out instead of running it, and always returns null,
            // unlike Silverlight, where the browser evaluates the script and returns its result.
            System.Console.Error.WriteLine(code);
            return null;
        }
    }
}

namespace System.Windows.Controls {

    public class UserControl : FrameworkElement {
    }

    public class Grid : FrameworkElement {
    }
}
