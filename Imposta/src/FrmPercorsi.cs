/*
 * Edits a list of rows, each holding a filter or property value, a destination folder and a note,
 * plus options for a default folder and for matching. On load, the settings and rows come from
 * Program.CS into the static Program fields and the grid. The Browse and Native buttons write to
 * one of two targets, the current path cell or the default-folder box, picked by
 * flagPercorsoPredef. That flag is set by whichever control was last entered. OK validates in a
 * fixed order: folders first, then filters, then the default folder. It then copies the grid back
 * into Program.CS.listPercorsi and saves the shared or the local set, chosen by the form's Tag.
 */
using ControlSaveDL;
using MsgFormSelect;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Imposta
{
    public class FrmPercorsi : Form
    {
        /// <summary>
        /// True while the default-folder box is the target of the Browse and Native buttons. Set by
        /// TexPredef_Enter; cleared when the grid or the mode panel is entered.
        /// </summary>
        private bool flagPercorsoPredef;
        /// <summary>
        /// Mirrors the enabled state of the Browse and Native buttons. It is true only for a
        /// path-column cell outside the grid's last row, or while the default-folder box is the
        /// target.
        /// </summary>
        private bool flagPercorsoAttivo;
        private IContainer components;

        internal FolderBrowserDialog FolderBrowserDialog1;

        private RadioButton RadFile3D;
        private RadioButton RadFile2D;

        internal ComboBox ComCampo;
        internal Label label15;
        private Panel PanFiltro;
        private Label label11;
        private Label label12;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private RadioButton RadProprieta;
        private Label label13;
        private RadioButton RadFiltro;
        private TextBox TexPredef;
        private Label LabPredef;

        internal Button ButBrowsePercorso;
        internal Button ButOk;
        internal Button ButAnnulla;
        internal Button ButElimina;
        internal Button ButNuovo;

        private DataGridView DgvPercorsi;

        internal CheckBox CheCustomFiltro;
        internal Button ButNativoPercorso;

        private Panel PanModalità;
        private GroupBox GroProprieta;
        private CheckBox CheAttivaPredef;
        private CheckBox CheCaseOpzione;
        private Label label14;
        private Label label10;

        internal CheckBox CheFileEstensione;
        internal CheckBox CheFiltriDoppi;
        private DataGridViewTextBoxColumn Valore;
        private DataGridViewTextBoxColumn Percorso;
        private DataGridViewTextBoxColumn Note;

        /// <summary>
        /// Localizes every caption. ComCampo.Tag is seeded with the designer text so that Modalita,
        /// called first in Load, finds a non-null Tag to restore from.
        /// </summary>
        public FrmPercorsi()
        {
            InitializeComponent();
            ComCampo.Tag = ComCampo.Text;
            CheCustomFiltro.Text = Lingue.Lingua.Custom;
            RadFile3D.Text = Lingue.Lingua._3D;
            RadFile2D.Text = Lingue.Lingua._2D;
            label15.Text = Lingue.Lingua.Nome;
            label10.Text = "]  " + Lingue.Lingua.Alfanumerico;
            label11.Text = "]  " + Lingue.Lingua.Indicatore_Porzione_Term;
            label9.Text = "]  " + Lingue.Lingua.Qualsiasi_Indef_Se_Prima;
            label8.Text = "]  " + Lingue.Lingua.Qualsiasi;
            label7.Text = "]  " + Lingue.Lingua.Numero;
            label6.Text = "]  " + Lingue.Lingua.Carattere;
            label1.Text = Lingue.Lingua.Caratteri_Filtro;
            RadProprieta.Text = Lingue.Lingua.Proprieta;
            label13.Text = Lingue.Lingua.Modalita;
            RadFiltro.Text = Lingue.Lingua.Nome_File;
            LabPredef.Text = Lingue.Lingua.Percorso_Predefinito;
            ButBrowsePercorso.Text = Lingue.Lingua.Cerca_Percorso;
            ButOk.Text = Lingue.Lingua.Ok;
            ButAnnulla.Text = Lingue.Lingua.Annulla;
            ButElimina.Text = Lingue.Lingua.Elimina_Riga;
            ButNuovo.Text = Lingue.Lingua.Nuova_Riga;
            Valore.HeaderText = Lingue.Lingua.Filtro;
            Percorso.HeaderText = Lingue.Lingua.Percorso_1;
            Note.HeaderText = Lingue.Lingua.Note;
            ButNativoPercorso.Text = Lingue.Lingua.Percorso_Nativo;
            GroProprieta.Text = Lingue.Lingua.Proprieta_File;
            CheAttivaPredef.Text = Lingue.Lingua.Abilita_Percorso_Predef;
            CheCaseOpzione.Text = Lingue.Lingua.Aa;
            CheFileEstensione.Text = Lingue.Lingua.Suddivi_Sottocartelle_Est;
            CheFiltriDoppi.Text = Lingue.Lingua.Abilita_Filtri_Dopp;
            Text = Lingue.Lingua.Percorsi;
        }

        /// <summary>
        /// Modalita runs before the data is read, so the header and group state match the designer
        /// defaults until the radio buttons are set further down.
        /// </summary>
        private void FrmPercorsi_Load(object sender, EventArgs e)
        {
            Modalita();

            // Apertura file Percorsi.
            if (Convert.ToString(Tag) != "GLOBALI")
            {
                // A Tag other than "GLOBALI" loads the local list, which is always writable. The
                // shared list leaves OK disabled when Program.ChiaveSoloLetura is set.
                Program.CS.LoadPercorsi(false);
                ButOk.Enabled = true;
            }
            else
            {
                Program.CS.LoadPercorsi(true);
                ButOk.Enabled = !Program.ChiaveSoloLetura;
            }

            // Lettura dati dal file correspondente.
            #region Lettura
            Program.ModalitaCodCase = Program.CS.SEst.ModalitaCodCase;
            Program.ModalitaCod = Program.CS.SEst.ModalitaCod;
            Program.SelFileProprieta = Program.CS.SEst.SelFileProprieta;
            Program.SelFiltro_Type = Program.CS.SEst.SelFiltro_Type;
            Program.SelFiltro_IndPr_Name = Program.CS.SEst.SelFiltro_IndPr_Name;
            Program.SelFiltro_Name = Program.CS.SEst.SelFiltro_Name;
            #endregion

            // Riempimento tabella in base al tipo di modalità selezionato.
            // Esposizione dati.
            CaricaLista();
            // Column order and widths come back from the saved values, since the grid lets users
            // reorder columns. ButOk_Click stores them again after a save with SaveExit.
            DgvPercorsi.Columns[0].DisplayIndex = Program.CS.PercorsiPColFVal;
            DgvPercorsi.Columns[1].DisplayIndex = Program.CS.PercorsiPColPercorsi;
            DgvPercorsi.Columns[2].DisplayIndex = Program.CS.PercorsiPColNote;
            DgvPercorsi.Columns[0].Width = Program.CS.PercorsiWColFVal;
            DgvPercorsi.Columns[1].Width = Program.CS.PercorsiWColPercorsi;
            DgvPercorsi.Columns[2].Width = Program.CS.PercorsiWColNote;

            // Row buttons stay off until the grid gets focus and a row is selected.
            ButNuovo.Enabled = false;
            ButElimina.Enabled = false;
            CheFileEstensione.Checked = Program.CS.SEst.ActiveEstensione;
            CheFiltriDoppi.Checked = Program.CS.SEst.FiltriDoppi;
            CheAttivaPredef.Checked = Program.CS.SEst.ActivePerPredef;
            LabPredef.Enabled = Program.CS.SEst.ActivePerPredef;
            TexPredef.Enabled = Program.CS.SEst.ActivePerPredef;
            // The stored marker "<Nativo>" is shown as ControlSave.Tx_Percorso_Nativo. Any other
            // value is shown as the literal path.
            TexPredef.Text = Program.CS.SEst.PercorsoPredef != "<Nativo>" ? Program.CS.SEst.PercorsoPredef : ControlSave.Tx_Percorso_Nativo;
            // At start the buttons target nothing, because neither the grid nor the box has been
            // entered yet.
            flagPercorsoAttivo = false;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;

            RadFile2D.Checked = Program.SelFileProprieta;
            RadFile3D.Checked = !Program.SelFileProprieta;

            // The case option is inverted: a ticked box means ModalitaCodCase is false.
            // ButOk_Click reverses this in the same way.
            CheCaseOpzione.Checked = !Program.ModalitaCodCase;
            RadFiltro.Checked = Program.ModalitaCod;
            RadProprieta.Checked = !Program.ModalitaCod;
            CheCustomFiltro.Checked = Program.SelFiltro_Type == "Custom";

            Program.FrImposta.Set_Proprieta(ComCampo, CheCustomFiltro, false);
            Program.CS.ProprietadSetCompoIndex(false, ComCampo, Program.SelFiltro_Type, Program.SelFiltro_IndPr_Name);
        }

        /// <summary>
        /// Entering the grid makes its current cell the target of the buttons again. Delete is
        /// refused on the grid's last row, because the grid keeps that row as the empty row for new
        /// input.
        /// </summary>
        private void DgvPercorsi_Enter(object sender, EventArgs e)
        {
            flagPercorsoPredef = false;
            ButNuovo.Enabled = DgvPercorsi.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsi.SelectedRows.Count > 0 && DgvPercorsi.SelectedRows[0].Index != DgvPercorsi.Rows.Count - 1;
            // The grid can be entered with no current row even when it holds values, so the button
            // state is left as it is.
            if (DgvPercorsi.CurrentRow == null)
            {
                // Gestione di un datagridview senza riga corrente nonostante la tabella presenti valori al suo interno.
                return;
            }
            flagPercorsoAttivo = DgvPercorsi.CurrentCell.ColumnIndex == 1 & DgvPercorsi.CurrentRow.Index != DgvPercorsi.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// Repeats the state update from DgvPercorsi_Enter each time a cell gains focus, so the
        /// buttons follow keyboard moves.
        /// </summary>
        private void DgvPercorsi_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            ButNuovo.Enabled = DgvPercorsi.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsi.SelectedRows.Count > 0 && DgvPercorsi.SelectedRows[0].Index != DgvPercorsi.Rows.Count - 1;
            flagPercorsoAttivo = DgvPercorsi.CurrentCell.ColumnIndex == 1 & DgvPercorsi.CurrentRow.Index != DgvPercorsi.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// The same update on a mouse click, which also covers clicks on a cell that is already
        /// current.
        /// </summary>
        private void DgvPercorsi_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ButNuovo.Enabled = DgvPercorsi.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsi.SelectedRows.Count > 0 && DgvPercorsi.SelectedRows[0].Index != DgvPercorsi.Rows.Count - 1;
            flagPercorsoAttivo = DgvPercorsi.CurrentCell.ColumnIndex == 1 & DgvPercorsi.CurrentRow.Index != DgvPercorsi.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// A double click opens the folder picker only when the clicked cell is the current one and
        /// Browse is enabled. This means a path cell outside the last row.
        /// </summary>
        private void DgvPercorsi_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == DgvPercorsi.CurrentRow.Index & ButBrowsePercorso.Enabled)
            {
                // [Leggere : DgvPercorsi.CurrentCell.Value = Variabile di una stringa ricavata dal percorso utilizzando FolderBrowserDialog1].
                DgvPercorsi.CurrentCell = DgvPercorsi[0, 0];
                DgvPercorsi.CurrentCell = DgvPercorsi[e.ColumnIndex, e.RowIndex];

                // [Rif. : https://stackoverflow.com/questions/2628979/why-does-folderbrowserdialog-freeze-my-application] // '°'v.3.3.0
                // [Rif. : https://learn.microsoft.com/en-us/dotnet/api/system.windows.forms.folderbrowserdialog.showdialog?view=windowsdesktop-6.0#system-windows-forms-folderbrowserdialog-showdialog(system-windows-forms-iwin32window)]

                // Seleziona percorso standard.
                using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
                {
                    if (FolderBrowserDialog1.ShowDialog(proprietario) != DialogResult.OK) return;  // '°'v.3.3.3
                }

                // Copia risultato.
                string PercorsoSelezionato = FolderBrowserDialog1.SelectedPath;
                // An empty SelectedPath leaves the cell unchanged.
                if (PercorsoSelezionato != "") DgvPercorsi.CurrentCell.Value = PercorsoSelezionato;
            }
        }

        /// <summary>
        /// Clicking a row header selects the whole row, so the New and Delete states are recomputed
        /// here as well.
        /// </summary>
        private void DgvPercorsi_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ButNuovo.Enabled = DgvPercorsi.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsi.SelectedRows.Count > 0 && DgvPercorsi.SelectedRows[0].Index != DgvPercorsi.Rows.Count - 1;
            flagPercorsoAttivo = DgvPercorsi.CurrentCell.ColumnIndex == 1 & DgvPercorsi.CurrentRow.Index != DgvPercorsi.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// Switches the Delete caption to plural when more than one row is selected.
        /// </summary>
        private void DgvPercorsi_SelectionChanged(object sender, EventArgs e)
        {
            ButElimina.Text = DgvPercorsi.SelectedRows.Count > 1 ? Lingue.Lingua.Elimina_Righe : Lingue.Lingua.Elimina_Riga;
        }

        private void CheFiltriDoppi_CheckedChanged(object sender, EventArgs e)
        {
            // The value goes into SEst at once, not on OK. The duplicate check in ButOk_Click
            // reads SEst.FiltriDoppi, so it sees the current tick.
            Program.CS.SEst.FiltriDoppi = CheFiltriDoppi.Checked;
        }

        /// <summary>
        /// Only enables the box and its label. The folder is checked and stored in ButOk_Click.
        /// </summary>
        private void CheAttivaPredef_CheckedChanged(object sender, EventArgs e)
        {
            LabPredef.Enabled = CheAttivaPredef.Checked;
            TexPredef.Enabled = CheAttivaPredef.Checked;
        }

        /// <summary>
        /// Entering the box retargets Browse and Native to it and turns off the row buttons, since
        /// no row is being acted on.
        /// </summary>
        private void TexPredef_Enter(object sender, EventArgs e)
        {
            flagPercorsoPredef = true;
            ButNuovo.Enabled = false;
            ButElimina.Enabled = false;
            flagPercorsoAttivo = true;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// Unlike the grid, the box opens the picker on any double click, with no check on enabled
        /// state or target.
        /// </summary>
        private void TexPredef_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Seleziona percorso standard.
            using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
            {
                if (FolderBrowserDialog1.ShowDialog(proprietario) != DialogResult.OK) return;  // '°'v.3.3.3
            }

            // Copia risultato.
            string PercorsoSelezionato = FolderBrowserDialog1.SelectedPath;
            if (PercorsoSelezionato != "") TexPredef.Text = PercorsoSelezionato;
        }

        /// <summary>
        /// Inserts a blank row at the current position. A row is appended first. Then, from the
        /// bottom up, every cell is copied from the row above, down to the row below the current
        /// one. Finally the current row is cleared. Example: rows A, B with the cursor on B give A,
        /// empty, B.
        /// </summary>
        private void ButNuovo_Click(object sender, EventArgs e)
        {
            DgvPercorsi.Rows.Add();
            int CurRowIndex = DgvPercorsi.CurrentCell.RowIndex;
            for (int dgvRow = DgvPercorsi.Rows.Count - 1; dgvRow > CurRowIndex; dgvRow--)
            {
                DgvPercorsi.Rows[dgvRow].Cells[0].Value = DgvPercorsi.Rows[dgvRow - 1].Cells[0].Value;
                DgvPercorsi.Rows[dgvRow].Cells[1].Value = DgvPercorsi.Rows[dgvRow - 1].Cells[1].Value;
                DgvPercorsi.Rows[dgvRow].Cells[2].Value = DgvPercorsi.Rows[dgvRow - 1].Cells[2].Value;
            }
            DgvPercorsi.Rows[CurRowIndex].Cells[0].Value = "";
            DgvPercorsi.Rows[CurRowIndex].Cells[1].Value = "";
            DgvPercorsi.Rows[CurRowIndex].Cells[2].Value = "";
        }

        private void ButElimina_Click(object sender, EventArgs e)
        {
            // SelectedRows is read again after each removal because the collection shrinks. Index
            // 0 is taken each time, and the loop runs once per originally selected row. The last
            // row is never removed.
            int iSequDgv = DgvPercorsi.SelectedRows.Count;
            while ((iSequDgv--) > 0)
            {
                if (DgvPercorsi.SelectedRows[0].Index != DgvPercorsi.Rows.Count - 1) DgvPercorsi.Rows.RemoveAt(DgvPercorsi.SelectedRows[0].Index);
            }
        }

        /// <summary>
        /// Sends the chosen folder to the box or to the current cell, according to
        /// flagPercorsoPredef.
        /// </summary>
        private void ButBrowsePercorso_Click(object sender, EventArgs e)
        {
            // [Leggere : DgvPercorsi.CurrentCell.Value = Variabile di una stringa ricavata dal percorso utilizzando FolderBrowserDialog1].

            // Seleziona percorso standard.
            using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
            {
                if (FolderBrowserDialog1.ShowDialog(proprietario) != DialogResult.OK) return;  // '°'v.3.3.3
            }

            // Copia risultato.
            string PercorsoSelezionato = FolderBrowserDialog1.SelectedPath;
            if (PercorsoSelezionato != "")
            {
                if (flagPercorsoPredef)
                {
                    // Focus goes back to the box and its button state is restated, so a later
                    // Browse or Native still targets the box.
                    TexPredef.Text = PercorsoSelezionato;
                    TexPredef.Focus();
                    ButNuovo.Enabled = false;
                    ButElimina.Enabled = false;
                    flagPercorsoAttivo = true;
                    ButBrowsePercorso.Enabled = flagPercorsoAttivo;
                    ButNativoPercorso.Enabled = flagPercorsoAttivo;
                }
                else DgvPercorsi.CurrentCell.Value = PercorsoSelezionato;
            }
        }

        /// <summary>
        /// Writes the display text for the native folder. CopiaLista and ButOk_Click turn it into
        /// "&lt;Nativo&gt;" when saving.
        /// </summary>
        private void ButNativoPercorso_Click(object sender, EventArgs e)
        {
            if (flagPercorsoPredef)
            {
                TexPredef.Text = ControlSave.Tx_Percorso_Nativo;
                TexPredef.Focus();
                ButNuovo.Enabled = false;
                ButElimina.Enabled = false;
                flagPercorsoAttivo = true;
                ButBrowsePercorso.Enabled = flagPercorsoAttivo;
                ButNativoPercorso.Enabled = flagPercorsoAttivo;
            }
            else DgvPercorsi.CurrentCell.Value = ControlSave.Tx_Percorso_Nativo;
        }

        /// <summary>
        /// Keeps the last chosen field name in Tag, so Modalita can put it back.
        /// </summary>
        private void ComCampo_TextChanged(object sender, EventArgs e)
        {
            ComCampo.Tag = ComCampo.Text;
        }

        private void CheCustomFiltro_CheckedChanged(object sender, EventArgs e)
        {
            Program.FrImposta.Set_Proprieta(ComCampo, CheCustomFiltro, false);
        }

        /// <summary>
        /// Entering the mode panel makes the grid the target again. The buttons are recomputed from
        /// the grid's current cell.
        /// </summary>
        private void PanModalità_Enter(object sender, EventArgs e)
        {
            flagPercorsoPredef = false;
            flagPercorsoAttivo = DgvPercorsi.CurrentCell.ColumnIndex == 1 & DgvPercorsi.CurrentRow.Index != DgvPercorsi.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
            ButNativoPercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// Only RadFiltro is wired. Both radio buttons share one panel, so its CheckedChanged fires
        /// whichever one the user picks.
        /// </summary>
        private void RadFiltro_CheckedChanged(object sender, EventArgs e)
        {
            Modalita();
        }

        /// <summary>
        /// Validation stops at the first failing check. The failing row is selected and made
        /// current, or the box gets focus, and the form stays open. The default-folder check runs
        /// only when FiltroDoppio returned -1.
        /// </summary>
        private void ButOk_Click(object sender, EventArgs e)
        {
            var programTag = Convert.ToString(this.Tag);
            bool isGlobali = programTag == "GLOBALI";

            int iSequ = PercorsoNonValido();
            if (iSequ != -1)
            {
                MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_009, Program.NewLine(Lingue.Lingua.Msg_Text_009), 3, 1, Lingue.Lingua.Ok, "", "", "");
                DgvPercorsi.ClearSelection();
                DgvPercorsi.Rows[iSequ].Selected = true;
                DgvPercorsi.CurrentCell = DgvPercorsi.Rows[iSequ].Cells[0];
                return;
            }
            iSequ = FiltroDoppio();
            if (iSequ != -1)
            {
                string Fil = DgvPercorsi.Columns[0].HeaderText;
                bool filtroAmmesso = false;
                // An empty filter is always rejected. FiltroDoppio skips repeats when duplicates
                // are enabled, so any other filter returned here is rejected as well.
                if (Convert.ToString(DgvPercorsi.Rows[iSequ].Cells[0].Value) == "")
                {
                    MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_010_p1 + Fil + Lingue.Lingua.Msg_Titolo_010_p2, Program.NewLine(Lingue.Lingua.Msg_Text_010_p1) + Fil + Program.NewLine(Lingue.Lingua.Msg_Text_010_p2) + Fil + Program.NewLine(Lingue.Lingua.Msg_Text_010_p3), 3, 1, Lingue.Lingua.Ok, "", "", "");
                }
                else
                {
                    MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_010_p1 + Fil + Lingue.Lingua.Msg_Titolo_010_p2, Program.NewLine(Lingue.Lingua.Msg_Text_011_p1) + Fil + Program.NewLine(Lingue.Lingua.Msg_Text_011_p2), 3, 1, Lingue.Lingua.Ok, "", "", "");
                }
                if (!filtroAmmesso)
                {
                    DgvPercorsi.ClearSelection();
                    DgvPercorsi.Rows[iSequ].Selected = true;
                    DgvPercorsi.CurrentCell = DgvPercorsi.Rows[iSequ].Cells[0];
                    return;
                }
            }
            else if (CheAttivaPredef.Checked & (!Directory.Exists(TexPredef.Text) & TexPredef.Text != ControlSave.Tx_Percorso_Nativo))
            {
                MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_009, Program.NewLine(Lingue.Lingua.Msg_Text_018), 3, 1, Lingue.Lingua.Ok, "", "", "");
                DgvPercorsi.ClearSelection();
                TexPredef.Focus();
                return;
            }

            // Copia lista in elenco per il salvataggio.
            CopiaLista();

            // Salvataggio dati preventivo.
            Program.CS.SEst.ActiveEstensione = CheFileEstensione.Checked;
            Program.CS.SEst.FiltriDoppi = CheFiltriDoppi.Checked;
            Program.CS.SEst.ActivePerPredef = CheAttivaPredef.Checked;
            // Settings are written back only after every check has passed. The native display text
            // becomes the stored marker "<Nativo>".
            Program.CS.SEst.PercorsoPredef = TexPredef.Text == ControlSave.Tx_Percorso_Nativo ? "<Nativo>" : TexPredef.Text;
            string pType, pNam;
            // A ticked Custom box keeps the type "Custom". Otherwise the type is looked up in
            // Program.PropFileType by the field name. ProprietadGetCompoIndex returns
            // SelFiltro_Name and also fills SelFiltro_IndPr_Name through ref.
            pType = "Custom";
            pNam = ComCampo.Text;
            if (CheCustomFiltro.Checked == false) Program.PropFileType.TryGetValue(pNam, out pType);
            Program.SelFiltro_Type = pType;
            Program.SelFiltro_Name = Program.CS.ProprietadGetCompoIndex(false, Program.SelFiltro_Type, pNam, ref Program.SelFiltro_IndPr_Name);
            Program.ModalitaCodCase = !CheCaseOpzione.Checked;
            Program.ModalitaCod = RadFiltro.Checked;
            Program.SelFileProprieta = RadFile2D.Checked;
            Program.CS.SEst.ModalitaCodCase = Program.ModalitaCodCase;
            Program.CS.SEst.ModalitaCod = Program.ModalitaCod;
            Program.CS.SEst.SelFileProprieta = Program.SelFileProprieta;
            Program.CS.SEst.SelFiltro_Type = Program.SelFiltro_Type;
            Program.CS.SEst.SelFiltro_IndPr_Name = Program.SelFiltro_IndPr_Name;
            Program.CS.SEst.SelFiltro_Name = Program.SelFiltro_Name;
            // Saves to the shared or the local set, by the same Tag test used in Load.
            Program.CS.SalvaPercorsi(isGlobali, Program.CS.listPercorsi);

            // Window layout and column layout are stored only when SaveExit is set on Program.CS.
            if (Program.CS.SaveExit)
            {
                Program.CS.PercorsiPColFVal = DgvPercorsi.Columns[0].DisplayIndex;
                Program.CS.PercorsiPColPercorsi = DgvPercorsi.Columns[1].DisplayIndex;
                Program.CS.PercorsiPColNote = DgvPercorsi.Columns[2].DisplayIndex;
                Program.CS.PercorsiWColFVal = DgvPercorsi.Columns[0].Width;
                Program.CS.PercorsiWColPercorsi = DgvPercorsi.Columns[1].Width;
                Program.CS.PercorsiWColNote = DgvPercorsi.Columns[2].Width;
                Program.CS.PercorsiLeft = Left;
                Program.CS.PercorsiTop = Top;
                Program.CS.PercorsiWidth = Width;
                Program.CS.PercorsiHeight = Height;
            }
            // Close does not dispose a modal form, so the instance and its controls remain usable
            // by the caller.
            Close();
        }

        /// <summary>
        /// Closes without copying the grid or the options into Program.CS. The duplicate-filter
        /// setting is the exception, since it was already written when the box changed.
        /// </summary>
        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns the index of the first row whose path neither shows the native text nor names an
        /// existing directory, or -1. An empty cell counts as invalid, because Directory.Exists
        /// returns false for an empty string. The loop stops before the grid's last row.
        /// </summary>
        private int PercorsoNonValido()
        {
            // Controllo dati inseriti nella colonna dei percorsi.
            for (int iSequIni = 0; iSequIni < DgvPercorsi.RowCount - 1; iSequIni++)
            {
                string valore = Convert.ToString(DgvPercorsi.Rows[iSequIni].Cells[1].Value);
                if (valore != ControlSave.Tx_Percorso_Nativo)
                {
                    if (!Directory.Exists(valore)) return iSequIni;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the index of the first unacceptable filter, or -1. A filter is unacceptable if
        /// it holds "§" twice, is empty, or repeats an earlier one while duplicates are disabled.
        /// Example: "ab§cd§" finds "§" at
        /// 2 and then at 5, so its row is returned. "ab§cd" finds none after 2, so it goes on to
        /// the duplicate test.
        /// </summary>
        private int FiltroDoppio()
        {
            // Creazione lista di comparazione.
            var ComparaFiltri = new SortedList();
            for (int iSequIni = 0; iSequIni < DgvPercorsi.RowCount - 1; iSequIni++)
            {
                string filtro;
                int iSequ = 0;
                filtro = Convert.ToString(DgvPercorsi.Rows[iSequIni].Cells[0].Value);
                // With no "§", iSequ becomes -1, the second search is skipped and the test on the
                // next line fails. A single "§" leaves -1 after the second search.
                iSequ = filtro.IndexOf("§", iSequ);
                // '°' Aggiunta di un metodo di controllo del filtro
                if (iSequ >= 0)
                {
                    iSequ = filtro.IndexOf("§", iSequ + 1);
                }
                if (iSequ > 0) return iSequIni;
                if (filtro != "" & !ComparaFiltri.ContainsKey(filtro))
                {
                    // The SortedList is used only for key lookup; the stored row index is never
                    // read.
                    ComparaFiltri.Add(filtro, Convert.ToString(iSequIni));
                }
                else if (filtro == "" || !Program.CS.SEst.FiltriDoppi) return iSequIni;
            }
            return -1;
        }

        // '°'v.3.3.0
        private void CopiaLista()
        {
            // Elimina dati lista di trasferimento.
            Program.CS.listPercorsi.Clear();

            // Copia dati da datagridview a lista.
            int i = 0;
            // Skips the grid's last row. The i++ sits in the last argument, so all three cells of
            // one entry come from the same row before i moves on.
            while (i < DgvPercorsi.RowCount - 1)
            {
                string valorecella;
                // Turns the native display text back into the marker "<Nativo>". Any other text,
                // including an empty one, is stored as written.
                valorecella = Convert.ToString(DgvPercorsi.Rows[i].Cells[1].Value) != ControlSave.Tx_Percorso_Nativo ? Convert.ToString(DgvPercorsi.Rows[i].Cells[1].Value) : "<Nativo>";
                Program.CS.listPercorsi.Add(new List<string>() { Convert.ToString(DgvPercorsi.Rows[i].Cells[0].Value),
                                                                         valorecella,
                                                                         Convert.ToString(DgvPercorsi.Rows[i++].Cells[2].Value)});

            }
        }

        // '°'a.4.8.1
        private void CaricaLista()
        {
            // Copia dati da lista a datagridview.
            int i = 0;
            // Each list entry is read as filter, path, note at positions 0 to 2, so every entry
            // must hold at least three strings. The i++ advances only after the note is read.
            while( i < Program.CS.listPercorsi.Count)
            {
                string ValorePerce;
                ValorePerce = Program.CS.listPercorsi[i][1] != "<Nativo>" ? Program.CS.listPercorsi[i][1] : ControlSave.Tx_Percorso_Nativo;
                 DgvPercorsi.Rows.Add(Program.CS.listPercorsi[i][0], ValorePerce, Program.CS.listPercorsi[i++][2]);
            }
        }


        /// <summary>
        /// Switches the first column header between filter and value. The property group is enabled
        /// only in property mode. ComCampo.Text is restored from Tag, which ComCampo_TextChanged
        /// keeps current.
        /// </summary>
        private void Modalita()
        {
            DgvPercorsi.Columns[0].HeaderText = RadFiltro.Checked ? Lingue.Lingua.Filtro : Lingue.Lingua.Valore;
            GroProprieta.Enabled = !RadFiltro.Checked;
            ComCampo.Text = ComCampo.Tag.ToString();
        }

        /// <summary>
        /// Disposes the designer component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and connects their events. The designer defaults are file-name mode,
        /// 2D, Custom ticked and the case box ticked, until Load replaces them with the stored
        /// settings.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPercorsi));
            FolderBrowserDialog1 = new FolderBrowserDialog();
            CheCustomFiltro = new CheckBox();
            RadFile3D = new RadioButton();
            RadFile2D = new RadioButton();
            ComCampo = new ComboBox();
            label15 = new Label();
            PanFiltro = new Panel();
            label14 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label9 = new Label();
            label8 = new Label();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            label4 = new Label();
            label3 = new Label();
            label2 = new Label();
            label1 = new Label();
            RadProprieta = new RadioButton();
            label13 = new Label();
            RadFiltro = new RadioButton();
            TexPredef = new TextBox();
            LabPredef = new Label();
            ButBrowsePercorso = new Button();
            ButOk = new Button();
            ButAnnulla = new Button();
            ButElimina = new Button();
            ButNuovo = new Button();
            DgvPercorsi = new DataGridView();
            Valore = new DataGridViewTextBoxColumn();
            Percorso = new DataGridViewTextBoxColumn();
            Note = new DataGridViewTextBoxColumn();
            ButNativoPercorso = new Button();
            PanModalità = new Panel();
            GroProprieta = new GroupBox();
            CheAttivaPredef = new CheckBox();
            CheCaseOpzione = new CheckBox();
            CheFileEstensione = new CheckBox();
            CheFiltriDoppi = new CheckBox();
            PanFiltro.SuspendLayout();
            ((ISupportInitialize)DgvPercorsi).BeginInit();
            PanModalità.SuspendLayout();
            GroProprieta.SuspendLayout();
            SuspendLayout();
            // 
            // CheCustomFiltro
            // 
            CheCustomFiltro.AutoSize = true;
            CheCustomFiltro.CheckAlign = ContentAlignment.MiddleRight;
            CheCustomFiltro.Checked = true;
            CheCustomFiltro.CheckState = CheckState.Checked;
            CheCustomFiltro.Location = new Point(290, 34);
            CheCustomFiltro.Name = "CheCustomFiltro";
            CheCustomFiltro.Size = new Size(61, 17);
            CheCustomFiltro.TabIndex = 13;
            CheCustomFiltro.Text = "Custom";
            CheCustomFiltro.UseVisualStyleBackColor = true;
            CheCustomFiltro.CheckedChanged += CheCustomFiltro_CheckedChanged;
            // 
            // RadFile3D
            // 
            RadFile3D.AutoSize = true;
            RadFile3D.Location = new Point(122, 0);
            RadFile3D.Name = "RadFile3D";
            RadFile3D.Size = new Size(39, 17);
            RadFile3D.TabIndex = 11;
            RadFile3D.Text = "3D";
            RadFile3D.UseVisualStyleBackColor = true;
            // 
            // RadFile2D
            // 
            RadFile2D.AutoSize = true;
            RadFile2D.Checked = true;
            RadFile2D.Location = new Point(77, 0);
            RadFile2D.Name = "RadFile2D";
            RadFile2D.Size = new Size(39, 17);
            RadFile2D.TabIndex = 10;
            RadFile2D.TabStop = true;
            RadFile2D.Text = "2D";
            RadFile2D.UseVisualStyleBackColor = true;
            // 
            // ComCampo
            // 
            ComCampo.DropDownStyle = ComboBoxStyle.DropDownList;
            ComCampo.FormattingEnabled = true;
            ComCampo.ItemHeight = 13;
            ComCampo.Location = new Point(59, 30);
            ComCampo.Name = "ComCampo";
            ComCampo.Size = new Size(213, 21);
            ComCampo.TabIndex = 12;
            ComCampo.TextChanged += ComCampo_TextChanged;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new Point(8, 33);
            label15.Name = "label15";
            label15.Size = new Size(41, 13);
            label15.TabIndex = 27;
            label15.Text = "Nome :";
            // 
            // PanFiltro
            // 
            PanFiltro.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            PanFiltro.BackColor = SystemColors.Control;
            PanFiltro.Controls.Add(label14);
            PanFiltro.Controls.Add(label10);
            PanFiltro.Controls.Add(label11);
            PanFiltro.Controls.Add(label12);
            PanFiltro.Controls.Add(label9);
            PanFiltro.Controls.Add(label8);
            PanFiltro.Controls.Add(label7);
            PanFiltro.Controls.Add(label6);
            PanFiltro.Controls.Add(label5);
            PanFiltro.Controls.Add(label4);
            PanFiltro.Controls.Add(label3);
            PanFiltro.Controls.Add(label2);
            PanFiltro.Controls.Add(label1);
            PanFiltro.Location = new Point(10, 280);
            PanFiltro.Name = "PanFiltro";
            PanFiltro.Size = new Size(286, 125);
            PanFiltro.TabIndex = 34;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new Point(5, 55);
            label14.Name = "label14";
            label14.Padding = new Padding(0, 2, 0, 0);
            label14.Size = new Size(19, 15);
            label14.TabIndex = 20;
            label14.Text = "[ £";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(22, 55);
            label10.Name = "label10";
            label10.Padding = new Padding(0, 2, 0, 0);
            label10.Size = new Size(77, 15);
            label10.TabIndex = 19;
            label10.Text = "]  Alfanumerico";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(22, 100);
            label11.Name = "label11";
            label11.Padding = new Padding(0, 2, 0, 0);
            label11.Size = new Size(188, 15);
            label11.TabIndex = 18;
            label11.Text = "]  Indicatore di inizio porzione terminale";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(5, 100);
            label12.Name = "label12";
            label12.Padding = new Padding(0, 2, 0, 0);
            label12.Size = new Size(19, 15);
            label12.TabIndex = 17;
            label12.Text = "[ §";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(22, 85);
            label9.Name = "label9";
            label9.Padding = new Padding(0, 2, 0, 0);
            label9.Size = new Size(254, 15);
            label9.TabIndex = 14;
            label9.Text = "]  Qualsiasi ( in quantità non definita se prima di [ § ] )";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(22, 70);
            label8.Name = "label8";
            label8.Padding = new Padding(0, 2, 0, 0);
            label8.Size = new Size(58, 15);
            label8.TabIndex = 13;
            label8.Text = "]  Qualsiasi";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(22, 40);
            label7.Name = "label7";
            label7.Padding = new Padding(0, 2, 0, 0);
            label7.Size = new Size(53, 15);
            label7.TabIndex = 12;
            label7.Text = "]  Numero";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(22, 25);
            label6.Name = "label6";
            label6.Padding = new Padding(0, 2, 0, 0);
            label6.Size = new Size(59, 15);
            label6.TabIndex = 11;
            label6.Text = "]  Carattere";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(5, 85);
            label5.Name = "label5";
            label5.Padding = new Padding(0, 2, 0, 0);
            label5.Size = new Size(17, 15);
            label5.TabIndex = 6;
            label5.Text = "[ *";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(5, 70);
            label4.Name = "label4";
            label4.Padding = new Padding(0, 2, 0, 0);
            label4.Size = new Size(19, 15);
            label4.TabIndex = 5;
            label4.Text = "[ ?";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(5, 40);
            label3.Name = "label3";
            label3.Padding = new Padding(0, 2, 0, 0);
            label3.Size = new Size(21, 15);
            label3.TabIndex = 4;
            label3.Text = "[ %";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(5, 25);
            label2.Name = "label2";
            label2.Padding = new Padding(0, 2, 0, 0);
            label2.Size = new Size(22, 15);
            label2.TabIndex = 3;
            label2.Text = "[ $ ";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(0, 1);
            label1.Name = "label1";
            label1.Size = new Size(112, 13);
            label1.TabIndex = 2;
            label1.Text = "Caratteri speciali filtro :";
            // 
            // RadProprieta
            // 
            RadProprieta.AutoSize = true;
            RadProprieta.Location = new Point(78, 3);
            RadProprieta.Name = "RadProprieta";
            RadProprieta.Size = new Size(67, 17);
            RadProprieta.TabIndex = 17;
            RadProprieta.Text = "Proprietà";
            RadProprieta.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            label13.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            label13.AutoSize = true;
            label13.Location = new Point(390, 393);
            label13.Name = "label13";
            label13.Size = new Size(53, 13);
            label13.TabIndex = 35;
            label13.Text = "Modalità :";
            // 
            // RadFiltro
            // 
            RadFiltro.AutoSize = true;
            RadFiltro.Checked = true;
            RadFiltro.Location = new Point(3, 3);
            RadFiltro.Name = "RadFiltro";
            RadFiltro.Size = new Size(69, 17);
            RadFiltro.TabIndex = 16;
            RadFiltro.TabStop = true;
            RadFiltro.Text = "Nome file";
            RadFiltro.UseVisualStyleBackColor = true;
            RadFiltro.CheckedChanged += RadFiltro_CheckedChanged;
            // 
            // TexPredef
            // 
            TexPredef.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TexPredef.Location = new Point(125, 254);
            TexPredef.Name = "TexPredef";
            TexPredef.Size = new Size(689, 20);
            TexPredef.TabIndex = 4;
            TexPredef.Enter += TexPredef_Enter;
            TexPredef.MouseDoubleClick += TexPredef_MouseDoubleClick;
            // 
            // LabPredef
            // 
            LabPredef.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LabPredef.AutoSize = true;
            LabPredef.Location = new Point(9, 257);
            LabPredef.Name = "LabPredef";
            LabPredef.Size = new Size(107, 13);
            LabPredef.TabIndex = 34;
            LabPredef.Text = "Percorso predefinito :";
            // 
            // ButBrowsePercorso
            // 
            ButBrowsePercorso.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButBrowsePercorso.Location = new Point(601, 280);
            ButBrowsePercorso.Name = "ButBrowsePercorso";
            ButBrowsePercorso.Size = new Size(105, 23);
            ButBrowsePercorso.TabIndex = 7;
            ButBrowsePercorso.Text = "Cerca percorso...";
            ButBrowsePercorso.UseVisualStyleBackColor = true;
            ButBrowsePercorso.Click += ButBrowsePercorso_Click;
            // 
            // ButOk
            // 
            ButOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButOk.Location = new Point(648, 389);
            ButOk.Name = "ButOk";
            ButOk.Size = new Size(81, 23);
            ButOk.TabIndex = 18;
            ButOk.Text = "Ok";
            ButOk.UseVisualStyleBackColor = true;
            ButOk.Click += ButOk_Click;
            // 
            // ButAnnulla
            // 
            ButAnnulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButAnnulla.Location = new Point(735, 389);
            ButAnnulla.Name = "ButAnnulla";
            ButAnnulla.Size = new Size(81, 23);
            ButAnnulla.TabIndex = 19;
            ButAnnulla.Text = "Annulla";
            ButAnnulla.UseVisualStyleBackColor = true;
            ButAnnulla.Click += ButAnnulla_Click;
            // 
            // ButElimina
            // 
            ButElimina.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButElimina.Location = new Point(491, 280);
            ButElimina.Name = "ButElimina";
            ButElimina.Size = new Size(105, 23);
            ButElimina.TabIndex = 6;
            ButElimina.Text = "Elimina riga";
            ButElimina.UseVisualStyleBackColor = true;
            ButElimina.Click += ButElimina_Click;
            // 
            // ButNuovo
            // 
            ButNuovo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButNuovo.Location = new Point(381, 280);
            ButNuovo.Name = "ButNuovo";
            ButNuovo.Size = new Size(105, 23);
            ButNuovo.TabIndex = 5;
            ButNuovo.Text = "Nuova riga";
            ButNuovo.UseVisualStyleBackColor = true;
            ButNuovo.Click += ButNuovo_Click;
            // 
            // DgvPercorsi
            // 
            DgvPercorsi.AllowUserToOrderColumns = true;
            DgvPercorsi.AllowUserToResizeRows = false;
            DgvPercorsi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            DgvPercorsi.BorderStyle = BorderStyle.None;
            DgvPercorsi.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DgvPercorsi.Columns.AddRange(new DataGridViewColumn[] { Valore, Percorso, Note });
            DgvPercorsi.Location = new Point(8, 7);
            DgvPercorsi.Name = "DgvPercorsi";
            DgvPercorsi.RowHeadersWidth = 30;
            DgvPercorsi.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DgvPercorsi.Size = new Size(808, 218);
            DgvPercorsi.TabIndex = 0;
            DgvPercorsi.CellClick += DgvPercorsi_CellClick;
            DgvPercorsi.CellDoubleClick += DgvPercorsi_CellDoubleClick;
            DgvPercorsi.CellEnter += DgvPercorsi_CellEnter;
            DgvPercorsi.RowHeaderMouseClick += DgvPercorsi_RowHeaderMouseClick;
            DgvPercorsi.SelectionChanged += DgvPercorsi_SelectionChanged;
            DgvPercorsi.Enter += DgvPercorsi_Enter;
            // 
            // Valore
            // 
            Valore.FillWeight = 53.2995f;
            Valore.HeaderText = "FiltroXX";
            Valore.Name = "Valore";
            Valore.Width = 158;
            // 
            // Percorso
            // 
            Percorso.FillWeight = 190.9564f;
            Percorso.HeaderText = "Percorso";
            Percorso.Name = "Percorso";
            Percorso.Width = 500;
            // 
            // Note
            // 
            Note.FillWeight = 55.74416f;
            Note.HeaderText = "Note";
            Note.Name = "Note";
            Note.Width = 165;
            // 
            // ButNativoPercorso
            // 
            ButNativoPercorso.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButNativoPercorso.Location = new Point(711, 280);
            ButNativoPercorso.Name = "ButNativoPercorso";
            ButNativoPercorso.Size = new Size(105, 23);
            ButNativoPercorso.TabIndex = 8;
            ButNativoPercorso.Text = "Percorso nativo";
            ButNativoPercorso.UseVisualStyleBackColor = true;
            ButNativoPercorso.Click += ButNativoPercorso_Click;
            // 
            // PanModalità
            // 
            PanModalità.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            PanModalità.Controls.Add(RadProprieta);
            PanModalità.Controls.Add(RadFiltro);
            PanModalità.Location = new Point(445, 388);
            PanModalità.Name = "PanModalità";
            PanModalità.Size = new Size(176, 25);
            PanModalità.TabIndex = 15;
            PanModalità.Enter += PanModalità_Enter;
            // 
            // GroProprieta
            // 
            GroProprieta.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            GroProprieta.Controls.Add(CheCustomFiltro);
            GroProprieta.Controls.Add(ComCampo);
            GroProprieta.Controls.Add(RadFile3D);
            GroProprieta.Controls.Add(label15);
            GroProprieta.Controls.Add(RadFile2D);
            GroProprieta.Location = new Point(382, 318);
            GroProprieta.Name = "GroProprieta";
            GroProprieta.Size = new Size(432, 57);
            GroProprieta.TabIndex = 9;
            GroProprieta.TabStop = false;
            GroProprieta.Text = "Proprietà file ";
            // 
            // CheAttivaPredef
            // 
            CheAttivaPredef.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CheAttivaPredef.AutoSize = true;
            CheAttivaPredef.CheckAlign = ContentAlignment.MiddleRight;
            CheAttivaPredef.Location = new Point(662, 233);
            CheAttivaPredef.Name = "CheAttivaPredef";
            CheAttivaPredef.Size = new Size(150, 17);
            CheAttivaPredef.TabIndex = 3;
            CheAttivaPredef.Text = "Abilita percorso predefinito";
            CheAttivaPredef.UseVisualStyleBackColor = true;
            CheAttivaPredef.CheckedChanged += CheAttivaPredef_CheckedChanged;
            // 
            // CheCaseOpzione
            // 
            CheCaseOpzione.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CheCaseOpzione.AutoSize = true;
            CheCaseOpzione.Checked = true;
            CheCaseOpzione.CheckState = CheckState.Checked;
            CheCaseOpzione.Location = new Point(320, 392);
            CheCaseOpzione.Name = "CheCaseOpzione";
            CheCaseOpzione.Size = new Size(57, 17);
            CheCaseOpzione.TabIndex = 14;
            CheCaseOpzione.Text = "( A=a )";
            CheCaseOpzione.UseVisualStyleBackColor = true;
            // 
            // CheFileEstensione
            // 
            CheFileEstensione.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CheFileEstensione.AutoSize = true;
            CheFileEstensione.CheckAlign = ContentAlignment.MiddleRight;
            CheFileEstensione.Location = new Point(9, 233);
            CheFileEstensione.Name = "CheFileEstensione";
            CheFileEstensione.Size = new Size(229, 17);
            CheFileEstensione.TabIndex = 1;
            CheFileEstensione.Text = "Suddivisione in sottocartelle per estensione";
            CheFileEstensione.UseVisualStyleBackColor = true;
            // 
            // CheFiltriDoppi
            // 
            CheFiltriDoppi.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CheFiltriDoppi.AutoSize = true;
            CheFiltriDoppi.CheckAlign = ContentAlignment.MiddleRight;
            CheFiltriDoppi.Location = new Point(253, 233);
            CheFiltriDoppi.Name = "CheFiltriDoppi";
            CheFiltriDoppi.Size = new Size(101, 17);
            CheFiltriDoppi.TabIndex = 2;
            CheFiltriDoppi.Text = "Abilita filtri doppi";
            CheFiltriDoppi.UseVisualStyleBackColor = true;
            CheFiltriDoppi.CheckedChanged += CheFiltriDoppi_CheckedChanged;
            // 
            // FrmPercorsi
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(824, 423);
            Controls.Add(CheFiltriDoppi);
            Controls.Add(CheFileEstensione);
            Controls.Add(CheCaseOpzione);
            Controls.Add(GroProprieta);
            Controls.Add(PanModalità);
            Controls.Add(ButNativoPercorso);
            Controls.Add(PanFiltro);
            Controls.Add(label13);
            Controls.Add(CheAttivaPredef);
            Controls.Add(TexPredef);
            Controls.Add(LabPredef);
            Controls.Add(ButBrowsePercorso);
            Controls.Add(ButOk);
            Controls.Add(ButAnnulla);
            Controls.Add(ButElimina);
            Controls.Add(ButNuovo);
            Controls.Add(DgvPercorsi);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MinimumSize = new Size(750, 320);
            Name = "FrmPercorsi";
            StartPosition = FormStartPosition.Manual;
            Text = "Percorsi";
            Load += FrmPercorsi_Load;
            PanFiltro.ResumeLayout(false);
            PanFiltro.PerformLayout();
            ((ISupportInitialize)DgvPercorsi).EndInit();
            PanModalità.ResumeLayout(false);
            PanModalità.PerformLayout();
            GroProprieta.ResumeLayout(false);
            GroProprieta.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
