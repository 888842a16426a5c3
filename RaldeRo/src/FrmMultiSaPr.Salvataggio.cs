/*
 * Handles the toolbar and menu events of the list window: undo and redo dropdowns, the batch save
 * buttons, the toolbar settings menu and the thumbnail preview. The batch handlers share one
 * sequence: check the export path and print settings, suspend application events, turn off Solid
 * Edge interaction, screen updating and alerts, open the print server, walk the list rows, then
 * restore everything in a finally block. Each row's full path is read from column 4, and a path
 * cell drawn in ColorFileAssente marks a row that is skipped. Results go back to the rows through
 * AggiornaBomItemGlobal followed by AggiornaColoreRiga, and progress goes through InfoOperazione.
 * The preview image lives either in the floating FrAnteprima or in the docked PicImmagineLok,
 * depending on AnteprimaLocked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RaldeRo;
using ControlSaveDL;
using SolidEdgeFramework;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
    public partial class FrmMultiSaPr : System.Windows.Forms.Form
    {
        private void TolStrUndo_DropDownOpening(object sender, System.EventArgs e)
        {
            // Rebuilds the undo menu from FileUndo each time it opens, so it always matches the
            // current list; the Tag is cleared so no earlier MouseEnter state carries over.
            TolStrUndo.DropDownItems.Clear();
            TolStrUndo.Tag = "";
            Program.PR.FileAperto(false);
            TolStrRedoItem00.Tag = System.Windows.Forms.Control.MousePosition.X.ToString();
            // The item array is resized to the list count so that index cont of the array, of the
            // menu and of FileUndo refer to the same file.
            Array.Resize(ref TolStrUndoItem, Program.FrPrincipale.Undo.FileUndo.Count);
            for (int cont = 0; cont < Program.FrPrincipale.Undo.FileUndo.Count; cont++)
            {
                TolStrUndoItem[cont] = new ToolStripMenuItem();
                TolStrUndoItem[cont].Name = "TolStrUndoIt_" + cont.ToString();
                // The index is stored with a leading "0", which Convert.ToInt32 ignores when
                // reading it back: cont 0 gives "00" and parses to 0, cont 12 gives "012" and
                // parses to 12.
                TolStrUndoItem[cont].Tag = "0" + cont.ToString();
                TolStrUndoItem[cont].ToolTipText = Program.LI.Click_Dx_Opzioni_Percorso;
                TolStrUndoItem[cont].Text = System.IO.Path.GetFileName(Program.FrPrincipale.Undo.FileUndo.ElementAt(cont));
                // Paths that FileAperto reports as open use the normal text color; all others use
                // ColorUndoChiuso, so closed files stand out in the list.
                TolStrUndoItem[cont].ForeColor = Program.PR.FileAperto(Program.FrPrincipale.Undo.FileUndo.ElementAt(cont)) ? System.Drawing.SystemColors.ControlText : Program.PR.ColorUndoChiuso;
                TolStrUndoItem[cont].MouseDown += new MouseEventHandler(TolStrUndoItem_MouseDown);
                TolStrUndoItem[cont].MouseEnter += new EventHandler(TolStrUndoItem_MouseEnter);
                TolStrUndoItem[cont].MouseLeave += new EventHandler(TolStrUndoItem_MouseLeave);
                TolStrUndoItem[cont].MouseLeave += new EventHandler(TolStrUndoItem_MouseLeave);
                TolStrUndo.DropDownItems.AddRange(new ToolStripItem[] { TolStrUndoItem[cont] });
            }
        }

        /// <summary>
        /// A left click undoes back to the clicked entry, but only while the dropdown is still
        /// visible, and then closes the dropdown. A right click opens the path menu for that file
        /// instead.
        /// </summary>
        private void TolStrUndoItem_MouseDown(object sender, MouseEventArgs e)
        {
            int cont;
            ToolStripItem picBottone = sender as ToolStripItem;
            // The Tag set when the menu was built gives the item's position in FileUndo.
            cont = Convert.ToInt32(picBottone.Tag);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (TolStrUndo.DropDown.Visible)
                {
                    Program.FrPrincipale.Undo.FileUndo_Undo(cont);
                }
                TolStrUndo.DropDown.Close();
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Program.FrPrincipale.MenuMouseDx(Program.FrPrincipale.Undo.FileUndo.ElementAt(cont));
            }
        }
        /// <summary>
        /// Shows the preview for the hovered undo entry (mode -2) next to the dropdown. X is the
        /// form's Left plus the toolstrip's Left plus the button's Left; Y adds a fixed offset of
        /// 55, the button height and the item's Top to the form's Top.
        /// </summary>
        private void TolStrUndoItem_MouseEnter(object sender, System.EventArgs e)
        {
            ToolStripItem picBottone = sender as ToolStripItem;
            int cont = Convert.ToInt32(picBottone.Tag);
            // "Annulla" tells the next MouseLeave that the preview was just opened by this item.
            TolStrUndo.Tag = "Annulla";
            Program.FrPrincipale.AnteprimaUndo(this, -2, cont, Left + TolStripBase.Left + TolStrUndo.Bounds.Left, Top + 55 + TolStripBase.Top + TolStrUndo.Height + picBottone.Bounds.Top, picBottone.Bounds.Width);
            // Focus goes back to the form after the preview is shown.
            Focus();
        }
        private void TolStrUndoItem_MouseLeave(object sender, System.EventArgs e)
        {
            // The preview is cleared only when the Tag no longer holds "Annulla" from MouseEnter;
            // the Tag is reset either way, so the next leave without a new enter clears it.
            if ((string)TolStrUndo.Tag != "Annulla")
            {
                Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
            }
            TolStrUndo.Tag = "";
        }

        /// <summary>
        /// A plain click on the redo button calls FileUndo_Redo with no index.
        /// </summary>
        private void TolButRedo_Click(object sender, System.EventArgs e)
        {
            Program.FrPrincipale.Undo.FileUndo_Redo();
        }
        private void TolButRedo_MouseDown(object sender, MouseEventArgs e)
        {
            // Holding the right button shows the redo preview (mode 1) at the mouse position;
            // MouseUp and MouseLeave both call AnteprimaUndo(0, 0, 0) to clear it.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Program.FrPrincipale.AnteprimaUndo(1, e.X, e.Y);
            }
        }
        private void TolButRedo_MouseLeave(object sender, System.EventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }
        private void TolButRedo_MouseUp(object sender, MouseEventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }

        private void TolStrRedo_DropDownClosed(object sender, System.EventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }
        /// <summary>
        /// Mirror of the undo dropdown builder, reading FileRedo and wiring the redo item handlers.
        /// </summary>
        private void TolStrRedo_DropDownOpening(object sender, System.EventArgs e)
        {
            TolStrRedo.DropDownItems.Clear();
            TolStrRedo.Tag = "";
            Program.PR.FileAperto(false);
            TolStrUndoItem00.Tag = System.Windows.Forms.Control.MousePosition.X.ToString();
            Array.Resize(ref TolStrRedoItem, Program.FrPrincipale.Undo.FileRedo.Count);
            for (int cont = 0; cont < Program.FrPrincipale.Undo.FileRedo.Count; cont++)
            {
                TolStrRedoItem[cont] = new ToolStripMenuItem();
                TolStrRedoItem[cont].Name = "TolStrRedoIt_" + cont.ToString();
                // Same encoding as the undo items: "0" plus the index, read back with
                // Convert.ToInt32.
                TolStrRedoItem[cont].Tag = "0" + cont.ToString();
                TolStrRedoItem[cont].ToolTipText = Program.LI.Click_Dx_Opzioni_Percorso;
                TolStrRedoItem[cont].Text = System.IO.Path.GetFileName(Program.FrPrincipale.Undo.FileRedo.ElementAt(cont));
                TolStrRedoItem[cont].ForeColor = Program.PR.FileAperto(Program.FrPrincipale.Undo.FileRedo.ElementAt(cont)) ? System.Drawing.SystemColors.ControlText : Program.PR.ColorUndoChiuso;
                TolStrRedoItem[cont].MouseDown += new MouseEventHandler(TolStrRedoItem_MouseDown);
                TolStrRedoItem[cont].MouseEnter += new EventHandler(TolStrRedoItem_MouseEnter);
                TolStrRedoItem[cont].MouseLeave += new EventHandler(TolStrRedoItem_MouseLeave);
                TolStrRedoItem[cont].MouseLeave += new EventHandler(TolStrRedoItem_MouseLeave);
                TolStrRedo.DropDownItems.AddRange(new ToolStripItem[] { TolStrRedoItem[cont] });
            }
        }

        /// <summary>
        /// A left click redoes up to the clicked FileRedo entry while the dropdown is visible; a
        /// right click opens the path menu for that file.
        /// </summary>
        private void TolStrRedoItem_MouseDown(object sender, MouseEventArgs e)
        {
            int cont;
            ToolStripItem picBottone = sender as ToolStripItem;
            cont = Convert.ToInt32(picBottone.Tag);
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (TolStrRedo.DropDown.Visible)
                {
                    Program.FrPrincipale.Undo.FileUndo_Redo(cont);
                }
                TolStrRedo.DropDown.Close();
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                Program.FrPrincipale.MenuMouseDx(Program.FrPrincipale.Undo.FileRedo.ElementAt(cont));
            }
        }
        private void TolStrRedoItem_MouseEnter(object sender, System.EventArgs e)
        {
            ToolStripItem picBottone = sender as ToolStripItem;
            int cont = Convert.ToInt32(picBottone.Tag);
            TolStrRedo.Tag = "Annulla";
            // Same placement as the undo preview, using mode 2 and the redo button's bounds.
            Program.FrPrincipale.AnteprimaUndo(this, 2, cont, Left + TolStripBase.Left + TolStrRedo.Bounds.Left, Top + 55 + TolStripBase.Top + TolStrRedo.Height + picBottone.Bounds.Top, picBottone.Bounds.Width);
            Focus();
        }
        private void TolStrRedoItem_MouseLeave(object sender, System.EventArgs e)
        {
            if ((string)TolStrRedo.Tag != "Annulla")
            {
                Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
            }
            TolStrRedo.Tag = "";
        }

        /// <summary>
        /// Saves or sends the open documents in one batch through SaveEst3D_2D_Multiplo with the
        /// form hidden. It returns at once when there is no active document, when the export path
        /// is rejected, or when the print settings check fails.
        /// </summary>
        private void TolButSalvaInvio_Click(object Sender, System.EventArgs e)
        {
            if (Program.FrPrincipale.DocumentoAttivo() == null)
            {
                return;
            }
            // The export path is checked only when OggSalva is set and PercorsoNativo is off;
            // PercorsoValido may show a message owned by this form.
            if (Program.PR.OggSalva && !Program.CS.SEst.PercorsoNativo && !Program.PR.PercorsoValido(this, false, Program.CS.SEst.PercorsoInvio, 1, 0))
            {
                return;
            }
            if (!Program.FrPrincipale.ControlloImpStampa())
            {
                return;
            }
            Visible = false;
            // ModeInvio is forced on for the batch and set back to its earlier value afterwards.
            bool modeInvio = Program.CS.SEst.ModeInvio;
            Program.CS.SEst.ModeInvio = true;
            try
            {
                // Application events stay suspended for the whole batch; the finally block
                // restores them even if the save throws.
                Program.FrPrincipale.SospendeEventiApplicazione();
                Program.PR.ServerStampa_Open();
                // The batch runs only when ServerStampa_Error reports no error after the server is
                // opened; the check is repeated after the batch, and the server is closed in both
                // cases.
                if (!Program.PR.ServerStampa_Error(false))
                {
                    Program.FrPrincipale.SaveEst3D_2D_Multiplo(true);
                    Program.PR.ServerStampa_Error(false);
                }
                Program.PR.ServerStampa_Close();
            }
            finally
            {
                Program.FrPrincipale.RipristinaEventiApplicazione();
            }
            Program.CS.SEst.ModeInvio = modeInvio;
            string JnomedaCanc = "";
            // Only when NomeDictionary fills the name does the method refresh the open-state
            // display and show the form again.
            Program.PR.NomeDictionary(ref JnomedaCanc);
            if (JnomedaCanc == "")
            {
                return;
            }
            ApertoAttivo(false);
            Visible = true;
            Focus();
        }

        /// <summary>
        /// Opens the document whose path is stored in the main form's TolButApri.Tag. It activates
        /// the document if it is already open, otherwise it opens it from disk, showing a wait
        /// cursor on both the form and the application meanwhile.
        /// </summary>
        private void TolButApri_Click(object sender, System.EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            string percorso = Convert.ToString(Program.FrPrincipale.TolButApri.Tag);
            if (!Program.PR.AttivaDocumento(percorso))
            {
                Program.PR.ApreDocumento(Convert.ToString(Program.FrPrincipale.TolButApri.Tag));
            }
            Cursor = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        private void TolButChekSelSalva_Click(object Sender, System.EventArgs e)
        {
            // Switches between acting on selected rows and acting on checked rows. Image 0 of the
            // dropdown marks checked mode and image 1 marks selected mode, and TestoPulsanti
            // relabels the buttons to match.
            Program.PR.LisCheckBoxActive = !Program.PR.LisCheckBoxActive;
            TolButChekSelSalva.Image = TolBaseStripImmageSelSalva.DropDownItems[Program.PR.LisCheckBoxActive ? 0 : 1].Image;
            TestoPulsanti();
        }

        /// <summary>
        /// Saves or exports the rows chosen in the list: the selected rows, or the checked rows
        /// when LisCheckBoxActive is set. Rows whose file is not open in Solid Edge are opened
        /// temporarily and closed again after saving. SetApplicazione receives nuovaApp as true,
        /// and the finally block always puts the toolbars, the Solid Edge flags, the events and the
        /// window state back.
        /// </summary>
        private void TolButSalvaSel_Click(object Sender, System.EventArgs e)
        {
            const bool nuovaApp = true;
            if (Program.PR.OggSalva && !Program.CS.SEst.PercorsoNativo && !Program.PR.PercorsoValido(this, false, Program.CS.SEst.PercorsoInvio, 1, 0))
            {
                return;
            }
            if (!Program.FrPrincipale.ControlloImpStampa())
            {
                return;
            }

            Program.PR.SviluppiItem.Clear();
            // True when no Solid Edge session was attached before the batch; InfoOperazione uses
            // it to show the startup state until a session exists.
            bool InitializeSeApp = Program.FrPrincipale.Se_Application is null;
            // RegistroPdf(true) here is matched by RegistroPdf(false) in the finally block.
            Program.FrPrincipale.RegistroPdf(true);
            // Rows deselected during the loop are collected here so they can be selected again
            // afterwards.
            List<int> Jindice = new List<int>();
            bool serverAperto = false;
            try
            {
                TolStripTop.Enabled = false;
                TolStripBase.Enabled = false;
                // SaveEstList3D_2D updates these four counters through ref; when any of them
                // reaches 3 the loop stops.
                int iErr3D = 0, iAddOk3D = 0, iErr2D = 0, iAddOk2D = 0;
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;
                InfoOperazione(1, InitializeSeApp);

                if (Program.FrPrincipale.SetApplicazione(nuovaApp))
                {
                    // Once a new session has started, the status is shown again without the
                    // startup state and Solid Edge gets an idle pass before work begins.
                    if (InitializeSeApp && Program.FrPrincipale.Se_Application is not null)
                    {
                        InitializeSeApp = false;
                        InfoOperazione(1, InitializeSeApp);
                        Program.FrPrincipale.Se_Application.DoIdle();
                    }
                    Program.FrPrincipale.SospendeEventiApplicazione();
                    // Interaction, redraw and alerts are turned off for speed and to avoid
                    // dialogs; the finally block turns them back on when a session exists.
                    Program.FrPrincipale.Se_Application.Interactive = false;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;

                    // The document that was active before the batch is remembered so it can be
                    // activated again at the end; any failure reading it leaves it null.
                    SolidEdgeFramework.SolidEdgeDocument ActiveDocument = null;
                    try
                    {
                        if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                        {
                            ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                        }
                    }
                    catch
                    {
                    }

                    Program.PR.ServerStampa_Open();
                    serverAperto = true;

                    if (!Program.PR.LisCheckBoxActive)
                    {
                        ListView.SelectedIndexCollection selectedIndices = LisElementi.SelectedIndices;
                        // cont counts down from the number of rows so the progress shows how many
                        // remain: with 3 selected rows, InfoOperazione gets (2, 3) after the first
                        // row and (1, 3) after the second.
                        int contIni = selectedIndices.Count, cont = contIni;
                        // The argument tells ServerStampa_Error whether more than one file is
                        // being processed.
                        if (!Program.PR.ServerStampa_Error(cont > 1))
                        {
                            foreach (int index in selectedIndices)
                            {
                                // The loop stops as soon as TerminaAzione reports the
                                // long-operation key TastoKeyOpLunga.
                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga))
                                {
                                    break;
                                }
                                // Sleep(0) gives up the rest of the time slice between rows, and
                                // TopMost is dropped while the row is processed; SetTopMost at the
                                // end of the iteration sets it again.
                                System.Threading.Thread.Sleep(0);
                                TopMost = false;
                                string Jpercorso;
                                Jpercorso = LisElementi.Items[index].SubItems[4].Text;
                                // Rows whose path cell is drawn in ColorFileAssente are skipped
                                // and stay selected.
                                if (LisElementi.Items[index].SubItems[4].ForeColor != ColorFileAssente)
                                {
                                    LisElementi.EnsureVisible(index);
                                    // Rows that LineaFiltrata rejects are not saved; the thread
                                    // just waits 350 ms before moving on.
                                    if (LineaFiltrata(index))
                                    {
                                        bool flag = true;
                                        // A document that cannot be activated is opened as a
                                        // temporary document. If the row's column 2 carries a
                                        // non-default background, it is reset to state 0 first.
                                        if (!Program.PR.AttivaDocumento(Jpercorso))
                                        {
                                            flag = Program.PR.ApreTempDocumento(Jpercorso);
                                            if (LisElementi.Items[index].SubItems[2].BackColor != ColorBackDefault)
                                            {
                                                AggiornaBomItemGlobal(index, 0);
                                                AggiornaColoreRiga(index);
                                            }
                                        }
                                        // When the temporary open fails, segnaModificato starts
                                        // true, so the row is still marked with state 2 and the 2D
                                        // or 3D error flag is raised.
                                        bool segnaModificato = !flag;
                                        if (flag)
                                        {
                                            // A return value of 2 from SaveEstList3D_2D marks the
                                            // row as updated. The temporary document is closed
                                            // right after, and ChiudeTempDocumento is called
                                            // whether or not one was opened here.
                                            segnaModificato = Program.PR.SaveEstList3D_2D(cont, index, ref iErr3D, ref iAddOk3D, ref iErr2D, ref iAddOk2D) == 2;
                                            Program.PR.ChiudeTempDocumento();
                                        }
                                        else
                                        {
                                            // The ".dft" extension decides which error flag is
                                            // set; the path is lowercased first, so the comparison
                                            // ignores case.
                                            if (Path.GetExtension(Jpercorso.ToLower()) == ".dft")
                                            {
                                                Program.Azione.ErrSalva2D = true;
                                            }
                                            else
                                            {
                                                Program.Azione.ErrSalva3D = true;
                                            }
                                        }
                                        if (segnaModificato)
                                        {
                                            AggiornaBomItemGlobal(index, 2);
                                            AggiornaColoreRiga(index);
                                        }
                                    }
                                    else
                                    {
                                        System.Threading.Thread.CurrentThread.Join(350);
                                    }
                                    // In this branch every processed row is deselected and
                                    // recorded, whatever the result.
                                    LisElementi.Items[index].Selected = false;
                                    Jindice.Add(index);
                                }
                                // The batch stops when a counter reaches 3 or the print server
                                // reports an error.
                                if ((iErr3D == 3 | iErr2D == 3 | iAddOk3D == 3 | iAddOk2D == 3) || Program.PR.ServerStampa_Error(cont > 1))
                                {
                                    break;
                                }
                                cont -= 1;
                                SetTopMost();
                                Activate();
                                InitializeSeApp = false;
                                InfoOperazione(1, InitializeSeApp, cont, contIni);
                            }
                        }
                    }
                    else
                    {
                        // Same per-row processing as the selected-rows branch, run over the
                        // checked rows.
                        ListView.CheckedIndexCollection checkedIndices = LisElementi.CheckedIndices;
                        int contIni = checkedIndices.Count, cont = contIni;
                        if (!Program.PR.ServerStampa_Error(cont > 1))
                        {
                            foreach (int index in checkedIndices)
                            {
                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga))
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(0);
                                TopMost = false;
                                string Jpercorso;
                                Jpercorso = LisElementi.Items[index].SubItems[4].Text;
                                if (LisElementi.Items[index].SubItems[4].ForeColor != ColorFileAssente)
                                {
                                    LisElementi.EnsureVisible(index);
                                    if (LineaFiltrata(index))
                                    {
                                        bool flag = true;
                                        if (!Program.PR.AttivaDocumento(Jpercorso))
                                        {
                                            flag = Program.PR.ApreTempDocumento(Jpercorso);
                                            if (LisElementi.Items[index].SubItems[2].BackColor != ColorBackDefault)
                                            {
                                                AggiornaBomItemGlobal(index, 0);
                                                AggiornaColoreRiga(index);
                                            }
                                        }
                                        bool segnaModificato = !flag;
                                        if (flag)
                                        {
                                            segnaModificato = Program.PR.SaveEstList3D_2D(cont, index, ref iErr3D, ref iAddOk3D, ref iErr2D, ref iAddOk2D) == 2;
                                            Program.PR.ChiudeTempDocumento();
                                        }
                                        else
                                        {
                                            if (Path.GetExtension(Jpercorso.ToLower()) == ".dft")
                                            {
                                                Program.Azione.ErrSalva2D = true;
                                            }
                                            else
                                            {
                                                Program.Azione.ErrSalva3D = true;
                                            }
                                        }
                                        if (segnaModificato)
                                        {
                                            AggiornaBomItemGlobal(index, 2);
                                            AggiornaColoreRiga(index);
                                        }
                                    }
                                    else
                                    {
                                        System.Threading.Thread.CurrentThread.Join(350);
                                    }
                                    // In checked mode only rows that were also selected are
                                    // deselected and recorded, so the selection is exactly
                                    // restored afterwards.
                                    if (LisElementi.Items[index].Selected)
                                    {
                                        LisElementi.Items[index].Selected = false;
                                        Jindice.Add(index);
                                    }
                                }
                                if ((iErr3D == 3 | iErr2D == 3 | iAddOk3D == 3 | iAddOk2D == 3) || Program.PR.ServerStampa_Error(cont > 1))
                                {
                                    break;
                                }
                                cont -= 1;
                                SetTopMost();
                                Activate();
                                InitializeSeApp = false;
                                InfoOperazione(1, InitializeSeApp, cont, contIni);
                            }
                        }
                    }

                    // Puts back the selection removed during the loop and reactivates the document
                    // that was active before the batch.
                    foreach (int Jind in Jindice)
                    {
                        LisElementi.Items[Jind].Selected = true;
                    }
                    if (ActiveDocument is not null)
                    {
                        ActiveDocument.Activate();
                    }
                    serverAperto = false;
                    Program.PR.ServerStampa_Close();
                }
                // After the batch, ApertoAttivo(false) refreshes how open and active files are
                // shown; it runs even when SetApplicazione failed.
                ApertoAttivo(false);
            }
            catch (Exception ex)
            {
                foreach (int Jind in Jindice)
                {
                    LisElementi.Items[Jind].Selected = true;
                }
                if (serverAperto)
                {
                    Program.PR.ServerStampa_Close();
                }
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Cleanup runs even after an exception, which the catch above reports.
                Program.FrPrincipale.RegistroPdf(false);
                TolStripTop.Enabled = true;
                TolStripBase.Enabled = true;
                TolStripBase.Focus();
                LisElementi.Focus();
                if (Program.FrPrincipale.Se_Application is not null)
                {
                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                // InfoOperazione(2) ends the progress display. The form is then made topmost
                // again, Solid Edge gets an idle pass and a 600 ms pause, and finally the form is
                // activated.
                InfoOperazione(2);
                TopMost = true;
                Program.FrPrincipale.Se_Application?.DoIdle();
                System.Threading.Thread.Sleep(600);
                Activate();
                SetTopMost();
            }
        }

        /// <summary>
        /// Saves only the rows whose file is already open in the running Solid Edge session, with
        /// SetApplicazione receiving nuovaApp as false. When no session is attached, the list is
        /// cleared through PulisciLista and nothing is saved. Saved rows are marked with state 3.
        /// </summary>
        private void TolButSalvaAp_Click(object Sender, System.EventArgs e)
        {
            const bool nuovaApp = false;
            if (Program.FrPrincipale.Se_Application is null)
            {
                PulisciLista(false, false);
                return;
            }
            if (Program.PR.OggSalva && !Program.CS.SEst.PercorsoNativo && !Program.PR.PercorsoValido(this, false, Program.CS.SEst.PercorsoInvio, 1, 0))
            {
                return;
            }
            if (!Program.FrPrincipale.ControlloImpStampa())
            {
                return;
            }

            Program.FrPrincipale.RegistroPdf(true);
            Program.PR.SviluppiItem.Clear();
            List<int> Jindice = new List<int>();
            bool serverAperto = false;
            try
            {
                TolStripTop.Enabled = false;
                TolStripBase.Enabled = false;
                int iErr3D = 0, iAddOk3D = 0, iErr2D = 0, iAddOk2D = 0;
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;
                InfoOperazione(1, false);
                string DaSalvaN;
                // The first pass counts the rows that match an open document, so progress can
                // count down from the real number of files to save.
                int DaSalva = 0;
                if (Program.FrPrincipale.SetApplicazione(nuovaApp))
                {
                    Program.FrPrincipale.SospendeEventiApplicazione();
                    Program.FrPrincipale.Se_Application.Interactive = false;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;

                    SolidEdgeFramework.SolidEdgeDocument ActiveDocument = null;
                    try
                    {
                        if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                        {
                            ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                        }
                    }
                    catch
                    {
                    }

                    Program.PR.ServerStampa_Open();
                    serverAperto = true;
                    for (int index = 0; index < LisElementi.Items.Count; index += 1)
                    {
                        if (LisElementi.Items[index].SubItems[4].ForeColor != ColorFileAssente)
                        {
                            DaSalvaN = LisElementi.Items[index].SubItems[4].Text;
                            int conta = 0;
                            // Documents.Item is 1-based: the pre-increment checks Item(1) through
                            // Item(Count). Each full name goes through FILTRANOMEFILE before being
                            // compared with the path in column 4. For example, with 5 listed rows
                            // of which 2 are open, DaSalva ends at 2.
                            while (Program.FrPrincipale.Se_Application.Documents.Count > conta)
                            {
                                if (Program.PR.FILTRANOMEFILE(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++conta)).FullName) == DaSalvaN)
                                {
                                    DaSalva += 1;
                                    break;
                                }
                            }
                        }
                    }
                    int cont = DaSalva;
                    if (!Program.PR.ServerStampa_Error(cont > 1))
                    {
                        for (int index = 0; index < LisElementi.Items.Count; index += 1)
                        {
                            TopMost = false;
                            if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga))
                            {
                                break;
                            }
                            DaSalvaN = LisElementi.Items[index].SubItems[4].Text;
                            if (LisElementi.Items[index].SubItems[4].ForeColor != ColorFileAssente)
                            {
                                LisElementi.EnsureVisible(index);
                                // Only documents that can be activated are saved; nothing is
                                // opened temporarily in this mode.
                                if (Program.PR.AttivaDocumento(DaSalvaN))
                                {
                                    // A result of 2 sets the row to state 3. The row's color is
                                    // refreshed whatever the result.
                                    if (Program.PR.SaveEstList3D_2D(cont, index, ref iErr3D, ref iAddOk3D, ref iErr2D, ref iAddOk2D) == 2)
                                    {
                                        AggiornaBomItemGlobal(index, 3);
                                    }
                                    if (LisElementi.Items[index].Selected)
                                    {
                                        LisElementi.Items[index].Selected = false;
                                        Jindice.Add(index);
                                    }
                                    AggiornaColoreRiga(index);

                                    // cont drops only for rows that were actually saved, so the
                                    // progress matches the DaSalva count from the first pass.
                                    cont -= 1;
                                    InfoOperazione(1, false, cont, DaSalva);
                                }
                                else
                                {
                                    // A row that is not open but still carries a non-default
                                    // background in column 2 is reset to state 0.
                                    if (LisElementi.Items[index].SubItems[2].BackColor != ColorBackDefault)
                                    {
                                        AggiornaBomItemGlobal(index, 0);
                                        AggiornaColoreRiga(index);
                                    }
                                }
                            }
                            // Same stop conditions as the selected-rows batch: any counter at 3,
                            // or a print server error.
                            if (iErr3D == 3 | iErr2D == 3 | iAddOk3D == 3 | iAddOk2D == 3 || Program.PR.ServerStampa_Error(cont > 1))
                            {
                                break;
                            }
                            SetTopMost();
                            Activate();
                        }
                    }

                    foreach (int Jind in Jindice)
                    {
                        LisElementi.Items[Jind].Selected = true;
                    }
                    if (ActiveDocument is not null)
                    {
                        ActiveDocument.Activate();
                    }
                    serverAperto = false;
                    Program.PR.ServerStampa_Close();
                }
            }
            catch (Exception ex)
            {
                foreach (int Jind in Jindice)
                {
                    LisElementi.Items[Jind].Selected = true;
                }
                if (serverAperto)
                {
                    Program.PR.ServerStampa_Close();
                }
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Same cleanup as the selected-rows batch: the PDF registry, the toolbars, the
                // Solid Edge flags, the events, the cursor, the progress display and the topmost
                // state.
                Program.FrPrincipale.RegistroPdf(false);
                TolStripTop.Enabled = true;
                TolStripBase.Enabled = true;
                TolStripBase.Focus();
                LisElementi.Focus();
                if (Program.FrPrincipale.Se_Application is not null)
                {
                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                InfoOperazione(2);
                TopMost = true;
                Program.FrPrincipale.Se_Application?.DoIdle();
                System.Threading.Thread.Sleep(600);
                Activate();
                SetTopMost();
            }
        }

        private void TolLabNumRighe_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // A right click on the row-count label opens TitoliMenu just below and to the left
                // of the cursor.
                TitoliMenu.Show(System.Windows.Forms.Control.MousePosition.X - 5, System.Windows.Forms.Control.MousePosition.Y + 10);
            }
        }

        private void TolButCaricaSel_Click(object sender, System.EventArgs e)
        {
            ApriSelezFileLista();
        }

        private void TolButChiudiSel_Click(object sender, System.EventArgs e)
        {
            ChiudiSelezFileLista(true);
        }

        private void TolButChiudi_Click(object sender, System.EventArgs e)
        {
            ChiudiApertiFileLista();
        }

        /// <summary>
        /// Clicking an item cancels the close, so several toolbar options can be toggled in a row.
        /// A close is also cancelled whenever the settings submenu accepts focus.
        /// </summary>
        private void ContextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
            if (TolMenImpostazioniBarraAttivo.DropDown.Focus())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true when the click did not come from the left button, as recorded in
        /// tastoMouse; for a left click it closes TitoliMenu and returns false.
        /// </summary>
        bool ContextMenuStrip1Annulla()
        {
            if (tastoMouse != System.Windows.Forms.MouseButtons.Left)
            {
                return true;
            }
            TitoliMenu.Close();
            return false;
        }

        /// <summary>
        /// Opens the menu and the toolbar settings submenu again, so they stay on screen after each
        /// option is toggled.
        /// </summary>
        void ContextMenuStrip1ReShow()
        {
            TitoliMenu.Show();
            TolMenImpostazioniBarraAttivo.DropDown.Show();
        }

        private void TolMenMostraBarraAttivo_Click(object sender, System.EventArgs e)
        {
            // For any button other than left, the item's Checked state is flipped back and no
            // setting is stored.
            if (ContextMenuStrip1Annulla())
            {
                TolMenMostraBarraAttivo.Checked = !TolMenMostraBarraAttivo.Checked;
                return;
            }
            // For a left click, the toolbar visibility is stored and SettBarraList applies it.
            Program.PR.DatiBarraList.VisibilitaBarra = TolMenMostraBarraAttivo.Checked;
            SettBarraList();
        }

        private void TolMenAttProprieta_Click(object sender, System.EventArgs e)
        {
            // Each option handler reopens the menu, copies the item's Checked state into the
            // matching DatiBarraList field, and calls SettBarraList to rebuild the toolbar.
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.ProprietaFile = TolMenAttProprieta.Checked;
            SettBarraList();
        }

        private void TolMenAttDraftSel_Click(object sender, System.EventArgs e)
        {
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.DraftFileSel = TolMenAttDraftSel.Checked;
            SettBarraList();
        }

        private void TolMenAttUndo_Click(object sender, System.EventArgs e)
        {
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.FileUndo = TolMenAttUndo.Checked;
            SettBarraList();
        }

        private void TolMenAttRedo_Click(object sender, System.EventArgs e)
        {
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.FileRedo = TolMenAttRedo.Checked;
            SettBarraList();
        }

        private void TolMenAttUndoRedoItem_Click(object sender, System.EventArgs e)
        {
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.ItemFileUndoRedo = TolMenAttUndoRedoItem.Checked;
            SettBarraList();
        }

        private void TolMenAttSalva_Click(object sender, System.EventArgs e)
        {
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.SalvaInvio = TolMenAttSalva.Checked;
            SettBarraList();
        }

        private void TolMenApriFile_Click(object sender, System.EventArgs e)
        {
            ContextMenuStrip1ReShow();
            Program.PR.DatiBarraList.ApriFile = TolMenApriFile.Checked;
            SettBarraList();
        }

        /// <summary>
        /// Chooses where the preview appears. With Anteprima off, the floating window is hidden and
        /// the docked panel collapsed. When unlocked, the floating FrAnteprima is used unless
        /// FrListaMinStato is set, and the docked panel stays collapsed. When AnteprimaLocked is
        /// set, the docked PicImmagineLok is shown in Panel2 instead.
        /// </summary>
        public void VisibilitàAnteprima()
        {
            if (Program.PR.Anteprima)
            {
                if (!Program.CS.SEst.AnteprimaLocked)
                {
                    if (!Program.PR.FrListaMinStato)
                    {
                        if (!FrAnteprima.Visible)
                        {
                            // The floating window is positioned on screen only when it is being
                            // shown, not each time this runs while it is already visible.
                            Program.FrPrincipale.PosizionaFormSchermoSE(FrAnteprima);
                            FrAnteprima.Show(this);
                        }
                    }
                    else
                    {
                        FrAnteprima.Hide();
                    }
                    // The current image moves to the floating window and the docked control is
                    // cleared, so only one control holds it.
                    if (PicImmagineLok.Image is not null)
                    {
                        FrAnteprima.PicImmagine.Image = PicImmagineLok.Image;
                       PicImmagineLok.Image = null;
                    }
                    SplContenitore.Panel2Collapsed = true;
                }
                else
                {
                    FrAnteprima.Hide();
                    // The image moves the other way, from the floating window into the docked
                    // control.
                    if (FrAnteprima.PicImmagine.Image is not null)
                    {
                        PicImmagineLok.Image = FrAnteprima.PicImmagine.Image;
                        FrAnteprima.PicImmagine.Image = null;
                    }
                    SplContenitore.Panel2Collapsed = false;
                }
            }
            else
            {
                FrAnteprima.Hide();
                SplContenitore.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Loads a 500 by 500 thumbnail of the focused row's file, but only when that row is also
        /// selected; otherwise both previews are cleared.
        /// </summary>
        private void AggiornaAnteprima()
        {
            if (LisElementi.FocusedItem is not null && LisElementi.Items[LisElementi.FocusedItem.Index].Selected)
            {
                FileInfo fiStampa = new FileInfo(LisElementi.Items[LisElementi.FocusedItem.Index].SubItems[4].Text);
                if (!Program.CS.SEst.AnteprimaLocked)
                {
                    // The thumbnail goes to whichever preview is active: the floating window when
                    // unlocked, the docked picture box when locked.
                    var vecchiaAnteprima = FrAnteprima.PicImmagine.Image;
                    FrAnteprima.CaricaImmagine(Thumbnails.ExtractThumbNail(fiStampa, new System.Drawing.Size(500, 500)));
                    vecchiaAnteprima?.Dispose();
                }
                else
                {
                    var vecchiaAnteprima = PicImmagineLok.Image;
                    PicImmagineLok.Image = Thumbnails.ExtractThumbNail(fiStampa, new System.Drawing.Size(500, 500));
                    vecchiaAnteprima?.Dispose();
                }
            }
            else
            {
                CancellaAnteprima();
            }
        }
        
        /// <summary>
        /// Clears both preview targets, so nothing stale remains whichever mode is shown next.
        /// </summary>
        public void CancellaAnteprima()
        {
            FrAnteprima.CaricaImmagine(null);
            PicImmagineLok.Image = null;
        }
    }
}
