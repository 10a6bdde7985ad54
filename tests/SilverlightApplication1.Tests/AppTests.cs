/*
 * Tests the started application through its page: the panes it shows first, how an error thrown
 * inside Invoke reaches the browser console on standard error, and what closing a pane through
 * RadDocking does to the Bing control's LayoutChangeEnded event.
 */
namespace SilverlightApplication1.Tests {

    using System;
    using System.IO;
    using System.Linq;
    using Telerik.Windows.Controls;
    using Xunit;

    public class AppTests {

        private readonly App app = new App();

        private readonly MainPage page;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a freshly started App whose
        /// RootVisual is cast to MainPage.
        /// </summary>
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
            // HtmlWindow.Eval writes scripts to standard error, so capturing it lets the test read
            // the reported script.
            Console.SetError(console);
            // Invoke rethrows unless an UnhandledException handler marks the error handled, so
            // this passes only if the app handles it.
            this.app.Invoke(() => throw new InvalidOperationException("a \"quoted\" fault"));
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'quoted' fault", console.ToString());
        }

        [Theory]
        [InlineData("Bing", 1)]
        [InlineData("Other pane", 2)]
        public void ClosingAPaneEndsTheBingControlsLayoutChange(string header, int ended) {
            RadPane closed = this.page.documentGroup.Items.Cast<RadPane>().Single(pane => header.Equals(pane.Header));
            HtmlPlaceholderControl bing = (HtmlPlaceholderControl)this.page.documentGroup.Items.Cast<RadPane>().First().Content;
            int calls = 0;
            int removedCalls = 0;
            EventHandler removed = delegate { removedCalls++; };
            bing.LayoutChangeEnded += delegate { calls++; };
            // Adding then removing this handler checks that removal unsubscribes: removedCalls
            // must stay 0.
            bing.LayoutChangeEnded += removed;
            bing.LayoutChangeEnded -= removed;
            this.page.radDocking1.ClosePane(closed);
            Assert.DoesNotContain(closed, this.page.documentGroup.Items);
            Assert.Equal(ended, calls);
            Assert.Equal(0, removedCalls);
            Assert.False(((INotifyLayoutChange)this.page.radDocking1).IsLayoutChanging);
        }
    }
}
