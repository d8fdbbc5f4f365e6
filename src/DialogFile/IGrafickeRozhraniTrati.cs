/*
 * Contract for a shape in the Trat window: drawing, getting and setting its colour, its centre,
 * hit testing, and its grid row and column.
 */
using System.Drawing;

namespace Bc_Simulace.DialogFile
{
    /// <summary>
    /// Rozhrani obrazce v okne Trat.
    /// </summary>
    public interface IGrafickeRozhraniTrati
    {
        void kresli(Graphics g);
        Color vratBarvu();
        void vlozBarvu(Color barva);
        Point bodVStreduCtverce();
        bool obsahuje(Point bod);
        int dejRadek();
        int dejSloupec();
    }
}
