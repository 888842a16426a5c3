/*
 * Tool window that shows a preview image stretched to fill it, under a localized title;
 * CaricaImmagine swaps the image shown.
 */
using RaldeRo.Lingue;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace RaldeRo
{
    public class FrmAnteprima : Form
    {
        private System.ComponentModel.IContainer components;
        public PictureBox PicImmagine;

        public FrmAnteprima()
        {
            InitializeComponent();
            this.Text = Lingua.Anteprima;
        }

        public void CaricaImmagine(Image img)
        {
            this.PicImmagine.Image = img;
        }

        private void FrmAnteprima_FormClosing(object sender, FormClosingEventArgs e)
        {
            // State is reset only when the user or the program closes the form: it is hidden,
            // the image is dropped, and both the preview flag and the toolbar check are turned
            // off.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
            {
                this.Hide();
                this.PicImmagine.Image = null;
                Program.PR.Anteprima = false;
                Program.FrPrincipale.FrMultiSP.TolTopButAnteprima.Checked = false;
                // The close is cancelled in this case, so the form is not disposed this way and
                // the same instance can be shown again.
                e.Cancel = true;
            }
        }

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
            this.PicImmagine = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicImmagine)).BeginInit();
            this.SuspendLayout();
            // 
            // PicImmagine
            // 
            this.PicImmagine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PicImmagine.Location = new System.Drawing.Point(0, 0);
            this.PicImmagine.Name = "PicImmagine";
            this.PicImmagine.Size = new System.Drawing.Size(240, 180);
            this.PicImmagine.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicImmagine.TabIndex = 0;
            this.PicImmagine.TabStop = false;
            // 
            // FrmAnteprima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(240, 180);
            this.Controls.Add(this.PicImmagine);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "FrmAnteprima";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Anteprima";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAnteprima_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.PicImmagine)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
