/*
 * Connects this form to the running Solid Edge session and manages that link. SetApplicazione
 * attaches to or starts the application, saves its caption, and wires application events and then
 * document events through SetEventiDocumento. SospendeEventiApplicazione and
 * RipristinaEventiApplicazione pause and resume that wiring through the pausaApplicazione and
 * PausaTimer flags, keeping a copy of the C3D and SEst active flags in between. VerificaPresenzaSE
 * probes the COM object and releases it when the session is gone, while RemoveApplicazione
 * disconnects everything and restores the caption. The Connect and Disconnect methods add and
 * remove this form's handlers on the application's and the active document's event sources.
 * SalvaAppunti writes, updates or removes the note attribute on the single selected object.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using SolidEdgeFramework;
using SolidEdgeDraft;
using SolidEdgeConstants;
using MsgFormSelect;
using DocumentTypeConstants = SolidEdgeFramework.DocumentTypeConstants;

namespace RaldeRo
{
    /// <summary>
    /// - <b>Questa classe gestisce tutte le operazioni relative alla parte grafica del programma, compresa le operazioni di avvio e chiusura programma.</b>
    /// </summary>
    public partial class FrmPrincipale : Form
    {

        /// <summary>
        /// - <b>Salva il testo degli appunti come attributo dell'oggetto selezionato nel documento attivo.</b>
        /// </summary>
        /// <param name="txAttribute">Testo da salvare</param>
        /// <param name="txBox">Testo di stato restituito</param>
        public void SalvaAppunti(ref string txAttribute, ref string txBox)
        {
            // Set by the draft or file-mismatch check or by any exception, so every failure ends
            // in the same single message after the try block.
            bool documentoNonValido = false;
            try
            {
                // With no documents open there is nothing to attach a note to, so the cached note
                // state is cleared and the status text is set back to the "new" label.
                if (Se_Application.Documents.Count == 0)
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_069, Program.LI.Msg_Text_127, 3, 1, Program.LI.Ok, "", "", "");
                    txAttribute = "";
                    _AttrAppunti.ObjAttrSet = null;
                    _AttrAppunti.Name = "";
                    _AttrAppunti.DisplayName = "";
                    _AttrAppunti.Valore = txAttribute;
                    txBox = Program.LI.Nuovo;
                    return;
                }
                // The note may only be saved on a non-draft document whose full path matches the
                // file recorded in _AttrAppunti, so switching documents after loading a note makes
                // the save invalid.
                if (((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type == DocumentTypeConstants.igDraftDocument
                    || _AttrAppunti.FullNameFile != ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName)
                {
                    documentoNonValido = true;
                }
                else if (Program.FrPrincipale.Se_SelectSet != null && Program.FrPrincipale.Se_SelectSet.Count == 1)
                {
                    // Exactly one selected item is required; with zero or several selected items
                    // none of the branches below runs and the method returns silently.
                    dynamic oggetto = Se_SelectSet.Item(1);
                    // The selected object must be the same one whose note was loaded, compared by
                    // Name; a different selection shows the message in the else branch and changes
                    // nothing.
                    if (_AttrAppunti.Name == oggetto.Name)
                    {
                        dynamic attrSet;
                        // Three cases: with no attribute set yet one is created, even when the
                        // text is empty; existing set with non-blank text is overwritten; existing
                        // set with blank text is removed.
                        if (oggetto.IsAttributeSetPresent(ATTIBUTE_NAME) == false)
                        {
                            // Nuovo attributo
                            attrSet = oggetto.AttributeSets.Add(ATTIBUTE_NAME);
                            _AttrAppunti.ObjAttrSet = oggetto;
                            attrSet.Add(ATTIBUTE_TYPE, AttributeTypeConstants.seStringANSI);
                            attrSet.StringAttribute = txAttribute;
                            _AttrAppunti.Valore = txAttribute;
                            txBox = Program.LI.Ok;
                        }
                        else if (txAttribute.Trim() != "")
                        {
                            // Aggiorna attributo esistente
                            attrSet = oggetto.AttributeSets(ATTIBUTE_NAME);
                            // On this update path txBox is left as the caller passed it, and only
                            // the stored value follows the new text.
                            attrSet.StringAttribute = txAttribute;
                            _AttrAppunti.Valore = txAttribute;
                        }
                        else
                        {
                            // Testo vuoto : rimuove l'attributo
                            txAttribute = "";
                            // Blank or whitespace-only text deletes the whole attribute set, so an
                            // empty note leaves no attribute on the object and the status returns
                            // to "new".
                            attrSet = oggetto.AttributeSets.Remove(ATTIBUTE_NAME);
                            _AttrAppunti.ObjAttrSet = null;
                            _AttrAppunti.Valore = txAttribute;
                            txBox = Program.LI.Nuovo;
                        }
                    }
                    else
                    {
                        MsgSelect.Msg(Program.LI.Msg_Titolo_109, Program.NewLine(Program.LI.Msg_Text_126), 3, 1, Program.LI.Ok, "", "", "");
                    }
                }
            }
            catch
            {
                documentoNonValido = true;
            }
            if (documentoNonValido)
            {
                MsgSelect.Msg(Program.LI.Msg_Titolo_110, Program.LI.Msg_Text_128, 3, 1, Program.LI.Ok, "", "", "");
            }
        }


        #region Eventi

        #region ISEAssemblyChangeEvents

        private void ISEAssemblyChangeEvents_AfterChange(object theDocument, object Object, ObjectType Type, seAssemblyChangeEventsConstants ChangeType)
        {

        }

        private void ISEAssemblyChangeEvents_BeforeChange(object theDocument, object Object, ObjectType Type, seAssemblyChangeEventsConstants ChangeType)
        {

        }

        #endregion

        #region ISEAssemblyFamilyEvents

        private void ISEAssemblyFamilyEvents_AfterMemberActivate(object theDocument, string memberName)
        {

        }

        private void ISEAssemblyFamilyEvents_AfterMemberCreate(object theDocument, string memberName)
        {

        }

        private void ISEAssemblyFamilyEvents_AfterMemberDelete(object theDocument, string memberName)
        {

        }

        private void ISEAssemblyFamilyEvents_BeforeMemberActivate(object theDocument, string memberName)
        {

        }

        private void ISEAssemblyFamilyEvents_BeforeMemberCreate(object theDocument, string memberName)
        {

        }

        private void ISEAssemblyFamilyEvents_BeforeMemberDelete(object theDocument, string memberName)
        {

        }

        #endregion

        #region ISEAssemblyRecomputeEvents

        private void ISEAssemblyRecomputeEvents_AfterAdd(object theDocument, object Object, ObjectType Type)
        {


        }

        private void ISEAssemblyRecomputeEvents_AfterModify(object theDocument, object Object, ObjectType Type, seAssemblyEventConstants ModifyType)
        {


        }

        private void ISEAssemblyRecomputeEvents_AfterRecompute(object theDocument)
        {


        }

        private void ISEAssemblyRecomputeEvents_BeforeDelete(object theDocument, object Object, ObjectType Type)
        {


        }

        private void ISEAssemblyRecomputeEvents_BeforeRecompute(object theDocument)
        {


        }

        #endregion

        #region ISEBlockTableEvents

        private void ISEBlockTableEvents_AfterUpdate(object BlockTable)
        {


        }

        #endregion

        #region ISEConnectorTableEvents

        private void ISEConnectorTableEvents_AfterUpdate(object ConnectorTable)
        {


        }

        #endregion

        #region ISEDraftBendTableEvents

        private void ISEDraftBendTableEvents_AfterUpdate(object DraftBendTable)
        {


        }

        #endregion

        #region ISEDrawingViewEvents

        private void ISEDrawingViewEvents_AfterUpdate(object DrawingView)
        {


        }

        #endregion

        #region ISEPartsListEvents

        private void ISEPartsListEvents_AfterUpdate(object PartsList)
        {


        }

        #endregion

        #region ISEDividePartEvents

        private void ISEDividePartEvents_AfterDividePartDocumentCreated(object theMember)
        {


        }

        private void ISEDividePartEvents_AfterDividePartDocumentRenamed(object theMember, string OldName)
        {


        }

        private void ISEDividePartEvents_BeforeDividePartDocumentDeleted(object theMember)
        {
        }

        #endregion

        #region FamilyOfParts

        private void ISEFamilyOfPartsEvents_AfterMemberDocumentCreated(object theMember)
        {
        }

        private void ISEFamilyOfPartsEvents_AfterMemberDocumentRenamed(object theMember, string OldName)
        {
        }

        private void ISEFamilyOfPartsEvents_BeforeMemberDocumentDeleted(object theMember)
        {
        }

        private void ISEFamilyOfPartsExEvents_AfterMemberDocumentCreated(object theMember, bool DocumentExists)
        {
        }

        private void ISEFamilyOfPartsExEvents_AfterMemberDocumentRenamed(object theMember, string OldName)
        {
        }

        private void ISEFamilyOfPartsExEvents_BeforeMemberDocumentDeleted(object theMember)
        {
        }
        #endregion

        private void LogEvent(MethodBase method, object[] args)
        {
            // Calls arriving on a background thread are re-run on the UI context through Send,
            // which blocks the caller until the UI thread has handled them.
            if (Thread.CurrentThread.IsBackground)
            {
                uiContext.Send(x => LogEvent(method, args), null);
                return;
            }
            var sb = new StringBuilder();
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Length > 0)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    ParameterInfo parameter = parameters[i];
                    if (args.Length > i)
                    {
                        // Each parameter is paired by position with the argument at the same
                        // index, giving text such as "theDocument = 'x', ".
                        sb.AppendFormat("{0} = '{1}', ", parameter.Name, args[i]);
                    }
                    else
                    {
                        sb.AppendFormat(parameter.Name);
                    }
                }
                // Drops the trailing comma and space left by the last name/value pair.
                sb.Remove(sb.Length - 2, 2);
            }
        }

        /// <param name="method"></param>
        /// <param name="args"></param>
        public void LogEventAsync(MethodBase method, object[] args)
        {
            if (Thread.CurrentThread.IsBackground)
            {
                // Unlike LogEvent, Post queues the call on the UI context and returns at once, so
                // the background thread never waits.
                uiContext.Post(x => LogEventAsync(method, args), null);
                return;
            }
            var sb = new StringBuilder();
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Length > 0)
            {
                for (int i = 0; i < parameters.Length; i++)
                {
                    ParameterInfo parameter = parameters[i];
                    if (args.Length > i)
                    {
                        sb.AppendFormat("{0} = '{1}', ", parameter.Name, args[i]);
                    }
                    else
                    {
                        sb.AppendFormat(parameter.Name);
                    }
                }
                sb.Remove(sb.Length - 2, 2);
            }
        }

        #endregion

        #region Metodi

        public bool SetApplicazione(bool apri)
        {
            // The connection and caption capture run only when no live application is held, and
            // document events are rewired on every call either way.
            if (!ApplicazioneAttiva())
            {
                // Controllo presenza applicazione attiva e istanzio se_Application
                if (!SolidEdgeUtils.Connect(ref Se_Application, apri))
                {
                    // Se fallisce anche una sola volta mi ricollego tutte le volte ( vedi Timer_Tick() )
                    if (Se_Application != null)
                    {
                        // A failed connect releases any half-held application so the next attempt
                        // starts from a clean reference.
                        RemoveApplicazione();
                    }
                    return false;
                }
                Se_Application.Caption = null;
                // The caption is read after being reset and saved in titoloAppicazioneSe so
                // RemoveApplicazione can put it back when the program detaches.
                titoloAppicazioneSe = Convert.ToString(Se_Application.Caption);
            }

            // Imposta nuovamente eventi sul documento aperto
            if (SetEventiDocumento())
            {
                Titolo();
                return true;
            }
            return false;
        }

        public bool SetEventiDocumento()
        {
            bool read;
            // Events are hooked only when at least one of the C3D or SEst features is active; with
            // both off the method reports success without touching any event.
            if (Program.CS.C3D.Active | Program.CS.SEst.Active)
            {
                read = ConnectApplicationEvents();  // Attivazione/disattivazione documento
                if (read)
                {
                    try
                    {
                        // The documentEvents null check keeps the active document from being
                        // hooked a second time, and the count check avoids reading ActiveDocument
                        // when no document is open.
                        if (documentEvents == null && Se_Application.Documents.Count > 0)
                        {
                            // Attivazione documento al momento dell'attivazione dell'applicazione : READ
                            ConnectDocumentEvents((SolidEdgeDocument)Se_Application.ActiveDocument);
                        }
                    }
                    catch { }
                }
            }
            else
            {
                read = true;
            }
            InfoTest();
            return read;
        }

        public bool ConnectApplicationEvents()
        {
            // Gli eventi applicazione si collegano una sola volta per ogni sessione
            if (applicationEvents != null)
                return true;
            try
            {
                applicationEvents = (ISEApplicationEvents_Event)Se_Application.ApplicationEvents;
                applicationEvents.AfterActiveDocumentChange += ISEApplicationEvents_AfterActiveDocumentChange;
                applicationEvents.AfterCommandRun += ISEApplicationEvents_AfterCommandRun;
                applicationEvents.AfterDocumentOpen += ISEApplicationEvents_AfterDocumentOpen;
                applicationEvents.AfterDocumentPrint += ISEApplicationEvents_AfterDocumentPrint;
                applicationEvents.AfterDocumentSave += ISEApplicationEvents_AfterDocumentSave;
                applicationEvents.AfterEnvironmentActivate += ISEApplicationEvents_AfterEnvironmentActivate;
                applicationEvents.AfterNewDocumentOpen += ISEApplicationEvents_AfterNewDocumentOpen;
                applicationEvents.AfterNewWindow += ISEApplicationEvents_AfterNewWindow;
                applicationEvents.AfterWindowActivate += ISEApplicationEvents_AfterWindowActivate;
                applicationEvents.BeforeCommandRun += ISEApplicationEvents_BeforeCommandRun;
                applicationEvents.BeforeDocumentClose += ISEApplicationEvents_BeforeDocumentClose;
                applicationEvents.BeforeDocumentPrint += ISEApplicationEvents_BeforeDocumentPrint;
                applicationEvents.BeforeDocumentSave += ISEApplicationEvents_BeforeDocumentSave;
                applicationEvents.BeforeEnvironmentDeactivate += ISEApplicationEvents_BeforeEnvironmentDeactivate;
                applicationEvents.BeforeQuit += ISEApplicationEvents_BeforeQuit;
                applicationEvents.BeforeWindowDeactivate += ISEApplicationEvents_BeforeWindowDeactivate;
                return true;
            }
            catch
            {
                applicationEvents = null;
                return false;
            }
        }

        public void DisconnectApplicationEvents()
        {
            if (applicationEvents == null)
                return;
            try
            {
                applicationEvents.AfterActiveDocumentChange -= ISEApplicationEvents_AfterActiveDocumentChange;
                applicationEvents.AfterCommandRun -= ISEApplicationEvents_AfterCommandRun;
                applicationEvents.AfterDocumentOpen -= ISEApplicationEvents_AfterDocumentOpen;
                applicationEvents.AfterDocumentPrint -= ISEApplicationEvents_AfterDocumentPrint;
                applicationEvents.AfterDocumentSave -= ISEApplicationEvents_AfterDocumentSave;
                applicationEvents.AfterEnvironmentActivate -= ISEApplicationEvents_AfterEnvironmentActivate;
                applicationEvents.AfterNewDocumentOpen -= ISEApplicationEvents_AfterNewDocumentOpen;
                applicationEvents.AfterNewWindow -= ISEApplicationEvents_AfterNewWindow;
                applicationEvents.AfterWindowActivate -= ISEApplicationEvents_AfterWindowActivate;
                applicationEvents.BeforeCommandRun -= ISEApplicationEvents_BeforeCommandRun;
                applicationEvents.BeforeDocumentClose -= ISEApplicationEvents_BeforeDocumentClose;
                applicationEvents.BeforeDocumentPrint -= ISEApplicationEvents_BeforeDocumentPrint;
                applicationEvents.BeforeDocumentSave -= ISEApplicationEvents_BeforeDocumentSave;
                applicationEvents.BeforeEnvironmentDeactivate -= ISEApplicationEvents_BeforeEnvironmentDeactivate;
                applicationEvents.BeforeQuit -= ISEApplicationEvents_BeforeQuit;
                applicationEvents.BeforeWindowDeactivate -= ISEApplicationEvents_BeforeWindowDeactivate;
            }
            catch { }
            applicationEvents = null;
        }

        public void ConnectDocumentEvents(SolidEdgeDocument document)
        {
            // Gli eventi seguono un solo documento: quelli del precedente vengono rimossi
            DisconnectDocumentEvents();
            if (document == null)
                return;
            try
            {
                documentEvents = (ISEDocumentEvents_Event)document.DocumentEvents;
                documentEvents.AfterSave += ISEDocumentEvents_AfterSave;
                documentEvents.BeforeClose += ISEDocumentEvents_BeforeClose;
                documentEvents.BeforeSave += ISEDocumentEvents_BeforeSave;
                documentEvents.SelectSetChanged += ISEDocumentEvents_SelectSetChanged;
            }
            catch
            {
                documentEvents = null;
            }
        }

        public void DisconnectDocumentEvents()
        {
            if (documentEvents == null)
                return;
            try
            {
                documentEvents.AfterSave -= ISEDocumentEvents_AfterSave;
                documentEvents.BeforeClose -= ISEDocumentEvents_BeforeClose;
                documentEvents.BeforeSave -= ISEDocumentEvents_BeforeSave;
                documentEvents.SelectSetChanged -= ISEDocumentEvents_SelectSetChanged;
            }
            catch { }
            documentEvents = null;
        }

        public void SospendeEventiApplicazione()
        {
            // The active flags are copied and the document events dropped only on the first call;
            // a repeated call while already paused keeps the saved copy from that first call.
            if (!pausaApplicazione)
            {
                Program.CS.C3D.Active_Sospeso = Program.CS.C3D.Active;
                Program.CS.SEst.Active_Sospeso = Program.CS.SEst.Active;
                if (documentEvents != null)
                {
                    DisconnectDocumentEvents();
                }
            }
            PausaTimer = true;
            pausaApplicazione = true;
        }


        public void RipristinaEventiApplicazione()
        {
            // The saved flags are restored only when the program is not held in a suspended state
            // and a pause is actually in progress.
            if (!Program.CS.SospendiApplicazione & pausaApplicazione)
            {
                Program.CS.C3D.Active = Program.CS.C3D.Active_Sospeso;
                Program.CS.SEst.Active = Program.CS.SEst.Active_Sospeso;
                Titolo();
            }
            PausaTimer = false;
            // If neither flag is active after the restore, pausaApplicazione stays true and no
            // events are reconnected, even though the timer is running again.
            if (Program.CS.C3D.Active | Program.CS.SEst.Active)
            {
                pausaApplicazione = false;      // Ripristina eventi documenti
                SetEventiDocumento();
            }
        }


        private void RemoveApplicazione()
        {
            // Ripristino valori per poter ricollegare il programma
            if (Se_Application != null)
            {
                try
                {
                    // Everything that touches the COM application is inside the try, so a session
                    // that has already closed cannot stop the cleanup in finally.
                    Undo.FileUndo_Reset();
                    // Elimino eventi documento e applicazione
                    DisconnectDocumentEvents();
                    DisconnectApplicationEvents();
                    Se_Application.Caption = titoloAppicazioneSe;      // Riazzero titolo
                    RefreshWindowsAp();      // Serve per verificare se ci sono file alla chiusura applicazione

                }
                catch { }
                finally
                {
                    // The finally releases the COM reference and clears the saved caption even
                    // when disconnecting failed, so the next connection starts from scratch.
                    Marshal.ReleaseComObject(Se_Application);
                    Se_Application = null;
                    titoloAppicazioneSe = null;
                }
            }
            StatoApplicazione = 3;                          // Predispongo l'avvio di una nuova Applicazione Solid Edge
            ImpostaIconeMenu();
            InfoTest();                                     // test
        }


        public bool VerificaPresenzaSE()
        {
            if (Se_Application != null)
            {
                try
                {
                    // Writing the caption back to itself is a round trip to the application: it
                    // succeeds while the session is alive and throws once the process has gone.
                    Se_Application.Caption = Se_Application.Caption;
                    return true;
                }
                catch
                {
                    // Rimuove gli eventi documento
                    documentEvents = null;
                    if (applicationEvents != null)
                    {
                        Marshal.ReleaseComObject(applicationEvents);
                        applicationEvents = null;
                        // Marks the program as paused only when application events had been
                        // hooked, so a later resume knows it must rewire them.
                        pausaApplicazione = true;
                    }
                    // Rilascia l'oggetto applicazione non più raggiungibile
                    if (Se_Application != null)
                    {
                        Marshal.ReleaseComObject(Se_Application);
                        Se_Application = null;
                        titoloAppicazioneSe = null;
                    }
                }
            }
            // Also reached when no application is held, so false means either never connected or
            // connection lost.
            return false;
        }


        private void RefreshWindowsAp()
        {
            try
            {
                if (Se_Application != null)
                {
                    if (Se_ActiveDocument != null)
                    {
                        // Draft documents expose their active window as a SheetWindow and other
                        // document types as a Window, so each is cast to its own type before
                        // toggling.
                        if (Se_ActiveDocument.Type == DocumentTypeConstants.igDraftDocument)
                        {
                            SheetWindow w = (SheetWindow)Se_Application.ActiveWindow;
                            // Hiding and showing the active window forces it to redraw; any
                            // failure, for example when no window is active, is ignored.
                            w.Visible = false;
                            w.Visible = true;
                        }
                        else
                        {
                            Window w = (Window)Se_Application.ActiveWindow;
                            w.Visible = false;
                            w.Visible = true;
                        }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// - <b>Comprendo se il programma è in esecuzione e verifico se il titolo del form principale sia diverso da quella del documento attivo</b>
        /// <para>RITORNO:</para>
        /// <returns>TRUE - File MDI APERTO (FORM MODIFICATO)</returns>
        /// </summary>
        public bool FILE_MDIaperto()
        {
            // FILE APERTO
            bool CambiaFile;
            // A document with only one window cannot show a secondary window, so the method
            // returns false without comparing captions.
            if (Se_ActiveDocument.Windows.Count > 1)
            {
                try
                {
                    string c1 = ((Window)Se_ActiveDocument.Windows.Item(1)).Caption;
                    string c = ((Window)Se_Application.ActiveWindow).Caption;
                    // True when the active window's caption differs from the document's first
                    // window, for example when the second window of a document with two windows is
                    // in front; any COM failure counts as no change.
                    CambiaFile = (c1 != c);
                }
                catch
                {
                    CambiaFile = false;
                }
            }
            else
            {
                return false;
            }
            return CambiaFile;
        }

        #endregion
    }
}
