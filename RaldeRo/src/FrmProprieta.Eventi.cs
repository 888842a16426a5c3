/*
 * Event handlers for the document-properties dialog: they turn grid clicks and keystrokes into the
 * right inline editor, keep the overlaid editors and filter combos placed over their grid cells,
 * and run the undo, redo, reload and save buttons. The standard properties fill the first
 * N_PROP_STANDARD rows and the custom properties follow. Each custom row's editor is picked from
 * PR.CustomType, which is indexed by custom position starting at 1. Handlers that change which
 * rows are visible then call SetPosizioneSelFiltri and SetOkRicaricaButton, so the overlays and
 * button states follow the new layout. Calls that switch or reload the document are wrapped in
 * SospendeEventiApplicazione/RipristinaEventiApplicazione.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using static MsgFormSelect.MsgSelect;

namespace RaldeRo
{
    using SolidEdgeAssembly;
    using SolidEdgeFramework;
    using SolidEdgeGeometry;
    using SolidEdgePart;
    using static RaldeRo.Program;

    public partial class FrmProprieta : Form
    {
        /// <summary>
        /// Opens the editor that fits the clicked cell. Both overlay editors are hidden first, so
        /// at most one is ever shown. Standard rows, and any column other than 0, always get the
        /// text editor. A column-0 click on a custom row picks the editor from its type code: 64
        /// opens the date picker and 11 opens the yes/no panel, both laid over column 1. 31, 3 and
        /// 5 use the text editor. Any other code opens nothing.
        /// </summary>
        void DgvProprieta_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header row (-1) and a missing current cell are ignored. The non-short-circuit |
            // is harmless here, because neither side dereferences CurrentCell.
            if (e.RowIndex == -1 | DgvProprieta.CurrentCell == null)
                return;
            DatData.Visible = false;
            PanSiNo.Visible = false;
            GestioneCustom();
            if (DgvProprieta.CurrentCell.RowIndex < N_PROP_STANDARD | DgvProprieta.CurrentCell.ColumnIndex != 0)//non x il valore
            {
                GestioneEdit(true);
                return;
            }
            // A read-only value cell gets no typed editor, even though the row was clicked.
            if (DgvProprieta.Rows[DgvProprieta.CurrentCell.RowIndex].Cells[1].ReadOnly)
                return;
            string valore = Convert.ToString(DgvProprieta.Rows[DgvProprieta.CurrentCell.RowIndex].Cells[1].Value);
            // The overlay is placed at column 1's display rectangle and shifted by the grid's own
            // offset within the form, since the editors are siblings of the grid rather than
            // children of it.
            Point pt = DgvProprieta.GetCellDisplayRectangle(1, DgvProprieta.CurrentCell.RowIndex, false).Location;
            // Custom row N_PROP_STANDARD + k maps to CustomType[k + 1]. For example, the second
            // custom row (N_PROP_STANDARD + 1) reads CustomType[2].
            switch (PR.CustomType[DgvProprieta.CurrentCell.RowIndex - N_PROP_STANDARD + 1])
            {
                case 31:
                    GestioneEdit(true);
                    break;
                case 64:
                    GestioneEdit(false);
                    // The row index is kept in Tag so the editor knows which row to write back to
                    // later.
                    DatData.Tag = DgvProprieta.CurrentCell.RowIndex;
                    DatData.Left = 1 + pt.X + DgvProprieta.Left;
                    DatData.Top = pt.Y + DgvProprieta.Top;
                    // A value that does not parse as a date falls back to today's date instead of
                    // failing.
                    if (DateTime.TryParse(valore, out DateTime dataValore))
                        DatData.Value = dataValore;
                    else
                        DatData.Value = DateTime.Today;
                    DatData.Visible = true;
                    break;
                case 11:
                    GestioneEdit(false);
                    PanSiNo.Tag = DgvProprieta.CurrentCell.RowIndex;
                    PanSiNo.Left = 1 + pt.X + DgvProprieta.Left;
                    PanSiNo.Top = pt.Y + DgvProprieta.Top;
                    // Only a value equal to LI.si_, after trimming and lowercasing, selects Yes.
                    // Empty or any other text selects No.
                    if (valore.Trim().ToLower() == LI.si_)
                        RadSi.Checked = true;
                    else
                        RadNo.Checked = true;
                    PanSiNo.Visible = true;
                    break;
                case 3:
                case 5:
                    GestioneEdit(true);
                    break;
            }
        }
        void DgvProprieta_MouseDown(object sender, MouseEventArgs e)
        {
            return;
        }
        void DgvProprieta_MouseUp(object sender, MouseEventArgs e)
        {
            // celWCance is set elsewhere. When it is set, the overlays are repositioned and the
            // form is repainted once, and the flag is then cleared so this runs once per event.
            if (celWCance)
            {
                celWCance = false;
                SetPosizioneSelFiltri();
                this.Refresh();
            }
            return;
        }
        void DgvProprieta_Scroll(object sender, ScrollEventArgs e)
        {
            // The filter combos sit on top of grid cells, so they have to be moved whenever the
            // grid scrolls.
            SetPosizioneSelFiltri();
        }
         /// <summary>
         /// Writes the chosen item into column 1 of the row that posSelFiltri_Gr tracks. If the
         /// text editor is open on that same row, its text is updated too, so the editor and the
         /// cell stay in step.
         /// </summary>
         void ComFilti_Gr_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ele = (ComboBox)sender;
            if (ele.SelectedItem == null)
                return;
            DgvProprieta.Rows[posSelFiltri_Gr.Index].Cells[1].Value = ele.SelectedItem.ToString();
            if (RicTexEdit.Visible && Convert.ToInt16(RicTexEdit.Tag) == posSelFiltri_Gr.Index)
                RicTexEdit.Text = ele.SelectedItem.ToString();
        }
         /// <summary>
         /// Works the same as the _Gr handler, but for the row that posSelFiltri_Fi tracks.
         /// </summary>
         void ComFilti_Fi_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox ele = (ComboBox)sender;
            if (ele.SelectedItem == null)
                return;
            DgvProprieta.Rows[posSelFiltri_Fi.Index].Cells[1].Value = ele.SelectedItem.ToString();
            if (RicTexEdit.Visible && Convert.ToInt16(RicTexEdit.Tag) == posSelFiltri_Fi.Index)
                RicTexEdit.Text = ele.SelectedItem.ToString();
        }
         /// <summary>
         /// Enter moves the editor down to the next visible row. Unlike the arrow keys, the search
         /// stops at the first read-only value cell, so Enter never jumps past a read-only row.
         /// When the editor reaches the last row, the keypress goes through unhandled.
         /// </summary>
         void RicTexEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            int row = DgvProprieta.CurrentRow.Index + 1;
            if (e.KeyChar == (char)Keys.Enter && DgvProprieta.RowCount > row)
            {
                // On the comments row, Enter is not handled here, so it reaches the editor and can
                // start a new line.
                if (DgvProprieta.Rows[row - 1].Cells[0].Value.ToString() == tx_Commenti)
                    return;
                for (int ii = row; ii < DgvProprieta.RowCount; ii++)
                {
                    if (DgvProprieta.Rows[ii].Cells[1].ReadOnly)
                        break;
                    if (DgvProprieta.Rows[ii].Cells[1].Visible)
                    {
                        DgvProprieta.CurrentCell = DgvProprieta[0, ii];
                        GestioneEdit(true);
                        break;
                    }
                }
                // The keypress is marked handled even when no target row is found, so Enter never
                // reaches the editor from a non-comments row.
                e.Handled = true;
            }
        }        
         /// <summary>
         /// Escape closes the editor without writing back: it clears the text, sets Tag to -1 and
         /// hands focus back to the grid. Key value 38 moves the search one row up and 40 one row
         /// down. Both skip read-only or hidden rows. If the search starts out of range (row -1
         /// above the first row, or RowCount below the last), the loop simply does not run.
         /// </summary>
         void RicTexEdit_KeyDown(object sender, KeyEventArgs e)
        {
            int row = DgvProprieta.CurrentRow.Index;
            int neg = 0;
            if (e.KeyCode == Keys.Escape)
            {
                RicTexEdit.Text = ""; 
                RicTexEdit.Tag = -1;
                RicTexEdit.Visible = false;
                DgvProprieta.Rows[row].Cells[1].Selected = true;
                DgvProprieta.Focus();
            }
            else
            { 
                switch (e.KeyValue)
                {
                    case 38:
                        // On a multi-line comments row the arrow keys stay inside the editor
                        // unless Ctrl is held. The same rule applies going down.
                        if (DgvProprieta.Rows[row].Cells[0].Value.ToString() == tx_Commenti && !e.Control && RicTexEdit.Lines.Count() > 1)
                            return;
                        row = row - 1;
                        neg = -1;
                        break;
                    case 40:
                        if (DgvProprieta.Rows[row].Cells[0].Value.ToString() == tx_Commenti && !e.Control && RicTexEdit.Lines.Count() > 1)
                            return;
                        row = row + 1;
                        neg = 1;
                        break;
                }
                if (neg == 1)
                {
                    for (int ii = row; ii < DgvProprieta.RowCount; ii++)
                    {
                        if (!DgvProprieta.Rows[ii].Cells[1].ReadOnly && DgvProprieta.Rows[ii].Cells[1].Visible)
                        {
                            DgvProprieta.CurrentCell = DgvProprieta[0, ii];
                            GestioneEdit(true);
                            break;
                        }
                    }
                }
                else if (neg == -1)
                {
                    for (int jj = row; jj >= 0; jj--)
                    {
                        if (!DgvProprieta.Rows[jj].Cells[1].ReadOnly && DgvProprieta.Rows[jj].Cells[1].Visible)
                        {
                            DgvProprieta.CurrentCell = DgvProprieta[0, jj];
                            GestioneEdit(true);
                            break;
                        }
                    }
                }
                // Only arrow keys that actually started a search are consumed. Every other key
                // reaches the editor as usual.
                if(neg!=0)
                    e.Handled = true;
            }
        }
         /// <summary>
         /// Picks the status index by looking up the combo text with FindString. It falls back to 0
         /// when nothing is selected. Indices of 3 and above turn the label red. For example, index
         /// 4 shows image 4 with red text.
         /// </summary>
         void ComStato_SelectedIndexChanged(object sender, EventArgs e)
        {
            int j = ((ComboBox)sender).SelectedItem == null ? 0 : ComStato.FindString((ComStato.Text));
            PicStato.Image = ImlStato.Images[j];
            LabStato.ForeColor = j < 3 ? SystemColors.ControlText : Color.Red;
        }
        void ButFileCollegato_Click(object sender, EventArgs e)
        {
            // The finally block restores the application events even if the switch throws.
            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                CambiaFileProprieta(0);
            }
            finally
            {
                Program.FrPrincipale.RipristinaEventiApplicazione();
            }
            if (CS.C3D.Active)
                Program.FrPrincipale.Verifica3D("");
        }
        /// <summary>
        /// Custom rows are shown or hidden as a group. Before the rows are hidden, an open text
        /// editor on a custom row is discarded, and a current cell in column 0 of a custom row is
        /// cleared. Both overlay editors are also hidden.
        /// </summary>
        void CheCustom_CheckedChanged(object sender, EventArgs e)
        {
            PR.Proprieta_Custom = CheCustom.Checked;
            ButNuovo.Visible = PR.Proprieta_Custom;

            if (DgvProprieta.CurrentCell != null && RicTexEdit.Visible && DgvProprieta.CurrentCell.RowIndex >= N_PROP_STANDARD)
        {
                RicTexEdit.Text = "";
                RicTexEdit.Visible = false;
            }
            for (int ii = N_PROP_STANDARD; ii < DgvProprieta.Rows.Count; ii++)
            {
                if (DgvProprieta.CurrentCell != null && DgvProprieta.CurrentCell.ColumnIndex == 0 & DgvProprieta.CurrentCell.RowIndex == ii)
                    DgvProprieta.CurrentCell = null;
                DgvProprieta.Rows[ii].Visible = CheCustom.Checked;
            }
            SetPosizioneSelFiltri();
            DatData.Visible = false;
            PanSiNo.Visible = false;
            SetOkRicaricaButton();
        }
        void ButNuovo_Click(object sender, EventArgs e)
        {
            NuovaPropCustom();
            SetOkRicaricaButton();
        }
        void CheAperto_CheckedChanged(object sender, EventArgs e)
        {
            // The Close caption is used once a save has happened or the dialog is set to stay
            // open. Otherwise the button keeps the cancel caption.
            Program.FrPrincipale.ProprietaAperto = CheAperto.Checked;
            if (save | CheAperto.Checked)
                ButAnnulla.Text = LI.Chiudi;
            else
                ButAnnulla.Text = LI.Annulla;
            ButtonAggiornaProprieta();
        }
        void CheAuto_CheckedChanged(object sender, EventArgs e)
        {
            // The button text works as a marker: LI.A when auto mode is on, "_" when it is off.
            Program.FrPrincipale.ProprietaAuto = CheAuto.Checked;
            CheAuto.Text = Program.FrPrincipale.ProprietaAuto ? LI.A : "_";
            if (Program.FrPrincipale.ProprietaAuto) //aggiorna
            {
                try
                {
                    // This return is inside the try, so with no application the method also skips
                    // ProprietaAttVerifica.
                    if (Program.FrPrincipale.Se_Application == null)
                        return;
                    // The reload happens only when the path shown differs, ignoring case, from the
                    // filtered name of the current document. Any exception during the check is
                    // swallowed.
                    if (proprietaDocument != null && TexPercorso.Text.ToLower() != PR.FILTRANOMEFILE(proprietaDocument.FullName.ToLower()))
                        RicaricaProprieta(true);
                }
                catch { }
            }
            ProprietaAttVerifica(true);
        }
         void ButUndo_Click(object sender, EventArgs e)
        {
            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                // CambiaFileProprieta takes a mode: 0 for the linked file, 1 for undo and 2 for
                // redo.
                CambiaFileProprieta(1);
                ProprietaAttVerifica(true);
            }
            finally
            {
                Program.FrPrincipale.RipristinaEventiApplicazione();
            }
        }
        /// <summary>
        /// A right-click shows an undo preview at the mouse position. Direction -1 is undo and 1 is
        /// redo. Leaving the button or releasing the mouse hides it with direction 0.
        /// </summary>
        void ButUndo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                Program.FrPrincipale.AnteprimaUndo(-1, e.X, e.Y);
        }
        void ButUndo_MouseLeave(object sender, EventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }
        void ButUndo_MouseUp(object sender, MouseEventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }
        void ButRedo_Click(object sender, EventArgs e)
        {
            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                CambiaFileProprieta(2);
                ProprietaAttVerifica(true);
            }
            finally
            {
                Program.FrPrincipale.RipristinaEventiApplicazione();
            }
        }
         void ButRedo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                Program.FrPrincipale.AnteprimaUndo(1, e.X, e.Y);
        }
         void ButRedo_MouseLeave(object sender, EventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }
         void ButRedo_MouseUp(object sender, MouseEventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }
         void ButRicarica_Click(object sender, EventArgs e)
        {
            // With no Tag the dialog reloads from the document. Any Tag reloads from the
            // PathFinder property sets.
            if (Tag == null)
                RicaricaProprieta(true);
            else
                ProprietaPathFinder(ref PR.PropertySets, true);
        }
         /// <summary>
         /// Saves according to Tag. An empty Tag uses the document properties, "PathFinder" uses
         /// the PathFinder selection, and any other value is a file name. When the file is open in
         /// the application it is saved as a document, otherwise through the file. If mod is
         /// nonzero, or there are later changes (dopo) and Msg returns 1, every branch jumps to
         /// nonFaccioNulla without saving, so fatto stays false.
         /// </summary>
         void ButOk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            int mod = 0;
            bool dopo = false,
                 aggPro = false;
            // mod_assieme starts at 1. Only SalvaModifichePathFinder can set it to 0, and a 0 both
            // skips the post-save refresh and keeps the dialog open.
            int mod_assieme = 1;
            string tN_new = LI.Msg_Titolo_067;
            string ms1_new = NewLine(LI.Msg_Text_066_1);
            string ms2_new = NewLine(LI.Msg_Text_066_2);
            bool fatto = false;
            var tagStr = Convert.ToString(Tag);
            // Convert.ToString returns an empty string for a null Tag, so blank and null tags both
            // take the null case.
            if (tagStr.Trim() == "" || Tag == null)
                tagStr = null;
            newPathFindeSelect = false;
            switch (tagStr)
            {
                case null:
                    if (ModificheAttive(ref mod, ref dopo))
                    {
                        if (mod != 0 || (dopo && Msg(tN_new, ms1_new + PR.ProprietaStatoTx(ComStato.SelectedIndex) + ms2_new, 3, 1, LI.Continua, LI.Annulla, "", "") == 1))
                            goto nonFaccioNulla;
                        fatto = (SalvaModifiche(!CheAperto.Checked, !fileApertoLista) == 1);
                    }
                    aggPro = true;
                    DatData.Focus();
                    break;
                case "PathFinder":
                    if (ModifichePathFinder(ref mod, ref dopo, true))
                    {
                        if (mod != 0 || (dopo && Msg(tN_new, ms1_new + PR.ProprietaStatoTx(ComStato.SelectedIndex) + ms2_new, 3, 1, LI.Continua, LI.Annulla, "", "") == 1))
                            goto nonFaccioNulla;
                        mod_assieme = SalvaModifichePathFinder(true);
                        fatto = (mod_assieme == 1);
                    }
                    if (mod_assieme != 0)
                    {
                        try
                        {
                            // After a PathFinder save in an assembly, a PathFinder selection that
                            // differs from the edited document is flagged, so its properties are
                            // loaded at the end. Errors are ignored.
                            if (((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                                if (Program.FrPrincipale.DocumentoPathFinder() != null)
                                    newPathFindeSelect = proprietaDocument.FullName != Program.FrPrincipale.DocumentoPathFinder().FullName;
                        }
                        catch { }
                    }
                    aggPro = true;
                    DatData.Focus();
                    break;
                default:
                    SolidEdgeFramework.SolidEdgeDocument nuovProp = null;
                    string selProp = Convert.ToString(Tag);
                    int num = Program.FrPrincipale.Se_Application == null ? 0 : Program.FrPrincipale.Se_Application.Documents.Count;
                    int iii = 1;
                    // Looks for an open document whose filtered full name equals the tag. If no
                    // match is found, the loop ends with iii = num + 1. For example, with 3 open
                    // documents and no match, iii is 4 and the file-based branch runs.
                    for (iii = 1; iii <= num; iii++)
                    {
                        nuovProp = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(iii);
                        if (selProp == PR.FILTRANOMEFILE(nuovProp.FullName))
                        {
                            proprietaDocument = nuovProp;
                            break;
                        }
                    }
                    if (iii <= num)
                    {
                        if (ModificheAttive(ref mod, ref dopo))
                        {
                            if (mod != 0 || (dopo && Msg(tN_new, ms1_new + PR.ProprietaStatoTx(ComStato.SelectedIndex) + ms2_new, 3, 1, LI.Continua, LI.Annulla, "", "") == 1))
                                goto nonFaccioNulla;
                            fatto = (SalvaModifiche(true, false) == 1);
                            aggPro = true;
                        }
                    }
                    else
                    {
                        if (ModificheAttiveFile(ref mod, ref dopo))
                        {
                            if (mod != 0 || (dopo && Msg(tN_new, ms1_new + PR.ProprietaStatoTx(ComStato.SelectedIndex) + ms2_new, 3, 1, LI.Continua, LI.Annulla, "", "") == 1))
                                goto nonFaccioNulla;
                            fatto = SalvaModificheFile();
                            aggPro = false;
                        }
                    }
                    // A goto to nonFaccioNulla skips this row update and the focus change.
                    AggiornaProprietaFileRiga();
                    DatData.Focus();
                    break;
            }
        nonFaccioNulla:
            if (fatto)
            {
                if (aggPro)
                    AggiornaCaptionForm(proprietaDocument);
                if (mod_assieme != 0)
                {
                    //aggiorno il pathfinder al cablaggio assieme
                    try
                    {
                        // Once a save has succeeded, the active document is refreshed according to
                        // its type. Assemblies update the PathFinder, while parts and sheet metal
                        // recompute. Other types are left alone, and any error is swallowed.
                        switch (((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type)
                        {
                            case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                                ((SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_Application.ActiveDocument).UpdatePathfinder(SolidEdgeAssembly.AssemblyPathfinderUpdateConstants.seUpdate);
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                                ((SolidEdgePart.PartDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Recompute();
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                ((SolidEdgePart.SheetMetalDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Recompute();
                                break;
                        }
                    }
                    catch { }
                }
            }
            // The dialog closes only when it is not set to stay open, no new PathFinder selection
            // is pending, and mod_assieme is not 0.
            bool chiude = !CheAperto.Checked & !newPathFindeSelect & mod_assieme != 0;
            if (newPathFindeSelect)
                ProprietaPathFinder(ref PR.PropertySets, !chiude);
            this.Cursor = Cursors.Default;
            if (chiude)
                this.Close();
            newPathFindeSelect = false;
        }

        void ButAnnulla_Click(object sender, EventArgs e)
        {
            this.Close();
        }
         void FiltriViewMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TolMenIbPropiRighe.Text = Convert.ToString(PR.Proprieta_RigheCommenti);
        }
         void FiltriViewMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // The menu stays open after an item click, and while the properties submenu can take
            // focus, so several rows can be toggled one after another.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
                e.Cancel = true;
            if (TolMenVediProprieta.DropDown.Focus())
                e.Cancel = true;
        }
         /// <summary>
         /// Returns true when the triggering mouse button was not the left one, which tells the
         /// caller to do nothing. On a left click it closes the menu and returns false.
         /// </summary>
         bool FiltriViewMenuAnnulla()
        {
            if (tastoMouse != MouseButtons.Left)
                return true;
            FiltriViewMenu.Close();
            return false;
        }
         /// <summary>
         /// Counts the visible standard rows so that "show all" is enabled only when at least one
         /// is hidden and the grid has rows. It then shows the menu and submenu again so they stay
         /// open after a toggle.
         /// </summary>
         void FiltriViewMenuStripReShow()
        {
            int vis = 0;
            if (DgvProprieta.Rows.Count != 0)
            {
                for (int ii = 0; ii < N_PROP_STANDARD & ii < DgvProprieta.Rows.Count; ii++)
                    if (DgvProprieta.Rows[ii].Visible)
                        vis++;
            }
            TolMenVediTutteProprieta.Enabled = vis < N_PROP_STANDARD & DgvProprieta.Rows.Count > 0;
            FiltriViewMenu.Show();
            TolMenVediProprieta.DropDown.Show();
        }
         void TolMenVediTutteProprieta_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            for (int iii = 0; iii < N_PROP_STANDARD; iii++)
                DgvProprieta.Rows[iii].Visible = true;
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         /// <summary>
         /// Rows 0 to 10 are read by fixed index, so this assumes the grid has at least eleven rows
         /// when the submenu opens.
         /// </summary>
         void TolMenVediProprieta_DropDownOpened(object sender, EventArgs e)
        {
            TolMenVediPropTitolo.Checked = DgvProprieta.Rows[0].Visible;
            TolMenVediPropOggetto.Checked = DgvProprieta.Rows[1].Visible;
            TolMenVediPropAutore.Checked = DgvProprieta.Rows[2].Visible;
            TolMenVediPropChiave.Checked = DgvProprieta.Rows[3].Visible;
            TolMenVediPropCommenti.Checked = DgvProprieta.Rows[4].Visible;
            TolMenVediPropCategoria.Checked = DgvProprieta.Rows[5].Visible;
            TolMenVediPropManeger.Checked = DgvProprieta.Rows[6].Visible;
            TolMenVediPropAzienda.Checked = DgvProprieta.Rows[7].Visible;
            TolMenVediPropNumDocumento.Checked = DgvProprieta.Rows[8].Visible;
            TolMenVediPropNumRevisione.Checked = DgvProprieta.Rows[9].Visible;
            TolMenVediPropNomProgetto.Checked = DgvProprieta.Rows[10].Visible;
        }
         void TolMenVediPropTitolo_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[0].Visible = TolMenVediPropTitolo.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropOggetto_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[1].Visible = TolMenVediPropOggetto.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropAutore_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[2].Visible = TolMenVediPropAutore.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropChiave_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[3].Visible = TolMenVediPropChiave.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropCommenti_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[4].Visible = TolMenVediPropCommenti.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropCategoria_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[5].Visible = TolMenVediPropCategoria.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropManeger_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[6].Visible = TolMenVediPropManeger.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropAzienda_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[7].Visible = TolMenVediPropAzienda.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropNumDocumento_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[8].Visible = TolMenVediPropNumDocumento.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropNumRevisione_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[9].Visible = TolMenVediPropNumRevisione.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenVediPropNomProgetto_Click(object sender, EventArgs e)
        {
            DgvProprieta.Rows[10].Visible = TolMenVediPropNomProgetto.Checked;
            FiltriViewMenuStripReShow();
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
         void TolMenNascondiProprieta_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            // hideRiga is -1 when there is no row to act on, and in that case nothing is hidden.
            if (hideRiga == -1)
                return;
            DgvProprieta.Rows[hideRiga].Visible = false;
            SetPosizioneSelFiltri();
            DgvProprieta.Focus();
            EvitaSelezione();
            SetOkRicaricaButton();
        }
         void TolMenRigheProprieta_Click(object sender, EventArgs e)
        {
            TolMenIbPropiRighe.Focus();
        }
         void TolMenIbPropiRighe_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and character 8 (backspace) reach the box. All other keys are swallowed.
            if (e.KeyChar != 8 && !Char.IsNumber(e.KeyChar.ToString(), 0))
                e.Handled = true;
        }
         void TolMenIbPropiRighe_KeyDown(object sender, KeyEventArgs e)
        {
            // The value is read only when the key is Enter.
            if (e.KeyCode == Keys.Enter)
            {
                // The leading "0" makes an empty box parse as 0. The count is then clamped to
                // 1–30: "" becomes 1 and "45" becomes 30.
                int numRighe = Convert.ToInt32("0" + TolMenIbPropiRighe.Text);
                numRighe = numRighe < 1 ? 1 : numRighe;
                numRighe = numRighe > 30 ? 30 : numRighe;
                PR.Proprieta_RigheCommenti = numRighe;
                FiltriViewMenu.Close();
                hPropCommenti = setHPropCommenti();
                DgvProprieta.Rows[hideRiga].Height = hPropCommenti;
                DgvProprieta.Rows[hideRiga].Cells[0].Value = tx_Commenti;
                // An editor open on the resized row is made one pixel shorter than the row so it
                // fits inside it.
                if (Convert.ToInt32(RicTexEdit.Tag) == hideRiga)
                    RicTexEdit.Height = DgvProprieta.Rows[hideRiga].Height - 1;
                SetPosizioneSelFiltri();
                DgvProprieta.Focus();
            }
        }
         void TolMenNuovaProprieta_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            NuovaPropCustom();
            SetOkRicaricaButton();
        }
         /// <summary>
         /// Deletes the custom property under the mouse from the document, then rebuilds
         /// PR.CustomType without that entry and removes the grid row. For example, cellaMouse =
         /// N_PROP_STANDARD + 2 deletes Custom item 3 and drops tipi[3]. If the delete throws, the
         /// array and the grid are left as they were.
         /// </summary>
         void TolMenEliminaProprieta_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            // A copy is taken first, because the resize below drops the last slot and the
            // remaining entries must be shifted down from the copy.
            int[] tipi = new int[PR.CustomType.Length];
            PR.CustomType.CopyTo(tipi, 0);
            try
            {
                PR.PropertySets = (SolidEdgeFramework.PropertySets)proprietaDocument.Properties;
                PR.PropertySets.Item("Custom").Item(1 + cellaMouse - N_PROP_STANDARD).Delete();
                // The property sets are fetched again after the delete, so later calls see the
                // updated collection.
                PR.PropertySets = (SolidEdgeFramework.PropertySets)proprietaDocument.Properties;
                Array.Resize(ref PR.CustomType, PR.CustomType.Length - 1);
                int kk = 0;
                for (int jj = 0; jj < tipi.Count(); jj++)
                {
                    if (jj != 1 + cellaMouse - N_PROP_STANDARD)
                        PR.CustomType[kk++] = tipi[jj];
                }
                ButAnnulla.Text = LI.Chiudi;
                // The filter indices are adjusted while the row is still present, and only then is
                // the row removed.
                ReSetIndexSelFiltri(cellaMouse);
                DgvProprieta.Rows.RemoveAt(cellaMouse);
            }
            catch { }
            SetPosizioneSelFiltri();
            SetOkRicaricaButton();
        }
          void TolMenCopiaTutte_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            CopiaProprieta();
        }
          void TolMenCopia_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            CopiaSelProprieta();
        }
          void TolMenTaglia_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            TagliaSelProprieta(true);
        }
          void TolMenIncollaSel_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            IncollaSelProprieta();
        }
          void TolMenIncolla_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            IncollaProprieta();
        }
          /// <summary>
          /// The three case-change items share ModificaTestoSelProprieta and differ only in the
          /// mode they pass: 0, 1 or 2.
          /// </summary>
          void TolMenSelUpper_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            ModificaTestoSelProprieta(0);
        }
          void TolMenSelLower_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            ModificaTestoSelProprieta(1);
        }
          void TolMenSelStartUpper_Click(object sender, EventArgs e)
        {
            if (FiltriViewMenuAnnulla())
                return;
            ModificaTestoSelProprieta(2);
        }
    }
}
