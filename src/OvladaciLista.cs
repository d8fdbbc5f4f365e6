/*
 * Control strip that gates the setup steps and drives the parent form's timer. Confirming the
 * Dráha dialog with OK enables Atributy, and confirming Atributy with OK enables Start. Start
 * hides both setup buttons and starts timer1, while Pauza stops it. Elapsed time and the finish
 * flag are pushed in through vlozCas and nastavitKonec and take effect only on the next paint, and
 * the speed slider value is read back through vratZrychleni. The time, speed, finish flag and both
 * dialogs are static, shared by every instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Bc_Simulace
{
    public partial class OvladaciLista : UserControl
    {
        static TimeSpan aktCas = new TimeSpan();
        static int hodnotaZrychleni = 0;

        static Trat trat;
        static Atributy atributy;
        private SeznamZavodniku seznamZavodniku = null;
        static bool cil = false;


        public OvladaciLista()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the static dialogs, so every instance uses these dialogs in its click handlers.
        /// </summary>
        public OvladaciLista(SeznamZavodniku seznamZavodniku , Trat draha)
        {
            this.seznamZavodniku = seznamZavodniku;
            atributy = new Atributy(seznamZavodniku);
            trat = draha;
        }
        private void buttonKonec_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Ukončit program?", "Konec", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                Application.Exit();
            }
        }
        private void buttonStart_Click(object sender, EventArgs e)
        {
            buttonTrat.Visible = false;
            buttonAtributy.Visible = false;
            buttonKonec.Enabled = false;
            buttonStart.Enabled = false;
            buttonPauza.Enabled = true;
            // Acts only when the direct parent is exactly Form1; a derived form or a nested
            // container leaves the timer untouched.
            if (this.Parent.GetType() == typeof(Form1))
            {
                ((Form1)this.Parent).timer1.Start();
            }
        }
        private void buttonPauza_Click(object sender, EventArgs e)
        {
            buttonPauza.Enabled = false;
            buttonStart.Enabled = true;
            buttonKonec.Enabled = true;
            if (this.Parent.GetType() == typeof(Form1))
            {
                ((Form1)this.Parent).timer1.Stop();
            }
        }
        private void buttonTrat_Click(object sender, EventArgs e)
        {
            trat.ShowDialog();
            if (trat.DialogResult == DialogResult.OK)
            {
                buttonAtributy.Enabled = true;
            }
        }
        private void buttonAtributy_Click(object sender, EventArgs e)
        {
            atributy.ShowDialog();
            if (atributy.DialogResult == DialogResult.OK)
            {
                buttonStart.Enabled = true;
            }
        }
        public void vlozCas(int cas)
        {
            aktCas = TimeSpan.FromMilliseconds(cas); 
        }
        private void OvladaciLista_Paint(object sender, PaintEventArgs e)
        {
            string casovyForm = "{0:D1}:{1:D2}:{2:D2}:{3:D1} ms", cas;
            // Hours exclude days, and the last field is tenths: 83,456 ms gives 0:01:23:4 ms.
            cas = string.Format(casovyForm, aktCas.Hours, aktCas.Minutes, aktCas.Seconds, aktCas.Milliseconds / 100);
            // Until the first paint the label shows the strip's own font; it gets its own font once.
            if (labelCas.Font == Font) labelCas.Font = new Font("Arial", 16);
            labelCas.Text = cas;
            // Once the finish flag is set, every later paint leaves only Konec enabled and stops
            // the timer.
            if (cil)
            {
                if (this.Parent.GetType() == typeof(Form1))
                {
                    buttonStart.Enabled = false;
                    buttonPauza.Enabled = false;
                    buttonKonec.Enabled = true;

                    ((Form1)this.Parent).timer1.Stop();
                }
            }
        }
        private void trackBarZrychleni_ValueChanged(object sender, EventArgs e)
        {
            hodnotaZrychleni = trackBarZrychleni.Value;
        }
        public void nastavitKonec()
        {
            cil = true;
        }
        public int  vratZrychleni()
        {
            return hodnotaZrychleni;
        }
}
}
