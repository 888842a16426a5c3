/*
 * Edits a set of session-only send options kept in the Tmp_ fields of Program.PR. On load those
 * fields are copied into the check boxes and radio buttons, Ok copies them back, and Annulla
 * closes without writing anything. Every option control's change event runs SettaColori. It
 * compares each control with its counterpart under Program.CS, paints mismatches blue, and enables
 * ButRipristina only while at least one differs. ButRipristina calls Program.PR.SetAzTemporanee,
 * then reloads and recolours, so the form shows whatever that call leaves in the Tmp_ fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeRo
{
	/// <summary>
	/// Descrizione di riepilogo per FrmAzioniTemp.
	/// </summary>
	public class FrmAzioniTemp : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so it stays null and Dispose must
		/// check for null before releasing it.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//Questa variabile viene utilizzata per la progettazione da parte del designer.
		internal System.Windows.Forms.GroupBox GroFormatiInv3D;
		/// <summary>
		/// InitializeComponent gives the four 3D format boxes fixed captions, but
		/// CaricaImpostazioni overwrites them with entries from Program.CS.FormatiSave3D at load.
		/// </summary>
		internal System.Windows.Forms.CheckBox TmpCheInvio3D_04;
		internal System.Windows.Forms.CheckBox TmpCheInvio3D_03;
		internal System.Windows.Forms.CheckBox TmpCheInvio3D_02;
		internal System.Windows.Forms.CheckBox TmpCheInvio3D_01;
		internal System.Windows.Forms.GroupBox GroFormatiInv2D;
		/// <summary>
		/// The three 2D format boxes get their captions from Program.CS.FormatiSave2D in
		/// CaricaImpostazioni, replacing the designer texts.
		/// </summary>
		internal System.Windows.Forms.CheckBox TmpCheInvio2D_03;
		internal System.Windows.Forms.CheckBox TmpCheInvio2D_02;
		internal System.Windows.Forms.CheckBox TmpCheInvio2D_01;
		internal System.Windows.Forms.CheckBox TmpCheSviluppiAttivi2D;
		internal System.Windows.Forms.CheckBox TmpChe3DAperti;
		internal System.Windows.Forms.CheckBox TmpCheSviluppiMsg;
		internal System.Windows.Forms.CheckBox TmpCheSviluppi3DAperti;
		internal System.Windows.Forms.CheckBox TmpCheMsgFileInvio;
		internal System.Windows.Forms.Button ButOk;
		internal System.Windows.Forms.Button ButAnnulla;
		internal System.Windows.Forms.Button ButRipristina;
		internal System.Windows.Forms.CheckBox TmpChe3DdaLista2D;
		internal System.Windows.Forms.CheckBox TmpChe2DdaLista3D;
		private System.Windows.Forms.GroupBox GroAttivo2D;
		private System.Windows.Forms.GroupBox GroAttivo3D;
		internal System.Windows.Forms.CheckBox TmpCheSviluppiAttivi3D;
		internal System.Windows.Forms.GroupBox GroEstensioniLista3D;
		internal System.Windows.Forms.CheckBox TmpCheSviluppiLista3D;
		internal System.Windows.Forms.GroupBox GroEstensioniLista2D;
		internal System.Windows.Forms.CheckBox TmpCheSviluppiLista2D;
		private System.Windows.Forms.TabControl TabSelezione;
		private System.Windows.Forms.TabPage TabFileAttivo;
		private System.Windows.Forms.TabPage TabFileListe;
		internal System.Windows.Forms.CheckBox TmpCheNo3DdaLista3D;
		internal System.Windows.Forms.CheckBox TmpCheAbilitaLivelloHide;
		/// <summary>
		/// This radio button and TmpRadKeyAnnullaInvio3D share groupBox1, so checking one clears
		/// the other. Ok saves only this one's Checked value as a single bool.
		/// </summary>
		private System.Windows.Forms.RadioButton TmpRadKeySalvaInvio3D;
		private System.Windows.Forms.Label LabKey3DInvio;
		private System.Windows.Forms.RadioButton TmpRadKeyAnnullaInvio3D;

		private System.Windows.Forms.GroupBox groupBox1;
		internal System.Windows.Forms.CheckBox TmpCheSviluppaTuttiItem;
		/// <summary>
		/// Three-state box whose CheckState maps to Tmp_PDF_PrintBiancoNero_Ge as 0, 1 or 2. It is
		/// wired to CheckStateChanged because Checked stays true when moving between Checked and
		/// Indeterminate, so CheckedChanged would miss that step.
		/// </summary>
		private CheckBox TmpChePdfBiancoNero;

		/// <summary>
		/// Foreground colour for any control whose state differs from its Program.CS counterpart.
		/// </summary>
		private readonly System.Drawing.Color colorDiverso = System.Drawing.Color.Blue;

		#region FrmAzioniTemp Creazione
		/// <summary>
		/// Builds the controls, then overwrites every caption with localized text from
		/// Lingue.Lingua, except Ok and Annulla, which come from Program.LI.
		/// </summary>
		public FrmAzioniTemp()
		{
			//
			// Necessario per il supporto di Progettazione Windows Form
			//
			InitializeComponent();

			// Lingua
			GroFormatiInv3D.Text = Lingue.Lingua.Da_File_3D;
			GroFormatiInv2D.Text = Lingue.Lingua.Da_File_2D;
			TmpCheSviluppiAttivi2D.Text = Lingue.Lingua.Salva_Sviluppo_Lam;
			TmpChe3DAperti.Text = Lingue.Lingua.Salva_3D_Se_Aperti;
			TmpCheSviluppiMsg.Text = Lingue.Lingua.Avviso_No_Sviluppo;
			TmpCheSviluppi3DAperti.Text = Lingue.Lingua.Sviluppo_Lamiere_3D_Ap;
			TmpCheMsgFileInvio.Text = Lingue.Lingua.Messaggio_File_2D;
			ButOk.Text = Program.LI.Ok;
			ButAnnulla.Text = Program.LI.Annulla;
			ButRipristina.Text = Lingue.Lingua.Ripristina;
			TmpChe3DdaLista2D.Text = Lingue.Lingua.Salva_3D;
			TmpChe2DdaLista3D.Text = Lingue.Lingua.Salva_2D;
			GroAttivo2D.Text = Lingue.Lingua.File_Attivo_2D;
			groupBox1.Text = Lingue.Lingua.Tasto_Azione_1;
			// CaricaImpostazioni replaces this caption at load with the key text from
			// Program.CS.SEst.TastoKey3DInvio, so this value is only visible before Load.
			LabKey3DInvio.Text = Lingue.Lingua.Tasto_Azione;
			TmpRadKeySalvaInvio3D.Text = Lingue.Lingua.Salva_3D;
			TmpRadKeyAnnullaInvio3D.Text = Lingue.Lingua.No_Salva_3D;
			GroAttivo3D.Text = Lingue.Lingua.File_Attivo_3D;
			TmpCheSviluppiAttivi3D.Text = Lingue.Lingua.Salva_Sviluppo_Lam;
			GroEstensioniLista3D.Text = Lingue.Lingua.File_3D;
			TmpCheNo3DdaLista3D.Text = Lingue.Lingua.No_Salvare_3D;
			TmpCheSviluppiLista3D.Text = Lingue.Lingua.Salva_Sviluppi;
			GroEstensioniLista2D.Text = Lingue.Lingua.File_2D;
			TmpCheSviluppiLista2D.Text = Lingue.Lingua.Salva_Sviluppi;
			TabFileAttivo.Text = Lingue.Lingua.File_Attivo;
			TabFileListe.Text = Lingue.Lingua.File_Liste_Directory_;
			TmpCheAbilitaLivelloHide.Text = Lingue.Lingua.Abilita_Draft_Nascsto;
			TmpCheSviluppaTuttiItem.Text = Lingue.Lingua.Abilita_Sviluppi_Index;
			TmpChePdfBiancoNero.Text = Lingue.Lingua.PDF_Bianco_Nero;
			this.Text = Lingue.Lingua.Imp_Temp_Salva_Inv;
		}
		#endregion

		#region ** FORM **
		/// <summary>
		/// Order matters here. CaricaImpostazioni must fill the controls before SettaColori runs.
		/// The explicit SettaColori call covers the case where no loaded value changed a control,
		/// because then no CheckedChanged event fired to recolour it.
		/// </summary>
		private void FrmAzioniTemp_Load(object sender, System.EventArgs e)
		{
			// FormClosed clears this flag again, so it is true only while the form is open.
			Program.PR.FrmAzioneTempAperta = true;
			Program.FrPrincipale.PosizionaFormMouse(this, 300, -40);
			CaricaImpostazioni();
			SettaColori();
		}
		/// <summary>
		/// Shown fires after Load, so the tab is chosen once the controls are populated.
		/// </summary>
		private void FrmAzioniTemp_Shown(object sender, System.EventArgs e)
		{
			// The Tag is read as a tab index: 0 selects TabFileAttivo and 1 selects TabFileListe.
			// Convert.ToInt32 turns a null Tag into 0.
			TabSelezione.SelectTab(Convert.ToInt32(Program.FrAzioniTemp.Tag));
			ButAnnulla.Focus();
		}
		/// <summary>
		/// FormClosed runs however the form closes (Ok, Annulla or the title bar), so the flag is
		/// always cleared and the last position always stored.
		/// </summary>
		private void FrmAzioniTemp_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Program.PR.FrmAzioneTempAperta = false;
			Program.PR.Temporanee_Top = this.Top;
			Program.PR.Temporanee_Left = this.Left;
		}
		#endregion
		#region ** ALTRI EVENTI **
		/// <summary>
		/// Shared handler for every option check box and both radio buttons; each change recolours
		/// the whole form and re-evaluates ButRipristina.
		/// </summary>
		private void TmpCheInvio_CheckedChanged(object sender, System.EventArgs e)
		{
			SettaColori();
		}

		private void TmpChePdfBiancoNero_CheckStateChanged(object sender, EventArgs e)
		{
			// Italic is applied before recolouring so that the Indeterminate state is shown by
			// both the font style and the colour.
			SettaItalic(TmpChePdfBiancoNero);
			SettaColori();
		}

		private void ButRipristina_Click(object sender, System.EventArgs e)
		{
			// SetAzTemporanee rewrites the Tmp_ fields. The controls are then reloaded from them
			// and recoloured, which normally disables ButRipristina again.
			Program.PR.SetAzTemporanee();
			CaricaImpostazioni();
			SettaColori();
		}

		/// <summary>
		/// Copies every control back into its Tmp_ field, then closes. Disabled controls are saved
		/// too, with whatever Checked value they hold.
		/// </summary>
		private void ButOk_Click(object sender, System.EventArgs e)
		{
			Program.PR.Tmp_EstInvio2D_01 = TmpCheInvio2D_01.Checked;
			Program.PR.Tmp_EstInvio2D_02 = TmpCheInvio2D_02.Checked;
			Program.PR.Tmp_EstInvio2D_03 = TmpCheInvio2D_03.Checked;

			Program.PR.Tmp_EstInvio3D_01 = TmpCheInvio3D_01.Checked;
			Program.PR.Tmp_EstInvio3D_02 = TmpCheInvio3D_02.Checked;
			Program.PR.Tmp_EstInvio3D_03 = TmpCheInvio3D_03.Checked;
			Program.PR.Tmp_EstInvio3D_04 = TmpCheInvio3D_04.Checked;

			Program.PR.Tmp_Invio2DdaLista3D = TmpChe2DdaLista3D.Checked;
			Program.PR.Tmp_Invio3DdaLista2D = TmpChe3DdaLista2D.Checked;

			Program.PR.Tmp_InvioNo3DdaLista3D = TmpCheNo3DdaLista3D.Checked;

			Program.PR.Tmp_MsgFileInvio_Active = TmpCheMsgFileInvio.Checked;
			Program.PR.Tmp_Invio3DAperti = TmpChe3DAperti.Checked;
			Program.PR.Tmp_InvioSviluppoAttivi2D = TmpCheSviluppiAttivi2D.Checked;
			Program.PR.Tmp_InvioSviluppoAttivi3D = TmpCheSviluppiAttivi3D.Checked;
			Program.PR.Tmp_InvioSviluppoLista2D = TmpCheSviluppiLista2D.Checked;
			Program.PR.Tmp_InvioSviluppoLista3D = TmpCheSviluppiLista3D.Checked;
			Program.PR.Tmp_TastoAzione3DInvio = TmpRadKeySalvaInvio3D.Checked;
			Program.PR.Tmp_InvioSviluppo3DAperti = TmpCheSviluppi3DAperti.Checked;
			Program.PR.Tmp_InvioSviluppoAllert = TmpCheSviluppiMsg.Checked;
			Program.PR.Tmp_UseInvioHideLivello = TmpCheAbilitaLivelloHide.Checked;
			Program.PR.Tmp_SviluppiTuttiItem = TmpCheSviluppaTuttiItem.Checked;
			// CheckState converts to its enum number, so Unchecked gives 0, Checked 1 and
			// Indeterminate 2; for example, Indeterminate is stored as 2.
			int Valore = Convert.ToInt32(TmpChePdfBiancoNero.CheckState);
			Program.PR.Tmp_PDF_PrintBiancoNero_Ge = Valore;

			this.Close();
		}

		/// <summary>
		/// Closes without touching the Tmp_ fields, so any edits made in the form are discarded.
		/// </summary>
		private void ButAnnulla_Click(object sender, System.EventArgs e)
		{
			this.Close();

        }
		#endregion
		#region Routines di stato
		/// <summary>
		/// Copies each Tmp_ field into its control. Because the change handlers are already
		/// attached, each value that actually changes a control also triggers SettaColori.
		/// </summary>
		private void CaricaImpostazioni()
		{
			TmpCheInvio2D_01.Checked = Program.PR.Tmp_EstInvio2D_01;
			TmpCheInvio2D_02.Checked = Program.PR.Tmp_EstInvio2D_02;
			TmpCheInvio2D_03.Checked = Program.PR.Tmp_EstInvio2D_03;

			TmpCheInvio3D_01.Checked = Program.PR.Tmp_EstInvio3D_01;
			TmpCheInvio3D_02.Checked = Program.PR.Tmp_EstInvio3D_02;
			TmpCheInvio3D_03.Checked = Program.PR.Tmp_EstInvio3D_03;
			TmpCheInvio3D_04.Checked = Program.PR.Tmp_EstInvio3D_04;

			TmpChe2DdaLista3D.Checked = Program.PR.Tmp_Invio2DdaLista3D;
			TmpChe3DdaLista2D.Checked = Program.PR.Tmp_Invio3DdaLista2D;
			TmpCheNo3DdaLista3D.Checked = Program.PR.Tmp_InvioNo3DdaLista3D;

			TmpCheMsgFileInvio.Checked = Program.PR.Tmp_MsgFileInvio_Active;
			TmpChe3DAperti.Checked = Program.PR.Tmp_Invio3DAperti;
			// The 3D-open option can be edited only when a key text is configured; its Checked
			// value is still loaded either way.
			TmpChe3DAperti.Enabled = Program.CS.SEst.TastoKey3DInvio != "";
			TmpCheSviluppiAttivi2D.Checked = Program.PR.Tmp_InvioSviluppoAttivi2D;
			TmpCheSviluppiAttivi3D.Checked = Program.PR.Tmp_InvioSviluppoAttivi3D;
			TmpCheSviluppiLista2D.Checked = Program.PR.Tmp_InvioSviluppoLista2D;
			TmpCheSviluppiLista3D.Checked = Program.PR.Tmp_InvioSviluppoLista3D;
			// Setting both radio buttons explicitly keeps them consistent even when the stored
			// value does not change the current selection.
			TmpRadKeySalvaInvio3D.Checked = Program.PR.Tmp_TastoAzione3DInvio;
			TmpRadKeyAnnullaInvio3D.Checked = !Program.PR.Tmp_TastoAzione3DInvio;

			TmpCheSviluppi3DAperti.Checked = Program.PR.Tmp_InvioSviluppo3DAperti;
			TmpCheSviluppiMsg.Checked = Program.PR.Tmp_InvioSviluppoAllert;
			TmpCheAbilitaLivelloHide.Checked = Program.PR.Tmp_UseInvioHideLivello;
			// Trim makes a name of only spaces count as empty, which disables the box.
			TmpCheAbilitaLivelloHide.Enabled =Program.CS.NomeHideLivello.Trim() != "";
			TmpCheSviluppaTuttiItem.Checked = Program.PR.Tmp_SviluppiTuttiItem;

			// Values outside 0–2 match no case and leave the current CheckState. On first load
			// that is the designer's Indeterminate.
			switch (Program.PR.Tmp_PDF_PrintBiancoNero_Ge)
			{
				case 0:
					TmpChePdfBiancoNero.CheckState = CheckState.Unchecked;
					break;
				case 1:
					TmpChePdfBiancoNero.CheckState = CheckState.Checked;
					break;
				case 2:
					TmpChePdfBiancoNero.CheckState = CheckState.Indeterminate;
					break;
			}
			// Setting CheckState to its current value raises no CheckStateChanged, so the font
			// style is refreshed here directly.
			SettaItalic(TmpChePdfBiancoNero);

			// An empty key text disables both radio buttons below.
			LabKey3DInvio.Text = Program.CS.SEst.TastoKey3DInvio;
			TmpRadKeySalvaInvio3D.Enabled = LabKey3DInvio.Text != "";
			TmpRadKeyAnnullaInvio3D.Enabled = LabKey3DInvio.Text != "";

			// Each caption is column 2 of the FormatiSave2D row chosen by FSave2D; for example, if
			// FSave2D[0] is 3, the first caption is FormatiSave2D[3, 2].
			TmpCheInvio2D_01.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[0], 2];
			TmpCheInvio2D_02.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[1], 2];
			TmpCheInvio2D_03.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[2], 2];

			// The 3D captions follow the same rule using FormatiSave3D and the four FSave3D
			// entries.
			TmpCheInvio3D_01.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[0], 2];
			TmpCheInvio3D_02.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[1], 2];
			TmpCheInvio3D_03.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[2], 2];
			TmpCheInvio3D_04.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[3], 2];

		}
		/// <summary>
		/// Paints each control ControlText when it matches its Program.CS counterpart and
		/// colorDiverso otherwise. It then repeats the same comparisons to set Diversi, which
		/// decides whether ButRipristina is enabled.
		/// </summary>
		private void SettaColori()
		{
			bool Diversi = false;
			TmpCheInvio2D_01.ForeColor = TmpCheInvio2D_01.Checked == Program.CS.SEst.EstInvio2D_01 ? SystemColors.ControlText : colorDiverso;
			TmpCheInvio2D_02.ForeColor = TmpCheInvio2D_02.Checked == Program.CS.SEst.EstInvio2D_02 ? SystemColors.ControlText : colorDiverso;
			TmpCheInvio2D_03.ForeColor = TmpCheInvio2D_03.Checked == Program.CS.SEst.EstInvio2D_03 ? SystemColors.ControlText : colorDiverso;

			TmpCheInvio3D_01.ForeColor = TmpCheInvio3D_01.Checked == Program.CS.SEst.EstInvio3D_01 ? SystemColors.ControlText : colorDiverso;
			TmpCheInvio3D_02.ForeColor = TmpCheInvio3D_02.Checked == Program.CS.SEst.EstInvio3D_02 ? SystemColors.ControlText : colorDiverso;
			TmpCheInvio3D_03.ForeColor = TmpCheInvio3D_03.Checked == Program.CS.SEst.EstInvio3D_03 ? SystemColors.ControlText : colorDiverso;
			TmpCheInvio3D_04.ForeColor = TmpCheInvio3D_04.Checked == Program.CS.SEst.EstInvio3D_04 ? SystemColors.ControlText : colorDiverso;

			TmpChe2DdaLista3D.ForeColor = TmpChe2DdaLista3D.Checked == Program.CS.SEst.Invio2DdaLista3D ? SystemColors.ControlText : colorDiverso;
			TmpChe3DdaLista2D.ForeColor = TmpChe3DdaLista2D.Checked == Program.CS.SEst.Invio3DdaLista2D ? SystemColors.ControlText : colorDiverso;
			TmpCheNo3DdaLista3D.ForeColor = TmpCheNo3DdaLista3D.Checked == Program.CS.SEst.InvioNo3DdaLista3D ? SystemColors.ControlText : colorDiverso;

			TmpCheMsgFileInvio.ForeColor = TmpCheMsgFileInvio.Checked == Program.CS.SEst.MsgFileInvio_Active ? SystemColors.ControlText : colorDiverso;
			TmpChe3DAperti.ForeColor = TmpChe3DAperti.Checked == Program.CS.SEst.Invio3DAperti ? SystemColors.ControlText : colorDiverso;
			TmpCheSviluppiAttivi2D.ForeColor = TmpCheSviluppiAttivi2D.Checked == Program.CS.SEst.InvioSviluppoAttivi2D ? SystemColors.ControlText : colorDiverso;
			TmpCheSviluppiAttivi3D.ForeColor = TmpCheSviluppiAttivi3D.Checked == Program.CS.SEst.InvioSviluppoAttivi3D ? SystemColors.ControlText : colorDiverso;
			TmpCheSviluppiLista2D.ForeColor = TmpCheSviluppiLista2D.Checked == Program.CS.SEst.InvioSviluppoLista2D ? SystemColors.ControlText : colorDiverso;
			TmpCheSviluppiLista3D.ForeColor = TmpCheSviluppiLista3D.Checked == Program.CS.SEst.InvioSviluppoLista3D ? SystemColors.ControlText : colorDiverso;
			TmpCheSviluppi3DAperti.ForeColor = TmpCheSviluppi3DAperti.Checked == Program.CS.SEst.InvioSviluppo3DAperti ? SystemColors.ControlText : colorDiverso;
			TmpCheSviluppiMsg.ForeColor = TmpCheSviluppiMsg.Checked == Program.CS.SEst.InvioSviluppoAllert ? SystemColors.ControlText : colorDiverso;
			TmpCheAbilitaLivelloHide.ForeColor = TmpCheAbilitaLivelloHide.Checked == Program.CS.SEst.UseInvioHideLivello ? SystemColors.ControlText : colorDiverso;
			// This box is compared with Program.CS.SviluppiTuttiItem directly, not with a field
			// under SEst.
			TmpCheSviluppaTuttiItem.ForeColor = TmpCheSviluppaTuttiItem.Checked == Program.CS.SviluppiTuttiItem ? SystemColors.ControlText : colorDiverso;

			// The PDF box is compared as a number, so Indeterminate (2) matches only a stored
			// value of 2.
			int Valore = Convert.ToInt32(TmpChePdfBiancoNero.CheckState);
			TmpChePdfBiancoNero.ForeColor = Valore == Program.CS.PDF_PrintBiancoNero_Ge ? SystemColors.ControlText : colorDiverso;

			TmpRadKeySalvaInvio3D.ForeColor = TmpRadKeySalvaInvio3D.Checked == Program.CS.SEst.TastoAzione3DInvio ? SystemColors.ControlText : colorDiverso;
			// The second radio button uses the same test as the first, so the pair always turns
			// blue or black together.
			TmpRadKeyAnnullaInvio3D.ForeColor = TmpRadKeySalvaInvio3D.Checked == Program.CS.SEst.TastoAzione3DInvio ? SystemColors.ControlText : colorDiverso;

			// Any single mismatch sets Diversi; it starts false on every call, so a form that
			// matches throughout leaves ButRipristina disabled.
			if (TmpCheInvio2D_01.Checked != Program.CS.SEst.EstInvio2D_01) Diversi = true;
			if (TmpCheInvio2D_02.Checked != Program.CS.SEst.EstInvio2D_02) Diversi = true;
			if (TmpCheInvio2D_03.Checked != Program.CS.SEst.EstInvio2D_03) Diversi = true;

			if (TmpCheInvio3D_01.Checked != Program.CS.SEst.EstInvio3D_01) Diversi = true;
			if (TmpCheInvio3D_02.Checked != Program.CS.SEst.EstInvio3D_02) Diversi = true;
			if (TmpCheInvio3D_03.Checked != Program.CS.SEst.EstInvio3D_03) Diversi = true;
			if (TmpCheInvio3D_04.Checked != Program.CS.SEst.EstInvio3D_04) Diversi = true;

			if (TmpChe2DdaLista3D.Checked != Program.CS.SEst.Invio2DdaLista3D) Diversi = true;
			if (TmpChe3DdaLista2D.Checked != Program.CS.SEst.Invio3DdaLista2D) Diversi = true;
			if (TmpCheNo3DdaLista3D.Checked != Program.CS.SEst.InvioNo3DdaLista3D) Diversi = true;

			if (TmpCheMsgFileInvio.Checked != Program.CS.SEst.MsgFileInvio_Active) Diversi = true;
			if (TmpChe3DAperti.Checked != Program.CS.SEst.Invio3DAperti) Diversi = true;
			if (TmpCheSviluppiAttivi2D.Checked != Program.CS.SEst.InvioSviluppoAttivi2D) Diversi = true;
			if (TmpCheSviluppiAttivi3D.Checked != Program.CS.SEst.InvioSviluppoAttivi3D) Diversi = true;
			if (TmpCheSviluppiLista2D.Checked != Program.CS.SEst.InvioSviluppoLista2D) Diversi = true;
			if (TmpCheSviluppiLista3D.Checked != Program.CS.SEst.InvioSviluppoLista3D) Diversi = true;
			if (TmpCheSviluppi3DAperti.Checked != Program.CS.SEst.InvioSviluppo3DAperti) Diversi = true;
			if (TmpCheSviluppiMsg.Checked != Program.CS.SEst.InvioSviluppoAllert) Diversi = true;
			if (TmpCheAbilitaLivelloHide.Checked != Program.CS.SEst.UseInvioHideLivello) Diversi = true;
			if (TmpCheSviluppaTuttiItem.Checked != Program.CS.SviluppiTuttiItem) Diversi = true;
			if (Convert.ToInt32(TmpChePdfBiancoNero.CheckState) != Program.CS.PDF_PrintBiancoNero_Ge) Diversi = true;

			// The radio pair is checked through the first button alone, since the second is always
			// its opposite.
			if (TmpRadKeySalvaInvio3D.Checked != Program.CS.SEst.TastoAzione3DInvio) Diversi = true;

			// TmpCheSviluppi3DAperti is editable only while TmpCheSviluppiAttivi2D is checked.
			// Disabling it keeps its Checked value, which Ok still saves.
			TmpCheSviluppi3DAperti.Enabled = TmpCheSviluppiAttivi2D.Checked;
			ButRipristina.Enabled = Diversi;
		}
        /// <summary>
        /// Builds a new Font from the current one with the style replaced entirely, so Regular also
        /// clears any bold or underline.
        /// </summary>
        private void SettaItalic(CheckBox ch)
        {
            if (ch.CheckState == CheckState.Indeterminate)
			{
				ch.Font = new System.Drawing.Font(ch.Font, System.Drawing.FontStyle.Italic);
			}
			else
			{
				ch.Font = new System.Drawing.Font(ch.Font, System.Drawing.FontStyle.Regular);
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// disposing is true when called through Dispose(); on the finalizer path only the base
			// class runs.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Codice generato da Progettazione Windows Form
		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAzioniTemp));
			this.GroFormatiInv3D = new System.Windows.Forms.GroupBox();
			this.TmpCheInvio3D_04 = new System.Windows.Forms.CheckBox();
			this.TmpCheInvio3D_03 = new System.Windows.Forms.CheckBox();
			this.TmpCheInvio3D_02 = new System.Windows.Forms.CheckBox();
			this.TmpCheInvio3D_01 = new System.Windows.Forms.CheckBox();
			this.GroFormatiInv2D = new System.Windows.Forms.GroupBox();
			this.TmpCheInvio2D_03 = new System.Windows.Forms.CheckBox();
			this.TmpCheInvio2D_02 = new System.Windows.Forms.CheckBox();
			this.TmpCheInvio2D_01 = new System.Windows.Forms.CheckBox();
			this.TmpCheSviluppiAttivi2D = new System.Windows.Forms.CheckBox();
			this.TmpChe3DAperti = new System.Windows.Forms.CheckBox();
			this.TmpCheSviluppiMsg = new System.Windows.Forms.CheckBox();
			this.TmpCheSviluppi3DAperti = new System.Windows.Forms.CheckBox();
			this.TmpCheMsgFileInvio = new System.Windows.Forms.CheckBox();
			this.ButOk = new System.Windows.Forms.Button();
			this.ButAnnulla = new System.Windows.Forms.Button();
			this.ButRipristina = new System.Windows.Forms.Button();
			this.TmpChe3DdaLista2D = new System.Windows.Forms.CheckBox();
			this.TmpChe2DdaLista3D = new System.Windows.Forms.CheckBox();
			this.GroAttivo2D = new System.Windows.Forms.GroupBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.LabKey3DInvio = new System.Windows.Forms.Label();
			this.TmpRadKeySalvaInvio3D = new System.Windows.Forms.RadioButton();
			this.TmpRadKeyAnnullaInvio3D = new System.Windows.Forms.RadioButton();
			this.GroAttivo3D = new System.Windows.Forms.GroupBox();
			this.TmpCheSviluppiAttivi3D = new System.Windows.Forms.CheckBox();
			this.GroEstensioniLista3D = new System.Windows.Forms.GroupBox();
			this.TmpCheNo3DdaLista3D = new System.Windows.Forms.CheckBox();
			this.TmpCheSviluppiLista3D = new System.Windows.Forms.CheckBox();
			this.GroEstensioniLista2D = new System.Windows.Forms.GroupBox();
			this.TmpCheSviluppiLista2D = new System.Windows.Forms.CheckBox();
			this.TabSelezione = new System.Windows.Forms.TabControl();
			this.TabFileAttivo = new System.Windows.Forms.TabPage();
			this.TabFileListe = new System.Windows.Forms.TabPage();
			this.TmpCheAbilitaLivelloHide = new System.Windows.Forms.CheckBox();
			this.TmpCheSviluppaTuttiItem = new System.Windows.Forms.CheckBox();
			this.TmpChePdfBiancoNero = new System.Windows.Forms.CheckBox();
			this.GroFormatiInv3D.SuspendLayout();
			this.GroFormatiInv2D.SuspendLayout();
			this.GroAttivo2D.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.GroAttivo3D.SuspendLayout();
			this.GroEstensioniLista3D.SuspendLayout();
			this.GroEstensioniLista2D.SuspendLayout();
			this.TabSelezione.SuspendLayout();
			this.TabFileAttivo.SuspendLayout();
			this.TabFileListe.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroFormatiInv3D
			// 
			this.GroFormatiInv3D.Controls.Add(this.TmpCheInvio3D_04);
			this.GroFormatiInv3D.Controls.Add(this.TmpCheInvio3D_03);
			this.GroFormatiInv3D.Controls.Add(this.TmpCheInvio3D_02);
			this.GroFormatiInv3D.Controls.Add(this.TmpCheInvio3D_01);
			this.GroFormatiInv3D.Location = new System.Drawing.Point(99, 15);
			this.GroFormatiInv3D.Name = "GroFormatiInv3D";
			this.GroFormatiInv3D.Size = new System.Drawing.Size(90, 156);
			this.GroFormatiInv3D.TabIndex = 5;
			this.GroFormatiInv3D.TabStop = false;
			this.GroFormatiInv3D.Text = "Da file 3D";
			// 
			// TmpCheInvio3D_04
			// 
			this.TmpCheInvio3D_04.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio3D_04.AutoSize = true;
			this.TmpCheInvio3D_04.Checked = true;
			this.TmpCheInvio3D_04.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio3D_04.Location = new System.Drawing.Point(15, 125);
			this.TmpCheInvio3D_04.Name = "TmpCheInvio3D_04";
			this.TmpCheInvio3D_04.Size = new System.Drawing.Size(40, 17);
			this.TmpCheInvio3D_04.TabIndex = 9;
			this.TmpCheInvio3D_04.Text = "Igs";
			this.TmpCheInvio3D_04.UseVisualStyleBackColor = true;
			this.TmpCheInvio3D_04.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheInvio3D_03
			// 
			this.TmpCheInvio3D_03.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio3D_03.AutoSize = true;
			this.TmpCheInvio3D_03.Checked = true;
			this.TmpCheInvio3D_03.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio3D_03.Location = new System.Drawing.Point(15, 103);
			this.TmpCheInvio3D_03.Name = "TmpCheInvio3D_03";
			this.TmpCheInvio3D_03.Size = new System.Drawing.Size(42, 17);
			this.TmpCheInvio3D_03.TabIndex = 8;
			this.TmpCheInvio3D_03.Text = "Sat";
			this.TmpCheInvio3D_03.UseVisualStyleBackColor = true;
			this.TmpCheInvio3D_03.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheInvio3D_02
			// 
			this.TmpCheInvio3D_02.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio3D_02.AutoSize = true;
			this.TmpCheInvio3D_02.Checked = true;
			this.TmpCheInvio3D_02.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio3D_02.Location = new System.Drawing.Point(15, 80);
			this.TmpCheInvio3D_02.Name = "TmpCheInvio3D_02";
			this.TmpCheInvio3D_02.Size = new System.Drawing.Size(42, 17);
			this.TmpCheInvio3D_02.TabIndex = 7;
			this.TmpCheInvio3D_02.Text = "Stp";
			this.TmpCheInvio3D_02.UseVisualStyleBackColor = true;
			this.TmpCheInvio3D_02.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheInvio3D_01
			// 
			this.TmpCheInvio3D_01.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio3D_01.AutoSize = true;
			this.TmpCheInvio3D_01.Checked = true;
			this.TmpCheInvio3D_01.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio3D_01.Location = new System.Drawing.Point(15, 58);
			this.TmpCheInvio3D_01.Name = "TmpCheInvio3D_01";
			this.TmpCheInvio3D_01.Size = new System.Drawing.Size(42, 17);
			this.TmpCheInvio3D_01.TabIndex = 6;
			this.TmpCheInvio3D_01.Text = "Pdf";
			this.TmpCheInvio3D_01.UseVisualStyleBackColor = true;
			this.TmpCheInvio3D_01.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// GroFormatiInv2D
			// 
			this.GroFormatiInv2D.Controls.Add(this.TmpCheInvio2D_03);
			this.GroFormatiInv2D.Controls.Add(this.TmpCheInvio2D_02);
			this.GroFormatiInv2D.Controls.Add(this.TmpCheInvio2D_01);
			this.GroFormatiInv2D.Location = new System.Drawing.Point(3, 15);
			this.GroFormatiInv2D.Name = "GroFormatiInv2D";
			this.GroFormatiInv2D.Size = new System.Drawing.Size(90, 156);
			this.GroFormatiInv2D.TabIndex = 1;
			this.GroFormatiInv2D.TabStop = false;
			this.GroFormatiInv2D.Text = "Da file 2D";
			// 
			// TmpCheInvio2D_03
			// 
			this.TmpCheInvio2D_03.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio2D_03.AutoSize = true;
			this.TmpCheInvio2D_03.Checked = true;
			this.TmpCheInvio2D_03.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio2D_03.Location = new System.Drawing.Point(20, 124);
			this.TmpCheInvio2D_03.Name = "TmpCheInvio2D_03";
			this.TmpCheInvio2D_03.Size = new System.Drawing.Size(42, 17);
			this.TmpCheInvio2D_03.TabIndex = 4;
			this.TmpCheInvio2D_03.Text = "Dxf";
			this.TmpCheInvio2D_03.UseVisualStyleBackColor = true;
			this.TmpCheInvio2D_03.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheInvio2D_02
			// 
			this.TmpCheInvio2D_02.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio2D_02.AutoSize = true;
			this.TmpCheInvio2D_02.Checked = true;
			this.TmpCheInvio2D_02.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio2D_02.Location = new System.Drawing.Point(20, 101);
			this.TmpCheInvio2D_02.Name = "TmpCheInvio2D_02";
			this.TmpCheInvio2D_02.Size = new System.Drawing.Size(48, 17);
			this.TmpCheInvio2D_02.TabIndex = 3;
			this.TmpCheInvio2D_02.Text = "Dwg";
			this.TmpCheInvio2D_02.UseVisualStyleBackColor = true;
			this.TmpCheInvio2D_02.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheInvio2D_01
			// 
			this.TmpCheInvio2D_01.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheInvio2D_01.AutoSize = true;
			this.TmpCheInvio2D_01.Checked = true;
			this.TmpCheInvio2D_01.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheInvio2D_01.Location = new System.Drawing.Point(20, 79);
			this.TmpCheInvio2D_01.Name = "TmpCheInvio2D_01";
			this.TmpCheInvio2D_01.Size = new System.Drawing.Size(42, 17);
			this.TmpCheInvio2D_01.TabIndex = 2;
			this.TmpCheInvio2D_01.Text = "Pdf";
			this.TmpCheInvio2D_01.UseVisualStyleBackColor = true;
			this.TmpCheInvio2D_01.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheSviluppiAttivi2D
			// 
			this.TmpCheSviluppiAttivi2D.AutoSize = true;
			this.TmpCheSviluppiAttivi2D.Checked = true;
			this.TmpCheSviluppiAttivi2D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppiAttivi2D.Location = new System.Drawing.Point(190, 13);
			this.TmpCheSviluppiAttivi2D.Name = "TmpCheSviluppiAttivi2D";
			this.TmpCheSviluppiAttivi2D.Size = new System.Drawing.Size(133, 17);
			this.TmpCheSviluppiAttivi2D.TabIndex = 16;
			this.TmpCheSviluppiAttivi2D.Text = "Salva Sviluppo lamiere";
			this.TmpCheSviluppiAttivi2D.UseVisualStyleBackColor = true;
			this.TmpCheSviluppiAttivi2D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpChe3DAperti
			// 
			this.TmpChe3DAperti.AutoSize = true;
			this.TmpChe3DAperti.Checked = true;
			this.TmpChe3DAperti.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpChe3DAperti.Location = new System.Drawing.Point(190, 57);
			this.TmpChe3DAperti.Name = "TmpChe3DAperti";
			this.TmpChe3DAperti.Size = new System.Drawing.Size(135, 17);
			this.TmpChe3DAperti.TabIndex = 18;
			this.TmpChe3DAperti.Text = "Salva 3D solo se aperti";
			this.TmpChe3DAperti.UseVisualStyleBackColor = true;
			this.TmpChe3DAperti.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheSviluppiMsg
			// 
			this.TmpCheSviluppiMsg.AutoSize = true;
			this.TmpCheSviluppiMsg.Checked = true;
			this.TmpCheSviluppiMsg.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppiMsg.Location = new System.Drawing.Point(23, 185);
			this.TmpCheSviluppiMsg.Name = "TmpCheSviluppiMsg";
			this.TmpCheSviluppiMsg.Size = new System.Drawing.Size(146, 17);
			this.TmpCheSviluppiMsg.TabIndex = 28;
			this.TmpCheSviluppiMsg.Text = "Avviso mancato Sviluppo";
			this.TmpCheSviluppiMsg.UseVisualStyleBackColor = true;
			this.TmpCheSviluppiMsg.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheSviluppi3DAperti
			// 
			this.TmpCheSviluppi3DAperti.AutoSize = true;
			this.TmpCheSviluppi3DAperti.Checked = true;
			this.TmpCheSviluppi3DAperti.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppi3DAperti.Location = new System.Drawing.Point(190, 35);
			this.TmpCheSviluppi3DAperti.Name = "TmpCheSviluppi3DAperti";
			this.TmpCheSviluppi3DAperti.Size = new System.Drawing.Size(171, 17);
			this.TmpCheSviluppi3DAperti.TabIndex = 17;
			this.TmpCheSviluppi3DAperti.Text = "Sviluppo lamiere solo 3D aperti";
			this.TmpCheSviluppi3DAperti.UseVisualStyleBackColor = true;
			this.TmpCheSviluppi3DAperti.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheMsgFileInvio
			// 
			this.TmpCheMsgFileInvio.AutoSize = true;
			this.TmpCheMsgFileInvio.Checked = true;
			this.TmpCheMsgFileInvio.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheMsgFileInvio.Location = new System.Drawing.Point(23, 207);
			this.TmpCheMsgFileInvio.MinimumSize = new System.Drawing.Size(0, 6);
			this.TmpCheMsgFileInvio.Name = "TmpCheMsgFileInvio";
			this.TmpCheMsgFileInvio.Size = new System.Drawing.Size(124, 17);
			this.TmpCheMsgFileInvio.TabIndex = 31;
			this.TmpCheMsgFileInvio.Text = "Messaggio su file 2D";
			this.TmpCheMsgFileInvio.UseVisualStyleBackColor = true;
			this.TmpCheMsgFileInvio.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// ButOk
			// 
			this.ButOk.Location = new System.Drawing.Point(412, 214);
			this.ButOk.Name = "ButOk";
			this.ButOk.Size = new System.Drawing.Size(81, 23);
			this.ButOk.TabIndex = 33;
			this.ButOk.Text = "Ok";
			this.ButOk.UseVisualStyleBackColor = true;
			this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
			// 
			// ButAnnulla
			// 
			this.ButAnnulla.Location = new System.Drawing.Point(499, 214);
			this.ButAnnulla.Name = "ButAnnulla";
			this.ButAnnulla.Size = new System.Drawing.Size(81, 23);
			this.ButAnnulla.TabIndex = 34;
			this.ButAnnulla.Text = "Annulla";
			this.ButAnnulla.UseVisualStyleBackColor = true;
			this.ButAnnulla.Click += new System.EventHandler(this.ButAnnulla_Click);
			// 
			// ButRipristina
			// 
			this.ButRipristina.Enabled = false;
			this.ButRipristina.Location = new System.Drawing.Point(306, 214);
			this.ButRipristina.Name = "ButRipristina";
			this.ButRipristina.Size = new System.Drawing.Size(100, 23);
			this.ButRipristina.TabIndex = 32;
			this.ButRipristina.Text = "Ripristina";
			this.ButRipristina.UseVisualStyleBackColor = true;
			this.ButRipristina.Click += new System.EventHandler(this.ButRipristina_Click);
			// 
			// TmpChe3DdaLista2D
			// 
			this.TmpChe3DdaLista2D.AutoSize = true;
			this.TmpChe3DdaLista2D.Checked = true;
			this.TmpChe3DdaLista2D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpChe3DdaLista2D.Location = new System.Drawing.Point(11, 37);
			this.TmpChe3DdaLista2D.Name = "TmpChe3DdaLista2D";
			this.TmpChe3DdaLista2D.Size = new System.Drawing.Size(70, 17);
			this.TmpChe3DdaLista2D.TabIndex = 22;
			this.TmpChe3DdaLista2D.Text = "Salva 3D";
			this.TmpChe3DdaLista2D.UseVisualStyleBackColor = true;
			this.TmpChe3DdaLista2D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpChe2DdaLista3D
			// 
			this.TmpChe2DdaLista3D.AutoSize = true;
			this.TmpChe2DdaLista3D.Checked = true;
			this.TmpChe2DdaLista3D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpChe2DdaLista3D.Location = new System.Drawing.Point(11, 37);
			this.TmpChe2DdaLista3D.Name = "TmpChe2DdaLista3D";
			this.TmpChe2DdaLista3D.Size = new System.Drawing.Size(70, 17);
			this.TmpChe2DdaLista3D.TabIndex = 25;
			this.TmpChe2DdaLista3D.Text = "Salva 2D";
			this.TmpChe2DdaLista3D.UseVisualStyleBackColor = true;
			this.TmpChe2DdaLista3D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// GroAttivo2D
			// 
			this.GroAttivo2D.Controls.Add(this.groupBox1);
			this.GroAttivo2D.Controls.Add(this.TmpCheSviluppiAttivi2D);
			this.GroAttivo2D.Controls.Add(this.TmpChe3DAperti);
			this.GroAttivo2D.Controls.Add(this.TmpCheSviluppi3DAperti);
			this.GroAttivo2D.Location = new System.Drawing.Point(6, 6);
			this.GroAttivo2D.Name = "GroAttivo2D";
			this.GroAttivo2D.Size = new System.Drawing.Size(372, 84);
			this.GroAttivo2D.TabIndex = 11;
			this.GroAttivo2D.TabStop = false;
			this.GroAttivo2D.Text = "File attivo 2D";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.LabKey3DInvio);
			this.groupBox1.Controls.Add(this.TmpRadKeySalvaInvio3D);
			this.groupBox1.Controls.Add(this.TmpRadKeyAnnullaInvio3D);
			this.groupBox1.Location = new System.Drawing.Point(3, 35);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(179, 46);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Tasto azione :  ";
			// 
			// LabKey3DInvio
			// 
			this.LabKey3DInvio.AutoSize = true;
			this.LabKey3DInvio.Location = new System.Drawing.Point(78, 0);
			this.LabKey3DInvio.Name = "LabKey3DInvio";
			this.LabKey3DInvio.Size = new System.Drawing.Size(74, 13);
			this.LabKey3DInvio.TabIndex = 12;
			this.LabKey3DInvio.Text = "Tasto azione :";
			// 
			// TmpRadKeySalvaInvio3D
			// 
			this.TmpRadKeySalvaInvio3D.AutoSize = true;
			this.TmpRadKeySalvaInvio3D.Location = new System.Drawing.Point(6, 21);
			this.TmpRadKeySalvaInvio3D.Name = "TmpRadKeySalvaInvio3D";
			this.TmpRadKeySalvaInvio3D.Size = new System.Drawing.Size(69, 17);
			this.TmpRadKeySalvaInvio3D.TabIndex = 14;
			this.TmpRadKeySalvaInvio3D.TabStop = true;
			this.TmpRadKeySalvaInvio3D.Text = "Salva 3D";
			this.TmpRadKeySalvaInvio3D.UseVisualStyleBackColor = true;
			this.TmpRadKeySalvaInvio3D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpRadKeyAnnullaInvio3D
			// 
			this.TmpRadKeyAnnullaInvio3D.AutoSize = true;
			this.TmpRadKeyAnnullaInvio3D.Location = new System.Drawing.Point(81, 21);
			this.TmpRadKeyAnnullaInvio3D.Name = "TmpRadKeyAnnullaInvio3D";
			this.TmpRadKeyAnnullaInvio3D.Size = new System.Drawing.Size(90, 17);
			this.TmpRadKeyAnnullaInvio3D.TabIndex = 15;
			this.TmpRadKeyAnnullaInvio3D.TabStop = true;
			this.TmpRadKeyAnnullaInvio3D.Text = "Non salva 3D";
			this.TmpRadKeyAnnullaInvio3D.UseVisualStyleBackColor = true;
			this.TmpRadKeyAnnullaInvio3D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// GroAttivo3D
			// 
			this.GroAttivo3D.Controls.Add(this.TmpCheSviluppiAttivi3D);
			this.GroAttivo3D.Location = new System.Drawing.Point(6, 93);
			this.GroAttivo3D.Name = "GroAttivo3D";
			this.GroAttivo3D.Size = new System.Drawing.Size(372, 38);
			this.GroAttivo3D.TabIndex = 19;
			this.GroAttivo3D.TabStop = false;
			this.GroAttivo3D.Text = "File attivo 3D";
			// 
			// TmpCheSviluppiAttivi3D
			// 
			this.TmpCheSviluppiAttivi3D.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.TmpCheSviluppiAttivi3D.AutoSize = true;
			this.TmpCheSviluppiAttivi3D.Checked = true;
			this.TmpCheSviluppiAttivi3D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppiAttivi3D.Location = new System.Drawing.Point(84, 15);
			this.TmpCheSviluppiAttivi3D.Name = "TmpCheSviluppiAttivi3D";
			this.TmpCheSviluppiAttivi3D.Size = new System.Drawing.Size(133, 17);
			this.TmpCheSviluppiAttivi3D.TabIndex = 20;
			this.TmpCheSviluppiAttivi3D.Text = "Salva Sviluppo lamiere";
			this.TmpCheSviluppiAttivi3D.UseVisualStyleBackColor = true;
			this.TmpCheSviluppiAttivi3D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// GroEstensioniLista3D
			// 
			this.GroEstensioniLista3D.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.GroEstensioniLista3D.Controls.Add(this.TmpCheNo3DdaLista3D);
			this.GroEstensioniLista3D.Controls.Add(this.TmpCheSviluppiLista3D);
			this.GroEstensioniLista3D.Controls.Add(this.TmpChe2DdaLista3D);
			this.GroEstensioniLista3D.Location = new System.Drawing.Point(196, 28);
			this.GroEstensioniLista3D.Name = "GroEstensioniLista3D";
			this.GroEstensioniLista3D.Size = new System.Drawing.Size(182, 110);
			this.GroEstensioniLista3D.TabIndex = 24;
			this.GroEstensioniLista3D.TabStop = false;
			this.GroEstensioniLista3D.Text = "File 3D ";
			// 
			// TmpCheNo3DdaLista3D
			// 
			this.TmpCheNo3DdaLista3D.AutoSize = true;
			this.TmpCheNo3DdaLista3D.Checked = true;
			this.TmpCheNo3DdaLista3D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheNo3DdaLista3D.Location = new System.Drawing.Point(11, 83);
			this.TmpCheNo3DdaLista3D.Name = "TmpCheNo3DdaLista3D";
			this.TmpCheNo3DdaLista3D.Size = new System.Drawing.Size(103, 17);
			this.TmpCheNo3DdaLista3D.TabIndex = 27;
			this.TmpCheNo3DdaLista3D.Text = "Non  salvare 3D";
			this.TmpCheNo3DdaLista3D.UseVisualStyleBackColor = true;
			this.TmpCheNo3DdaLista3D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheSviluppiLista3D
			// 
			this.TmpCheSviluppiLista3D.AutoSize = true;
			this.TmpCheSviluppiLista3D.Checked = true;
			this.TmpCheSviluppiLista3D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppiLista3D.Location = new System.Drawing.Point(11, 60);
			this.TmpCheSviluppiLista3D.Name = "TmpCheSviluppiLista3D";
			this.TmpCheSviluppiLista3D.Size = new System.Drawing.Size(93, 17);
			this.TmpCheSviluppiLista3D.TabIndex = 26;
			this.TmpCheSviluppiLista3D.Text = "Salva Sviluppi";
			this.TmpCheSviluppiLista3D.UseVisualStyleBackColor = true;
			this.TmpCheSviluppiLista3D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// GroEstensioniLista2D
			// 
			this.GroEstensioniLista2D.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.GroEstensioniLista2D.Controls.Add(this.TmpCheSviluppiLista2D);
			this.GroEstensioniLista2D.Controls.Add(this.TmpChe3DdaLista2D);
			this.GroEstensioniLista2D.Location = new System.Drawing.Point(6, 28);
			this.GroEstensioniLista2D.Name = "GroEstensioniLista2D";
			this.GroEstensioniLista2D.Size = new System.Drawing.Size(182, 110);
			this.GroEstensioniLista2D.TabIndex = 21;
			this.GroEstensioniLista2D.TabStop = false;
			this.GroEstensioniLista2D.Text = "File 2D";
			// 
			// TmpCheSviluppiLista2D
			// 
			this.TmpCheSviluppiLista2D.AutoSize = true;
			this.TmpCheSviluppiLista2D.Checked = true;
			this.TmpCheSviluppiLista2D.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppiLista2D.Location = new System.Drawing.Point(11, 60);
			this.TmpCheSviluppiLista2D.Name = "TmpCheSviluppiLista2D";
			this.TmpCheSviluppiLista2D.Size = new System.Drawing.Size(93, 17);
			this.TmpCheSviluppiLista2D.TabIndex = 23;
			this.TmpCheSviluppiLista2D.Text = "Salva Sviluppi";
			this.TmpCheSviluppiLista2D.UseVisualStyleBackColor = true;
			this.TmpCheSviluppiLista2D.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TabSelezione
			// 
			this.TabSelezione.Controls.Add(this.TabFileAttivo);
			this.TabSelezione.Controls.Add(this.TabFileListe);
			this.TabSelezione.Location = new System.Drawing.Point(195, 12);
			this.TabSelezione.Name = "TabSelezione";
			this.TabSelezione.SelectedIndex = 0;
			this.TabSelezione.Size = new System.Drawing.Size(392, 163);
			this.TabSelezione.TabIndex = 10;
			// 
			// TabFileAttivo
			// 
			this.TabFileAttivo.BackColor = System.Drawing.SystemColors.Control;
			this.TabFileAttivo.Controls.Add(this.GroAttivo2D);
			this.TabFileAttivo.Controls.Add(this.GroAttivo3D);
			this.TabFileAttivo.Location = new System.Drawing.Point(4, 22);
			this.TabFileAttivo.Name = "TabFileAttivo";
			this.TabFileAttivo.Padding = new System.Windows.Forms.Padding(3);
			this.TabFileAttivo.Size = new System.Drawing.Size(384, 137);
			this.TabFileAttivo.TabIndex = 0;
			this.TabFileAttivo.Text = "File Attivo ";
			// 
			// TabFileListe
			// 
			this.TabFileListe.BackColor = System.Drawing.SystemColors.Control;
			this.TabFileListe.Controls.Add(this.GroEstensioniLista2D);
			this.TabFileListe.Controls.Add(this.GroEstensioniLista3D);
			this.TabFileListe.Location = new System.Drawing.Point(4, 22);
			this.TabFileListe.Name = "TabFileListe";
			this.TabFileListe.Padding = new System.Windows.Forms.Padding(3);
			this.TabFileListe.Size = new System.Drawing.Size(384, 137);
			this.TabFileListe.TabIndex = 1;
			this.TabFileListe.Text = "File da Liste/Directory  ";
			// 
			// TmpCheAbilitaLivelloHide
			// 
			this.TmpCheAbilitaLivelloHide.AutoSize = true;
			this.TmpCheAbilitaLivelloHide.Checked = true;
			this.TmpCheAbilitaLivelloHide.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheAbilitaLivelloHide.Location = new System.Drawing.Point(405, 185);
			this.TmpCheAbilitaLivelloHide.Name = "TmpCheAbilitaLivelloHide";
			this.TmpCheAbilitaLivelloHide.Size = new System.Drawing.Size(175, 17);
			this.TmpCheAbilitaLivelloHide.TabIndex = 30;
			this.TmpCheAbilitaLivelloHide.Text = "Abilita Livello Draft nascondibile";
			this.TmpCheAbilitaLivelloHide.UseVisualStyleBackColor = true;
			this.TmpCheAbilitaLivelloHide.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpCheSviluppaTuttiItem
			// 
			this.TmpCheSviluppaTuttiItem.AutoSize = true;
			this.TmpCheSviluppaTuttiItem.Checked = true;
			this.TmpCheSviluppaTuttiItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.TmpCheSviluppaTuttiItem.Location = new System.Drawing.Point(175, 185);
			this.TmpCheSviluppaTuttiItem.Name = "TmpCheSviluppaTuttiItem";
			this.TmpCheSviluppaTuttiItem.Size = new System.Drawing.Size(222, 17);
			this.TmpCheSviluppaTuttiItem.TabIndex = 29;
			this.TmpCheSviluppaTuttiItem.Text = "Abilita sviluppi di tutti gli indici dei file Draft";
			this.TmpCheSviluppaTuttiItem.UseVisualStyleBackColor = true;
			this.TmpCheSviluppaTuttiItem.CheckedChanged += new System.EventHandler(this.TmpCheInvio_CheckedChanged);
			// 
			// TmpChePdfBiancoNero
			// 
			this.TmpChePdfBiancoNero.AutoSize = true;
			this.TmpChePdfBiancoNero.Checked = true;
			this.TmpChePdfBiancoNero.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.TmpChePdfBiancoNero.Location = new System.Drawing.Point(175, 207);
			this.TmpChePdfBiancoNero.Name = "TmpChePdfBiancoNero";
			this.TmpChePdfBiancoNero.Size = new System.Drawing.Size(126, 17);
			this.TmpChePdfBiancoNero.TabIndex = 32;
			this.TmpChePdfBiancoNero.Text = "PDF in bianco e nero";
			this.TmpChePdfBiancoNero.ThreeState = true;
			this.TmpChePdfBiancoNero.UseVisualStyleBackColor = true;
			this.TmpChePdfBiancoNero.CheckStateChanged += new System.EventHandler(this.TmpChePdfBiancoNero_CheckStateChanged);
			// 
			// FrmAzioniTemp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(592, 243);
			this.Controls.Add(this.TmpChePdfBiancoNero);
			this.Controls.Add(this.TmpCheSviluppaTuttiItem);
			this.Controls.Add(this.TmpCheAbilitaLivelloHide);
			this.Controls.Add(this.TabSelezione);
			this.Controls.Add(this.ButRipristina);
			this.Controls.Add(this.ButOk);
			this.Controls.Add(this.ButAnnulla);
			this.Controls.Add(this.TmpCheMsgFileInvio);
			this.Controls.Add(this.TmpCheSviluppiMsg);
			this.Controls.Add(this.GroFormatiInv3D);
			this.Controls.Add(this.GroFormatiInv2D);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmAzioniTemp";
			this.Text = "Impostazioni temporanee - Salva per invio";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAzioniTemp_FormClosed);
			this.Load += new System.EventHandler(this.FrmAzioniTemp_Load);
			this.Shown += new System.EventHandler(this.FrmAzioniTemp_Shown);
			this.GroFormatiInv3D.ResumeLayout(false);
			this.GroFormatiInv3D.PerformLayout();
			this.GroFormatiInv2D.ResumeLayout(false);
			this.GroFormatiInv2D.PerformLayout();
			this.GroAttivo2D.ResumeLayout(false);
			this.GroAttivo2D.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.GroAttivo3D.ResumeLayout(false);
			this.GroAttivo3D.PerformLayout();
			this.GroEstensioniLista3D.ResumeLayout(false);
			this.GroEstensioniLista3D.PerformLayout();
			this.GroEstensioniLista2D.ResumeLayout(false);
			this.GroEstensioniLista2D.PerformLayout();
			this.TabSelezione.ResumeLayout(false);
			this.TabFileAttivo.ResumeLayout(false);
			this.TabFileListe.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
