namespace RaldeRo
{
    partial class FrmAttesa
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAttesa));
            this.LabTitolo = new System.Windows.Forms.Label();
            this.LabElaborazione = new System.Windows.Forms.Label();
            this.LabTxElab = new System.Windows.Forms.Label();
            this.LabInterrompi = new System.Windows.Forms.Label();
            this.PicLogoDx = new System.Windows.Forms.PictureBox();
            this.PicLogoSx = new System.Windows.Forms.PictureBox();
            this.PanProgresBar = new System.Windows.Forms.Panel();
            this.PicProgresBar2 = new System.Windows.Forms.PictureBox();
            this.PicProgresBar1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogoDx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogoSx)).BeginInit();
            this.PanProgresBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicProgresBar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicProgresBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // LabTitolo
            // 
            this.LabTitolo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.LabTitolo.AutoSize = true;
            this.LabTitolo.BackColor = System.Drawing.Color.Transparent;
            this.LabTitolo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.LabTitolo.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.LabTitolo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabTitolo.Location = new System.Drawing.Point(240, 5);
            this.LabTitolo.Name = "LabTitolo";
            this.LabTitolo.Size = new System.Drawing.Size(288, 18);
            this.LabTitolo.TabIndex = 17;
            this.LabTitolo.Text = "attendere programma  In elaborazione ...";
            this.LabTitolo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LabTitolo.Visible = false;
            // 
            // LabElaborazione
            // 
            this.LabElaborazione.AutoSize = true;
            this.LabElaborazione.BackColor = System.Drawing.Color.Transparent;
            this.LabElaborazione.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.LabElaborazione.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.LabElaborazione.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabElaborazione.Location = new System.Drawing.Point(45, 6);
            this.LabElaborazione.Name = "LabElaborazione";
            this.LabElaborazione.Size = new System.Drawing.Size(114, 17);
            this.LabElaborazione.TabIndex = 18;
            this.LabElaborazione.Text = "In elaborazione :";
            this.LabElaborazione.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.LabElaborazione.Visible = false;
            // 
            // LabTxElab
            // 
            this.LabTxElab.AutoEllipsis = true;
            this.LabTxElab.BackColor = System.Drawing.Color.Transparent;
            this.LabTxElab.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.LabTxElab.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.LabTxElab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabTxElab.Location = new System.Drawing.Point(165, 6);
            this.LabTxElab.Name = "LabTxElab";
            this.LabTxElab.Size = new System.Drawing.Size(28, 18);
            this.LabTxElab.TabIndex = 19;
            this.LabTxElab.Text = "file";
            this.LabTxElab.Visible = false;
            // 
            // LabInterrompi
            // 
            this.LabInterrompi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabInterrompi.AutoSize = true;
            this.LabInterrompi.BackColor = System.Drawing.Color.Transparent;
            this.LabInterrompi.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.LabInterrompi.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.LabInterrompi.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LabInterrompi.Location = new System.Drawing.Point(760, 9);
            this.LabInterrompi.Name = "LabInterrompi";
            this.LabInterrompi.Size = new System.Drawing.Size(64, 16);
            this.LabInterrompi.TabIndex = 20;
            this.LabInterrompi.Text = "Interrompi";
            this.LabInterrompi.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // PicLogoDx
            // 
            this.PicLogoDx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicLogoDx.BackColor = System.Drawing.SystemColors.Window;
            this.PicLogoDx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicLogoDx.Enabled = false;
            this.PicLogoDx.Image = ((System.Drawing.Image)(resources.GetObject("PicLogoDx.Image")));
            this.PicLogoDx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PicLogoDx.Location = new System.Drawing.Point(830, 1);
            this.PicLogoDx.Name = "PicLogoDx";
            this.PicLogoDx.Size = new System.Drawing.Size(29, 29);
            this.PicLogoDx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicLogoDx.TabIndex = 17;
            this.PicLogoDx.TabStop = false;
            // 
            // PicLogoSx
            // 
            this.PicLogoSx.BackColor = System.Drawing.SystemColors.Window;
            this.PicLogoSx.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicLogoSx.Enabled = false;
            this.PicLogoSx.Image = ((System.Drawing.Image)(resources.GetObject("PicLogoSx.Image")));
            this.PicLogoSx.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PicLogoSx.Location = new System.Drawing.Point(1, 1);
            this.PicLogoSx.Name = "PicLogoSx";
            this.PicLogoSx.Size = new System.Drawing.Size(29, 29);
            this.PicLogoSx.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicLogoSx.TabIndex = 15;
            this.PicLogoSx.TabStop = false;
            // 
            // PanProgresBar
            // 
            this.PanProgresBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.PanProgresBar.BackColor = System.Drawing.Color.White;
            this.PanProgresBar.Controls.Add(this.PicProgresBar2);
            this.PanProgresBar.Controls.Add(this.PicProgresBar1);
            this.PanProgresBar.Location = new System.Drawing.Point(1, 26);
            this.PanProgresBar.Name = "PanProgresBar";
            this.PanProgresBar.Size = new System.Drawing.Size(860, 4);
            this.PanProgresBar.TabIndex = 21;
            // 
            // PicProgresBar2
            // 
            this.PicProgresBar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.PicProgresBar2.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.PicProgresBar2.Location = new System.Drawing.Point(346, 0);
            this.PicProgresBar2.Name = "PicProgresBar2";
            this.PicProgresBar2.Size = new System.Drawing.Size(168, 5);
            this.PicProgresBar2.TabIndex = 1;
            this.PicProgresBar2.TabStop = false;
            // 
            // PicProgresBar1
            // 
            this.PicProgresBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.PicProgresBar1.BackColor = System.Drawing.Color.RoyalBlue;
            this.PicProgresBar1.Location = new System.Drawing.Point(1, 0);
            this.PicProgresBar1.Name = "PicProgresBar1";
            this.PicProgresBar1.Size = new System.Drawing.Size(168, 5);
            this.PicProgresBar1.TabIndex = 0;
            this.PicProgresBar1.TabStop = false;
            // 
            // FrmAttesa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(861, 31);
            this.ControlBox = false;
            this.Controls.Add(this.PanProgresBar);
            this.Controls.Add(this.LabTitolo);
            this.Controls.Add(this.LabInterrompi);
            this.Controls.Add(this.LabTxElab);
            this.Controls.Add(this.LabElaborazione);
            this.Controls.Add(this.PicLogoDx);
            this.Controls.Add(this.PicLogoSx);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "FrmAttesa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.FrmAttesa_Activated);
            this.Load += new System.EventHandler(this.FrmAttesa_Load);
            this.VisibleChanged += new System.EventHandler(this.FrmAttesa_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PicLogoDx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogoSx)).EndInit();
            this.PanProgresBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicProgresBar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicProgresBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.PictureBox PicLogoSx;
        internal System.Windows.Forms.PictureBox PicLogoDx;
        public System.Windows.Forms.Label LabTitolo;
        public System.Windows.Forms.Label LabElaborazione;
        public System.Windows.Forms.Label LabTxElab;
        public System.Windows.Forms.Label LabInterrompi;
        private System.Windows.Forms.Panel PanProgresBar;
        private System.Windows.Forms.PictureBox PicProgresBar1;
        private System.Windows.Forms.PictureBox PicProgresBar2;
    }
}
