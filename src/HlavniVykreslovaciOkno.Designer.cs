namespace Bc_Simulace
{
    partial class HlavniVykreslovaciOkno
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
            this.SuspendLayout();
            // 
            // HlavniVykreslovaciOkno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "HlavniVykreslovaciOkno";
            this.Size = new System.Drawing.Size(111, 98);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HlavniVykreslovaciOkno_Paint);
            this.ResumeLayout(false);
        }
    }
}
