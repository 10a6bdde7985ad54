// The start: does the Silverlight plug-in's part. It starts the application, prints the document group's panes
// and ends the application.
namespace Host {

    using System;
    using System.Linq;
    using Telerik.Windows.Controls;

    public class Program {

        public static void Main() {
            SilverlightApplication1.App app = new SilverlightApplication1.App();
            app.Start();
            RadPaneGroup group = (RadPaneGroup)app.RootVisual.FindName("documentGroup");
            Program.Print(group);
            app.End();
        }

        private static void Print(RadPaneGroup group) {
            Console.WriteLine("Panes: " + string.Join(", ", group.Items.Cast<RadPane>().Select(pane => pane.Header + " (" + pane.Content.GetType().Name + ")")));
        }
    }
}
