// The start: does the Silverlight plug-in's part. It starts the application and prints the document group's panes;
// then, for each line of standard input, clicks the close button of the pane of that header and prints the panes left.
// When the input ends, it ends the application.
namespace Host {

    using System;
    using System.Linq;
    using Telerik.Windows.Controls;

    public class Program {

        public static void Main() {
            SilverlightApplication1.App app = new SilverlightApplication1.App();
            app.Start();
            RadPaneGroup group = (RadPaneGroup)app.RootVisual.FindName("documentGroup");
            RadDocking docking = (RadDocking)app.RootVisual.FindName("radDocking1");
            Program.Print(group);
            string header;
            while ((header = Console.ReadLine()) != null) {
                // The line must equal the header as a string. With no such pane, First throws, and
                // the exception goes to UnhandledException and ends the run unless it is handled.
                app.Invoke(() => docking.ClosePane(group.Items.Cast<RadPane>().First(pane => header.Equals(pane.Header))));
                Program.Print(group);
            }
            app.End();
        }

        private static void Print(RadPaneGroup group) {
            Console.WriteLine("Panes: " + string.Join(", ", group.Items.Cast<RadPane>().Select(pane => pane.Header + " (" + pane.Content.GetType().Name + ")")));
        }
    }
}
