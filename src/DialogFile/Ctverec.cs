/*
 * Models one 20-pixel square of the track profile grid, anchored at its top-left corner. It fills
 * itself in its current colour, which can be read and replaced, reports its centre and whether a
 * point lies inside it, and keeps the column and row it was built with.
 */
using System.Drawing;

namespace Bc_Simulace.DialogFile
{
    /// <summary>
    /// Ctverec profilu trati; bod je jeho levy horni roh.
    /// </summary>
    public class Ctverec : IGrafickeRozhraniTrati
    {
        private const int velikost = 20;
        private Point bod;
        private int sloupec;
        private int radek;
        private Color barva;

        public Ctverec(Point bod, int sloupec, int radek, Color barva)
        {
            this.bod = bod;
            this.sloupec = sloupec;
            this.radek = radek;
            this.barva = barva;
        }
        public void kresli(Graphics g)
        {
            // A new brush is made on each draw and disposed when the fill ends.
            using (SolidBrush stetec = new SolidBrush(barva))
                g.FillRectangle(stetec, bod.X, bod.Y, velikost, velikost);
        }
        public Color vratBarvu()
        {
            return barva;
        }
        public void vlozBarvu(Color barva)
        {
            this.barva = barva;
        }
        public Point bodVStreduCtverce()
        {
            // For a corner at (40, 60) this returns (50, 70).
            return new Point(bod.X + velikost / 2, bod.Y + velikost / 2);
        }
        public bool obsahuje(Point bod)
        {
            // Rectangle.Contains counts the left and top edges but not the right and bottom ones,
            // so x from 40 to 59 hits a square at x 40.
            return new Rectangle(this.bod, new Size(velikost, velikost)).Contains(bod);
        }
        public int dejRadek()
        {
            return radek;
        }
        public int dejSloupec()
        {
            return sloupec;
        }
    }
}
