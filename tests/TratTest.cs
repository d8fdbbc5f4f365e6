/*
 * Tests the Trat dialog, where one square per column sets the track profile. Confirming the preset
 * profile passes its ten slopes to Algoritmy and to the static HlavniVykreslovaciOkno.sklon. A
 * second square in one column, a skipped column or a too-steep step each show a warning and pass
 * nothing. Closing also passes nothing. Clicks are sent through the protected OnMouseDown at
 * square centres, and the squares are read from the private seznamObrazcu list, where green marks
 * a chosen square.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Bc_Simulace.DialogFile;
using Xunit;

namespace Bc_Simulace.Tests
{
    public class TratTest
    {
        /// <summary>
        /// Ten slopes, one per section of a lap.
        /// </summary>
        private static readonly int[] prednastavene = { 0, -1, 3, -2, 0, -1, 0, -1, 2, 0 };

        [Fact]
        public void PotvrditPrednastavenouTratPredaSklonyAlgoritmumATrati()
        {
            // The field is static and shared by all forms, so it is cleared to keep a value from
            // an earlier test from passing the check.
            HlavniVykreslovaciOkno.sklon = null;
            using (Form1 okno = new Form1())
            {
                okno.Show();
                Pomocnik.vDialogu<Trat>(() => Pomocnik.klikni(okno, "buttonTrat"),
                    trat => Pomocnik.klikni(trat, "buttonPotvrdit"));

                // Assert.Equal on arrays compares them element by element.
                Assert.Equal(prednastavene, Pomocnik.pole<Algoritmy>(okno, "algoritmy").sklon);
                Assert.Equal(prednastavene, HlavniVykreslovaciOkno.sklon);
                Assert.True(Pomocnik.prvek<Button>(okno, "buttonAtributy").Enabled);
            }
        }

        [Fact]
        public void DruhyCtverecVeSloupciVypiseVarovaniAVymazeMrizku()
        {
            // Column 4 already has a square in the preset profile, so a click at row 0 adds a
            // second one there.
            var (hlaska, zelene, vysledek) = potvrd(trat => klikni(trat, 4, 0));

            Assert.Equal("Více objektů v jednom sloupci!", hlaska);
            Assert.Empty(zelene);
            Assert.Equal(DialogResult.Cancel, vysledek);
            Assert.Null(algoritmy.sklon);
        }

        [Fact]
        public void VynechanySloupecPoSmazaniVypiseVarovaniANechaCtverce()
        {
            var (hlaska, zelene, vysledek) = potvrd(trat =>
            {
                Pomocnik.klikni(trat, "buttonSmazOznaceni");
                // Columns 0 to 10 are each clicked at row 3 except column 5, which leaves 10 green
                // squares.
                foreach (int sloupec in new[] { 0, 1, 2, 3, 4, 6, 7, 8, 9, 10 }) klikni(trat, sloupec, 3);
            });

            Assert.Equal("Nebyl vyplněn každý sloupec!", hlaska);
            Assert.Equal(10, zelene.Count);
            Assert.DoesNotContain(zelene, c => c.dejSloupec() == 5);
            Assert.Null(algoritmy.sklon);
        }

        [Fact]
        public void KrokPresTriCtverceVypiseVarovaniAVymazeMrizku()
        {
            var (hlaska, zelene, vysledek) = potvrd(trat =>
            {
                Pomocnik.klikni(trat, "buttonSmazOznaceni");
                // Column 1 at row 0 (+3) is allowed; column 2 at row 6 falls 6.
                klikni(trat, 0, 3);
                klikni(trat, 1, 0);
                klikni(trat, 2, 6);
                // The remaining columns stay at row 3, so only the step from column 1 to column 2
                // is out of range.
                for (int sloupec = 3; sloupec <= 10; sloupec++) klikni(trat, sloupec, 3);
            });

            Assert.Equal("Byl zadán na některém úseku nepovolený sklon!", hlaska);
            Assert.Empty(zelene);
            Assert.Null(algoritmy.sklon);
        }

        [Fact]
        public void ZavritNicNepreda()
        {
            HlavniVykreslovaciOkno.sklon = null;
            // Both the window and the track are built here, so no profile is confirmed before
            // closing.
            using (Trat trat = new Trat(algoritmy, new HlavniVykreslovaciOkno()))
            {
                Pomocnik.vDialogu<Trat>(() => trat.ShowDialog(), dialog => Pomocnik.klikni(dialog, "buttonZavrit"));

                Assert.Equal(DialogResult.Cancel, trat.DialogResult);
            }
            Assert.Null(algoritmy.sklon);
            Assert.Null(HlavniVykreslovaciOkno.sklon);
        }

        /// <summary>
        /// xUnit makes a new class instance for each test, so every test starts with an Algoritmy
        /// whose slopes are still null.
        /// </summary>
        private readonly Algoritmy algoritmy = new Algoritmy();

        /// <summary>
        /// Opens the dialog on the preset profile, runs uprav, presses Potvrdit and closes what stays open.
        /// </summary>
        private (string, List<IGrafickeRozhraniTrati>, DialogResult) potvrd(System.Action<Trat> uprav)
        {
            string hlaska = null;
            List<IGrafickeRozhraniTrati> zelene = null;
            using (Trat trat = new Trat(algoritmy, new HlavniVykreslovaciOkno()))
            {
                Pomocnik.vDialogu<Trat>(() => trat.ShowDialog(), dialog =>
                {
                    uprav(dialog);
                    // The text stays null if confirming shows no message box.
                    hlaska = Pomocnik.hlaska(() => Pomocnik.klikni(dialog, "buttonPotvrdit"));
                    // The colours are read after the message box closes, so they show what the
                    // warning left behind.
                    zelene = ctverce(dialog).Where(c => c.vratBarvu() == Color.Green).ToList();
                });
                // Read once the dialog has closed, whether by its own buttons or by the helper.
                return (hlaska, zelene, trat.DialogResult);
            }
        }

        private static LinkedList<IGrafickeRozhraniTrati> ctverce(Trat trat)
        {
            return Pomocnik.pole<LinkedList<IGrafickeRozhraniTrati>>(trat, "seznamObrazcu");
        }

        /// <summary>
        /// Clicks the middle of the square in the given column and row, as the mouse would.
        /// </summary>
        private static void klikni(Trat trat, int sloupec, int radek)
        {
            // Single throws if the column and row match no square or several, which catches a
            // wrong grid position in a test.
            Point bod = ctverce(trat).Single(c => c.dejSloupec() == sloupec && c.dejRadek() == radek).bodVStreduCtverce();
            // A left single click with no wheel movement, at the square's centre in the dialog's
            // own coordinates.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(trat, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bod.X, bod.Y, 0) });
        }
    }
}
