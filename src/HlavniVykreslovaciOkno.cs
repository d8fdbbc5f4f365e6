/*
 * Draws the race view as four horizontal rows, one per lap, each showing the same slope profile
 * with start and end ticks, plus a red mark at mid-width and every racer as a numbered tick placed
 * by distance. On each paint, profilDrahy draws the track first and vykresliZavodniky then draws
 * the racers over it. Both use the same geometry: rows at fifths of the height, and a drawable
 * span from 1% to 99% of the width split into equal segments. The slope array and racer list are
 * static, so every instance draws the state set through vlozSklon and the list-taking constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bc_Simulace
{
    public partial class HlavniVykreslovaciOkno : UserControl
    {
        private const int delkaTrate = 15000000;
        /// <summary>
        /// Lap length is a quarter of delkaTrate; the lap index and the position along a row in
        /// vykresliZavodniky both assume this ratio.
        /// </summary>
        private const int delkaKola = 3750000;
        /// <summary>
        /// Number of slope segments per lap; sklon must hold at least this many entries.
        /// </summary>
        private const int usekuTrate = 10;
        /// <summary>
        /// Vertical pixels per unit of slope; a positive value lowers Y, so the line climbs 40 px
        /// per unit.
        /// </summary>
        private const int pixelySklonu = 40;
        private static SeznamZavodniku seznamZavodniku;
        /// <summary>
        /// Per-segment slope of one lap, applied identically to all four rows; null makes both
        /// drawing methods treat the rows as flat.
        /// </summary>
        public static Int32[] sklon = null;

        public HlavniVykreslovaciOkno()
        {
            InitializeComponent();
        }
        public HlavniVykreslovaciOkno(SeznamZavodniku seznam)
        {
            seznamZavodniku = seznam;
        }
        /// <summary>
        /// Track first, racers second, so ticks and labels appear over the profile.
        /// </summary>
        private void HlavniVykreslovaciOkno_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Graphics g = e.Graphics;
            profilDrahy(g);
            vykresliZavodniky(g);
        }
        private void profilDrahy(Graphics g)
        {
            Pen tuzkaCerna = new Pen(Color.Black, 3);
            SolidBrush stetecCerny = new SolidBrush(Color.Black);
            Font pismo = new Font("Arial", 16);
            // Segment width: the drawable span runs from 1% to 99% of the width, so for Width 1000
            // it is 10 to 990 and each of the 10 segments is 98 px.
            double usek = ((((double)this.Width) / 100 * 99) - (double)(this.Width) / 100) / usekuTrate;
            g.DrawString("Start", pismo, stetecCerny, (this.Width / 100) - 10, this.Height / 5 - 70);
            if (sklon != null)
            {
                // Each end point is offset from the previous one by its slope, so a row's height
                // is the running sum of slopes; with sklon starting 1, 1, 0 the third point is 80
                // px above the base.
                Point bod1 = new Point(Width / 100, Height / 5);
                Point bod2 = bod1;
                double x = (double)this.Width / 100;

                for (int i = 0; i < usekuTrate; i++)
                {
                    x += usek;
                    bod2.X = (int)x;
                    bod2.Y = bod2.Y + sklon[i] * pixelySklonu * -1;
                    g.DrawLine(tuzkaCerna, bod1, bod2);
                    bod1 = bod2;
                }
            }
            else
            {
                g.DrawLine(tuzkaCerna, this.Width /100, this.Height / 5, (int)(((double)this.Width) / 100 * 99), this.Height / 5);
            }
                 
            // Start and end ticks span 15 px above to 20 px below the row base, even when the
            // sloped profile ends at another height.
            g.DrawLine(tuzkaCerna, this.Width / 100, this.Height / 5 - 15, this.Width / 100, this.Height / 5 + 20);
            g.DrawLine(tuzkaCerna, (int)(((double)this.Width) / 100 * 99), this.Height / 5 - 15, (int)(((double)this.Width) / 100 * 99), this.Height / 5 + 20);            
            // Rows two to four repeat the first at 2/5, 3/5 and 4/5 of the height, computed in
            // double and then truncated exactly as vykresliZavodniky computes them.
            g.DrawString("2.kolo", pismo, stetecCerny, (this.Width / 100) - 10, (int)(this.Height / 5d * 2d - 70));
            if (sklon != null)
            {
                Point bod1 = new Point(Width / 100, (int)(Height / 5d  * 2d));
                Point bod2 = bod1;
                double x = (double)this.Width / 100;

                for (int i = 0; i < usekuTrate; i++)
                {
                    x += usek;
                    bod2.X = (int)x;
                    bod2.Y = bod2.Y + sklon[i] * pixelySklonu * -1;
                    g.DrawLine(tuzkaCerna, bod1, bod2);
                    bod1 = bod2;
                }
            }
            else
            {
                g.DrawLine(tuzkaCerna, this.Width / 100, (int)(Height / 5d * 2d), (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 2d));
            }
            
            g.DrawLine(tuzkaCerna, this.Width / 100, (int)(Height / 5d * 2d - 15), this.Width / 100, (int)(Height / 5d * 2d) + 20);
            g.DrawLine(tuzkaCerna, (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 2d - 15), (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 2d) + 20);

            g.DrawString("3.kolo", pismo, stetecCerny, (this.Width / 100) - 10, (int)(this.Height / 5d * 3d - 70));
            if (sklon != null)
            {
                Point bod1 = new Point(Width / 100, (int)(Height / 5d * 3d));
                Point bod2 = bod1;
                double x = (double)this.Width / 100;

                for (int i = 0; i < usekuTrate; i++)
                {
                    x += usek;
                    bod2.X = (int)x;
                    bod2.Y = bod2.Y + sklon[i] * pixelySklonu * -1;
                    g.DrawLine(tuzkaCerna, bod1, bod2);
                    bod1 = bod2;
                }
            }
            else
            {
                g.DrawLine(tuzkaCerna, this.Width / 100, (int)(Height / 5d * 3d), (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 3d));
            }
            
            g.DrawLine(tuzkaCerna, this.Width / 100, (int)(Height / 5d * 3d - 15), this.Width / 100, (int)(Height / 5d * 3d) + 20);
            g.DrawLine(tuzkaCerna, (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 3d - 15), (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 3d) + 20);

            g.DrawString("4.kolo", pismo, stetecCerny, (this.Width / 100) - 10, (int)(this.Height / 5d * 4d - 70));
            if (sklon != null)
            {
                Point bod1 = new Point(Width / 100, (int)(Height / 5d * 4d));
                Point bod2 = bod1;
                double x = (double)this.Width / 100;

                for (int i = 0; i < usekuTrate; i++)
                {
                    x += usek;
                    bod2.X = (int)x;
                    bod2.Y = bod2.Y + sklon[i] * pixelySklonu * -1;
                    g.DrawLine(tuzkaCerna, bod1, bod2);
                    bod1 = bod2;
                }
            }
            else
            {
                g.DrawLine(tuzkaCerna, this.Width / 100, (int)(Height / 5d * 4d), (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 4d));
            }
            g.DrawLine(tuzkaCerna, this.Width / 100, (int)(Height / 5d * 4d - 15), this.Width / 100, (int)(Height / 5d * 4d) + 20);
            g.DrawLine(tuzkaCerna, (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 4d - 15), (int)(((double)this.Width) / 100 * 99), (int)(Height / 5d * 4d) + 20);

            g.DrawString("Cíl", pismo, stetecCerny, (int)(((double)this.Width) / 100 * 97), (Height / 5) * 4 + 50);

            // The black objects are released before the variables take red ones for the mid-width
            // mark, so each object is disposed once.
            stetecCerny.Dispose();
            tuzkaCerna.Dispose();
            stetecCerny = new SolidBrush(Color.Red);
            tuzkaCerna = new Pen(Color.Red, 3);

            g.DrawString("Střelnice", pismo, stetecCerny, (Width / 2) - 45, 3);
            // Red line at half the width from y 30 to the bottom, crossing all four rows.
            g.DrawLine(tuzkaCerna, Width / 2, 30, Width / 2, Height);            
            pismo.Dispose();
            stetecCerny.Dispose();
            tuzkaCerna.Dispose();
        }
        /// <summary>
        /// Draws each racer as a tick on its lap row at the point matching its distance, raised by
        /// the same slope profile as profilDrahy, with its number as a label; it reads the static
        /// list, which must be set before painting.
        /// </summary>
        public void vykresliZavodniky(Graphics g)
        {
            Font pismo = new Font("Arial", 8);
            SolidBrush stetecCerny = new SolidBrush(Color.Black);
            Pen tuzkaCerna = new Pen(Color.Black, 1);
            int n = 0,i;

            int delka = (int)(((double)this.Width) / 100 * 99 - (double)(this.Width) / 100);
            int startX = this.Width / 100;
            int X;
            int kolo;
            double y,x,vzdalenostVKole;
            int idxUseku, delkaUseku, sklonUseku;
            double castUseku;

            foreach (Zavodnik c in seznamZavodniku.seznamZavodniku)
            {
                // Lap index 0..3; a finished racer at exactly delkaTrate stays at the end of the
                // fourth row.
                kolo = Math.Min(3, (int)(c.vzdalenost / (double)delkaTrate * 4));
                // With Width 1000 the span is 980 from startX 10; vzdalenost 5,000,000 gives kolo
                // 1 and 1,250,000 into the lap, so x is a third of 980 plus 10, about 336.7.
                x = (double)(c.vzdalenost - ((double)kolo * delkaKola)) / (double)delkaKola * delka + startX;
                // Moves the label left so one- and two-digit numbers sit roughly centred on the
                // tick.
                X = (int)((c.cislo < 10) ? x - 4 :  x -8);

                y = Height / 5;
                switch (kolo)
                {
                    case 1:
                        y = (int)((double)Height / 5 * 2); 
                        break;
                    case 2:
                        y = (int)((double)Height / 5 * 3);
                        break;
                    case 3:
                        y = (int)((double)Height / 5 * 4);
                        break;
                }
                vzdalenostVKole = c.vzdalenost - ((double)kolo * delkaKola);
                // Segment index 0..9 within the lap; for 1,250,000 it is 3, and the lap's end stays
                // in segment 9.
                idxUseku = Math.Min(usekuTrate - 1, (int)(vzdalenostVKole / delkaKola * usekuTrate));
                sklonUseku = 0;
                // Full segments already passed add their whole rise to the height; without sklon
                // the row is flat, as profilDrahy draws it.
                for (i = 0; i < idxUseku && sklon != null; i++)
                {
                    sklonUseku = sklonUseku + sklon[i];
                }
                y = y + pixelySklonu * sklonUseku * -1;
                // Continuing the example at Height 500, the row base is 200, a segment is 375,000
                // long and castUseku is 1/3; if sklon starts 1, 1, 0, 1, the passed segments lift
                // the tick 80 px and segment 3 adds (int)(-13.3) = -13 px, giving y 107.
                delkaUseku = delkaKola / usekuTrate;
                castUseku = (vzdalenostVKole - ((double)idxUseku * delkaUseku)) / (double)delkaUseku;
                sklonUseku = (sklon == null) ? 0 : (int)(sklon[idxUseku] * pixelySklonu * castUseku * -1);
                y = y + sklonUseku;
                
                
                // Six label placements cycle by list position, alternating above and below the row
                // and moving further out every two racers, with the tick lengthened toward its
                // label so neighbouring numbers overlap less.
                switch (n % 6)
                {
                    case 0:
                        g.DrawString(c.cislo.ToString(), pismo, stetecCerny, X, (int)y - 30);
                        g.DrawLine(tuzkaCerna, (int)x, (int)y - 10, (int)x, (int)y + 12);
                        break;
                    case 1:
                        g.DrawString(c.cislo.ToString(), pismo, stetecCerny, X, (int)y + 15);
                        g.DrawLine(tuzkaCerna, (int)x, (int)y -  10, (int)x, (int)y + 12);
                        break;
                    case 2:
                        g.DrawString(c.cislo.ToString(), pismo, stetecCerny, X, (int)y - 50);
                        g.DrawLine(tuzkaCerna, (int)x, (int)y - 30, (int)x, (int)y + 12);
                        break;
                    case 3:
                        g.DrawString(c.cislo.ToString(), pismo, stetecCerny, X, (int)y + 35);
                        g.DrawLine(tuzkaCerna, (int)x, (int)y - 10, (int)x, (int)y + 30);
                        break;
                    case 4:
                        g.DrawString(c.cislo.ToString(), pismo, stetecCerny, X, (int)y - 70);
                        g.DrawLine(tuzkaCerna, (int)x, (int)y - 50, (int)x, (int)y + 12);
                        break;
                    case 5:
                        g.DrawString(c.cislo.ToString(), pismo, stetecCerny, X, (int)y + 55);
                        g.DrawLine(tuzkaCerna, (int)x, (int)y - 10, (int)x, (int)y + 50);
                        break;
                }
                n++;
            }
            pismo.Dispose();
            stetecCerny.Dispose();
            tuzkaCerna.Dispose();
        }
        /// <summary>
        /// Copies only the first usekuTrate entries into a new array sized like the input; any
        /// extra entries stay zero and are never read. Array.Copy throws if the input is shorter.
        /// Nothing is invalidated, so the new profile shows on the next paint.
        /// </summary>
        public void vlozSklon(int[] pole)
        {
            sklon = new int[pole.Length];
            Array.Copy(pole, sklon, usekuTrate);
        }
    }
}
