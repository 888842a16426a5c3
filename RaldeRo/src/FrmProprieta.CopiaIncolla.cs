/*
 * Shows the active Solid Edge document's properties in a grid, with each property's name in column
 * 0 and its value in column 1, and keeps the surrounding buttons in step with it.
 * ProprietaAttVerifica compares the active document with the cached proprietaDocument and the
 * shown path, then either reloads through RicaricaProprieta or marks the grid as stale on the
 * reload button. The clipboard helpers join value cells with "\n" and split pasted text on '\n';
 * the comments row takes several lines at once. The pop-up editors RicTexEdit, DatData and PanSiNo
 * keep the row they edit in their Tag, where -1 means closed. GestioneEdit and GestioneCustom
 * write those editors back into the grid, SetPosizioneSelFiltri moves them as the grid scrolls,
 * and ReSetIndexSelFiltri shifts their rows.
 */
using Microsoft.Win32;
using MsgFormSelect;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Net.Mime;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        #region ProprietaAtt

        /// <summary>
        /// Turns the current state into an action code for the private overload. Action 0 hides and
        /// disables the reload button, and action 1 uses the given flag. Action 2 compares
        /// documents to decide whether a reload is needed.
        /// </summary>
        public void ProprietaAttVerifica(bool doc = true)
        {
            // Both operands of '|' are always evaluated. A false doc clears the grid even while an
            // application is present.
            if ((Program.FrPrincipale.Se_Application == null) | !doc)
            {
                ProprietaAttVerifica(false, 0);
                proprietaDocument = null;
                TexPercorso.Text = "";
                DgvProprieta.Rows.Clear();
                CheHardware.Visible = false;
                ComStato.Visible = false;
                PicStato.Visible = false;
            }
            else
            {
                // With no Tag, the reload button is shown right away when NessunEvento() is true
                // or AggiornaProprieta is off; otherwise the active document is checked under
                // action 2. With a Tag set, only NessunEvento() decides.
                if (Tag == null)
                {
                    if (Program.PR.NessunEvento() | !Program.CS.AggiornaProprieta)
                    {
                        ProprietaAttVerifica(true, 1);
                    }
                    else
                    {
                        ProprietaAttVerifica(false, 2);
                    }
                }
                else
                {
                    ProprietaAttVerifica(Program.PR.NessunEvento(), 1);
                }
            }
        }
        /// <summary>
        /// Action 2 ignores the incoming attivo and recomputes it. The closing lines apply img and
        /// attivo to the buttons, so each path only has to set those two values.
        /// </summary>
        private void ProprietaAttVerifica(bool attivo, int azione)
        {
            //azione 0 = file non in produzione
            //azione 1 = file da gestire
            //azione 2 = chiusura finestra o passaggio ad altra gestione       
            bool cambiatoIndirizzoDoc = false;
            // The manual image is the default, so actions 0 and 1 leave the link button enabled.
            int img = IMIND_AGG_MAN;
            switch (azione)
            {
                case 0:
                case 1:
                    img = IMIND_AGG_MAN;
                    break;
                case 2:
                    attivo = false;
                    try
                    {
                        if (proprietaDocument == null)
                        {
                            // The first call caches the active document and treats it as a change,
                            // so the grid gets filled or flagged.
                            proprietaDocument = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                            cambiatoIndirizzoDoc = true;
                            attivo = true;
                        }
                        else if (((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName != proprietaDocument.FullName)
                        {
                            attivo = true;
                            cambiatoIndirizzoDoc = true;
                        }
                        else if (TexPercorso.Text != proprietaDocument.FullName)
                        {
                            attivo = true;
                            if (Program.FrPrincipale.ProprietaAuto)
                            {
                                TexPercorso.Text = proprietaDocument.FullName;
                            }
                            else
                            {
                                cambiatoIndirizzoDoc = true;
                            }
                        }
                        // Only manual mode shows the red image. In auto mode the properties are
                        // reloaded here and attivo is cleared, which hides the reload button
                        // because nothing is left to reload.
                        if (cambiatoIndirizzoDoc)
                        {
                            if (Program.FrPrincipale.ProprietaAuto)
                            {
                                img = IMIND_AGG_MAN;
                            }
                            else
                            {
                                img = IMIND_AGG_RED;
                            }
                            if ((Program.FrPrincipale.ProprietaAuto) & attivo)
                            {
                                attivo = false;
                                try
                                {
                                    if ((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument != null)
                                    {
                                        RicaricaProprieta(false);
                                    }
                                }
                                catch
                                {
                                    // If the reload fails, the link button, the custom check box
                                    // and the reload button are switched off together.
                                    ButFileCollegato.Enabled = false;
                                    ButFileCollegato.BackgroundImage = null;
                                    CheCustom.Enabled = false;
                                    ButRicarica.Visible = false;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // If the document cannot be read, auto mode still reloads. Manual mode
                        // shows red and offers reload only when the grid still holds rows.
                        if (Program.FrPrincipale.ProprietaAuto)
                        {
                            RicaricaProprieta(false);
                            attivo = false;
                        }
                        else
                        {
                            img = IMIND_AGG_RED;
                            attivo = (DgvProprieta.Rows.Count != 0);
                        }
                    }
                    break;
            }
            // The link button is disabled only while the grid is marked stale.
            ButFileCollegato.Enabled = img != IMIND_AGG_RED;
            ButRicarica.Enabled = attivo;
            ButRicarica.Visible = attivo;
            ButRicarica.Image = ImlListView.Images[img];
            // ButOk's text turns colorPropNoAttivo only when the grid is stale and a reload is
            // offered; in every other case it uses the system colour.
            ButOk.ForeColor = (((img == IMIND_AGG_RED) & attivo) ? colorPropNoAttivo : SystemColors.ControlText);
        }
        /// <summary>
        /// CheAuto is enabled only when AggiornaProprieta is on and ProprietaAttDaAggiornare()
        /// returns nonzero. Its text is Program.LI.A only while auto mode is on; otherwise it is
        /// "_".
        /// </summary>
        public void ButtonAggiornaProprieta()
        {
            if (Program.CS.AggiornaProprieta)
            {
                if (ProprietaAttDaAggiornare() == 0)
                {
                    CheAuto.Enabled = false;
                    CheAuto.Text = "_";
                }
                else
                {
                    CheAuto.Enabled = true;
                    CheAuto.Text = (Program.FrPrincipale.ProprietaAuto ? Program.LI.A : "_");
                }
            }
            else
            {
                CheAuto.Enabled = false;
                CheAuto.Text = "_";
            }
        }

        #endregion

        #region FUNZIONI

        /// <summary>
        /// Builds one '1' or '0' per standard row, in grid order, from row visibility. For example,
        /// visible, hidden, visible gives "101". This relies on the N_PROP_STANDARD standard rows
        /// coming first. An empty grid returns the stored Program.PR.Proprieta_VediProp instead.
        /// </summary>
        public string SetProprietaVedi()
        {
            string s = "";
            if (DgvProprieta.RowCount != 0)
            {
                for (int i = 0; i < N_PROP_STANDARD; i++)
                {
                    s += (DgvProprieta.Rows[i].Visible ? "1" : "0");
                }
                return s;
            }
            else
            {
                return Program.PR.Proprieta_VediProp;
            }
        }
        /// <summary>
        /// Copies every visible value cell, top to bottom, joined by "\n" with no '\r'. A null
        /// value becomes an empty line, so "A", null, "B" gives "A\n\nB".
        /// </summary>
        private void CopiaProprieta()
        {
            StringBuilder stbCopia = new StringBuilder();
            bool primo = true;
            for (int i = 0; i < DgvProprieta.RowCount; i++)
            {
                if (DgvProprieta.Rows[i].Cells[1].Visible)
                {
                    stbCopia.Append((primo ? "" : "\n") + DgvProprieta.Rows[i].Cells[1].Value?.ToString());
                    primo = false;
                }
            }
            // The clipboard is replaced only when some text results. A single empty value leaves
            // the old clipboard content in place.
            if (stbCopia.Length > 0)
            {
                Clipboard.Clear();
                Clipboard.SetText(stbCopia.ToString());
            }
        }
        /// <summary>
        /// Copies the selected cells' values, one per line. SelectedCells can list cells from the
        /// last-selected row back to the first, so the order is checked to keep the output top to
        /// bottom.
        /// </summary>
        private void CopiaSelProprieta()
        {
            StringBuilder stbCopia = new StringBuilder();
            DataGridViewSelectedCellCollection dgvSel = DgvProprieta.SelectedCells;
            if (dgvSel.Count == 0)
            {
                return;
            }
            // For example, a collection with rows [5,4,3] is read from index 2 down to 0, which
            // yields rows 3, 4, 5. No separator follows the last value.
            if (dgvSel[0].RowIndex > dgvSel[dgvSel.Count - 1].RowIndex)
            {
                //seleziona dall'ultima alla prima
                for (int i = dgvSel.Count - 1; i >= 0; i--)
                {
                    stbCopia.Append(dgvSel[i].Value?.ToString() + (i > 0 ? "\n" : ""));
                }
            }
            else
            {
                for (int i = 0; i < dgvSel.Count; i++)
                {
                    stbCopia.Append(dgvSel[i].Value?.ToString() + (i < dgvSel.Count - 1 ? "\n" : ""));
                }
            }
            if (stbCopia.Length > 0)
            {
                Clipboard.Clear();
                Clipboard.SetText(stbCopia.ToString());
            }
        }
        /// <summary>
        /// Clears every editable selected cell to an empty string. When incolla is true, it first
        /// copies the values in top-to-bottom order as CopiaSelProprieta does. Read-only cells are
        /// copied but never cleared. Each value is read before its cell is emptied within the same
        /// iteration.
        /// </summary>
        private void TagliaSelProprieta(bool incolla)
        {
            StringBuilder stbCopia = new StringBuilder();
            DataGridViewSelectedCellCollection dgvSel = DgvProprieta.SelectedCells;
            if (dgvSel.Count == 0)
            {
                return;
            }
            if (dgvSel[0].RowIndex > dgvSel[dgvSel.Count - 1].RowIndex)
            {
                //seleziona dall'ultima alla prima
                for (int i = dgvSel.Count - 1; i >= 0; i--)
                {
                    if (incolla)
                    {
                        stbCopia.Append(dgvSel[i].Value?.ToString() + (i > 0 ? "\n" : ""));
                    }
                    if (!dgvSel[i].ReadOnly)
                    {
                        dgvSel[i].Value = "";
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvSel.Count; i++)
                {
                    if (incolla)
                    {
                        stbCopia.Append(dgvSel[i].Value?.ToString() + (i < dgvSel.Count - 1 ? "\n" : ""));
                    }
                    if (!dgvSel[i].ReadOnly)
                    {
                        dgvSel[i].Value = "";
                    }
                }
            }
            if (incolla & stbCopia.Length > 0)
            {
                Clipboard.Clear();
                Clipboard.SetText(stbCopia.ToString());
            }
        }
        /// <summary>
        /// Pastes clipboard lines into the selected cells from top to bottom, one line per cell.
        /// Text copied with "\r\n" keeps a trailing '\r' on every line but the last after the split
        /// on '\n', and that trailing '\r' marks a line that continues the comments row.
        /// </summary>
        private void IncollaSelProprieta()
        {
            DataGridViewSelectedCellCollection dgvSel = DgvProprieta.SelectedCells;
            if (dgvSel.Count == 0)
            {
                return;
            }
            // Split always returns at least one element. An empty clipboard gives [""], so the
            // first editable target is cleared.
            String[] clip = Clipboard.GetText().Split('\n');
            int indClip = 0;
            bool valCommenti, valCR;
            bool primo = true;
            bool cr;
            // This uses the same order test as the copy helpers, so the first clipboard line lands
            // on the topmost selected row.
            if (dgvSel[0].RowIndex > dgvSel[dgvSel.Count - 1].RowIndex)
            {
                //seleziona dall'ultima alla prima
                for (int i = dgvSel.Count - 1; i >= 0; i--)
                {
                    int j = dgvSel[i].RowIndex;
                    // The row counts as the comments row when its column-0 name equals
                    // tx_Commenti.
                    valCommenti = DgvProprieta.Rows[j].Cells[0].Value.ToString() == tx_Commenti;
                    if (indClip < clip.Count())
                    {
                        if (!dgvSel[i].ReadOnly)
                        {
                            // On the comments row, lines ending in '\r' keep the loop on the same
                            // cell. For example, "a\r","b\r","c" give "a", then "a\n\rb", then
                            // "a\n\rb\n\rc", and indClip ends at 3. On other rows only the '\r' is
                            // stripped.
                            do
                            {
                                int z = clip[indClip].IndexOf('\r');
                                valCR = (z != -1);
                                cr = false;
                                if (z != -1)
                                {
                                    clip[indClip] = clip[indClip].Remove(z, 1);
                                }
                                if (valCommenti)
                                {
                                    if (primo)
                                    {
                                        DgvProprieta.Rows[j].Cells[1].Value = clip[indClip];
                                    }
                                    else
                                    {
                                        DgvProprieta.Rows[j].Cells[1].Value = DgvProprieta.Rows[j].Cells[1].Value?.ToString() + "\n\r" + clip[indClip];
                                    }
                                    primo = false;
                                    cr = valCR;
                                }
                                else
                                {
                                    DgvProprieta.Rows[j].Cells[1].Value = clip[indClip];
                                }
                                if (cr)
                                {
                                    //2 carriage return, incolla su commenti
                                    indClip++;
                                }
                            }
                            while (cr);
                        }
                        // indClip advances even for read-only cells, so a read-only cell uses up
                        // one clipboard line.
                        indClip++;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvSel.Count; i++)
                {
                    // The selection is already top-down here. The body matches the reversed branch
                    // above.
                    int j = dgvSel[i].RowIndex;
                    valCommenti = DgvProprieta.Rows[j].Cells[0].Value.ToString() == tx_Commenti;
                    if (indClip < clip.Count())
                    {
                        if (!dgvSel[i].ReadOnly)
                        {
                            do
                            {
                                int z = clip[indClip].IndexOf('\r');
                                valCR = (z != -1);
                                cr = false;
                                if (z != -1)
                                {
                                    clip[indClip] = clip[indClip].Remove(z, 1);
                                }
                                if (valCommenti)
                                {
                                    if (primo)
                                    {
                                        DgvProprieta.Rows[j].Cells[1].Value = clip[indClip];
                                    }
                                    else
                                    {
                                        DgvProprieta.Rows[j].Cells[1].Value = DgvProprieta.Rows[j].Cells[1].Value?.ToString() + "\n\r" + clip[indClip];
                                    }
                                    primo = false;
                                    cr = valCR;
                                }
                                else
                                {
                                    DgvProprieta.Rows[j].Cells[1].Value = clip[indClip];
                                }
                                if (cr)
                                {
                                    //2 carriage return, incolla su commenti
                                    indClip++;
                                }
                            }
                            while (cr);
                        }
                        indClip++;
                    }
                }
            }
        }
        /// <summary>
        /// Pastes from row cellaMouse downward into visible value cells. Hidden rows are skipped
        /// without using a line, and read-only visible rows use one. For example, starting at row 2
        /// with row 3 hidden, "x\r\ny" puts "x" in row 2 and "y" in row 4.
        /// </summary>
        private void IncollaProprieta()
        {
            String[] clip = Clipboard.GetText().Split('\n');
            int indClip = 0;
            bool cr;
            // Because valCR starts true, the first line written to the comments row replaces its
            // value and later lines are appended after "\n\r".
            bool valCR = true;
            int i = cellaMouse;
            while (i < DgvProprieta.RowCount)
            {
                if (indClip < clip.Count() && DgvProprieta.Rows[i].Cells[1].Visible)
                {
                    if (!DgvProprieta.Rows[i].Cells[1].ReadOnly)
                    {
                        int z = clip[indClip].IndexOf('\r');
                        cr = (z != -1);
                        if (z != -1)
                        {
                            clip[indClip] = clip[indClip].Remove(z, 1);
                        }
                        if (DgvProprieta.Rows[i].Cells[0].Value.ToString() == tx_Commenti)
                        {
                            if (valCR)
                            {
                                DgvProprieta.Rows[i].Cells[1].Value = clip[indClip];
                            }
                            else
                            {
                                DgvProprieta.Rows[i].Cells[1].Value = DgvProprieta.Rows[i].Cells[1].Value?.ToString() + "\n\r" + clip[indClip];
                            }
                            valCR = false;
                            // A line ending in '\r' keeps i on the comments row, so the next line
                            // joins it.
                            if (!cr)
                            {
                                i++;
                            }
                        }
                        else
                        {
                            DgvProprieta.Rows[i].Cells[1].Value = clip[indClip];
                            i++;
                        }
                    }
                    else
                    {
                        i++;
                    }
                    indClip++;
                }
                else
                {
                    i++;
                }
                // Stops as soon as every clipboard line has been used, even if rows remain.
                if (indClip >= clip.Count())
                {
                    break;
                }
            }
        }
        /// <summary>
        /// Ends any edit in progress, so the cells' Value holds the typed text. It then changes the
        /// letter case of every non-empty, editable selected cell and reopens the editor if one was
        /// open. The cast assumes the values are strings.
        /// </summary>
        private void ModificaTestoSelProprieta(int azione)
        {
            //azione 0 = maiuscolo,1 = minuscolo,2 = maiuscola,3 = Tutte le parole
            DataGridViewSelectedCellCollection dgvSel = DgvProprieta.SelectedCells;
            if (dgvSel.Count == 0)
            {
                return;
            }
            bool edit = DgvProprieta.IsCurrentCellInEditMode;
            DgvProprieta.EndEdit();
            for (int i = dgvSel.Count - 1; i >= 0; i--)
            {
                string f = (string)dgvSel[i].Value;
                if (!string.IsNullOrEmpty(f) & !dgvSel[i].ReadOnly)
                {
                    switch (azione)
                    {
                        case 0:
                            dgvSel[i].Value = f.ToUpper();
                            break;
                        case 1:
                            dgvSel[i].Value = f.ToLower();
                            break;
                        case 2:
                            // Lowercases everything and then raises only the first character, so
                            // "hELLO wORLD" becomes "Hello world".
                            f = f.ToLower();
                            var fArray = f.ToCharArray();
                            if (fArray.Length != 0)
                            {
                                fArray[0] = Char.ToUpper(fArray[0]);
                            }
                            dgvSel[i].Value = new string(fArray);
                            break;
                        case 3:
                            // Text with any '\n' is split only on newlines; other text is split on
                            // spaces. Each piece gets its first letter raised, so "steel bar"
                            // becomes "Steel Bar", while "red cap\nblue" becomes "Red cap\nBlue".
                            char s;
                            if (f.Contains('\n'))
                            {
                                s = '\n';
                            }
                            else
                            {
                                s = ' ';
                            }
                            string[] w = f.ToLower().Split(s);
                            for (int k = 0; k < w.Count(); k++)
                            {
                                var wArray = w[k].ToCharArray();
                                if (wArray.Length != 0)
                                {
                                    wArray[0] = Char.ToUpper(wArray[0]);
                                }
                                w[k] = (new string(wArray));
                            }
                            dgvSel[i].Value = (String.Join(System.Convert.ToString(s), w));
                            break;
                    }
                }
            }
            if (edit)
            {
                DgvProprieta.BeginEdit(true);
            }
        }
        /// <summary>
        /// Shows FrmPropCustom modally, disposes it when it closes and then returns focus to the
        /// grid.
        /// </summary>
        private void NuovaPropCustom()
        {
            frPropCustom = new FrmPropCustom();
            frPropCustom.ShowDialog();
            frPropCustom.Dispose();
            DgvProprieta.Focus();
        }
        #endregion

        #region LABELX
        /// <summary>
        /// Writes back the one pop-up editor that is open; DatData is checked before PanSiNo.
        /// Convert.ToInt16 accepts a Tag holding either an int or the strings set by
        /// ReSetIndexSelFiltri.
        /// </summary>
        private void GestioneCustom()
        {
            if (Convert.ToInt16(DatData.Tag) != -1)
            {
                // The date's string form goes through Program.Left with length 10. The Tag is then
                // reset to -1 and the picker hidden.
                DgvProprieta.Rows[(int)Convert.ToInt16(DatData.Tag)].Cells[1].Value = Program.Left(Convert.ToString(DatData.Value), 10);
                DatData.Tag = -1;
                DatData.Visible = false;
            }
            else if (Convert.ToInt16(PanSiNo.Tag) != -1)
            {
                // A checked RadSi gives Program.LI.Si and a checked RadNo gives Program.LI.No.
                // With neither checked, the value is emptied.
                if (RadSi.Checked)
                {
                    DgvProprieta.Rows[(int)Convert.ToInt16(PanSiNo.Tag)].Cells[1].Value = Program.LI.Si;
                }
                else if (RadNo.Checked)
                {
                    DgvProprieta.Rows[(int)Convert.ToInt16(PanSiNo.Tag)].Cells[1].Value = Program.LI.No;
                }
                else
                {
                    DgvProprieta.Rows[(int)Convert.ToInt16(PanSiNo.Tag)].Cells[1].Value = "";
                }
                PanSiNo.Tag = -1;
                PanSiNo.Visible = false;
            }
        }
        /// <summary>
        /// Opens the floating RicTexEdit over a row's value cell, or closes it and keeps its text.
        /// Line breaks are first collapsed to "\n" and then expanded to Environment.NewLine, so
        /// "a\r\nb\nc" becomes "a\r\nb\r\nc" with no doubled pairs.
        /// </summary>
        private void GestioneEdit(bool attiva)
        {
            // '!=' binds before '&', and '&' binds before '&&'. So attiva & (CurrentCell != null)
            // is computed first, and '&&' then keeps ColumnIndex from being read on a null cell.
            if (attiva & DgvProprieta.CurrentCell != null && (DgvProprieta.CurrentCell.ColumnIndex == 0))
            {
                // Any editor already open is saved into its old row before it moves to the new
                // one.
                if (Convert.ToInt16(RicTexEdit.Tag) != -1)
                {
                    string s = RicTexEdit.Text;
                    s = s.Replace(Environment.NewLine, "\n");
                    s = s.Replace("\n", Environment.NewLine);
                    DgvProprieta.Rows[(int)Convert.ToInt16(RicTexEdit.Tag)].Cells[1].Value = s;
                }
                if (DgvProprieta.Rows[DgvProprieta.CurrentCell.RowIndex].Cells[0].Selected)//intercetta lo spostamento del puntatore e fa sparire textBox mentre si scrive
                {
                    Point pto;
                    Rectangle r = DgvProprieta.GetCellDisplayRectangle(1, DgvProprieta.CurrentCell.RowIndex, false);
                    pto = r.Location;

                    // Only the comments row gets a multiline editor.
                    RicTexEdit.Multiline = DgvProprieta.Rows[DgvProprieta.CurrentCell.RowIndex].Cells[0].Value.ToString() == tx_Commenti;
                    RicTexEdit.Tag = DgvProprieta.CurrentCell.RowIndex;
                    RicTexEdit.Font = DgvProprieta.DefaultCellStyle.Font;
                    // The cell rectangle is relative to the grid, so adding the grid's Left and
                    // Top assumes the editor shares the grid's parent. The size is one pixel
                    // smaller than the cell.
                    RicTexEdit.Left = pto.X + DgvProprieta.Left;
                    RicTexEdit.Top = pto.Y + DgvProprieta.Top;
                    RicTexEdit.Width = DgvProprieta.Columns[1].Width - 1;
                    RicTexEdit.Height = DgvProprieta.Rows[DgvProprieta.CurrentCell.RowIndex].Height - 1;
                    RicTexEdit.Text = Convert.ToString(DgvProprieta.Rows[DgvProprieta.CurrentCell.RowIndex].Cells[1].Value);
                    RicTexEdit.Visible = true;
                    RicTexEdit.Focus();
                }
            }
            else
            {
                if (Convert.ToInt16(RicTexEdit.Tag) != -1)
                {
                    string s = RicTexEdit.Text;
                    s = s.Replace(Environment.NewLine, "\n");
                    s = s.Replace("\n", Environment.NewLine);
                    DgvProprieta.Rows[(int)Convert.ToInt16(RicTexEdit.Tag)].Cells[1].Value = s;
                    RicTexEdit.Text = "";
                    RicTexEdit.Tag = -1;
                    RicTexEdit.Visible = false;
                }
            }
        }
        #endregion

        #region POPUP
        /// <summary>
        /// Places the two filter combos just left of the value cell of their rows, then moves any
        /// open pop-up editor to follow the current row. Every editor Tag read here uses -1 to mean
        /// closed.
        /// </summary>
        private void SetPosizioneSelFiltri()
        {
            Point pto;
            // '|' binds tighter than '||', so the row is read only when every earlier test is
            // false. That already guarantees the grid has rows and the Index is not -1.
            if (!file3D | (DgvProprieta.Rows.Count == 0) | (Program.CS.FiltriAzione_Gr.Length == 0) | (posSelFiltri_Gr.Index == -1) | !posSelFiltri_Gr.Vedi || (!DgvProprieta.Rows[posSelFiltri_Gr.Index].Visible))
            {
                ComFilti_Gr.Visible = false;
            }
            else
            {
                Rectangle r = DgvProprieta.GetCellDisplayRectangle(1, posSelFiltri_Gr.Index, false);
                pto = r.Location;
                // Subtracting the combo's width plus 1 places its right edge one pixel before the
                // value cell. For example, a cell at X 120, a grid Left of 10 and a width of 20
                // give Left 109.
                ComFilti_Gr.Left = pto.X + DgvProprieta.Left - ComFilti_Gr.Width - 1;
                ComFilti_Gr.Top = pto.Y + DgvProprieta.Top;
                // The combo is shown only when its whole height fits strictly inside the grid's
                // visible height.
                ComFilti_Gr.Visible = ((pto.Y > 0) & (pto.Y < DgvProprieta.Height - ComFilti_Gr.Height));
            }
            if (!file3D | (DgvProprieta.Rows.Count == 0) | (Program.CS.FiltriAzione_Fi.Length == 0) | (posSelFiltri_Fi.Index == -1) | !posSelFiltri_Fi.Vedi || (!DgvProprieta.Rows[posSelFiltri_Fi.Index].Visible))
            {
                ComFilti_Fi.Visible = false;
            }
            else
            {
                Rectangle r = DgvProprieta.GetCellDisplayRectangle(1, posSelFiltri_Fi.Index, false);
                pto = r.Location;
                ComFilti_Fi.Left = pto.X + DgvProprieta.Left - ComFilti_Fi.Width - 1;
                ComFilti_Fi.Top = pto.Y + DgvProprieta.Top;
                ComFilti_Fi.Visible = ((pto.Y > 0) & (pto.Y < DgvProprieta.Height - ComFilti_Fi.Height));
            }

            //Essendo questi controlli visibili quando la grid ha lo scroll verticale ma non Orizzontale
            //posso controllare solo quello verticale;
            if (DgvProprieta.Rows.Count != 0)
            {
                if (DgvProprieta.CurrentCell != null)
                {
                    // GetCellDisplayRectangle returns an empty rectangle for a row that is not
                    // displayed. Its Y of 0 then moves each editor above the top edge, which hides
                    // it without closing it.
                    Rectangle r = DgvProprieta.GetCellDisplayRectangle(1, DgvProprieta.CurrentCell.RowIndex, true);
                    pto = r.Location;

                    if (Convert.ToInt16(RicTexEdit.Tag) != -1)
                    {
                        try
                        {
                            // If the edited row has become hidden, the raw text is saved and the
                            // editor closed. An invalid row index lands in the catch, which closes
                            // the editor without saving.
                            if (DgvProprieta.Rows[(int)Convert.ToInt16(RicTexEdit.Tag)].Visible)
                            {
                                RicTexEdit.Left = pto.X + DgvProprieta.Left;
                                RicTexEdit.Width = RicTexEdit.Width = DgvProprieta.Columns[1].Width - 1;
                                if (pto.Y > 0)
                                {
                                    RicTexEdit.Top = pto.Y + DgvProprieta.Top;
                                }
                                else
                                {
                                    RicTexEdit.Top = -RicTexEdit.Size.Height;
                                }
                            }
                            else
                            {
                                //chiudere controllo se il campo non è visibile;
                                DgvProprieta.Rows[(int)Convert.ToInt16(RicTexEdit.Tag)].Cells[1].Value = RicTexEdit.Text;
                                RicTexEdit.Text = "";
                                RicTexEdit.Tag = -1;
                                RicTexEdit.Visible = false;
                            }
                        }
                        catch
                        {
                            RicTexEdit.Text = "";
                            RicTexEdit.Tag = -1;
                            RicTexEdit.Visible = false;
                        }
                    }
                    if (DatData.Visible)
                    {
                        // The date picker and the yes/no panel close when their stored row is
                        // beyond the current row count.
                        if (DgvProprieta.Rows.Count > Convert.ToInt16(DatData.Tag))
                        {
                            DatData.Left = pto.X + DgvProprieta.Left;
                            if (pto.Y > 0)
                            {
                                DatData.Top = pto.Y + DgvProprieta.Top;
                            }
                            else
                            {
                                DatData.Top = -DatData.Height;
                            }
                        }
                        else
                        {
                            DatData.Visible = false;
                            DatData.Tag = -1;
                        }
                    }
                    if (PanSiNo.Visible)
                    {
                        if (DgvProprieta.Rows.Count > Convert.ToInt16(PanSiNo.Tag))
                        {
                            PanSiNo.Left = pto.X + DgvProprieta.Left;
                            if (pto.Y > 0)
                            {
                                PanSiNo.Top = pto.Y + DgvProprieta.Top;
                            }
                            else
                            {
                                PanSiNo.Top = -PanSiNo.Height;
                            }
                        }
                        else
                        {
                            PanSiNo.Visible = false;
                            PanSiNo.Tag = -1;
                        }
                    }
                }
                else if (DgvProprieta.CurrentCell == null & RicTexEdit.Visible)
                {
                    //azzera..... caso reset filtri
                    RicTexEdit.Text = "";
                    RicTexEdit.Tag = -1;
                    RicTexEdit.Visible = false;
                }
            }
            // While the Gr filter combo is shown, its row's name cell uses LabBold's font.
            if (ComFilti_Gr.Visible)
            {
                DgvProprieta.Rows[posSelFiltri_Gr.Index].Cells[0].Style.Font = LabBold.Font;
            }
        }
        /// <summary>
        /// Keeps the pop-ups' stored rows consistent as if the row at cellaMouse were removed. Rows
        /// above it drop by one and are stored as strings, so a Tag of 7 with cellaMouse 4 becomes
        /// "6". The pop-up on that row closes, and a Tag of -1 stays unchanged.
        /// </summary>
        private void ReSetIndexSelFiltri(int cellaMouse)
        {
            if (Convert.ToInt32(RicTexEdit.Tag) > cellaMouse)
            {
                RicTexEdit.Tag = Convert.ToString(Convert.ToInt32(RicTexEdit.Tag) - 1);
            }
            else if (Convert.ToInt32(RicTexEdit.Tag) == cellaMouse)
            {
                RicTexEdit.Text = "";
                RicTexEdit.Tag = -1;
                RicTexEdit.Visible = false;
            }
            if (Convert.ToInt32(DatData.Tag) > cellaMouse)
            {
                DatData.Tag = Convert.ToString(Convert.ToInt32(DatData.Tag) - 1);
            }
            else if (Convert.ToInt32(DatData.Tag) == cellaMouse)
            {
                DatData.Visible = false;
                DatData.Tag = -1;
            }
            if (Convert.ToInt32(PanSiNo.Tag) > cellaMouse)
            {
                PanSiNo.Tag = Convert.ToString(Convert.ToInt32(PanSiNo.Tag) - 1);
            }
            else if (Convert.ToInt32(PanSiNo.Tag) == cellaMouse)
            {
                PanSiNo.Visible = false;
                PanSiNo.Tag = -1;
            }
        }
        #endregion

        /// <summary>
        /// Enables ButOk only when at least one value cell is visible, the file is valid and
        /// neither soloLettura nor fileSoloLettura is set. ButNuovo needs rows plus one of: no Tag,
        /// fileApertoLista, or a Tag of "PathFinder".
        /// </summary>
        public void SetOkRicaricaButton()
        {
            bool valAttivaRicarica = false;
            for (int i = 0; i < DgvProprieta.RowCount; i++)
            {
                if (DgvProprieta.Rows[i].Cells[1].Visible)
                {
                    valAttivaRicarica = true;
                }
            }
            valAttivaRicarica = fileValido && !soloLettura && valAttivaRicarica;
            // '==' binds before '|', so the Tag comparison is computed as a whole.
            ButNuovo.Enabled = ((DgvProprieta.Rows.Count != 0) && ((Tag == null) | fileApertoLista | Convert.ToString(Tag) == "PathFinder"));
            ComStato.Visible = fileValido;
            PicStato.Visible = fileValido;
            ButOk.Enabled = valAttivaRicarica & !fileSoloLettura;
        }

        private void EvitaSelezione()
        {
            //evita selezione su campo file : impedire rientro cursore in proprieta
            MouseEventArgs mea = new MouseEventArgs(MouseButtons.None, 1, 0, 0, 0);
            // Feeds the grid's own mouse-down handler two synthetic events, first for column 0 and
            // then column 1. Both use row index -1 and no mouse button.
            DataGridViewCellMouseEventArgs dgev = new DataGridViewCellMouseEventArgs(0, -1, 0, 0, mea);
            DgvProprieta_CellMouseDown(DgvProprieta, dgev);
            dgev = new DataGridViewCellMouseEventArgs(1, -1, 0, 0, mea);
            DgvProprieta_CellMouseDown(DgvProprieta, dgev);
        }

    }
}
