using Bc_Simulace.DialogFile;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Bc_Simulace
{
    public partial class Trat : Form
    {
        /// <summary>
        /// Ten sections give 11 columns (0 to 10) of 7 rows each.
        /// </summary>
        private const int pocetUseku = 10;
        private Algoritmy algoritmy;
        private HlavniVykreslovaciOkno hlavniVykreslovaciOkno;
        

        /// <summary>
        /// Deklarace listu obsahujici tridy Ctverec
        /// </summary>
        private LinkedList<IGrafickeRozhraniTrati> seznamObrazcu = new LinkedList<IGrafickeRozhraniTrati>();
        /// <summary>
        /// Pole sklonu jednotlivych useku trati
        /// </summary>
        public static int[] sklon = null;
        
        /// <summary>
        /// Vychozi konstruktor formulare Trat
        /// </summary>
        public Trat(Algoritmy algoritmy, HlavniVykreslovaciOkno hlavniVykreslovaciOkno)
        {
            InitializeComponent();
            this.algoritmy = algoritmy;
            this.hlavniVykreslovaciOkno = hlavniVykreslovaciOkno;
            Graphics g = CreateGraphics();
            vykresliCtverce(g);
            g.Dispose();
            // The squares must exist before prednastavenaTrat can colour them.
            prednastavenaTrat();
            this.Refresh();
        }
        /// <summary>
        /// Metoda, ktera se pousti pri kliku na tlacitko "Zavrit", kdy
        /// se vrati DlgRes.Cancel a prerusi se cinnost cele metody na vykresleni profilu tratu
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Arumenty eventu</param>
        private void buttonZavrit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Metoda pri potvrzeni nastaveneho profilu tratu, pote zkontroluje, zda je profil gradovany podle pravidel
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Argumenty eventu</param>
        private void buttonPotvrdit_Click(object sender, EventArgs e)
        {
            //nacteni panelu
            if (!ziskejPoleZPanelu())
            {
                return;
            }
            //kontrola nad zadanymi hodnotami
            if (!kontrola())
            {
                // After a slope error the grid is reset, and the rejected sklon is not passed on.
                znovunahratiCtvercu();
                this.Refresh();
                return;
            }
            else
            {
                // sklon is static and is handed over only after both checks pass.
                algoritmy.vlozSklon(sklon);
                hlavniVykreslovaciOkno.vlozSklon(sklon);
                DialogResult = DialogResult.OK;
            }
        }
        /// <summary>
        /// Metoda, ktera vykresluje profil, s pripady, kdy je uzivatel spechavej a chce zacit vyplnovat jeste pred potvrzenim, v jednom sloupci oznaci, 
        /// pote timto sloupcem vede usecku, vykresluji se i popisky a rovny obdelnik
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Argumenty eventu</param>
        private void Trat_Paint(object sender, PaintEventArgs e)
        {
            //vyhlazeni
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Graphics g = e.Graphics;
            using (Font pismo = new Font("Arial", 12, FontStyle.Regular))
                g.DrawString("Max sklon +/- 3 čtverce!", pismo, Brushes.Black, 2, 2);
            //vykresleni ctvercu, pokud nebyla zadana hodnota, je ctverec cerny, pokud je zadana je zeleny
            foreach (IGrafickeRozhraniTrati obrazec in seznamObrazcu)
            {
                obrazec.kresli(g);
            }
            IGrafickeRozhraniTrati posledni = null;
            //spojeni zelenych ctvercu carou
            foreach (IGrafickeRozhraniTrati obrazec in seznamObrazcu)
            {
                // Green squares are joined in list order, which runs column by column, so the line
                // follows the profile from left to right.
                if (obrazec.vratBarvu() == Color.Green)
                {
                    if (posledni != null)
                    {
                        Point bod1 = posledni.bodVStreduCtverce();
                        Point bod2 = obrazec.bodVStreduCtverce();
                        g.DrawLine(Pens.Green, bod1, bod2);
                    }
                    posledni = obrazec;
                }
            }
        }
        /// <summary>
        /// Metoda, ktera vykresluje jednim tahem cely seznam obsahujici ctverce, smyckou jsou nacteny ctverce na radky a sloupce
        /// </summary>
        /// <param name="g">Grafika</param>
        private void vykresliCtverce(Graphics g)
        {
            int vyskaChoulostivehoPanelu = this.Height - 100;
            int sirkaChoulostivehoPanelu = this.Width - 20;
            int sirkaCtverce = sirkaChoulostivehoPanelu / 12;
            int vyskaCtverce = vyskaChoulostivehoPanelu / 8;
            int sloupec = 0;
            int radek = 0;
            Ctverec ctverec = null;
            //nastaveni pozicovani ctvercu
            for (int cyklus1 = 0; cyklus1 < pocetUseku + 1; cyklus1++)
            {
                radek = 0;
                for (int cyklus2 = 0; cyklus2 < 7; cyklus2++)
                {
                    // Start (column 0) and finish (column 10) get only the middle row 3, so the
                    // profile begins and ends at height 0. Columns 1 to 9 get all seven rows,
                    // making 65 squares in all.
                    if ((cyklus1 == 0 && cyklus2 == 3) || (cyklus1 == pocetUseku && cyklus2 == 3) ||
                       (cyklus1 > 0 && cyklus1 < pocetUseku))
                    {
                        Point bod = new Point(sirkaCtverce, vyskaCtverce);
                        ctverec = new Ctverec(bod, sloupec, radek, Color.Black);
                        // Squares are appended column by column, top to bottom within each column.
                        // ziskejPoleZPanelu, jeVyplnenKazdySloupec, existujeDanySloupec and
                        // prednastavenaTrat all rely on this order.
                        seznamObrazcu.AddLast(ctverec);
                    }
                    vyskaCtverce += vyskaChoulostivehoPanelu / 8;
                    radek++;
                }
                // Example: a width of 1000 gives 980 / 12 = 81 px between columns.
                sirkaCtverce += sirkaChoulostivehoPanelu / 12;
                vyskaCtverce = vyskaChoulostivehoPanelu / 8;
                sloupec++;
            }
        }
        /// <summary>
        /// Metoda, ktera obarvuje ctverce poklikanim na konkretni ctverec, to znamena, ze pokud clovek klikne 3x na jeden ctverec, 
        /// budou 3 body spojene v seznamu vykreslene za sebou, mezi tim je zjistovan i stred ctverce, aby se tam mohla usecka vykreslit
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Argumenty eventu</param>
        private void Trat_MouseDown(object sender, MouseEventArgs e)
        {
            //chytnuti bodu
            Point bod = e.Location;

            //smycka, hledajici ctverec, ktery obsahuje klik mysi, zde nefunguje rovnou f.obsahuje(pole), protoze se musi
            //pockat do konce reakce smycky
            foreach (IGrafickeRozhraniTrati ctverec in seznamObrazcu)
            {
                // Only the first square containing the click is coloured. A click never turns a
                // square back to black.
                if (ctverec.obsahuje(bod))
                {
                    ctverec.vlozBarvu(Color.Green);
                    this.Refresh();
                    return;
                }
            }
        }
        /// <summary>
        /// Metoda pri stisku tlacitka "Smaz oznaceni" zresetuje seznam ctvercu a vrati je na vychozi nastveni 
        /// -> bez dat
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Argumenty eventu</param>
        private void buttonSmazOznaceni_Click(object sender, EventArgs e)
        {
            znovunahratiCtvercu();
        }
        /// <summary>
        /// Metoda pro nahrani dat do pole
        /// </summary>
        /// <returns>vraci, zda su data v chi formata pro vslozeni do pole</returns>
        private bool ziskejPoleZPanelu()
        {
            int index = 0;
            int poleLast = 0;
            sklon = new int[pocetUseku];
            //smycka nastavijici index pole a od toho se jede projekt dal
            foreach (IGrafickeRozhraniTrati obrazec in seznamObrazcu)
            {
                if (obrazec.vratBarvu() == Color.Green)
                {
                    // This check runs before anything is written. With at most one green per
                    // column there are at most 11 greens, so index - 1 stays within 0..9.
                    if (existujeDanySloupec(obrazec))
                    {
                        MessageBox.Show("Více objektů v jednom sloupci!","Chybně vyplněný profil",
                            MessageBoxButtons.OK,MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1);
                        // A duplicate resets the whole grid, whereas a missing column below leaves
                        // the user's squares in place.
                        znovunahratiCtvercu();
                        return false;
                    }
                    if (index != 0)
                    {
                        // Height is 3 - row, so row 0 is +3 and row 6 is -3. Each slope is this
                        // column's height minus the previous column's. Example: start at row 3 and
                        // column 1 at row 1 give sklon[0] = 2.
                        sklon[index - 1] = (obrazec.dejRadek() - 3) * -1 - poleLast;
                        poleLast = (obrazec.dejRadek() - 3) * -1;
                    }
                    index++;
                }
            }
            if (!jeVyplnenKazdySloupec())
            {
                MessageBox.Show("Nebyl vyplněn každý sloupec!", "Chybně vyplněný profil",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
                return true;
        }
        /// <summary>
        /// Metoda, ktera urci od 4. sloupce, zda pokud vyplni od 4. sloupce dale vice objektu, pak je to nevalidni
        /// </summary>
        /// <param name="obj">urci, zda v danem sloupci je vice ctvercu</param>
        /// <returns></returns>
        private bool existujeDanySloupec(IGrafickeRozhraniTrati obj)
        {
            int pocet = 0, pomSloupec = 0;
            foreach (IGrafickeRozhraniTrati obrazec in seznamObrazcu)
            {
                if (obrazec.vratBarvu() == Color.Green)
                {
                    if (obrazec.dejSloupec() == obj.dejSloupec())
                    {
                        pomSloupec = obrazec.dejSloupec();
                        pocet++;
                        // Greens in one column are contiguous in the column-major list, so
                        // reaching a count of two is enough.
                        if (2 == pocet) return true;
                    }
                    if (!(pomSloupec == obrazec.dejSloupec())) pocet = 0;
                }
            }
            return false;
        }
        /// <summary>
        /// Urci, zda muzu od sloupce 0, kontrovat, zda jsou sloupce vyplnene bez diry.
        /// </summary>
        /// <returns>true or false, jestli v obrazci je kazdy sloupec vyplneny, zda to neni bez diry</returns>
        private bool jeVyplnenKazdySloupec()
        {
            int pocet = 0;
            foreach (IGrafickeRozhraniTrati obrazec in seznamObrazcu)
            {
                if (obrazec.vratBarvu() == Color.Green)
                {
                    // Counts columns consecutively from 0, and a gap stops the count. The count
                    // reaches 11 only when every column from 0 to 10 has a green. Example: greens
                    // in columns 0, 1 and 3 stop pocet at 2.
                    if (pocet == obrazec.dejSloupec())
                    {
                        pocet++;
                    }
                    
                }
            }
            return pocet == pocetUseku + 1;
        }
        /// <summary>
        /// Metoda pro nahrani do seznamu objektu
        /// </summary>
        private void znovunahratiCtvercu()
        {
            seznamObrazcu = new LinkedList<IGrafickeRozhraniTrati>();
            Graphics g = CreateGraphics();
            vykresliCtverce(g);
            g.Dispose();
            this.Refresh();
        }
        /// <summary>
        /// Metoda, ktera nastavuje prednastavenou traz, ktera odpovida profilu jednoho z maratonu v lese
        /// </summary>
        private void prednastavenaTrat()
        {
            int index = 0;
            int pomLast = 0;
            // One slope per section, and each adds -slope to the target row. Example: slopes 0,
            // -1, 3 colour rows 3, 3, 4 and 1 in columns 0 to 3. The values sum to 0, so column 10
            // lands on row 3, and every row stays within 0..6.
            int[] pole = { 0, -1, 3, -2, 0, -1, 0, -1, 2, 0 };
            foreach (IGrafickeRozhraniTrati obrazec in seznamObrazcu)
            {
                // A single pass works because the list is column-major: the target square for
                // column index comes after the squares of column index - 1.
                if ((index == obrazec.dejSloupec()) && (pomLast + 3 == obrazec.dejRadek()))
                {
                    obrazec.vlozBarvu(Color.Green);
                    if (pole.Length > index) pomLast += pole[index] * -1;
                    index++;
                }
            }
        }
        /// <summary>
        /// Metoda hlida, zda jsou validni zadane hodnoty, pokud ne, nepovoli zmacknuti tlacitka "Potvrdit" a pokud
        /// je nektery ze sloupecku pole budu delnsi nez 3 = z tohoto dudu 3 je zjisten max sklon, tak nepovoli zmaknuti
        /// tlacitka "Potvrdit" a vrati se na urovni pole vyplneneho na minuly klik.
        /// S tim, ze jeden zavodnik v jednom useku pobezi 2km, z jednoho ctverce je 1 km tudiz
        /// neni potreba projet cele pole ctvercu, tim, ze muze zavodnik jet max do stran 1km.
        /// </summary>
        /// <returns>Zda jsou zadane hodnoty validni</returns>
        private bool kontrola()
        {
            int nula = 0;
            //prekonta jednotlive prvky v poli na omezeni sklonu do 3 dolu nebo 3 nahoru
            for (int i = 0; i < pocetUseku; i++)
            {
                // Heights span -3..3, so adjacent columns can differ by up to 6, but only ±3 is
                // accepted. For example, row 0 next to row 6 (slope -6) is rejected.
                if (sklon[i] > 3 || sklon[i] < -3)
                {
                    MessageBox.Show("Byl zadán na některém úseku nepovolený sklon!", "Chybně vyplněný profil",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    return false;
                }
                // The sum of the slopes equals the finish height minus the start height.
                nula += sklon[i];
            }
            // kontrola cile - start -> cil, aby na sebe navazovali
            if (nula != 0)
            {
                MessageBox.Show("Nebyl propojen start s cílem!", "Chybně vyplněný profil",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            return true;
        }
    }
}
