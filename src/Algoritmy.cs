using System;
using System.Collections.Generic;

namespace Bc_Simulace
{
    /// <summary>
    /// Simulace zavodu na trati, jejiz sklony preda okno Trat. Vzdalenosti jsou v milimetrech, casy v milisekundach.
    /// </summary>
    public class Algoritmy
    {
        private const int delkaTrate = 15000000;
        private const int delkaKola = 3750000;
        private const int usekuTrate = 10;
        private const int pocetStrelnic = 4;
        private const int pocetRan = 5;
        //doba jedne rany a jednoho trestneho kola za kazdou chybu
        private const int dobaVystrelu = 5000;
        private const int trestneKolo = 25000;
        //sklony deseti useku jednoho kola
        public int[] sklon = null;
        //cas zavodu
        public int cas = 0;
        private Random nahoda = new Random();
        //pocet vystrelenych ran a cas do dalsi udalosti zavodniku na strelnici
        private Dictionary<Zavodnik, int> vystrely = new Dictionary<Zavodnik, int>();
        private Dictionary<Zavodnik, int> cekani = new Dictionary<Zavodnik, int>();

        /// <summary>
        /// Ulozi sklony useku trati pro zavod
        /// </summary>
        /// <param name="pole">Deset sklonu useku</param>
        public void vlozSklon(int[] pole)
        {
            sklon = (int[])pole.Clone();
        }
        /// <summary>
        /// Posune zavod o dany cas: zavodnici bezi, strileji a dobihaji do cile, pravy panel dostane strelnici a cil
        /// </summary>
        /// <param name="seznam">Seznam zavodniku</param>
        /// <param name="ms">Pocet milisekund zavodu</param>
        /// <param name="pravyPanel">Zobrazeny pravy panel</param>
        public void posun(SeznamZavodniku seznam, int ms, PravyPanel pravyPanel)
        {
            cas += ms;
            bool strelba = false;
            List<Zavodnik> vCili = new List<Zavodnik>();
            foreach (Zavodnik zavodnik in seznam.seznamZavodniku)
            {
                if (zavodnik.vzdalenost >= delkaTrate) continue;
                int zbyva = zavodnik.bezici ? ms : strilej(zavodnik, ms);
                if (zavodnik.bezici) bez(zavodnik, zbyva, vCili);
                if (!zavodnik.bezici)
                {
                    pravyPanel.vlozZavodnikaNaStrelnici(zavodnik);
                    strelba = true;
                }
            }
            pravyPanel.nastavAktivniStrileni(strelba);
            //poradi v cili podle casu, i kdyz dobehli behem jednoho posunu
            vCili.Sort((a, b) => a.cas.CompareTo(b.cas));
            foreach (Zavodnik zavodnik in vCili)
            {
                pravyPanel.pridejZavodnikaDoCile(zavodnik, zavodnik.cas);
                pravyPanel.nastavitKonec();
            }
        }
        /// <summary>
        /// Rychlost v mm/ms: na rovine (1 + rychlost/500)(1 + vydrz/500)(1 + forma/500) x 10 km/h, jako v odstupu praveho panelu,
        /// do kopce ji snizi a z kopce zvysi sklon useku podle behu do kopce a z kopce
        /// </summary>
        private double dejRychlost(Zavodnik zavodnik)
        {
            double rychlost = (1 + zavodnik.rychlost / 500.0) * (1 + zavodnik.vydrz / 500.0) * (1 + zavodnik.forma / 500.0) * 10000000 / 3600000;
            int sklonUseku = sklon[zavodnik.vzdalenost % delkaKola / (delkaKola / usekuTrate)];
            double vliv = sklonUseku > 0 ? 1 - zavodnik.behDoKopce / 200.0 : 0.5 + zavodnik.behZKopce / 200.0;
            return rychlost * (1 - sklonUseku * vliv / 10);
        }
        /// <summary>
        /// Beh k dalsi strelnici nebo do cile; kdo ji dosahne, zastavi se na ni, kdo dobehne, ma cas v cili
        /// </summary>
        private void bez(Zavodnik zavodnik, int ms, List<Zavodnik> vCili)
        {
            double rychlost = dejRychlost(zavodnik);
            int cil = zavodnik.strelnice < pocetStrelnic ? zavodnik.strelnice * delkaKola + delkaKola / 2 : delkaTrate;
            int nova = zavodnik.vzdalenost + (int)Math.Round(rychlost * ms);
            if (nova < cil)
            {
                zavodnik.vzdalenost = nova;
                return;
            }
            //cas, ktery zbyl po dosazeni strelnice nebo cile
            int zbytek = (int)((nova - cil) / rychlost);
            zavodnik.vzdalenost = cil;
            if (cil == delkaTrate)
            {
                zavodnik.cas = cas - zbytek;
                vCili.Add(zavodnik);
                return;
            }
            zavodnik.bezici = false;
            zavodnik.pocetTref = 0;
            zavodnik.mimo = false;
            vystrely[zavodnik] = 0;
            cekani[zavodnik] = dobaVystrelu - zbytek;
        }
        /// <summary>
        /// Pet ran po sobe, za kazdou chybu trestne kolo, pak zavodnik opusti strelnici
        /// </summary>
        /// <returns>Cas, ktery zbyl po opusteni strelnice</returns>
        private int strilej(Zavodnik zavodnik, int ms)
        {
            cekani[zavodnik] -= ms;
            while (!zavodnik.bezici && cekani[zavodnik] <= 0)
            {
                if (vystrely[zavodnik] == pocetRan)
                {
                    zavodnik.strelnice++;
                    zavodnik.bezici = true;
                    return -cekani[zavodnik];
                }
                int sance = zavodnik.strelnice < 2 ? zavodnik.strelbaVleze : zavodnik.strelbaVeStoje;
                if (nahoda.Next(100) < sance) zavodnik.pocetTref++; else zavodnik.mimo = true;
                vystrely[zavodnik]++;
                cekani[zavodnik] += dobaVystrelu;
                if (vystrely[zavodnik] == pocetRan) cekani[zavodnik] += (pocetRan - zavodnik.pocetTref) * trestneKolo;
            }
            return 0;
        }
    }
}
