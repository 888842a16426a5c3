/*
 * Event handlers and helpers for the series dialog. DgvMatrice is the shared grid: column 0 holds
 * a type, column 1 holds "name" + SIMBOLO_UGUALE + value, and each column from index 2 holds one
 * variant file. Option checkboxes write straight into Program.PR and enable or disable the options
 * that depend on them. The action button suspends Solid Edge interaction, runs Azione, and saves
 * the series file only if Azione succeeds. Context menus rename or delete a file column, or move
 * or delete a row; cellaMouse and colonnaMouse pick the target, and fattoreCon scales numeric
 * values for display.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MsgFormSelect;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// Adds one row for the type and name chosen in ComTipo and ComNome, unless a row with the
        /// same pair already exists. For type indexes 0 and 1 the value is rounded to two decimals
        /// and the row is coloured Azure; for any other type the value is used as listed and the
        /// row is coloured Gainsboro.
        /// </summary>
        private void ButNuovaRiga_Click(object sender, EventArgs e)
        {
            string tipo = ComTipo.Text.Trim();
            string nome = ComNome.Text.Trim();
            string strNome;
            string strTipo;
            int pos;
            for (int i = 0; i < DgvMatrice.Rows.Count; i++)
            {
                strNome = (string)DgvMatrice.Rows[i].Cells[0].Value;
                strTipo = (string)DgvMatrice.Rows[i].Cells[1].Value;
                // Existing rows may carry the custom-property marker after the type, so it is
                // stripped before comparing.
                if (strNome.IndexOf(SIMBOLO_P_CUSTOM) != -1)
                {
                    strNome = strNome.Substring(0, strNome.IndexOf(SIMBOLO_P_CUSTOM));
                }
                pos = strTipo.IndexOf(SIMBOLO_UGUALE);
                // Cuts column 1 at the SIMBOLO_UGUALE position, or at 0 when there is no
                // separator, so only the name part is compared.
                strTipo = Program.Left(strTipo, pos != -1 ? pos : 0);
                // The type comparison is case-sensitive and the name comparison is not; a match
                // leaves the grid unchanged.
                if (tipo == strNome & nome.ToLower() == strTipo.ToLower())
                {
                    return;
                }
            }
            // From here tipo is reused to hold only the optional marker suffix for column 0.
            tipo = "";
            if (ComTipo.SelectedIndex == 2)
            {
                // The marker is added only for type index 2, when ChePrCustom is checked and the
                // name index is above 10.
                tipo += ChePrCustom.Checked & ComNome.SelectedIndex > 10 ? SIMBOLO_P_CUSTOM : "";
            }
            if (ComTipo.SelectedIndex < 2)
            {
                // The value is scaled by fattoreCon, rounded to hundredths and then moved 0.0001
                // away from zero so that the text always has digits after the separator; for
                // example 5 becomes "5.0001", and the next line cuts it to "5.00".
                double valore = Math.Round(Convert.ToDouble(valoriComTipo[ComNome.SelectedIndex]) * fattoreCon * 100D) / 100D;
                nome = Convert.ToString(valore + (valore < 0 ? -0.0001D : 0.0001D));
                // Keeps the characters up to and including the decOk position plus two more, so
                // exactly two decimals remain.
                nome = nome.Substring(0, nome.IndexOf(decOk) + 3);
            }
            else
            {
                nome = valoriComTipo[ComNome.SelectedIndex];
            }
            DgvMatrice.Rows.Add(new string[] {TYPE_OPERANDO[ComTipo.SelectedIndex] + tipo, ComNome.Text + SIMBOLO_UGUALE + nome});
            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[0].Style.BackColor = ComTipo.SelectedIndex < 2 ? Color.Azure : Color.Gainsboro;
            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[1].Style.BackColor = ComTipo.SelectedIndex < 2 ? Color.Azure : Color.Gainsboro;
        }

        private void ButIncolla_Click(object sender, EventArgs e) { IncollaVarProprieta(); }

        private void ButIncollaNome_Click(object sender, EventArgs e) { TexNomeFile.Text = Path.GetFileNameWithoutExtension(fullname); }

        /// <summary>
        /// Adds a file column headed by the trimmed TexNomeFile text. The header must be unique
        /// among the file columns (case-insensitive), otherwise focus returns to the text box and
        /// nothing is added.
        /// </summary>
        private void ButNuovaColonna_Click(object sender, EventArgs e)
        {
            string nome = TexNomeFile.Text.Trim();
            for (int i = 2; i < DgvMatrice.Columns.Count; i += 1)
            {
                if (nome.Trim() == "" | nome.ToLower() == DgvMatrice.Columns[i].HeaderText.ToLower())
                {
                    TexNomeFile.Focus(); return;
                }
            }
            // The column's internal name is the column count before adding, which is also its new
            // index.
            DgvMatrice.Columns.Add(Convert.ToString(DgvMatrice.Columns.Count), nome);
            DgvMatrice.Columns[DgvMatrice.Columns.Count - 1].Resizable = DataGridViewTriState.True;
            DgvMatrice.Columns[DgvMatrice.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
            // The file count excludes the two fixed columns; with columns 0, 1, 2 and 3 present it
            // shows 2.
            LabNumeroFile.Text = Program.LI.File_N_ + Convert.ToString(DgvMatrice.Columns.Count - 2);
            TexNomeFile.Focus();
        }

        private void CheSalvaDraft_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_SalvaDraft = CheSalvaDraft.Checked;
            CheAggiornaDraft.Enabled = CheSalvaDraft.Checked;
            // Sending drawings is offered only when sending, saving drafts and updating drafts are
            // all on.
            CheSalvaInvio2D.Enabled = Program.PR.Serie_SalvaInvio & Program.PR.Serie_SalvaDraft & Program.PR.Serie_AggiornaDraft;
        }

        private void CheAggiornaDraft_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_AggiornaDraft = CheAggiornaDraft.Checked;
            CheSalvaInvio2D.Enabled = Program.PR.Serie_SalvaInvio & Program.PR.Serie_SalvaDraft & Program.PR.Serie_AggiornaDraft;
        }

        private void CheSalvaInvio_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_SalvaInvio = CheSalvaInvio.Checked;
            GroSalvaInvio.Enabled = Program.PR.Serie_SalvaInvio;
            // Unlike the other two handlers, this check does not include Serie_SalvaInvio.
            CheSalvaInvio2D.Enabled = Program.PR.Serie_SalvaDraft & Program.PR.Serie_AggiornaDraft;
            TolStrAzione.Enabled = Program.PR.Serie_SalvaInvio;
        }

        private void CheSalvaInvioAtt_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_SalvaInvioAttivo = CheSalvaInvioAtt.Checked;
        }

        private void CheSalvaInvio2D_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_SalvaInvio2D = CheSalvaInvio2D.Checked;
        }

        private void ComNomeFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pos = ComNomeFile.SelectedIndex;
            // Index 0 shows the name field with its separator, index 1 shows the free text field,
            // and any other index hides all three fields.
            LabNomeInc.Text = pos == 0 ? "Nome : " : "Testo : ";
            LabNomeFileTx.Visible = pos == 0;
            LabSeparatore.Visible = pos == 0;
            TexSeparatore.Visible = pos == 0;
            TexTestoNome.Visible = pos == 1;
        }

        private void TexQuantita_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only backspace (char 8) and characters that char.IsNumber accepts pass through, so
            // the quantity cannot be negative or fractional.
            if (e.KeyChar != (char) 8 & !char.IsNumber(Convert.ToString(e.KeyChar), 0))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills TexQuantita with the largest number of semicolon-separated entries found in column
        /// 2, the first file column. A pending cell edit is committed first so that the count sees
        /// it.
        /// </summary>
        private void ButMaxNum_Click(object sender, EventArgs e)
        {
            int max = 0;
            int nDiv = 0;
            if (PanEdit.Visible && (DgvMatrice.CurrentCell.ColumnIndex > 1 | DgvMatrice.CurrentCell.RowIndex == -1))
            {
                GestioneEdit(true, DgvMatrice.CurrentCell.RowIndex);
            }
            for (int i = 0; i < DgvMatrice.Rows.Count; i++)
            {
                // Adding ";" and subtracting one counts the entries: "a;b;c" gives four parts and
                // a count of 3, and an empty cell gives a count of 1.
                nDiv = ((string)DgvMatrice.Rows[i].Cells[2].Value + ";").Split(';').Count() - 1;
                if (nDiv > max)
                {
                    max = nDiv;
                }
            }
            TexQuantita.Text = Convert.ToString(max);
            TexQuantita.Focus();
        }

        private void TexIncremento_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A minus sign is accepted only at the caret start, which allows negative increments.
            if (TexIncremento.SelectionStart == 0 & e.KeyChar == '-') return;
            if (e.KeyChar != (char)8 & !char.IsNumber(Convert.ToString(e.KeyChar), 0))
            {
                e.Handled = true;
            }
        }

        private void CheIncCampi_CheckedChanged(object sender, EventArgs e) { cheIncCampi = CheIncCampi.Checked; }

        private void CheNumero_CheckedChanged(object sender, EventArgs e) { cheNumero = CheNumero.Checked; }

        /// <summary>
        /// Upper-case and lower-case lettering exclude each other: clearing the other box fires its
        /// own handler, which updates its field.
        /// </summary>
        private void CheAlfabeticoMa_CheckedChanged(object sender, EventArgs e)
        {
            cheAlfabeticoMa = CheAlfabeticoMa.Checked;
            if (CheAlfabeticoMa.Checked & CheAlfabeticoMi.Checked)
            {
                CheAlfabeticoMi.Checked = false;
            }
        }

        private void CheAlfabeticoMi_CheckedChanged(object sender, EventArgs e)
        {
            cheAlfabeticoMi = CheAlfabeticoMi.Checked;
            if (CheAlfabeticoMi.Checked & CheAlfabeticoMa.Checked)
            {
                CheAlfabeticoMa.Checked = false;
            }
        }

        private void CheIncremento_CheckedChanged(object sender, EventArgs e)
        {
            GestioneEdit(false, 0);
            SetIncremento();
        }

        private void ChePropFormule_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_PropFormule = ChePropFormule.Checked;
            AzioniIncolla(true);
        }

        private void ComAggiornaTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // avvisoTipi gates the warning, so changes to the selection made while it is false do
            // not show the message.
            if (!avvisoTipi) return;
            MessaggioTipi();
        }

        private void CheSovrascrivi_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Serie_AvvSovrascrivi = CheSovrascrivi.Checked;
        }

        private void ButRicarica_Click(object sender, EventArgs e)
        {
            CaricaImpostazioniForm(true);
        }

        private void ButSalvaSerieFile_Click(object sender, EventArgs e)
        {
            // Saving proceeds only when no documents are open or when this form's document is the
            // active one.
            if (Program.FrPrincipale.Se_Application.Documents.Count > 0 && document_ != Program.FrPrincipale.Se_Application.ActiveDocument)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            if (PanEdit.Visible) { GestioneEdit(true, -1); }
            SalvaSerieFile();
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        private void ButAzione_Click(object sender, EventArgs e)
        {
            // When sending is enabled, an invalid send path stops the action before any state is
            // changed.
            if (CheSalvaInvio.Checked && !Program.PR.PercorsoValido(this, false, Program.CS.SEst.PercorsoInvio, 4))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            // Pending grid edits, property restoration and form settings are all committed before
            // generation, so Azione sees the current input.
            if (PanEdit.Visible) { GestioneEdit(true, -1); }
            RestProprietaVariabili();
            SalvaImpostazioniForm();
            // The finally block restores Solid Edge interaction, screen updating, alerts and
            // events even if Azione throws, then hides the wait form and shows this dialog again.
            try
            {
                Program.FrPrincipale.SospendeEventiApplicazione();
                Program.FrPrincipale.Se_Application.Interactive = false;
                Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                if (Azione())
                {
                    SalvaSerieFile(true);
                }
            }
            finally
            {
                Program.FrPrincipale.Se_Application.Interactive = true;
                Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                Program.FrPrincipale.RipristinaEventiApplicazione();
                Program.FrAttesa.Hide();
                this.Visible = true;
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        private void ButChiudi_Click(object sender, EventArgs e)
        {
            SalvaImpostazioniForm();
            Close();
        }

        private void RicTexEdit_MouseDown(object sender, MouseEventArgs e)
        {
            // Select all is disabled only when the whole text is already selected, and paste is
            // enabled only when the clipboard holds non-empty text.
            TolStripSelTutto.Enabled = !(RicTexEdit.SelectionLength == RicTexEdit.TextLength);
            TolStripCopia.Enabled = RicTexEdit.SelectedText != "";
            TolStripIncolla.Enabled = Clipboard.ContainsText() & Clipboard.GetText() != "";
            TolStripSeparator1.Visible = ComNome.Enabled;
            TolStripIncollaTipo.Visible = ComNome.Enabled;
            if (ComNome.Enabled)
            {
                TolStripIncollaTipo.Text = Program.LI.Incolla_ + ComTipo.Text;
            }
        }

        private void SerieViewMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            // Closing is cancelled while the move-row submenu can take focus, so the menu stays
            // open across repeated moves.
            if (TolMenSpostaRiga.DropDown.Focus()) e.Cancel = true;
            // Clearing the grid's context menu means it shows only when it is assigned again.
            DgvMatrice.ContextMenuStrip = null;
        }

        private void TolMenRinominaColonna_Click(object sender, EventArgs e)
        {

            int posLeft = Cursor.Position.X;
            int posTop = Cursor.Position.Y;
            MsgSelect.SetDefault();
            MsgSelect.IdemFondo = true;
            MsgSelect.Input.MinW = 200;
            MsgSelect.Input.Posizione = 1;
            MsgSelect.Input.Posizione = 1;
            MsgSelect.Input.Selezionato = true;
            MsgSelect.Input.Text = testoColonna;
            MsgSelect.Input.Visible = true;
            MsgSelect.Button.Posizione = 0;

            string nome;
            bool valido;
            // Reopens the input box until the user cancels or gives a name that is non-empty and
            // differs, ignoring case, from every other file column; the column's own current
            // header is allowed.
            while (true)
            {
                MsgSelect.Area.H = posTop * 2;
                MsgSelect.Area.W = posLeft * 2;
                // A result of 0 is handled as confirmation; any other result leaves the header
                // unchanged.
                if(MsgSelect.Msg((this.TopMost ? this : null), "", "", 0, 0, Program.LI.Ok, Program.LI.Annulla) == 0)
                {
                    nome = MsgSelect.Input.Text;
                    valido = true;
                    for (int i = 2; i < DgvMatrice.Columns.Count; i += 1)
                    {
                        // Because & binds tighter than |, an empty name is rejected on its own,
                        // while a header match counts only for columns other than colonnaMouse.
                        if (nome.Trim() == "" | colonnaMouse != i & nome.ToLower() == DgvMatrice.Columns[i].HeaderText.ToLower())
                        {
                            valido = false;
                            break;
                        }
                    }
                    if (!valido) continue;
                    DgvMatrice.Columns[colonnaMouse].HeaderText = nome;
                }
                break;
            }
            // Resetting MsgSelect afterwards stops the input-box settings from carrying into the
            // next message.
            MsgSelect.SetDefault();
        }

        private void TolMenElimiaColonna_Click(object sender, EventArgs e)
        {
            DgvMatrice.Columns.RemoveAt(colonnaMouse);
            LabNumeroFile.Text = Program.LI.File_N_ + Convert.ToString(DgvMatrice.Columns.Count - 2);
        }

        private void TolMenSpostaRiga_DropDownOpening(object sender, EventArgs e)
        {
            // The up and down entries are disabled at the first and last row, which keeps
            // cellaMouse + n in range for ScorreRighe.
            TolStripSu.Enabled = cellaMouse > 0;
            TolStripGiu.Enabled = cellaMouse < DgvMatrice.Rows.Count - 1;
        }

        private void TolStripSu_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow();
            ScorreRighe(-1);
        }

        private void TolStripGiu_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow();
            ScorreRighe(1);
        }

        private void TolMenEliminaRiga_Click(object sender, EventArgs e) { DgvMatrice.Rows.RemoveAt(cellaMouse); }

        private void ContextMenuEdit_Opening(object sender, CancelEventArgs e)
        {
            TolStripIncolla.Enabled = Clipboard.ContainsText();
            TolStripIncollaTipo.Enabled = Clipboard.ContainsText();
        }

        private void TolStripSelTutto_Click(object sender, EventArgs e) { RicTexEdit.SelectAll(); }

        private void TolStripCopia_Click(object sender, EventArgs e) { Clipboard.Clear(); Clipboard.SetText(RicTexEdit.SelectedText); }

        private void TolStripIncolla_Click(object sender, EventArgs e) { if (Clipboard.ContainsText()) RicTexEdit.SelectedText = Clipboard.GetText(); }

        private void TolStripIncollaTipo_Click(object sender, EventArgs e) { IncollaVarProprieta(); }

        /// <summary>
        /// Re-shows the context menu and its submenu so that the user can keep moving rows with
        /// repeated clicks.
        /// </summary>
        private void ContextMenuStripReShow() { SerieViewMenu.Show(); TolMenSpostaRiga.DropDown.Show(); }

        private void MessaggioTipi()
        {
            // Shown only for option index 2 while the repeat flag is set; ticking the checkbox
            // (value 1) turns the flag off for later calls.
            if (ComAggiornaTipi.SelectedIndex == 2 & Program.PR.RipetiMessaggioTipi)
            {
                MsgSelect.SetDefault();
                MsgSelect.Check.Visible = true;
                MsgSelect.Check.Value[0] = Convert.ToByte(!Program.PR.RipetiMessaggioTipi ? 1 : 0);
                MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003 + "   ";
                MsgSelect.Msg((this.TopMost ? this : null), Program.LI.Msg_Titolo_106, Program.NewLine(Program.LI.Msg_Text_118), 4, 1, Program.LI.Ok);
                Program.PR.RipetiMessaggioTipi = MsgSelect.Check.Value[0] == 1 ? false : true;
                MsgSelect.SetDefault();
            }
        }

        /// <summary>
        /// Swaps every cell of row cellaMouse with row cellaMouse + n (n is -1 or 1) and swaps the
        /// back colours of the first two columns along with them.
        /// </summary>
        private void ScorreRighe(int n)
        {
            string[] cellaBuff = new string[DgvMatrice.Columns.Count];
            // Only column 0's colour is read, because columns 0 and 1 of a row always share a
            // colour when rows are added.
            Color cellColor0 = DgvMatrice.Rows[cellaMouse].Cells[0].Style.BackColor;
            Color cellColor1 = DgvMatrice.Rows[cellaMouse + n].Cells[0].Style.BackColor;
            for (int i = 0; i < DgvMatrice.Columns.Count; i++)
            {
                cellaBuff[i] = (string) DgvMatrice.Rows[cellaMouse].Cells[i].Value;
                DgvMatrice.Rows[cellaMouse].Cells[i].Value = DgvMatrice.Rows[cellaMouse + n].Cells[i].Value;
            }
            for (int i = 0; i < DgvMatrice.Columns.Count; i++)
            {
                DgvMatrice.Rows[cellaMouse + n].Cells[i].Value = cellaBuff[i];
            }
            DgvMatrice.Rows[cellaMouse].Cells[0].Style.BackColor = cellColor1;
            DgvMatrice.Rows[cellaMouse].Cells[1].Style.BackColor = cellColor1;
            // cellaMouse follows the moved row, so the next click moves the same row again; for
            // example row 3 moved up becomes row 2.
            cellaMouse += n;
            DgvMatrice.Rows[cellaMouse].Cells[0].Style.BackColor = cellColor0;
            DgvMatrice.Rows[cellaMouse].Cells[1].Style.BackColor = cellColor0;
            TolStripSu.Enabled = cellaMouse > 0;
            TolStripGiu.Enabled = cellaMouse < DgvMatrice.Rows.Count - 1;
        }

        /// <summary>
        /// Sets fattoreCon to the reciprocal of the value the document's units give when parsing
        /// "1". If that value were 0.001, fattoreCon would be 1000, and a stored 0.025 would show
        /// as 25.00 in the row-adding code.
        /// </summary>
        private void UnitaMisuraDocumento()
        {
            SolidEdgeFramework.UnitsOfMeasure uom = null;
            uom = document_.UnitsOfMeasure;
            string input = "1";
            double valueParsed = (double)uom.ParseUnit(1, input);
            // The value is turned into text and back with the current culture, so both conversions
            // use the same decimal separator.
            string userString = valueParsed.ToString();
            fattoreCon = 1 / Convert.ToDouble(userString);
            if (uom != null)
            {
                // Releases the COM reference to the units object so that it is not held until
                // garbage collection.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(uom);
                uom = null;
            }
        }


    }
}
