namespace Bc_Simulace
{
    /// <summary>
    /// Zavodnik se svymi atributy a stavem v zavode.
    /// </summary>
    public class Zavodnik
    {
        public int cislo;
        public string narodnost;
        public string jmeno;
        public string prijmeni;
        public int rychlost;
        public int vydrz;
        public int behDoKopce;
        public int behZKopce;
        public int forma;
        public int strelbaVleze;
        public int strelbaVeStoje;
        //ujeta vzdalenost v milimetrech z 15 000 000
        public int vzdalenost;
        //odstup od vedouciho zavodnika
        public double odstup;
        //cas v cili v milisekundach
        public int cas;
        //pocet absolvovanych strelnic
        public int strelnice;
        //pocet zasahu na aktualni strelnici
        public int pocetTref;
        //novy zavodnik bezi, na strelnici stoji
        public bool bezici = true;
        public bool mimo;
    }
}
