using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Bc_Simulace
{
    /// <summary>
    /// Holds at most maxZavodniku competitors and saves them to seznamZavodniku.xml, a path
    /// relative to the current working directory. Saving creates or overwrites that file.
    /// </summary>
    public class SeznamZavodniku
    {
        //deklarace staticke promene udavajici maximalni povoleny pocet ulozenych objektu Zavodnik do listu
        public const int maxZavodniku = 20;
        //deklarace listu jako pole, tedy nepotrebuji treti dimenzi pole
        public List<Zavodnik> seznamZavodniku = new List<Zavodnik>(maxZavodniku);
        //promenne na upozorneni, zda list je naplnen, protoze muzeme zastavit cykly (foreach apod.)
        //ktere prochazi list.
        public bool jeSeznamNaplnen = false;
        /// <summary>
        /// Vymazani dat v listu pri potvrzeni v okne Role, protoze v zadny chvili temer nepotrebuji valou uchovavat (az uzivatel zavre program) 
        /// </summary>
        public void vycistiSeznam()
        {
            // List.Clear keeps Capacity at 20, so the limit in vlozZavodnikaNaKonec still applies
            // after clearing.
            seznamZavodniku.Clear();
            jeSeznamNaplnen = false;
        }
        /// <summary>
        /// Pomocnou metodou vlozim do vytvoreneho listu objekt Zavodnik
        /// </summary>
        /// <param name="zavodnik">Objet Zavodnik, ktery chceme vlozit </param>
        public void vlozZavodnikaNaKonec(Zavodnik zavodnik)
        {
            //prida na konec objekt zavodnik
            if (seznamZavodniku.Capacity > seznamZavodniku.Count)
            {
                // Adding only while Count is below Capacity stops the list from growing past 20.
                // Further competitors are dropped without notice.
                seznamZavodniku.Add(zavodnik);
            }
            //muzeme pridat dalsi objekt
            if (seznamZavodniku.Capacity == seznamZavodniku.Count)
            {
                // Becomes true when the 20th competitor is added.
                jeSeznamNaplnen = true;
            }
        }
        /// <summary>
        /// Metoda pro vykresleni radku v DataGridView, ktere maji obsah ze souboru seznamZavodniku.xml
        /// </summary>
        /// <param name="radek">Urci radek, odkud se budou nacitat data, zacatek od 0.</param>
        /// <param name="pozice">Odkud se budou tahat data, zacatek od 0</param>
        /// <returns></returns>
        public string dejBunkuZeSeznamu(int radek, int pozice)
        {
            // Stays null when pozice is outside 0..10 or radek is out of range, because the catch
            // swallows the index error.
            string obsah = null;
            try
            {
                //zjisteni, ktery radek se ma nahrat a kde se budou klikaci prvky DataGridView
                switch (pozice)
                {
                    case 0:
                        // Column indices 0..10 follow the same field order as the XML elements
                        // written by ulozSeznamZavodnikuDoSouboruXML.
                        obsah = seznamZavodniku[radek].cislo.ToString();
                        break;
                    case 1:
                        obsah = seznamZavodniku[radek].narodnost;
                        break;
                    case 2:
                        obsah = seznamZavodniku[radek].jmeno;
                        break;
                    case 3:
                        obsah = seznamZavodniku[radek].prijmeni;
                        break;
                    case 4:
                        obsah = seznamZavodniku[radek].rychlost.ToString();
                        break;
                    case 5:
                        obsah = seznamZavodniku[radek].vydrz.ToString();
                        break;
                    case 6:
                        obsah = seznamZavodniku[radek].behDoKopce.ToString();
                        break;
                    case 7:
                        obsah = seznamZavodniku[radek].behZKopce.ToString();
                        break;
                    case 8:
                        obsah = seznamZavodniku[radek].forma.ToString();
                        break;
                    case 9:
                        obsah = seznamZavodniku[radek].strelbaVleze.ToString();
                        break;
                    case 10:
                        obsah = seznamZavodniku[radek].strelbaVeStoje.ToString();
                        break;
                }
            }
            catch (Exception)
            {

            }
            //vracim string
            return obsah;
        }
        /// <summary>
        /// Nacte seznam ze souboru seznamZavodniku.xml, ktery zapisuje ulozSeznamZavodnikuDoSouboruXML.
        /// Pouziva se pri otevreni okna s atributy.
        /// </summary>
        public void nactiSeznamZavodnikuZeSouboruXML()
        {
            XmlDocument dokument = new XmlDocument();
            dokument.Load("seznamZavodniku.xml");
            vycistiSeznam();
            foreach (XmlNode uzel in dokument.SelectNodes("/seznamZavodniku/zavodnik"))
            {
                // Elements stand in the order of the columns, as ulozSeznamZavodnikuDoSouboruXML writes them.
                vlozZavodnikaNaKonec(vytvorZavodnika(pozice => uzel.ChildNodes[pozice].InnerText));
            }
        }
        /// <summary>
        /// Vytvori zavodnika z hodnot v poradi sloupcu metody dejBunkuZeSeznamu.
        /// Hodnota, ktera ma byt cele cislo a neni, vyhodi FormatException nebo OverflowException.
        /// </summary>
        /// <param name="bunka">Vrati hodnotu sloupce 0..10</param>
        public static Zavodnik vytvorZavodnika(Func<int, string> bunka)
        {
            Zavodnik zavodnik = new Zavodnik();
            zavodnik.cislo = int.Parse(bunka(0));
            zavodnik.narodnost = bunka(1);
            zavodnik.jmeno = bunka(2);
            zavodnik.prijmeni = bunka(3);
            zavodnik.rychlost = int.Parse(bunka(4));
            zavodnik.vydrz = int.Parse(bunka(5));
            zavodnik.behDoKopce = int.Parse(bunka(6));
            zavodnik.behZKopce = int.Parse(bunka(7));
            zavodnik.forma = int.Parse(bunka(8));
            zavodnik.strelbaVleze = int.Parse(bunka(9));
            zavodnik.strelbaVeStoje = int.Parse(bunka(10));
            return zavodnik;
        }
        /// <summary>
        /// Metoda, ktera ulozi upraveny soubor do souboru a pri vypinani programu se neztraci seznam na typy postav.
        ///Pouziva se pri potvrzeni uzivatelem v okne s nazvem "Role"
        /// </summary>
        public void ulozSeznamZavodnikuDoSouboruXML()
        {
            //nastaveni pisucho
            XmlWriterSettings nastaveni = new XmlWriterSettings();
            //odsazovani
            nastaveni.Indent = true;
            //vytvoreni souboru
            using (XmlWriter writer = XmlWriter.Create("seznamZavodniku.xml", nastaveni))
            {
                //start
                writer.WriteStartDocument();
                //koren
                writer.WriteStartElement("seznamZavodniku");
                //prochazim seznamem
                foreach (Zavodnik zavodnik in seznamZavodniku)
                {
                    // Element order must stay in step with the column numbers in
                    // dejBunkuZeSeznamu.
                    //zavodnik
                    writer.WriteStartElement("zavodnik");
                    //hodnoty
                    writer.WriteElementString("cislo", zavodnik.cislo.ToString());
                    writer.WriteElementString("narodnost", zavodnik.narodnost);
                    writer.WriteElementString("jmeno", zavodnik.jmeno);
                    writer.WriteElementString("prijmeni", zavodnik.prijmeni);
                    writer.WriteElementString("rychlost", zavodnik.rychlost.ToString());
                    writer.WriteElementString("vydrz", zavodnik.vydrz.ToString());
                    writer.WriteElementString("behDoKopce", zavodnik.behDoKopce.ToString());
                    writer.WriteElementString("behZKopce", zavodnik.behZKopce.ToString());
                    writer.WriteElementString("forma", zavodnik.forma.ToString());
                    writer.WriteElementString("strelbaVleze", zavodnik.strelbaVleze.ToString());
                    writer.WriteElementString("strelbaVeStoje", zavodnik.strelbaVeStoje.ToString());
                    //zavirame element zavodnik
                    writer.WriteEndElement();
                }
                //zavirame element seznamZavodniku
                writer.WriteEndElement();
                //konec
                writer.WriteEndDocument();
                //a flushujeme
                writer.Flush();
            }
        }
    }
}
