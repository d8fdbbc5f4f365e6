namespace Bc_Simulace
{
    partial class Atributy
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cislo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.narodnost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmeno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prijmeni = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rychlost = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vydrz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.behDoKopce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.behZKopce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.forma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strelbaVleze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strelbaVeStoje = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonPotvrdit = new System.Windows.Forms.Button();
            this.buttonZavrit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cislo,
            this.narodnost,
            this.jmeno,
            this.prijmeni,
            this.rychlost,
            this.vydrz,
            this.behDoKopce,
            this.behZKopce,
            this.forma,
            this.strelbaVleze,
            this.strelbaVeStoje});
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1105, 446);
            this.dataGridView1.TabIndex = 1;
            // 
            // cislo
            // 
            this.cislo.HeaderText = "Číslo";
            this.cislo.Name = "cislo";
            // 
            // narodnost
            // 
            this.narodnost.HeaderText = "Národnost";
            this.narodnost.Name = "narodnost";
            // 
            // jmeno
            // 
            this.jmeno.HeaderText = "Jméno";
            this.jmeno.Name = "jmeno";
            // 
            // prijmeni
            // 
            this.prijmeni.HeaderText = "Příjmení";
            this.prijmeni.Name = "prijmeni";
            // 
            // rychlost
            // 
            this.rychlost.HeaderText = "Rychlost";
            this.rychlost.Name = "rychlost";
            // 
            // vydrz
            // 
            this.vydrz.HeaderText = "Výdrž";
            this.vydrz.Name = "vydrz";
            // 
            // behDoKopce
            // 
            this.behDoKopce.HeaderText = "Běh do kopce";
            this.behDoKopce.Name = "behDoKopce";
            // 
            // behZKopce
            // 
            this.behZKopce.HeaderText = "Běh z kopce";
            this.behZKopce.Name = "behZKopce";
            // 
            // forma
            // 
            this.forma.HeaderText = "Forma";
            this.forma.Name = "forma";
            // 
            // strelbaVleze
            // 
            this.strelbaVleze.HeaderText = "Střelba vleže";
            this.strelbaVleze.Name = "strelbaVleze";
            // 
            // strelbaVeStoje
            // 
            this.strelbaVeStoje.HeaderText = "Střelba ve stoje";
            this.strelbaVeStoje.Name = "strelbaVeStoje";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.buttonPotvrdit);
            this.panel1.Controls.Add(this.buttonZavrit);
            this.panel1.Location = new System.Drawing.Point(12, 464);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 50);
            this.panel1.TabIndex = 0;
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
            // Atributy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1129, 526);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "Atributy";
            this.Text = "Atributy";
            this.Load += new System.EventHandler(this.Atributy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cislo;
        private System.Windows.Forms.DataGridViewTextBoxColumn narodnost;
        private System.Windows.Forms.DataGridViewTextBoxColumn jmeno;
        private System.Windows.Forms.DataGridViewTextBoxColumn prijmeni;
        private System.Windows.Forms.DataGridViewTextBoxColumn rychlost;
        private System.Windows.Forms.DataGridViewTextBoxColumn vydrz;
        private System.Windows.Forms.DataGridViewTextBoxColumn behDoKopce;
        private System.Windows.Forms.DataGridViewTextBoxColumn behZKopce;
        private System.Windows.Forms.DataGridViewTextBoxColumn forma;
        private System.Windows.Forms.DataGridViewTextBoxColumn strelbaVleze;
        private System.Windows.Forms.DataGridViewTextBoxColumn strelbaVeStoje;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonPotvrdit;
        private System.Windows.Forms.Button buttonZavrit;
    }
}
