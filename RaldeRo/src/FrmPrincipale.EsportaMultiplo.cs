/*
 * Exports the active draft, or every open draft in a batch, as up to three extra 2D formats into
 * each archive folder that PercorsoArchivio yields, and runs a batch save over open documents with
 * matching rows refreshed in FrMultiSP. The batch paths suspend application events and walk
 * Se_Application.Documents by 1-based index. They activate each document before calling the
 * single-document routine, show Program.FrAttesa with a count when more than one document
 * qualifies, and reactivate the originally active document at the end. DisplayAlerts is switched
 * off while saving and switched back on in finally blocks only if it was on before. The shared
 * dictionary percorsiList dedupes folders within one document's save and is cleared before and
 * after it.
 */
using SolidEdgeFramework;
using System;
using System.IO;
using Microsoft.Win32;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        /// <summary>
        /// Overload for callers that do not need the three per-format results; the flags go to
        /// throwaway locals.
        /// </summary>
        private void SaveEst_2D_MultilploArchivio(bool time, bool fileSalvati)
        {
            var save1 = false;
            var save2 = false;
            var save3 = false;
            SaveEst_2D_MultilploArchivio(time, fileSalvati,ref save1, ref save2, ref save3);
        }
        private void SaveEst_2D_MultilploArchivio(bool time, bool fileSalvati, ref bool save1, ref bool save2, ref bool save3)
        {
            // Starts false so that, if reading DisplayAlerts throws, the finally block does not
            // switch alerts on.
            var v_DisplayAlerts = false;
            try
            {
                v_DisplayAlerts = Se_Application.DisplayAlerts;
                Se_Application.DisplayAlerts = false;
                RegistriPdfArchivio(true);
                // With no documents open nothing is saved, but the finally block still restores
                // alerts, events and the PDF registry state.
                if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    Se_ActiveDocument = (SolidEdgeDocument)Se_Application.ActiveDocument;
                    var SaveMulti = false;
                    // Batch mode is chosen when the AzioneMulti setting is on, when TastoPremuto
                    // reports the configured TastoKeyMulti, or when AzioneMultiSE is set.
                    // Otherwise only the active document is saved, and its three flags reach the
                    // caller.
                    SaveMulti = Program.CS.SEst.AzioneMulti;
                    if (!SaveMulti & (Program.CS.SEst.TastoKeyMulti!=""))
                    {
                        SaveMulti = TastoPremuto(Program.CS.SEst.TastoKeyMulti, true);
                    }
                    if (AzioneMultiSE){SaveMulti = true;}
                
                    if (!SaveMulti)
                    {
                        SaveEst_2D(true, fileSalvati, true, false, time, ref save1, ref save2, ref save3);
                    }
                    else
                    {
                        var ActiveDoc = (SolidEdgeDocument)Se_ActiveDocument;
                        SolidEdgeDocument Doc = null;
                        // Events are suspended before documents are activated one by one;
                        // RipristinaEventiApplicazione in the finally block runs on every exit.
                        SospendeEventiApplicazione();
                        int f = 0;
                        var tot = 0;
                        // The first pass only counts drafts so the progress window knows its
                        // total. Documents.Item is 1-based, so f is incremented inside the call:
                        // with 3 documents it reads items 1, 2 and 3 and stops when f reaches
                        // Count.
                        while (Se_Application.Documents.Count > f)
                        {
                            Doc = (SolidEdgeDocument)Se_Application.Documents.Item(f = f + 1);
                            if (Doc.Type == DocumentTypeConstants.igDraftDocument)
                            {
                                tot = tot+1;
                            }
                        }
                        var txMess = Program.LI.Salva_File_Draft_Ap_Mod_Archivio_;
                        // The wait window appears only for two or more drafts and never when
                        // AzioneMultiSE is set. For example, one draft among five open documents
                        // gives tot = 1 and no window.
                        if (((tot > 1) & (!AzioneMultiSE)))
                        {
                            Program.FrAttesa.Show(this);
                            Program.FrAttesa.TxProcesso(true, true, tot, true, txMess);
                        }
                        f = 0;
                        while (Se_Application.Documents.Count > f)
                        {
                            if (!AzioneMultiSE)
                            {
                                // The stop key TastoKeyOpLunga is checked before each document, so
                                // the batch can end early; drafts already exported stay exported.
                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false))
                                {
                                    break;
                                }
                            }
                            Doc = (SolidEdgeDocument)Se_Application.Documents.Item(f = f + 1);
                            if (Doc.Type == DocumentTypeConstants.igDraftDocument)
                            {
                                if (!AzioneMultiSE)
                                {
                                    Program.FrAttesa.TxProcesso(false, true, tot, true, txMess);
                                }
                                // SaveEst_2D always works on Se_Application.ActiveDocument and
                                // ActiveWindow, so each draft must be activated before the call.
                                Doc.Activate();
                                SaveEst_2D(true, fileSalvati, true, false, time);
                            }
                        }
                        // Hide is called even when the window was not shown.
                        Program.FrAttesa.Hide();
                        // Puts the user back on the document that was active before the batch.
                        ActiveDoc.Activate();
                    }
                }
                return;
            }
            catch {return;}
            finally
            {
                // Wrapped separately so that a failure reaching the application does not skip
                // restoring events and the PDF registry.
                try
                {
                    if (Se_Application != null)
                    {
                        if (v_DisplayAlerts)
                        {
                            Se_Application.DisplayAlerts = true;
                        }
                    }
                }
                catch {}
                RipristinaEventiApplicazione();
                RegistriPdfArchivio(false);
            }
        }
        /// <summary>
        /// Overload for callers that do not need the per-format results.
        /// </summary>
        public void SaveEst_2D(bool setAzioniExtra, bool fileSalvato, bool sovrascrive, bool useFiltro, bool time)
        {
            var save1 = false;
            var save2 = false;
            var save3 = false;
            SaveEst_2D(setAzioniExtra, fileSalvato, sovrascrive, useFiltro, time, ref save1, ref save2, ref save3);
        }
        public void SaveEst_2D(bool setAzioniExtra, bool fileSalvato, bool sovrascrive, bool useFiltro, bool time, ref bool save1, ref bool save2, ref bool save3)
        {
            // Reset on every call; it becomes true only in the TastoAzione 2 branch below.
            Program.CS.SEst.TastoMessaggio = false;
            SolidEdgeDraft.SheetWindow sheetWindow = null;
            var vDisplayAlerts = false;
            // Key gating applies only when setAzioniExtra is true and TastoKey is configured. For
            // TastoAzione other than 2, the save is skipped unless TastoPremuto reports the key,
            // with the second argument true only for TastoAzione 0. For TastoAzione 2 the save
            // always proceeds, and TastoMessaggio is raised when ImpostaGlobal is off and the key
            // is pressed.
            if (setAzioniExtra) { if (Program.CS.SEst.TastoKey != "") { if(Program.CS.SEst.TastoAzione != 2){ if (!TastoPremuto(Program.CS.SEst.TastoKey, (Program.CS.SEst.TastoAzione == 0))) { return; } } else { if (!Program.CS.SEst.ImpostaGlobal & TastoPremuto(Program.CS.SEst.TastoKey, true)) { Program.CS.SEst.TastoMessaggio = true; }}}}
            try
            {
                if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    Se_ActiveDocument = (SolidEdgeDocument)Se_Application.ActiveDocument;
                    if (useFiltro)
                    {
                        // With useFiltro, a document rejected by FiltraFile is skipped without any
                        // message.
                        if (!Program.PR.FiltraFile(Se_ActiveDocument))
                        {
                            return;
                        }
                    }
                    // Stays true for the whole export and is cleared in finally on every exit
                    // path.
                    AnnullaVerifica3D = true;
                    var backgroundTabs=false;
                    if (Se_ActiveDocument.Type == DocumentTypeConstants.igDraftDocument)
                    {
                        // The cast to a sheet window is made only after confirming the document is
                        // a draft. The background-tab setting is saved here and written back once
                        // the exports finish.
                        sheetWindow = (SolidEdgeDraft.SheetWindow)Se_Application.ActiveWindow;
                        backgroundTabs = sheetWindow.DisplayBackgroundSheetTabs;

                        // The draft's last write time and the start time go into shared fields
                        // before any export writes files.
                        var outFileInfo = new FileInfo(Se_ActiveDocument.FullName);
                        dateTime_WriteDraft = outFileInfo.LastWriteTime;
                        dateTime_Start = DateTime.Now;
                        // Nothing is exported when TestoValido rejects the document name, though
                        // the tab setting is still restored.
                        if (TestoValido(Se_ActiveDocument.Name))
                        {
                            var document = (SolidEdgeDraft.DraftDocument)Se_ActiveDocument;
                            percorsiList.Clear();
                            var pd=false;
                            var nulla = 0;
                            var azionePrint = false;
                            var p = (byte)0;
                            // Each PercorsoArchivio call yields at most one folder through its
                            // return value and ends the loop by setting nulla to -1. An empty
                            // string means no folder for that round, and do-while guarantees at
                            // least one call.
                            do
                            {
                                var _percorsoArchivio = PercorsoArchivio(document, time, ref nulla, ref azionePrint);
                                if (_percorsoArchivio != "")
                                {
                                    // The marker <Nativo>, compared ignoring case, stands for the
                                    // draft's own folder; pd records that this case occurred.
                                    if (_percorsoArchivio.ToUpper()=="<Nativo>".ToUpper())
                                    {
                                        pd = true;
                                        _percorsoArchivio = System.IO.Path.GetDirectoryName(Se_ActiveDocument.FullName);
                                    }
                                    // Folders are keyed in lower case, so repeats or entries
                                    // differing only in case export once: C:\Arc and c:\arc give a
                                    // single export set.
                                    if (!percorsiList.ContainsKey(_percorsoArchivio.ToLower()))
                                    {
                                        percorsiList.Add(_percorsoArchivio.ToLower(), percorsiList.Count);
                                        // Only the first new folder triggers VediPrintLivello(...,
                                        // true), alert suppression, and WritePercorsoFile3D. That
                                        // last call needs PercorsoFile3D on and either a
                                        // non-native folder or azionePrint false.
                                        if (p == 0)
                                        {
                                            Program.PR.VediPrintLivello(false, 0, document,true);
                                            vDisplayAlerts = Se_Application.DisplayAlerts;
                                            Se_Application.DisplayAlerts = false;
                                            p = 1;
                                            if (Program.CS.SEst.PercorsoFile3D)
                                            {
                                                if ((!pd) | (!azionePrint)) { WritePercorsoFile3D(pd, _percorsoArchivio, document); }
                                            }
                                        }
                                        // Each enabled format goes into the folder from
                                        // SelPercorsoArchivio with the entry of FSave2D_Arc for
                                        // that slot. A flag is true only when SalvaTavola_2D_
                                        // returns 1, and with several folders it holds the result
                                        // of the last one.
                                        if (Program.CS.SEst.Est2D_01) { save1 = (SalvaTavola_2D_(Se_ActiveDocument, SelPercorsoArchivio(_percorsoArchivio, Program.CS.FSave2D_Arc[0]), fileSalvato, sovrascrive, Se_ActiveDocument.Name, false, Program.CS.FSave2D_Arc[0]) == 1); }
                                        if (Program.CS.SEst.Est2D_02) { save2 = (SalvaTavola_2D_(Se_ActiveDocument, SelPercorsoArchivio(_percorsoArchivio, Program.CS.FSave2D_Arc[1]), fileSalvato, sovrascrive, Se_ActiveDocument.Name, false, Program.CS.FSave2D_Arc[1]) == 1); }
                                        if (Program.CS.SEst.Est2D_03) { save3 = (SalvaTavola_2D_(Se_ActiveDocument, SelPercorsoArchivio(_percorsoArchivio, Program.CS.FSave2D_Arc[2]), fileSalvato, sovrascrive, Se_ActiveDocument.Name, false, Program.CS.FSave2D_Arc[2]) == 1); }
                                    }
                                 }
                            } while (nulla != -1);
                            // Pairs the VediPrintLivello(..., true) call above and runs only if
                            // that call happened.
                            if (p != 0)
                            {
                                Program.PR.VediPrintLivello(false, 0, document, false);
                            }
                            percorsiList.Clear();
                        }
                        // Restores the background-tab display saved before the export.
                        sheetWindow.DisplayBackgroundSheetTabs = backgroundTabs ;
                    }
                }
                return;
            }
            catch{return;}
            finally
            {
                // Alerts are turned back on only if they were on when first suppressed;
                // vDisplayAlerts stays false when no folder was processed.
                AnnullaVerifica3D = false;
                if (Se_Application != null)
                {
                    if (vDisplayAlerts)
                    {
                        Se_Application.DisplayAlerts = true;
                    }
                }
            }
        }
        /// <summary>
        /// When ActiveEstensione is on, appends the subfolder name from column 2 of FormatiSave2D
        /// for row tipo and creates the folder if missing. For example, D:\Arc with name Sub
        /// becomes D:\Arc\Sub. Otherwise the path is returned unchanged.
        /// </summary>
        public string SelPercorsoArchivio(string percorso, int tipo)
        {
            if (Program.CS.SEst.ActiveEstensione)
            {
                percorso += "\\" + Program.CS.FormatiSave2D[tipo, 2];
                if (!Directory.Exists(percorso))
                {
                    Directory.CreateDirectory(percorso);
                }
            }
            return percorso;
        }
        /// <summary>
        /// All work needs SetApplicazione(true) to succeed. The wait cursor and the final
        /// InfoOperazione(2, ...) are set and reset regardless.
        /// </summary>
        public void SaveEst3D_2D_Multiplo(bool aggLista)
        {
            SolidEdgeDocument ActiveDoc = null;
            SolidEdgeDocument Doc = null;
            Cursor.Current = Cursors.WaitCursor;
            System.Windows.Forms.Application.UseWaitCursor = true;
            Program.PR.SviluppiItem.Clear();
            if (Program.FrPrincipale.SetApplicazione(true))
            {
                RegistroPdf(true);

                ActiveDoc = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                try
                {
                    Program.FrPrincipale.SospendeEventiApplicazione();
                    bool ps;
                    // InfoOperazione(1, ...) is sent before the work and again after each document
                    // in the batch; InfoOperazione(2, ...) is sent at the end.
                    if (FrMultiSP != null) { FrMultiSP.InfoOperazione(1, false, 0, 0);}
                    var SaveMulti = false;
                    // Only a pressed TastoKeyMultiInvio processes all open documents; otherwise
                    // just the active one is saved.
                    if (Program.CS.SEst.TastoKeyMultiInvio != "")
                    {
                        SaveMulti = TastoPremuto(Program.CS.SEst.TastoKeyMultiInvio, true);
                    }
                    if (!SaveMulti)
                    {
                        if (!aggLista)
                        {
                            SaveEst3D_2D(false);
                        }
                        else
                        {
                            // With aggLista, the list form loses TopMost during the save and gets
                            // it back through SetTopMost afterwards. The row for the originally
                            // active document is then refreshed.
                            Program.FrPrincipale.FrMultiSP.TopMost = false;
                            SaveEst3D_2D(true);
                            SaveEst3D_2D_Aggiorna(ActiveDoc);
                            Program.FrPrincipale.FrMultiSP.SetTopMost();
                            Program.FrPrincipale.FrMultiSP.Activate();
                        }
                    }
                    else
                    {
                        int f = 0;
                        int TastoEsc3D = 0;
                        int TastoEsc2D = 0;
                        int TastoPr2D = 0;
                        int TastoPr3D = 0;
                        var totFile = 0;
                        // The kind of document processed follows the active one: drafts if it is a
                        // draft, otherwise every non-draft. For example, with a part active plus 2
                        // drafts and 3 models open, totFile is 3.
                        ps = (ActiveDoc.Type == DocumentTypeConstants.igDraftDocument);
                        while (Se_Application.Documents.Count > f)
                        {
                            Doc = (SolidEdgeDocument)Se_Application.Documents.Item(f = f + 1);
                            if ((Doc.Type == DocumentTypeConstants.igDraftDocument & ps))
                            {
                                totFile = totFile + 1;
                            }
                            else if (Doc.Type != DocumentTypeConstants.igDraftDocument & !ps)
                            {
                                totFile = totFile + 1;
                            }

                        }
                        var tot = totFile;
                        var txMess = ps ? Program.LI.Salva_File_Draft_Ap_Mod_Invio_ : Program.LI.Salva_File_3D_Ap_Mod_Invio_;
                        if (tot > 1)
                        {
                            Program.FrAttesa.Show(this);
                            Program.FrAttesa.TxProcesso(true, true, tot, true, txMess);
                        }
                        f = 0;
                        while (Se_Application.Documents.Count > f)
                        {
                            if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false))
                            {
                                break;
                            }
                            Doc = (SolidEdgeDocument)Se_Application.Documents.Item(f = f + 1);
                            if (Doc.Type == DocumentTypeConstants.igDraftDocument & ps | Doc.Type != DocumentTypeConstants.igDraftDocument & !ps)
                            {
                                Program.FrAttesa.TxProcesso(false, true, tot, true, txMess);
                                Doc.Activate();
                                if (!aggLista)
                                {
                                    // The four counters are passed by ref and shared across the
                                    // batch, so an answer recorded for one document carries over
                                    // to the next. A value of 3 in any of them stops the batch.
                                    SaveEst3D_2D(aggLista, totFile, true, false, ref TastoEsc3D, ref TastoEsc2D, ref TastoPr2D, ref TastoPr3D);
                                    if (TastoEsc3D == 3 | TastoEsc2D == 3 | TastoPr2D == 3 | TastoPr3D == 3) { break; }
                                    else
                                    {
                                        // A ServerStampa_Error result also ends the batch; its
                                        // argument is true while more than one document remains.
                                        if (Program.PR.ServerStampa_Error(totFile>1)){break;}
                                    }
                                }
                                else
                                {
                                    Program.FrPrincipale.FrMultiSP.TopMost = false;
                                    SaveEst3D_2D(aggLista, totFile, true, false, ref TastoEsc3D, ref TastoEsc2D, ref TastoPr2D, ref TastoPr3D);
                                    // On the list path, a stop leaves the form without TopMost and
                                    // skips the row refresh for that document.
                                    if ((TastoEsc3D == 3 | TastoEsc2D == 3 | TastoPr2D == 3 | TastoPr3D == 3)||(Program.PR.ServerStampa_Error(totFile>1))){break;}
                                    else
                                    {
                                        Program.FrPrincipale.FrMultiSP.SetTopMost();
                                        Program.FrPrincipale.FrMultiSP.Activate();
                                        SaveEst3D_2D_Aggiorna(Doc);
                                    }
                                }
                                // Counts down the documents still to process; the value is passed
                                // as numRimasti on the next call.
                                totFile--;
                            }
                            if (FrMultiSP != null) { FrMultiSP.InfoOperazione(1, false, 0, 0); }
                        }
                        Program.FrAttesa.Hide();
                        ActiveDoc.Activate();
                    }
                }
                finally
                {
                    Program.FrPrincipale.RipristinaEventiApplicazione();
                    RegistroPdf(false);
                    Program.FrAttesa.Hide();
                    Cursor.Current = Cursors.Default;
                    System.Windows.Forms.Application.UseWaitCursor = false;
                } 
            }
            if (FrMultiSP != null){ FrMultiSP.InfoOperazione(2, false, 0, 0); }
            Cursor.Current = Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
        }
        /// <summary>
        /// Marks list entries with status 3 and recolours their rows. The entry is looked up by the
        /// filtered, lower-case full name. If none is found and the document is a draft, the first
        /// model link's file is tried. The document's own row is then recoloured, and with
        /// TipoLista 2 the linked counterpart row is updated too.
        /// </summary>
        private void SaveEst3D_2D_Aggiorna(SolidEdgeDocument document)
        {
            var i = 0;
            var drawFullname = "";
            BomItem bomitem1;
            Program.PR.BomItemsGlobal_.TryGetValue(Program.PR.FILTRANOMEFILE(document.FullName).ToLower(), out bomitem1);
            if (bomitem1 != null)
            {
                Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomitem1, 3);
                i = Program.FrPrincipale.FrMultiSP.IndiceListaOrd(bomitem1.FullName);
                if (i != -1){Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(i);}
            }
            else
            {
                if (document.Type == DocumentTypeConstants.igDraftDocument)
                {
                    var draftDoc = (SolidEdgeDraft.DraftDocument)document;
                    if (draftDoc.ModelLinks.Count > 0)
                    {
                        // Only the first model link is considered; its file name is passed through
                        // FILTRANOMEFILE before the lookup.
                        drawFullname = Program.PR.FILTRANOMEFILE(draftDoc.ModelLinks.Item(1).FileName);
                        Program.PR.BomItemsGlobal_.TryGetValue(Program.PR.FILTRANOMEFILE(drawFullname).ToLower(), out bomitem1);
                        if (bomitem1 != null)
                        {
                            Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomitem1, 3);
                            i = Program.FrPrincipale.FrMultiSP.IndiceListaOrd(bomitem1.FullName);
                            if (i != -1) { Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(i); }
                        }
                    }
                }
            }
            // Recolours the row keyed by the document's own filtered name; IndiceListaOrd returns
            // -1 when there is no such row.
            drawFullname = Program.PR.FILTRANOMEFILE(document.FullName);
            i = Program.FrPrincipale.FrMultiSP.IndiceListaOrd(drawFullname);
            if (i != -1) {Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(i);}
            if(Program.PR.TipoLista == 2)
            {
                if (document.Type == DocumentTypeConstants.igDraftDocument)
                {
                    if (i == -1) { return; }
                    // For a draft, the value at the row's position in BomItemIndexLista indexes
                    // BomItemsGlobal_. That entry's folder plus its filtered FileName forms the
                    // key of the linked row.
                    bomitem1 = Program.PR.BomItemsGlobal_.ElementAt(Program.FrPrincipale.FrMultiSP.BomItemIndexLista.ElementAt(i).Value).Value;
                    drawFullname = System.IO.Path.GetDirectoryName(bomitem1.FullName)+"\\"+Program.PR.FILTRANOMEFILE(bomitem1.FileName);
                    if (Program.FrPrincipale.FrMultiSP.BomItemIndexLista.ContainsKey(drawFullname.ToLower()))
                    {
                        Program.FrPrincipale.FrMultiSP.BomItemIndexLista.TryGetValue(drawFullname.ToLower(), out var i1);
                        Program.PR.BomItemsGlobal_.TryGetValue(drawFullname.ToLower(), out bomitem1);
                        Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomitem1, 3);
                        Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(i1);
                    }
                }
                else
                {
                    // For a non-draft, FileCollegatoBomItemEsist(true, bomitem1) supplies the
                    // linked file name used as the row key.
                    drawFullname = Program.PR.FileCollegatoBomItemEsist(true, bomitem1);
                    if (Program.FrPrincipale.FrMultiSP.BomItemIndexLista.ContainsKey(drawFullname.ToLower()))
                    {
                        Program.FrPrincipale.FrMultiSP.BomItemIndexLista.TryGetValue(drawFullname.ToLower(), out var i2);
                        Program.PR.BomItemsGlobal_.TryGetValue(drawFullname.ToLower(), out bomitem1);
                        Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomitem1, 3);
                        Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(i2);
                    }
                }
            }

        }
        /// <summary>
        /// Single-document entry with fresh counters and numRimasti set to 1, so no state carries
        /// over from earlier calls.
        /// </summary>
        public void SaveEst3D_2D(bool aggLista)
        {
            int TastoEsc3D = 0;
            int TastoEsc2D = 0;
            int TastoPr2D = 0;
            int TastoPr3D = 0;
            SaveEst3D_2D(false,aggLista,1,true,true, false, ref TastoEsc3D, ref TastoEsc2D, ref TastoPr2D, ref TastoPr3D);
        }
        /// <summary>
        /// Forwards with false as the first argument and false in the fourth position.
        /// </summary>
        public bool SaveEst3D_2D(bool aggLista,int numRimasti, bool sovrascrive, bool useFiltro, ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
        {
            return SaveEst3D_2D(false, aggLista, numRimasti, false, sovrascrive, useFiltro, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
        }
    }
}
