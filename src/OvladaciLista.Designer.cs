namespace Bc_Simulace
{
    partial class OvladaciLista
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonKonec = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonPauza = new System.Windows.Forms.Button();
            this.buttonAtributy = new System.Windows.Forms.Button();
            this.buttonTrat = new System.Windows.Forms.Button();
            this.labelCas = new System.Windows.Forms.Label();
            this.trackBarZrychleni = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZrychleni)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonKonec
            // 
            this.buttonKonec.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonKonec.Location = new System.Drawing.Point(606, 12);
            this.buttonKonec.Name = "buttonKonec";
            this.buttonKonec.Size = new System.Drawing.Size(75, 23);
            this.buttonKonec.TabIndex = 0;
            this.buttonKonec.Text = "Konec";
            this.buttonKonec.UseVisualStyleBackColor = true;
            this.buttonKonec.Click += new System.EventHandler(this.buttonKonec_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.Enabled = false;
            this.buttonStart.Location = new System.Drawing.Point(444, 12);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(75, 23);
            this.buttonStart.TabIndex = 1;
            this.buttonStart.Text = "Start";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonPauza
            // 
            this.buttonPauza.Enabled = false;
            this.buttonPauza.Location = new System.Drawing.Point(525, 12);
            this.buttonPauza.Name = "buttonPauza";
            this.buttonPauza.Size = new System.Drawing.Size(75, 23);
            this.buttonPauza.TabIndex = 2;
            this.buttonPauza.Text = "Pauza";
            this.buttonPauza.UseVisualStyleBackColor = true;
            this.buttonPauza.Click += new System.EventHandler(this.buttonPauza_Click);
            // 
            // buttonAtributy
            // 
            this.buttonAtributy.Enabled = false;
            this.buttonAtributy.Location = new System.Drawing.Point(363, 12);
            this.buttonAtributy.Name = "buttonAtributy";
            this.buttonAtributy.Size = new System.Drawing.Size(75, 23);
            this.buttonAtributy.TabIndex = 3;
            this.buttonAtributy.Text = "Atributy";
            this.buttonAtributy.UseVisualStyleBackColor = true;
            this.buttonAtributy.Click += new System.EventHandler(this.buttonAtributy_Click);
            // 
            // buttonTrat
            // 
            this.buttonTrat.Location = new System.Drawing.Point(282, 12);
            this.buttonTrat.Name = "buttonTrat";
            this.buttonTrat.Size = new System.Drawing.Size(75, 23);
            this.buttonTrat.TabIndex = 4;
            this.buttonTrat.Text = "Dráha";
            this.buttonTrat.UseVisualStyleBackColor = true;
            this.buttonTrat.Click += new System.EventHandler(this.buttonTrat_Click);
            // 
            // labelCas
            // 
            this.labelCas.AutoSize = true;
            this.labelCas.Location = new System.Drawing.Point(12, 12);
            this.labelCas.Name = "labelCas";
            this.labelCas.Size = new System.Drawing.Size(43, 13);
            this.labelCas.TabIndex = 5;
            this.labelCas.Text = "0:00:00";
            // 
            // trackBarZrychleni
            // 
            this.trackBarZrychleni.BackColor = System.Drawing.SystemColors.Control;
            this.trackBarZrychleni.LargeChange = 10;
            this.trackBarZrychleni.Location = new System.Drawing.Point(884, 0);
            this.trackBarZrychleni.Maximum = 50;
            this.trackBarZrychleni.Name = "trackBarZrychleni";
            this.trackBarZrychleni.Size = new System.Drawing.Size(444, 45);
            this.trackBarZrychleni.SmallChange = 5;
            this.trackBarZrychleni.TabIndex = 5;
            this.trackBarZrychleni.TickFrequency = 10;
            this.trackBarZrychleni.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarZrychleni.ValueChanged += new System.EventHandler(this.trackBarZrychleni_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(774, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Rychlost(1 - 50x krát):";
            // 
            // OvladaciLista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.trackBarZrychleni);
            this.Controls.Add(this.labelCas);
            this.Controls.Add(this.buttonTrat);
            this.Controls.Add(this.buttonAtributy);
            this.Controls.Add(this.buttonPauza);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonKonec);
            this.Name = "OvladaciLista";
            this.Size = new System.Drawing.Size(1595, 51);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OvladaciLista_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZrychleni)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonKonec;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonPauza;
        private System.Windows.Forms.Button buttonAtributy;
        private System.Windows.Forms.Button buttonTrat;
        private System.Windows.Forms.Label labelCas;
        private System.Windows.Forms.TrackBar trackBarZrychleni;
        private System.Windows.Forms.Label label1;
    }
}
