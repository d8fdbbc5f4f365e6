namespace Bc_Simulace
{
    partial class Trat
    {
        /// <summary>
        /// Kontejner komponent
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Uvolneni pouzitych prostredku.
        /// </summary>
        /// <param name="disposing">true, pokud se maji uvolnit spravovane prostredky</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Nastaveni vzhledu formulare
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trat));
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonSmazOznaceni = new System.Windows.Forms.Button();
            this.buttonPotvrdit = new System.Windows.Forms.Button();
            this.buttonZavrit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonSmazOznaceni);
            this.panel1.Controls.Add(this.buttonPotvrdit);
            this.panel1.Controls.Add(this.buttonZavrit);
            this.panel1.Location = new System.Drawing.Point(12, 464);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 50);
            this.panel1.TabIndex = 0;
            // 
            // buttonSmazOznaceni
            // 
            this.buttonSmazOznaceni.Location = new System.Drawing.Point(68, 17);
            this.buttonSmazOznaceni.Name = "buttonSmazOznaceni";
            this.buttonSmazOznaceni.Size = new System.Drawing.Size(93, 23);
            this.buttonSmazOznaceni.TabIndex = 2;
            this.buttonSmazOznaceni.Text = "Smaž označení";
            this.buttonSmazOznaceni.UseVisualStyleBackColor = true;
            this.buttonSmazOznaceni.Click += new System.EventHandler(this.buttonSmazOznaceni_Click);
            // 
            // buttonPotvrdit
            // 
            this.buttonPotvrdit.Location = new System.Drawing.Point(467, 16);
            this.buttonPotvrdit.Name = "buttonPotvrdit";
            this.buttonPotvrdit.Size = new System.Drawing.Size(75, 23);
            this.buttonPotvrdit.TabIndex = 1;
            this.buttonPotvrdit.Text = "Potvrdit";
            this.buttonPotvrdit.UseVisualStyleBackColor = true;
            this.buttonPotvrdit.Click += new System.EventHandler(this.buttonPotvrdit_Click);
            // 
            // buttonZavrit
            // 
            this.buttonZavrit.Location = new System.Drawing.Point(548, 17);
            this.buttonZavrit.Name = "buttonZavrit";
            this.buttonZavrit.Size = new System.Drawing.Size(75, 23);
            this.buttonZavrit.TabIndex = 0;
            this.buttonZavrit.Text = "Zavřít";
            this.buttonZavrit.UseVisualStyleBackColor = true;
            this.buttonZavrit.Click += new System.EventHandler(this.buttonZavrit_Click);
            // 
            // Trat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 526);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Trat";
            this.Text = "Trat";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Trat_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Trat_MouseDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonZavrit;
        private System.Windows.Forms.Button buttonPotvrdit;
        private System.Windows.Forms.Button buttonSmazOznaceni;
    }
}
