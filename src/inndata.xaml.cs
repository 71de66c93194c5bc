using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Navigation;




namespace Oppg_09
{
    public partial class inndata : Page
    {
        public inndata()
        {
            InitializeComponent();
        }

        // Executes when the user navigates to this page.
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Text boxes go into the query string escaped, so a value holding '&amp;' or '=' reaches
        /// the result page whole.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/utdata.xaml?" +
            "Innkjopspris=" + Uri.EscapeDataString(textBox1.Text) +
            "&DirKostnPros=" + Uri.EscapeDataString(textBox2.Text) +
            "&IndirKostnPros=" + Uri.EscapeDataString(textBox3.Text) +
            "&FortjenestePros=" + Uri.EscapeDataString(textBox4.Text), UriKind.Relative)); 
        }

      


    }
}
