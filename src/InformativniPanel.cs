/*
 * Paints a legend of up to 20 racers, in five columns of four, from the static list shared by all
 * instances; the list is set by the list-taking constructor, and nothing is drawn until it reports
 * jeSeznamNaplnen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Bc_Simulace
{
    public partial class InformativniPanel : UserControl
    {
        static SeznamZavodniku seznamZavodniku;
        const int pocetSloupcu = 5;
        const int pocetRadku = 4;

        public InformativniPanel()
        {
            InitializeComponent();
        }
        public InformativniPanel(SeznamZavodniku seznamZavod)
        {
            seznamZavodniku = seznamZavod;
        }
        private void InformativniPanel_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Graphics g = e.Graphics;
            SolidBrush stetec = new SolidBrush(Color.Black);
            Font pismo = new Font("Arial", 12);
            int n = 0;
            int x = 5, y = 5;

            if (seznamZavodniku.jeSeznamNaplnen)
            {
                // Column-major order: n runs down four rows 20 px apart, then y resets and x moves
                // 210 px right, so n 4 starts the second column at x 215.
                for (int i = 0; i < pocetSloupcu; i++)
                {
                    for (int j = 0; j < pocetRadku; j++)
                    {
                        string cisloZav = seznamZavodniku.dejBunkuZeSeznamu(n, 0);
                        string jmeno = seznamZavodniku.dejBunkuZeSeznamu(n, 2);
                        string prijmeni = seznamZavodniku.dejBunkuZeSeznamu(n, 3);

                        g.DrawString(cisloZav, pismo, stetec, x, y);
                        // Cell 0 comes first, then cells 3 and 2 of the same row after a 15 px
                        // indent.
                        g.DrawString(" -  " + prijmeni + " " + jmeno , pismo, stetec, x + 15, y);
                        
                        y = y + 20;
                        n++;
                    }
                    y = 5;
                    x = x + 210;
                }
            }
            stetec.Dispose();
            pismo.Dispose();
        }    
    }
}
