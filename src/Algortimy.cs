namespace Bc_Simulace
{
    /// <summary>
    /// Simulace zavodu na trati, jejiz sklony preda okno Trat.
    /// </summary>
    public class Algortimy
    {
        //sklony deseti useku jednoho kola
        public int[] sklon = null;

        /// <summary>
        /// Ulozi sklony useku trati pro zavod
        /// </summary>
        /// <param name="pole">Deset sklonu useku</param>
        public void vlozSklon(int[] pole)
        {
            sklon = (int[])pole.Clone();
        }
    }
}
