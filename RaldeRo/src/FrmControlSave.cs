/*
 * Shows one window in two modes, chosen at load by Program.FrPrincipale.FControlInfo. With the
 * flag false it is a compact splash: height 175, no border, and version and credit labels over the
 * picture. With the flag true it is a full about panel: height 358, bordered, with the info text.
 * A click on any control clears the flag, hides the window and returns it to splash mode, so the
 * next showing is compact. Every paint re-centres the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeRo
{
	public class FrmControlSave : Form
	{
		private IContainer components;

		internal PictureBox PictureBox1;

		private Label label1;

		public Label LabVersione;

		public Label LabCopyright;

		public Label LabInfo;

		public FrmControlSave()
		{
			InitializeComponent();
			label1.Text = Lingue.Lingua.Controlla_E_Salva;
			// With the picture as parent, the labels' transparent backgrounds show the image
			// instead of the form.
			LabVersione.Parent = PictureBox1;
			LabCopyright.Parent = PictureBox1;
		}

		private void ControlSave_Click(object sender, EventArgs e)
		{
			Program.FrPrincipale.FControlInfo = false;
			Hide();
			// Repeats the splash settings from Load, so the hidden window already matches the
			// cleared flag.
			base.Height = 175;
			base.FormBorderStyle = FormBorderStyle.None;
			LabVersione.Visible = true;
			LabCopyright.Visible = true;
			LabInfo.Visible = false;
		}

		private void FrmControlSave_Load(object sender, EventArgs e)
		{
			if (!Program.FrPrincipale.FControlInfo)
			{
				base.Height = 175;
				base.FormBorderStyle = FormBorderStyle.None;
				LabVersione.Visible = true;
				LabCopyright.Visible = true;
				LabInfo.Visible = false;
			}
			else
			{
				base.Height = 358;
				base.FormBorderStyle = FormBorderStyle.FixedSingle;
				LabVersione.Visible = false;
				LabCopyright.Visible = false;
				LabInfo.Visible = true;
			}
			LabVersione.Text = "ver. 05.1";
			// The info text is rebuilt from localised strings on every Load.
			string text = Program.LI.Applicazione_X_Solid_Edge + "\r\n\r\n";
			text += "ver. 05.1    ©2019/25 DralaVan\r\n";
			text += Program.LI.C_Tempo_Casuale;
			text = text + "\r\n\r\nby Mario Rossi\r\ntel. +39 0000000000\r\ninfo@software.example\r\n\r\n" + Program.LI.Testo_Applicazione + "\r\n";
			LabInfo.Text = text;
		}

		private void FrmControlSave_Paint(object sender, PaintEventArgs e)
		{
			// Only a height of exactly 175 counts as splash mode and shifts the centre up by 100;
			// any other height is centred with no offset.
			int dY = (base.Height == 175) ? (-100) : 0;
			Program.PR.CentroSchermo(this, dY);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmControlSave));
			LabVersione = new Label();
			LabCopyright = new Label();
			PictureBox1 = new PictureBox();
			label1 = new Label();
			LabInfo = new Label();
			((ISupportInitialize)PictureBox1).BeginInit();
			SuspendLayout();
			LabVersione.AutoSize = true;
			LabVersione.BackColor = Color.Transparent;
			LabVersione.ForeColor = Color.DarkSlateGray;
			LabVersione.Location = new Point(3, 133);
			LabVersione.Name = "LabVersione";
			LabVersione.Size = new Size(49, 13);
			LabVersione.TabIndex = 15;
			LabVersione.Text = "ver. 00.0";
			LabVersione.Click += ControlSave_Click;
			LabCopyright.AutoSize = true;
			LabCopyright.BackColor = Color.Transparent;
			LabCopyright.ForeColor = Color.DarkSlateGray;
			LabCopyright.Location = new Point(59, 133);
			LabCopyright.Name = "LabCopyright";
			LabCopyright.Size = new Size(90, 13);
			LabCopyright.TabIndex = 9;
			LabCopyright.Text = "by Mario Rossi";
			LabCopyright.TextAlign = ContentAlignment.TopRight;
			LabCopyright.Click += ControlSave_Click;
			PictureBox1.BorderStyle = BorderStyle.FixedSingle;
			PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
			PictureBox1.Location = new Point(2, 2);
			PictureBox1.Name = "PictureBox1";
			PictureBox1.Size = new Size(150, 150);
			PictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			PictureBox1.TabIndex = 12;
			PictureBox1.TabStop = false;
			PictureBox1.Click += ControlSave_Click;
			label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			label1.BackColor = SystemColors.ActiveCaption;
			label1.Font = new Font("Arial", 9.75f);
			label1.ForeColor = Color.White;
			label1.Location = new Point(2, 337);
			label1.Name = "label1";
			label1.Size = new Size(150, 19);
			label1.TabIndex = 10;
			label1.Text = "controlla && salva";
			label1.TextAlign = ContentAlignment.MiddleCenter;
			label1.Click += ControlSave_Click;
			LabInfo.ForeColor = Color.DarkSlateGray;
			LabInfo.Location = new Point(3, 157);
			LabInfo.Name = "LabInfo";
			LabInfo.Size = new Size(147, 174);
			LabInfo.TabIndex = 16;
			LabInfo.Text = resources.GetString("LabInfo.Text");
			LabInfo.Visible = false;
			LabInfo.Click += ControlSave_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(154, 358);
			base.ControlBox = false;
			base.Controls.Add(LabInfo);
			base.Controls.Add(LabVersione);
			base.Controls.Add(LabCopyright);
			base.Controls.Add(PictureBox1);
			base.Controls.Add(label1);
			Font = new Font("Microsoft Sans Serif", 8.25f);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmControlSave";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.TopMost = true;
			base.Load += FrmControlSave_Load;
			base.Paint += FrmControlSave_Paint;
			((ISupportInitialize)PictureBox1).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
