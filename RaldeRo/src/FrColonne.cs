/*
 * Shows a checked list of columns and, on Ok, copies each check state into the shared column table
 * Program.PR.DatiColonne for the current list type. It also raises any visible column narrower
 * than 30 to width 30. Cancel discards the checks. Both buttons close the dialog, which a modal
 * dialog only hides, so the same instance can be shown again (under Mono only closing enables the
 * owner again).
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeRo
{
	public class FrColonne : Form
	{
		private IContainer components;

		public CheckedListBox ChlListBox;

		private Button ButOk;

		private Button ButAnnulla;

		public FrColonne()
		{
			InitializeComponent();
			ButOk.Text = Program.LI.Ok;
			ButAnnulla.Text = Program.LI.Annulla;
			base.Text = Lingue.Lingua.Colonne;
			base.ControlBox = true;
		}

		private void FrColonne_Load(object sender, EventArgs e)
		{
			Program.FrPrincipale.PosizionaFormMouse(this, 80, 40);
		}

		private void FrColonne_Shown(object sender, EventArgs e)
		{
			ButAnnulla.Focus();
		}

		private void ButOk_Click(object sender, EventArgs e)
		{
			int scarto = 0;
			int primaColonna = 1;
			// Picks the second index of DatiColonne: 1 when TipoLista is 2, otherwise 0.
			int tipo = (Program.PR.TipoLista == 2) ? 1 : 0;
			int indiceBase = 0;
			// List item riga-1 maps to column 1 + listColonneOrd.Values[riga-1], so riga 3 reads
			// Values[2] and item 2; listColonneOrd needs at least as many values as there are list
			// items.
			for (int riga = scarto + primaColonna; riga <= ChlListBox.Items.Count; riga++)
			{
				Program.PR.DatiColonne[(primaColonna + Program.PR.listColonneOrd.Values[indiceBase + riga - primaColonna]), tipo].Visible = ChlListBox.GetItemChecked(riga - scarto - primaColonna);
				int larghezzaMinima = 30;
				// riga > 1 leaves the first list item out of the minimum-width rule.
				if (riga > 1 && Program.PR.DatiColonne[(primaColonna + Program.PR.listColonneOrd.Values[indiceBase + riga - primaColonna]), tipo].Visible && Program.PR.DatiColonne[(primaColonna + Program.PR.listColonneOrd.Values[indiceBase + riga - primaColonna]), tipo].Width < larghezzaMinima)
				{
					Program.PR.DatiColonne[(primaColonna + Program.PR.listColonneOrd.Values[indiceBase + riga - primaColonna]), tipo].Width = larghezzaMinima;
				}
			}
			base.Close();
		}

		private void ButAnnulla_Click(object sender, EventArgs e)
		{
			base.Close();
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrColonne));
			ChlListBox = new CheckedListBox();
			ButOk = new Button();
			ButAnnulla = new Button();
			SuspendLayout();
			ChlListBox.CheckOnClick = true;
			ChlListBox.FormattingEnabled = true;
			ChlListBox.Location = new Point(3, 3);
			ChlListBox.Name = "ChlListBox";
			ChlListBox.Size = new Size(184, 244);
			ChlListBox.TabIndex = 0;
			ButOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ButOk.Location = new Point(7, 254);
			ButOk.Name = "ButOk";
			ButOk.Size = new Size(83, 22);
			ButOk.TabIndex = 1;
			ButOk.Text = "Ok";
			ButOk.UseVisualStyleBackColor = true;
			ButOk.Click += ButOk_Click;
			ButAnnulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			ButAnnulla.Location = new Point(98, 254);
			ButAnnulla.Name = "ButAnnulla";
			ButAnnulla.Size = new Size(83, 22);
			ButAnnulla.TabIndex = 2;
			ButAnnulla.Text = "Annulla";
			ButAnnulla.UseVisualStyleBackColor = true;
			ButAnnulla.Click += ButAnnulla_Click;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(190, 279);
			base.Controls.Add(ButOk);
			base.Controls.Add(ButAnnulla);
			base.Controls.Add(ChlListBox);
			Font = new Font("Microsoft Sans Serif", 8.25f);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrColonne";
			base.StartPosition = FormStartPosition.Manual;
			base.Text = "Colonne";
			base.TopMost = true;
			base.Load += FrColonne_Load;
			base.Shown += FrColonne_Shown;
			ResumeLayout(false);
		}
	}
}
