/*
 * Collects a three-page questionnaire and appends the answers as lines of a text file named after
 * the respondent's name. Each page's button checks that its required answers are filled in. It
 * then reopens the file in append mode, writes one line per answer and closes the file. Finally it
 * hides that page and shows the next. The last button writes the free text and an end marker, then
 * closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.IO;

namespace Upitnik
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        
        /// <summary>
        /// Writer shared by the three button handlers; each one creates and disposes its own
        /// instance, so no file handle stays open between pages.
        /// </summary>
        StreamWriter pisac;
        /// <summary>
        /// Stays true until the first mouse entry over the grid, so the privacy notice is shown
        /// once per window.
        /// </summary>
        bool prviUlazak = true;
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            
            // Because && binds tighter than ||, a radio pair counts as missing only when neither
            // of its buttons is checked.
            if (tbImePrezime.Text == "" || tbSkola.Text == "" || cbOcena.SelectedValue == null || KakoRadiKompDa.IsChecked == false && KakoRadiKompNe.IsChecked == false || dalprogramirasDa.IsChecked == false && dalprogramirasNe.IsChecked==false)
            {
                MessageBox.Show("Molimo Vas da popunite sve zahteve za upitnik", "Podsetnik");
            }
            else
            {
                // The true argument appends, so later pages add their lines after these in the
                // same file.
                pisac = new StreamWriter(PutanjaFajla(tbImePrezime.Text), true);

                pisac.WriteLine(tbSkola.Text);
                pisac.WriteLine(cbOcena.SelectionBoxItem.ToString());
                if (KakoRadiKompDa.IsChecked == true)
                {
                    pisac.WriteLine("da");
                }
                else
                {
                    pisac.WriteLine("ne");
                }
                if (dalprogramirasDa.IsChecked == true)
                {
                    pisac.WriteLine("da");
                }
                else
                {
                    pisac.WriteLine("ne");
                }
                // Disposing flushes the lines to disk and releases the file before the next page
                // reopens it.
                pisac.Dispose();
                Page1.Visibility = Visibility.Hidden;
                Page2.Visibility = Visibility.Visible;
            }
        }

        private void btSecund_Click(object sender, RoutedEventArgs e)
        {
            
            // The English question has three options, so it is missing only when all three are
            // unchecked.
            if (smerDa.IsChecked == false && smerNe.IsChecked == false || cbTelefon.SelectedValue == null || expertDa.IsChecked == false && expertNe.IsChecked == false || engleskiDa.IsChecked == false && engleskiNe.IsChecked == false && engleskiSta.IsChecked== false)
            {
                MessageBox.Show("Molimo Vas da popunite sve zahteve za upitnik", "Podsetnik");
            }
            else
            {
                pisac = new StreamWriter(PutanjaFajla(tbImePrezime.Text), true);

                if (smerDa.IsChecked == true)
                {
                    pisac.WriteLine("da");
                }
                else
                {
                    pisac.WriteLine("ne");
                }
                pisac.WriteLine(cbTelefon.SelectionBoxItem.ToString());
                if (expertDa.IsChecked == true)
                {
                    pisac.WriteLine("da");
                }
                else
                {
                    pisac.WriteLine("ne");
                }
                // Writes "da", "sta" or "ne"; since validation passed, reaching the else branch
                // means the "ne" option is checked.
                if (engleskiDa.IsChecked == true)
                {
                    pisac.WriteLine("da");
                }
                else if(engleskiSta.IsChecked==true)
                {
                    pisac.WriteLine("sta");
                }
                else
                {
                    pisac.WriteLine("ne");
                }

                pisac.Dispose();
                Page2.Visibility = Visibility.Hidden;
                Page3.Visibility = Visibility.Visible;
            }
        }

        private void btEnd_Click(object sender, RoutedEventArgs e)
        {

            pisac = new StreamWriter(PutanjaFajla(tbImePrezime.Text), true);
            
            // Selecting everything first makes Selection.Text return the whole content rather than
            // an empty selection.
            Texts.SelectAll();
            pisac.Write(Texts.Selection.Text);
            // Marks the end of one respondent's entry, which helps when the same name's file
            // receives several entries.
            pisac.WriteLine("---------END----------");
            pisac.Dispose();
            lbNaslov.Content = "isprogramirao Petar Jovanović";
            MessageBox.Show("Hvala sto ste došli u našu školu i raspitali se o računarskom smeru :D\n\n                                                                                      -Učenici razreda I-5", "Hvala Vam!!!");
            this.Close();
        }

        private static string PutanjaFajla(string ime)
        {
            // Replaces each character that is not allowed in a file name, so "A/B" becomes
            // "A_B.txt".
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                ime = ime.Replace(c, '_');
            }
            return Path.Combine("E:\\", ime + ".txt");
        }

        private void Grid_MouseEnter(object sender, MouseEventArgs e)
        {
            if(prviUlazak)
            {
                MessageBox.Show("Vaši odgovori se neće nigde obljavljivati i koristiće se samo radi statistike", "Podsetnik");
                prviUlazak = false;
            }
        }
    }
}
