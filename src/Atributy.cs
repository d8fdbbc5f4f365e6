using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bc_Simulace
{
    /// <summary>
    /// Okno s atributy zavodniku, ktere se nacitaji ze souboru seznamZavodniku.xml a pri potvrzeni se do nej ukladaji
    /// </summary>
    public partial class Atributy : Form
    {
        //pocet sloupcu v poradi metody dejBunkuZeSeznamu
        private const int pocetSloupcu = 11;
        private SeznamZavodniku seznamZavodniku;

        /// <summary>
        /// Konstruktor s prevzetym seznamem zavodniku
        /// </summary>
        /// <param name="seznamZavodniku">Seznam zavodniku jako trida</param>
        public Atributy(SeznamZavodniku seznamZavodniku)
        {
            InitializeComponent();
            this.seznamZavodniku = seznamZavodniku;
        }
        /// <summary>
        /// Pri kazdem otevreni nacte zavodniky ze souboru a vyplni jimi radky tabulky
        /// </summary>
        private void Atributy_Load(object sender, EventArgs e)
        {
            seznamZavodniku.nactiSeznamZavodnikuZeSouboruXML();
            dataGridView1.Rows.Clear();
            for (int radek = 0; radek < seznamZavodniku.seznamZavodniku.Count; radek++)
            {
                object[] bunky = new object[pocetSloupcu];
                for (int pozice = 0; pozice < pocetSloupcu; pozice++)
                {
                    bunky[pozice] = seznamZavodniku.dejBunkuZeSeznamu(radek, pozice);
                }
                dataGridView1.Rows.Add(bunky);
            }
        }
        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Z kazdeho radku tabulky vytvori zavodnika, naplni jimi seznam a ulozi ho do souboru
        /// </summary>
        private void buttonPotvrdit_Click(object sender, EventArgs e)
        {
            List<Zavodnik> zavodnici = new List<Zavodnik>();
            try
            {
                foreach (DataGridViewRow radek in dataGridView1.Rows)
                {
                    zavodnici.Add(SeznamZavodniku.vytvorZavodnika(pozice => Convert.ToString(radek.Cells[pozice].Value)));
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("Atribut musí být celé číslo!", "Chybně vyplněné atributy",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return;
            }
            seznamZavodniku.vycistiSeznam();
            foreach (Zavodnik zavodnik in zavodnici)
            {
                seznamZavodniku.vlozZavodnikaNaKonec(zavodnik);
            }
            seznamZavodniku.ulozSeznamZavodnikuDoSouboruXML();
            DialogResult = DialogResult.OK;
        }
    }
}
