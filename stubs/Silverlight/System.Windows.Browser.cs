// Stand-in for the browser page behind Silverlight's HtmlPage: Window.Eval writes the script it is
// given to standard error, as a browser's console would show the error. It does not run the script.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlWindow Window = new HtmlWindow();
    }

    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
