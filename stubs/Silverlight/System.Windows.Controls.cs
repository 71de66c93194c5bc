// Stand-in for the Silverlight runtime's controls and navigation (see System.Windows.cs).
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class UserControl : ContentControl
    {
    }

    public class Page : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }

        protected internal virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }
    }

    public class Frame : ContentControl
    {
        /// <summary>
        /// Here Source has only a setter, and setting it navigates at once; Silverlight's
        /// Frame.Source can also be read.
        /// </summary>
        public Uri Source
        {
            set { Navigate(value); }
        }

        // Creates the page class that the XAML file named by the path gives in its x:Class.
        public bool Navigate(Uri source)
        {
            string[] parts = source.OriginalString.Split(new char[] { '?' }, 2);
            Assembly assembly = Application.Current.GetType().Assembly;
            XElement xaml = Application.Xaml(assembly, parts[0].TrimStart('/'));
            Page page = (Page)Activator.CreateInstance(assembly.GetType(xaml.Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml")).Value));
            page.NavigationService = new NavigationService(this);
            page.NavigationContext = new NavigationContext();
            if (parts.Length > 1)
            {
                foreach (string pair in parts[1].Split('&'))
                {
                    int equals = pair.IndexOf('=');
                    if (equals >= 0)
                    {
                        page.NavigationContext.QueryString[pair.Substring(0, equals)] = Uri.UnescapeDataString(pair.Substring(equals + 1));
                    }
                }
            }
            Content = page;
            page.OnNavigatedTo(new NavigationEventArgs());
            // Always returns true after the page is in place and OnNavigatedTo has run;
            // Silverlight navigates asynchronously.
            return true;
        }
    }

    public class Panel : FrameworkElement
    {
        public readonly List<UIElement> Children = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; }
    }

    public class TextBox : FrameworkElement
    {
        public TextBox()
        {
            Text = "";
        }

        public string Text { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        // The host's part: the user clicks the button.
        public void OnClick()
        {
            Application.Run(delegate
            {
                if (Click != null)
                {
                    Click(this, new RoutedEventArgs());
                }
            });
        }
    }
}

namespace System.Windows.Navigation
{
    public class NavigationService
    {
        private readonly Frame frame;

        internal NavigationService(Frame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }
    }

    public class NavigationContext
    {
        public readonly IDictionary<string, string> QueryString = new Dictionary<string, string>();
    }

    public class NavigationEventArgs : EventArgs
    {
    }
}
