/*
 * Handles property editing for CAD documents: saving or discarding pending edits before moving to
 * another document, undoing, redoing or switching to the Pathfinder view, and then reloading the
 * grid. It also copies the edited grid values into the selected row of the multi-file list and
 * into the matching global BOM item. It finds a document by full name among the open documents
 * and, recursively, among the occurrences of open assemblies. State is shared through
 * Program.FrPrincipale and Program.PR, and this.Tag selects which view is reloaded ("PathFinder"
 * or null).
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ControlSaveDL.Lingue;
using MsgFormSelect;
using SolidEdgeAssembly;
using SolidEdgeFramework;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        /// <summary>
        /// Clears the caption of the first window of the given document, but only if that document
        /// is among those currently open; draft documents expose their window as a SheetWindow, so
        /// they need a separate cast.
        /// </summary>
        private void AggiornaCaptionForm(SolidEdgeDocument document)
        {
            // With no application object the count is 0 and the loop does nothing; the Documents
            // collection is 1-based, so the loop runs from 1 to Count inclusive.
            int num1 = (object)Program.FrPrincipale.Se_Application != null ? Program.FrPrincipale.Se_Application.Documents.Count : 0;
            for (int Index = 1; Index <= num1; ++Index)
            {
                string fullName = ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item((object)Index)).FullName;
                if (document.FullName == ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item((object)Index)).FullName)
                {
                    if (document.Type != DocumentTypeConstants.igDraftDocument)
                        ((Window)document.Windows.Item((object)1)).Caption = (string)null;
                    else
                        (document.Windows.Item((object)1) as SolidEdgeDraft.SheetWindow).Caption = (string)null;
                }
            }
        }

        /// <summary>
        /// Returns false when the user cancels the prompt, when ModificheAttive or
        /// ModifichePathFinder report a nonzero ControlloGr, or when the save fails; in every other
        /// case it returns true. tipoAzione 0 moves to fileCollegato, 1 undoes, 2 redoes, 3
        /// switches to the Pathfinder view, and 4 leaves it.
        /// </summary>
        private bool CambiaFileProprieta(int tipoAzione)
        {
            int Index1 = 1;
            int ControlloGr = 0;
            bool controlloDati = false;
            bool ricarica = true;
            // An empty grid has no edits to protect, so the else branch at the bottom runs the
            // action directly.
            if (DgvProprieta.Rows.Count != 0)
            {
                // Actions 0 to 3 check edits in the file properties; action 4 checks edits in the
                // Pathfinder view.
                if (tipoAzione < 4)
                {
                    if (ModificheAttive(ref ControlloGr, ref controlloDati))
                    {
                        if (ControlloGr == 0)
                        {
                            // Bit 4 of MsgSicurezzaAllert turns on the confirmation prompt. When
                            // the bit is clear, Index1 stays 1, so the edits are saved without
                            // asking.
                            if ((Program.CS.MsgSicurezzaAllert & 4) == 4)
                            {
                                MsgSelect.SetDefault();
                                MsgSelect.Check.Visible = true;
                                MsgSelect.ContrlBox = true;
                                MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003;
                                // When controlloDati is set, the message also names the state
                                // currently chosen in ComStato, and a different message type (3
                                // instead of 4) is passed.
                                Index1 = !controlloDati ? MsgSelect.Msg(Program.LI.Msg_Titolo_035, this.Text + Program.NewLine(Program.LI.Msg_Text_050), (byte)4, (byte)1, Program.LI.Si, Program.LI.No, "", "") : MsgSelect.Msg(Program.LI.Msg_Titolo_035, this.Text + Program.NewLine(Program.LI.Msg_Text_051_1) + Program.PR.ProprietaStatoTx(ComStato.SelectedIndex) + Program.NewLine(Program.LI.Msg_Text_051_2), (byte)3, (byte)1, Program.LI.Si, Program.LI.No, "", "");
                                if (MsgSelect.Check.Value[0] == 1)
                                {
                                    // Ticking the check box clears bit 4 (& -5 is & ~4; for
                                    // example 7 becomes 3) and saves the setting, so later
                                    // switches save without asking.
                                    Program.CS.MsgSicurezzaAllert = Program.CS.MsgSicurezzaAllert & -5;
                                    Program.CS.SalvaINI("");
                                }
                                MsgSelect.SetDefault();
                                // 255 means the dialog was dismissed without choosing; the action
                                // is then abandoned.
                                if (Index1 == (int)byte.MaxValue)
                                    return false;
                                // Msg returns 0 for the first button ("Si"); this maps it to 1
                                // (save) and any other button to 0 (discard).
                                Index1 = Index1 == 0 ? 1 : 0;
                            }
                        }
                        else
                            return false;
                        if (Index1 == 1)
                        {
                            // A result of 0 from SalvaModifiche aborts the switch; only a result
                            // of 1 marks the form as having saved.
                            Index1 = this.SalvaModifiche(false, true);
                            if (Index1 == 0)
                                return false;
                            this.AggiornaCaptionForm(this.proprietaDocument);
                            // After a save, an active assembly has its Pathfinder refreshed so
                            // that it shows the new values.
                            if ((Program.FrPrincipale.Se_Application.ActiveDocument as SolidEdgeDocument).Type == DocumentTypeConstants.igAssemblyDocument)
                                (Program.FrPrincipale.Se_Application.ActiveDocument as AssemblyDocument).UpdatePathfinder(AssemblyPathfinderUpdateConstants.seUpdate);
                        }
                        if (Index1 == 1)
                            this.save = true;
                    }
                    // The wait cursor is restored at the end of the method; the early returns
                    // above all come before this line.
                    this.Cursor = Cursors.WaitCursor;
                    Application.UseWaitCursor = true;
                    if ((object)Program.FrPrincipale.Se_Application != null && Program.FrPrincipale.Se_Application.Documents.Count > 0)
                    {
                        try
                        {
                            // Errors raised during activation or undo/redo are swallowed, so the
                            // reload below still runs.
                            switch (tipoAzione)
                            {
                                // The name of the previously active document is recorded as the
                                // undo target before fileCollegato is activated (or opened if it
                                // is not already open), so that the undo step can return to it.
                                case 0:
                                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                                    Program.FrPrincipale.Undo.FullNamePreActive = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                                    if (!Program.PR.AttivaDocumento(this.fileCollegato))
                                        Program.PR.ApreDocumento(Convert.ToString(this.fileCollegato), false);
                                    Program.FrPrincipale.Undo.FullNameActive = this.fileCollegato;
                                    Program.FrPrincipale.Undo.FileUndo_Save(Program.FrPrincipale.Undo.FullNamePreActive, false);
                                    Program.FrPrincipale.SetButtonUndoRedo();
                                    // In list mode 2 of the multi-file form, the list line for the
                                    // newly active document is selected, but only if its
                                    // lowercased file name is a key in BomItemsGlobal_.
                                    if (Program.PR.FrmMultiAperta && Program.PR.TipoLista == 2)
                                    {
                                        Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                                        Program.FrPrincipale.Undo.FullNamePreActive = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                                        if ((object)Program.FrPrincipale.Se_ActiveDocument != null)
                                        {
                                            string nomeFile = Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName);
                                            if (Program.PR.BomItemsGlobal_.ContainsKey(nomeFile.ToLower()))
                                                Program.FrPrincipale.FrMultiSP.SelezionaLineaLista(nomeFile);
                                        }
                                    }
                                    break;
                                case 1:
                                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                                    Program.FrPrincipale.Undo.FileUndo_Undo(Program.PR.FILTRANOMEFILE(Program.FrPrincipale.FULLNAME_MDIfile()));
                                    break;
                                case 2:
                                    Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                                    Program.FrPrincipale.Undo.FileUndo_Redo(Program.PR.FILTRANOMEFILE(Program.FrPrincipale.FULLNAME_MDIfile()));
                                    break;
                                case 3:
                                    this.Tag = (object)"PathFinder";
                                    break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        // With no documents open, undo and redo are called without a file name.
                        switch (tipoAzione)
                        {
                            case 1:
                                Program.FrPrincipale.Undo.FileUndo_Undo();
                                break;
                            case 2:
                                Program.FrPrincipale.Undo.FileUndo_Redo();
                                break;
                            case 3:
                                this.Tag = (object)"PathFinder";
                                break;
                            case 4:
                                this.Tag = (object)null;
                                break;
                        }
                    }
                }
                else
                {
                    // Same prompt-and-save flow as above, but for Pathfinder edits. Afterwards the
                    // view always goes back to file properties (Tag null), without reloading.
                    if (this.ModifichePathFinder(ref ControlloGr, ref controlloDati, true))
                    {
                        if (ControlloGr == 0)
                        {
                            if ((Program.CS.MsgSicurezzaAllert & 4) == 4)
                            {
                                MsgSelect.SetDefault();
                                MsgSelect.Check.Visible = true;
                                MsgSelect.ContrlBox = true;
                                MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003;
                                Index1 = !controlloDati ? MsgSelect.Msg(Program.LI.Msg_Titolo_035, this.Text + Program.NewLine(Program.LI.Msg_Text_050), (byte)4, (byte)1, Program.LI.Si, Program.LI.No, "", "") : MsgSelect.Msg(Program.LI.Msg_Titolo_035, this.Text + Program.NewLine(Program.LI.Msg_Text_051_1) + Program.PR.ProprietaStatoTx(ComStato.SelectedIndex) + Program.NewLine(Program.LI.Msg_Text_051_2), (byte)3, (byte)1, Program.LI.Si, Program.LI.No, "", "");
                                if (MsgSelect.Check.Value[0] == 1)
                                {
                                    Program.CS.MsgSicurezzaAllert = Program.CS.MsgSicurezzaAllert & -5;
                                    Program.CS.SalvaINI("");
                                }
                                MsgSelect.SetDefault();
                                if (Index1 == (int)byte.MaxValue)
                                    return false;
                                Index1 = Index1 == 0 ? 1 : 0;
                            }
                        }
                        else
                            return false;
                        if (Index1 == 1)
                        {
                            // Any result of SalvaModifichePathFinder other than 1 counts as a
                            // failure and aborts the action.
                            Index1 = this.SalvaModifichePathFinder(true) != 1 ? 0 : 1;
                            if (Index1 == 0)
                                return false;
                        }
                        if (Index1 == 1)
                            this.save = true;
                    }
                    this.Tag = (object)null;
                    ricarica = false;
                }
            }
            else
            {
                // With an empty grid no edits are checked; action 4 only clears the Tag and skips
                // the reload.
                switch (tipoAzione)
                {
                    case 0:
                        if (!Program.PR.AttivaDocumento(this.fileCollegato))
                            Program.PR.ApreDocumento(Convert.ToString(this.fileCollegato), false);
                        break;
                    case 1:
                        Program.FrPrincipale.Undo.FileUndo_Undo();
                        break;
                    case 2:
                        Program.FrPrincipale.Undo.FileUndo_Redo();
                        break;
                    case 3:
                        this.Tag = (object)"PathFinder";
                        break;
                    case 4:
                        this.Tag = (object)null;
                        ricarica = false;
                        break;
                }
            }
            if (ricarica)
            {
                // Yields the rest of the time slice before reloading properties.
                Thread.Sleep(0);
                // A populated grid reloads with the visibility set from SetProprietaVedi; an empty
                // grid falls back to the default Proprieta_VediProp.
                if ((string)this.Tag == null)
                    this.ProprietaFile(this.DgvProprieta.Rows.Count != 0 ? this.SetProprietaVedi() : Program.PR.Proprieta_VediProp);
                else if (Convert.ToString(this.Tag) == "PathFinder")
                    this.ProprietaPathFinder(ref Program.PR.PropertySets, true);
            }
            this.newPathFindeSelect = false;
            this.posSelFiltri_Gr.Vedi = true;
            this.posSelFiltri_Fi.Vedi = true;
            this.SetPosizioneSelFiltri();
            this.SetOkRicaricaButton();
            // Once something has been saved, or when CheAperto is checked, the cancel button is
            // relabelled as close.
            if (this.save || this.CheAperto.Checked)
                this.ButAnnulla.Text = Program.LI.Chiudi;
            this.ButAnnulla.Focus();
            this.Cursor = Cursors.Default;
            Application.UseWaitCursor = false;
            return true;
        }

        /// <summary>
        /// Writes each visible grid row's value into both the selected multi-file list row and the
        /// matching global BOM item. Requires at least one selected list item.
        /// </summary>
        private void AggiornaProprietaFileRiga()
        {
            if (Program.FrPrincipale.FrMultiSP == null)
                return;
            int indice = Program.FrPrincipale.FrMultiSP.LisElementi.SelectedIndices[0];
            // The displayed list index is mapped through IndiceListaOrd to the sorted position,
            // then through IndiceGlobalAttiva to the index in BomItemsGlobal.
            int Index2 = Program.PR.IndiceGlobalAttiva[Program.FrPrincipale.FrMultiSP.IndiceListaOrd(indice)];
            // For grid rows 0 to 7, row n goes to list column n + 5 and to Proprieta[n,
            // prop3D_Draft].
            if (this.DgvProprieta.Rows[0].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[0].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[5].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[0, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[1].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[1].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[6].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[1, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[2].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[2].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[7].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[2, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[3].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[3].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[8].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[3, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[4].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[4].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[9].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[4, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[5].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[5].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[10].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[5, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[6].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[6].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[11].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[6, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[7].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[7].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[12].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[7, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[8].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[8].Cells[1].Value);
                // The state column takes the ComStato text rather than the cell value.
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[13].Text = this.ComStato.Text;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[8, this.prop3D_Draft] = this.ComStato.Text;
            }
            if (this.DgvProprieta.Rows[8].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[8].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[14].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[9, this.prop3D_Draft] = str;
            }
            // From here on the targets are shifted by one: grid row 9 goes to column 15 and
            // Proprieta[10], and row 10 goes to column 16 and Proprieta[11].
            if (this.DgvProprieta.Rows[9].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[9].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[15].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[10, this.prop3D_Draft] = str;
            }
            if (this.DgvProprieta.Rows[10].Visible)
            {
                string str = Convert.ToString(this.DgvProprieta.Rows[10].Cells[1].Value);
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[16].Text = str;
                Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Proprieta[11, this.prop3D_Draft] = str;
            }
            if (!Program.PR.Proprieta_Custom)
                return;
            int index1 = 17;
            int index2 = 1;
            // Custom columns start at 17; all of them are cleared first, so that properties
            // missing from the grid show as empty.
            for (int index3 = 1; index3 <= Program.FrPrincipale.PropCustomList.Count; ++index3)
                Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[16 + index3].Text = "";
            // Custom grid rows start at row 11. Read-only rows and names that are not in
            // PropCustomList are skipped.
            for (int index3 = 1; index3 < Program.PR.CustomType.Count<int>(); ++index3)
            {
                if (!this.DgvProprieta.Rows[10 + index3].Cells[1].ReadOnly)
                {
                    string key = Convert.ToString(this.DgvProprieta.Rows[10 + index3].Cells[0].Value);
                    if (Program.FrPrincipale.PropCustomList.ContainsKey(key))
                    {
                        string str = Convert.ToString(this.DgvProprieta.Rows[10 + index3].Cells[1].Value);
                        // Custom slots are filled consecutively from 1, counting only rows that
                        // were written. The list column, however, comes from the PropCustomList
                        // value: a name mapped to 2 goes to column 19.
                        Program.PR.BomItemsGlobal.ElementAt<BomItem>(Index2).Custom[index2++, this.prop3D_Draft] = str;
                        if (Program.FrPrincipale.PropCustomList.ContainsKey(key))
                        {
                            int index4;
                            Program.FrPrincipale.PropCustomList.TryGetValue(key, out index4);
                            Program.FrPrincipale.FrMultiSP.LisElementi.Items[indice].SubItems[index1 + index4].Text = str;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds a document by full name, compared case-insensitively, among the open documents and
        /// the occurrences inside open assemblies. Returns null when nothing matches or when a COM
        /// call throws.
        /// </summary>
        private SolidEdgeDocument Documenti(string fullNameDoc)
        {
            SolidEdgeDocument documento = (SolidEdgeDocument)null;
            AssemblyDocument assemblyDocument = (AssemblyDocument)null;
            // The wait timer is turned off during the search, and its previous state is restored
            // in finally.
            bool enabled = Program.FrPrincipale.TimerAttesa.Enabled;
            Program.FrPrincipale.TimerAttesa.Enabled = false;
            try
            {
                if ((object)Program.FrPrincipale.Se_Application != null & Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    int Count = Program.FrPrincipale.Se_Application.Documents.Count;
                    for (int Index = 1; Index <= Count; ++Index)
                    {
                        documento = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item((object)Index);
                        if (documento.Type == DocumentTypeConstants.igAssemblyDocument)
                        {
                            assemblyDocument = (AssemblyDocument)documento;
                            // An open assembly is searched through its occurrences and not
                            // compared by its own name; ProcessAssembly returns only a match or
                            // null, so a non-null result ends the loop.
                            documento = this.ProcessAssembly(assemblyDocument, fullNameDoc);
                            if (documento == null)
                                continue;
                        }
                        if (documento.FullName.ToLower() == fullNameDoc.ToLower())
                            break;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                Program.FrPrincipale.TimerAttesa.Enabled = enabled;
            }
            // The name is checked again, because the loop can end on the last document without a
            // match.
            return documento == null || !(documento.FullName.ToLower() == fullNameDoc.ToLower()) ? (SolidEdgeDocument)null : documento;
        }

        /// <summary>
        /// Depth-first search of an assembly's occurrences, descending into subassemblies. Returns
        /// the matching occurrence document or null.
        /// </summary>
        private SolidEdgeDocument ProcessAssembly(
          AssemblyDocument assemblyDocument,
          string fullNameDoc)
        {
            SolidEdgeDocument documento = (SolidEdgeDocument)null;
            foreach (Occurrence occurrence in assemblyDocument.Occurrences)
            {
                // Only occurrences that are included in the BOM, are not pattern items, and have a
                // loaded document are considered.
                if (occurrence.IncludeInBom && !occurrence.IsPatternItem && occurrence.OccurrenceDocument != null)
                {
                    documento = (SolidEdgeDocument)occurrence.OccurrenceDocument;
                    if (documento.FullName.ToLower() == fullNameDoc.ToLower())
                        break;
                    // The candidate is cleared so that a non-matching document is never returned.
                    documento = (SolidEdgeDocument)null;
                    if (occurrence.Subassembly)
                    {
                        documento = this.ProcessAssembly((AssemblyDocument)occurrence.OccurrenceDocument, fullNameDoc);
                        if (documento != null && documento.FullName.ToLower() == fullNameDoc.ToLower())
                            break;
                        documento = (SolidEdgeDocument)null;
                    }
                }
            }
            return documento;
        }

        /// <summary>
        /// Returns the height for the comment rows and builds tx_Commenti, using LabHCommenti
        /// filled with one "X" per line to measure it.
        /// </summary>
        private int setHPropCommenti()
        {
            this.LabHCommenti.Text = "X";
            this.tx_Commenti = ControlSaveDL.ControlSave.PropertyLinguaSet.Commenti;
            // Writes the shared row count back with a minimum of 1, so 0 or negative values become
            // 1.
            Program.PR.Proprieta_RigheCommenti = Program.PR.Proprieta_RigheCommenti > 0 ? Program.PR.Proprieta_RigheCommenti : 1;
            if (Program.PR.Proprieta_RigheCommenti == 1)
                return this.DgvProprieta.Rows[0].Height;
            // For 3 rows the label becomes "X\r\nX\r\nX", while tx_Commenti gains one "\n" (added
            // only from the second pass onward).
            for (int index = 1; index < Program.PR.Proprieta_RigheCommenti; ++index)
            {
                if (index > 1)
                    this.tx_Commenti += "\n";
                this.LabHCommenti.Text += "\r\nX";
            }
            // Adds 2 pixels to the measured label height.
            return this.LabHCommenti.Height + 2;
        }

        /// <summary>
        /// Disposes the designer-created components only when called with disposing true, then
        /// defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
