/*
 * Handles the toolbar's events. The undo and redo drop-downs are rebuilt from Undo.FileUndo and
 * Undo.FileRedo each time they open, with one item per file whose Tag holds its list index. That
 * index is read back on click, hover and right-click to roll back, preview or open the path menu.
 * The archive and send buttons suspend application events and disable TolStrip while they export,
 * and restore both in finally blocks. The context menu recomputes its enabled entries from the
 * open-window flags in Program.PR each time it opens, and its settings items write into
 * Program.PR.DatiBarra and then call SettBarra.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRo
{

public partial class FrmPrincipale : Form
{
	//Eventi della Barra

    //Barra delle funzioni

    private void TolStrUndo_DropDownOpening(object sender, EventArgs e)
	{

        // Riempie il sub
        TolStrUndo.DropDownItems.Clear();
        // Clears the marker that item MouseEnter sets, so a leave with no hover before it closes
        // the preview.
        TolStrUndo.Tag = "";

        // Aggiorna i colori dei files in base a quelli aperti ********************************************
        Program.PR.FileAperto(false);

        // Converte la coordinata in ritardo
        TolStrUndoItem00.Tag = Control.MousePosition.X.ToString() ?? "";

        // Carica i sub della lista precedente
        System.Array.Resize(ref TolStrUndoItem, Undo.FileUndo.Count);
		int c; // counter object
        // The item array was just resized to the list length, so no entries from a longer earlier
        // list remain; an empty FileUndo gives a zero-length array and an empty drop-down.
        for (c = 0; c <= Undo.FileUndo.Count - 1; c++)
		{
			TolStrUndoItem[c] = new ToolStripMenuItem();
			TolStrUndoItem[c].Name = "TolStrUndoIt_" + c.ToString();
			// Tag is the list index with a leading zero, e.g. item 12 gets "012", which
			// Convert.ToInt32 in the handlers parses back to 12.
			TolStrUndoItem[c].Tag = "0" + c.ToString();
			TolStrUndoItem[c].ToolTipText = Program.LI.Click_Dx_Opzioni_Percorso;
            // Only the file name is shown; the full path stays in FileUndo and is reached through
            // the index.
            TolStrUndoItem[c].Text = System.IO.Path.GetFileName(Undo.FileUndo.ElementAt(c));
            // Files reported open keep the normal text color, the others use ColorUndoChiuso.
            TolStrUndoItem[c].ForeColor = Program.PR.FileAperto(Undo.FileUndo.ElementAt(c)) == true ? SystemColors.ControlText : Program.PR.ColorUndoChiuso;

			// All items share these handlers; each handler finds its item through sender.
			TolStrUndoItem[c].MouseDown += TolStrUndoItem_MouseDown;
			TolStrUndoItem[c].MouseEnter += TolStrUndoItem_MouseEnter;
			TolStrUndoItem[c].MouseLeave += TolStrUndoItem_MouseLeave;
			TolStrUndoItem[c].MouseLeave += TolStrUndoItem_MouseLeave;

            TolStrUndo.DropDownItems.AddRange(new[] { TolStrUndoItem[c] });
		}
	}
	private void TolStrUndoItem_MouseDown(object sender, MouseEventArgs e)
	{
		// The index is only valid while FileUndo is unchanged since the drop-down was built.
		int p1 = Convert.ToInt32((sender as ToolStripItem).Tag);
		if (e.Button == MouseButtons.Left)
		{
			// The rollback runs only while the drop-down is still shown, but the drop-down is
			// closed on any left click.
			if (TolStrUndo.DropDown.Visible)
			{
                // TolStrip is disabled during FileUndo_Undo so no other toolbar command can start
                // while it works.
                TolStrip.Enabled = false;
                Undo.FileUndo_Undo(p1);
				TolStrip.Enabled = true;
			}
			TolStrUndo.DropDown.Close();
		}
		else if (e.Button == MouseButtons.Right)
		{
            // Right click opens the path menu for the full path stored at that index.
            MenuMouseDx(Undo.FileUndo.ElementAt(p1));
        }
	}
	private void TolStrUndoItem_MouseEnter(object sender, EventArgs e)
	{
		ToolStripItem p1Old = sender as ToolStripItem;
		int p1 = Convert.ToInt32(p1Old.Tag);

		// "Annulla" tells the MouseLeave that follows this enter to keep the preview open.
		TolStrUndo.Tag = "Annulla";
		// Direction -1 marks an undo preview (the redo list passes 1); the position adds the form,
		// toolbar and button offsets to the item's top, and the width is the item's, so the
		// preview sits beside the hovered row.
		AnteprimaUndo(this, -1, p1, Left + TolStrip.Left + TolStrUndo.Bounds.Left, Top + TolStrip.Top + TolStrip.Top + TolStrUndo.Height + p1Old.Bounds.Top, p1Old.Bounds.Width);
		Focus();
	}
	private void TolStrUndoItem_MouseLeave(object sender, EventArgs e)
	{
		// A leave right after an enter only resets the marker; a leave with the marker already
		// empty closes the preview.
		if (Convert.ToString(TolStrUndo.Tag) != "Annulla")
		{
			AnteprimaUndo(0, 0, 0);
		}
		TolStrUndo.Tag = "";
	}

	/// <summary>
	/// Redoes the latest step with no index, unlike the drop-down items which pass one, then calls
	/// TestPrint.
	/// </summary>
	private void TolButRedo_Click(object sender, EventArgs e)
	{
        TolStrip.Enabled = false;
        Undo.FileUndo_Redo();
		TolStrip.Enabled = true;
		TestPrint();
	}
	private void TolButRedo_MouseDown(object sender, MouseEventArgs e)
	{
		// Right button down shows a redo preview at the click point; MouseUp and MouseLeave close
		// it, so it shows only while the button is held over the control.
		if (e.Button == MouseButtons.Right)
		{
			AnteprimaUndo(1, e.X, e.Y);
		}
	}
	private void TolButRedo_MouseLeave(object sender, EventArgs e)
	{
		AnteprimaUndo(0, 0, 0);
	}
	private void TolButRedo_MouseUp(object sender, MouseEventArgs e)
	{
		AnteprimaUndo(0, 0, 0);
	}

	// 0tolstrRedo

	private void TolStrRedo_DropDownClosed(object sender, EventArgs e)
	{
		// Closing the redo list always clears any preview left open.
		AnteprimaUndo(0, 0, 0);
	}
	/// <summary>
	/// Same build as the undo drop-down but over FileRedo, run on DropDownOpened.
	/// </summary>
	private void TolStrRedo_DropDownOpened(object sender, EventArgs e)
	{

        // Riempie il sub
        TolStrRedo.DropDownItems.Clear();
        TolStrRedo.Tag = "";

        // Aggiorna i colori dei files in base a quelli aperti ********************************************
        Program.PR.FileAperto(false);

        // Converte la coordinata in ritardo
        TolStrUndoItem00.Tag = Control.MousePosition.X.ToString() ?? "";

        // Carica i sub della lista precedente
        System.Array.Resize(ref TolStrRedoItem, Undo.FileRedo.Count);
		int c;
        for (c = 0; c <= Undo.FileRedo.Count - 1; c++)
        {
			TolStrRedoItem[c] = new ToolStripMenuItem();
			TolStrRedoItem[c].Name = "TolStrRedoIt_" + c.ToString();
			// Same index encoding as the undo list: item 3 gets "03".
			TolStrRedoItem[c].Tag = "0" + c.ToString();
			TolStrRedoItem[c].ToolTipText = Program.LI.Click_Dx_Opzioni_Percorso;
            TolStrRedoItem[c].Text = System.IO.Path.GetFileName(Undo.FileRedo.ElementAt(c));
            TolStrRedoItem[c].ForeColor = Program.PR.FileAperto(Undo.FileRedo.ElementAt(c)) == true ? SystemColors.ControlText : Program.PR.ColorUndoChiuso;

            TolStrRedoItem[c].MouseDown += TolStrRedoItem_MouseDown;
            TolStrRedoItem[c].MouseEnter += TolStrRedoItem_MouseEnter;
            TolStrRedoItem[c].MouseLeave += TolStrRedoItem_MouseLeave;
            TolStrRedoItem[c].MouseLeave += TolStrRedoItem_MouseLeave;

            TolStrRedo.DropDownItems.AddRange(new[] { TolStrRedoItem[c] });
		}
	}
	private void TolStrRedoItem_MouseDown(object sender, MouseEventArgs e)
	{
		int p1 = Convert.ToInt32((sender as ToolStripItem).Tag);
		if (e.Button == MouseButtons.Left)
		{
			if (TolStrRedo.DropDown.Visible)
			{
				TolStrip.Enabled = false;
                // Passes the index so the redo runs up to the chosen entry, not just the latest
                // one.
                Undo.FileUndo_Redo(p1);
				TolStrip.Enabled = true;
			}
			TolStrRedo.DropDown.Close();
		}
		else if (e.Button == MouseButtons.Right)
		{
            MenuMouseDx(Undo.FileRedo.ElementAt(p1));
        }
	}
	private void TolStrRedoItem_MouseEnter(object sender, EventArgs e)
	{
		ToolStripItem p1Old = sender as ToolStripItem;
		int p1 = Convert.ToInt32(p1Old.Tag);

		TolStrRedo.Tag = "Annulla";
		// Direction 1 marks a redo preview; the offsets are built as for the undo list.
		AnteprimaUndo(this, 1, p1, Left + TolStrip.Left + TolStrRedo.Bounds.Left, Top + TolStrip.Top + TolStrip.Top + TolStrRedo.Height + p1Old.Bounds.Top, p1Old.Bounds.Width);
		Focus();
	}
	private void TolStrRedoItem_MouseLeave(object sender, EventArgs e)
	{
		if (Convert.ToString(TolStrRedo.Tag) != "Annulla")
		{
			AnteprimaUndo(0, 0, 0);
		}
		TolStrRedo.Tag = "";
	}

	// 1SalvaArchivio

	private void TolButSalvaArchivio_Click(object sender, EventArgs e)
	{
		// Only an active document whose type is a draft goes on; any other type leaves the button
		// doing nothing.
		var ao = DocumentoAttivo();
		if (ao == null)
			return;

		if ((SolidEdgeFramework.DocumentTypeConstants)ao == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
		{
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			// ModeInvio is saved and forced to false for the archive export, then set back once
			// the export is done.
			bool mode = Program.CS.SEst.ModeInvio;
			Program.CS.SEst.ModeInvio = false;
			try
			{
				// Events are suspended and the toolbar disabled; DoEvents lets the disabled state
				// paint before the long export, and the finally block undoes all of it even when
				// the export throws.
				SospendeEventiApplicazione();
				TolStrip.Enabled = false;
				Application.DoEvents();

				// SaveEst_2D_MultilploArchivio sets these three flags, and each one gates the date
				// update of one archive format.
				bool ai = false;
				bool aj = false;
				bool ak = false;
				string path = "";


				if (TestoValido(Se_ActiveDocument.Name))
				{
					var dr = (SolidEdgeDraft.DraftDocument)Se_ActiveDocument;
					var fileInfo = new System.IO.FileInfo(Se_ActiveDocument.FullName);
					// The draft's last write time is captured before exporting, so
					// AggiornaDataSalvataggio can stamp it onto each exported file and the archive
					// copies carry the drawing's date.
					dateTime_WriteDraft = fileInfo.LastWriteTime;
					dateTime_Start = DateTime.Now;

					int index = 0;
					// An empty path from PercorsoArchivio skips both the export and the date
					// updates.
					path = PercorsoArchivio(dr, false, ref index);
					if (path != "")
					{
						SaveEst_2D_MultilploArchivio(false, false, ref ai, ref aj, ref ak);
						// "<Nativo>" is matched case-insensitively and means the drawing's own
						// folder.
						if (path.ToUpper() == "<Nativo>".ToUpper())
							path = System.IO.Path.GetDirectoryName(Se_ActiveDocument.FullName);
						// A format is dated only when its Est2D flag is on and the export set its
						// flag; & on bools evaluates both sides.
						if (Program.CS.SEst.Est2D_01 & ai)
							AggiornaDataSalvataggio(Se_ActiveDocument, SelPercorsoArchivio(path, Program.CS.FSave2D_Arc[0]), Se_ActiveDocument.Name, "", Program.CS.FSave2D_Arc[0]);
						if (Program.CS.SEst.Est2D_02 & aj)
							AggiornaDataSalvataggio(Se_ActiveDocument, SelPercorsoArchivio(path, Program.CS.FSave2D_Arc[1]), Se_ActiveDocument.Name, "", Program.CS.FSave2D_Arc[1]);
						if (Program.CS.SEst.Est2D_03 & ak)
							AggiornaDataSalvataggio(Se_ActiveDocument, SelPercorsoArchivio(path, Program.CS.FSave2D_Arc[2]), Se_ActiveDocument.Name, "", Program.CS.FSave2D_Arc[2]);
					}
				}

			}
			finally
			{
				Program.CS.SEst.ModeInvio = mode;
                TolStrip.Enabled = true;
                RipristinaEventiApplicazione();
				Cursor.Current = Cursors.Default;
				Application.UseWaitCursor = false;
			}
		}
	}
	/// <summary>
	/// Builds the exported file name as percorso\ + name without extension + rev + optional suffix
	/// + FormatiSave2D[tipo, 1]; e.g. nomefile "Tav1.dft", rev "", column 4 not "true" and column 1
	/// ".pdf" give percorso\Tav1.pdf.
	/// </summary>
	private void AggiornaDataSalvataggio(SolidEdgeFramework.SolidEdgeDocument document, string percorso, string nomefile, string rev, int tipo)
	{
		// Modifica la data ultimo salvataggio del file esportato con quella del documento Draft ***************************************
		string A;
		string B;
		string C;
		int index;

		A = "";
		// The CodaComuni_2D suffix is added only when column 4 of the format row is the text
		// "true".
		if (Program.CS.FormatiSave2D[tipo, 4] == "true")
		{
			A = Program.CS.CodaComuni_2D;
		}
		B = Program.CS.FormatiSave2D[tipo, 1];
		C = nomefile;
		index = C.LastIndexOf(".");
		// index > 0 keeps names with no dot (-1) or a leading dot (0) whole.
		if (index > 0)
		{
			C = C.Substring(0, index);
		}

		var fn = percorso + @"\" + C + rev + A + B;
		try
		{
			// The date is set only when the document has a path and the file exists; errors from
			// setting it are swallowed, so a locked file keeps its date and no message is shown.
			if (document.Path != "" && System.IO.File.Exists(fn))
			{
				System.IO.File.SetLastWriteTime(fn, dateTime_WriteDraft);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Send mode: ModeInvio is true for the whole run and is set back to the saved value after the
	/// print server closes.
	/// </summary>
	private void TolButSalvaInvio_Click(object sender, EventArgs e)
	{
		if (DocumentoAttivo() == null)
			return;
		bool mode = Program.CS.SEst.ModeInvio;
		Program.CS.SEst.ModeInvio = true;
		// When the print settings check fails, nothing is exported and the mode goes back.
		if (!Program.FrPrincipale.ControlloImpStampa())
		{
			Program.CS.SEst.ModeInvio = mode;
			return;
		}
		try
		{
			Program.FrPrincipale.SospendeEventiApplicazione();
            TolStrip.Enabled = false;
            Application.DoEvents();

			Program.PR.ServerStampa_Open();
			// The export runs only when ServerStampa_Error(false) returns false after opening; the
			// error state is checked again after the export, and the server is closed either way.
			if (!Program.PR.ServerStampa_Error(false))
			{
				SaveEst3D_2D_Multiplo(false);
				Program.PR.ServerStampa_Error(false);
			}
			Program.PR.ServerStampa_Close();

			Program.CS.SEst.ModeInvio = mode;
		}

		finally
		{
            TolStrip.Enabled = true;
            Program.FrPrincipale.RipristinaEventiApplicazione();
		}
	}
	private void TolStrAzione_DropDown(object sender, EventArgs e)
	{
		TolStrAzione.BackColor = SystemColors.Window;
	}
	private void TolStrAzione_DropDownClosed(object sender, EventArgs e)
	{
		// A sandy brown back color flags that printing is part of the chosen action; while the
		// list is open it stays plain.
		TolStrAzione.BackColor = !Program.PR.OggStampa ? SystemColors.Window : Color.SandyBrown;
	}
	private void TolStrAzione_MouseEnter(object sender, EventArgs e)
	{
        TolStrip.Focus();
	}
	private void TolStrAzione_SelectedIndexChanged(object sender, EventArgs e)
	{
		// Index 0 saves only, index 1 prints only, any other index (e.g. 2) sets both flags.
		Program.PR.OggSalva = TolStrAzione.SelectedIndex != 1;
		Program.PR.OggStampa = TolStrAzione.SelectedIndex != 0;

		TolStrAzione.BackColor = !Program.PR.OggStampa ? SystemColors.Window : Color.SandyBrown;
		TolButSalvaInvio.ToolTipText = TolStrAzione.SelectedItem.ToString() + Program.LI.In_Modalita_Invio;
		// The button image is taken from the TolDropImmageAzione item at AzioneAttiva.
		TolButSalvaInvio.Image = TolDropImmageAzione.DropDownItems[Program.PR.AzioneAttiva].Image;

        PicLogo.Focus();
	}

	// 2SalvaCopia

	private void TolButMultiSave_Click(object sender, EventArgs e)
	{
        ApreSalvaStampaLista();
	}

	// 3SalvaDirectory

	private void TolButSalvaDirectory_Click(object sender, EventArgs e)
	{
        ApreSalvaStampaDirectory();
	}

	// 4SalvaSerie

	private void TolButSalvaSerie_Click(object sender, EventArgs e)
	{
        SalvaSerie();
	}

	// Apri

	private void TolButApri_Click(object sender, EventArgs e)
	{
		base.Cursor = Cursors.WaitCursor;
		Application.UseWaitCursor = true;

		// With the file filter not active, the path in TolButApri.Tag is brought forward if
		// already open, otherwise opened; with the filter active the draft from the Pathfinder is
		// opened instead.
		if (TolStrPropFiltro.BackColor != Program.PR.ColorFiltroFile)
		{
            // Apre il documento selezionato nel Pathfinder
            string path = Convert.ToString(TolButApri.Tag);
			if (!Program.PR.AttivaDocumento(path))
			{
				Program.PR.ApreDocumento(Convert.ToString(TolButApri.Tag), false);
			}
		}
		else
		{
            ApreDraftPathFinder();
        }
        base.Cursor = Cursors.Default;
		Application.UseWaitCursor = false;
	}

	// 8Recenti

	private void TolDropRecenti_Click(object sender, EventArgs e)
	{
		int TotDoc = 0;
		try
		{
			// Reading the document count can throw when the application is not reachable; TotDoc
			// then stays 0 and Save is disabled.
			TotDoc = Program.FrPrincipale.Se_Application.Documents.Count;
		}
		catch
		{
		}
		TolStripRecentiSave.Enabled = TotDoc > 0;
		// Load and Empty are enabled only when Recenti.dat exists; the name is appended directly,
		// so DirApplicationDATI must end with a separator.
		TolStripRecentiLoad.Enabled = System.IO.File.Exists(Program.CS.DirApplicationDATI + "Recenti.dat");
		TolStripRecentiSvuota.Enabled = TolStripRecentiLoad.Enabled;
	}
	private void TolStripRecentiSave_Click(object sender, EventArgs e)
	{
		TolStrip.Enabled = false;
		Program.PR.SalvaDocRecenti();
		TolStrip.Enabled = true;
	}
	private void TolStripRecentiLoad_Click(object sender, EventArgs e)
	{
		TolStrip.Enabled = false;
		Program.PR.LoadDocRecenti();
		TolStrip.Enabled = true;
	}
	private void TolStripRecentiSvuota_Click(object sender, EventArgs e)
	{
		try
		{
			// Any failure to delete shows a message; a missing file does not throw and is passed
			// over.
			System.IO.File.Delete(Program.CS.DirApplicationDATI + "Recenti.dat");
		}
		catch
		{
			MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_012, Program.NewLine(Program.LI.Msg_Text_014), 1, 1, Program.LI.Ok, "", "", "");
		}
	}

	// 9Sospensione

	private void TolButSospensione_Click(object sender, EventArgs e)
	{
		SospendiRipristinaEventi();
		Titolo();
	}

	// 10OpzioniAzioni

	private void TolButTemporanei_Click(object sender, EventArgs e)
	{
		Program.FrAzioniTemp.Tag = "0";
		Program.FrAzioniTemp.ShowDialog();
		// The check mark is read again after the dialog closes, so it matches the temporary
		// actions as set there.
		TolButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
	}

	// 11Stampante

	private void TolButStampante_Click(object sender, EventArgs e)
	{
		FrStampa.Tag = true;
		FrStampa.ShowDialog();
		// Checked only when FileSetStampa and AzTempoPrinter() are both true.
		TolButStampante.Checked = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();
	}

	// 12Opzioni

	private void TolButOpzioni_Click(object sender, EventArgs e)
	{
		// The form stays disabled while the settings run, so the toolbar takes no clicks
		// meanwhile.
		Enabled = false;
		Application.DoEvents();

		// The second token is " True" only when RegPdfValoreAllSheets is non-null.
		ApreImpostazioni("0 True" + (RegPdfValoreAllSheets != null ? " True" : " False") + " True False");
		Enabled = true;
	}

	//ContextMenuStrip
	private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
	{
		// InvioFiltri_Gr_Type
		TolMenIbFiltriRaggruppa.Visible = (Program.CS.SEst.InvioFiltro_Gr_Type != "") & Program.CS.FiltriAzione_Gr.Length != 0;

		// File Setting
		TolMenTsModArchivio_SM.Text = !Program.CS.SEst.ImpostaGlobal ? Program.LI.Modalità_Archivio : Program.LI.Modalita_Archivio_Glob;
		TolMeTxFiltriAmpiezza.Text = Convert.ToString(Program.PR.DatiBarra.AmpiezzaFiltri);

		// The saved-files settings are editable only when neither global settings nor send mode is
		// on.
		bool _EnableSetArc = !Program.CS.SEst.ImpostaGlobal & !Program.CS.SEst.ModeInvio;
		{
			TolMenTsFIleSalvati.Enabled = _EnableSetArc;
		}

		// The group and width entries follow the filter visibility, as they do in
		// TolMenIbFiltriAttiva_Click.
		TolMenIbFiltriRaggruppa.Enabled = Program.PR.DatiBarra.FiltriVedi;
		TolMenIbFiltriAmpiezza.Enabled = Program.PR.DatiBarra.FiltriVedi;

		// Each of these three flags is true when the windows it tests are all closed.
		bool _ImpostazioniAperte = !Program.PR.FrmImpostazioniTempAperta;
		bool _EditorAperti = !Program.PR.FrmMultiAperta & !Program.PR.FrmAzioneTempAperta & !Program.PR.FrmStampantiAperta & !Program.PR.FrmProprietaAperta & !Program.PR.FrmAttAppuntiAperta & !Program.PR.FrmAttAppuntiListAperta;
		bool _FrmOtherChiusi = !Program.PR.FrmSaveDirectoryAperta & !Program.PR.FrmSaveSerieAperta & !Program.PR.FrmSaveCopyAperta;
		{
			// Suspend is offered only when something can be suspended: the application, or either
			// global mode, is active.
			TolMenSospendiEventi.Enabled = _ImpostazioniAperte & !Program.PR.FrmSaveCopyAperta & (Program.CS.SospendiApplicazione | Program.CS.C3D.ActiveGlobal | Program.CS.SEst.ActiveGlobal);

			TolMenDisabilitaSave.Enabled = _ImpostazioniAperte & !Program.PR.FrmSaveCopyAperta & !Program.CS.SospendiApplicazione;
			TolMenDisabilita3D.Enabled = _ImpostazioniAperte & !Program.PR.FrmSaveCopyAperta & !Program.CS.SospendiApplicazione;

			TolMenProprietaFile.Enabled = _ImpostazioniAperte & _FrmOtherChiusi & !Program.PR.FrmProprietaAperta;
			// Entries tied to a toolbar button also require that button to be enabled and
			// StatoApplicazione to be 3.
			TolMenAttributiAppunti.Enabled = (StatoApplicazione == 3) & TolDropAttrAppunti.Enabled & _ImpostazioniAperte & _EditorAperti & _FrmOtherChiusi;
			TolMenImpostazione.Enabled = _ImpostazioniAperte & _EditorAperti;

			TolMenSalvaModalita_A.Enabled = _ImpostazioniAperte & _EditorAperti & _FrmOtherChiusi;
			TolMenAppSalvaStampa.Enabled = _ImpostazioniAperte & _EditorAperti & _FrmOtherChiusi;
			TolMenSaveCopia.Enabled = (StatoApplicazione == 3) & TolButSalvaCopia.Enabled & _ImpostazioniAperte & _EditorAperti & _FrmOtherChiusi;
			TolMenSerie.Enabled = (StatoApplicazione == 3) & TolButSalvaSerie.Enabled & _ImpostazioniAperte & _EditorAperti & _FrmOtherChiusi;
			TolMenSaveFullFolder.Enabled = _ImpostazioniAperte & _EditorAperti & _FrmOtherChiusi;
		}
	}

	private void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
	{
		// A clicked item keeps the menu open, so settings can be changed one after another.
		if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
			e.Cancel = true;
		// Focus() both moves focus to that submenu and returns whether it succeeded; any success
		// keeps the menu open.
		if (TolMenImpostazioniBarra.DropDown.Focus())
			e.Cancel = true;
		if (TolMenSalvaModalita_A.DropDown.Focus())
			e.Cancel = true;
		if (TolMenIbNomeFile.DropDown.Focus())
			e.Cancel = true;
		if (TolMenIbFiltri.DropDown.Focus())
			e.Cancel = true;
	}

	private bool ContextMenuStripAnnulla()
	{
		// Returns true, so the caller does nothing, unless the last button in tastoMouse was the
		// left one; then the menu closes and the action runs.
		if (tastoMouse != MouseButtons.Left)
		{
			// ****************  Non ha fatto partire l'azione ***********************+
			return true;
		}

		ContextMenuStrip.Close();
		return false;
	}

	private void ContextMenuStripReShow(int menu)
	{
		// The main menu is shown again first; menu 0 reopens the bar settings submenu, 1 the save
		// mode submenu, and any other value only the main menu.
		ContextMenuStrip.Show();

		switch (menu)
		{
			case 0:
				TolMenImpostazioniBarra.DropDown.Show();
				return;
			case 1:
				TolMenSalvaModalita_A.DropDown.Show();
				return;
		}
	}
	private void TolMenVerificaCollSE_Click(object sender, EventArgs e)
	{
		if (ContextMenuStripAnnulla())
			return;
		VerificaCollegamentoSE(true, false);
	}
	private void TolMenMostraBarraPrincipale_Click(object sender, EventArgs e)
	{
		if (ContextMenuStripAnnulla())
			return;
		VediNascondiBarra(0);
	}

	// TolMenImpostazioni

	private void TolMenIbFnNessuno_Click(object sender, EventArgs e)
	{
		// Name modes 0, 1 and 2 are set by the None, Name and FullNome items respectively.
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.ModalitàNomeFile = 0;
		SettBarra();
	}
	private void TolMenIbFnNome_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.ModalitàNomeFile = 1;
		SettBarra();
	}
	private void TolMenIbFnFullNome_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.ModalitàNomeFile = 2;
		SettBarra();
	}
	private void TolMenIbSalvaCopia_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		// Reads the item's Checked state as it stands when Click fires.
		Program.PR.DatiBarra.SalvaCopiaFile = TolMenIbSalvaCopia.Checked;
		SettBarra();
	}
	private void TolMenIbPathFinder_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.PathFinder = TolMenIbPathFinder.Checked;
		SettBarra();
	}
	private void TolMenIbPathFinderDoctor_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.PathFinderDoctor = TolMenIbPathFinderDoctor.Checked;
		SettBarra();
	}
	private void TolMenIbFiltriAttiva_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		// Checked is toggled here in code, and the data flag, the two dependent entries and the
		// label all follow it.
		TolMenIbFiltri.Checked = !TolMenIbFiltri.Checked;
		Program.PR.DatiBarra.FiltriVedi = TolMenIbFiltri.Checked;
		TolMenIbFiltriRaggruppa.Enabled = Program.PR.DatiBarra.FiltriVedi;
		TolMenIbFiltriAmpiezza.Enabled = Program.PR.DatiBarra.FiltriVedi;
		TolMenIbFiltriAttiva.Text = Program.PR.DatiBarra.FiltriVedi ? Program.LI.Nascondi : Program.LI.Visualizza;

		SettBarra();
		if (FiltroFileAttivo)
		{
			// Aggiorna la visibilità della barra
			try
			{
				// Reading ActiveDocument can throw with no document open; the bar is then
				// refreshed with null.
				AggiornaBarra(true, Se_Application.ActiveDocument, true);
            }
			catch
			{
				AggiornaBarra(true, null, true);
			}
		}
		else
		{
			// With the file filter off, the Pathfinder document is reset with 0.
			SetDocumentoPathFinder(0);
		}
	}
	private void TolMenIbFiltriRaggruppa_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.FiltriRaggruppa = !Program.PR.DatiBarra.FiltriRaggruppa;
        TolMenIbFiltriRaggruppa.Text = Program.PR.DatiBarra.FiltriRaggruppa ? Program.LI.Separa : Program.LI.Raggruppa;
        SettBarra();
	}

	private void TolMenIbFiltriAmpiezza_Click(object sender, EventArgs e)
	{
        // Only moves focus to the width box; the value is applied on Enter there.
        TolMeTxFiltriAmpiezza.Focus();
	}

	// TolMeTxFiltriAmpiezza

	private void TolMeTxFiltriAmpiezza_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Enter)
		{
			// The "0" prefix turns empty text into 0; the value is then clamped to 60..500, e.g.
			// "" gives 60 and "750" gives 500.
			int V = Convert.ToInt32("0" + TolMeTxFiltriAmpiezza.Text); // Permette il valore nulo
			V = V < 60 ? 60 : V;
			V = V > 500 ? 500 : V;
			Program.PR.DatiBarra.AmpiezzaFiltri = V;
			SettBarra();
			// Closing and reshowing the menu shows the clamped value, since Opening rewrites the
			// box text.
			ContextMenuStrip.Close();
			ContextMenuStripReShow(0);
		}
	}
	private void TolMeTxFiltriAmpiezza_KeyPress(object sender, KeyPressEventArgs e)
	{
		// Only backspace (char 8) and numeric characters reach the box; all other keys are
		// swallowed.
		if (!((e.KeyChar == 8) | char.IsNumber(e.KeyChar.ToString(), 0)))
		{
			e.Handled = true;
		}
	}

	private void TolMenIbProprieta_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.ProprietaFile = TolMenIbProprieta.Checked;
		SettBarra();
	}
	private void TolMenIbAttrAppunti_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.AttributiAppunti = TolMenIbAttrAppunti.Checked;
		SettBarra();
	}
	private void TolMenIbDraftSel_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.DraftFileSel = TolMenIbDraftSel.Checked;
		SettBarra();
	}
	private void TolMenIbPercorso_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.Percorso = TolMenIbPercorso.Checked;
		SettBarra();
	}
	private void TolMenIbUndo_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.FileUndo = TolMenIbUndo.Checked;
		SettBarra();
	}
	private void TolMenIbRedo_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.FileRedo = TolMenIbRedo.Checked;
		SettBarra();
	}

	private void TolMenIbSalvaArchivio_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.SalvaArchivio = TolMenIbSalvaArchivio.Checked;
		SettBarra();
	}
	private void TolMenIbSalvaInvio_Click(object sender, EventArgs e)
	{
		ContextMenuStripReShow(0);
		Program.PR.DatiBarra.SalvaInvio = TolMenIbSalvaInvio.Checked;
		SettBarra();
	}
}
}
