/*
 * Keeps a back and forward history of the CAD files the user has switched between, and catches
 * global hotkeys that show or hide the toolbar and the list window. UndoRedo holds two
 * most-recent-first lists: FileUndo_Save pushes the file being left, and the Undo and Redo methods
 * move entries between the lists while they activate or reopen the target document. Every
 * navigation suspends the application events, raises AzioneUndoRedo and shows the wait cursor, and
 * undoes all three in a finally block. When a target cannot be activated, MsgFileUndo asks the
 * user and returns a code from 0 to 3 that drives the retry loop. Controller subscribes
 * OnKeyPressed to a keyboard hook and checks the configured modifier-plus-key pair with
 * GetAsyncKeyState before it toggles the list window or the bar.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using SolidEdgeFramework;
using CancelEventArgs = System.ComponentModel.CancelEventArgs;
using Clipboard = System.Windows.Forms.Clipboard;
using DataFormats = System.Windows.Forms.DataFormats;
using FontFamily = System.Drawing.FontFamily;
using FontStyle = System.Drawing.FontStyle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Application = System.Windows.Forms.Application;


namespace RaldeRo;

public partial class FrmPrincipale : Form
{
    /// <summary>
    /// NASCOSTA is fixed when the struct is built; TempTop always starts at 0 and is the only
    /// member that can change later.
    /// </summary>
    private struct PrincipaleBar_
    {
        public int TempTop;
        public readonly int NASCOSTA;

        public PrincipaleBar_(int nascosta)
        {
            TempTop = 0;
            NASCOSTA = nascosta;
        }
    }
        
    /// <summary>
    /// Each field reads its localized text from Lingue.LinguaSE when an instance is created, so a
    /// later change there does not reach an instance that already exists.
    /// </summary>
    public class AzioneFile_
    {
        public readonly string NO_CONTROLLO = Lingue.LinguaSE.Tx_Nessun_Controllo;
        public readonly string NO_FILE = Lingue.LinguaSE.Tx_Nessun_File;
        public readonly string NO_TAVOLA = Lingue.LinguaSE.Tx_Tavola_Assente;
        public readonly string NO_3D = Lingue.LinguaSE.Tx_3D_Assente;
        public readonly string TAV_NON_SALVATA = Lingue.LinguaSE.Tx_Tavola_Non_Salvata;
        public readonly string APRI_TAVOLA = Lingue.LinguaSE.Tx_Apri_Tavola;
        public readonly string APRI_3D = Lingue.LinguaSE.Tx_Apri_File_3D;
        public readonly string PASSA_A_TAV_NON_SALVATA = Lingue.LinguaSE.Tx_Passa_A_Tavola;
        public readonly string PASSA_A_3D = Lingue.LinguaSE.Tx_Passa_A_File_3D;
    }

    /// <summary>
    /// Like AzioneFile_, these texts are copied from Lingue.LinguaSE once, when the instance is
    /// built.
    /// </summary>
    public class Testi_SE_
    {
        public readonly string  Tx_Contr_3D_E_Salva_Tav_Mod_Archivio = Lingue.LinguaSE.Tx_Contr_3D_E_Salva_Tav_Mod_Archivio;
        public readonly string  Tx_Contr_3D_E_Salva_Tav_Mod_Invio = Lingue.LinguaSE.Tx_Contr_3D_E_Salva_Tav_Mod_Invio;
        public readonly string  Tx_Controlla_3D = Lingue.LinguaSE.Tx_Controlla_3D;
        public readonly string  Tx_Salva_Tav_Mod_Archivio = Lingue.LinguaSE.Tx_Salva_Tav_Mod_Archivio;
        public readonly string  Tx_Salva_Tav_Mod_Invio = Lingue.LinguaSE.Tx_Salva_Tav_Mod_Invio;
        public readonly string  Tx_Contr_E_Salva_Sospeso = Lingue.LinguaSE.Tx_Contr_E_Salva_Sospeso;
        public readonly string  Tx_Lista_Est_2D = Lingue.LinguaSE.Tx_Lista_Est_2D;
        public readonly string  Tx_Lista_Est_3D = Lingue.LinguaSE.Tx_Lista_Est_3D;

    }

    #region Undo-Redo

        
    /// <summary>
    /// Both lists keep the newest entry at index 0, and their length is held to
    /// Program.CS.FileUndoMax; FileUndo is the way back and FileRedo the way forward.
    /// </summary>
    public class UndoRedo
    {
        /// <summary>
        /// Index 0 is the file the next Undo will try to reach.
        /// </summary>
        public List<string> FileUndo = new();
        /// <summary>
        /// Index 0 is the file the next Redo will try to reach; most of the undo methods push onto
        /// it the file being left.
        /// </summary>
        public List<string> FileRedo = new();
        public bool Attivo;
        public bool AzioneUndoRedo;
        public string? FullNamePreActive; // per ripristino di iFile dopo un errore mentre lista attiva
        public string? FullNameActive;
        public string? FullNameClose;
        /// <summary>
        /// Holds the check-box value of the last MsgFileUndo dialog that showed the box; that value
        /// is also added to the returned code.
        /// </summary>
        public byte SaltaAltaLista;

        /// <summary>
        /// Records the file being left. With undo [A,B] and percorso A nothing changes; with redo
        /// [C,...] and percorso C, C is first dropped from redo, because going to it again uses up
        /// that forward step.
        /// </summary>
        public void FileUndo_Save(string? percorso, bool clear)
        {
            if (percorso == null)
                return;
            // Controlla se è gia stato salvato
            if ((FileUndo.Count > 0) && percorso == FileUndo.ElementAt(0))
                return;

            // Controlla se ripristino era gia stato salvato
            if ((FileRedo.Count > 0) && percorso == FileRedo.ElementAt(0))
                FileRedo.RemoveAt(0);

            // The newest file goes in front; if duplicates are filtered, any older copy of it is
            // removed.
            FiltraUndoInsert(percorso);
            // One insert can exceed the cap by at most one, so removing the item at index
            // FileUndoMax drops the oldest. With a cap of 10 and 11 items, index 10 goes.
            if (FileUndo.Count > Program.CS.FileUndoMax) FileUndo.RemoveAt(Program.CS.FileUndoMax);

            // A switch the user makes by hand makes the forward history invalid, so callers pass
            // clear to empty it.
            if (clear) FileRedo.Clear();
        }

        /// <summary>
        /// Starts the history over from the document active now; if reading it throws,
        /// FullNameActive keeps its old value and both lists are still emptied.
        /// </summary>
        public void FileUndo_Reset()
        {
            if (Program.FrPrincipale.Se_Application != null)
                try
                {
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    FullNameActive = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                }
                catch { }

            // Both lists and the stored names are cleared before the buttons are refreshed, so the
            // buttons show the empty state.
            FullNamePreActive = null;
            FullNameClose = null;
            FileUndo.Clear();
            FileRedo.Clear();
            Program.FrPrincipale.SetButtonUndoRedo();
        }


        /// <summary>
        /// Finds the file shown now and passes it as the starting point. If no document is open,
        /// the top of the undo list stands in for it, so the later fullName != percorso test does
        /// not push it onto redo.
        /// </summary>
        public void FileUndo_Undo()
        {
            try
            {
                // Reading Documents or ActiveDocument can throw, and so can ElementAt(0) on an
                // empty list; every such failure ends in the catch below.
                if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    FileUndo_Undo(Program.PR.FILTRANOMEFILE(Program.FrPrincipale.FULLNAME_MDIfile()));
                }
                else
                {
                    FileUndo_Undo(FileUndo.ElementAt(0));
                }
            }
            catch
            {
                // da test 0b34598g  Elimina un file che potrebbe creare un ciclo
                if (FileUndo.Count > 0) FileUndo.RemoveAt(0);
                Program.FrPrincipale.SetButtonUndoRedo();
            }
        }

        /// <summary>
        /// percorso is the file shown now and becomes the newest redo entry. The target is the top
        /// of FileUndo; entries that cannot be activated are handled in the dialog loop.
        /// </summary>
        public void FileUndo_Undo(string? percorso)
        {
            if (FileUndo.Count == 0) return;

            // Per evitare eventualita creata da chiamata all'evento da program.cs : 
            // e_frmPrincipale.DocEventi.FileSaveAfter -> e_frmPrincipale.Controller.SetupKeyboardHooks()
            if (percorso == "") return;

            // The early return inside the loop still runs the finally block, so the events, the
            // flag and the cursor are always restored.
            try
            {
                // Paired with RipristinaEventiApplicazione in finally, so the activations made
                // here do not reach the application's event handlers while the lists are being
                // changed.
                Program.FrPrincipale.SospendeEventiApplicazione();
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                // Stays true until the finally block clears it.
                AzioneUndoRedo = true;
                string fullName = FileUndo.ElementAt(0);

                // With no document open there is nothing to activate, so the target is opened
                // directly and the dialog is skipped.
                if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    // Loops while activation returns false and the user's answer points to another
                    // entry; each 2 or 3 answer moves to the next undo entry.
                    while (!Program.PR.AttivaDocumento(fullName))
                    {
                        // The last argument is true only if another entry exists below this one,
                        // so Skip is offered only when there is somewhere to skip to.
                        var msgResp = MsgFileUndo(0, fullName, (FileUndo.Count > 1));
                        // 0 means cancel: both lists stay as they were.
                        if (msgResp == 0) return;
                        if (msgResp == 1)
                        {
                            Program.PR.ApreDocumento(fullName, false);
                            break;
                        }

                        if (msgResp == 2)
                        {
                            FileUndo.RemoveAt(0);
                            fullName = FileUndo.ElementAt(0);
                            continue;
                        }

                        // 3 moves the missing file to redo. With current C, undo [X,Y] and X
                        // missing: C goes to redo and X becomes percorso; if Y then opens, the
                        // test below pushes X as well, so redo becomes [X,C] and undo ends up
                        // empty.
                        if (msgResp == 3)
                        {
                            // Keeps the same name from being pushed twice in a row onto the top of
                            // redo.
                            if ((FileRedo.Count == 0) || percorso != FileRedo.ElementAt(0))
                                FiltraRedoInsert(percorso);
                            percorso = fullName;
                            FileUndo.RemoveAt(0);
                            fullName = FileUndo.ElementAt(0);
                            continue;
                        }

                        break;
                    }
                }
                else
                {
                    Program.PR.ApreDocumento(fullName, false);
                }

                // Equal names mean the target is already shown, so redo and the previous/active
                // pair are left alone.
                if (fullName != percorso)
                {
                    if ((FileRedo.Count == 0) || percorso != FileRedo.ElementAt(0))
                        FiltraRedoInsert(percorso);
                    FullNamePreActive = percorso;
                    FullNameActive = fullName;
                }
                // Removes the entry just reached; the trim that follows keeps redo within
                // FileUndoMax by dropping from the old end.
                if (FileUndo.Count > 0) FileUndo.RemoveAt(0);
                while (FileRedo.Count > Program.CS.FileUndoMax) FileRedo.RemoveAt(FileRedo.Count - 1);


                try
                {
                    // Reads the active document again after the switch. If it now matches the top
                    // of either list, that entry is dropped, so neither button points at the file
                    // already shown.
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    percorso = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                    if (FileUndo.Count > 0 && percorso == FileUndo.ElementAt(0))
                        FileUndo.RemoveAt(0);
                    if (FileRedo.Count > 0 && percorso == FileRedo.ElementAt(0))
                        FileRedo.RemoveAt(0);
                }
                catch
                {
                    // ignored
                }
            }
            finally
            {
                // Runs on every exit, including the cancel return and exceptions, so the buttons,
                // the flag, the events and the cursor always return to their idle state.
                Program.FrPrincipale.SetButtonUndoRedo();
                AzioneUndoRedo = false;
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Jumps straight to the entry at index and skips those above it. With undo [A,B,C] and
        /// index 2, C is the target, and A and then B are moved to redo before the current file is
        /// pushed as well.
        /// </summary>
        public void FileUndo_Undo(int index)
        {
            if (FileUndo.Count < index) return;

            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                AzioneUndoRedo = true;
                // The target is taken out first, so the entries above it then sit at index 0 on
                // each pass of the loop.
                string fullName = FileUndo.ElementAt(index);
                FileUndo.RemoveAt(index);

                // Runs index times; each pass moves the current top of undo to the front of redo.
                for (int y = index - 1; y >= 0; y--)
                {
                    FiltraRedoInsert(FileUndo.ElementAt(0));
                    FileUndo.RemoveAt(0);
                }

                // The current file is recorded as FullNameActive and pushed to redo; if the
                // document cannot be read, both steps are skipped.
                try
                {
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    FullNameActive = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                    FiltraRedoInsert(Program.PR.FILTRANOMEFILE(Program.FrPrincipale.FULLNAME_MDIfile()));
                }
                catch
                {
                    // ignored
                }

                while (FileRedo.Count > Program.CS.FileUndoMax) FileRedo.RemoveAt(FileRedo.Count - 1);

                // If activation returns false, the file is opened instead; no dialog is shown on
                // this path.
                if (!Program.PR.AttivaDocumento(fullName))
                {
                    Program.PR.ApreDocumento(fullName, false);
                }

                // FullNamePreActive is set to the target only when the file recorded as active
                // before the jump is a different one.
                if (FullNameActive != fullName)
                {
                    FullNamePreActive = fullName;
                }

            }
            finally
            {
                Program.FrPrincipale.SetButtonUndoRedo();
                AzioneUndoRedo = false;
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Mirrors FileUndo_Undo(): the current file is the starting point and, with no document
        /// open, the top of redo stands in for it; on failure the top redo entry is dropped.
        /// </summary>
        public void FileUndo_Redo()
        {
            try
            {
                if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    FileUndo_Redo(Program.PR.FILTRANOMEFILE(Program.FrPrincipale.FULLNAME_MDIfile()));
                }
                else
                {
                    // With no document open, the target and percorso are the same name, so the
                    // current file is not pushed onto undo.
                    FileUndo_Redo(FileRedo.ElementAt(0));
                }
            }
            catch
            {
                if (FileRedo.Count > 0) FileRedo.RemoveAt(0);
                Program.FrPrincipale.SetButtonUndoRedo();
            }
        }

        /// <summary>
        /// Mirror of FileUndo_Undo(string?) with the lists swapped: the target is the top of
        /// FileRedo, and the file being left goes to FileUndo.
        /// </summary>
        public void FileUndo_Redo(string? percorso)
        {
            if (FileRedo.Count == 0) return;

            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                AzioneUndoRedo = true;
                // Dialog code 1 opens the file, 2 drops the entry and 3 moves it to undo, the same
                // as on the undo side, with tipo 1 choosing the Redo wording.
                string fullName = FileRedo.ElementAt(0);
                if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    while (!Program.PR.AttivaDocumento(fullName))
                    {
                        var msgResp = MsgFileUndo(1, fullName, (FileRedo.Count > 1));
                        if (msgResp == 0) return;
                        if (msgResp == 1)
                        {
                            Program.PR.ApreDocumento(fullName, false);
                            break;
                        }

                        if (msgResp == 2)
                        {
                            FileRedo.RemoveAt(0);
                            fullName = FileRedo.ElementAt(0);
                            continue;
                        }

                        // With current C, redo [X,Y] and X missing: C goes to undo and X becomes
                        // percorso, so a successful switch to Y leaves undo as [X,C].
                        if (msgResp == 3)
                        {
                            if ((FileUndo.Count == 0) || percorso != FileUndo.ElementAt(0))
                                FiltraUndoInsert(percorso);
                            percorso = fullName;
                            FileRedo.RemoveAt(0);
                            fullName = FileRedo.ElementAt(0);
                            continue;
                        }

                        break;
                    }
                }
                else
                {
                    Program.PR.ApreDocumento(fullName, false);
                }

                // The undo list gets the file being left only when it differs from the target, and
                // never twice in a row at the top.
                if (fullName != percorso)
                {
                    if ((FileUndo.Count == 0) || percorso != FileUndo.ElementAt(0))
                        FiltraUndoInsert(percorso);
                    FullNamePreActive = percorso;
                    FullNameActive = fullName;
                }

                if (FileRedo.Count > 0) FileRedo.RemoveAt(0);
                while (FileUndo.Count > Program.CS.FileUndoMax) FileUndo.RemoveAt(FileUndo.Count - 1);

                // As in undo, an entry equal to the document now active is dropped from the top of
                // either list.
                try
                {
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    percorso = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                    if (FileUndo.Count > 0 && percorso == FileUndo.ElementAt(0))
                        FileUndo.RemoveAt(0);
                    if (FileRedo.Count > 0 && percorso == FileRedo.ElementAt(0))
                        FileRedo.RemoveAt(0);
                }
                catch
                {
                    // ignored
                }
            }
            finally
            {
                Program.FrPrincipale.SetButtonUndoRedo();
                AzioneUndoRedo = false;
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Jumps forward to the redo entry at index, moving the entries above it to undo one by
        /// one.
        /// </summary>
        public void FileUndo_Redo(int index)
        {
            if (FileRedo.Count < index) return;

            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;

                AzioneUndoRedo = true;
                String fullName = FileRedo.ElementAt(index);
                FileRedo.RemoveAt(index);

                // Each pass takes the current top of redo and puts it in front of undo, index
                // times.
                for (int y = index - 1; y >= 0; y--)
                {
                    FiltraUndoInsert(FileRedo.ElementAt(0));
                    FileRedo.RemoveAt(0);
                }

                // The active document is read once more to set FullNameActive before the target is
                // activated.
                try
                {
                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    FullNameActive = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                    FiltraUndoInsert(Program.PR.FILTRANOMEFILE(Program.FrPrincipale.FULLNAME_MDIfile()));
                }
                catch
                {
                    // ignored
                }

                while (FileUndo.Count > Program.CS.FileUndoMax) FileUndo.RemoveAt(FileUndo.Count - 1);

                // Opens the target when activation returns false, with no dialog.
                if (!Program.PR.AttivaDocumento(fullName))
                {
                    Program.PR.ApreDocumento(fullName, false);
                }

                if (FullNameActive != fullName)
                {
                    FullNamePreActive = fullName;
                }
            }
            finally
            {
                Program.FrPrincipale.SetButtonUndoRedo();
                AzioneUndoRedo = false;
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Inserts at the front and, if Program.CS.FileUndoDuplicati is set, keeps only the first
        /// copy of each name. [A,B,C] with B inserted becomes [B,A,B,C] and then [B,A,C].
        /// </summary>
        private void FiltraUndoInsert(string? percorso)
        {
            FileUndo.Insert(0, percorso);
            // With duplicates allowed the list only grows here; callers trim it to the cap.
            if (!Program.CS.FileUndoDuplicati) return;

            // The dictionary is used only as a set of names already seen; the stored index is not
            // read.
            Dictionary<string, int> filtroRipetizioni = new();
            int index = 0;
            while (FileUndo.Count > index)
            {
                // index moves on only when an item is kept, because RemoveAt shifts the next item
                // into the current slot.
                if (filtroRipetizioni.ContainsKey(FileUndo.ElementAt(index))) FileUndo.RemoveAt(index);
                else filtroRipetizioni.Add(FileUndo.ElementAt(index), index++);
            }
        }

        /// <summary>
        /// Same insert-then-dedupe rule as FiltraUndoInsert, applied to the forward list.
        /// </summary>
        private void FiltraRedoInsert(string percorso)
        {
            FileRedo.Insert(0, percorso);
            if (!Program.CS.FileUndoDuplicati) return;

            Dictionary<string, int> filtroRipetizioni = new();
            int index = 0;
            while (FileRedo.Count > index)
            {
                if (filtroRipetizioni.ContainsKey(FileRedo.ElementAt(index))) FileRedo.RemoveAt(index);
                else filtroRipetizioni.Add(FileRedo.ElementAt(index), index++);
            }
        }
        /// <summary>Undo Redo</summary>
        /// <param name="tipo">0=Undo   1=Redo</param>
        public int MsgFileUndo(byte tipo, string fullName, bool salta)
        {
            // Returns the code the undo and redo loops act on: 0 cancel, 1 reopen, 2 drop the
            // entry, 3 move it to the other list. tipo picks the check-box wording and salta tells
            // whether a Skip choice exists.
            var f1 = new FileInfo(fullName);
            var fileName = Path.GetFileName(fullName);
            int msgResp;

            // Program.CS.FileUndoChiusi chooses the full dialog with a thumbnail; otherwise a
            // short notice is shown or the entry is skipped.
            if (Program.CS.FileUndoChiusi)
            {
                MsgFormSelect.MsgSelect.SetDefault();
                MsgFormSelect.MsgSelect.Button.Posizione = 1;
                MsgFormSelect.MsgSelect.OrientIcon = 6;
                MsgFormSelect.MsgSelect.MaxImmagine.H = 0;
                MsgFormSelect.MsgSelect.MaxImmagine.W = 0;
                MsgFormSelect.MsgSelect.Utente.Image = Thumbnails.ExtractThumbNail(f1,new Size(500,500));
                MsgFormSelect.MsgSelect.Utente.BordoImg = true;

                // An existing file can be reloaded; a file that is gone can only be cancelled or
                // skipped.
                if (f1.Exists)
                {
                    if (salta)
                    {
                        MsgFormSelect.MsgSelect.Check.Visible = true;
                        MsgFormSelect.MsgSelect.Check.CheckDxPos[0] = true;
                        MsgFormSelect.MsgSelect.Check.Posizione = 9;
                        MsgFormSelect.MsgSelect.Check.Text[0] = (tipo == 0) ? Program.LI.Msg_Check_005_a : Program.LI.Msg_Check_005_b;
                        // The buttons return 0, 1 and 2 for Annulla, Ricarica and Salta, matching
                        // the codes the callers expect.
                        msgResp = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_064, fileName + Program.NewLine(Program.LI.Msg_Text_060), 6, 3,
                            Program.LI.Annulla,
                            Program.LI.Ricarica,
                            Program.LI.Salta);
                        // Stored so the check-box choice is still available after SetDefault
                        // resets the dialog.
                        SaltaAltaLista = MsgFormSelect.MsgSelect.Check.Value[0];
                        // The check value is added to the button code: if it is 1, Salta's 2
                        // becomes 3, the move-to-other-list choice.
                        if (msgResp == 2) msgResp += SaltaAltaLista;
                    }
                    else
                    {
                        msgResp = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_064, fileName + Program.NewLine(Program.LI.Msg_Text_060), 6, 1,
                            Program.LI.Annulla,
                            Program.LI.Ricarica);
                    }
                }
                else
                {
                    if (salta)
                    {
                        msgResp = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_064, fileName + Program.NewLine(Program.LI.Msg_Text_061), 6, 2,
                            Program.LI.Annulla,
                            Program.LI.Salta);
                    }
                    else
                    {
                        msgResp = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_064, fileName + Program.NewLine(Program.LI.Msg_Text_061), 6, 1,
                            Program.LI.Annulla);
                    }

                    // Doubling maps this dialog's buttons onto the shared codes: Annulla stays 0
                    // and Salta, returned as 1, becomes 2.
                    msgResp += msgResp;
                }

                // Resets the shared dialog so its settings do not carry over to the next caller.
                MsgFormSelect.MsgSelect.SetDefault();
                return msgResp;
            }

            // Without the full dialog, the user is only told when there is no other entry;
            // otherwise 2 is returned at once and the entry is dropped without a prompt.
            if (!salta)
            {
                msgResp = MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_064, fileName + Program.NewLine(Program.LI.Msg_Text_062), 3, 1,
                    Program.LI.Annulla);
            }
            else
            {
                msgResp = 2;
            }

            return msgResp;
        }

    }

    #endregion

    #region SolidEdge Controller

    /// <summary>
    /// Owns the keyboard hook and releases it in Dispose.
    /// </summary>
    public class Controller : IDisposable
    {
        /// <summary>
        /// Created on the first SetupKeyboardHooks call and kept until Dispose.
        /// </summary>
        private GlobalKeyboardHook _globalKeyboardHook;

        ///<summary> Imposta l'Hook nella tastiera </summary>
        public void SetupKeyboardHooks()
        {
            // The hook object is created only once, but each call adds another handler, so calls
            // must be paired with SospendKeyboardHooks to avoid double toggling.
            if (_globalKeyboardHook == null)
            {
                _globalKeyboardHook = new GlobalKeyboardHook();
            }

            _globalKeyboardHook.KeyboardPressed += OnKeyPressed;
        }
            
        ///<summary> Rimuove l'Hook nella tastiera </summary>
        public void SospendKeyboardHooks()
        {
            // Needs SetupKeyboardHooks to have run first, because the hook field starts null.
            _globalKeyboardHook.KeyboardPressed -= OnKeyPressed;
        }


        ///<summary> Intercetta i tasti premuti  </summary>
        private void OnKeyPressed(object sender, GlobalKeyboardHookEventArgs e)
        {
            // Reacts only to non-KeyDown events, so a held key does not repeat the toggle.
            if (e.KeyboardState == GlobalKeyboardHook.KeyboardState.KeyDown) return;

            // While the list window is open and the properties window is not, the hotkey acts on
            // the list; otherwise it acts on the bar.
            if (Program.PR.FrmMultiAperta & !Program.PR.FrmProprietaAperta)
            {
                if (_KeyPremuto(Program.CS.SEst.TastoKeyVediListaControl, Program.CS.SEst.TastoKeyVediListaCar))
                {
                    // A minimized or maximized list is first brought back to Normal; only a Normal
                    // window is collapsed or expanded.
                    if (Program.FrPrincipale.FrMultiSP.WindowState != FormWindowState.Normal)
                    {
                        Program.FrPrincipale.FrMultiSP.WindowState = FormWindowState.Normal;
                    }
                    else
                    {
                        // Collapses the list to height 0 and saves the old height in FrListHNormal
                        // so expanding can restore it.
                        if (!Program.PR.FrListaMinStato)
                        {
                            Program.PR.FrListaMinStato = true;
                            Program.PR.FrListHNormal = Program.FrPrincipale.FrMultiSP.Height;
                            Program.FrPrincipale.FrMultiSP.Height = 0;
                            Program.FrPrincipale.FrMultiSP.VisibilitàAnteprima();
                        }
                        else
                        {
                            Program.PR.FrListaMinStato = false;
                            Program.FrPrincipale.FrMultiSP.Height = Program.PR.FrListHNormal;
                            // If the restored height still gives no client area, 80 is added. A
                            // saved height of 30 becomes 110 and is stored for next time.
                            if (Program.FrPrincipale.FrMultiSP.ClientSize.Height == 0)
                            {
                                Program.PR.FrListHNormal = Program.PR.FrListHNormal + 80;
                                Program.FrPrincipale.FrMultiSP.Height = Program.PR.FrListHNormal;
                            }

                            Program.FrPrincipale.FrMultiSP.VisibilitàAnteprima();
                        }
                    }
                }
            }
            else
            {
                // The bar hotkey is ignored while the save-directory window is open or
                // VerificaSetVediBarra returns false.
                if (!Program.PR.FrmSaveDirectoryAperta & Program.FrPrincipale.VerificaSetVediBarra())
                {
                    if (_KeyPremuto(Program.CS.TastoKeyVediBarraControl, Program.CS.TastoKeyVediBarraCar))
                    {
                        // After the bar is toggled it is refreshed with the active document; the
                        // catch refreshes it with null when the document cannot be read.
                        Program.FrPrincipale.VediNascondiBarra(ATTESA_THREAD_COM);
                        try
                        {
                            Program.FrPrincipale.AggiornaBarra(false, Program.FrPrincipale.Se_Application.ActiveDocument, false);
                        }
                        catch
                        {
                            Program.FrPrincipale.AggiornaBarra(false, null, false);
                        }
                    }
                }
            }
        }

        ///<summary> Intercetta la combinazione tasti impostata  </summary>
        bool _KeyPremuto(string tControl, string tCar)
        {
            // Both settings are Keys enum names. A modifier name that does not parse returns
            // false, so no hotkey fires.
            if (Enum.TryParse(tControl, out Keys controlKey))
            {
                // The high bit 0x8000 of GetAsyncKeyState means the key is down at the moment of
                // the call.
                if ((NativeMethods.GetAsyncKeyState(Convert.ToInt32(controlKey)) & 0x8000) != 0)
                {
                    // Starts true, so a tCar that parses as no Keys name lets the modifier alone
                    // decide.
                    bool flagUltimoTasto = true;
                    Keys testoKey;

                    // Digits are checked first on the top row (D0 to D9) and then on the numeric
                    // keypad, so either key matches.
                    switch (tCar)
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "9":
                            if (Enum.TryParse("D" + tCar, out testoKey))
                                flagUltimoTasto = (NativeMethods.GetAsyncKeyState(Convert.ToInt32(testoKey)) & 0x8000) != 0;

                            // The keypad is checked only if the top-row digit is not down.
                            if (!flagUltimoTasto && Enum.TryParse("NumPad" + tCar, out testoKey))
                                flagUltimoTasto = (NativeMethods.GetAsyncKeyState(Convert.ToInt32(testoKey)) & 0x8000) != 0;
                            break;
                        default:
                            // Any other text must be an exact Keys name, such as F5 or A.
                            if (Enum.TryParse(tCar, out testoKey))
                                flagUltimoTasto = (NativeMethods.GetAsyncKeyState(Convert.ToInt32(testoKey)) & 0x8000) != 0;
                            break;
                    }

                    return flagUltimoTasto;
                }
            }

            return false;
        }

        /// <summary>
        /// The hook is disposed only if SetupKeyboardHooks created it.
        /// </summary>
        public void Dispose()
        {
            _globalKeyboardHook?.Dispose();
        }
    }

    #endregion
}
