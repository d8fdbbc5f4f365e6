using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Bc_Simulace
{
    public partial class PravyPanel : UserControl
    {
        //stala na urceni hodin na sekundy
        private const int hodinyNaSekundy = 60 * 60;
        //stala na urceni kilometru na milimetry
        private const int kilometryNaMilimetry = 1000000;
        //stala na urceni velikosti zavodniku na panelu
        private const int pocetZavodniku = 20;
        //list zavodniku co jsou na strelnici
        private static List<Zavodnik> seznamNaStrelnici = new List<Zavodnik>(pocetZavodniku);
        //list na prubezne poradi zavodniku
        private static List<Zavodnik> prubeznePoradi = new List<Zavodnik>(pocetZavodniku);
        //list na poradi zavodniku v cily
        private static List<Zavodnik> poradiVCily = new List<Zavodnik>(pocetZavodniku);
        //nastavene vlastnosti seznamu zavodniku
        private static SeznamZavodniku seznamZavodniku;
        //zavodnik pro setrideni listu prubezne poradi
        private Zavodnik zav = new Zavodnik();
        //ovladaci lista pro nastaveni, zda je konec alespon jednoho zavodnika
        private static OvladaciLista ovladaciLista;
        //aktivni stav
        private static bool aktivniStrelnice = false;
        /// <summary>
        /// These flags are static, like the lists above, so every PravyPanel instance shares them.
        /// Setting one on any panel changes what all of them paint.
        /// </summary>
        private static bool aktivniKonec = false;
        //hodnota na velikost nejvetsiho strelnice a tim in rozmery v casti strelnice
        private static int nejStrelnice = 0;
        //pocet zavodniku v cile
        private int pocetVCily = 0;
        //zrychleni a-> normalni v beznych situacich, neni zasadni
        private static int zrychleni = 1;
        //promena na urceni pomaleho prepinani
        private int pocetVykresleni = 0;
        //hodnota y pro vypozetani radku
        private int y = 5;
        /// <summary>
        /// Vychozi konstruktor.
        /// </summary>
        public PravyPanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Konstruktor s prevzetym seznamem zavodniku
        /// </summary>
        /// <param name="seznam">Seznam zavodniku jako trida</param>
        public PravyPanel(SeznamZavodniku seznam)
        {
            InitializeComponent();
            // seznamZavodniku is static, so constructing another panel replaces the list for every
            // panel. The parameterless constructor leaves it as it was.
            seznamZavodniku = seznam;
        }
        /// <summary>
        /// Metoda pro vykresleni praveho panelu
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Argumenty eventu</param>
        private void PravyPanel_Paint(object sender, PaintEventArgs e)
        {
            //vyhlazeni vsech grafickych prvku
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Graphics g = e.Graphics;
            // The finish view takes precedence over the range view. Nothing here clears
            // aktivniKonec, so once it is set the panel keeps showing the finish order.
            if (!aktivniKonec)
            {
                if (aktivniStrelnice)
                {
                    strelnice(g);
                }
                else
                {
                    zobrazPrubeznePoradi(g);
                }
            }
            else
            {
                konec(g);
            }
        }
        /// <summary>
        /// Metoda na vykresleni carek jednotlivych indexu zavodniku, ktery jsou na strelnici
        /// </summary>
        /// <param name="g"></param>
        private void strelnice(Graphics g)
        {
            //nastaveni stetce a pisma
            Pen tuzkaObdelniku = new Pen(Color.Black, 3);
            Pen tuzkaKolecek = new Pen(Color.Black, 2);
            SolidBrush tisk = new SolidBrush(Color.Black);
            SolidBrush tiskC = new SolidBrush(Color.Red);
            SolidBrush tiskB = new SolidBrush(Color.White);
            Font text = new Font("Arial", 10, FontStyle.Regular);
            Font popis = new Font("Arial", 15, FontStyle.Regular);
            y = 40;
            //vykresleni bilych obdelniku, svetla
            g.FillRectangle(tiskB, 0, 0, this.Width, 30 + 3);
            int cisloStrelnice;
            try
            {
                //nastaveni strelnice uvedene nad obdelniky indexu
                cisloStrelnice = seznamNaStrelnici[0].bezici ? seznamNaStrelnici[0].strelnice : seznamNaStrelnici[0].strelnice + 1;
                if(cisloStrelnice <= 2)
                {
                    g.DrawString(cisloStrelnice.ToString() + ". střelnice v leže:", popis, tisk, 20, 6);
                }
                else
                {
                    g.DrawString(cisloStrelnice.ToString() + ". střelnice ve stoje:", popis, tisk, 20, 6);
                }

            }
            catch (Exception)
            {

            }
            //formula pro vykresleni
            foreach (Zavodnik zavodnik in seznamNaStrelnici)
            {
                // Competitors with five hits get no row and do not advance y, so the remaining
                // rows close up.
                if (zavodnik.pocetTref < 5)
                {
                    //svetlo
                    g.FillRectangle(tiskB, 2, y, this.Width - 5, 30);
                    //cerny obdelnik s nazvem zavodniku
                    g.DrawRectangle(tuzkaObdelniku, 80, y, this.Width - 85, 30);
                    //vypsani jmena
                    g.DrawString(zavodnik.prijmeni, text, tisk, 1, y + 6);
                    // With the default width of 150, circles are (150 - 95) / 5 - 5 = 6 px wide
                    // and 10 px apart, starting at x = 90. They are 20 px high.
                    int sirkaKolecka = (this.Width - 95) / 5 - 5;
                    int krok = (this.Width - 100) / 5;
                    int x = 90;
                    //zasah
                    for (int cyklus1 = 0; cyklus1 < zavodnik.pocetTref; cyklus1++)
                    {
                        //vykresleni bile bunky
                        g.FillEllipse(tiskB, x, y + 5, sirkaKolecka, 20);
                        //vykresleni krouzku
                        g.DrawEllipse(tuzkaKolecek, x, y + 5, sirkaKolecka, 20);
                        x += krok;
                    }
                    //mimo terc
                    if (zavodnik.mimo)
                    {
                        g.FillEllipse(tiskC, x, y + 5, sirkaKolecka, 20);
                        g.DrawEllipse(tuzkaKolecek, x, y + 5, sirkaKolecka, 20);
                        x += krok;
                    }
                    // pocetTref is at most 4 in this branch, so neZasah is at most 5. Every row
                    // therefore ends with exactly five circles: white for hits, one red if mimo,
                    // black for the rest.
                    int neZasah = zavodnik.mimo ? zavodnik.pocetTref + 1 : zavodnik.pocetTref;
                    for (int cyklus1 = 0; cyklus1 < (5 - neZasah); cyklus1++)
                    {
                        //nezasah
                        g.FillEllipse(tisk, x, y + 5, sirkaKolecka, 20);
                        g.DrawEllipse(tuzkaKolecek, x, y + 5, sirkaKolecka, 20);
                        x += krok;
                    }
                    //zvyseni pocitadla pro vykreslovani na radky
                    y += 36;
                }
            }
            tuzkaObdelniku.Dispose();
            tuzkaKolecek.Dispose();
            tisk.Dispose();
            tiskC.Dispose();
            tiskB.Dispose();
            text.Dispose();
            popis.Dispose();
        }
        /// <summary>
        /// Metoda na vykresleni casu mezi jednotlivymi poradimi v pruzkumu trasy
        /// </summary>
        /// <param name="g">objekt grafickeho platna</param>
        private void zobrazPrubeznePoradi(Graphics g)
        {
            //kvuli udrzovani rychlosti v pruzkumu, kazdy radek je odentily casem a radu
            //seradil se list, a spustil prepocet vzdalenosti na sekundy
            if (pocetVykresleni % 50 == 2)
            {
                //vykresleni
                prubeznePoradi = new List<Zavodnik>(pocetZavodniku);
                // The order and the stored odstup are rebuilt only when pocetVykresleni % 50 == 2, that
                // is on the 3rd, 53rd, 103rd paint and so on. Until the 3rd paint prubeznePoradi
                // is empty and no rows are drawn.
                foreach (Zavodnik zavodnik in seznamZavodniku.seznamZavodniku)
                {
                    prubeznePoradi.Add(zavodnik);
                }
                // setrid sorts by vzdalenost in descending order, which spocitejOdstup relies on
                // to treat index 0 as the leader.
                setrid();
                foreach (Zavodnik zavodnik in prubeznePoradi)
                {
                    // Rounds to one decimal using Math.Round's default to-even midpoint rule:
                    // 12.25 becomes 12.2 and 12.34 becomes 12.3.
                    zavodnik.odstup = (Math.Round(spocitejOdstup(zavodnik) * 10)) / 10;
                }
            }
            //prepinac
            pocetVykresleni++;
            //nastaveni promenych
            int y = 44;
            int poradi = 1;
            Font text = new Font("Arial", 11, FontStyle.Regular);
            Font popis = new Font("Arial", 15, FontStyle.Regular);
            SolidBrush tisk = new SolidBrush(Color.Black);
            SolidBrush tiskB = new SolidBrush(Color.White);
            //svetla
            g.FillRectangle(tiskB, 0, 0, this.Width, 38);
            g.DrawString("Průběžné pořadí:", popis, tisk, 20, 6);
            foreach (Zavodnik zavodnik in prubeznePoradi)
            {
                //prepocet na milisekundy, do textu je ale dodan format, z milisekund se stane mm:ss:xx
                TimeSpan cas = TimeSpan.FromMilliseconds( zavodnik.odstup * 100);
                string odstup = string.Format("{0:D1}:{1:D2}:{2:D1} ms", cas.Minutes, cas.Seconds, cas.Milliseconds / 100);
                g.DrawString(poradi + ". " + zavodnik.prijmeni, text, tisk, 5, y);
                g.DrawString("+" + odstup, text, tisk, 155, y);
                y += 21;
                poradi++;
            }
            text.Dispose();
            popis.Dispose();
            tisk.Dispose();
            tiskB.Dispose();
        }
        /// <summary>
        /// Metoda na vykresleni poradi v cily, tim ze zavodnik dobehne do cile, je vyskocena hlaska
        /// a zaroven je vlozen do statistickeho listu pro poradi v cily
        /// Ten je serazen podle casu
        /// </summary>
        /// <param name="g"></param>
        private void konec(Graphics g)
        {
            //nastaveni promenych
            int y = 44;
            int poradi = 1;
            Font text = new Font("Arial", 11, FontStyle.Regular);
            Font popis = new Font("Arial", 15, FontStyle.Regular);
            SolidBrush tisk = new SolidBrush(Color.Black);
            SolidBrush zlataB = new SolidBrush(Color.Gold);
            SolidBrush stribrnaB = new SolidBrush(Color.Silver);
            SolidBrush bronzovaB = new SolidBrush(Color.FromArgb(205, 127, 50));
            SolidBrush tiskB = new SolidBrush(Color.White);
            //svetla pozadi
            g.FillRectangle(tiskB, 0, 0, this.Width, 38);
            g.DrawString("Pořadí v cíly:", popis, tisk, 20, 6);
            // Placings follow the order of pridejZavodnikaDoCile calls. Only the first three rows
            // get gold, silver and bronze fills.
            int barvaPoradi = 1;
            string casVCili;
            foreach (Zavodnik zavodnik in poradiVCily)
            {
                //vykresleni pole pro prvni 3 zavodniky
                switch (barvaPoradi)
                {
                    case 1:
                        // The 25 px band starts 5 px above the text and matches the 25 px row
                        // step, so the coloured bands touch.
                        g.FillRectangle(zlataB, 0, y - 5, this.Width, 25);
                        break;
                    case 2:
                        g.FillRectangle(stribrnaB, 0, y - 5, this.Width, 25);
                        break;
                    case 3:
                        g.FillRectangle(bronzovaB, 0, y - 5, this.Width, 25);
                        break;
                }

                g.DrawString(poradi + ". " + zavodnik.prijmeni, text, tisk, 5, y);
                TimeSpan cas = TimeSpan.FromMilliseconds(zavodnik.cas);
                // Example: cas = 3,723,450 ms is shown as 1:02:03:45, with hundredths taken from
                // Milliseconds / 10. Whole days are dropped.
                casVCili = string.Format("{0:D1}:{1:D2}:{2:D2}:{3:D2} ms", cas.Hours, cas.Minutes, cas.Seconds, cas.Milliseconds / 10);
                g.DrawString(casVCili, text, tisk, 139, y);
                y += 25;
                barvaPoradi++;
                poradi++;
            }
            text.Dispose();
            popis.Dispose();
            tisk.Dispose();
            zlataB.Dispose();
            stribrnaB.Dispose();
            bronzovaB.Dispose();
            tiskB.Dispose();
        }
        /// <summary>
        /// Setridi list trids Zavodnik o prvku vzdalenost 
        /// </summary>
        private void setrid()
        {
            //Insert list sort
            for (int hodnota = prubeznePoradi.Count / 2; hodnota > 0; hodnota = (hodnota == 2 ? 1 : (int)(hodnota / 2.2)))
            {
                // Shell sort with gaps Count / 2, then divided by 2.2 and truncated, with a gap of
                // 2 forced to 1 so a final gap-1 pass always runs. For 20 entries the gaps are 10,
                // 4 and 1. With fewer than two entries no pass runs.
                for (int cyklus1 = 0; cyklus1 < prubeznePoradi.Count - hodnota; cyklus1++)
                {
                    int cyklus2 = cyklus1 + hodnota;
                    zav = prubeznePoradi[cyklus2];
                    while ((cyklus2 >= hodnota) && (zav.vzdalenost > prubeznePoradi[cyklus2 - hodnota].vzdalenost))
                    {
                        prubeznePoradi[cyklus2] = prubeznePoradi[cyklus2 - hodnota];
                        cyklus2 -= hodnota;
                    }
                    prubeznePoradi[cyklus2] = zav;
                }
            }
        }
        /// <summary>
        /// Spocitani rozdilu mezi jednotlivymi zavodniky a vratit v sekundach.
        /// Zavodnik na 1. miste je brane jako nejlepsi cas
        /// </summary>
        /// <param name="zavodnik">zavodnik, kteremu se k nejlepsimu zavodnikovi spocita rozdil</param>
        /// <returns>pocet sekund pro rozdil</returns>
        private double spocitejOdstup(Zavodnik zavodnik)
        {
            // prubeznePoradi must be non-empty here. Callers only reach this while iterating it.
            int milimetry = prubeznePoradi[0].vzdalenost - zavodnik.vzdalenost;
            double rychlost = (1 + (zavodnik.rychlost / 500.0)) * (1 + (zavodnik.vydrz / 500.0)) * (1 + (zavodnik.forma / 500.0));
            // Example: rychlost, vydrz and forma all at 100 give 1.2³ = 1.728 and a divisor of
            // 1.728 · 1,000,000 / 3600 = 480. A vzdalenost gap of 4800 then returns 10.
            double sekundy = milimetry / ((rychlost * kilometryNaMilimetry) / hodinyNaSekundy);
            return sekundy;

        }
        /// <summary>
        /// Nastaveni aktivniho stavu
        /// </summary>
        public void nastavitKonec()
        {
            aktivniKonec = true;
        }
        /// <summary>
        /// Nastavi aktivniho stavu
        /// </summary>
        /// <param name="aktivita">Aktivita pravehopanelu</param>
        public void nastavAktivniStrileni(bool aktivita)
        {
            aktivniStrelnice = aktivita;
        }
        /// <summary>
        /// Vlozeni zavodnika do listu, ktery drzi zavodniky na aktualni strelnici
        /// </summary>
        /// <param name="zavodnik">Zavodnik, kteryho vlozim do seznamu</param>
        public void vlozZavodnikaNaStrelnici(Zavodnik zavodnik)
        {
            //aktualizace nejStrelnice
            if (zavodnik.strelnice > nejStrelnice) {
                nejStrelnice = zavodnik.strelnice;
                // A competitor at a higher range than any seen so far clears the list and sets
                // aktivniStrelnice to false, so the caller must re-enable the range view.
                // nejStrelnice never decreases here, so later arrivals at an earlier range are not
                // added.
                zrusSeznam();
            }
            foreach (Zavodnik naStrelnici in seznamNaStrelnici)
            {
                if (naStrelnici == zavodnik) return;
            }
            if (zavodnik.strelnice == nejStrelnice) seznamNaStrelnici.Add(zavodnik);
        }
        /// <summary>
        /// Prida do seznamu poradi v cily zavodnika a zaroven nastavuje aktivitu enumu
        /// </summary>
        /// <param name="zavodnik"></param>
        public void pridejZavodnikaDoCile(Zavodnik zavodnik, int milisekund)
        {
            foreach(Zavodnik vCili in poradiVCily)
            {
                // Repeated calls for a competitor who has already finished are ignored, so the
                // first cas recorded stands.
                if (zavodnik == vCili) return;
            }
            zavodnik.cas = milisekund;
            pocetVCily++;
            poradiVCily.Add(zavodnik);
            // vlozOvladaciListu must have been called before the last competitor finishes.
            if (pocetVCily == seznamZavodniku.seznamZavodniku.Count)
            {
                ovladaciLista.nastavitKonec();
            }
        }
        /// <summary>
        /// Vlozeni ovladaci listy
        /// </summary>
        /// <param name="ovladac">Nastaveny ovladaci list</param>
        public void vlozOvladaciListu(OvladaciLista ovladac)
        {
            ovladaciLista = ovladac;
        }
        /// <summary>
        /// Urci zrychleni simulace
        /// </summary>
        /// <param name="zrychle"></param>
        public void vlozZrychleni(int zrychle)
        {
            zrychleni = zrychle;
        }
        /// <summary>
        /// Zrusi seznam zavodniku na aktualni strelnici
        /// </summary>
        public void zrusSeznam()
        {
            // This also returns the panel to live standings on the next paint.
            seznamNaStrelnici = new List<Zavodnik>();
            aktivniStrelnice = false;
        }
    }
}
