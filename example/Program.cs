// The start, in the browser plug-in's place (see README.md).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Oppg_09.Example
{
    /// <summary>
    /// Start builds the App and raises its Startup event, then drains the dispatcher queue, so the
    /// first page is in place before the first Print.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            Application.Start(delegate { return new App(); });
            Print();
            int typed = 0;
            foreach (UIElement element in Elements())
            {
                // Arguments fill the TextBoxes in panel order; extra arguments are ignored and
                // boxes beyond them keep their text.
                if (element is TextBox && typed < args.Length)
                {
                    ((TextBox)element).Text = args[typed++];
                }
            }
            ((Button)Shown().FindName("button1")).OnClick();
            // Each OnClick runs button1's Click handlers and then the queued dispatcher actions,
            // so Shown() is looked up again in case the frame moved to another page.
            Print();
            ((Button)Shown().FindName("button1")).OnClick();
            Print();
        }

        private static Page Shown()
        {
            // Assumes the root visual names a Frame "frame1" that currently holds a Page.
            return (Page)((Frame)((FrameworkElement)Application.Current.RootVisual).FindName("frame1")).Content;
        }

        private static List<UIElement> Elements()
        {
            // The page's Grid must have a panel as its first child; the live Children list of that
            // panel is returned.
            return ((Panel)((Grid)Shown().Content).Children[0]).Children;
        }

        private static void Print()
        {
            foreach (UIElement element in Elements())
            {
                // Only TextBlocks and TextBoxes give text, and empty text is skipped, so an empty
                // input box prints no line.
                string text = element is TextBlock ? ((TextBlock)element).Text : element is TextBox ? ((TextBox)element).Text : null;
                if (!string.IsNullOrEmpty(text))
                {
                    Console.WriteLine(text);
                }
            }
        }
    }
}
