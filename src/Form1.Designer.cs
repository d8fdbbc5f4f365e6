namespace Bc_Simulace
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.hlavniVykreslovaciOkno1 = new Bc_Simulace.HlavniVykreslovaciOkno();
            this.pravyPanel1 = new Bc_Simulace.PravyPanel();
            this.informativniPanel1 = new Bc_Simulace.InformativniPanel();
            this.ovladaciLista1 = new Bc_Simulace.OvladaciLista();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // hlavniVykreslovaciOkno1
            // 
            this.hlavniVykreslovaciOkno1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hlavniVykreslovaciOkno1.Name = "hlavniVykreslovaciOkno1";
            this.hlavniVykreslovaciOkno1.TabIndex = 0;
            // 
            // pravyPanel1
            // 
            this.pravyPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pravyPanel1.Name = "pravyPanel1";
            this.pravyPanel1.Size = new System.Drawing.Size(260, 719);
            this.pravyPanel1.TabIndex = 1;
            // 
            // informativniPanel1
            // 
            this.informativniPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.informativniPanel1.Name = "informativniPanel1";
            this.informativniPanel1.Size = new System.Drawing.Size(1226, 90);
            this.informativniPanel1.TabIndex = 2;
            // 
            // ovladaciLista1
            // 
            this.ovladaciLista1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ovladaciLista1.Name = "ovladaciLista1";
            this.ovladaciLista1.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1595, 860);
            this.Controls.Add(this.hlavniVykreslovaciOkno1);
            this.Controls.Add(this.pravyPanel1);
            this.Controls.Add(this.informativniPanel1);
            this.Controls.Add(this.ovladaciLista1);
            this.Name = "Form1";
            this.Text = "Simulace biatlonu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Timer timer1;
        private HlavniVykreslovaciOkno hlavniVykreslovaciOkno1;
        private PravyPanel pravyPanel1;
        private InformativniPanel informativniPanel1;
        private OvladaciLista ovladaciLista1;
    }
}
