/*
 * Runs Program.Main with four input strings and checks the lines it prints. The checks cover the
 * calculated amounts, the input page shown after going back, and parse errors shown as text. One
 * further test throws from Application.Start and checks what is written to standard error.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Oppg_09.Example;
using Xunit;

namespace Oppg_09.Tests
{
    public class ProgramTests
    {
        private static string[] Run(params string[] args)
        {
            // Fixes number formatting regardless of the machine's culture, e.g. "110.00" rather
            // than "110,00".
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Program.Main(args);
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void CalculationShowsTheSevenAmounts()
        {
            string[] lines = Run("100", "10", "20", "25");
            // 100 plus 10% is 110, plus 20% (22) is 132, plus 25% (33) is 165.
            Assert.Equal(new[] { "100.00", "10.00", "110.00", "22.00", "132.00", "33.00", "165.00" }, lines.Skip(13).Take(7));
        }

        [Fact]
        public void BackShowsANewInputPage()
        {
            string[] lines = Run("100", "10", "20", "25");
            // Only the heading and four labels follow, so the new page's boxes print nothing.
            Assert.Equal(new[] { "Priskalkyle", "Innkjøpspris", "Direkte kostnader (%)", "Indirekte kostnader (%)", "Fortjeneste (%)" }, lines.Skip(20));
        }

        [Theory]
        [InlineData("")]
        [InlineData("5&")]
        public void ParseErrorShowsOnTheResultPage(string price)
        {
            // The message is expected among the printed lines, not as an exception out of Main.
            Assert.Contains("The input string '" + price + "' was not in a correct format.", Run(price, "10", "20", "25"));
        }

        [Fact]
        public void UnhandledErrorReachesTheBrowserPage()
        {
            StringWriter error = new StringWriter();
            Console.SetError(error);
            // The App is created before the throw, so Run's catch reaches that App's
            // UnhandledException handlers.
            Application.Start(delegate { new App(); throw new Exception("\"Feil\""); });
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application 'Feil'", error.ToString());
        }
    }
}
