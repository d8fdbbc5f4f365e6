/*
 * Tests the Atributy dialog against a real seznamZavodniku.xml file. Each test gets a fresh
 * temporary folder as its current directory, with a two-racer file written there, so loading and
 * saving touch only that copy. The first test drives the main window: it confirms the preset
 * track, edits a grid row, confirms, and checks the in-memory list, the saved file and the start
 * button. The second test opens the dialog on its own, puts letters in a numeric cell, and checks
 * that the warning appears, the dialog stays open, and neither the list nor the file changes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Bc_Simulace.Tests
{
    /// <summary>
    /// Each test works in its own folder holding its own seznamZavodniku.xml.
    /// </summary>
    public class AtributyTest : IDisposable
    {
        private const string soubor =
            "<seznamZavodniku>" +
            "<zavodnik><cislo>1</cislo><narodnost>CZE</narodnost><jmeno>Petr</jmeno><prijmeni>Dolezal</prijmeni><rychlost>50</rychlost><vydrz>60</vydrz>" +
            "<behDoKopce>70</behDoKopce><behZKopce>80</behZKopce><forma>90</forma><strelbaVleze>85</strelbaVleze><strelbaVeStoje>75</strelbaVeStoje></zavodnik>" +
            "<zavodnik><cislo>2</cislo><narodnost>NOR</narodnost><jmeno>Ola</jmeno><prijmeni>Berg</prijmeni><rychlost>55</rychlost><vydrz>65</vydrz>" +
            "<behDoKopce>75</behDoKopce><behZKopce>85</behZKopce><forma>95</forma><strelbaVleze>80</strelbaVleze><strelbaVeStoje>70</strelbaVeStoje></zavodnik>" +
            "</seznamZavodniku>";
        /// <summary>
        /// Field initialisers run before the constructor body, so this holds the folder from before
        /// the switch.
        /// </summary>
        private readonly string puvodniSlozka = Environment.CurrentDirectory;

        public AtributyTest()
        {
            // A new GUID name keeps every test's folder separate, even after a failed run leaves
            // one behind.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllText("seznamZavodniku.xml", soubor);
        }

        public void Dispose()
        {
            string slozka = Environment.CurrentDirectory;
            // Switching back first means the folder being deleted is no longer the working
            // directory.
            Environment.CurrentDirectory = puvodniSlozka;
            Directory.Delete(slozka, true);
        }

        [Fact]
        public void PotvrditUlozUpravyDoSouboruASeznamuAPovolStart()
        {
            using (Form1 okno = new Form1())
            {
                okno.Show();
                // The track is confirmed first; TratTest shows that confirming it enables the
                // attributes button.
                Pomocnik.vDialogu<Trat>(() => Pomocnik.klikni(okno, "buttonTrat"), trat => Pomocnik.klikni(trat, "buttonPotvrdit"));
                Pomocnik.vDialogu<Atributy>(() => Pomocnik.klikni(okno, "buttonAtributy"), atributy =>
                {
                    DataGridView tabulka = Pomocnik.prvek<DataGridView>(atributy, "dataGridView1");
                    // Cells follow the designer's column order, so index 3 is the surname and
                    // index 4 the speed of the second racer.
                    Assert.Equal("Berg", tabulka.Rows[1].Cells[3].Value);
                    tabulka.Rows[1].Cells[3].Value = "Hansen";
                    // The cell holds text; confirming must parse it, which the assertion for 99
                    // checks.
                    tabulka.Rows[1].Cells[4].Value = "99";
                    Pomocnik.klikni(atributy, "buttonPotvrdit");
                });

                Assert.True(Pomocnik.prvek<Button>(okno, "buttonStart").Enabled);
                Zavodnik zavodnik = Pomocnik.pole<SeznamZavodniku>(okno, "seznamZavodniku").seznamZavodniku[1];
                Assert.Equal("Hansen", zavodnik.prijmeni);
                Assert.Equal(99, zavodnik.rychlost);
                // An untouched column keeps its value from the file, so the rows are rebuilt in
                // full, not just at the edited cells.
                Assert.Equal(70, zavodnik.strelbaVeStoje);
                string ulozeno = File.ReadAllText("seznamZavodniku.xml");
                Assert.Contains("<prijmeni>Hansen</prijmeni>", ulozeno);
                Assert.Contains("<rychlost>99</rychlost>", ulozeno);
                // The old surname is gone because the whole list is cleared and saved again.
                Assert.DoesNotContain("Berg", ulozeno);
            }
        }

        [Fact]
        public void PismenaVCiselneBunceVarujiANicNemeni()
        {
            // The list starts empty; loading the dialog reads the two racers from the file into
            // it.
            SeznamZavodniku seznam = new SeznamZavodniku();
            using (Atributy atributy = new Atributy(seznam))
            {
                string hlaska = null;
                // Starting from OK means that reading None afterwards proves the handler returned
                // before setting any result.
                DialogResult poHlasce = DialogResult.OK;
                Pomocnik.vDialogu<Atributy>(() => atributy.ShowDialog(), dialog =>
                {
                    DataGridView tabulka = Pomocnik.prvek<DataGridView>(dialog, "dataGridView1");
                    tabulka.Rows[0].Cells[3].Value = "Novak";
                    // Index 5 is the endurance column; the letters make the conversion fail in the
                    // second row, after the first row's edit has already been read.
                    tabulka.Rows[1].Cells[5].Value = "abc";
                    hlaska = Pomocnik.hlaska(() => Pomocnik.klikni(dialog, "buttonPotvrdit"));
                    poHlasce = dialog.DialogResult;
                });

                Assert.Equal("Atribut musí být celé číslo!", hlaska);
                Assert.Equal(DialogResult.None, poHlasce);
            }
            // The first row's valid edit is not applied either, because the list is only replaced
            // after every row converts.
            Assert.Equal("Dolezal", seznam.seznamZavodniku[0].prijmeni);
            Assert.Equal(65, seznam.seznamZavodniku[1].vydrz);
            // The file still matches the written text exactly, so nothing was saved.
            Assert.Equal(soubor, File.ReadAllText("seznamZavodniku.xml"));
        }
    }
}
