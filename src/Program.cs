using System;
using System.Windows.Forms;

namespace Bc_Simulace
{
    /// <summary>
    /// Trida, ktera pusti aplikaci.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Hlavni vstupni bod pro aplikaci
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must run before the first window is created.
            // SetCompatibleTextRenderingDefault throws otherwise.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
