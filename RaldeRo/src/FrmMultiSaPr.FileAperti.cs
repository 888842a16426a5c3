/*
 * Manages the list LisElementi of documents in the CAD application: it closes all or only the
 * selected documents, resets pending actions on rows, activates or opens a row's document or its
 * linked drawing or model, and rebuilds the shared item collections after a document is opened or
 * saved under a new name. Each row holds the document path in column 4. BomItemIndexLista maps a
 * lower-case path to a row, and Program.PR.BomItemsGlobal_ with its array copy BomItemsGlobal
 * holds the items that these methods read and rebuild. Bulk operations suspend application events
 * and switch off Interactive, ScreenUpdating and DisplayAlerts, then restore them in a finally
 * block. Close_DelegateSE is held false while documents are being closed. When TipoLista is 2 the
 * list follows the documents open in the application and is reloaded or trimmed after every
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolidEdgeFramework;
using System.IO;
using SolidEdgeDraft;
using MsgFormSelect;
using System.Threading;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using ControlSaveDL;
using System.IO.Compression;
using System.Security.Cryptography;
using SolidEdgeFrameworkSupport;
using static System.Net.Mime.MediaTypeNames;
using static RaldeRo.Program;

namespace RaldeRo {
    public partial class FrmMultiSaPr : Form {
        //---------------------------------------------------------------------------------
        //___________-------------------------------
        //___________LISTARE IL CONTENUTO DELLA FRMMULTISAVE
        //___________-------------------------------
        //---------------------------------------------------------------------------------
        //___________---------------------
        //___________LISTA CHIUDE APERTI
        //___________---------------------
        //---------------------------------------------------------------------------------
        private void ChiudiApertiFileLista() {
            // Close_DelegateSE stays false while this method closes documents. It is set back to
            // true in the finally block, together with the application state.
            Program.PR.Close_DelegateSE = false;
            // Collects the indices of rows whose documents were closed, so those rows can be
            // removed from a type 2 list at the end.
            List<int> nw = new List<int>();
            // Stays true until the first row that qualifies, so hiding the form or asking the
            // confirmation question happens once per run, not once per row.
            bool scelta = true;
            try {
                // Everything below needs SetApplicazione(false) to succeed. When it fails, the
                // list is cleared through PulisciLista(true) and nothing is closed.
                if (Program.FrPrincipale.SetApplicazione(false)) {                          //Riaggancio o starta
                    // Application events are suspended and input, redraw and alerts are switched
                    // off before the loop. The finally block turns all four back on on every path
                    // out of the try.
                    Program.FrPrincipale.SospendeEventiApplicazione();
                    Program.FrPrincipale.Se_Application.Interactive = false;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    System.Windows.Forms.Application.UseWaitCursor = true;
                    // InfoOperazione(1) here pairs with InfoOperazione(2) after the finally block,
                    // so the two calls bracket the whole close operation.
                    InfoOperazione(1);
                    string druck;
                    SolidEdgeDocument activeDocument = null;
                    string fullName = "";
                    try {
                        // The active document is remembered so it can be activated again after the
                        // others are closed. If there is none, the catch leaves fullName empty and
                        // no reactivation happens.
                        activeDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                        fullName = Program.PR.FILTRANOMEFILE(activeDocument.FullName);
                    } catch {
                    }
                    // Every row is visited. Only rows whose column 2 back colour differs from
                    // ColorBackDefault are acted on, and a successful close recolours the row
                    // through AggiornaBomItemGlobal(i, 0) and AggiornaColoreRiga.
                    for (int i = 0; i < LisElementi.Items.Count; i++) {
                        if (LisElementi.Items[i].SubItems[2].BackColor != ColorBackDefault) {
                            if (scelta) {
                                scelta = false;
                                // With ChiediConferma set, this form and the preview form stay
                                // hidden for the whole loop and are shown again at fine. Otherwise
                                // a single MsgSelect question is asked, and a return of 1 jumps to
                                // fine without closing anything.
                                if (Program.PR.ChiediConferma) {
                                    TopMost = false;
                                    this.Hide();
                                    FrAnteprima.Hide();
                                } else {
                                    if (MsgSelect.Msg(this.TopMost?this:null, Program.LI.Msg_Titolo_028, Program.NewLine(Program.LI.Msg_Text_031), 3, 2, Program.LI.Si,  Program.LI.No) == 1) { goto fine; }
                                }
                            }


                            // The column 4 path is the key that StatoDocumento and ChiudiDocumento
                            // use to find the document.
                            druck = LisElementi.Items[i].SubItems[4].Text;
                            //-------------------------------------------------
                            if (Program.PR.ChiediConferma & Program.CS.SEst.AggiornaVedi) {
                                Program.PR.StatoDocumento(druck, true);
                            }
                            //---------------------------------------
                            if (!Program.PR.ChiudiDocumento(druck)) {
                                break;
                            }
                            // When the remembered active document was itself closed, fullName is
                            // emptied so the final Activate is not called on a closed document.
                            if (fullName == druck) {
                                fullName = "";
                            }
                            //---------------------------------------
                            nw.Add(i);
                            AggiornaBomItemGlobal(i, 0);
                            AggiornaColoreRiga(i);
                        }
                    }
                    // Example: with A active and B and C closed, fullName is still A, so A is
                    // brought back to the front. If A is also closed, fullName is empty and
                    // nothing is activated.
                    if (fullName != "") { activeDocument.Activate(); }
                } else {
                    PulisciLista(true);
                }
            // Reached both after the loop and through the goto when the confirmation question
            // returned 1, so the form is always shown again and brought to the front.
            fine:
                if (Program.PR.ChiediConferma) {
                    this.Show();
                    VisibilitàAnteprima();
                }
                SetTopMost();
                this.Activate();
                LisElementi.Focus();
                // Only a type 2 list drops the closed rows. Other list types keep the rows and
                // show the change only through the row colour.
                if (Program.PR.TipoLista == 2) {
                    RemoveIndex(nw);
                }
            } finally {
                // Se_Application is checked because it can be null when attaching failed.
                // RipristinaEventiApplicazione runs either way.
                if (Program.FrPrincipale.Se_Application != null) {
                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Program.PR.Close_DelegateSE = true;
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.Application.UseWaitCursor = false;
            }

            //-------------------------------------------------
            Program.PR.Close_DelegateSE = true;
            //-------------------------------------------------
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
            InfoOperazione(2);
            // TopMost is set back to true here because the ChiediConferma path cleared it before
            // the loop.
            TopMost = true;
            if (Program.FrPrincipale.Se_Application != null) { Program.FrPrincipale.Se_Application.DoIdle(); }
            Thread.Sleep(600);					//When document is closed, let third applications close properly (e.g. the database link)
            // Activation and SetTopMost are repeated after the idle call and the pause, so the
            // form ends up in front once the closes have settled.
            this.Activate();
            SetTopMost();
        }
        //---------------------------------------------------------------------------------
        //___________---------------------
        //___________LISTA CHIUDE DOC. SELEZ
        //___________---------------------
        //---------------------------------------------------------------------------------
        private void ChiudiSelezFileLista(bool selezione) {
            // Same close sequence as the method above. Here the reset of Close_DelegateSE and of
            // the application state sits inside finally, so it also runs when the catch returns.
            Program.PR.Close_DelegateSE = false;
            try {
                // Both tool strips stay disabled while documents are closed, so no second command
                // can start in the middle. The finally block enables them again.
                TolStripTop.Enabled = false;
                TolStripBase.Enabled = false;

                // Holds the row indices that were closed, passed to RemoveIndex for a type 2 list.
                List<int> nw = new List<int>();
                bool scelta = true;
                if (Program.FrPrincipale.SetApplicazione(false)) {                          //Riaggancio o starta
                    Program.FrPrincipale.SospendeEventiApplicazione();
                    Program.FrPrincipale.Se_Application.Interactive = false;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    System.Windows.Forms.Application.UseWaitCursor = true;
                    InfoOperazione(1);

                    string druck;
                    SolidEdgeDocument activeDocument = null;
                    string fullName = "";
                    try {
                        activeDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                        fullName = Program.PR.FILTRANOMEFILE(activeDocument.FullName);
                    } catch {
                    }

                    //-------------------------------------------------------------------
                    if (!Program.PR.LisCheckBoxActive) {           //maggioranza dei casi
                        // Iterates the selected rows. With selezione true every qualifying
                        // selected row is closed; with false only the focused one among them is,
                        // so the same method serves both "close selection" and "close current".
                        foreach (int x in LisElementi.SelectedIndices) {
                            // The conditions use the non-short-circuit & and |, so every operand
                            // is evaluated. They only read row state, so the result is the same as
                            // with && and ||.
                            if (LisElementi.Items[x].SubItems[2].BackColor != ColorBackDefault & (selezione | LisElementi.Items[x].Focused)) {
                                if (scelta) {
                                    scelta = false;
                                    if (Program.PR.ChiediConferma) {
                                        TopMost = false;
                                        this.Hide();
                                        FrAnteprima.Hide();
                                    } else {
                                        // The question text depends on the mode: Msg_Text_031 for
                                        // a whole selection, Msg_Text_032 for the focused row
                                        // only. A return of 1 jumps to super and closes nothing.
                                        bool diwas = false;
                                        if (selezione) {
                                            diwas = MsgSelect.Msg(this.TopMost?this:null, Program.LI.Msg_Titolo_028, Program.NewLine(Program.LI.Msg_Text_031), 3, 2, Program.LI.Si, Program.LI.No) == 1;
                                        } else {
                                            diwas = MsgSelect.Msg(this.TopMost?this:null, Program.LI.Msg_Titolo_028, Program.NewLine(Program.LI.Msg_Text_032), 3, 2, Program.LI.Si, Program.LI.No) == 1;
                                        }
                                        if (diwas) {
                                            goto super;
                                        }
                                    }
                                }

                                druck = LisElementi.Items[x].SubItems[4].Text;
                                //-------------------------------------------------
                                if (Program.PR.ChiediConferma & Program.CS.SEst.AggiornaVedi) {
                                    // With both ChiediConferma and AggiornaVedi set,
                                    // StatoDocumento is called with the path before the close, as
                                    // in the close-all method.
                                    Program.PR.StatoDocumento(druck, true);
                                }
                                //---------------------------------------
                                if (!Program.PR.ChiudiDocumento(druck)) {
                                    break;
                                }

                                if (fullName == druck) {
                                    fullName = "";
                                }

                                //---------------------------------------
                                nw.Add(x);
                                AggiornaBomItemGlobal(x, 0);
                                AggiornaColoreRiga(x);
                            }
                        }
                    } else {                                                        //Solo nei kombi con check box
                        // The checkbox variant walks CheckedIndices instead of SelectedIndices.
                        // Its body matches the branch above, including the focused-row rule when
                        // selezione is false.
                        foreach (int x in LisElementi.CheckedIndices) {
                            if (LisElementi.Items[x].SubItems[2].BackColor != ColorBackDefault & (selezione | LisElementi.Items[x].Focused)) {
                                if (scelta) {
                                    scelta = false;
                                    if (Program.PR.ChiediConferma) {
                                        TopMost = false;
                                        this.Hide();
                                        FrAnteprima.Hide();
                                    } else {
                                        bool diwas = false;
                                        if (selezione) {
                                            diwas = MsgSelect.Msg(this.TopMost?this:null, Program.LI.Msg_Titolo_028, Program.NewLine(Program.LI.Msg_Text_031), 3, 2, Program.LI.Si, Program.LI.No) == 1;
                                        } else {
                                            diwas = MsgSelect.Msg(this.TopMost?this:null, Program.LI.Msg_Titolo_028, Program.NewLine(Program.LI.Msg_Text_032), 3, 2, Program.LI.Si, Program.LI.No) == 1;
                                        }
                                        if (diwas) {
                                            goto super;
                                        }
                                    }
                                }
                                druck = LisElementi.Items[x].SubItems[4].Text;
                                //-------------------------------------------------
                                if (Program.PR.ChiediConferma & Program.CS.SEst.AggiornaVedi) {
                                    Program.PR.StatoDocumento(druck, true);
                                }
                                //---------------------------------------
                                if (!Program.PR.ChiudiDocumento(druck)) {
                                    break;
                                }

                                if (fullName == druck) {
                                    fullName = "";
                                }
                                //---------------------------------------
                                nw.Add(x);
                                AggiornaBomItemGlobal(x, 0);
                                AggiornaColoreRiga(x);
                            }
                        }
                    }
                    //-------------------------------------------------------------------
                    try {
                        // Reactivating the remembered document is wrapped in its own try, so a
                        // failure here does not skip the label code below.
                        if (fullName != "") { activeDocument.Activate(); }
                    } catch {
                    }
                } else {
                    PulisciLista(true);
                }
            // Reached after the loops and through the goto from the confirmation question. It
            // shows the form again and trims the type 2 list.
            super:
                if (Program.PR.ChiediConferma) {
                    this.Show();
                    VisibilitàAnteprima();
                }
                this.Activate();
                if (Program.PR.TipoLista == 2) {
                    RemoveIndex(nw);
                }
            } catch {
                // Any exception in the try ends the method silently. The finally block still runs
                // first, so the tool strips, the application flags, the events and
                // Close_DelegateSE are all restored.
                return;
            } finally {

                //-------------------------------------------------
                TolStripTop.Enabled = true;
                TolStripBase.Enabled = true;
                TolStripBase.Focus();
                LisElementi.Focus();          //per evitare che all ordina la finestra ritorna dietro
                if (Program.FrPrincipale.Se_Application != null) {
                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
                Program.FrPrincipale.RipristinaEventiApplicazione();

                Program.PR.Close_DelegateSE = true;
                // ApertoAttivo(false) is called only after events have been restored and
                // Close_DelegateSE is true again.
                ApertoAttivo(false);
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                System.Windows.Forms.Application.UseWaitCursor = false;
                InfoOperazione(2);
                TopMost = true;
                if (Program.FrPrincipale.Se_Application != null) { Program.FrPrincipale.Se_Application.DoIdle(); }
                Thread.Sleep(600);					//When document is closed, let third applications close properly (e.g. the database link)
                this.Activate();
                SetTopMost();
            }
        }
        //---------------------------------------------------------------------------------
        //___________-------------
        //___________LISTA AZZERA AZIONI
        //___________-------------
        //---------------------------------------------------------------------------------
        private void AzzeraAzioni(bool selezione) {
            // Rows whose actions were reset are collected here and selected again after the loop,
            // because the loop deselects each one as it works.
            List<int> nw = new List<int>();
            // Unlike the close methods, this calls SetApplicazione(true). When it fails, nothing
            // is reset and no selection changes.
            if (Program.FrPrincipale.SetApplicazione(true)) {
                var Selidx0 = LisElementi.SelectedIndices.Cast<int>().ToList();

                for (int i = 0; i < Selidx0.Count; i++) {
                    // Rows whose column 4 text uses ColorFileAssente are never reset.
                    if (LisElementi.Items[Selidx0[i]].SubItems[4].ForeColor != ColorFileAssente) {
                        // With selezione true every selected row qualifies. Otherwise the focused
                        // row does, or in a type 2 list the first selected row. Example: selezione
                        // false, selected rows 3 and 5, focus on 5, type 2: both qualify, row 3 as
                        // Selidx0[0] and row 5 as focused.
                        if (selezione || (!selezione && LisElementi.Items[Selidx0[i]].Focused || (!selezione && Selidx0[i] == Selidx0[0] && Program.PR.TipoLista == 2))) {    //Per tipo lista 2 se premo da la colonna reimposto linea nr. 1 selezionata che è quella attivata nel FormLoad()

                            if (selezione) {
                                // -1 is the value passed for a reset, while the close paths pass 0
                                // and the open paths pass 1.
                                AggiornaBomItemGlobal(Selidx0[i], -1);
                                AggiornaColoreRiga(Selidx0[i]);
                                LisElementi.Items[Selidx0[i]].Selected = false;
                                nw.Add(Selidx0[i]);
                                if (Program.PR.TipoLista == 2) {
                                    // In a type 2 list the linked file from FileCollegato is reset
                                    // as well when it has its own row. Its row comes from
                                    // BomItemIndexLista and its item from BomItemsGlobal_, both
                                    // keyed by the lower-case path.
                                    string druck = FileCollegato(Selidx0[i]);
                                    // ContainsKey is checked first so Dummero holds a real row.
                                    // TPbomItem is looked up with the same key in BomItemsGlobal_,
                                    // so both maps are expected to hold that path.
                                    if (druck != null && BomItemIndexLista.ContainsKey(druck.ToLower())) {
                                        int Dummero;
                                        BomItemIndexLista.TryGetValue(druck.ToLower(), out Dummero);
                                        Program.PR.BomItemsGlobal_.TryGetValue(druck.ToLower(), out BomItem TPbomItem);
                                        AggiornaBomItemGlobal(TPbomItem, -1);
                                        AggiornaColoreRiga(Dummero);
                                        AggiornaAperti(TPbomItem, Dummero);
                                    }
                                }
                            } else {
                                // Same steps as the selezione branch, except that the linked row
                                // is updated before this row is deselected and recorded.
                                AggiornaBomItemGlobal(Selidx0[i], -1);
                                AggiornaColoreRiga(Selidx0[i]);
                                if (Program.PR.TipoLista == 2) {
                                    string druck = FileCollegato(Selidx0[i]);
                                    if (druck != null && BomItemIndexLista.ContainsKey(druck.ToLower())) {
                                        int Dummero;
                                        BomItemIndexLista.TryGetValue(druck.ToLower(), out Dummero);
                                        Program.PR.BomItemsGlobal_.TryGetValue(druck.ToLower(), out BomItem TPbomItem);
                                        AggiornaBomItemGlobal(TPbomItem, -1);
                                        AggiornaColoreRiga(Dummero);
                                        AggiornaAperti(TPbomItem, Dummero);
                                    }
                                }
                                LisElementi.Items[Selidx0[i]].Selected = false;
                                nw.Add(Selidx0[i]);
                            }
                        }
                    }
                }
                // Every row that was reset is selected again, so the processed rows end up
                // selected as they were before the call.
                foreach (int x in nw) {
                    LisElementi.Items[x].Selected = true;
                }
                ApertoAttivo(false);
            }
        }
        //---------------------------------------------------------------------------------
        //___________---------------------
        //___________LISTA AGGIORNA APERTI
        //___________---------------------
        //---------------------------------------------------------------------------------
        public void SetlistaAperti(bool sel = false) {
            // Runs only when the multi-file form is open and the list is type 2. In every other
            // state the call does nothing.
            if (Program.PR.FrmMultiAperta & Program.PR.TipoLista == 2) {
                string Element = "";
                try {
                    if (Program.FrPrincipale.Se_Application != null) {

                        // The path of the active document, or empty when there is no application
                        // or no active document. CaricaLista uses it to find that document's row.
                        Element = Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
                    }
                } catch {
                }
                // The items are rebuilt from the open documents before CaricaLista reloads the
                // rows, so the rows always reflect the current set of open files.
                CaricaBomItemsAperti();
                CancellaAnteprima();        //Aggiunta per evitare anteprima a cazzo di serenata
                // okk is the row of Element, or negative when it is not found. Example: if the
                // active document lands on row 4, row 4 is scrolled into view and, when sel is
                // true, also selected.
                int okk = CaricaLista(true, Element, true);
                SettaPulsanti();
                if (okk >= 0) { LisElementi.EnsureVisible(okk); if (sel & Program.PR.TipoLista == 2) { SelezionaLineaLista(okk, true); } }
                LisElementi.Focus();
            }
        }
        /// <summary>
        /// With an empty fullName, both collections are cleared and refilled from all open
        /// documents. With a path, only the open document whose FullName equals it is added, and
        /// the other entries stay as they were.
        /// </summary>
        public void CaricaBomItemsAperti(string fullName = "") {
            Dictionary<string, BomItem> nw = new Dictionary<string, BomItem>();

            if (fullName == "") {                        //se c'è fullname prendo quello che non modifica i parametri principali (si suppone usi la routine dall'inizio)
                // The array is set to null and recreated only when Se_Application exists, so a
                // full reload without an application leaves BomItemsGlobal null.
                Program.PR.BomItemsGlobal = null;
                Program.PR.BomItemsGlobal_.Clear();
            }

            if (Program.FrPrincipale.Se_Application != null) {
                // nw is only passed to GetBomItemsAperti as its working dictionary. The items are
                // stored through AddBomItem into BomItemsGlobal_.
                foreach (var doc in this.interopProxy.GetBomItemsAperti(nw)) {
                    if (fullName == "") {
                        AddBomItem(Program.PR.BomItemsGlobal_, doc);
                    } else {
                        // The match on FullName is exact and case-sensitive, unlike the
                        // lower-cased keys used for BomItemIndexLista.
                        if (fullName != "" && doc.FullName == fullName) {
                            AddBomItem(Program.PR.BomItemsGlobal_, doc);
                        }
                    }
                }
                // The array copy is rebuilt after every load, so index-based lookups through
                // BomItemsGlobal match the dictionary's values.
                Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
            }
        }
        public void AddBomItemsAperti(SolidEdgeDocument document) {
            // Adding a single opened document applies only to a type 2 list, which follows the
            // open documents.
            if (Program.PR.TipoLista != 2) {
                return;
            }

            // When the proxy adds nothing, the method ends with no change to the collections or
            // the list.
            if (!this.interopProxy.AddGetBomItemsAperti(Program.PR.BomItemsGlobal_, document)) {
                return;
            }

            // The last entry of BomItemsGlobal_ is taken as the document just added by
            // AddGetBomItemsAperti.
            BomItem aggiunto = Program.PR.BomItemsGlobal_.ElementAt(Program.PR.BomItemsGlobal_.Count - 1).Value;
            bool ifDraft = aggiunto.Draft;

            // The array is rebuilt before AggiornaBomItemGlobal reads its last element, so both
            // refer to the same new item.
            Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();

            AggiornaBomItemGlobal(Program.PR.BomItemsGlobal.ElementAt(Program.PR.BomItemsGlobal_.Count - 1), 1);

            // The result of TryGetValue is not checked, so when the path has no row yet
            // Linecorrente stays 0.
            Program.FrPrincipale.FrMultiSP.BomItemIndexLista.TryGetValue(Program.PR.FILTRANOMEFILE(document.FullName.ToLower()), out int Linecorrente);
            string cerca;

            //----------------------------------------------
            //Sistema che se Draft cerca il modello progenitore
            if (ifDraft) {
                // A drawing item's FileName is combined with the drawing's folder to build the
                // model path. Example: a drawing at C:\p\a.dft with FileName a.par gives
                // C:\p\a.par.
                cerca = Path.GetDirectoryName(aggiunto.FullName) + "\\" + aggiunto.FileName;
                if (cerca != "" && BomItemIndexLista.ContainsKey(cerca.ToLower())) {
                    Program.PR.BomItemsGlobal_.TryGetValue(cerca.ToLower(), out BomItem VBomItem);
                    // The model's Mod_File3d and NProprieta_dr actions are copied to the drawing
                    // only when the Rev property of both items is equal. The row is recoloured
                    // either way.
                    if (aggiunto.Proprieta[(int)BomItem.Pr.Revision, 0] == VBomItem.Proprieta[(int)BomItem.Pr.Revision, 0]) {
                        aggiunto.AmbitoAzioni[(int)BomItem.Ambito.File3D] = VBomItem.AmbitoAzioni[(int)BomItem.Ambito.File3D];
                        aggiunto.AmbitoAzioni[(int)BomItem.Ambito.File2D] = VBomItem.AmbitoAzioni[(int)BomItem.Ambito.File2D];
                    }
                    Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(Linecorrente);
                }
            } else {
                // For a model, FileCollegatoBomItemEsist looks for its drawing. When that drawing
                // has a row, both action slots are copied from it.
                cerca = Program.PR.FileCollegatoBomItemEsist(!ifDraft, aggiunto);   //trova se esiste draft e carica collegati
                if (cerca != "" && BomItemIndexLista.ContainsKey(cerca.ToLower())) {
                    Program.PR.BomItemsGlobal_.TryGetValue(cerca.ToLower(), out BomItem VBomItem);
                    aggiunto.AmbitoAzioni[(int)BomItem.Ambito.File3D] = VBomItem.AmbitoAzioni[(int)BomItem.Ambito.File3D];
                    aggiunto.AmbitoAzioni[(int)BomItem.Ambito.File2D] = VBomItem.AmbitoAzioni[(int)BomItem.Ambito.File2D];
                    Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(Linecorrente);
                } else {
                    // Otherwise, an open drawing whose model path equals this document is
                    // searched. Only its NProprieta_dr action is copied.
                    cerca = File3DAssociato(aggiunto.FullName);     //Se file 3D aperto aggiungo che modifica la modellazione.
                    if (cerca != "") {
                        Program.PR.BomItemsGlobal_.TryGetValue(cerca.ToLower(), out BomItem VBomItem);
                        aggiunto.AmbitoAzioni[(int)BomItem.Ambito.File2D] = VBomItem.AmbitoAzioni[(int)BomItem.Ambito.File2D];
                        Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(Linecorrente);
                    }
                }
            }




            AggiornaNuovo(document);                      //Trasformo in new per evitare copie 
            // The list is reloaded and the new document's row is selected by its filtered path, so
            // the row just added becomes current.
            cerca = Program.PR.FILTRANOMEFILE(document.FullName);
            CaricaLista(true, cerca, true);
            SelezionaLineaLista(cerca);
        }

        private void AggiornaApertiLista__NON_USATA() {
            ListViewItem focusedi = LisElementi.FocusedItem;
            int selidx = focusedi != null ? focusedi.Index : -1;
            string fullName = "";
            int val;
            if (Program.PR.TipoLista != 2) {
                if (focusedi != null && focusedi.Index != -1 && focusedi.Selected) {
                    val = focusedi.Index;
                    val = Program.PR.IndiceGlobalAttiva[val];
                    BomItem TPbomItem = Program.PR.BomItemsGlobal.ElementAt(val);
                    fullName = Program.PR.FileCollegatoBomItemEsist(Program.PR.ListaDraft, TPbomItem);
                }
            } else {
                //Salvo i vecchi stadi dei documenti attivi nel CollezionaAzioni
                var CollezionaAzioni = new BomItem[Program.PR.BomItemsGlobal.Count()];
                var listaBomItemsTemp = new Dictionary<string, BomItem>();
                for (int i = 0; i < Program.PR.BomItemsGlobal.Count(); i++) {
                    CollezionaAzioni[i] = Program.PR.BomItemsGlobal[i];
                }
                //---------------------------------------
                fullName = "";
                try {
                    if (Program.FrPrincipale.Se_Application != null) {
                        fullName = Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
                    }
                } catch {
                }
                CaricaBomItemsAperti();
                //Reinserisco le azioni al BomItem 
                for (int i = 0; i < CollezionaAzioni.Count(); i++) {
                    var temp1 = CollezionaAzioni.ElementAt(i);
                    Program.PR.BomItemsGlobal_.TryGetValue(temp1.FullName.ToLower(), out BomItem TPbomItem);
                    if (TPbomItem != null) {
                        TPbomItem.AmbitoAzioni[(int)BomItem.Ambito.File3D] = temp1.AmbitoAzioni[(int)BomItem.Ambito.File3D];
                        if (TPbomItem.FileName == temp1.FileName) {
                            TPbomItem.AmbitoAzioni[(int)BomItem.Ambito.File2D] = temp1.AmbitoAzioni[(int)BomItem.Ambito.File2D];
                        }
                    }
                }
            }

            CancellaAnteprima();
            val = CaricaLista(true, fullName, true);
            SettaPulsanti();
            if (val >= 0 & Program.PR.TipoLista == 2) { SelezionaLineaLista(val, false); }
            if (selidx >= 0) {
                try {
                    LisElementi.EnsureVisible(val);
                    LisElementi.Items[selidx].Focused = true;
                } catch {
                }
            }
            AggiornaAnteprima();

        }

        //---------------------------------------------------------------------------------
        //___________---------------------
        //___________LISTA ATTIVA DOC.
        //___________---------------------
        //---------------------------------------------------------------------------------
        private void AttivaDocumentoLista() {
            // TopMost is cleared for the whole operation and set again by SetTopMost at the end,
            // on every path.
            TopMost = false;
            if (LisElementi.SelectedItems.Count > 0) {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                System.Windows.Forms.Application.UseWaitCursor = true;
                // Only the focused item is acted on, even when several rows are selected. With
                // checkboxes shown, it is also checked.
                ListViewItem vListViewItem = LisElementi.FocusedItem;

                if (LisElementi.CheckBoxes) {
                    LisElementi.Items[vListViewItem.Index].Checked = true;
                }

                //------------------------------------------------------------------
                bool Partenza = Program.FrPrincipale.Se_Application == null;                //TRUE se non ci sono preesistenti al doppio click sull'eseguibile
                InfoOperazione(1, Partenza);
                //------------------------------------------------------------------

                if (Program.PR.TipoLista != 2) {
                    bool restituisci = true;
                    if (Program.FrPrincipale.SetApplicazione(true)) {
                        //------------------------------------------------------------------
                        if (Partenza & Program.FrPrincipale.Se_Application != null) {
                            Partenza = false;
                            InfoOperazione(1);
                            Program.FrPrincipale.Se_Application.DoIdle();
                        }
                        //------------------------------------------------------------------
                        string fullName = "";
                        try {
                            if (Program.FrPrincipale.Se_Application.Documents.Count > 0) {
                                fullName = Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
                            }
                        } catch {
                        }
                        // The comparison is case-insensitive. When the row is already the active
                        // document, the linked file is opened instead, but only if
                        // ScambiaCollegati is set.
                        if (vListViewItem.SubItems[4].Text.ToLower() == fullName.ToLower()) {
                            if (Program.CS.SEst.ScambiaCollegati) {
                                ApreFileCollegato();
                            }
                        } else if (vListViewItem.SubItems[4].ForeColor != ColorFileAssente && !Program.PR.AttivaDocumento(vListViewItem.SubItems[4].Text)) {
                            if (Program.PR.ApreDocumento(vListViewItem.SubItems[4].Text)) {
                                AggiornaBomItemGlobal(vListViewItem.Index, 1);
                                AggiornaColoreRiga(vListViewItem.Index);
                            } else {
                                restituisci = false;
                            }
                        }
                    } else {
                        restituisci = false;
                    }

                    // Any failure, whether in attaching or in opening, clears the list through
                    // PulisciLista(false).
                    if (!restituisci) {
                        PulisciLista(false);
                    }

                } else {
                    // In a type 2 list every row is an open document, so only activation or
                    // switching is attempted. All errors, including a missing application, are
                    // ignored.
                    try {
                        if (vListViewItem.SubItems[4].Text.ToLower() ==
                                Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument)
                                .FullName.ToLower())) {
                            if (Program.CS.SEst.ScambiaCollegati) {
                                ApreFileCollegato();
                            }
                        } else if (!Program.PR.AttivaDocumento(vListViewItem.SubItems[4].Text)) {
                            Program.PR.ApreDocumento(vListViewItem.SubItems[4].Text);
                        }
                    } catch {
                    }
                }
            }
            SetTopMost();
            this.Activate();
            LisElementi.Focus();          //per evitare che all ordina la finestra ritorna dietro
            InfoOperazione(2);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
        }
        //---------------------------------------------------------------------------------
        //___________----------------------------
        //___________APRE IL FILE COLLEGATO
        //___________----------------------------
        //---------------------------------------------------------------------------------
        private void ApreFileCollegato() {
            //--------------------------------------------------------
            //vv Messo per evitare comparsa velo grigio
            TopMost = false;
            // The form is hidden for the duration and made visible again after the work. The
            // finally block restores only the application events.
            this.Visible = false;
            try {
                Program.FrPrincipale.SospendeEventiApplicazione();
                // The AttivaAperti setting is stored in pusAttivaAperti and then switched off
                // before the linked file is opened.
                pusAttivaAperti = Program.CS.SEst.AttivaAperti;                                     //Salvo stato
                Program.CS.SEst.AttivaAperti = false;                                               //Disabilito temporaneamente

                string prueba;
                var vListViewItem = LisElementi.FocusedItem;
                if (LisElementi.SelectedItems.Count > 0) {
                    int Estrai;
                    // A type 2 list uses the first selected index. The other list types use the
                    // focused row.
                    if (Program.PR.TipoLista != 2) {
                        Estrai = vListViewItem.Index;
                    } else {
                        Estrai = LisElementi.SelectedIndices[0];
                    }
                    if (Program.PR.BomItemsGlobal != null) {
                        prueba = FileCollegato(Estrai);
                        // The linked file is opened only when its path exists on disk, the
                        // application is attached and the row is not marked with ColorFileAssente.
                        if (File.Exists(prueba) && prueba != null && Program.FrPrincipale.SetApplicazione(true) && vListViewItem.SubItems[4].ForeColor != ColorFileAssente) {
                            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                            System.Windows.Forms.Application.UseWaitCursor = true;
                            
                            bool Partenza = Program.FrPrincipale.Se_Application == null;                //TRUE se non ci sono preesistenti al doppio click sull'eseguibile
                            InfoOperazione(1, Partenza);

                            bool torna = true;
                            // The document is activated if it is already open. Otherwise it is
                            // opened, and a failed open shows Msg_Text_033 with one cancel button.
                            if (!Program.PR.AttivaDocumento(prueba)) {
                                torna = Program.PR.ApreDocumento(prueba);
                                if (!torna) {
                                    MsgSelect.Msg(this.TopMost?this:null, Program.LI.Msg_Titolo_068, Program.NewLine(Program.LI.Msg_Text_033), 5, 1, Program.LI.Annulla);
                                }
                            }
                            // A type 2 list is reloaded. When the open failed, the row marked as
                            // active becomes the application's current active document instead of
                            // the requested one.
                            if (Program.PR.TipoLista == 2) {
                                SetlistaAperti();
                                if (!torna) {
                                    prueba = "";
                                    try {
                                        prueba = Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
                                    } catch {
                                    }
                                }
                                SegnalaAttivoLista(prueba, true);
                            }
                        }
                    }
                }
                this.Visible = true;
                SetTopMost();
                this.Activate();
                LisElementi.Focus();          //per evitare che all ordina la finestra ritorna dietro
            } finally {
                //--------------------------------------------------------
                Program.FrPrincipale.RipristinaEventiApplicazione();
            }
            // InfoOperazione(2) and the cursor reset run after the finally block, including when
            // nothing was opened.
            InfoOperazione(2);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Returns the FullName of a drawing item with a non-zero StatoFile3D whose model path
        /// (folder plus FileName) equals fullName, or an empty string. Example: a drawing
        /// C:\p\a.dft with FileName a.par matches the fullName C:\p\a.par.
        /// </summary>
        private string File3DAssociato(string fullName) {
            for (int i = 0; i < Program.PR.BomItemsGlobal.Count(); i++) {
                BomItem elemento = Program.PR.BomItemsGlobal.ElementAt(i);
                if (elemento.Draft & elemento.StatoFile3D != 0 && Path.GetDirectoryName(elemento.FullName) + "\\" + elemento.FileName == fullName) {
                    return elemento.FullName;
                }
            }
            return "";
        }

        private string FileCollegato(int index) {
            bool difft = false;
            string prueba = null;
            // The row index is mapped through IndiceListaOrd and then IndiceGlobalAttiva to the
            // item's position in BomItemsGlobal.
            int Estrai = Program.PR.IndiceGlobalAttiva[IndiceListaOrd(index)];

            if (Program.PR.BomItemsGlobal != null) {
                prueba = Program.PR.BomItemsGlobal.ElementAt(Estrai).FullName;
                // difft is true when the item is a drawing. Other list types take this from the
                // list-wide ListaDraft, while a type 2 list reads it from the row's image through
                // ImgDraft.
                if (Program.PR.TipoLista != 2) {
                    difft = Program.PR.ListaDraft;
                } else {
                    index = IndiceListaOrd(prueba);
                    if (index != -1) {
                        difft = ImgDraft(LisElementi.Items[index].ImageIndex);
                    }
                }
                // From a model, the drawing path is built by dropping the last four characters,
                // adding the revision text when Revision2D_Attivo is set, and appending ".dft".
                // Example: C:\p\a.par becomes C:\p\a.dft.
                if (!difft) {
                    prueba = prueba.Substring(0, prueba.Length-4);
                    if (Program.PR.Revision2D_Attivo) {
                        prueba += Program.PR.TestoRevisione(Program.PR.BomItemsGlobal.ElementAt(Estrai).Proprieta[(int)BomItem.Pr.Revision, 0]);
                    }
                    prueba += ".dft";
                }
                // From a drawing, the file name is replaced with the model FileName stored in the
                // item. Example: C:\p\a.dft with FileName a.asm gives C:\p\a.asm, and a FileName
                // without an extension gives an empty string.
                if (difft & prueba.Substring(prueba.Length - 4).ToLower() == ".dft") {
                    prueba = prueba.Substring(0, prueba.Length - Path.GetFileName(prueba).Length) + Program.PR.BomItemsGlobal.ElementAt(Estrai).FileName;
                    if (Path.GetExtension(prueba) == "") { prueba = ""; }
                }
            }
            return prueba;
        }

        //---------------------------------------------------------------------------------
        //___________---------------------
        //___________AGGIORNA ATTIVA DOC.
        //___________---------------------
        //---------------------------------------------------------------------------------
        public void SalvaConNome(SolidEdgeDocument document) {   //Aggiorna nuova lista in frmSaveAs
            //------------------------------------------------------
            // Vengo chiamato dall'evento Save file, devo sostituire quello vecchio con il nuovo
            //-------------------------
            if (BomItemIndexLista.ContainsKey(Program.PR.FILTRANOMEFILE(document.FullName.ToLower()))) {
                return;
            }

            // The replacement is attempted only when the application has no more documents than
            // the list has rows.
            if (Program.FrPrincipale.Se_Application.Documents.Count > BomItemIndexLista.Count) {
                return;
            }

            var nw = new Dictionary<string, BomItem>();
            SolidEdgeDocument temmax = null;
            bool aggiorna = false;
            int interact = 0;
            // Application documents and list rows are paired by position. interact is incremented
            // before Documents.Item is called, so row k pairs with document k+1 of the one-based
            // collection.
            while (Program.FrPrincipale.Se_Application.Documents.Count > interact) {
                BomItem jib = Program.PR.BomItemsGlobal_.ElementAt(BomItemIndexLista.ElementAt(interact++).Value).Value;
                temmax = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(interact);
                string VaRef = Program.PR.FILTRANOMEFILE(temmax.FullName);
                // A document whose path has no row is treated as the renamed one, and the paired
                // item takes its new path. A model also gets its FileName from that path, and both
                // action slots are set to Aperto.
                if (!BomItemIndexLista.ContainsKey(VaRef.ToLower())) {
                    aggiorna = true;
                    if (!jib.Draft) {
                        jib.FullName = VaRef;
                        jib.FileName = Path.GetFileName(VaRef);
                        jib.AmbitoAzioni[(int)BomItem.Ambito.File3D] = BomItem.Stato.Aperto;
                        jib.AmbitoAzioni[(int)BomItem.Ambito.File2D] = BomItem.Stato.Aperto;
                    } else {
                        jib.FullName = VaRef;
                        try {
                            // For a drawing, FileName becomes the file name of its first model
                            // link. When that cannot be read, the full path is used instead.
                            jib.FileName = Program.PR.FILTRANOMEFILE(Path.GetFileName(((DraftDocument)temmax).ModelLinks.Item(1).FileName));
                        } catch {
                            jib.FileName = VaRef;
                        }
                        jib.AmbitoAzioni[(int)BomItem.Ambito.File3D] = BomItem.Stato.Aperto;
                    }
                }
                // Every paired item is copied into nw, changed or not, keyed by its lower-cased
                // FullName.
                nw.Add(jib.FullName.ToLower(), jib);
            }

            // When no document was renamed, the existing collections are kept unchanged.
            if (!aggiorna) {
                return;
            }

            // Both the dictionary and its array copy are replaced together, so the two stay in
            // step.
            Program.PR.BomItemsGlobal_ = nw;
            Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
        }
        public void AggiornaAperti(SolidEdgeDocument document) {
            // The row of the document is looked up by its filtered lower-case path. VaDummero
            // stays 0 when the path is not found.
            BomItemIndexLista.TryGetValue(Program.PR.FILTRANOMEFILE(document.FullName.ToLower()), out int VaDummero);
            // VaDummero is used as a position in BomItemIndexLista to read the stored item index,
            // and that item is passed with the row to the AggiornaAperti overload.
            BomItem e = Program.PR.BomItemsGlobal_.ElementAt(BomItemIndexLista.ElementAt(VaDummero).Value).Value;
            AggiornaAperti(e, VaDummero);
        }
    }
}
