/*
 * Drives the properties dialog's editing and layout. SetProprietaAzione reads the form's Tag to
 * pick one of three modes: null for the open Solid Edge document, "PathFinder" for a chosen path,
 * or any other value for a list selection. It loads the data for that mode, then places and shows
 * the controls. StartProprietaAttivo stores the active document in proprietaDocument and then
 * hands off to ProprietaFile and ProprietaAttVerifica. ProprietaSoloLettura sets the shared
 * fileSoloLettura flag, locks the grid and filters for protected files, and refits the grid
 * between the path label and PanStato. The remaining handlers give RicTexEdit a cut, copy and
 * paste context menu.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidEdgeFramework;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
	public partial class FrmProprieta : Form
	{
		private void TolMenSelStartUpperNl_Click(object sender, EventArgs e)
{
	// Returns without change when FiltriViewMenuAnnulla reports true; only otherwise is the
	// selection edited with argument 3.
	if (FiltriViewMenuAnnulla()) { return; }
	ModificaTestoSelProprieta(3);
}

private void EditMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
{
    // The items are recomputed each time the menu opens, so they match the current selection and
    // clipboard; Clipboard.SetText rejects empty text, and disabling Cut and Copy on an empty
    // selection keeps the handlers below from passing it one.
    TolStripMenTaglia.Enabled = RicTexEdit.SelectedText != "";
    TolStripMenCopia.Enabled = RicTexEdit.SelectedText != "";
    TolStripMenIncolla.Enabled = Clipboard.ContainsText();
}

private void TolStripMenTaglia_Click(object sender, EventArgs e)
{
    Clipboard.Clear();
    Clipboard.SetText(RicTexEdit.SelectedText);
    // Assigning an empty string deletes the selected text, which completes the cut once the text
    // is on the clipboard.
    RicTexEdit.SelectedText = "";
}

private void TolStripMenCopia_Click(object sender, EventArgs e)
{
    Clipboard.Clear();
    Clipboard.SetText(RicTexEdit.SelectedText);
}

private void TolStripMenIncolla_Click(object sender, EventArgs e)
{
    if (Clipboard.ContainsText())
    {
        RicTexEdit.SelectedText = Clipboard.GetText();
        // The paste replaces the selection, so Copy stays off until the next opening recomputes
        // it.
        TolStripMenCopia.Enabled = false;
    }
}

private void SetProprietaAzione(bool SetPosizione)
{
	Cursor = Cursors.WaitCursor;
	Application.UseWaitCursor = true;
    // Each branch loads its data first and lays out afterwards, because positions are taken from
    // the final Height and Width; with Height 600 and panStato_StartTop 80, PanStato.Top becomes
    // 520, or 545 in list mode.
    switch ((Tag))
    {
        case null:
            // BackColor Filtri ButDocumento
			PanFinder.BackColor = SystemColors.Control;
			LabPercorso.BackColor = SystemColors.Control;
			TexPercorso.BackColor = SystemColors.Control;
			StartProprietaAttivo();
			if (SetPosizione)
			{
				Program.PR.PosizionaForm(this, ref Program.PR.Proprieta_Left, ref Program.PR.Proprieta_Top, Program.PR.Proprieta_Width, Program.PR.Proprieta_Height);
			}
			ButSelAzione.Image = ImlAzione.Images[0];
			ButSelAzione.Enabled = true;
			ButtonAggiornaProprieta();
			// Con Frontespizio
			DgvProprieta.Height = Height - DgvProprieta.Top - dgvProprieta_StartHeight;
			PanStato.Top = Height - panStato_StartTop;
			ButFileCollegato.Visible = true;
			// Con Custom
			CheCustom.Top = Height - cheCustom_StartTop;
			CheCustom.Checked = Program.PR.Proprieta_Custom;
			CheCustom.Left = cheCustom_StartLeft;
			// Con Nuove
			ButNuovo.Top = Height - butNuovo_StartTop;
			ButNuovo.Visible = Program.PR.Proprieta_Custom;
			ButNuovo.Left = butNuovo_StartLeft;
			// Con Aperto
			CheAperto.Visible = true;
			CheAperto.Checked = Program.FrPrincipale.ProprietaAperto;
			CheAperto.Left = Width - cheAperto_StartLeft;
			// Attivo
			CheAuto.Visible = true;
			CheAuto.Checked = Program.FrPrincipale.ProprietaAuto;
			// Button
			PanButton.Visible = true;
			// The label follows the same ProprietaAperto flag that CheAperto shows.
			ButAnnulla.Text = Program.FrPrincipale.ProprietaAperto? Program.LI.Chiudi : Program.LI.Annulla;
			break;
		// Path mode rechecks the file already loaded instead of reading the active document, keeps
		// the finder panel colours and hides the auto check box.
		case "PathFinder":
			ProprietaAttVerifica(true);
			if (SetPosizione)
			{
				Program.PR.PosizionaForm(this, ref Program.PR.Proprieta_Left, ref Program.PR.Proprieta_Top, Program.PR.Proprieta_Width, Program.PR.Proprieta_Height);
			}
			ButSelAzione.Image = ImlAzione.Images[1];
			ButSelAzione.Enabled = true;
			// Con Frontespizio
			DgvProprieta.Height = Height - DgvProprieta.Top - dgvProprieta_StartHeight;
			PanStato.Top = Height - panStato_StartTop;
			ButFileCollegato.Visible = true;
			// Con Custom
			CheCustom.Top = Height - cheCustom_StartTop;
			CheCustom.Checked = Program.PR.Proprieta_Custom;
			// Con Nuove
			ButNuovo.Top = Height - butNuovo_StartTop;
			ButNuovo.Visible = Program.PR.Proprieta_Custom;
			ButNuovo.Left = butNuovo_StartLeft;
			// Con Aperto
			CheAperto.Visible = true;
			CheAperto.Checked = Program.FrPrincipale.ProprietaAperto;
			CheAperto.Left = Width - cheAperto_StartLeft + 25;
			// Attivo
			CheAuto.Visible = false;
			// Button
			PanButton.Visible = true;
			ButAnnulla.Text = Program.FrPrincipale.ProprietaAperto ? Program.LI.Chiudi : Program.LI.Annulla;
			break;
		// List mode takes its size from the saved settings and opens near the mouse; with
		// PanButton hidden, the grid grows by 25, PanStato drops 25, and the Custom box and New
		// button move down and left by 27.
		default:
			// BackColor Filtri ButDocumento
			PanFinder.BackColor = SystemColors.Control;
			LabPercorso.BackColor = SystemColors.Control;
			TexPercorso.BackColor = SystemColors.Control;
			StartProprietaLista();
			if (SetPosizione)
			{
				Program.FrPrincipale.PosizionaFormMouse(this, 50, 100);
			}
			Width = Program.PR.Proprieta_Width;
			Height = Program.PR.Proprieta_Height;
			ButSelAzione.Image = ImlAzione.Images[2];
			ButSelAzione.Enabled = false;
			// Con Frontespizio
			DgvProprieta.Height = Height - DgvProprieta.Top - dgvProprieta_StartHeight + 25;
			PanStato.Top = Height - panStato_StartTop + 25;
			ButFileCollegato.Visible = false;
			// Con Custom
			CheCustom.Top = Height - cheCustom_StartTop + 27;
			CheCustom.Checked = Program.PR.Proprieta_Custom;
			CheCustom.Left = cheCustom_StartLeft - 27;
			// Con Nuove
			ButNuovo.Top = Height - butNuovo_StartTop + 27;
			ButNuovo.Visible = Program.PR.Proprieta_Custom;
			ButNuovo.Left = butNuovo_StartLeft - 27;
			// Con Aperto
			CheAperto.Visible = false;
			CheAperto.Checked = false;
			// Attivo
			CheAuto.Visible = false;
			// Button
			PanButton.Visible = false;
			ButAnnulla.Text = Program.LI.Annulla;
			break;
	}
	Cursor = Cursors.Default;
	Application.UseWaitCursor = false;
}

private bool ProprietaSoloLettura(string fullName)
{
	// The name is normalised through FILTRANOMEFILE before the disk check.
	fullName = Program.PR.FILTRANOMEFILE(fullName);

	LabFileInUsoLb.Text = "";
	fileSoloLettura = false;
	// A path that does not exist counts as writable, leaving the grid and filters editable.
	if (System.IO.File.Exists(fullName) && new System.IO.FileInfo(fullName).IsReadOnly)
	{
		LabFileInUsoLb.Text = Program.LI.File_Protetto_I_Scrittura;
		fileSoloLettura = true;
	}
	LabFileInUsoLb.Visible = fileSoloLettura;
	DgvProprieta.ReadOnly = fileSoloLettura;

	// Assegnazione del ReadOnly dei Filtri
	ComFilti_Gr.Enabled = !fileSoloLettura;
	ComFilti_Fi.Enabled = !fileSoloLettura;
	ComStato.Enabled = !fileSoloLettura;
	// Sistemazione DgvProprieta.Top
	Int32 n0 = 24, n1;
	if (fileSoloLettura)
	{
		n1 = LabFileInUsoLb.Top;
	}
	else
	{
		n1 = LabPercorso.Top;
	}
	Int32 n = n0 + n1;
	DgvProprieta.Top = n;
	// Sistemazione DgvProprieta.Height
	DgvProprieta.Height = PanStato.Top - (1 + n);

	return fileSoloLettura;
}

private void StartProprietaAttivo()
{
	// Verifica Solid
	try
	{
		// Without a Solid Edge application the linked-file, custom and reload controls are turned
		// off and the method returns early, skipping the icon and the final check.
		if (Program.FrPrincipale.Se_Application == null)
		{
			ButFileCollegato.Enabled = false;
			ButFileCollegato.BackgroundImage = null;
			CheCustom.Enabled = false;
			ButRicarica.Visible = false;
			return;
		}
		proprietaDocument = (SolidEdgeDocument)(Program.FrPrincipale.Se_Application.ActiveDocument);
		ProprietaFile(Program.PR.Proprieta_VediProp);
	}
	catch
	{
		ButFileCollegato.Enabled = false;
		ButFileCollegato.BackgroundImage = null;
		CheCustom.Enabled = false;
		ButRicarica.Visible = false;
	}
	// The reload icon is refreshed from Program.CS.AggiornaProprieta each time active-document
	// mode starts.
	if (! Program.CS.AggiornaProprieta)
	{
		ButRicarica.Image = ImlListView.Images[IMIND_AGG_MAN];
	}
	else
	{
		ButRicarica.Image = ImlListView.Images[IMIND_AGG_RED];
	}
	ProprietaAttVerifica(true);
}
}
}
