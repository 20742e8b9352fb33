// Stand-in for the phone's own library (Microsoft.Phone): only the members that the app calls.
// The browser, a renderer, is not rebuilt: WebBrowser keeps the address that it is sent to.
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : FrameworkElement
    {
        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        public object Content { get; private set; }

        // Creates the page whose XAML the Uri names (its x:Class) in the app's assembly.
        public bool Navigate(Uri source)
        {
            Assembly app = Application.Current.GetType().Assembly;
            var xaml = Application.GetResourceStream(new Uri("/" + app.GetName().Name + ";component" + source.OriginalString, UriKind.Relative));
            Type page = xaml == null ? null : app.GetType((string)XDocument.Load(xaml.Stream).Root.Attribute(XNamespace.Get("http://schemas.microsoft.com/winfx/2006/xaml") + "Class"));
            if (page == null)
            {
                // The stub fires this with empty event args, whereas the phone's
                // NavigationFailedEventArgs carries the Uri and the exception.
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs());
                return false;
            }
            Content = Activator.CreateInstance(page);
            // The stub raises Navigated and then Loaded before Navigate returns, whereas the
            // phone's frame navigates asynchronously.
            Navigated?.Invoke(this, new NavigationEventArgs());
            ((FrameworkElement)Content).RaiseLoaded();
            return true;
        }
    }

    public class PhoneApplicationPage : FrameworkElement
    {
        public SupportedPageOrientation SupportedOrientations { get; set; }
    }

    public enum SupportedPageOrientation
    {
        Portrait = 1,
        Landscape = 2,
        PortraitOrLandscape = 3
    }

    public class WebBrowser : FrameworkElement
    {
        public bool IsScriptEnabled { get; set; }

        public Uri Source { get; private set; }

        public void Navigate(Uri uri)
        {
            Source = uri;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        /// <summary>
        /// None of these four events is ever raised in this stub, unlike the phone, which raises
        /// Launching when the app starts fresh.
        /// </summary>
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }
}
