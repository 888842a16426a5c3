using System.Drawing;
using System.Windows.Forms;

namespace RaldeRo
{
    partial class FrmAvviso
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAvviso));
            ContextMenuStrip1 = new ContextMenuStrip(components);
            TolMenNonRipetere = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            TolMenAutoDimensiona = new ToolStripMenuItem();
            TolMenSchermoSE = new ToolStripMenuItem();
            TolMenRidotto = new ToolStripMenuItem();
            TolMenOrigineDx = new ToolStripMenuItem();
            TolMenCentro = new ToolStripMenuItem();
            LabInfo3D = new Label();
            LabInfo2D = new Label();
            LabTitolo = new Label();
            LabTitoloHide = new Label();
            LabInfo3DHide = new Label();
            LabInfo2DHide = new Label();
            PicLogo = new PictureBox();
            LabTitoloRHide = new Label();
            LabInfoRHide = new Label();
            LabInfoR = new Label();
            LabTitoloR = new Label();
            ContextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PicLogo).BeginInit();
            SuspendLayout();
            // 
            // ContextMenuStrip1
            // 
            ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { TolMenNonRipetere, toolStripSeparator1, TolMenAutoDimensiona, TolMenSchermoSE, TolMenRidotto, TolMenOrigineDx, TolMenCentro });
            ContextMenuStrip1.Name = "contextMenuStrip1";
            ContextMenuStrip1.Size = new Size(166, 142);
            ContextMenuStrip1.Closing += ContextMenuStrip_Closing;
            ContextMenuStrip1.Opening += ContextMenuStrip_Opening;
            // 
            // TolMenNonRipetere
            // 
            TolMenNonRipetere.Name = "TolMenNonRipetere";
            TolMenNonRipetere.Size = new Size(165, 22);
            TolMenNonRipetere.Text = "Non ripetere";
            TolMenNonRipetere.Click += TolMenNonRipetere_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(162, 6);
            // 
            // TolMenAutoDimensiona
            // 
            TolMenAutoDimensiona.Name = "TolMenAutoDimensiona";
            TolMenAutoDimensiona.Size = new Size(165, 22);
            TolMenAutoDimensiona.Text = "Auto dimensiona";
            TolMenAutoDimensiona.Click += TolMenAutoDimensiona_Click;
            // 
            // TolMenSchermoSE
            // 
            TolMenSchermoSE.Name = "TolMenSchermoSE";
            TolMenSchermoSE.Size = new Size(165, 22);
            TolMenSchermoSE.Text = "Schermo SE";
            TolMenSchermoSE.Click += TolMenSchermoSE_Click;
            // 
            // TolMenRidotto
            // 
            TolMenRidotto.Name = "TolMenRidotto";
            TolMenRidotto.Size = new Size(165, 22);
            TolMenRidotto.Text = "Ridotto";
            TolMenRidotto.Click += TolMenRidotto_Click;
            // 
            // TolMenOrigineDx
            // 
            TolMenOrigineDx.Name = "TolMenOrigineDx";
            TolMenOrigineDx.Size = new Size(165, 22);
            TolMenOrigineDx.Text = "Origine a destra";
            TolMenOrigineDx.Click += TolMenOrigineDx_Click;
            // 
            // TolMenCentro
            // 
            TolMenCentro.Name = "TolMenCentro";
            TolMenCentro.Size = new Size(165, 22);
            TolMenCentro.Text = "Centro";
            TolMenCentro.Click += TolMenCentro_Click;
            // 
            // LabInfo3D
            // 
            LabInfo3D.AutoSize = true;
            LabInfo3D.BackColor = Color.Transparent;
            LabInfo3D.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabInfo3D.ForeColor = Color.FromArgb(64, 64, 64);
            LabInfo3D.Location = new Point(200, 15);
            LabInfo3D.Name = "LabInfo3D";
            LabInfo3D.Size = new Size(66, 15);
            LabInfo3D.TabIndex = 13;
            LabInfo3D.Text = "3D Control";
            LabInfo3D.TextAlign = ContentAlignment.MiddleLeft;
            LabInfo3D.TextChanged += LabInfo3D_TextChanged;
            LabInfo3D.MouseDown += FrmAvviso_Lab_MouseDown;
            LabInfo3D.MouseMove += FrmAvviso_Lab_MouseMove;
            LabInfo3D.MouseUp += FrmAvviso_Lab_MouseUp;
            // 
            // LabInfo2D
            // 
            LabInfo2D.AutoSize = true;
            LabInfo2D.BackColor = Color.Transparent;
            LabInfo2D.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabInfo2D.ForeColor = Color.FromArgb(64, 64, 64);
            LabInfo2D.Location = new Point(200, 0);
            LabInfo2D.Name = "LabInfo2D";
            LabInfo2D.Size = new Size(66, 15);
            LabInfo2D.TabIndex = 10;
            LabInfo2D.Text = "2D Control";
            LabInfo2D.TextAlign = ContentAlignment.MiddleLeft;
            LabInfo2D.TextChanged += LabInfo2D_TextChanged;
            LabInfo2D.MouseDown += FrmAvviso_Lab_MouseDown;
            LabInfo2D.MouseMove += FrmAvviso_Lab_MouseMove;
            LabInfo2D.MouseUp += FrmAvviso_Lab_MouseUp;
            // 
            // LabTitolo
            // 
            LabTitolo.AutoSize = true;
            LabTitolo.BackColor = Color.Transparent;
            LabTitolo.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabTitolo.ForeColor = Color.Red;
            LabTitolo.Location = new Point(60, 1);
            LabTitolo.Name = "LabTitolo";
            LabTitolo.Size = new Size(136, 29);
            LabTitolo.TabIndex = 9;
            LabTitolo.Text = "3D Control";
            LabTitolo.TextAlign = ContentAlignment.TopCenter;
            LabTitolo.TextChanged += LabTitolo_TextChanged;
            LabTitolo.MouseDown += FrmAvviso_Lab_MouseDown;
            LabTitolo.MouseMove += FrmAvviso_Lab_MouseMove;
            LabTitolo.MouseUp += FrmAvviso_Lab_MouseUp;
            // 
            // LabTitoloHide
            // 
            LabTitoloHide.AutoSize = true;
            LabTitoloHide.BackColor = Color.Transparent;
            LabTitoloHide.Font = new Font("Arial", 18F, FontStyle.Bold);
            LabTitoloHide.ForeColor = Color.DimGray;
            LabTitoloHide.Location = new Point(121, 79);
            LabTitoloHide.Name = "LabTitoloHide";
            LabTitoloHide.Size = new Size(136, 29);
            LabTitoloHide.TabIndex = 20;
            LabTitoloHide.Text = "3D Control";
            LabTitoloHide.TextAlign = ContentAlignment.TopCenter;
            LabTitoloHide.Visible = false;
            // 
            // LabInfo3DHide
            // 
            LabInfo3DHide.AutoSize = true;
            LabInfo3DHide.BackColor = Color.Transparent;
            LabInfo3DHide.Font = new Font("Arial", 9.75F);
            LabInfo3DHide.ForeColor = Color.FromArgb(64, 64, 64);
            LabInfo3DHide.Location = new Point(123, 125);
            LabInfo3DHide.Name = "LabInfo3DHide";
            LabInfo3DHide.Size = new Size(68, 16);
            LabInfo3DHide.TabIndex = 19;
            LabInfo3DHide.Text = "3D Control";
            LabInfo3DHide.TextAlign = ContentAlignment.MiddleCenter;
            LabInfo3DHide.Visible = false;
            // 
            // LabInfo2DHide
            // 
            LabInfo2DHide.AutoSize = true;
            LabInfo2DHide.BackColor = Color.Transparent;
            LabInfo2DHide.Font = new Font("Arial", 9.75F);
            LabInfo2DHide.ForeColor = Color.FromArgb(64, 64, 64);
            LabInfo2DHide.Location = new Point(123, 108);
            LabInfo2DHide.Name = "LabInfo2DHide";
            LabInfo2DHide.Size = new Size(68, 16);
            LabInfo2DHide.TabIndex = 18;
            LabInfo2DHide.Text = "2D Control";
            LabInfo2DHide.TextAlign = ContentAlignment.MiddleCenter;
            LabInfo2DHide.Visible = false;
            // 
            // PicLogo
            // 
            PicLogo.BackColor = SystemColors.Window;
            PicLogo.BorderStyle = BorderStyle.FixedSingle;
            PicLogo.ContextMenuStrip = ContextMenuStrip1;
            PicLogo.Image = (Image)resources.GetObject("PicLogo.Image");
            PicLogo.Location = new Point(0, 0);
            PicLogo.Name = "PicLogo";
            PicLogo.Size = new Size(33, 33);
            PicLogo.SizeMode = PictureBoxSizeMode.Zoom;
            PicLogo.TabIndex = 14;
            PicLogo.TabStop = false;
            PicLogo.MouseDown += PicLogo_MouseDown;
            PicLogo.MouseMove += PicLogo_MouseMove;
            PicLogo.MouseUp += PicLogo_MouseUp;
            // 
            // LabTitoloRHide
            // 
            LabTitoloRHide.AutoSize = true;
            LabTitoloRHide.BackColor = Color.Transparent;
            LabTitoloRHide.Font = new Font("Arial", 12F, FontStyle.Bold);
            LabTitoloRHide.ForeColor = Color.DimGray;
            LabTitoloRHide.Location = new Point(263, 87);
            LabTitoloRHide.Name = "LabTitoloRHide";
            LabTitoloRHide.Size = new Size(91, 19);
            LabTitoloRHide.TabIndex = 22;
            LabTitoloRHide.Text = "3D Control";
            LabTitoloRHide.TextAlign = ContentAlignment.TopCenter;
            LabTitoloRHide.Visible = false;
            // 
            // LabInfoRHide
            // 
            LabInfoRHide.AutoSize = true;
            LabInfoRHide.BackColor = Color.Transparent;
            LabInfoRHide.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabInfoRHide.ForeColor = Color.FromArgb(64, 64, 64);
            LabInfoRHide.Location = new Point(265, 108);
            LabInfoRHide.Name = "LabInfoRHide";
            LabInfoRHide.Size = new Size(66, 15);
            LabInfoRHide.TabIndex = 21;
            LabInfoRHide.Text = "2D Control";
            LabInfoRHide.TextAlign = ContentAlignment.MiddleCenter;
            LabInfoRHide.Visible = false;
            // 
            // LabInfoR
            // 
            LabInfoR.AutoSize = true;
            LabInfoR.BackColor = Color.Transparent;
            LabInfoR.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            LabInfoR.ForeColor = Color.FromArgb(64, 64, 64);
            LabInfoR.Location = new Point(400, 1);
            LabInfoR.Name = "LabInfoR";
            LabInfoR.Size = new Size(91, 15);
            LabInfoR.TabIndex = 23;
            LabInfoR.Text = "2D / 3D Control";
            LabInfoR.TextAlign = ContentAlignment.MiddleLeft;
            LabInfoR.TextChanged += LabInfoR_TextChanged;
            LabInfoR.MouseDown += FrmAvviso_Lab_MouseDown;
            LabInfoR.MouseMove += FrmAvviso_Lab_MouseMove;
            LabInfoR.MouseUp += FrmAvviso_Lab_MouseUp;
            // 
            // LabTitoloR
            // 
            LabTitoloR.AutoSize = true;
            LabTitoloR.BackColor = Color.Transparent;
            LabTitoloR.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            LabTitoloR.ForeColor = Color.Red;
            LabTitoloR.Location = new Point(300, 0);
            LabTitoloR.Name = "LabTitoloR";
            LabTitoloR.Size = new Size(91, 19);
            LabTitoloR.TabIndex = 24;
            LabTitoloR.Text = "3D Control";
            LabTitoloR.TextAlign = ContentAlignment.TopCenter;
            LabTitoloR.TextChanged += LabTitoloR_TextChanged;
            LabTitoloR.MouseDown += FrmAvviso_Lab_MouseDown;
            LabTitoloR.MouseMove += FrmAvviso_Lab_MouseMove;
            LabTitoloR.MouseUp += FrmAvviso_Lab_MouseUp;
            // 
            // FrmAvviso
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new Size(615, 31);
            ControlBox = false;
            Controls.Add(LabTitoloR);
            Controls.Add(LabInfoR);
            Controls.Add(LabTitoloRHide);
            Controls.Add(LabInfoRHide);
            Controls.Add(LabTitoloHide);
            Controls.Add(LabInfo3DHide);
            Controls.Add(LabInfo2DHide);
            Controls.Add(PicLogo);
            Controls.Add(LabInfo3D);
            Controls.Add(LabInfo2D);
            Controls.Add(LabTitolo);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = Program.BordoStrumento;
            MinimizeBox = false;
            Name = "FrmAvviso";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Load += FrmAvviso_Load;
            SizeChanged += FrmAvviso_SizeChanged;
            MouseDown += FrmAvviso_Lab_MouseDown;
            MouseMove += FrmAvviso_Lab_MouseMove;
            MouseUp += FrmAvviso_Lab_MouseUp;
            ContextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PicLogo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        internal System.Windows.Forms.PictureBox PicLogo;
        internal System.Windows.Forms.Label LabInfo3D;
        internal System.Windows.Forms.Label LabInfo2D;
        internal System.Windows.Forms.Label LabTitolo;
        private ContextMenuStrip ContextMenuStrip1;
        private ToolStripMenuItem TolMenAutoDimensiona;
        private ToolStripMenuItem TolMenCentro;
        private ToolStripMenuItem TolMenOrigineDx;
        internal Label LabTitoloHide;
        internal Label LabInfo3DHide;
        internal Label LabInfo2DHide;
        internal Label LabTitoloRHide;
        internal Label LabInfoRHide;
        internal Label LabInfoR;
        internal Label LabTitoloR;
        private ToolStripMenuItem TolMenNonRipetere;
        private ToolStripMenuItem TolMenRidotto;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem TolMenSchermoSE;
    }
}
