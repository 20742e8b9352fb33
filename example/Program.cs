// Does the phone's part, as a tap on the app's tile does: creates the app and opens its first page.
using System;
using System.IO.IsolatedStorage;
using Microsoft.Phone.Controls;

Oanquan.App app = new Oanquan.App();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));

WebBrowser browser = (WebBrowser)((PhoneApplicationPage)app.RootFrame.Content).FindName("webBrowser1");
Console.WriteLine("Isolated storage: " + IsolatedStorageFile.Folder);
Console.WriteLine("Browser at: " + browser.Source + (browser.IsScriptEnabled ? ", scripts on" : ", scripts off"));
