namespace Bc_Simulace
{
    partial class InformativniPanel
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
            // InformativniPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DoubleBuffered = true;
            this.Name = "InformativniPanel";
            this.Size = new System.Drawing.Size(1226, 90);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.InformativniPanel_Paint);
            this.ResumeLayout(false);
        }
    }
}
