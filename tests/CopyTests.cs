/*
 * Starting the app should copy every file under the package's CT folder into the isolated store
 * with the same bytes, and then send the browser to CT/index.html. Each test gets a fresh store
 * because xUnit builds a new instance per test, and the store field's initializer points the store
 * at a new folder. Start redirects the console before the App is built. Messages that the stub
 * MessageBox writes there can then be checked as text.
 */
using System;
using System.IO;
using Microsoft.Phone.Controls;
using Xunit;

namespace Oanquan.Tests
{
    // The copy of the game's package into the store, each test with a store of its own.
    public class CopyTests
    {
        /// <summary>
        /// This runs before Start, so the App created there already finds the store pointed at this
        /// test's own empty folder.
        /// </summary>
        private readonly string store = StartTests.NewStore();
        private readonly StringWriter messages = new StringWriter();

        private WebBrowser Start()
        {
            // This must come before new App(), or messages written while the app copies files
            // would go to the real console.
            Console.SetOut(messages);
            return StartTests.Open(new App());
        }

        private void AssertCopied(string file)
        {
            Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, file)), File.ReadAllBytes(Path.Combine(store, file)));
        }

        [Fact]
        public void EachPackagedFileLandsWithThePackagesBytes()
        {
            Start();

            string[] packaged = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "CT"), "*", SearchOption.AllDirectories);
            // The package must hold exactly 20 files. The matching count in the store below shows
            // the copy added no file of its own.
            Assert.Equal(20, packaged.Length);
            foreach (string file in packaged)
            {
                AssertCopied(Path.GetRelativePath(AppContext.BaseDirectory, file));
            }
            Assert.Equal(20, Directory.GetFiles(Path.Combine(store, "CT"), "*", SearchOption.AllDirectories).Length);
            // No text on the console means no message was shown during the copy.
            Assert.Equal("", messages.ToString());
        }

        [Fact]
        public void LongerStaleFileIsReplacedWholly()
        {
            Directory.CreateDirectory(Path.Combine(store, "CT", "images"));
            // The stale file is 100000 characters long. If the copy wrote over it without
            // truncating, the trailing x's would remain and the byte comparison would fail.
            File.WriteAllText(Path.Combine(store, "CT", "index.html"), new string('x', 100000));

            Start();

            AssertCopied(Path.Combine("CT", "index.html"));
        }

        [Fact]
        public void FileThatCantBeWrittenShowsItsMessageAndTheRestGoOn()
        {
            // A folder sitting at the file's path makes creating that file fail.
            Directory.CreateDirectory(Path.Combine(store, "CT", "images", "icon.png"));

            WebBrowser browser = Start();

            string[] shown = messages.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            // Exactly one line was shown, and it names the file that failed.
            Assert.Contains("icon.png", Assert.Single(shown));
            AssertCopied(Path.Combine("CT", "images", "ov-oquan-000.png"));
            AssertCopied(Path.Combine("CT", "images", "taycosoi-taykhong-000.png"));
            Assert.Equal("CT/index.html", browser.Source.OriginalString);
        }
    }
}
