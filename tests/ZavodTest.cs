/*
 * Tests a race simulation: racer movement, shooting ranges, the finish and drawing. Most tests
 * build racers with equal attributes, place them at chosen distances in one shared list, and
 * advance the race with Algoritmy.posun, passing the elapsed milliseconds and the right panel. One
 * test drives the main window from start to finish by invoking its timer tick handler through
 * reflection. Drawing tests render controls into bitmaps by calling their Paint handlers, then
 * compare pixels. Some tests set static fields of PravyPanel and OvladaciLista, because static
 * values stay in place between tests.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Bc_Simulace.Tests
{
    public class ZavodTest
    {
        /// <summary>
        /// Track length in millimetres (15 km), the unit all distances here use, as the 3697 mm per
        /// second check shows.
        /// </summary>
        private const int delkaTrate = 15000000;
        /// <summary>
        /// Position of the first range. The standing test places a later range two laps of 3750000
        /// further on, so four laps make up the track.
        /// </summary>
        private const int prvniStrelnice = 1875000;
        private readonly Algoritmy algoritmy = new Algoritmy();
        private readonly SeznamZavodniku seznam = new SeznamZavodniku();
        private readonly PravyPanel panel;

        public ZavodTest()
        {
            // Gives the course its slope profile before any racer moves. Only the first four
            // entries are non-zero.
            algoritmy.vlozSklon(new[] { 2, -2, 0, 3, 0, 0, 0, 0, 0, 0 });
            // The panel gets the same list the tests fill, and posun takes it to update the
            // standings and the range display.
            panel = new PravyPanel(seznam);
            panel.vlozOvladaciListu(new OvladaciLista());
        }

        /// <summary>
        /// Gives all five running attributes one value and both shooting values strelba. Changing
        /// one field after the call isolates that attribute.
        /// </summary>
        private static Zavodnik zavodnik(int vlastnosti, int vzdalenost = 0, int strelba = 100)
        {
            return new Zavodnik
            {
                rychlost = vlastnosti, vydrz = vlastnosti, behDoKopce = vlastnosti, behZKopce = vlastnosti, forma = vlastnosti,
                strelbaVleze = strelba, strelbaVeStoje = strelba, vzdalenost = vzdalenost
            };
        }

        /// <summary>
        /// Appends to the shared list so posun moves the racer, and returns the same instance for
        /// further setup.
        /// </summary>
        private Zavodnik pridej(Zavodnik zavodnik)
        {
            seznam.vlozZavodnikaNaKonec(zavodnik);
            return zavodnik;
        }

        /// <summary>
        /// Reads the static finish order of PravyPanel by reflection. Being static, it can still
        /// hold racers from other tests, so callers look up or filter their own racers.
        /// </summary>
        private static List<Zavodnik> poradiVCili()
        {
            return Pomocnik.pole<List<Zavodnik>>(typeof(PravyPanel), "poradiVCily");
        }

        [Fact]
        public void ZavodPresTikyHlavnihoOknaDobehneDoCileVPoradiPodleVlastnosti()
        {
            // Resets the static cil flag before the window exists, so a value left by another test
            // is not used.
            typeof(OvladaciLista).GetField("cil", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            using (Form1 okno = new Form1())
            {
                okno.Show();
                // Opens the track dialog and confirms its defaults.
                Pomocnik.vDialogu<Trat>(() => Pomocnik.klikni(okno, "buttonTrat"), trat => Pomocnik.klikni(trat, "buttonPotvrdit"));
                SeznamZavodniku zavodnici = Pomocnik.pole<SeznamZavodniku>(okno, "seznamZavodniku");
                for (int cislo = 1; cislo <= SeznamZavodniku.maxZavodniku; cislo++)
                {
                    // Racer n gets attribute 5n, so racer 1 has 5 and racer 20 has 100, and the
                    // order check expects numbers 20 down to 1.
                    Zavodnik novy = zavodnik(cislo * 5);
                    novy.cislo = cislo;
                    zavodnici.vlozZavodnikaNaKonec(novy);
                }
                Pomocnik.prvek<TrackBar>(okno, "trackBarZrychleni").Value = 50;
                Pomocnik.klikni(okno, "buttonStart");
                Application.DoEvents();
                // Ticks are invoked directly instead of waiting for the timer. The 2000-tick cap
                // ends a stalled race, and the distance assertion then fails.
                MethodInfo tik = typeof(Form1).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
                for (int i = 0; i < 2000 && zavodnici.seznamZavodniku.Any(z => z.vzdalenost < delkaTrate); i++)
                {
                    tik.Invoke(okno, new object[] { null, null });
                }
                Application.DoEvents();

                Assert.All(zavodnici.seznamZavodniku, z => Assert.Equal(delkaTrate, z.vzdalenost));
                // Keeps only this window's racers, dropping any left in the static list.
                List<Zavodnik> poradi = poradiVCili().Where(zavodnici.seznamZavodniku.Contains).ToList();
                Assert.Equal(Enumerable.Range(1, 20).Reverse(), poradi.Select(z => z.cislo));
                // Finish times must not decrease along the finish order.
                Assert.Equal(poradi.Select(z => z.cas).OrderBy(cas => cas), poradi.Select(z => z.cas));
                System.TimeSpan hodiny = System.TimeSpan.FromMilliseconds(Pomocnik.pole<Algoritmy>(okno, "algoritmy").cas);
                // Milliseconds / 100 gives tenths of a second, so 1 h 2 min 3 s 456 ms reads
                // "1:02:03:4 ms".
                Assert.Equal(string.Format("{0}:{1:D2}:{2:D2}:{3} ms", hodiny.Hours, hodiny.Minutes, hodiny.Seconds, hodiny.Milliseconds / 100),
                    Pomocnik.prvek<Label>(okno, "labelCas").Text);
                // When every racer has finished, the timer stops and only the end button stays
                // active.
                Assert.False(okno.timer1.Enabled);
                Assert.True(Pomocnik.prvek<Button>(okno, "buttonKonec").Enabled);
                Assert.False(Pomocnik.prvek<Button>(okno, "buttonStart").Enabled);
                Assert.False(Pomocnik.prvek<Button>(okno, "buttonPauza").Enabled);
            }
        }

        [Fact]
        public void RovinaOdpovidaOdstupuPanelu_KopecZpomaliAZKopceZrychliPodleSklonuASchopnosti()
        {
            // Segments of 375 m: 0 climbs 2, 1 falls 2, 2 is flat, 3 climbs 3.
            Zavodnik doKopce = pridej(zavodnik(50, 0));
            Zavodnik lepsiDoKopce = pridej(zavodnik(50, 0));
            // Same as doKopce except for uphill ability, so any gap between them comes from that
            // attribute alone.
            lepsiDoKopce.behDoKopce = 100;
            // Starts of segments 1, 2 and 3 follow at 375000 mm steps.
            Zavodnik zKopce = pridej(zavodnik(50, 375000));
            Zavodnik rovina = pridej(zavodnik(50, 750000));
            Zavodnik strmeDoKopce = pridej(zavodnik(50, 1125000));

            // One second of race time.
            algoritmy.posun(seznam, 1000, panel);

            // (1 + 50/500)^3 x 10 km/h for one second: 3697 mm.
            Assert.Equal(750000 + 3697, rovina.vzdalenost);
            Assert.True(doKopce.vzdalenost < 3697);
            Assert.True(strmeDoKopce.vzdalenost - 1125000 < doKopce.vzdalenost);
            Assert.True(lepsiDoKopce.vzdalenost > doKopce.vzdalenost);
            Assert.True(zKopce.vzdalenost - 375000 > 3697);
        }

        [Fact]
        public void NaStrelniciZastaviPetRanPoSobeVLezeAVeStojePakPokracuje()
        {
            // Hits every shot prone, misses every shot standing.
            Zavodnik vLeze = pridej(zavodnik(50, prvniStrelnice - 100));
            // Starts 100 mm short of the first range. It misses nothing prone, so it should leave
            // with no penalty.
            vLeze.strelbaVeStoje = 0;
            Zavodnik veStoje = pridej(zavodnik(50, 2 * 3750000 + prvniStrelnice - 100));
            veStoje.strelbaVeStoje = 0;
            // Set to 2 and placed before the third range, so the racer meets a standing stage.
            veStoje.strelnice = 2;

            // One second would carry the racer 3697 mm, but it stops exactly on the range.
            algoritmy.posun(seznam, 1000, panel);
            Assert.Equal(prvniStrelnice, vLeze.vzdalenost);
            Assert.False(vLeze.bezici);
            // Shots are 5000 ms apart, and each step adds one hit while the racer stays put.
            for (int rana = 1; rana <= 5; rana++)
            {
                algoritmy.posun(seznam, 5000, panel);
                Assert.Equal(rana, vLeze.pocetTref);
                Assert.False(vLeze.bezici);
            }
            // A sixth step ends the stage: the racer runs again, the range count is 1 and no miss
            // is recorded.
            algoritmy.posun(seznam, 5000, panel);

            Assert.True(vLeze.bezici);
            Assert.Equal(1, vLeze.strelnice);
            Assert.False(vLeze.mimo);
            Assert.True(vLeze.vzdalenost > prvniStrelnice);
            Assert.False(veStoje.bezici);
            Assert.Equal(0, veStoje.pocetTref);
            Assert.True(veStoje.mimo);
        }

        [Fact]
        public void ChybyStojiCasNaStrelniciAPanelUkazujeStrelniciJenPriStrelbe()
        {
            Zavodnik trefuje = pridej(zavodnik(50, prvniStrelnice));
            Zavodnik netrefuje = pridej(zavodnik(50, prvniStrelnice, 0));
            // A zero-millisecond step puts both on the range and turns on the panel's static range
            // display.
            algoritmy.posun(seznam, 0, panel);
            Assert.True(Pomocnik.pole<bool>(typeof(PravyPanel), "aktivniStrelnice"));
            int? odchodTrefuje = null, odchodNetrefuje = null;
            // Steps one second at a time, up to 300 s, recording the first second each racer runs
            // again. It stops once the missing racer leaves.
            for (int cas = 1000; cas <= 300000 && odchodNetrefuje == null; cas += 1000)
            {
                algoritmy.posun(seznam, 1000, panel);
                if (trefuje.bezici && odchodTrefuje == null) odchodTrefuje = cas;
                if (netrefuje.bezici) odchodNetrefuje = cas;
            }

            Assert.Equal(5, trefuje.pocetTref);
            Assert.True(netrefuje.mimo);
            Assert.True(odchodNetrefuje > odchodTrefuje);
            Assert.False(Pomocnik.pole<bool>(typeof(PravyPanel), "aktivniStrelnice"));
        }

        [Fact]
        public void CilZastaviNaDelceTrateACasyVCiliJsouVPoradi()
        {
            Zavodnik dal = pridej(zavodnik(50, delkaTrate - 10000));
            Zavodnik bliz = pridej(zavodnik(50, delkaTrate - 1000));
            dal.strelnice = bliz.strelnice = 4;

            // Both finish in this step: 10 m needs about 2705 ms. The second step shows finished
            // racers neither move nor change time.
            algoritmy.posun(seznam, 5000, panel);
            int casBliz = bliz.cas;
            algoritmy.posun(seznam, 5000, panel);

            Assert.Equal(delkaTrate, dal.vzdalenost);
            Assert.Equal(delkaTrate, bliz.vzdalenost);
            // 1 m at 3.697 mm/ms takes 270 ms.
            Assert.InRange(casBliz, 260, 280);
            Assert.Equal(casBliz, bliz.cas);
            List<Zavodnik> poradi = poradiVCili();
            // The racer that finished first comes earlier in the finish order.
            Assert.True(poradi.IndexOf(bliz) < poradi.IndexOf(dal));
        }

        [Fact]
        public void ZavodnikVCiliStojiNaKonciCtvrtehoKolaIBezSklonu()
        {
            // Drawing runs with no slope. The window built from the list is discarded at once, so
            // only what its construction sets up matters.
            HlavniVykreslovaciOkno.sklon = null;
            new HlavniVykreslovaciOkno(seznam);
            // A fixed 500×250 size makes the pixel positions below predictable.
            using (HlavniVykreslovaciOkno trat = new HlavniVykreslovaciOkno { Width = 500, Height = 250 })
            using (Bitmap bezZavodniku = nakresli(trat))
            {
                pridej(zavodnik(50, delkaTrate)).cislo = 5;
                using (Bitmap sCilem = nakresli(trat))
                {
                    // The fourth row lies at y = 200 and ends at x = 495; the number is drawn above it.
                    List<Point> zmenene = zmeny(bezZavodniku, sCilem);
                    Assert.NotEmpty(zmenene);
                    // Every changed pixel lies in the lower right corner near the end of the last
                    // row.
                    Assert.All(zmenene, bod => Assert.True(bod.X > 450 && bod.Y > 150, bod.ToString()));
                }
            }
        }

        [Fact]
        public void PrubeznePoradiMeziSetridenimUkazujeOdstupyZeSetrideni()
        {
            // Turns off the end and range displays so the panel shows the running standings.
            typeof(PravyPanel).GetField("aktivniKonec", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            panel.nastavAktivniStrileni(false);
            panel.Size = new Size(260, 300);
            pridej(zavodnik(50, 100000));
            // The second racer trails by 10 m.
            Zavodnik druhy = pridej(zavodnik(50, 90000));
            // The third paint sorts the standings and stores the gaps.
            nakresli(panel).Dispose();
            nakresli(panel).Dispose();
            using (Bitmap setrideno = nakresli(panel))
            {
                // The second racer overtakes without a new sort, so the picture must stay as it
                // was.
                druhy.vzdalenost = 110000;
                using (Bitmap predjeto = nakresli(panel))
                {
                    Assert.Empty(zmeny(setrideno, predjeto));
                }
            }
        }

        /// <summary>
        /// Works only for controls with a handler named after their type plus "_Paint". The caller
        /// disposes the bitmap.
        /// </summary>
        private static Bitmap nakresli(Control ovladac)
        {
            Bitmap obraz = new Bitmap(ovladac.Width, ovladac.Height);
            using (Graphics g = Graphics.FromImage(obraz))
            {
                ovladac.GetType().GetMethod(ovladac.GetType().Name + "_Paint", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(ovladac, new object[] { ovladac, new PaintEventArgs(g, ovladac.ClientRectangle) });
            }
            return obraz;
        }

        /// <summary>
        /// Compares every pixel using the first bitmap's size, so both must be the same size. An
        /// empty result means identical images.
        /// </summary>
        private static List<Point> zmeny(Bitmap pred, Bitmap po)
        {
            List<Point> zmenene = new List<Point>();
            for (int x = 0; x < pred.Width; x++)
                for (int y = 0; y < pred.Height; y++)
                    if (pred.GetPixel(x, y) != po.GetPixel(x, y)) zmenene.Add(new Point(x, y));
            return zmenene;
        }
    }
}
