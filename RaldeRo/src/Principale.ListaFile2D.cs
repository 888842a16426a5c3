/*
 * Runs one batch-list step on the active drawing: it checks the file name, revision and update
 * state, prints it and saves it in the chosen 2D formats, then exports the first linked model in
 * up to four 3D formats or flattens it. Results are gathered as bit flags in two ints; these set
 * the Program.Azione error and done flags and decide the return value, 0 for success or 2 for
 * failure. Alerts, ModeInvio and AnnullaVerifica3D are changed for the run and put back in finally
 * or inner finally blocks. When the drawing was clean before the run, it is re-saved, and the list
 * row, plus its twin when TipoLista is 2, is refreshed.
 */
using System;
using System.IO;
using System.Linq;

namespace RaldeRo;

internal partial class Principale : IDisposable
{
    /// <summary>
    /// index is the list row to refresh, or -1 to skip the row update; the ref action codes carry
    /// the user's answers from one call to the next.
    /// </summary>
    public int SaveEstList3D_2D_File2D(int numRimasti, int index, ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
    {
        SolidEdgeFramework.SolidEdgeDocument solidEdgeDocument = null;
        SolidEdgeDraft.DraftDocument draftDocument = null;
        SolidEdgeDraft.SheetWindow sheetWindow = null;
        bool background = false;
        // num gathers the 2D flags and num2 the 3D flags: bit 1 means printed or saved, and any
        // higher bit counts as an error.
        int num = 0;
        int num2 = 0;
        string text = "";
        string text2 = "";
        // Clears the Azione flags first, so the values written at the end belong to this drawing
        // alone.
        Program.AzioneReset();
        // Starts true, so when the 2D branch is skipped the clean re-save at the end never runs.
        bool estInvioFile2D_Aggiorna = true;
        // DisplayAlerts is saved here so that finally can turn it back on, and only if it was on
        // to begin with.
        bool displayAlerts = Program.FrPrincipale.Se_Application.DisplayAlerts;
        try
        {
            solidEdgeDocument = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
            draftDocument = (SolidEdgeDraft.DraftDocument)solidEdgeDocument;
            // Output root folder: the drawing's own folder when PercorsoNativo is set, else the
            // configured send path; an empty string turns off every save below.
            string text3 = (Program.CS.SEst.PercorsoNativo ? Path.GetDirectoryName(draftDocument.FullName) : Program.CS.SEst.PercorsoInvio);
            Program.FrPrincipale.AnnullaVerifica3D = true;
            Program.FrPrincipale.Se_Application.DisplayAlerts = false;
            // A rejected document returns 0 as success, and the finally block still restores the
            // state.
            if (!FiltraFile(solidEdgeDocument))
            {
                return 0;
            }
            SolidEdgeDraft.Sheet activeSheet = draftDocument.ActiveSheet;
            if (Program.PR.AvvisaNomeFileDiverso(numRimasti, draftDocument, ref azioneMsgNomeFileDiverso) && Program.PR.AvvisaRevisioneErrata(numRimasti, draftDocument, ref azioneMsgErrRevisione) && (OggStampa || Program.PR.Tmp_EstInvio2D_01 || Program.PR.Tmp_EstInvio2D_02 || Program.PR.Tmp_EstInvio2D_03))
            {
                draftDocument.Activate();
                // Dirty is read before the views are updated, so it shows whether the user had
                // unsaved changes, not changes made by the update.
                estInvioFile2D_Aggiorna = draftDocument.Dirty;
                if (Program.CS.SEst.AggiornaDraft)
                {
                    UpdateAllViewsInAllSheets(draftDocument);
                }
                if (Program.PR.AvvisaFileNonAggiornato(numRimasti, draftDocument.FullName, ref azioneMsgNonAggiornato))
                {
                    sheetWindow = (SolidEdgeDraft.SheetWindow)Program.FrPrincipale.Se_Application.ActiveWindow;
                    // Keeps the background-tab setting so it can be restored after the layer
                    // changes.
                    background = sheetWindow.DisplayBackgroundSheetTabs;
                    VediPrintLivello(stampa: false, 1, draftDocument, vedi: true);
                    if (OggStampa)
                    {
                        // Printing only sets bit 1; the second VediPrintLivello call below gets
                        // OggStampa as its first argument.
                        num |= 1;
                    }
                    if (text3 != "" & OggSalva)
                    {
                        bool modeInvio = Program.CS.SEst.ModeInvio;
                        // ModeInvio is forced on while the 2D files are written and restored in
                        // finally, even if a save throws.
                        Program.CS.SEst.ModeInvio = true;
                        try
                        {
                            if (Program.PR.Tmp_EstInvio2D_01)
                            {
                                // Each format index 0 to 2 picks both a subfolder from
                                // SelPercorsoInvio and the matching FSave2D entry.
                                num |= SalvaTavola_2D(solidEdgeDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 0, false, false), solidEdgeDocument.Name, Program.CS.FSave2D[0]);
                            }
                            if (Program.PR.Tmp_EstInvio2D_02)
                            {
                                num |= SalvaTavola_2D(solidEdgeDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 1, false, false), solidEdgeDocument.Name, Program.CS.FSave2D[1]);
                            }
                            if (Program.PR.Tmp_EstInvio2D_03)
                            {
                                num |= SalvaTavola_2D(solidEdgeDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 2, false, false), solidEdgeDocument.Name, Program.CS.FSave2D[2]);
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            Program.CS.SEst.ModeInvio = modeInvio;
                        }
                    }
                    VediPrintLivello(OggStampa, 1, draftDocument, vedi: false);
                    if (solidEdgeDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
                    {
                        sheetWindow.DisplayBackgroundSheetTabs = background;
                    }
                }
            }
            // The value 3 in either action code stops all model work for this drawing.
            if (azioneMsgNonAggiornato != 3 && azioneMsgErrRevisione != 3 && text3 != "" && OggSalva)
            {
                // A nonzero result means the linked model is already loaded; it decides below
                // whether a temporary copy must be opened.
                int comomodello = SolidoCaricato(Program.FrPrincipale.Se_Application.Documents, draftDocument, false, 1, 1);
                bool flag = comomodello != 0;
                if (Program.CS.SEst.Invio3DSvRevisioni)
                {
                    try
                    {
                        // Reads the revision from the first linked model. If this fails, text2
                        // stays empty and the exports go on without a revision.
                        text2 = draftDocument.ModelLinks.Item(1).ModelDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                        if (Program.CS.RevisionUse_Trim)
                        {
                            text2 = text2.Trim();
                        }
                        text2 = Program.PR.TestoRevisione(text2);
                    }
                    catch
                    {
                    }
                }
                try
                {
                    bool tmp_InvioSviluppoLista2D = Program.PR.Tmp_InvioSviluppoLista2D;
                    // The & operator evaluates every operand, so the model-type check always runs;
                    // a drawing with no model link throws here, and the catch below skips the
                    // whole 3D block.
                    if (tmp_InvioSviluppoLista2D & ((SolidEdgeFramework.SolidEdgeDocument)draftDocument.ModelLinks.Item(1).ModelDocument).Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument && AvvisaFileNonAggiornato(numRimasti, Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName), ref azioneMsgNonAggiornato))
                    {
                        SviluppoLamiera(numRimasti, Program.FrPrincipale.Se_Application.Documents, draftDocument.ModelLinks.Item(1).ModelDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 0, false, true), text2, false, false, ref azioneMsgNoSviluppo);
                    }
                    // The 3D export runs only if no not-updated or no-flat answer was 3,
                    // list-driven 3D sending is on and at least one 3D format is chosen.
                    if (azioneMsgNonAggiornato != 3 && azioneMsgNoSviluppo != 3 && Program.PR.Tmp_Invio3DdaLista2D && (Program.PR.Tmp_EstInvio3D_01 || Program.PR.Tmp_EstInvio3D_02 || Program.PR.Tmp_EstInvio3D_03 || Program.PR.Tmp_EstInvio3D_04))
                    {
                        text = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName);
                        string text4 = Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).ModelDocument.Name);
                        if (!flag)
                        {
                            // A model that is not loaded is opened as a temporary document; the
                            // checks at the end close it again.
                            ApreTempDocumento(text);
                        }
                        else
                        {
                            Program.PR.SolidoCaricato(Program.FrPrincipale.Se_Application.Documents, draftDocument, true, comomodello, 1);
                        }
                        // The update check runs again on the model file itself before any 3D file
                        // is written.
                        if (AvvisaFileNonAggiornato(numRimasti, text, ref azioneMsgNonAggiornato))
                        {
                            if (Program.PR.Tmp_EstInvio3D_01)
                            {
                                // uniPDF is true on these calls, unlike the 2D ones, and format
                                // indexes 0 to 3 map to FSave3D[0..3].
                                num2 |= SalvaTavola_3D(draftDocument.ModelLinks.Item(1).ModelDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 0, tipo3D: true, sviluppo: false), text4, text2, Program.CS.FSave3D[0]);
                            }
                            if (Program.PR.Tmp_EstInvio3D_02)
                            {
                                num2 |= SalvaTavola_3D(draftDocument.ModelLinks.Item(1).ModelDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 1, tipo3D: true, sviluppo: false), text4, text2, Program.CS.FSave3D[1]);
                            }
                            if (Program.PR.Tmp_EstInvio3D_03)
                            {
                                num2 |= SalvaTavola_3D(draftDocument.ModelLinks.Item(1).ModelDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 2, tipo3D: true, sviluppo: false), text4, text2, Program.CS.FSave3D[2]);
                            }
                            if (Program.PR.Tmp_EstInvio3D_04)
                            {
                                num2 |= SalvaTavola_3D(draftDocument.ModelLinks.Item(1).ModelDocument, Program.FrPrincipale.SelPercorsoInvio(text3, 3, tipo3D: true, sviluppo: false), text4, text2, Program.CS.FSave3D[3]);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Flattens the sheet-metal items of the drawing when both list options are on and an
            // output folder exists.
            if (Program.PR.Tmp_InvioSviluppoLista2D & Program.PR.Tmp_SviluppiTuttiItem & text3 != "" & OggSalva)
            {
                SviluppoDraftItem(numRimasti, draftDocument, text3, ref azioneMsgNonAggiornato, ref azioneMsgNoSviluppo);
            }
            // The link count is checked first, so a drawing without models does not reach Item(1).
            if (draftDocument.ModelLinks.Count > 0 && ControllaTempDocumento(Program.PR.FILTRANOMEFILE(draftDocument.ModelLinks.Item(1).FileName)))
            {
                ChiudeTempDocumento(alert: false);
            }
            try
            {
                // Re-saves only when SalvaPulito is on, the drawing was clean before the run and
                // VerificaNoDirty3D passes, so no unsaved changes are kept by mistake.
                if (Program.CS.SEst.SalvaPulito & !estInvioFile2D_Aggiorna && VerificaNoDirty3D((SolidEdgeDraft.DraftDocument)solidEdgeDocument))
                {
                    Program.PR.UpdateAllViewsInAllSheets((SolidEdgeDraft.DraftDocument)solidEdgeDocument);
                    solidEdgeDocument.Save();
                }
            }
            catch
            {
            }
            if (index != -1)
            {
                // A done flag is set only when the value is exactly 1. For example, printing (1)
                // plus a failed save (2) gives 3: not done, but an error.
                Program.Azione.AttSalva2D = num == 1;
                Program.Azione.AttSalva3D = num2 == 1;
                // Code 3 is passed to the list refresh and then the row is recoloured.
                Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(index, 3);
                Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(index);
                if (Program.PR.TipoLista == 2)
                {
                    // BomItemIndexLista maps the row position to an index in BomItemsGlobal_. Both
                    // dictionaries are read by position with ElementAt.
                    BomItem bomItem = Program.PR.BomItemsGlobal_.ElementAt(Program.FrPrincipale.FrMultiSP.BomItemIndexLista.ElementAt(index).Value).Value;
                    // The twin item's key is its folder plus the filtered file name, lowered to
                    // match how the dictionaries are keyed.
                    string key = Path.GetDirectoryName(bomItem.FullName) + "\\" + Program.PR.FILTRANOMEFILE(bomItem.FileName);
                    if (Program.FrPrincipale.FrMultiSP.BomItemIndexLista.ContainsKey(key.ToLower()))
                    {
                        Program.FrPrincipale.FrMultiSP.BomItemIndexLista.TryGetValue(key.ToLower(), out var value);
                        Program.PR.BomItemsGlobal_.TryGetValue(key.ToLower(), out bomItem);
                        Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(bomItem, 3);
                        Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(value);
                    }
                }
            }
        }
        catch
        {
            // Any exception not caught inside marks both 2D and 3D as failed and returns 2.
            Program.Azione.ErrSalva2D = true;
            Program.Azione.ErrSalva3D = true;
            return 2;
        }
        finally
        {
            // Runs on every exit, including the early return, so a temporary model is never left
            // open.
            ChiudeTempDocumento(alert: false);
            Program.FrPrincipale.AnnullaVerifica3D = false;
            if (displayAlerts)
            {
                Program.FrPrincipale.Se_Application.DisplayAlerts = true;
            }
        }
        // Any flag above 1 counts as an error; a run with only bit 1, or no flags, returns 0.
        Program.Azione.ErrSalva2D = num > 1;
        Program.Azione.ErrSalva3D = num2 > 1;
        if (!(Program.Azione.ErrSalva2D | Program.Azione.ErrSalva3D))
        {
            return 0;
        }
        return 2;
    }
}
