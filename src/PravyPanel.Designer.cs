namespace Bc_Simulace
{
    partial class PravyPanel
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
        /// Nastaveni vzhledu panelu
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PravyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DoubleBuffered = true;
            this.Name = "PravyPanel";
            this.Size = new System.Drawing.Size(150, 530);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PravyPanel_Paint);
            this.ResumeLayout(false);
        }
    }
}
