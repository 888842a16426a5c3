/*
 * Edits the list of filter folders kept in Program.CS.SEst.InvioFiltriListPercorsi through a grid
 * with two columns, path and note. The constructor reads the list and loads it into the grid, and
 * Load then applies the saved column order and widths. The grid's event handlers keep the new,
 * delete and browse buttons enabled only for real rows, never for the grid's trailing add-row, and
 * the folder dialog writes into the current path cell. On OK the rows are checked first for
 * duplicates and then for missing folders. Only when both checks pass is the list rebuilt from the
 * grid, written, and the layout stored if SaveExit is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace Imposta
{
    public class FrmPercorsiFiltro : Form
    {
        /// <summary>
        /// True only when the current cell is in the path column and not on the trailing add-row;
        /// every grid handler recomputes it and copies it into the browse button's Enabled state.
        /// </summary>
        private bool flagPercorsoAttivo;
        private IContainer components;

        internal FolderBrowserDialog FolderBrowserDialog1;
        internal Button ButBrowsePercorso;
        internal Button ButOk;
        internal Button ButAnnulla;
        internal Button ButElimina;
        internal Button ButNuovo;
        private DataGridView DgvPercorsiFiltro;
        private DataGridViewTextBoxColumn Percorso;
        private DataGridViewTextBoxColumn Note;

        public FrmPercorsiFiltro()
        {
            InitializeComponent();

            // These captions from Lingue.Lingua replace the designer text, so they must come after
            // InitializeComponent.
            ButBrowsePercorso.Text = Imposta.Lingue.Lingua.Cerca_Percorso;
            ButOk.Text = Imposta.Lingue.Lingua.Ok;
            ButAnnulla.Text = Imposta.Lingue.Lingua.Annulla;
            ButElimina.Text = Imposta.Lingue.Lingua.Elimina_Riga;
            ButNuovo.Text = Imposta.Lingue.Lingua.Nuova_Riga;

            Percorso.HeaderText = Imposta.Lingue.Lingua.Percorso_1;
            Note.HeaderText = Imposta.Lingue.Lingua.Note;

            Text = Imposta.Lingue.Lingua.Percorsi_Filtro;

                                                                          // legge tutti i percorsi filtro
            Program.CS.ReadPercorsiFiltro(true);
                                                                          // trasferisce in DataGridView i percorsi filtro
            CaricaDirLista();
        }

        /// <summary>
        /// Load runs after the constructor has filled the grid, so the saved DisplayIndex and Width
        /// apply to columns that already hold data. The buttons start disabled because no cell has
        /// been entered yet; the grid's Enter and CellEnter handlers enable them.
        /// </summary>
        private void FrmPercorsi_Load(object sender, EventArgs e)
        {
                                                                          // setta la posizione delle colonne
            DgvPercorsiFiltro.Columns[0].DisplayIndex = Program.CS.PercorsiDirPColPercorsi;
            DgvPercorsiFiltro.Columns[1].DisplayIndex = Program.CS.PercorsiDirPColNote;

                                                                          // setta la larghezza delle colonne
            DgvPercorsiFiltro.Columns[0].Width = Program.CS.PercorsiDirWColPercorsi;
            DgvPercorsiFiltro.Columns[1].Width = Program.CS.PercorsiDirWColNote;

            ButNuovo.Enabled = false;

            ButElimina.Enabled = false;

            flagPercorsoAttivo = false;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
        }

        /// <summary>
        /// Only this handler checks CurrentRow for null before reading it; the other handlers
        /// assume there is a current cell.
        /// </summary>
        private void DgvPercorsiFiltro_Enter(object sender, EventArgs e)
        {
            ButNuovo.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0;
            // The last row, at index Rows.Count - 1, is the placeholder for new entries, so delete
            // stays off while it is the first selected row. For example, with three entries the
            // placeholder has index 3.
            ButElimina.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0 && DgvPercorsiFiltro.SelectedRows[0].Index != DgvPercorsiFiltro.Rows.Count - 1;

            if (DgvPercorsiFiltro.CurrentRow == null) return;

            flagPercorsoAttivo = DgvPercorsiFiltro.CurrentCell.ColumnIndex == 0 & DgvPercorsiFiltro.CurrentRow.Index != DgvPercorsiFiltro.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
        }

        private void DgvPercorsiFiltro_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // This runs whenever a cell gains focus, so moving between the path and note columns
            // switches the browse button on and off.
            ButNuovo.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0 && DgvPercorsiFiltro.SelectedRows[0].Index != DgvPercorsiFiltro.Rows.Count - 1;

            flagPercorsoAttivo = DgvPercorsiFiltro.CurrentCell.ColumnIndex == 0 & DgvPercorsiFiltro.CurrentRow.Index != DgvPercorsiFiltro.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
        }

        private void DgvPercorsiFiltro_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This repeats the refresh on a click, which covers a click on the cell that is
            // already current, where CellEnter does not run.
            ButNuovo.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0 && DgvPercorsiFiltro.SelectedRows[0].Index != DgvPercorsiFiltro.Rows.Count - 1;

            flagPercorsoAttivo = DgvPercorsiFiltro.CurrentCell.ColumnIndex == 0 & DgvPercorsiFiltro.CurrentRow.Index != DgvPercorsiFiltro.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
        }

        private void DgvPercorsiFiltro_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a header has RowIndex -1 and never matches the current row. The
            // browse button's state serves as the check that the cell is a path cell on a real
            // row.
            if (e.RowIndex != DgvPercorsiFiltro.CurrentRow.Index || e.ColumnIndex < 0 || !ButBrowsePercorso.Enabled ) return;

                                                                          // cambia la cella corrente per riposizionarsi sulla cella cliccata
            DgvPercorsiFiltro.CurrentCell = DgvPercorsiFiltro[0, 0];
            DgvPercorsiFiltro.CurrentCell = DgvPercorsiFiltro[e.ColumnIndex, e.RowIndex];

            // The dialog's owner is a new form whose TopMost follows Program.PrimoPiano, so the
            // dialog stacks the way that setting asks.
            using (var owner = new Form{ TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
                if (FolderBrowserDialog1.ShowDialog(owner) != DialogResult.OK) return;

                                                                          // in SelectedPath mette il percorso prescelto
            var str = FolderBrowserDialog1.SelectedPath;

            // An empty SelectedPath leaves the cell unchanged.
            if (str != "")
                DgvPercorsiFiltro.CurrentCell.Value = str;
        }

        private void DgvPercorsiFiltro_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ButNuovo.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0;
            ButElimina.Enabled = DgvPercorsiFiltro.SelectedRows.Count > 0 && DgvPercorsiFiltro.SelectedRows[0].Index != DgvPercorsiFiltro.Rows.Count - 1;

            flagPercorsoAttivo = DgvPercorsiFiltro.CurrentCell.ColumnIndex == 0 & DgvPercorsiFiltro.CurrentRow.Index != DgvPercorsiFiltro.Rows.Count - 1;
            ButBrowsePercorso.Enabled = flagPercorsoAttivo;
        }

        private void DgvPercorsiFiltro_SelectionChanged(object sender, EventArgs e)
        {
            // The caption turns plural as soon as more than one row is selected.
            ButElimina.Text = DgvPercorsiFiltro.SelectedRows.Count > 1 ? Lingue.Lingua.Elimina_Righe : Lingue.Lingua.Elimina_Riga;
        }

        private void ButNuovo_Click(object sender, EventArgs e)
        {
            // With entries A, B, C and the current row at index 1, the loop copies each row into
            // the one below, working from the bottom up. The result is A, blank, B, C.
            DgvPercorsiFiltro.Rows.Add();                                 // aggiunge una riga in fondo vuota
            var indice = DgvPercorsiFiltro.CurrentCell.RowIndex;           // registra indice riga selezionata
            int i;                                                        // sposta tutte le righe di 1
            for (i = DgvPercorsiFiltro.Rows.Count - 1; i > indice; i--)
            {
                DgvPercorsiFiltro.Rows[i].Cells[0].Value = DgvPercorsiFiltro.Rows[i - 1].Cells[0].Value;
                DgvPercorsiFiltro.Rows[i].Cells[1].Value = DgvPercorsiFiltro.Rows[i - 1].Cells[1].Value;
            }
            // When the loop ends, i equals indice, so the row the user was on is the one that gets
            // blanked.
            DgvPercorsiFiltro.Rows[i].Cells[0].Value = "";                 // svuota la riga registrata
            DgvPercorsiFiltro.Rows[i].Cells[1].Value = "";
        }

        private void ButElimina_Click(object sender, EventArgs e)
        {
            // Each removal drops that row from SelectedRows, so index 0 always points to the next
            // selected row, and n caps the loop at the original count. The add-row is skipped and
            // never removed.
            var n = DgvPercorsiFiltro.SelectedRows.Count;
            while (n-- > 0)
                                                                          // non ammette la cancellazione dell'ultima linea
                if (DgvPercorsiFiltro.SelectedRows[0].Index != DgvPercorsiFiltro.Rows.Count - 1)
                    DgvPercorsiFiltro.Rows.RemoveAt(DgvPercorsiFiltro.SelectedRows[0].Index);
        }

        private void ButBrowsePercorso_Click(object sender, EventArgs e)
        {
            // The value goes to the current cell, which this button's enablement keeps in the path
            // column of a real row.
            using (var owner = new Form { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
                if (FolderBrowserDialog1.ShowDialog(owner) != DialogResult.OK) return;

                                                                          // in SelectedPath mette il percorso prescelto
            var str = FolderBrowserDialog1.SelectedPath;
            if (str != "") DgvPercorsiFiltro.CurrentCell.Value = str;
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
                                                                          // se indice è -1 i percorsi non sono doppi
            int indice;
            // Duplicates are checked first and existence second. On either failure the offending
            // row is selected and made current, and the form stays open for correction.
            if ((indice = FiltroDirDoppio()) == -1)
            {
                                                                          // se indice è -1 i percorsi esistono tutti
                if ((indice = PercorsoNonValido()) != -1)
                {
                    MsgFormSelect.MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_011, Program.NewLine(Lingue.Lingua.Msg_Text_012), 3, 1, Lingue.Lingua.Ok, "", "", "");
                    DgvPercorsiFiltro.ClearSelection();
                    DgvPercorsiFiltro.Rows[indice].Selected = true;
                    DgvPercorsiFiltro.CurrentCell = DgvPercorsiFiltro.Rows[indice].Cells[0];

                    return;
                }
                                                                          // copia datagridview in list
                CopiaDirLista();
                                                                          // registra i percorsi filtro
                Program.CS.WriterPercorsiFiltro(Program.CS.SEst.InvioFiltriListPercorsi);

                // Column order, widths and window bounds are stored only when SaveExit is set; the
                // list itself is written either way.
                if (Program.CS.SaveExit)
                {
                    Program.CS.PercorsiDirPColPercorsi = DgvPercorsiFiltro.Columns[0].DisplayIndex;
                    Program.CS.PercorsiDirPColNote = DgvPercorsiFiltro.Columns[1].DisplayIndex;
                    Program.CS.PercorsiDirWColPercorsi = DgvPercorsiFiltro.Columns[0].Width;
                    Program.CS.PercorsiDirWColNote = DgvPercorsiFiltro.Columns[1].Width;
                    Program.CS.PercorsiDirLeft = Left;
                    Program.CS.PercorsiDirTop = Top;
                    Program.CS.PercorsiDirWidth = Width;
                    Program.CS.PercorsiDirHeight = Height;
                }

                // Close on a modal form keeps the instance alive rather than disposing it.
                Close();
            }
            else
            {
                MsgFormSelect.MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_012, Program.NewLine(Lingue.Lingua.Msg_Text_013), 3, 1, Lingue.Lingua.Ok, "", "", "");
                DgvPercorsiFiltro.ClearSelection();
                DgvPercorsiFiltro.Rows[indice].Selected = true;
                DgvPercorsiFiltro.CurrentCell = DgvPercorsiFiltro.Rows[indice].Cells[0];
            }
        }

        private void ButAnnulla_Click(object sender, EventArgs e)
        {
             Close();
        }

        /// <summary>
        /// Only real rows are scanned, stopping before the add-row, and the first path that is not
        /// an existing directory is returned. An empty cell converts to "", which Directory.Exists
        /// reports as false, so a blank row among the entries is flagged here.
        /// </summary>
        private int PercorsoNonValido()
        {
            for (var a = 0; a < DgvPercorsiFiltro.RowCount - 1; a++)
                if (!System.IO.Directory.Exists(Convert.ToString(DgvPercorsiFiltro.Rows[a].Cells[0].Value)))
                    return a;

            return -1;
        }
                                                                          // verifica se in DataGridView ci sono percorsi uguali
                                                                          // restituisce indice percorso o -1 se non ha trovato percorsi uguali
        private int FiltroDirDoppio()
        {
                                                                          // crea l'array ordinato dei percorsi
            var array = new SortedList();

            // SortedList.Add throws when the key is already present, and that exception is the
            // duplicate signal. Because i++ is evaluated as an argument before Add runs, i has
            // already moved past the row when the catch executes, so i - 1 is the offending row.
            // For example, with paths A, B, A, Add fails at row 2 while i is 3, and the method
            // returns 2.
            var i = 0;
            while (i < DgvPercorsiFiltro.RowCount - 1)
            {
                var dir = "";
                try
                {
                    dir = Convert.ToString(DgvPercorsiFiltro.Rows[i].Cells[0].Value);
                                                                          // aggiunge al sortedlist tutti gl'item se le chiavi sono tutte diverse
                                                                          // altrimenti restituisce errore
                    array.Add(dir, Convert.ToString(i++));
                }
                catch
                {
                    // Duplicates that are blank or only whitespace are ignored here and left to
                    // PercorsoNonValido, which reports them as missing folders.
                    if (Convert.ToString(DgvPercorsiFiltro.Rows[i - 1].Cells[0].Value).Trim() != "")
                        return i - 1;
                }
            }
            return -1;
        }

                                                                          // copia datagridview in list
        private void CopiaDirLista()
        {
            // The list is cleared and rebuilt, so the grid order becomes the stored order and
            // deleted rows disappear.
            Program.CS.SEst.InvioFiltriListPercorsi.Clear();
            var a = 0;
            while (a < DgvPercorsiFiltro.RowCount - 1)
            {
                // Each entry is a pair of strings, path then note. The a++ sits on the second
                // element, and initializer elements are evaluated in order, so both values come
                // from the same row.
                var aggiornamentiList = new System.Collections.Generic.List<string>
                {
                    Convert.ToString(DgvPercorsiFiltro.Rows[a].Cells[0].Value),
                    Convert.ToString(DgvPercorsiFiltro.Rows[a++].Cells[1].Value),
                };

                                                                          // registra su list
                Program.CS.SEst.InvioFiltriListPercorsi.Add(aggiornamentiList);
            }
        }
                                                                          // carica DataGridView
        private void CaricaDirLista()
        {
            // Each inner list supplies the path at index 0 and the note at index 1, and the i++ in
            // the second argument runs after the first is read. Rows.Add places each row above the
            // add-row.
            var i = 0;
            while (i < Program.CS.SEst.InvioFiltriListPercorsi.Count)
                DgvPercorsiFiltro.Rows.Add(Program.CS.SEst.InvioFiltriListPercorsi[i][0], Program.CS.SEst.InvioFiltriListPercorsi[i++][1]);
        }
        /// <summary>
        /// Frees the designer's components before the base form is disposed.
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
        /// AllowUserToOrderColumns lets the user drag columns, which is why display indexes are
        /// saved on OK. StartPosition Manual makes the form open at its assigned Location instead
        /// of centered. The captions set here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            var componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FrmPercorsiFiltro));
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.ButBrowsePercorso = new System.Windows.Forms.Button();
            this.ButOk = new System.Windows.Forms.Button();
            this.ButAnnulla = new System.Windows.Forms.Button();
            this.ButElimina = new System.Windows.Forms.Button();
            this.ButNuovo = new System.Windows.Forms.Button();
            this.DgvPercorsiFiltro = new System.Windows.Forms.DataGridView();
            this.Percorso = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Note = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.DgvPercorsiFiltro)).BeginInit();
            this.SuspendLayout();
            // ButBrowsePercorso
            this.ButBrowsePercorso.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButBrowsePercorso.Location = new System.Drawing.Point(228, 137);
            this.ButBrowsePercorso.Name = "ButBrowsePercorso";
            this.ButBrowsePercorso.Size = new System.Drawing.Size(105, 23);
            this.ButBrowsePercorso.TabIndex = 3;
            this.ButBrowsePercorso.Text = "Cerca percorso...";
            this.ButBrowsePercorso.UseVisualStyleBackColor = true;
            this.ButBrowsePercorso.Click += new System.EventHandler(this.ButBrowsePercorso_Click);
            // ButOk
            this.ButOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButOk.Location = new System.Drawing.Point(574, 137);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(81, 23);
            this.ButOk.TabIndex = 4;
            this.ButOk.Text = "Ok";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // ButAnnulla
            this.ButAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButAnnulla.Location = new System.Drawing.Point(661, 137);
            this.ButAnnulla.Name = "ButAnnulla";
            this.ButAnnulla.Size = new System.Drawing.Size(81, 23);
            this.ButAnnulla.TabIndex = 5;
            this.ButAnnulla.Text = "Annulla";
            this.ButAnnulla.UseVisualStyleBackColor = true;
            this.ButAnnulla.Click += new System.EventHandler(this.ButAnnulla_Click);
            // ButElimina
            this.ButElimina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButElimina.Location = new System.Drawing.Point(118, 137);
            this.ButElimina.Name = "ButElimina";
            this.ButElimina.Size = new System.Drawing.Size(105, 23);
            this.ButElimina.TabIndex = 2;
            this.ButElimina.Text = "Elimina riga";
            this.ButElimina.UseVisualStyleBackColor = true;
            this.ButElimina.Click += new System.EventHandler(this.ButElimina_Click);
            // ButNuovo
            this.ButNuovo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButNuovo.Location = new System.Drawing.Point(8, 137);
            this.ButNuovo.Name = "ButNuovo";
            this.ButNuovo.Size = new System.Drawing.Size(105, 23);
            this.ButNuovo.TabIndex = 1;
            this.ButNuovo.Text = "Nuova riga";
            this.ButNuovo.UseVisualStyleBackColor = true;
            this.ButNuovo.Click += new System.EventHandler(this.ButNuovo_Click);
            // DgvPercorsiFiltro
            this.DgvPercorsiFiltro.AllowUserToOrderColumns = true;
            this.DgvPercorsiFiltro.AllowUserToResizeRows = false;
            this.DgvPercorsiFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvPercorsiFiltro.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DgvPercorsiFiltro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvPercorsiFiltro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Percorso,
            this.Note});
            this.DgvPercorsiFiltro.Location = new System.Drawing.Point(8, 7);
            this.DgvPercorsiFiltro.Name = "DgvPercorsiFiltro";
            this.DgvPercorsiFiltro.RowHeadersWidth = 30;
            this.DgvPercorsiFiltro.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DgvPercorsiFiltro.Size = new System.Drawing.Size(738, 116);
            this.DgvPercorsiFiltro.TabIndex = 0;
            this.DgvPercorsiFiltro.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvPercorsiFiltro_CellClick);
            this.DgvPercorsiFiltro.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvPercorsiFiltro_CellDoubleClick);
            this.DgvPercorsiFiltro.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvPercorsiFiltro_CellEnter);
            this.DgvPercorsiFiltro.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvPercorsiFiltro_RowHeaderMouseClick);
            this.DgvPercorsiFiltro.SelectionChanged += new System.EventHandler(this.DgvPercorsiFiltro_SelectionChanged);
            this.DgvPercorsiFiltro.Enter += new System.EventHandler(this.DgvPercorsiFiltro_Enter);
            // Percorso
            this.Percorso.FillWeight = 190.9564F;
            this.Percorso.HeaderText = "Percorso";
            this.Percorso.Name = "Percorso";
            this.Percorso.Width = 500;
            // Note
            this.Note.FillWeight = 55.74416F;
            this.Note.HeaderText = "Note";
            this.Note.Name = "Note";
            this.Note.Width = 165;
            // FrmPercorsiFiltro
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(754, 172);
            this.Controls.Add(this.ButBrowsePercorso);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.ButAnnulla);
            this.Controls.Add(this.ButElimina);
            this.Controls.Add(this.ButNuovo);
            this.Controls.Add(this.DgvPercorsiFiltro);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(760, 180);
            this.Name = "FrmPercorsiFiltro";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Percorsi filtro";
            this.Load += new System.EventHandler(this.FrmPercorsi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DgvPercorsiFiltro)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
