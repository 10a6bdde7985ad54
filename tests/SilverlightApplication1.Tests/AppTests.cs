namespace SilverlightApplication1.Tests {

    using System;
    using System.IO;
    using System.Linq;
    using Telerik.Windows.Controls;
    using Xunit;

    public class AppTests {

        private readonly App app = new App();

        private readonly MainPage page;

        public AppTests() {
            this.app.Start();
            this.page = (MainPage)this.app.RootVisual;
        }

        [Fact]
        public void StartShowsBingAndOtherPane() {
            RadPane[] panes = this.page.documentGroup.Items.Cast<RadPane>().ToArray();
            Assert.Equal(new object[] { "Bing", "Other pane" }, panes.Select(pane => pane.Header));
            HtmlPlaceholderControl bing = Assert.IsType<HtmlPlaceholderControl>(panes[0].Content);
            Assert.Equal(new Uri("http://www.bing.com"), bing.htmlPlaceholder2.SourceUrl);
            Assert.IsType<OtherPane>(panes[1].Content);
        }

        [Fact]
        public void UnhandledErrorIsHandledAndReportedToThePage() {
            StringWriter console = new StringWriter();
            Console.SetError(console);
            this.app.Invoke(() => throw new InvalidOperationException("a \"quoted\" fault"));
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted' fault", console.ToString());
        }
    }
}
