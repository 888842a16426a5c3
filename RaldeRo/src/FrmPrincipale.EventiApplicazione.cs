/*
 * Handles the CAD application's window, document and command events on the main form. Every
 * handler first sets TimerAzioneSE to 1, and most then stop while pausaApplicazione is set. Form
 * updates go through UIThread because callbacks can arrive off the UI thread. BeforeCommandRun
 * sets the flags azioneClose, AzioneUndo, azioneSaveAs, azioneSave and AzioneMultiSE, which the
 * save, close and window handlers read afterwards. Window activate and deactivate events keep the
 * Undo.FileUndo and FileRedo history of switched files. DocumentSelect follows selection changes
 * in assemblies to refresh the property and note panels, warning first about unsaved property
 * edits.
 */
using MsgFormSelect;
using SolidEdgeFramework;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;


namespace RaldeRo;
public partial class FrmPrincipale : Form
{
    private void ISEApplicationEvents_AfterDocumentOpen(object theDocument)
    {
        // The open-file list is refreshed only when the multi-file form is open and shows list
        // type 2.
        if (Program.PR.FrmMultiAperta && Program.PR.TipoLista == (byte)2)
            this.UIThread((Action)(() => this.Delegate_AggiornaLista()));
        // A count of one means the document just opened is the only one, so the series form
        // reloads its settings.
        if (Program.FrPrincipale.Se_Application.Documents.Count == 1 && Program.PR.FrmSaveSerieAperta)
            this.UIThread((Action)(() => Program.FrSerie.CaricaImpostazioniForm(true, true)));
        // While verificaLinguaSE is set, the property-set check is skipped.
        if (this.verificaLinguaSE)
            return;
        this.VerificaPropertySets(false);
    }

    private void ISEApplicationEvents_AfterDocumentPrint(
      object theDocument,
      int hDC,
      ref double ModelToDC,
      ref int Rect)
    {
        // The print handlers do nothing except record that an application event occurred.
        this.TimerAzioneSE = 1;
    }

    private void ISEApplicationEvents_AfterDocumentSave(object theDocument)
    {
        this.TimerAzioneSE = 1;
        if (this.pausaApplicazione)
            return;
        SolidEdgeDocument solidEdgeDocument = (SolidEdgeDocument)null;
        try
        {
            solidEdgeDocument = (SolidEdgeDocument)theDocument;
            // azioneSaveAs was set by BeforeCommandRun for command 57604; the saved file's folder
            // is remembered as UltimoPercorso.
            if (this.azioneSaveAs)
                Program.FrPrincipale.UltimoPercorso = Path.GetDirectoryName(solidEdgeDocument.FullName);
            // The lookup key is the lower-cased full name passed through FILTRANOMEFILE. Only a
            // file not yet in BomItemIndexLista is added through SalvaConNome, and then the list
            // is reloaded around it.
            if (Program.PR.FrmMultiAperta && Program.PR.TipoLista == (byte)2 && !this.FrMultiSP.BomItemIndexLista.ContainsKey(Program.PR.FILTRANOMEFILE(solidEdgeDocument.FullName.ToLower())))
            {
                this.FrMultiSP.SalvaConNome(solidEdgeDocument);
                this.UIThread((Action)(() => this.Delegate_CaricaLista(solidEdgeDocument.FullName)));
            }
            if (Program.PR.FrmSaveCopyAperta)
                this.UIThread((Action)(() => this.FrSalva.SetAzione()));
        }
        catch
        {
        }
        // Reset after the try, so a failed cast or lookup still clears the save-as flag for the
        // next save.
        this.azioneSaveAs = false;
    }

    private void ISEApplicationEvents_AfterEnvironmentActivate(object theEnvironment)
    {
        this.TimerAzioneSE = 1;
    }

    private void ISEApplicationEvents_AfterNewDocumentOpen(object theDocument)
    {
        this.TimerAzioneSE = 1;
        this.ConnectDocumentEvents((SolidEdgeDocument)theDocument);
    }

    private void ISEApplicationEvents_AfterNewWindow(object theWindow)
    {
        this.TimerAzioneSE = 1;
        if (this.pausaApplicazione)
            return;
        try
        {
            // An "MDIFrame" window toggles mDIFrame between 0 and 1. BeforeWindowDeactivate then
            // steps 1 to 2 and 2 to 0, and undo tracking only runs while the value is 0.
            if (((Window)theWindow).Caption == "MDIFrame")
                this.mDIFrame = this.mDIFrame == (byte)0 ? (byte)1 : (byte)0;
        }
        catch
        {
        }
    }

    private void ISEApplicationEvents_AfterWindowActivate(object theWindow)
    {
        this.TimerAzioneSE = 1;
        if (this.pausaApplicazione)
            return;
        // The new-file names are cleared on every activation, before any lookup can fail.
        Program.CS.C3D.NameFileNew2D = "";
        Program.CS.C3D.NameFileNew3D = "";
        try
        {
            this.Se_ActiveDocument = (SolidEdgeDocument)this.Se_Application.ActiveDocument;
            // Document events are connected to whichever document is now active; BeforeClose
            // disconnects them again.
            this.ConnectDocumentEvents(this.Se_ActiveDocument);
            // History is not touched while an undo or redo is itself switching files
            // (AzioneUndoRedo).
            if (this.Undo.Attivo && !this.Undo.AzioneUndoRedo)
            {
                // The single | means FILE_MDIaperto is always called, even when AzioneUndo is
                // already true.
                if (this.mDIFrame == (byte)0 && (this.AzioneUndo | !this.FILE_MDIaperto()))
                {
                    try
                    {
                        bool flag = false;
                        // Clearing FullNameClose tells the next BeforeWindowDeactivate that no
                        // close is pending, so it records the switch instead of popping.
                        this.Undo.FullNameClose = (string)null;
                        this.Undo.FullNameActive = Program.PR.FILTRANOMEFILE(this.FULLNAME_MDIfile());
                        // When the activation was not flagged by AzioneUndo and the file is at the
                        // head of FileUndo, that entry is removed. For example, FileUndo [A, B]
                        // with A activated becomes [B].
                        if (this.Undo.FileUndo.Count > 0 && !this.AzioneUndo && this.Undo.FullNameActive == this.Undo.FileUndo.ElementAt<string>(0))
                        {
                            this.Undo.FileUndo.RemoveAt(0);
                            flag = true;
                        }
                        // The redo head is removed whenever it matches, whatever AzioneUndo says;
                        // either removal refreshes the undo/redo buttons once.
                        if (this.Undo.FileRedo.Count > 0 && this.Undo.FullNameActive == this.Undo.FileRedo.ElementAt<string>(0))
                        {
                            this.Undo.FileRedo.RemoveAt(0);
                            flag = true;
                        }
                        if (flag)
                            this.UIThread((Action)(() => this.Delegate_UndoRedo(false)));
                    }
                    catch
                    {
                    }
                }
                this.UIThread((Action)(() => this.TestPrint()));
            }
            if (Program.CS.C3D.Active && Program.PR.FrmMultiAperta && Program.PR.TipoLista == (byte)2)
                this.delegate_NomeDocAttivo = this.Undo.FullNameActive;
        }
        catch
        {
        }
        finally
        {
            // Runs in finally so the title and 3D check happen even when the active document
            // cannot be read.
            this.Titolo();
            if (Program.CS.C3D.Active)
                this.Verifica3D("AfterWindowActivate");
        }
    }

    private void ISEApplicationEvents_BeforeCommandRun(int theCommandID)
    {
        this.TimerAzioneSE = 1;
        // Command IDs 45000 and 0 put every open tool window on top. The multi-file form goes on
        // top only if PrimoPiano is set and its TolTopButSopra button is enabled.
        if (theCommandID == 45000 | theCommandID == 0)
        {
            if (Program.PR.FrmProprietaAperta)
                this.UIThread((Action)(() => Program.FrProprieta.TopMost = true));
            if (Program.PR.FrmAttAppuntiAperta)
                this.UIThread((Action)(() => Program.FrAttAppunti.TopMost = true));
            if (Program.PR.FrmAttAppuntiListAperta)
                this.UIThread((Action)(() => Program.FrAttAppuntiLista.TopMost = true));
            if (Program.PR.FrmMultiAperta)
                this.UIThread((Action)(() => Program.FrPrincipale.FrMultiSP.TopMost = Program.PR.PrimoPiano && Program.FrPrincipale.FrMultiSP.TolTopButSopra.Enabled));
            if (Program.PR.FrmSaveSerieAperta)
                this.UIThread((Action)(() => Program.FrSerie.TopMost = true));
            if (Program.PR.FrmSaveCopyAperta)
                this.UIThread((Action)(() => Program.FrPrincipale.FrSalva.TopMost = true));
            if (Program.PR.FrmSaveDirectoryAperta)
                this.UIThread((Action)(() => Program.FrPrincipale.FrSaveFolder.TopMost = true));
        }
        else if (theCommandID == 57636)
        {
            // Command 57636 takes every open tool window off the top.
            if (Program.PR.FrmProprietaAperta)
                this.UIThread((Action)(() => Program.FrProprieta.TopMost = false));
            if (Program.PR.FrmAttAppuntiAperta)
                this.UIThread((Action)(() => Program.FrAttAppunti.TopMost = false));
            if (Program.PR.FrmAttAppuntiListAperta)
                this.UIThread((Action)(() => Program.FrAttAppuntiLista.TopMost = false));
            if (Program.PR.FrmMultiAperta)
                this.UIThread((Action)(() => Program.FrPrincipale.FrMultiSP.TopMost = false));
            if (Program.PR.FrmSaveSerieAperta)
                this.UIThread((Action)(() => Program.FrSerie.TopMost = false));
            if (Program.PR.FrmSaveCopyAperta)
                this.UIThread((Action)(() => Program.FrPrincipale.FrSalva.TopMost = false));
            if (Program.PR.FrmSaveDirectoryAperta)
                this.UIThread((Action)(() => Program.FrPrincipale.FrSaveFolder.TopMost = false));
        }
        // The topmost changes above happen even while paused; everything after this does not.
        if (this.pausaApplicazione)
            return;
        // Clearing azioneClose lets the next BeforeDocumentClose do its work again.
        this.azioneClose = false;
        // AzioneUndo is true for every command except 57872 and 40013, and false while
        // SospendiAzioneUndo is set. The window handlers read it to decide whether a switch goes
        // into the history.
        this.AzioneUndo = theCommandID != 57872 && theCommandID != 40013 && !this.SospendiAzioneUndo;
        if (this.Se_Application.Documents.Count == 0)
            return;
        this.UIThread((Action)(() => this.Delegate_AggiornaBarra(false)));
        // Read by both save handlers to remember the destination folder; AfterDocumentSave clears
        // it.
        this.azioneSaveAs = theCommandID == 57604;
        // The list is refreshed when more documents are open than BomItemsGlobal_ holds, for
        // example three open against two entries.
        if (Program.CS.C3D.Active && Program.PR.FrmMultiAperta && Program.PR.TipoLista == (byte)2 &&
            (this.Se_Application.Documents.Count > Program.PR.BomItemsGlobal_.Count))
            this.UIThread((Action)(() => this.Delegate_AggiornaLista()));
        this.Titolo();
        if (theCommandID == 45000)
            this.Verifica3D("BeforeCommandRun");
        // Armed on every command; BeforeDocumentSave uses it at most once and clears it.
        this.azioneSave = true;
        this.AzioneMultiSE = false;
        // AzioneMultiSE stays false unless SEst is active, in which case only command 40008 sets
        // it.
        if (!Program.CS.SEst.Active)
            return;
        this.AzioneMultiSE = theCommandID == 40008;
    }

    private void ISEApplicationEvents_BeforeDocumentClose(object theDocument)
    {
        this.TimerAzioneSE = 1;
        // azioneClose blocks repeated close events until BeforeCommandRun or
        // BeforeEnvironmentDeactivate clears it.
        if (this.pausaApplicazione || this.azioneClose)
            return;
        this.azioneClose = true;
        SolidEdgeDocument solidEdgeDocument = (SolidEdgeDocument)theDocument;
        try
        {
            // This is a linear search of the 1-based documents collection by full name. If nothing
            // matches, index ends at Count + 1 and only the warning at the end runs.
            int index = 1;
            for (; index <= Program.FrPrincipale.Se_Application.Documents.Count && !(solidEdgeDocument.FullName == ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item((object)index)).FullName); ++index)
                ;
            // The active name is pushed to FullNamePreActive and cleared before the closing
            // document is handled.
            this.Undo.FullNamePreActive = this.Undo.FullNameActive;
            this.Undo.FullNameActive = (string)null;
            if (index <= Program.FrPrincipale.Se_Application.Documents.Count)
            {
                try
                {
                    // These fields are read by the delegates queued below, so they must be set
                    // before the UIThread calls.
                    this.delegate_NomeDocDelete = Program.PR.FILTRANOMEFILE(solidEdgeDocument.FullName);
                    this.Se_ActiveDocument = (SolidEdgeDocument)this.Se_Application.ActiveDocument;
                    this.delegate_NomeDocAttivo = Program.PR.FILTRANOMEFILE(this.Se_ActiveDocument.FullName);
                    if (Program.CS.C3D.Active && Program.PR.FrmMultiAperta && Program.PR.TipoLista == (byte)2)
                    {
                        if (Program.PR.Close_DelegateSE && Program.PR.BomItemsGlobal_.ContainsKey(this.delegate_NomeDocDelete.ToLower()))
                            this.UIThread((Action)(() => this.Delegate_RemoveItemGlobal()));
                        // This is a reference comparison with the active document. The list item
                        // is cloned only when a background document is closing.
                        if (theDocument != this.Se_Application.ActiveDocument)
                            this.UIThread((Action)(() => this.Delegate_ClonaListaItem()));
                    }
                    if (this.Undo.Attivo && !this.Undo.AzioneUndoRedo)
                    {
                        // The history records the closing file and the one that stays active, and
                        // Delegate_UndoRedoRemove drops the closing file from it.
                        this.Undo.FullNamePreActive = this.delegate_NomeDocAttivo;
                        this.Undo.FullNameClose = this.delegate_NomeDocDelete;
                        this.UIThread((Action)(() => this.Delegate_UndoRedoRemove(this.Undo.FullNameClose, this.Undo.FullNamePreActive)));
                        // With FileUndoInChiusura set, the closing file is pushed onto FileUndo
                        // unless it is already the head, which avoids two identical entries in a
                        // row.
                        if (Program.CS.FileUndoInChiusura && (this.Undo.FileUndo.Count == 0 || this.Undo.FileUndo.ElementAt<string>(0) != this.Undo.FullNameClose))
                        {
                            this.Undo.FileUndo_Save(this.Undo.FullNameClose, false);
                            this.UIThread((Action)(() => this.Delegate_UndoRedo(false)));
                        }
                        this.UIThread((Action)(() => this.TestPrint()));
                    }
                    // Closing a non-active document returns from the whole method here, skipping
                    // the cleanup and warning below; verificaClose records that case.
                    if (theDocument != this.Se_Application.ActiveDocument)
                    {
                        this.verificaClose = true;
                        return;
                    }
                    else
                    {
                        // Closing the active document empties the open button's tag, sets its text
                        // to NO_FILE or NO_CONTROLLO depending on C3D.Active, and disables it on
                        // both forms.
                        this.UIThread((Action)(() => this.TolButApri.Tag = (object)""));
                        if (Program.CS.C3D.Active)
                        {
                            this.UIThread((Action)(() => this.TolButApri.Text = this.AzioneFile.NO_FILE));
                            if (Program.PR.FrmMultiAperta)
                                this.UIThread((Action)(() => this.FrMultiSP.TolButApri.Text = this.AzioneFile.NO_FILE));
                        }
                        else
                        {
                            this.UIThread((Action)(() => this.TolButApri.Text = this.AzioneFile.NO_CONTROLLO));
                            if (Program.PR.FrmMultiAperta)
                                this.UIThread((Action)(() => this.FrMultiSP.TolButApri.Text = this.AzioneFile.NO_CONTROLLO));
                        }
                        this.UIThread((Action)(() => this.TolButApri.Enabled = false));
                        if (Program.PR.FrmMultiAperta)
                            this.UIThread((Action)(() => this.FrMultiSP.TolButApri.Enabled = false));
                    }
                }
                catch
                {
                }
                Program.CS.C3D.NameFileOld2D = "";
                Program.CS.C3D.NameFileOld3D = "";
                this.Titolo();
                this.UIThread((Action)(() => Program.FrPrincipale.AggiornaBarra(false, null, true)));
                // The closing document is still counted, so a count of one means the last document
                // is closing. The global list, bar and property panel are reset, and the copy and
                // note windows are closed.
                if (Program.FrPrincipale.Se_Application.Documents.Count == 1)
                {
                    if (Program.CS.C3D.Active && Program.PR.FrmMultiAperta && Program.PR.TipoLista == (byte)2)
                        this.UIThread((Action)(() => this.Delegate_ClearItemGlobal()));
                    this.UIThread((Action)(() =>
                    {
                        this.Delegate_AggiornaBarra(true);
                        this.Delegate_Proprieta(true);
                    }));
                    if (Program.PR.FrmSaveCopyAperta)
                        this.UIThread((Action)(() => this.FrSalva.Close()));
                    if (Program.PR.FrmSaveSerieAperta)
                        this.UIThread((Action)(() => Program.FrSerie.CaricaImpostazioniForm(false, true)));
                    if (Program.PR.FrmAttAppuntiAperta)
                        this.UIThread((Action)(() => Program.FrAttAppunti.Close()));
                    if (Program.PR.FrmAttAppuntiListAperta)
                        this.UIThread((Action)(() => Program.FrAttAppuntiLista.Close()));
                }
            }
            // Clears the warning on every path that reaches here, including documents not found by
            // the search.
            this.Avviso(false, true, "", "", "");
        }
        catch
        {
        }
    }

    private void ISEApplicationEvents_BeforeDocumentPrint(
      object theDocument,
      int hDC,
      ref double ModelToDC,
      ref int Rect)
    {
        this.TimerAzioneSE = 1;
    }

    private void ISEApplicationEvents_BeforeDocumentSave(object theDocument)
    {
        this.TimerAzioneSE = 1;
        if (this.pausaApplicazione)
            return;
        // The property panel is updated before the save is handled.
        this.UIThread((Action)(() => this.Delegate_Proprieta(false)));
        try
        {
            this.Se_ActiveDocument = (SolidEdgeDocument)this.Se_Application.ActiveDocument;
            this.Undo.FullNameActive = Program.PR.FILTRANOMEFILE(this.Se_ActiveDocument.FullName);
            this.Undo.FullNameActive = Program.PR.FILTRANOMEFILE(this.Se_ActiveDocument.FullName);
            this.Titolo();
            if (this.azioneSaveAs)
                Program.FrPrincipale.UltimoPercorso = Path.GetDirectoryName(this.Se_ActiveDocument.FullName);
            // The rest runs only for draft documents, and only when SEst is active.
            if (this.Se_Application.ActiveDocumentType != DocumentTypeConstants.igDraftDocument || !Program.CS.SEst.Active)
                return;
            // Because azioneSave is cleared right after, Delegate_Save runs at most once per
            // command even if several saves follow.
            if (this.azioneSave)
            {
                this.UIThread((Action)(() => this.Delegate_Save()));
            }
            this.azioneSave = false;
        }
        catch
        {
        }
        finally
        {
            // The 3D check also runs after the early return for non-draft documents.
            if (Program.CS.C3D.Active)
                this.Verifica3D("BeforeDocumentSave");
        }
    }

    private void ISEApplicationEvents_BeforeEnvironmentDeactivate(object theEnvironment)
    {
        this.TimerAzioneSE = 1;
        if (this.pausaApplicazione)
            return;
        // Leaving an environment also re-arms close handling.
        this.azioneClose = false;
        this.Titolo();
        if (!Program.CS.C3D.Active)
            return;
        this.Verifica3D("BeforeEnvironmentDeactivate");
    }

    private void ISEApplicationEvents_BeforeQuit()
    {
        // When called on a background thread, the handler re-runs itself on the UI context. Send
        // blocks until that run finishes, so the body always executes on the UI thread.
        if (Thread.CurrentThread.IsBackground)
        {
            this.uiContext.Send((SendOrPostCallback)(x => this.ISEApplicationEvents_BeforeQuit()), (object)null);
            return;
        }
        this.TimerAzioneSE = 1;
        if (!this.pausaApplicazione)
            this.Titolo();
        // RemoveApplicazione runs before the open-file list is emptied.
        this.RemoveApplicazione();
        this.Avviso(false, true, "", "", "");
        this.UIThread(new Action(this.Delegate_SvuotaListaAperti));
    }

    private void ISEApplicationEvents_BeforeWindowDeactivate(object theWindow)
    {
        this.TimerAzioneSE = 1;
        if (this.pausaApplicazione)
            return;
        // This steps the MDIFrame state 1 to 2 and 2 to 0. At 0 it stays, so history is recorded
        // only when no MDIFrame window is pending.
        switch (this.mDIFrame)
        {
            case 1:
                this.mDIFrame = (byte)2;
                break;
            case 2:
                this.mDIFrame = (byte)0;
                break;
        }
        try
        {
            this.Se_ActiveDocument = (SolidEdgeDocument)this.Se_Application.ActiveDocument;
            if (this.Undo.Attivo && !this.Undo.AzioneUndoRedo)
            {
                if (this.mDIFrame == (byte)0 && (this.AzioneUndo | !this.FILE_MDIaperto()))
                {
                    // The newly active MDI file becomes FullNameActive, and the previous one moves
                    // to FullNamePreActive only when the name actually changed.
                    string str = Program.PR.FILTRANOMEFILE(this.FULLNAME_MDIfile());
                    if (this.Undo.FullNameActive != str)
                    {
                        this.Undo.FullNamePreActive = this.Undo.FullNameActive;
                        this.Undo.FullNameActive = str;
                    }
                    // With no close pending, the file being left is pushed onto FileUndo. After a
                    // close, the newly active file is popped if it heads the list, for example [B,
                    // A] becomes [A] when B takes over.
                    if (this.Undo.FullNameClose == null)
                        this.Undo.FileUndo_Save(this.Undo.FullNamePreActive, false);
                    else if (this.Undo.FileUndo.Count > 0 && this.Undo.FullNameActive == this.Undo.FileUndo.ElementAt<string>(0))
                        this.Undo.FileUndo.RemoveAt(0);
                    this.UIThread((Action)(() => this.Delegate_UndoRedo(false)));
                }
                this.UIThread((Action)(() => this.TestPrint()));
            }
        }
        catch
        {
        }
    }

    private void ISEDocumentEvents_AfterSave()
    {
    }

    /// <summary>
    /// Per-document subscriptions end with the document; AfterWindowActivate connects them again
    /// for the next active one.
    /// </summary>
    private void ISEDocumentEvents_BeforeClose() => this.DisconnectDocumentEvents();

    private void ISEDocumentEvents_BeforeSave()
    {
    }

    private void ISEDocumentEvents_SelectSetChanged(object SelectSet)
    {
        // The save-copy form is refreshed on selection changes only when Salva_FileAttivo is off.
        this.DocumentSelect(!Program.PR.Salva_FileAttivo);
    }

    private void DocumentSelect(bool aggFile = true)
    {
        // With no documents open there is no active document to inspect.
        if (this.Se_Application.Documents.Count == 0)
            return;
        if (((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type == DocumentTypeConstants.igAssemblyDocument)
        {
            // When the file filter is off and the property form is closed, the assembly's select
            // set is stored. proprietaDocument is then replaced by the document
            // DocumentoPathFinder returns, and the PathFinder filter is refreshed.
            if (!this.FiltroFileAttivo & !Program.PR.FrmProprietaAperta)
            {
                Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                if (Program.FrProprieta.proprietaDocument.Type != DocumentTypeConstants.igAssemblyDocument)
                    return;
                Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
                Program.FrProprieta.proprietaDocument = this.DocumentoPathFinder();
                this.UIThread((Action)(() => Program.FrPrincipale.AggiornaFiltroPatfinder()));
            }
            else if (!Program.FrPrincipale.FiltroFileAttivo | Program.PR.FrmProprietaAperta && Convert.ToString(Program.FrProprieta.Tag) == "PathFinder")
            {
                // This branch runs when (!FiltroFileAttivo | FrmProprietaAperta) and the form's
                // Tag is "PathFinder", because | binds tighter than &&. Reading Name checks that
                // the shown document is still usable; if it fails, proprietaDocument becomes null
                // and the panel is simply reloaded.
                string str = "";
                try
                {
                    str = Program.FrProprieta.proprietaDocument.Name;
                }
                catch
                {
                    Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)null;
                }
                if (Program.FrProprieta.proprietaDocument != null)
                {
                    try
                    {
                        // The warning applies only when the selection is empty, has several items,
                        // or points to another document than the one shown. DocumentoPathFinder is
                        // called whenever the count is not zero, because of the single |.
                        if (Program.FrPrincipale.Se_SelectSet.Count == 0 || Program.FrPrincipale.Se_SelectSet.Count > 1 | this.DocumentoPathFinder().FullName != Program.FrProprieta.proprietaDocument.FullName)
                        {
                            this.UIThread((Action)(() =>
                            {
                                // Bit 4 of MsgSicurezzaAllert turns the unsaved-changes warning
                                // on.
                                if ((Program.CS.MsgSicurezzaAllert & 4) == 4)
                                {
                                    int Nprop1 = 0;
                                    bool IndiceSI = false;
                                    bool flag1 = false;
                                    // ModifichePathFinder reports pending edits through its return
                                    // value and fills Nprop1 and IndiceSI. A non-zero Nprop1 gives
                                    // an information message with only Continua; otherwise a
                                    // yes/no prompt appears, whose text includes the state from
                                    // ComStato when IndiceSI is set.
                                    bool flag2 = Program.FrProprieta.ModifichePathFinder(ref Nprop1, ref IndiceSI, false);
                                    if (flag2 && Nprop1 != 0)
                                    {
                                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_035, Program.NewLine(Program.LI.Msg_Text_049) + str + "   \n", (byte)3, (byte)1, Program.LI.Continua, "", "", "");
                                    }
                                    else if (flag2)
                                    {
                                        MsgFormSelect.MsgSelect.SetDefault();
                                        MsgFormSelect.MsgSelect.Check.Visible = true;
                                        MsgFormSelect.MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003;
                                        if (!IndiceSI)
                                            flag1 = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_035, Program.LI.Proprieta_File_1 + str + Program.NewLine(Program.LI.Msg_Text_050), (byte)4, (byte)1, Program.LI.Si, Program.LI.No, "", "") == (byte)0;
                                        else
                                            flag1 = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_035, Program.LI.Proprieta_File_1 + str + Program.NewLine(Program.LI.Msg_Text_051_1) + Program.PR.ProprietaStatoTx(Program.FrProprieta.ComStato.SelectedIndex) + Program.NewLine(Program.LI.Msg_Text_051_2), (byte)3, (byte)1, Program.LI.Si, Program.LI.No, "", "") == (byte)0;
                                        // A ticked check box turns the warning off for good. &= -5
                                        // clears only bit 4 (for example 7 becomes 3), and
                                        // SalvaINI stores the new value.
                                        if (MsgFormSelect.MsgSelect.Check.Value[0] == (byte)1)
                                        {
                                            Program.CS.MsgSicurezzaAllert &= -5;
                                            Program.CS.SalvaINI("");
                                        }
                                        MsgFormSelect.MsgSelect.SetDefault();
                                        // A return of 0 is the first button, Si, and only then are
                                        // the edits saved.
                                        if (flag1)
                                            Program.FrProprieta.SalvaModifichePathFinder(false);
                                    }
                                }
                                // The panel is reloaded from the new selection whatever the
                                // answer; the catch below does the same after any error.
                                Program.FrProprieta.ProprietaPathFinder(ref Program.PR.PropertySets, true);
                            }));
                        }
                    }
                    catch
                    {
                        this.UIThread((Action)(() => Program.FrProprieta.ProprietaPathFinder(ref Program.PR.PropertySets, true)));
                    }
                }
                else
                    this.UIThread((Action)(() => Program.FrProprieta.ProprietaPathFinder(ref Program.PR.PropertySets, true)));
            }
            // The save-copy refresh is limited to assemblies and to calls where aggFile is true.
            if (Program.PR.FrmSaveCopyAperta && aggFile)
                this.UIThread((Action)(() =>
                {
                    this.FrSalva.SetAzione();
                    this.FrSalva.SetPulsantiAzione();
                }));
        }
        // The note panels are updated for any document type, but only if the notes form is open or
        // the notes list is open with AppuntiSelPathfinder set.
        if (!Program.PR.FrmAttAppuntiAperta && (!Program.PR.FrmAttAppuntiListAperta || !Program.PR.AppuntiSelPathfinder))
            return;
        bool flag = false;
        string txBox = "";
        // LeggeAppunti fills txBox by reference, and it becomes the assign button's text.
        this.LeggeAppunti(ref flag, ref txBox);
        // The single-notes form takes precedence; the list form follows the PathFinder selection
        // only when that form is closed.
        if (Program.PR.FrmAttAppuntiAperta)
            this.UIThread((Action)(() =>
            {
                Program.FrAttAppunti.NomeAttributo();
                Program.FrAttAppunti.RicAppunti.Text = this._AttrAppunti.Valore;
                Program.FrAttAppunti.ButAssegna.Text = txBox;
                Program.FrAttAppunti.ButAssegna.Enabled = false;
                Program.FrAttAppunti.CheNome.Enabled = !Program.FrPrincipale._AttrAppunti.Assieme;
            }));
        else
            this.UIThread((Action)(() => Program.FrAttAppuntiLista.SelezionaDalPathfindr()));
    }
}
