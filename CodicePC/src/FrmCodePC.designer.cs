using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CodicePC
{
    public partial class FrmCodePC : Form
    {

        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        internal System.Windows.Forms.Button ButOk;
        internal System.Windows.Forms.Button ButAnnulla;
        internal System.Windows.Forms.PictureBox PictureBox1;
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCodePC));
            ButOk = new Button();
            ButOk.Click += new EventHandler(ButOk_Click);
            ButAnnulla = new Button();
            ButAnnulla.Click += new EventHandler(ButAnnulla_Click);
            PictureBox1 = new PictureBox();
            LabInfo = new Label();
            LabNome = new Label();
            LabTitolo = new Label();
            SaveFileDialog1 = new SaveFileDialog();
            OpenFileDialog1 = new OpenFileDialog();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // ButOk
            // 
            ButOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButOk.Font = new Font("Microsoft Sans Serif", 8.25f);
            ButOk.Location = new Point(185, 455);
            ButOk.Name = "ButOk";
            ButOk.Size = new Size(85, 25);
            ButOk.TabIndex = 7;
            ButOk.Text = "Ok";
            ButOk.UseVisualStyleBackColor = true;
            // 
            // ButAnnulla
            // 
            ButAnnulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButAnnulla.Font = new Font("Microsoft Sans Serif", 8.25f);
            ButAnnulla.Location = new Point(276, 455);
            ButAnnulla.Name = "ButAnnulla";
            ButAnnulla.Size = new Size(85, 25);
            ButAnnulla.TabIndex = 8;
            ButAnnulla.Text = "Annulla";
            ButAnnulla.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.BorderStyle = BorderStyle.FixedSingle;
            PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new Point(4, 4);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(90, 90);
            PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            PictureBox1.TabIndex = 13;
            PictureBox1.TabStop = false;
            // 
            // LabInfo
            // 
            LabInfo.BackColor = SystemColors.ControlLight;
            LabInfo.Font = new Font("Segoe UI", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            LabInfo.ForeColor = SystemColors.ControlText;
            LabInfo.Location = new Point(4, 137);
            LabInfo.Name = "LabInfo";
            LabInfo.Padding = new Padding(2, 10, 2, 2);
            LabInfo.Size = new Size(357, 310);
            LabInfo.TabIndex = 19;
            LabInfo.Text = resources.GetString("LabInfo.Text");
            // 
            // LabNome
            // 
            LabNome.BackColor = SystemColors.ActiveCaption;
            LabNome.Font = new Font("Segoe UI", 14.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            LabNome.ForeColor = SystemColors.Window;
            LabNome.Location = new Point(99, 4);
            LabNome.Name = "LabNome";
            LabNome.Padding = new Padding(0, 0, 0, 8);
            LabNome.Size = new Size(262, 90);
            LabNome.TabIndex = 20;
            LabNome.Text = "ControlSave";
            LabNome.TextAlign = ContentAlignment.BottomCenter;
            // 
            // LabTitolo
            // 
            LabTitolo.BackColor = SystemColors.ActiveCaption;
            LabTitolo.Font = new Font("Segoe UI", 11.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            LabTitolo.ForeColor = SystemColors.ControlText;
            LabTitolo.Location = new Point(4, 98);
            LabTitolo.Name = "LabTitolo";
            LabTitolo.Padding = new Padding(0, 5, 0, 0);
            LabTitolo.Size = new Size(357, 30);
            LabTitolo.TabIndex = 21;
            LabTitolo.Text = "Richiesta codice di attivazione";
            LabTitolo.TextAlign = ContentAlignment.TopCenter;
            // 
            // FrmCodePC
            // 
            AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(366, 485);
            ControlBox = false;
            Controls.Add(LabInfo);
            Controls.Add(LabTitolo);
            Controls.Add(LabNome);
            Controls.Add(ButAnnulla);
            Controls.Add(ButOk);
            Controls.Add(PictureBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "FrmCodePC";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += new EventHandler(FrmCodePC_Load);
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
        }

        private SaveFileDialog SaveFileDialog1;
        private OpenFileDialog OpenFileDialog1;
        public Label LabNome;
        public Label LabInfo;
        public Label LabTitolo;
    }
}
