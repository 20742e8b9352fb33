using System;
using System.IO;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Controls;
using Xunit;

// The app, its store and the console are one per process, as on the phone.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Oanquan.Tests
{
    public class StartTests
    {
        // Points the store at a new folder of its own and gives that folder.
        internal static string NewStore()
        {
            IsolatedStorageFile.Folder = Path.Combine(Path.GetTempPath(), "oanquan-" + Guid.NewGuid());
            return IsolatedStorageFile.Folder;
        }

        // Opens the app's first page, as the phone does, and gives its browser.
        internal static WebBrowser Open(App app)
        {
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return (WebBrowser)((MainPage)app.RootFrame.Content).FindName("webBrowser1");
        }

        [Fact]
        public void StartShowsMainPageWithTheGameOpen()
        {
            NewStore();
            App app = new App();
            WebBrowser browser = Open(app);

            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.IsType<MainPage>(app.RootFrame.Content);
            Assert.Equal("CT/index.html", browser.Source.OriginalString);
            Assert.True(browser.IsScriptEnabled);
        }
    }
}
