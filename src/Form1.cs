using System;
using System.Windows.Forms;

namespace Bc_Simulace
{
    /// <summary>
    /// Hlavni okno: ovladaci lista nahore, trat uprostred, pravy panel a dole informativni panel.
    /// </summary>
    public partial class Form1 : Form
    {
        private SeznamZavodniku seznamZavodniku = new SeznamZavodniku();
        private Algoritmy algoritmy = new Algoritmy();

        public Form1()
        {
            InitializeComponent();
            // Instance s parametry naplni sdilene staticke promenne zobrazenych panelu.
            new HlavniVykreslovaciOkno(seznamZavodniku);
            new InformativniPanel(seznamZavodniku);
            new PravyPanel(seznamZavodniku);
            new OvladaciLista(seznamZavodniku, new Trat(algoritmy, hlavniVykreslovaciOkno1));
            pravyPanel1.vlozOvladaciListu(ovladaciLista1);
        }
        /// <summary>
        /// Kazdy tik posune zavod o interval casovace krat zrychleni a prekresli listu, trat a pravy panel
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //posuvnik na 0, nez se jim pohne, znamena 1x
            int zrychleni = Math.Max(1, ovladaciLista1.vratZrychleni());
            pravyPanel1.vlozZrychleni(zrychleni);
            algoritmy.posun(seznamZavodniku, timer1.Interval * zrychleni, pravyPanel1);
            ovladaciLista1.vlozCas(algoritmy.cas);
            ovladaciLista1.Invalidate();
            hlavniVykreslovaciOkno1.Invalidate();
            pravyPanel1.Invalidate();
        }
    }
}
