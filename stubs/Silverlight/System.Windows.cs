// Stand-in for the Silverlight runtime: the members that src/, its generated code and example/ call.
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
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

        public UIElement RootVisual { get; set; }

        public event StartupEventHandler Startup;
        /// <summary>
        /// This stub never raises Exit, unlike Silverlight, which raises it when the application
        /// shuts down.
        /// </summary>
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void Start(Func<Application> create)
        {
            Run(delegate
            {
                create();
                if (Current.Startup != null)
                {
                    Current.Startup(Current, new StartupEventArgs());
                }
            });
        }

        // One action of the host, then the Dispatcher's queue.
        internal static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception exception)
            {
                ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                if (Current.UnhandledException != null)
                {
                    Current.UnhandledException(Current, e);
                }
                if (!e.Handled)
                {
                    throw;
                }
            }
            Deployment.Current.Dispatcher.Run();
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            // Unlike Silverlight's full XAML parser, this stub only creates controls it defines in
            // System.Windows.Controls and treats each attribute as an event handler or as a string
            // or relative-Uri property, so other property types or unknown attributes throw.
            AddChildren(component, component, Xaml(component.GetType().Assembly, path.Substring(path.IndexOf(";component/") + 11)));
        }

        internal static XElement Xaml(Assembly assembly, string name)
        {
            return XElement.Load(assembly.GetManifestResourceStream(name));
        }

        private static void AddChildren(object component, object parent, XElement xaml)
        {
            foreach (XElement child in xaml.Elements())
            {
                // Property elements such as Application.Resources are passed over.
                if (!child.Name.LocalName.Contains("."))
                {
                    UIElement element = Build(component, child);
                    if (parent is Panel)
                    {
                        ((Panel)parent).Children.Add(element);
                    }
                    else
                    {
                        ((ContentControl)parent).Content = element;
                    }
                }
            }
        }

        private static UIElement Build(object component, XElement xaml)
        {
            FrameworkElement element = (FrameworkElement)Activator.CreateInstance(typeof(Application).Assembly.GetType("System.Windows.Controls." + xaml.Name.LocalName));
            foreach (XAttribute attribute in xaml.Attributes())
            {
                EventInfo handler = element.GetType().GetEvent(attribute.Name.LocalName);
                if (handler != null)
                {
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                }
                else
                {
                    PropertyInfo property = element.GetType().GetProperty(attribute.Name.LocalName);
                    property.SetValue(element, property.PropertyType == typeof(Uri) ? new Uri(attribute.Value, UriKind.Relative) : (object)attribute.Value);
                }
            }
            if (element.Name != null)
            {
                ((FrameworkElement)component).Names[element.Name] = element;
            }
            AddChildren(component, element, xaml);
            return element;
        }
    }

    public class StartupEventArgs : EventArgs
    {
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; internal set; }

        public bool Handled { get; set; }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class Deployment
    {
        public static readonly Deployment Current = new Deployment();
        public readonly Dispatcher Dispatcher = new Dispatcher();
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        // The name scope: the names in the XAML loaded into this element.
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }

        public object FindName(string name)
        {
            object element;
            Names.TryGetValue(name, out element);
            return element;
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Silverlight's BeginInvoke returns a DispatcherOperation; this one returns nothing, and
        /// the action runs only after the current host action in Application.Run ends.
        /// </summary>
        public void BeginInvoke(Action a)
        {
            queue.Enqueue(a);
        }

        internal void Run()
        {
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }
        }
    }
}

// Placeholders, so that the files' using lines compile.
namespace System.Windows.Ink
{
    public class Stroke
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
    }
}
