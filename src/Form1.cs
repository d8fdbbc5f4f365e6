using System.Windows.Forms;

namespace Bc_Simulace
{
    /// <summary>
    /// Hlavni okno: ovladaci lista nahore, trat uprostred, pravy panel a dole informativni panel.
    /// </summary>
    public partial class Form1 : Form
    {
        private SeznamZavodniku seznamZavodniku = new SeznamZavodniku();
        private Algortimy algoritmy = new Algortimy();
        private Trat trat;

        public Form1()
        {
            InitializeComponent();
            // Instance s parametry naplni sdilene staticke promenne zobrazenych panelu.
            new HlavniVykreslovaciOkno(seznamZavodniku);
            new InformativniPanel(seznamZavodniku);
            new PravyPanel(seznamZavodniku);
            trat = new Trat(algoritmy, hlavniVykreslovaciOkno1);
            new OvladaciLista(seznamZavodniku, trat);
            pravyPanel1.vlozOvladaciListu(ovladaciLista1);
        }
    }
}
