/*
 * Keeps a Solid Edge file list in memory, fills it from the active document or from the parts
 * picked in an assembly's tree, and keeps the rows and the toolbar in step with it. The loading
 * and adding methods all follow the same order: check the input, suspend the application's events
 * and lock the toolbars, run BomItemsGlobal_Start, then BomItemsGlobal_Azione, then
 * BomItemsGlobal_End, and finally restore the window and the events in a finally block. Each list
 * row maps to an entry of Program.PR.BomItemsGlobal_ by position, through the values in
 * BomItemIndexLista. ClonaArchivio and RipristinaArchivio save and restore that shared archive
 * around an operation.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Linq;
using System.Printing;
using SolidEdgeFramework;
using System.IO;
using Microsoft.Win32;
using MsgFormSelect;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
	public partial class FrmMultiSaPr : Form
	{
		#region ALLA CHIUSURA
		/// <summary>
		/// Disposes the designer components and the base form, then the five secondary forms this
		/// window holds.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
			frColonne.Dispose();
			frFiltri.Dispose();
			FrAnteprima.Dispose();
			frCerca.Dispose();
			frListe.Dispose();
		}
		#endregion

		#region OPERAZIONI DA ESEGUIRE

		/// <summary>
		/// Copies the File or Draft action scope of the row at index to every other row that points
		/// to the same file and has the same Proprieta[10,0], then recolours those rows.
		/// </summary>
		public void AggiornaAperti(BomItem bomItemX, int index)
		{
			// The file's folder joined with FileName, so for a draft row this is the drawing's own
			// path rather than its model's FullName.
			string pathX = Path.GetDirectoryName(bomItemX.FullName) + @"\" + bomItemX.FileName;
			// BomItemIndexLista.ElementAt(iX).Value is the position of row iX inside
			// BomItemsGlobal_.
			for (int iX = 0; BomItemIndexLista.Count > iX; ++iX)
			{	// ottiene il bomitem[i] di  lista
				if (iX != index)
				{
					BomItem bomItemParto = Program.PR.BomItemsGlobal_.ElementAt(BomItemIndexLista.ElementAt(iX).Value).Value;
					// Draft rows are compared by their rebuilt folder plus FileName path and take
					// the Draft slot. Other rows are compared by FullName and take the File slot,
					// so a model and its drawing never share a scope.
					if (bomItemParto.Draft)
					{
						string pathDra = Path.GetDirectoryName(bomItemParto.FullName) + @"\" + bomItemParto.FileName;
						if (pathX.ToLower() == pathDra.ToLower() && bomItemParto.Proprieta[10,0] == bomItemX.Proprieta[10, 0])
						{
							bomItemParto.AmbitoAzioni[(byte)BomItem.Ambito.File2D] = bomItemX.AmbitoAzioni[(byte)BomItem.Ambito.File2D];
							Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(iX);
						}
					}
					else
					{
						if (pathX.ToLower() == bomItemParto.FullName.ToLower()&& bomItemParto.Proprieta[10, 0] == bomItemX.Proprieta[10, 0])
						{
							bomItemParto.AmbitoAzioni[(byte)BomItem.Ambito.File3D] = bomItemX.AmbitoAzioni[(byte)BomItem.Ambito.File3D];
							Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(iX);
						}
					}
				}
			}
		}
		/// <summary>
		/// Does the reverse of AggiornaAperti. The item for the newly opened document takes the
		/// action scope of the first other row with the same path, and the loop stops at that first
		/// match.
		/// </summary>
		public void AggiornaNuovo(SolidEdgeFramework.SolidEdgeDocument document)
		{
			if (BomItemIndexLista.Count == 0)
				return;
			// The file name key is filtered and lowered the same way as when it was stored, so the
			// lookup matches regardless of case.
			BomItemIndexLista.TryGetValue(Program.PR.FILTRANOMEFILE(document.FullName.ToLower()), out var index);
			BomItem bomItemX = Program.PR.BomItemsGlobal_.ElementAt(BomItemIndexLista.ElementAt(index).Value).Value;
			string pathAp = Path.GetDirectoryName(bomItemX.FullName) + @"\" + bomItemX.FileName;
			for (int iX = 0; BomItemIndexLista.Count > iX; ++iX)
			{	// ottiene il bomitem[i] di  lista
				if (iX != index)
				{
					BomItem bomItemParto = Program.PR.BomItemsGlobal_.ElementAt(BomItemIndexLista.ElementAt(iX).Value).Value;
					if (bomItemParto.Draft)
					{
						string pathDra = Path.GetDirectoryName(bomItemParto.FullName) + @"\" + bomItemParto.FileName;
						if (pathAp.ToLower() == pathDra.ToLower())
						{
							bomItemX.AmbitoAzioni[(byte)BomItem.Ambito.File2D] = bomItemParto.AmbitoAzioni[(byte)BomItem.Ambito.File2D];
							Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(iX);
							return;
						}
					}
					else
					{
						if (pathAp.ToLower() == bomItemParto.FullName.ToLower())
						{
							bomItemX.AmbitoAzioni[(byte)BomItem.Ambito.File3D] = bomItemParto.AmbitoAzioni[(byte)BomItem.Ambito.File3D];
							Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(iX);
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// Saves the archive and empties it. Both copies are new collections, so the Clear and the
		/// null that follow leave the saved data untouched.
		/// </summary>
		public void ClonaArchivio()
		{
			// Only takes a copy when the array exists. Otherwise the earlier clone is kept, and
			// the live archive is still emptied.
			if(Program.PR.BomItemsGlobal != null)
			{
				Program.PR.BomItemsGlobalClone_ = new Dictionary<string, BomItem>(Program.PR.BomItemsGlobal_);
				Program.PR.BomItemsGlobalClone = Program.PR.BomItemsGlobal.ToArray();
			}
			Program.PR.BomItemsGlobal_.Clear();
			Program.PR.BomItemsGlobal = null;
		}
		/// <summary>
		/// Puts back the archive saved by ClonaArchivio, or empties it when nothing was saved, and
		/// then always throws the saved copy away. The restored dictionary is a fresh copy, which
		/// is why clearing the clone afterwards does not empty it.
		/// </summary>
		public void RipristinaArchivio()
		{
			if (Program.PR.BomItemsGlobalClone != null)
			{
				Program.PR.BomItemsGlobal_ = new Dictionary<string, BomItem>(Program.PR.BomItemsGlobalClone_);
				Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobalClone.ToArray();
			}
			else
			{
				Program.PR.BomItemsGlobal_.Clear();
				Program.PR.BomItemsGlobal = null;
			}
			Program.PR.BomItemsGlobalClone_.Clear();
			Program.PR.BomItemsGlobalClone = null;
		}
		/// <summary>
		/// Builds the status line text. Tag holds the suffix for the current phase and keeps it
		/// between calls, so azione 0 reuses the last suffix.
		/// </summary>
		public void InfoOperazione(int azione = 0, bool avviaSE = false, int elaborati = 0, int totali = 0)
		{
			// Azione: 0-Riposo | 1-Inizio | 2-Fine
			if (azione == 2)
			{
				TolLabNumRighe.Tag = "";
			}
			else if (azione == 1 & !avviaSE)
			{
				// For example, with totali 10 and elaborati 3 the suffix reads " : " +
				// Elaborazione + " - 7/10", which is the number of files still left out of the
				// total.
				if (totali == 0)
					TolLabNumRighe.Tag = " : " + Program.LI.Elaborazione_;
				else
					TolLabNumRighe.Tag = " : " + Program.LI.Elaborazione + " - " + (totali - elaborati).ToString() + "/" + totali.ToString();
			}
			else if (azione == 1 & avviaSE)
				TolLabNumRighe.Tag = Program.LI.Avvio_Solid_Edge_;
			// Normal text is Nr + row count / selected count, with the checked count added when
			// the list has check boxes, followed by the suffix.
			if (!avviaSE)
			{
				if (!Program.PR.LisCheckBox)
					TolLabNumRighe.Text = Program.LI.Nr + LisElementi.Items.Count.ToString() + "/" + Convert.ToString(LisElementi.SelectedIndices.Count) + TolLabNumRighe.Tag;
				else
					TolLabNumRighe.Text = Program.LI.Nr + LisElementi.Items.Count.ToString() + "/" + Convert.ToString(LisElementi.SelectedIndices.Count) + "/" + Convert.ToString(LisElementi.CheckedItems.Count) + TolLabNumRighe.Tag;
			}
			else
			{
				// While Solid Edge starts, only the suffix is shown. The strip is refreshed so the
				// text is painted before the blocking start begins.
				TolLabNumRighe.Text = Convert.ToString(TolLabNumRighe.Tag);
				TolStripBase.Refresh();
			}
		}
		/// <summary>
		/// A minimized window cannot stay on top, so the on-top button is disabled. Otherwise the
		/// user's PrimoPiano setting applies.
		/// </summary>
		public void SetTopMost()
		{
			if (this.WindowState == FormWindowState.Minimized)
			{
				TolTopButSopra.Enabled = false;
				TopMost = false;
			}
			else
			{
				TolTopButSopra.Enabled = true;
				TopMost = Program.PR.PrimoPiano;
			}
		}
		/// <summary>
		/// Each button is shown only when the whole bar is visible and its own option is on.
		/// numeroPulsanti counts the buttons shown so the separators appear only between visible
		/// groups.
		/// </summary>
		private void SettBarraList()
		{
			bool visibile = Program.PR.DatiBarraList.VisibilitaBarra;
			bool condVisibilita;
			int numeroPulsanti = 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.ProprietaFile;
			TolButProprieta.Visible = condVisibilita;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.DraftFileSel;
			TolButDraftSel.Visible = condVisibilita;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.FileUndo;
			TolButUndo.Visible = condVisibilita;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			// The undo drop-down item needs both its own option and the Undo button. Redo below
			// follows the same rule.
			condVisibilita = visibile && Program.PR.DatiBarraList.ItemFileUndoRedo && Program.PR.DatiBarraList.FileUndo;
			TolStrUndo.Visible = condVisibilita;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.FileRedo;
			TolButRedo.Visible = condVisibilita;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.ItemFileUndoRedo && Program.PR.DatiBarraList.FileRedo;
			TolStrRedo.Visible = condVisibilita;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.SalvaInvio;
			TolButSalvaInvio.Visible = condVisibilita;
			// Separator1 appears only when Save is shown and at least one button comes before it.
			// For example, with only Undo and Save on, the count is 1 here, so Separator1 shows,
			// and the count then becomes 2, so Separator2 shows too.
			TolStripSeparator1.Visible = numeroPulsanti > 0 && condVisibilita == true;
			numeroPulsanti += condVisibilita == true ? 1 : 0;
			TolStripSeparator2.Visible = numeroPulsanti > 0;
			condVisibilita = visibile && Program.PR.DatiBarraList.ApriFile;
			TolButApri.Visible = condVisibilita;
			TolStripSeparator3.Visible = condVisibilita;
			// The menu ticks mirror the stored options even when the bar is hidden. Only the
			// settings item depends on the bar being visible.
			TolMenMostraBarraAttivo.Checked = Program.PR.DatiBarraList.VisibilitaBarra;
			TolMenImpostazioniBarraAttivo.Enabled = Program.PR.DatiBarraList.VisibilitaBarra;
			TolMenAttProprieta.Checked = Program.PR.DatiBarraList.ProprietaFile;
			TolMenAttUndo.Checked = Program.PR.DatiBarraList.FileUndo;
			TolMenAttRedo.Checked = Program.PR.DatiBarraList.FileRedo;
			TolMenAttUndoRedoItem.Checked = Program.PR.DatiBarraList.ItemFileUndoRedo;
			TolMenAttSalva.Checked = Program.PR.DatiBarraList.SalvaInvio;
			TolMenApriFile.Checked = Program.PR.DatiBarraList.ApriFile;
		}
		/// <summary>
		/// Replaces the list with the active document. It returns without doing anything when Solid
		/// Edge is not attached, no document is active, or the path is not allowed.
		/// </summary>
		private void CaricaListaFileAttivo()
		{
			if (Program.FrPrincipale.Se_Application == null)
				return;
			string pathX = Program.PR.FullNameDocAttivo();
			if (pathX == "")
				return;
			if (!Program.PR.PercorsoAbilitato(pathX, true))
				return;
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			if (Program.CS.SEst.NascondiElaborazione)
				Visible = false;
			try
			{
				// PROCEDURE alla chiamata
				Program.FrPrincipale.SospendeEventiApplicazione();
				TolStripTop.Enabled = false;
				TolStripBase.Enabled = false;
				// Setting TopMost to true first makes the confirmation box below owned by this
				// window.
				TopMost = true;
				bool scrivi = true;
				if (LisElementi.Items.Count > 0)
				{
					// Asks before overwriting only when the list already has rows. Reply 0 is Yes,
					// and any other reply keeps the current list.
					scrivi = MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_006, Program.NewLine(Program.LI.Msg_Text_011), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 0;
				}
				TopMost = false; Focus(); 
				if (scrivi)
				{
					// The true argument marks a replacing load. Start, Azione and End must run in
					// this order. The pause gives Solid Edge time between the steps.
					BomItemsGlobal_Start(true);
					System.Threading.Thread.Sleep(600);
					BomItemsGlobal_Azione();
					BomItemsGlobal_End(true);
				}
			}
			catch
			{
			}
			finally
			{
				// PROCEDURE al termine dell' operazione
				CancellaAnteprima();
				// Runs even after an exception, which the empty catch swallows, so the window and
				// the application events are always restored.
				PulisciLista(true);
				SettaPulsanti();
				if (Program.CS.SEst.NascondiElaborazione)
					Visible = true;
				SetTopMost();
				Activate();
				TolStripTop.Enabled = true;
				TolStripBase.Enabled = true;
				TolStripTop.Focus();
				Program.FrPrincipale.RipristinaEventiApplicazione();
			}
			Cursor.Current = Cursors.Default;
			Application.UseWaitCursor = false;
		}
		/// <summary>
		/// Adds the active document to the current list instead of replacing it. NomeDictionary
		/// returns the archive key and fills fileX with the path.
		/// </summary>
		private void AggiungeListaFileAttivo()
		{
			string fileX = "";
			if (Program.FrPrincipale.Se_Application == null)
				return;
			string piece = Program.PR.NomeDictionary(ref fileX);
			if (fileX == "")
				return;
			if (!Program.PR.PercorsoAbilitato(fileX, true))
				return;
			// Verifica che il BomItem nuovo non riscriva quello precedente
			if (Program.PR.BomItemsGlobal_.ContainsKey(piece.ToLower()))
			{
				Program.PR.BomItemsGlobal_.TryGetValue(piece.ToLower(), out var bomItemPres);
				// A nonzero StatoFile3D marks a file that has already been processed. Reply 1 (No)
				// leaves it unchanged and ends the method.
				if (bomItemPres.StatoFile3D != 0)
				{
					if (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_029, Program.NewLine(Program.LI.Msg_Text_034), 2, 2, Program.LI.Si, Program.LI.No, "","") == 1)
						return;
				}
			}
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			if (Program.CS.SEst.NascondiElaborazione)
				Visible = false;
			try
			{
				/// PROCEDURE iniziali
				Program.FrPrincipale.SospendeEventiApplicazione();
				TolStripTop.Enabled = false;
				TolStripBase.Enabled = false;
				TopMost = false;
				Focus();
				BomItemsGlobal_Start(false);
				System.Threading.Thread.Sleep(600);
				BomItemsGlobal_Azione();
				BomItemsGlobal_End(false);
			}
			catch
			{
			}
			finally
			{
				// PROCEDURE FINALI
				PulisciLista(false);
				SettaPulsanti();
				if (Program.CS.SEst.NascondiElaborazione)
					Visible = true;
				SetTopMost();
				Activate();
				TolStripTop.Enabled = true;
				TolStripBase.Enabled = true;
				TolStripTop.Focus();
				Program.FrPrincipale.RipristinaEventiApplicazione();
			}
			Cursor.Current = Cursors.Default;
			Application.UseWaitCursor = false;
		}
		/// <summary>
		/// Replaces the list with the parts selected in the assembly tree. It falls back to the
		/// active file when the document is not an .asm or nothing is selected and the user agrees.
		/// </summary>
		private void CaricaListaPathFinderSel()
		{
			if (Program.FrPrincipale.Se_Application == null)
				return;
			List<string> pathFListTemp = Program.FrPrincipale.SelezionePathFinder();
			string pathX = Program.PR.FullNameDocAttivo();
			if (pathX == "")
				return;
			if (Path.GetExtension(pathX).ToLower() != ".asm")
			{ CaricaListaFileAttivo(); return; }
			if (pathFListTemp.Count == 0)
			{
				if (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_030, Program.NewLine(Program.LI.Msg_Text_035), 2, 0, Program.LI.Si, Program.LI.No, "", "") == 0)
					CaricaListaFileAttivo();
				return;
			}
			if (Program.FrPrincipale.FrMultiSP.LisElementi.Items.Count > 0)
			{
				if (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_006, Program.NewLine(Program.LI.Msg_Text_011), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 0)
				{
					// When the user confirms the overwrite, the shared archive is emptied here,
					// before BomItemsGlobal_Start runs.
					Program.PR.BomItemsGlobal = null;
					Program.PR.BomItemsGlobal_.Clear();
				}
				else
					return;
			}
			if (Program.CS.SEst.NascondiElaborazione)
				Visible = false;
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			try
			{
				// PROCEDURE alla chiamata
				Program.FrPrincipale.SospendeEventiApplicazione();
				TolStripTop.Enabled = false;
				TolStripBase.Enabled = false;
				// Solid Edge interaction, screen updates and alerts are turned off for the whole
				// batch and turned back on in finally.
				Program.FrPrincipale.Se_Application.Interactive = false;
				Program.FrPrincipale.Se_Application.ScreenUpdating = false;
				Program.FrPrincipale.Se_Application.DisplayAlerts = false;
				TopMost = false;
				Focus();
				bool scrivi = true;
				bool statoBarra = false;
				bool editDati = true;
				bool ripeti = true;
				bool fermaRipeti = true;
				BomItemsGlobal_Start(true);
				bool ok1 = true;
				Int32 iPath = 1;
				foreach (string fileX in pathFListTemp)
				{
					// Pressing the long-operation key stops the batch before the next file.
					if(Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, true))
						break;
					pathX = fileX;
					scrivi = true;
					statoBarra = false;
					if (pathX == "" || !Program.PR.PercorsoAbilitato(pathX, true) || !Program.PR.PercorsoAbilitato(pathX, true))
						continue;
					
					if (scrivi)
					{
						// avvia la barra di stato	
						System.Threading.Thread.Sleep(600);
						Program.FrAttesa.TxProcesso(false, false, 0, true, pathX);
						// A false return means the repeat dialog was closed, which ends the whole
						// batch and not just this file.
						if (!Riprocessa(pathX, ref scrivi, ref ripeti, ref editDati))
							break;
						// utilizza Se Application
						if (scrivi && Program.FrPrincipale.SetApplicazione(true))
						{
							if (Program.CS.SEst.NascondiElaborazione)
							{
								Visible = false;
								Program.FrPrincipale.FrMultiSP.Visible = false;
							}
							// When the document is not already open it is opened temporarily, and
							// ChiudeTempDocumento closes it after the action.
							if (!Program.PR.AttivaDocumento(pathX))
								Program.PR.ApreTempDocumento(pathX);
							// AZIONE PRINCIPALE
							statoBarra = Program.FrPrincipale.FrMultiSP.BomItemsGlobal_Azione(pathFListTemp.Count > iPath, iPath, pathX, ref ok1);
							
							Program.PR.ChiudeTempDocumento(false);
							Program.FrPrincipale.FrMultiSP.CancellaAnteprima();
							if (!ok1)
								break; // TERMINA
						}
						
					}
				
					// When the action reports an error, FermaErrore lets the user stop the batch.
					// fermaRipeti carries the user's choice from one file to the next.
					if(statoBarra && Program.FrPrincipale.FermaErrore(pathX, ref fermaRipeti))
						break; // TERMINA
					iPath++;
				}
			}
			catch
			{
			}
			finally
			{
				BomItemsGlobal_End(true);
				CancellaAnteprima();
				PulisciLista(true);
				SettaPulsanti();
				if (Program.CS.SEst.NascondiElaborazione)
					this.Visible = true;
				SetTopMost();
				Activate();
				Program.FrPrincipale.Se_Application.Interactive = true;
				Program.FrPrincipale.Se_Application.ScreenUpdating = true;
				Program.FrPrincipale.Se_Application.DisplayAlerts = true;
				TolStripTop.Enabled = true;
				TolStripBase.Enabled = true;
				TolStripTop.Focus();
				Program.FrPrincipale.RipristinaEventiApplicazione();
			}
			Cursor.Current = Cursors.Default;
			Application.UseWaitCursor = false;
		}
		/// <summary>
		/// Adds the assembly's selected parts to the current list. Its early returns sit inside
		/// try, so the finally block still runs BomItemsGlobal_End and turns the Solid Edge flags
		/// back on.
		/// </summary>
		private void AggiungeListaPathFinderSel()
		{
			if (Program.FrPrincipale.Se_Application == null)
				return;
			string pathX = Program.PR.FullNameDocAttivo();
			if (pathX == "")
				return;
			try
			{
				// ottiene l'array delle selezioni
				List<string> pathFListTemp = Program.FrPrincipale.SelezionePathFinder();
				if (Path.GetExtension(pathX).ToLower() != ".asm")
				{ AggiungeListaFileAttivo(); return; }
				if (pathFListTemp.Count == 0)
				{
					if (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_030, Program.NewLine(Program.LI.Msg_Text_035), 2, 0, Program.LI.Si, Program.LI.No, "", "") == 0)
						AggiungeListaFileAttivo();
					return;
				}
				if (Program.CS.SEst.NascondiElaborazione)
					Visible = false;
				/// PROCEDURE iniziali
				Program.FrPrincipale.SospendeEventiApplicazione();
				TolStripTop.Enabled = false;
				TolStripBase.Enabled = false;
				Program.FrPrincipale.Se_Application.Interactive = false;
				Program.FrPrincipale.Se_Application.ScreenUpdating = false;
				Program.FrPrincipale.Se_Application.DisplayAlerts = false;
				TopMost = false;
				Focus();
				Program.FrPrincipale.FrMultiSP.TopMost = false;
				Cursor.Current = Cursors.WaitCursor;
				Application.UseWaitCursor = true;
				bool scrivi = true;
				bool statoBarra = false;
				bool editDati = true;
				bool ripeti = true;
				bool fermaRipeti = true;
				BomItemsGlobal_Start(false);
				bool ok1 = true;
				Int32 iPath = 1;
				foreach (string fileX in pathFListTemp)
				{
					if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, true))
						break;
					pathX = fileX;
					bool processa = true;
					statoBarra = false;
					if (!Program.PR.PercorsoAbilitato(pathX, true))
						continue;

					// processa, set by Riprocessa, decides whether a file that was already
					// processed is processed again.
					if (!Riprocessa(pathX, ref processa, ref ripeti, ref editDati))
						break;
					// utilizza Se Application
					if (processa && Program.FrPrincipale.SetApplicazione(true))
					{
						// scrivi is cleared after the first processed file, so the windows are
						// hidden only once.
						if (scrivi && Program.CS.SEst.NascondiElaborazione)
						{
							Visible = false;
							Program.FrPrincipale.FrMultiSP.Visible = false;
						}
						// avvia la barra di stato		
						System.Threading.Thread.Sleep(600);
						Program.FrAttesa.TxProcesso(false, false, 0, true, pathX);
						if (!Program.PR.AttivaDocumento(pathX))
							Program.PR.ApreTempDocumento(pathX);
						// AZIONE PRINCIPALE
						statoBarra = Program.FrPrincipale.FrMultiSP.BomItemsGlobal_Azione(pathFListTemp.Count > iPath, iPath, pathX, ref ok1);

						Program.PR.ChiudeTempDocumento(false);
						scrivi = false;
						if (!ok1)
							break; // TERMINA
					}

					if (statoBarra && Program.FrPrincipale.FermaErrore(pathX, ref fermaRipeti))
						break; // TERMINA
					iPath++;
				}
			}
			catch
			{
			}
			finally
			{
				// PROCEDURE al termine dell' operazione
				BomItemsGlobal_End(false);
				CancellaAnteprima();
				PulisciLista(false);
				SettaPulsanti();
				if (Program.CS.SEst.NascondiElaborazione)
					Visible = true;
				SetTopMost();
				Activate();
				Program.FrPrincipale.Se_Application.Interactive = true;
				Program.FrPrincipale.Se_Application.ScreenUpdating = true;
				Program.FrPrincipale.Se_Application.DisplayAlerts = true;
				TolStripTop.Enabled = true;
				TolStripBase.Enabled = true;
				TolStripTop.Focus();
				Program.FrPrincipale.RipristinaEventiApplicazione();
			}
			Cursor.Current = Cursors.Default;
			Application.UseWaitCursor = false;
		}
		/// <summary>
		/// Decides whether a file already marked processed should be processed again. A file that
		/// is absent or not yet processed leaves yes unchanged and returns true.
		/// </summary>
		public bool Riprocessa(string fullName, ref bool yes, ref bool ripeti, ref bool azioneRipeti)
		{
			if (Program.PR.BomItemsGlobal_.ContainsKey(fullName.ToLower()))
			{
				Program.PR.BomItemsGlobal_.TryGetValue(fullName.ToLower(), out var b);
				if (b.StatoFile3D != 0)
				{
					// The question is asked only while ripeti is true. Ticking the check box sets
					// ripeti to false, and later files then reuse the answer stored in
					// azioneRipeti.
					if (ripeti)
					{
						MsgSelect.SetDefault();
						MsgSelect.Check.Visible = true;
						MsgSelect.ContrlBox = true;
						MsgSelect.Check.Text[0] = Program.LI.Msg_Check_006;
						switch (MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_029, Program.NewLine(Program.LI.Msg_Text_036) + Path.GetFileName(fullName) + FILE_SALVATO, 2, 2, Program.LI.Si, Program.LI.No, "", ""))
						{
							case 0: yes = true; break;
							case 1: yes = false; break;
							// Reply 255 comes from closing the box with its control box, which
							// ContrlBox enables. It makes callers end their loop.
							case 255: return false;
						}
						ripeti = MsgSelect.Check.Value[0] == 0;
						azioneRipeti = yes;
						MsgSelect.SetDefault();
					}
					else
						yes = azioneRipeti;
				}
			}
			return true;
		}
		#endregion
	}
}
