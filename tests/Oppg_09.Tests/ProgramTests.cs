using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Oppg_09.Example;
using Xunit;

namespace Oppg_09.Tests
{
    // Starts the program as the example does and reads the pages it prints.
    public class ProgramTests
    {
        private static string[] Run(TextWriter error, params string[] args)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            Console.SetError(error);
            Program.Main(args);
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void CalculationShowsTheSevenAmounts()
        {
            string[] lines = Run(TextWriter.Null, "100", "10", "20", "25");
            Assert.Equal(new[] { "100.00", "10.00", "110.00", "22.00", "132.00", "33.00", "165.00" }, lines.Skip(13).Take(7));
        }

        [Fact]
        public void BackShowsANewInputPage()
        {
            string[] lines = Run(TextWriter.Null, "100", "10", "20", "25");
            Assert.Equal(new[] { "Priskalkyle", "Innkjøpspris", "Direkte kostnader (%)", "Indirekte kostnader (%)", "Fortjeneste (%)" }, lines.Skip(20));
        }

        [Theory]
        [InlineData("")]
        [InlineData("5&")]
        public void ParseErrorReachesTheBrowserPage(string price)
        {
            StringWriter error = new StringWriter();
            Run(error, price, "10", "20", "25");
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application The input string '" + price + "' was not in a correct format.", error.ToString());
        }
    }
}
