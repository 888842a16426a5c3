/*
 * Reacts to the CAD application's events and keeps the companion's windows, open-document list and
 * undo/redo history in step with the active document. Application event handlers record which
 * action happened and which document is active, then pass UI updates as blocks to UIThread. The
 * Delegate_ methods carry out the follow-up work. The document names they act on come from the
 * fields delegate_NomeDocAttivo and delegate_NomeDocDelete, so a caller must set these before
 * invoking the matching method. Saving suspends the application events and always restores them,
 * then refreshes the bar for whatever document is active afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Printing;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using MsgFormSelect;
using SolidEdgeFileProperties;
using SolidEdgeFrameworkSupport;
using SolidEdgeAssembly;
using SolidEdgePart;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgeConstants;


namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        #region Private_new_Void__Init_
        /// <summary>
        /// Reads the revision property of the active PathFinder document, then activates the linked
        /// file, or opens it when it is not already open.
        /// </summary>
        public void ApreDraftPathFinder()
        {
            SolidEdgeFramework.SolidEdgeDocument doc = null;
            doc = DocumentoPathFinder();
            // With no document there is nothing to link, so the method ends without opening
            // anything.
            if (doc == null)
            {
                return;
            }
            // Starts empty, so document types other than assembly, part and sheet metal, or a
            // failed property read, search for the linked file with an empty revision.
            string testo = "";
            try
            {
                // Each document type must be cast to its own interface before Properties can be
                // reached; the property set and property name come from Program.CS.
                if (doc.Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                {
                    testo = ((SolidEdgeAssembly.AssemblyDocument)doc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                }
                else if (doc.Type == SolidEdgeFramework.DocumentTypeConstants.igPartDocument)
                {
                    testo = ((SolidEdgePart.PartDocument)doc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                }
                else if (doc.Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                {
                    testo = ((SolidEdgePart.SheetMetalDocument)doc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                }
                // Trimming here is optional, but the value passed below is trimmed anyway, so this
                // setting does not change the search.
                if (Program.CS.RevisionUse_Trim)
                {
                    testo = testo.Trim();
                }
            }
            catch
            {
            }
            var file = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(doc.FullName), (testo ?? "").Trim());
            // AttivaDocumento returns false when the file could not be brought forward; only then
            // is it opened, with false as the second argument.
            var fileOpen = Program.PR.AttivaDocumento(file);
            if (!fileOpen)
            {
                Program.PR.ApreDocumento(file, false);
            }
        }

        /// <summary>
        /// Metodo che visualizza o nasconde la compatta di acesso veloce.
        /// </summary>
        public void VediNascondiBarra(int attesa)
        {
            // Toggles the bar's visibility and recomputes the timer state; attesa is a pause in
            // milliseconds taken after the redraw.
            base.TopMost = true;
            TempPrincipaleBar_Vedi = !TempPrincipaleBar_Vedi;
            if (Program.CS.Flag_TimerSE)
            {
                // The polling timer runs only when the timer option is on and at least one of the
                // two features is active or the bar is now shown.
                TimerAttesa.Enabled = Program.CS.C3D.Active | Program.CS.SEst.Active | TempPrincipaleBar_Vedi;
            }
            else
            {
                TimerAttesa.Enabled = false;
            }
            // State 1 means the timer is running with no application attached yet; every other
            // combination gives 3, so a connected application or a stopped timer both give 3.
            StatoApplicazione = ((TimerAttesa.Enabled & (Se_Application == null)) ? 1 : 3);
            // Latenza is used as an index into ATTESA_CERCA, so it must stay within that array's
            // bounds.
            TimerAttesa.Interval = ATTESA_CERCA[Program.CS.Latenza];
            SetVediBarra();
            Refresh();
            // Blocks the calling thread for attesa milliseconds before the menu icons are updated.
            System.Threading.Thread.Sleep(attesa);
            ImpostaIconeMenu();
            InfoTest();
        }

        private void ButTest_Click(object sender, EventArgs e)
        {
            TestPrint();
        }

        private void TestPrint()
        {

        }

        /// <summary>
        /// Discards the whole undo/redo history and the previously active name, then empties both
        /// visible lists so they match the cleared collections.
        /// </summary>
        private void ButSesetUndo_Click(object sender, EventArgs e)
        {
            Undo.FileUndo_Reset();
            Undo.FullNamePreActive = null;
            InfoTest();
		
            listUndo.Items.Clear();
            listRedo.Items.Clear();
        }

        private void InfoTest()
        {
        }

        /// <summary>
        /// Metodo di verifica per il collegamento SE.
        /// </summary>
        private void VerificaCollegamentoSE(bool avviso, bool FlagPersa = false)
        {
            // Returns early only when the application is connected, no message was asked for and
            // the link was not lost. Example: connected, avviso false, FlagPersa true still goes
            // on; it only configures and resets the message box.
            bool FlagAppk = ApplicazioneAttiva();
            if ((FlagAppk & !avviso) & !FlagPersa)
            {
                return;
            }
            // The message box options are global, so they are set here and restored with
            // SetDefault after every message.
            MsgSelect.SetDefault();
            MsgSelect.Utente.Image = Program.PR.ImgLogo;
            MsgSelect.Chiusura.Ritardo = 1;
            MsgSelect.Chiusura.Dissolvenza = true;
            MsgSelect.OrientIcon = 1;
            MsgSelect.IdemFondo = true;
            MsgSelect.MaxImmagine.H = 70;
            MsgSelect.MaxImmagine.W = 70;
            if (!FlagAppk)
            {
                // Reconnection is attempted only when no application is active; message 045
                // reports success on a normal check and 046 after a lost link.
                if (Program.FrPrincipale.SetApplicazione(false))
                {
                    if (!FlagPersa)
                    {
                        MsgSelect.Msg("", Program.NewLine(Program.LI.Msg_Text_045), 6, 1, Program.LI.Ok, "", "", "");
                    }
                    else
                    {
                        MsgSelect.Msg("", Program.NewLine(Program.LI.Msg_Text_046), 0, 1, Program.LI.Ok, "", "", "");
                    }
                    MsgSelect.SetDefault();
                    // After reconnecting, the multi list is reset and the open button is cleared
                    // and disabled, on both forms, before the 3D check runs again with an empty
                    // name.
                    if (Program.CS.C3D.Active)
                    {
                        if (Program.PR.FrmMultiAperta)
                        {
                            Program.FrPrincipale.FrMultiSP.ImpostazioniLista(true, true);
                        }
                        TolButApri.Tag = "";
                        TolButApri.Text = AzioneFile.NO_FILE;
                        TolButApri.Enabled = false;
                        if (Program.PR.FrmMultiAperta)
                        {
                            FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
                            FrMultiSP.TolButApri.Enabled = false;
                        }
                        Verifica3D("");
                    }
                }
                else if (avviso)
                {
                    // Reconnection failed and a notice was requested.
                    MsgSelect.Msg("", Program.NewLine(Program.LI.Msg_Text_047), 6, 1, Program.LI.Ok, "", "", "");
                }
            }
            else if (avviso)
            {
                // Already connected and a notice was requested.
                MsgSelect.Msg("", Program.NewLine(Program.LI.Msg_Text_048), 6, 1, Program.LI.Ok, "", "", "");
            }
            MsgSelect.SetDefault();
        }
        #endregion




        /// <summary>
        /// Metodo per l'esecuzione del Thread di salvataggio.
        /// </summary>
        private void Delegate_Save()
        {
            // There is no catch here: an exception from the save still restores the events in
            // finally, but it then leaves the method, skipping the bar refresh.
            try
            {
                SospendeEventiApplicazione();
                
                // ModeInvio chooses the save routine: off saves 2D to the archive with the
                // saved-files list, on runs the combined 3D/2D save.
                if (!Program.CS.SEst.ModeInvio)
                {
                    SaveEst_2D_MultilploArchivio(true,Program.CS.SEst.FileSalvati);
                }
                else
                {
		                SaveEst3D_2D_Multiplo(false);		
                }
	        }
	        finally
	        {
		        RipristinaEventiApplicazione();
	        }
	        Thread.CurrentThread.Join(0);
	        try
	        {
		        // Reading ActiveDocument can throw, for example when no document is open; the
		        // catch then refreshes the bar with no document.
		        AggiornaBarra(false,Se_Application.ActiveDocument, true);
		        if (Program.CS.C3D.Active)
		        {
			        Verifica3D("");
		        }
	        }
	        catch
	        {
		        AggiornaBarra(false,null, true);
		        if (Program.CS.C3D.Active)
		        {
			        Verifica3D("");
		        }
	        }
	        try
	        {
		        if (Se_Application != null)
		        {
			        // Switches alerts back on in the application after the batch; a failure here
			        // is ignored.
			        Se_Application.DisplayAlerts = true;
		        }
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di aggiornamento della lista con Offset (0,1).
        /// </summary>
        private void Delegate_AggiornaLista()
        {
	        // Adds the first open document not yet in BomItemsGlobal_, with its filtered lowercase
	        // name as key, then selects its row. If every document is already listed, the loop
	        // ends on the last document and that one is selected.
	        SolidEdgeFramework.SolidEdgeDocument _doc = null;
	        try
	        {
		        for (int i = 1; i <= Program.FrPrincipale.Se_Application.Documents.Count; i++)
		        {
			        _doc = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i);
			        if (!Program.PR.BomItemsGlobal_.ContainsKey(Program.PR.FILTRANOMEFILE(_doc.FullName.ToLower())))
			        {
				        FrMultiSP.AddBomItemsAperti(_doc);
				        break;
			        }
		        }
		        // With no open documents _doc is still null, so this line throws and the catch
		        // leaves the list unchanged.
		        FrMultiSP.SelezionaLineaLista(Program.PR.FILTRANOMEFILE(_doc.FullName));
		        FrMultiSP.SettaPulsanti();
		        Thread.CurrentThread.Join(0);
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di selezione riga.
        /// </summary>
        private void Delegate_SelezionaLineaLista()
        {
	        try
	        {
		        // Relies on delegate_NomeDocAttivo being set by the caller, as the document-change
		        // handler does.
		        FrMultiSP.SelezionaLineaLista(delegate_NomeDocAttivo);
		        Thread.CurrentThread.Join(0);
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di eliminazione riga.
        /// </summary>
        private void Delegate_RemoveItemGlobal()
        {
	        try
	        {
		        // Removes the row whose name the caller stored in delegate_NomeDocDelete, then
		        // updates the buttons for the shorter list.
		        FrMultiSP.RemoveItemGlobal(delegate_NomeDocDelete);
		        FrMultiSP.SettaPulsanti();
		        Thread.CurrentThread.Join(0);
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di svuotamento collezione elementi openList.
        /// </summary>
        private void Delegate_ClearItemGlobal()
        {
	        try
	        {
		        FrMultiSP.ClearItemGlobal();
		        FrMultiSP.SettaPulsanti();
		        Thread.CurrentThread.Join(0);
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread dell sostituzione riga.
        /// </summary>
        private void Delegate_ClonaListaItem()
        {
	        try
	        {
		        // Replaces the row of delegate_NomeDocDelete with delegate_NomeDocAttivo and
		        // selects the new row, so both fields must be set first.
		        FrMultiSP.ClonaListaItem(delegate_NomeDocDelete, delegate_NomeDocAttivo);
		        FrMultiSP.SelezionaLineaLista(delegate_NomeDocAttivo);
		        Thread.CurrentThread.Join(0);
	        }
	        catch
	        {
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di lettura della lista esterna.
        /// </summary>
        private void Delegate_CaricaLista(string fullName)
        {
	        try
	        {
		        // The name is filtered once so loading and selection use the same form of it.
		        fullName = Program.PR.FILTRANOMEFILE(fullName);
		        FrMultiSP.CaricaLista(true, fullName, true);
		        FrMultiSP.SelezionaLineaLista(fullName);
		        Thread.CurrentThread.Join(0);
	        }
	        catch
	        {
	        }

        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di svuotamento lista documenti aperti.
        /// </summary>
        private void Delegate_SvuotaListaAperti()
        {
	        Thread.CurrentThread.Join(0);
	        // Acts only when the multi form is open, its list type is 2 and it has rows; the
	        // display, the preview and both global collections are cleared together so they stay
	        // consistent.
	        if (Program.PR.FrmMultiAperta & (Program.PR.TipoLista == 2) && FrMultiSP.LisElementi.Items.Count > 0)
	        {
		        try
		        {
			        FrMultiSP.LisElementi.Items.Clear();
			        FrMultiSP.CancellaAnteprima();
			        Program.PR.BomItemsGlobal = null;
			        Program.PR.BomItemsGlobal_.Clear();
		        }
		        catch
		        {
		        }
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di aggiornamento proprietà.
        /// </summary>
        private void Delegate_Proprieta(bool vuoto)
        {
	        try
	        {
		        // Nothing is refreshed while the property window is hidden.
		        if (Program.FrProprieta.Visible)
		        {
			        Cursor.Current = Cursors.WaitCursor;
			        System.Windows.Forms.Application.UseWaitCursor = true;
			        // A null Tag means the window follows the active document; vuoto true asks
			        // ProprietaAttVerifica for the empty form. Tag "PathFinder" reloads from
			        // Program.PR.PropertySets instead; any other Tag does nothing.
			        if (Program.FrProprieta.Tag == null)
			        {
				        if (!vuoto)
				        {
					        Program.FrProprieta.ProprietaAttVerifica(true);
				        }
				        else
				        {
					        Program.FrProprieta.ProprietaAttVerifica(false);
				        }
				        Thread.CurrentThread.Join(0);
			        }
			        else if (Convert.ToString(Program.FrProprieta.Tag) == "PathFinder")
			        {
				        Program.FrProprieta.ProprietaPathFinder(ref Program.PR.PropertySets, true);
			        }
			        Cursor.Current = Cursors.Default;
			        System.Windows.Forms.Application.UseWaitCursor = false;
		        }
	        }
	        catch
	        {
		        Cursor.Current = Cursors.Default;
		        System.Windows.Forms.Application.UseWaitCursor = false;
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di aggiornamento acceleratori.
        /// </summary>
        private void Delegate_UndoRedo(bool reset)
        {
	        // With reset false only the button states are checked; with true the history is
	        // cleared and the buttons are left as they are.
	        if (!reset)
	        {
		        Delegate_UndoRedoEnabled(true);
		        return;
	        }
	        Undo.FileUndo_Reset();
	        Thread.CurrentThread.Join(0);
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di aggiornamento acceleratori.
        /// </summary>
        private void Delegate_UndoRedoEnabled(bool enabled)
        {
	        // SetButtonUndoRedo runs only when a button's state differs from the wanted one, which
	        // is at least one entry and enabled. Example: two undo entries, enabled true and the
	        // undo button disabled gives a mismatch and a refresh; enabled false wants both
	        // buttons disabled.
	        if (TolButUndo.Enabled != (Undo.FileUndo.Count >= 1 & enabled) | TolButRedo.Enabled != (Undo.FileRedo.Count >= 1 & enabled))
	        {
		        SetButtonUndoRedo();
		        Thread.CurrentThread.Join(0);
	        }
        }

        /// <summary>
        /// Metodo per l'esecuzione del Thread di rimozione della lista Undo Redo.
        /// </summary>
        private void Delegate_UndoRedoRemove(string fullNameClose, string fullNameAttive)
        {
		    bool Flag = false;
		    // A name without an extension always has its history removed; a file with an extension
		    // loses it only when FileUndoChiusi is off.
		    bool Altri = Path.GetExtension(fullNameClose) == "";
		    if ((fullNameClose != "") && (Altri | !Program.CS.FileUndoChiusi))
		    {
			    // Every occurrence is removed, since a file can appear several times. Example:
			    // [a.par, b.asm, a.par] closing a.par gives [b.asm].
			    while (Undo.FileUndo.Contains(fullNameClose))
			    {
				    Undo.FileUndo.Remove(fullNameClose);
				    Flag = true;
			    }
			    while (Undo.FileRedo.Contains(fullNameClose))
			    {
				    Undo.FileRedo.Remove(fullNameClose);
				    Flag = true;
			    }
		    }
		    if (fullNameAttive != "")
		    {
			    Altri = Path.GetExtension(fullNameAttive) == "";
			    // For the newly active file only the newest entry, at index 0, is dropped, and
			    // only when it names that file; older entries stay.
			    if ((Altri | !Program.CS.FileUndoChiusi))
			    {
				    Flag = true;
                    Undo.FullNameActive = null;
				    if ((Undo.FileUndo.Count > 0) && fullNameAttive == Undo.FileUndo.ElementAt(0))
				    {
					    Undo.FileUndo.RemoveAt(0);
				    }
				    if ((Undo.FileRedo.Count > 0) && fullNameAttive == Undo.FileRedo.ElementAt(0))
				    {
					    Undo.FileRedo.RemoveAt(0);
				    }
			    }
		    }
		    // The buttons are refreshed only when something changed or the active name was
		    // cleared.
		    if (Flag)
		    {
			    SetButtonUndoRedo();
			    Thread.CurrentThread.Join(0);
		    }
		    Thread.CurrentThread.Join(0);
	     }

        /// <summary>
        /// Metodo per l'esecuzione ritardata dell'aggiornamento della barra.
        /// </summary>
        private void Delegate_AggiornaBarra(bool ultimo)
        {
	        // ultimo true always refreshes the bar with no document; otherwise the active document
	        // is used, falling back to none if reading it throws.
	        if (!ultimo)
	        {
		        try
		        {
			        AggiornaBarra(false, (object)Se_Application.ActiveDocument, true);
		        }
		        catch
		        {
			        AggiornaBarra(false, null, true);
		        }
	        }
	        else
	        {
		        AggiornaBarra(false, null, true);
	        }
        }
        #region Eventi_Application_

        /// <summary>
        /// Metodo associato all'evento: ISEApplicationEvents_Event.AfterActiveDocumentChange.
        /// </summary>
        private void ISEApplicationEvents_AfterActiveDocumentChange(object theDocument)
        {
            // The timer marker is set even while paused, before the pause check returns.
            TimerAzioneSE = 1;
	        if (pausaApplicazione)
	        {
		        return;
	        }

	        if (Se_Application.Documents.Count > 0)
	        {
		        try
		        {
			        // Only when the event's document is the active one are its events connected
			        // and the save-copy selection updated; otherwise the save-copy form just
			        // recomputes its action.
			        if (theDocument == Se_Application.ActiveDocument)
			        {
				        SolidEdgeDocument doc = (SolidEdgeFramework.SolidEdgeDocument)theDocument;
				        ConnectDocumentEvents(doc);
                        if (Program.PR.FrmSaveCopyAperta)
                        {
                            DocumentSelect(true);
                            this.UIThread(delegate
                            {
                                FrSalva.SetPulsantiAzione();
                                FrSalva.SetAzione();
                            });                            
                        }
			        }
                    else
                    {
                        if (Program.PR.FrmSaveCopyAperta)
                        {
                            this.UIThread(delegate
                            {
                                FrSalva.SetAzione();                                
                            });
                        }
                    }
	                // One branch in this priority order runs: the property form is kept in front;
	                // otherwise the series form is reset and reloaded; otherwise the notes forms
	                // are refreshed.
	                if (Program.PR.FrmProprietaAperta)
                    {
                        this.UIThread(delegate
                        {
                            Program.FrProprieta.TopMost = true;
                        });
                    }
                    else
                    {
                        if (Program.PR.FrmSaveSerieAperta)
                        {
                            this.UIThread(delegate
                            {
                                Program.FrSerie.TexPercorso.Text = "";
                                Program.FrSerie.DgvMatrice.Rows.Clear();
                                Program.FrSerie.TopMost = true;
                                Program.FrSerie.CaricaImpostazioniForm(true, true);
                            });
                        }
                        else
                        {
                            if (Program.PR.FrmAttAppuntiAperta)
                            {
                                bool FlagTx = false;
                                string txBox = "";
                                // The notes are read here, before the UI block; txBox becomes the
                                // assign button's caption, and the name check is disabled when the
                                // attribute belongs to an assembly.
                                LeggeAppunti(ref FlagTx, ref txBox);
                                this.UIThread(delegate
                                {
                                    Program.FrAttAppunti.NomeAttributo();
                                    Program.FrAttAppunti.RicAppunti.Text = _AttrAppunti.Valore;
                                    Program.FrAttAppunti.ButAssegna.Text = txBox;
                                    Program.FrAttAppunti.ButAssegna.Enabled = false;
                                    Program.FrAttAppunti.CheNome.Enabled = !Program.FrPrincipale._AttrAppunti.Assieme;

                                });
                            }
                            if (Program.PR.FrmAttAppuntiListAperta)
                            {
                                this.UIThread(delegate
                                {
                                    Program.FrAttAppuntiLista.AggiornaForm();
                                });
                            }
                        }
                    }
                }
                catch
                {
                }
	        }
	        // Stores the filtered name for Delegate_SelezionaLineaLista; the row is selected only
	        // if the lowercase key is already in the open-document list.
	        if (Program.CS.C3D.Active && Program.PR.FrmMultiAperta & Program.PR.TipoLista == 2 && theDocument != null)
	        {
		        delegate_NomeDocAttivo = Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)theDocument).FullName);
		        if (Program.PR.BomItemsGlobal_.ContainsKey(delegate_NomeDocAttivo.ToLower()))
		        {
                    this.UIThread(delegate
                        {
                            Delegate_SelezionaLineaLista();
                        });
		        }
	        }
            // Runs for every unpaused change, even with no open documents, so the property window
            // follows the new document.
            this.UIThread(delegate
             { 
                 Delegate_Proprieta(false);
            });
        }

        /// <summary>
        /// Metodo associato all'evento: ISEApplicationEvents_Event.AfterCommandRun.
        /// </summary>
        /// <param name="theCommandID">.</param>
        private void ISEApplicationEvents_AfterCommandRun(int theCommandID)
        {
	        // Command 45000 sends every open companion window behind by clearing TopMost; this
	        // runs before the pause check, so it happens while paused too.
	        TimerAzioneSE = 1;
	        if (theCommandID == 45000)
	        {
		        if (Program.PR.FrmProprietaAperta)
                {
                    this.UIThread(delegate
                    { 
                        Program.FrProprieta.TopMost = false;                        
                    });
                }
		        if (Program.PR.FrmAttAppuntiAperta)
                {
                    this.UIThread(delegate
                        { 
                        Program.FrAttAppunti.TopMost = false;
                    });
                }
		        if (Program.PR.FrmAttAppuntiListAperta)
                {
                    this.UIThread(delegate
                    { 
                    Program.FrAttAppuntiLista.TopMost = false;
                    });
                }
		        if (Program.PR.FrmMultiAperta)
                {
                    this.UIThread(delegate
                        {
                        Program.FrPrincipale.FrMultiSP.TopMost = false;  
                    });
                }
		        if (Program.PR.FrmSaveSerieAperta)
                {
                    this.UIThread(delegate
                        { 
                        Program.FrSerie.TopMost = false;
                    });
                }
		        if (Program.PR.FrmSaveCopyAperta)
                {
                    this.UIThread(delegate
                    { 
                    Program.FrPrincipale.FrSalva.TopMost = false;
                    });
                }
		        if (Program.PR.FrmSaveDirectoryAperta)
                {
                    this.UIThread(delegate
                    { 
                    Program.FrPrincipale.FrSaveFolder.TopMost = false;
                    });
                }
	        }
	        if (pausaApplicazione)
	        {
		        return;
	        }
	        // Marks the last action as a command rather than a close; commands 57872 and 40013, or
	        // SospendiAzioneUndo, do not count as undo actions.
	        azioneClose = false;
	        azioneSave = true;
	        AzioneUndo = (theCommandID != 57872) & (theCommandID != 40013) & !SospendiAzioneUndo;
	        Undo.FullNameClose = null;
        }

        #endregion

    }
}
