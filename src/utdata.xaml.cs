/*
 * Reads a purchase price and three percentages from the query string and builds a compounding
 * price chain from them. Direct costs are taken on the price, indirect costs on that subtotal, and
 * profit on the next subtotal. Each stage is shown in its own text block. The button goes back to
 * the input page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;

namespace Oppg_09
{
    public partial class utdata : Page
    {
        public utdata()
        {
            InitializeComponent();
        }

        // Executes when the user navigates to this page.
        protected override void OnNavigatedTo(NavigationEventArgs e)
            
        {

            // Only FormatException is caught. A bad number stops before any result is written, so
            // the result blocks keep their previous text and textBlock16 shows the message.
            try
            {
                float Innkjopspris = float.Parse(this.NavigationContext.QueryString["Innkjopspris"]);
                float DirKostnPros = float.Parse(this.NavigationContext.QueryString["DirKostnPros"]);

                float DirKostnKr, DirKostnSumKr;
                float IndirKostnPros = float.Parse(this.NavigationContext.QueryString["IndirKostnPros"]);
          
                float IndirKostnKr, IndirKostnKrSumKr;
                float FortjenestePros = float.Parse(this.NavigationContext.QueryString["FortjenestePros"]);
          


                // For example, price 100 with 10% direct costs gives 10 and a subtotal of 110.
                // Then 20% indirect costs gives 22 and a total of 132. Then 25% profit gives 33
                // and a sale price of 165.
                DirKostnKr = Innkjopspris * DirKostnPros / 100;
                DirKostnSumKr = Innkjopspris + DirKostnKr;
                IndirKostnKr = DirKostnSumKr * IndirKostnPros / 100;
                IndirKostnKrSumKr = DirKostnSumKr + IndirKostnKr;
                float FortjenestesKr = IndirKostnKrSumKr * FortjenestePros / 100;
                float SalgsprisKr = IndirKostnKrSumKr + FortjenestesKr;


            
                // The "#,##0.00" format adds group separators and two decimals, so 1234.5 shows as
                // 1,234.50 under the current culture's symbols.
                textBlock9.Text = Innkjopspris.ToString("#,##0.00");
                textBlock10.Text = DirKostnKr.ToString("#,##0.00");
                textBlock11.Text = DirKostnSumKr.ToString("#,##0.00");
                textBlock12.Text = IndirKostnKr.ToString("#,##0.00");
                textBlock13.Text = IndirKostnKrSumKr.ToString("#,##0.00");
                textBlock14.Text = FortjenestesKr.ToString("#,##0.00");
                textBlock15.Text = SalgsprisKr.ToString("#,##0.00");
            }
            catch (FormatException ex)
            {
                textBlock16.Text = ex.Message;
            }

        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The URI carries no query string, so the input page opens without any values from
            // this page.
            NavigationService.Navigate(new Uri("/inndata.xaml", UriKind.Relative));

        }


    }

}
