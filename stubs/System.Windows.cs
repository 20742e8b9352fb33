// Stand-in for the phone's Silverlight runtime (System.Windows): only the members that the app calls.
// LoadComponent reads a component's XAML; nothing is drawn, as there is no screen here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Resources;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public UIElement RootVisual { get; set; }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // "/Assembly;component/Path" opens that assembly's resource; any other relative Uri opens that
        // file of the app's package, the folder that the app runs from.
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            string path = uriResource.OriginalString;
            int component = path.IndexOf(";component/");
            Stream stream;
            if (component > 0)
            {
                stream = Assembly.Load(path.Substring(1, component - 1)).GetManifestResourceStream(path.Substring(component + 11));
            }
            else
            {
                string file = Path.Combine(AppContext.BaseDirectory, path.TrimStart('/'));
                stream = File.Exists(file) ? File.OpenRead(file) : null;
            }
            return stream == null ? null : new StreamResourceInfo(stream);
        }

        // Creates each element that the XAML names under its root, keeps the named ones for FindName,
        // and joins each event attribute to the component's handler of that name.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            FrameworkElement root = component as FrameworkElement;
            foreach (XElement node in XDocument.Load(GetResourceStream(resourceLocator).Stream).Root.Descendants())
            {
                if (node.Name.LocalName.Contains("."))
                {
                    continue;   // a property element such as Application.ApplicationLifetimeObjects
                }
                string ns = node.Name.NamespaceName;
                ns = ns.StartsWith("clr-namespace:") ? ns.Substring(14).Split(';')[0] : "System.Windows.Controls";
                // Types are looked up only in this stub's assembly, and an unknown element name
                // throws.
                object element = Activator.CreateInstance(typeof(Application).Assembly.GetType(ns + "." + node.Name.LocalName, true));
                foreach (XAttribute attribute in node.Attributes())
                {
                    EventInfo handled = element.GetType().GetEvent(attribute.Name.LocalName);
                    // Attributes other than Name and events, such as property values, are ignored
                    // here, whereas Silverlight's XAML loader sets them on the element.
                    if (attribute.Name.LocalName == "Name" && root != null)
                    {
                        root.names[attribute.Value] = element;
                    }
                    else if (handled != null)
                    {
                        handled.AddEventHandler(element, Delegate.CreateDelegate(handled.EventHandlerType, component, attribute.Value));
                    }
                }
                if (root != null && element is FrameworkElement)
                {
                    root.elements.Add((FrameworkElement)element);
                }
            }
        }
    }

    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> names = new Dictionary<string, object>();
        internal readonly List<FrameworkElement> elements = new List<FrameworkElement>();

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            object found;
            return names.TryGetValue(name, out found) ? found : null;
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
            foreach (FrameworkElement element in elements)
            {
                element.RaiseLoaded();
            }
        }
    }

    public static class MessageBox
    {
        public static void Show(string messageBoxText)
        {
            // The stub writes the text to the console in place of the phone's dialog, which waits
            // for the user to dismiss it.
            Console.WriteLine(messageBoxText);
        }
    }
}

namespace System.Windows.Controls
{
    public class Grid : FrameworkElement
    {
    }

    public class StackPanel : FrameworkElement
    {
    }
}

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
    }

    public class NavigationFailedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; private set; }
    }
}
