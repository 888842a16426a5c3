/*
 * Shows the file properties of one CAD document in a two-column grid (name, value) and keeps the
 * window's size, position, column width and visible properties in the shared Program.PR settings.
 * The constructor localizes the texts and records how far the bottom and right controls sit from
 * the form edges. Load then restores the saved geometry and fills the grid, and Shown places the
 * window and positions the filter combos. CellMouseDown rebuilds the single FiltriViewMenu context
 * menu for each click, from which row and column were hit and whether the value can be edited. Tag
 * tells the two working modes apart: null is the active-document mode, "PathFinder" is a file
 * chosen in the finder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolidEdgeFramework;

using System.IO;
using ControlSaveDL;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        /// <summary>
        /// Row index of a standard property clicked in the name column, which the hide command acts
        /// on. CellMouseDown resets it to -1 on every click, so it only holds a row right after a
        /// click on a standard row name.
        /// </summary>
        int hideRiga = -1;
        readonly Color colorPropNoAttivo = Color.DarkRed;

        bool   fileSoloLettura    = false;
        bool   newPathFindeSelect = false;

        /// <summary>
        /// Row index of the last mouse-down in the grid; a click on a header (RowIndex -1) is
        /// stored as 0, so it can index Rows whenever the grid has any row.
        /// </summary>
        int    cellaMouse;
        /// <summary>
        /// Cancella celle quando si risiedimentiona la larghezza della colonna
        /// </summary>
        bool celWCance = false;
        /// <summary>
        /// E' vero quando il file iniziale era in solo lettura
        /// </summary>
        bool soloLettura  = false;

        /// <summary>
        /// Indica se il file è stato salvato dalla maschere delle proprietà
        /// </summary>
        bool save        = false;

        /// <summary>
        /// E' vero se il documento è un 3d part
        /// </summary>
        bool file3D       = false;

        /// <summary>
        /// E'vero quando il file è un part, draft o assembly
        /// </summary>
        bool fileValido = false;

        /// <summary>
        /// Se rimane vero quando il file è cambiato all'atto dell'uscita non propone più il salvataggio
        /// </summary>
        bool fileApertoLista = false;
        
        /// <summary>
        /// Start offsets taken in the constructor, right after InitializeComponent and before Load
        /// applies the saved size, so they reflect the designer layout. The Top values are
        /// distances from the form's bottom edge and cheAperto_StartLeft from its right edge.
        /// dgvProprieta_StartHeight is the gap below the grid, so layout can be recomputed for any
        /// window size.
        /// </summary>
        int prop3D_Draft;

        int dgvProprieta_StartHeight;
        int panStato_StartTop;
        int cheCustom_StartTop;
        int cheCustom_StartLeft;
        int butNuovo_StartTop;
        int butNuovo_StartLeft;
        int cheAperto_StartLeft;

        /// <summary>
        /// Count of the standard property rows, which always come first in the grid, one per
        /// TolMenVediProp* item. Rows at index 11 and above are treated as added (custom)
        /// properties, which have new and delete commands instead of hide.
        /// </summary>
        private const int N_PROP_STANDARD = 11;
        /// <summary>
        /// Text of the comments property name; CellMouseDown compares the clicked name cell against
        /// it to offer the rows-per-property command only on that row.
        /// </summary>
        private string tx_Commenti;
        /// <summary>
        /// Measured in Load by setHPropCommenti while the grid briefly holds one empty row.
        /// </summary>
        private int    hPropCommenti;
        FrmPropCustom   frPropCustom;
        string      fileCollegato;
        private const int IMIND_AGG_MAN = 12;
        private const int IMIND_AGG_RED = 13;

        public SolidEdgeDocument proprietaDocument;


        PosizioneSelFiltri posSelFiltri_Gr;
        PosizioneSelFiltri posSelFiltri_Fi;

        /// <summary>
        /// Tasto premuto durante azione su datagridview
        /// </summary>
        MouseButtons tastoMouse;

        private IContainer components;
        private Button ButOk;
        private CheckBox CheCustom;
        private ContextMenuStrip FiltriViewMenu;
        private ToolStripMenuItem TolMenVediProprieta;
        private ToolStripMenuItem TolMenNascondiProprieta;
        private ComboBox ComFilti_Fi;
        private ToolStripMenuItem TolMenCopia;
        private ToolStripMenuItem TolMenIncollaClik;
        private DataGridViewTextBoxColumn Valore;
        private DataGridViewTextBoxColumn Percorso;
        private ToolStripMenuItem TolMenIncollaSel;
        private ToolStripMenuItem TolMenCopiaTutte;
        private Label LabPercorso;
        private TextBox TexPercorso;
        private RichTextBox RicTexEdit;
        private ToolStripMenuItem TolMenTaglia;
        private Label LabFileInUsoLb;
        private Button ButFileCollegato;
        private ImageList ImlListView;
        private DateTimePicker DatData;
        private Panel PanSiNo;
        private RadioButton RadNo;
        private RadioButton RadSi;
        private Button ButRicarica;
        public Button ButUndo;
        public Button ButRedo;
        private Button ButRicaricaDisable;
        public Button ButRedoDisable;
        public Button ButUndoDisable;
        private Label LabStato;
        private Panel PanStato;
        private PictureBox PicStato;
        private ImageList ImlStato;
        private CheckBox CheAuto;
        private CheckBox CheHardware;
        private ToolStripSeparator TolMenSeparator2;
        private ToolStripMenuItem TolMenSelUpper;
        private ToolStripMenuItem TolMenSelLower;
        private ToolStripMenuItem TolMenSelStartUpper;
        private ToolStripMenuItem TolMenNuovaProprieta;
        private ToolStripMenuItem TolMenEliminaProprieta;
        private Button ButNuovo;
        private ToolStripMenuItem TolMenVediPropTitolo;
        private ToolStripMenuItem TolMenVediPropOggetto;
        private ToolStripMenuItem TolMenVediPropAutore;
        private ToolStripMenuItem TolMenVediPropChiave;
        private ToolStripMenuItem TolMenVediPropCommenti;
        private ToolStripMenuItem TolMenVediPropCategoria;
        private ToolStripMenuItem TolMenVediPropManeger;
        private ToolStripMenuItem TolMenVediPropAzienda;
        private ToolStripMenuItem TolMenVediPropNumDocumento;
        private ToolStripMenuItem TolMenVediPropNumRevisione;
        private ToolStripMenuItem TolMenVediPropNomProgetto;
        private ToolStripMenuItem TolMenVediTutteProprieta;
        private CheckBox CheAperto;
        private ToolStripMenuItem TolMenSelStartUpperNl;
        private Panel PanButton;
        protected internal DataGridView DgvProprieta;
        protected internal Button ButAnnulla;
        private Panel PanFinder;
        private Button ButSelAzione;
        private ImageList ImlAzione;
        public ComboBox ComStato;
        private ToolStripMenuItem TolMenRigheProprieta;
        private ToolStripTextBox TolMenIbPropiRighe;
        private Label LabHCommenti;
        private ToolStripSeparator TolMenSeparator0;
        private ComboBox ComFilti_Gr;
        private Label LabBold;
        private ContextMenuStrip EditMenuStrip;
        private ToolStripMenuItem TolStripMenCopia;
        private ToolStripMenuItem TolStripMenIncolla;
        private ToolStripMenuItem TolStripMenTaglia;



        public FrmProprieta()
        {
            // Every text assignment below needs the controls created here; ComStato.Items[0] to
            // [5] also needs the designer to have filled the combo with at least six items, or the
            // indexer throws.
            InitializeComponent();

            Valore.HeaderText               = Lingue.Lingua.Proprieta;
            Percorso.HeaderText             = Lingue.Lingua.Valore;
            TolMenVediTutteProprieta.Text   = Lingue.Lingua.Visualizza_T_Proprieta;
            TolMenVediProprieta.Text        = Lingue.Lingua.Proprieta_D_Visualizzare;
            TolMenVediPropTitolo.Text       = Lingue.Lingua.Titolo;
            TolMenVediPropOggetto.Text      = Lingue.Lingua.Oggetto;
            TolMenVediPropAutore.Text       = Lingue.Lingua.Autore;
            TolMenVediPropChiave.Text       = Lingue.Lingua.Parola_Chiave;
            TolMenVediPropCommenti.Text     = Lingue.Lingua.Commenti;
            TolMenVediPropCategoria.Text    = Lingue.Lingua.Categoria;
            TolMenVediPropManeger.Text      = Lingue.Lingua.Manager;
            TolMenVediPropAzienda.Text      = Lingue.Lingua.Azienda;
            TolMenVediPropNumDocumento.Text = Lingue.Lingua.Numero_Documento;
            TolMenVediPropNumRevisione.Text = Lingue.Lingua.Numero_Revisione;
            TolMenVediPropNomProgetto.Text  = Lingue.Lingua.Nome_Progetto;
            TolMenNascondiProprieta.Text    = Lingue.Lingua.Nasconde_La_Proprieta_;
            TolMenRigheProprieta.Text       = Lingue.Lingua.Righe_P_Proprieta_;
            TolMenNuovaProprieta.Text       = Lingue.Lingua.Nuova_Proprieta_;
            TolMenEliminaProprieta.Text     = Lingue.Lingua.Elimina_La_Proprieta_;
            TolMenCopiaTutte.Text           = Lingue.Lingua.Copia_L_Proprieta_Vedi;
            TolMenCopia.Text                = Lingue.Lingua.Copia_Proprieta_Sel;
            TolMenTaglia.Text               = Lingue.Lingua.Taglia_Proprieta_Sel;
            TolMenIncollaSel.Text           = Lingue.Lingua.Incolla_In_Proprieta_Sel;
            TolMenIncollaClik.Text          = Lingue.Lingua.Incolla_N_Proprieta_Cliccata;
            TolMenSelUpper.Text             = Lingue.Lingua.Modifica_Testo_a_A;
            TolMenSelLower.Text             = Lingue.Lingua.Modifica_Testo_A_a_1;
            TolMenSelStartUpper.Text        = Lingue.Lingua.Modifica_Testo_Aa;
            TolMenSelStartUpperNl.Text      = Lingue.Lingua.Modifica_Test_Aa_Aa;

            TolStripMenTaglia.Text          = Lingue.Lingua.Taglia;
            TolStripMenCopia.Text           = Lingue.Lingua.Copia;
            TolStripMenIncolla.Text         = Lingue.Lingua.Incolla;

            ButOk.Text                      = Program.LI.Ok;
            CheCustom.Text                  = Lingue.Lingua.Custom;
            LabPercorso.Text                = Lingue.Lingua.Percorso_;
            ButAnnulla.Text                 = Program.LI.Annulla;
            LabFileInUsoLb.Text             = Lingue.Lingua.File_In_Uso_Da_;
            RadNo.Text                      = Program.LI.No;
            RadSi.Text                      = Program.LI.Si;
            ComStato.Items[0]               = Program.LI.Disponibile;
            ComStato.Items[1]               = Program.LI.In_lavorazione;
            ComStato.Items[2]               = Program.LI.In_Revisione;
            ComStato.Items[3]               = Program.LI.Rilasciato;
            ComStato.Items[4]               = Program.LI.Congelato;
            ComStato.Items[5]               = Program.LI.Obsoleto;
            LabStato.Text                   = Lingue.Lingua.Stato_;
            CheHardware.Text                = Lingue.Lingua.Parte_Hardware;
            CheAuto.Text                    = Program.LI.A;
            CheAperto.Text                  = Lingue.Lingua.Mantieni_Aperto;
            this.Text                       = Lingue.Lingua.Proprieta_File;


            // Records which mouse button clicked the context menu into tastoMouse, so menu
            // handlers can tell a left click from a right click.
            FiltriViewMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseDownWork);
            // Example: form height 500, grid top 40 and height 380 give a bottom gap of 80, which
            // the resize logic can keep as the form grows or shrinks.
            dgvProprieta_StartHeight = this.Height - DgvProprieta.Top - DgvProprieta.Height;
            panStato_StartTop        = this.Height - PanStato.Top;
            cheCustom_StartTop       = this.Height - CheCustom.Top;
            cheCustom_StartLeft      = CheCustom.Left;
            butNuovo_StartTop        = this.Height - ButNuovo.Top;
            butNuovo_StartLeft       = ButNuovo.Left;
            cheAperto_StartLeft      = this.Width - CheAperto.Left; 
        }

        /// <summary>
        /// Called for a MouseClick on FiltriViewMenu; it only stores the button and does nothing
        /// else.
        /// </summary>
        private void MouseDownWork(object sender, MouseEventArgs e)
        {
            tastoMouse = e.Button;
        }

        /// <summary>
        /// Restores the saved geometry, resets every inline editor to hidden, measures the comments
        /// row height, then loads the properties. The window is shown before the loading so it is
        /// already visible, with a wait cursor, while the properties are read.
        /// </summary>
        private void FrmProprieta_Load(object sender, EventArgs e)
        {
            // Marks the window as open in the shared settings; FormClosed sets it back to false.
            Program.PR.FrmProprietaAperta = true;
            this.Width    = Program.PR.Proprieta_Width;
            this.Height   = Program.PR.Proprieta_Height;
            this.Top      = Program.PR.Proprieta_Top;
            this.Left     = Program.PR.Proprieta_Left;
            // Restores the user's width of the name column; ResizeEnd saves it again.
            DgvProprieta.Columns[0].Width   = Program.PR.Proprieta_WidthProp;
            save                        = false;
            
            PanFinder.BackColor     = SystemColors.Control;
            LabPercorso.BackColor   = SystemColors.Control;
            TexPercorso.BackColor   = SystemColors.Control;
            TexPercorso.Text        = "";

            posSelFiltri_Gr.Vedi    = false;
            posSelFiltri_Fi.Vedi    = false;
            ComFilti_Gr.Visible     = false;
            ComFilti_Fi.Visible     = false;

            RicTexEdit.Text     = "";
            RicTexEdit.Visible  = false;

            DatData.Visible     = false;
            PanSiNo.Visible     = false;
            // Puts the path box right after its label and stretches it to the grid's right edge,
            // less 3 pixels.
            TexPercorso.Left    = LabPercorso.Left + LabPercorso.Width;
            TexPercorso.Width   = DgvProprieta.Left + DgvProprieta.Width - TexPercorso.Left-3;
            // Each disabled button is stacked on its enabled twin, so switching between them only
            // changes which one shows.
            ButUndoDisable.Left = ButUndo.Left;
            ButRedoDisable.Left = ButRedo.Left;

            ButRicaricaDisable.Left = ButRicarica.Left;
            

            // A temporary empty row lets setHPropCommenti measure a row; the grid is cleared again
            // right after, before the real properties are added.
            DgvProprieta.Rows.Add(new[] { "", "" });
            hPropCommenti = setHPropCommenti();


            DgvProprieta.Rows.Clear();
            CheHardware.Visible = false;     // Per modificare cliccare sulla scritta
            ComStato.Visible    = false;
            PicStato.Visible    = false;


            // Both cursor settings are needed: Cursor.Current changes the cursor now, and
            // UseWaitCursor keeps it on all forms while work runs on the UI thread. Both are reset
            // at the end of Load.
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            this.Show();


            // In finder mode the properties come from the shared PropertySets, passed by reference
            // so the callee can change the shared set itself.
            if ((string)Tag == "PathFinder")
                ProprietaPathFinder(ref Program.PR.PropertySets, true);

            SetProprietaAzione(true);
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Runs once the form is displayed, so positioning and filter layout work with the real
        /// on-screen size.
        /// </summary>
        private void FrmProprieta_Shown(object sender, EventArgs e)
        {
            Program.FrPrincipale.PosizionaFormSchermoSE(this);
            // Turning the flags back on makes SetPosizioneSelFiltri place the filter combos; Load
            // had turned them off so the earlier layout passes skip them.
            posSelFiltri_Gr.Vedi = true;
            posSelFiltri_Fi.Vedi = true;
            SetPosizioneSelFiltri();
            EvitaSelezione();
            SetOkRicaricaButton();
            ButAnnulla.Focus(); // Per toglire un eventuale cursore ovale nelle indicazioni al lato
        }


        /// <summary>
        /// Fires on every size step while dragging, so the filter combos follow the window edge
        /// live; the settings are only saved once, in ResizeEnd.
        /// </summary>
        private void FrmProprieta_Resize(object sender, EventArgs e)
        {
            SetPosizioneSelFiltri();
        }

        /// <summary>
        /// Saves size and name column width whenever a resize or move ends. Position is saved only
        /// in the two plain modes (Tag null or "PathFinder"); any other Tag value leaves the stored
        /// position as it was. Convert.ToString turns a null Tag into "", so the comparison does
        /// not throw.
        /// </summary>
        private void FrmProprieta_ResizeEnd(object sender, EventArgs e)
        {
            Program.PR.Proprieta_Width        = this.Width;
            Program.PR.Proprieta_Height       = this.Height;
            Program.PR.Proprieta_WidthProp    = DgvProprieta.Columns[0].Width;

            if (Tag == null | Convert.ToString(Tag) == "PathFinder")
            {
                Program.PR.Proprieta_Top      = this.Top;
                Program.PR.Proprieta_Left     = this.Left;
            }
        }

        /// <summary>
        /// Hides the window first, so the work in FormClosed is not seen on screen.
        /// </summary>
        private void FrmProprieta_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Clears the open flag, restores the main form's bar in the plain modes and stores which
        /// properties are visible. The visible set is stored only when the grid has rows, so an
        /// empty grid never overwrites the saved choice. Tag is then cleared so a reused instance
        /// starts in active-document mode.
        /// </summary>
        private void FrmProprieta_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.PR.FrmProprietaAperta = false;
            if (Tag == null | Convert.ToString(Tag) == "PathFinder")
                Program.FrPrincipale.SetVediBarra();

            // Se ci sono righe salva le proprietà visualizzate in uscita
            if (DgvProprieta.Rows.Count != 0) 
                Program.PR.Proprieta_VediProp = SetProprietaVedi();

            Program.FrPrincipale.Verifica3D("");
            Tag = null;
            this.Close();
        }


        /// <summary>
        /// Effettua il cambio file Finder -> Att o viceversa
        /// </summary>
        private void ButSelAzione_Click(object sender, EventArgs e)
        {
            // Same wait-cursor pattern as Load, turned off after the switch is done.
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            
            // Tag holds the mode being left while CambiaFileProprieta runs and is switched to the
            // new mode only after it succeeds. Argument 3 leaves the active document for the
            // finder and 4 goes back. On failure the method returns at once, leaving
            // ProprietaAttivo and the mode unchanged.
            if (Program.FrPrincipale.ProprietaAttivo)
            {
                Tag = null;
                if (!CambiaFileProprieta(3)) { Cursor.Current = Cursors.Default; Application.UseWaitCursor = false; return; }
                Program.FrPrincipale.ProprietaAttivo = false;
                Tag = "PathFinder";
                // After switching to finder mode, ProprietaAttVerifica(true) runs; the reverse
                // switch makes no such call.
                ProprietaAttVerifica(true);
            }
            else
            {
                Tag = "PathFinder";
                if (!CambiaFileProprieta(4)) { Cursor.Current = Cursors.Default; Application.UseWaitCursor = false; return; }
                Program.FrPrincipale.ProprietaAttivo = true;
                Tag = null;
            }
            SetProprietaAzione(false);
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Clears the grid selection and selects only the file name without its extension inside
        /// the full path. Example: "C:\Parts\pin.par" has directory "C:\Parts" (8 chars), so the
        /// selection starts at 9 (past the separator) and is 3 long, covering "pin". If
        /// GetDirectoryName returns null or the path is not valid, the exception is swallowed and
        /// the caret stays where the click put it.
        /// </summary>
        private void TexPercorso_Click(object sender, EventArgs e)
        {   
            DgvProprieta.ClearSelection();
            this.Focus();
            TexPercorso.Focus();
            try
            {
                TexPercorso.SelectionStart  = 1 + Path.GetDirectoryName(TexPercorso.Text).Length;
                TexPercorso.SelectionLength = Path.GetFileNameWithoutExtension(TexPercorso.Text).Length;
            }
            catch
            {
            }
           
        }

  

        private void DgvProprieta_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// Only a width change of the name column sets the flag; resizing the value column leaves
        /// it unchanged.
        /// </summary>
        private void DgvProprieta_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column.Index == 0) celWCance = true;
        }

        /// <summary>
        /// Grid shortcuts, only with Ctrl held: C copies, V pastes into the selection, X cuts. D
        /// calls the same cut routine with false instead of true. Other keys fall through to the
        /// grid's default handling.
        /// </summary>
        private void DgvProprieta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.C:
                        CopiaSelProprieta();
                        break;
                    case Keys.V:
                        IncollaSelProprieta();
                        break;
                    case Keys.X:
                        TagliaSelProprieta(true);
                        break;
                    case Keys.D:
                        TagliaSelProprieta(false);
                        break;
                }
            }
        }


        private void DgvProprieta_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }






        /// <summary>
        /// Puts the grid cursor back to the default arrow after a double click.
        /// </summary>
        private void DgvProprieta_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DgvProprieta.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Sets up the shared context menu for the click just made. A click on a property row shows
        /// row commands: hide, new or delete in the name column, and clipboard and case commands in
        /// the value column. A click on a header (RowIndex -1) shows commands for the whole grid.
        /// </summary>
        private void DgvProprieta_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Multiple selection is allowed only in the value column, so clipboard and case
            // commands can act on several values at once.
            DgvProprieta.MultiSelect = e.ColumnIndex == 1 ? true : false;
            cellaMouse = e.RowIndex != -1 ? e.RowIndex : 0;
            bool vuoto = false;
            // vuoto is true when the value cell of the clicked row is read-only; every command
            // that would change a value is disabled then. With no rows it stays false.
            if (DgvProprieta.Rows.Count != 0)
                vuoto = DgvProprieta.Rows[cellaMouse].Cells[1].ReadOnly;

            // A click on a real value cell first runs the custom and edit handling before the menu
            // is built; header clicks skip it.
            if (e.ColumnIndex == 1 & e.RowIndex != -1)
            {
                GestioneCustom();
                GestioneEdit(false);
            }

            bool celleSelezionate = false;
            // Example: row 11 is the first added property (indexes 0 to 10 are the standard ones),
            // so aggiunta is true from there on.
            bool aggiunta         = e.RowIndex >= N_PROP_STANDARD;
            hideRiga  = -1;
            // Copy, cut, paste into the selection and the case commands need at least one visible
            // value cell that is selected.
            for (int i = 0; i < DgvProprieta.RowCount; i++)
                if (DgvProprieta.Rows[i].Cells[1].Visible & DgvProprieta.Rows[i].Cells[1].Selected) celleSelezionate = true;

            if (e.RowIndex != -1)
            {
                TolMenNascondiProprieta.Text = "";
                // Only standard rows can be hidden; added properties get delete instead.
                if (e.ColumnIndex == 0 && !aggiunta)
                {
                    hideRiga = e.RowIndex;
                    // A "\n" is appended so IndexOf always finds one; the menu then shows only the
                    // first line of the name. Example: "Comments\nextra" becomes "Comments", and
                    // "Author" stays "Author".
                    string ss = DgvProprieta.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "\n";
                    ss = ss.Substring(0, ss.IndexOf("\n"));
                    TolMenNascondiProprieta.Text = Program.LI.Nasconde_La_Proprieta_1 + ss;
                    
                    TolMenVediTutteProprieta.Enabled = false;
                    // Show all is enabled only if one of the 11 standard rows is hidden; this loop
                    // reads rows 0 to 10, so the grid must hold all standard rows here.
                    for (int i = 0; i < N_PROP_STANDARD; i++)
                    {
                        if (!DgvProprieta.Rows[i].Visible) TolMenVediTutteProprieta.Enabled = true;
                    }

                }

                DgvProprieta.ContextMenuStrip       = FiltriViewMenu;

                TolMenVediTutteProprieta.Visible    = e.ColumnIndex == 0 & !aggiunta;
                TolMenVediProprieta.Visible         = false;
                // True only when the name of a standard row equals the comments name; the
                // rows-per-property setting applies to that property alone.
                bool fCommenti            = e.ColumnIndex == 0 & DgvProprieta.Rows[e.RowIndex].Cells[0].Value.ToString() == tx_Commenti & !aggiunta;
                TolMenSeparator0.Visible            = fCommenti;
                TolMenRigheProprieta.Visible        = fCommenti;
                TolMenNascondiProprieta.Visible     = e.ColumnIndex == 0 & !aggiunta;
                TolMenNuovaProprieta.Visible        = e.ColumnIndex == 0 & aggiunta;
                // New and delete need a writable value and must run in one of the two plain modes,
                // or with fileApertoLista set; any other Tag value disables them.
                TolMenNuovaProprieta.Enabled        = !vuoto & (Tag == null | fileApertoLista | Convert.ToString(Tag) == "PathFinder");
                TolMenEliminaProprieta.Visible      = e.ColumnIndex == 0 & aggiunta;
                if (e.ColumnIndex == 0 & aggiunta) TolMenEliminaProprieta.Text = Program.LI.Elimina_La_Proprieta_1 + Convert.ToString(DgvProprieta.Rows[cellaMouse].Cells[0].Value);
                TolMenEliminaProprieta.Enabled      = !vuoto & (Tag == null | fileApertoLista | Convert.ToString(Tag) == "PathFinder");

                TolMenCopiaTutte.Visible            = false;
                TolMenCopia.Visible                 = e.ColumnIndex == 1;
                TolMenCopia.Enabled                 = celleSelezionate;
                TolMenTaglia.Visible                = e.ColumnIndex == 1;
                TolMenTaglia.Enabled                = celleSelezionate & !vuoto;
                TolMenIncollaClik.Visible           = e.ColumnIndex == 1;
                // Pasting on the clicked cell needs text on the clipboard and a writable cell, but
                // no selection.
                TolMenIncollaClik.Enabled           = Clipboard.ContainsText() & !vuoto;
                TolMenIncollaSel.Visible            = e.ColumnIndex == 1;
                TolMenIncollaSel.Enabled            = celleSelezionate & Clipboard.ContainsText() & !vuoto;

                TolMenSeparator2.Visible            = e.ColumnIndex == 1;
                TolMenSelUpper.Visible              = e.ColumnIndex == 1;
                TolMenSelUpper.Enabled              = celleSelezionate & !vuoto;
                TolMenSelLower.Visible              = e.ColumnIndex == 1;
                TolMenSelLower.Enabled              = celleSelezionate & !vuoto;
                TolMenSelStartUpper.Visible         = e.ColumnIndex == 1;
                TolMenSelStartUpper.Enabled         = celleSelezionate & !vuoto;
                TolMenSelStartUpperNl.Visible       = e.ColumnIndex == 1;
                TolMenSelStartUpperNl.Enabled       = celleSelezionate & !vuoto;
            }
            else
            {
                // Header click: counts how many standard rows are visible. The bound i <
                // Rows.Count keeps the loop safe when the grid has fewer than 11 rows.
                int numeroRighePropBasePiene = 0;
                // Added properties count as shown only when the custom box is checked and at least
                // one row exists past the standard ones.
                bool prCustomVedi = CheCustom.Checked & DgvProprieta.Rows.Count > N_PROP_STANDARD;
                if (DgvProprieta.Rows.Count != 0)
                {
                    for (int i = 0; i < N_PROP_STANDARD & i < DgvProprieta.Rows.Count; i++)
                    {
                        if (DgvProprieta.Rows[i].Visible) numeroRighePropBasePiene++;
                    }
                }

                if (e.ColumnIndex == 0)
                {
                    TolMenVediTutteProprieta.Visible    = true;
                    // Example: with 9 of the 11 standard rows visible, show all is enabled; with
                    // all 11 visible, or an empty grid, it is disabled.
                    TolMenVediTutteProprieta.Enabled    = numeroRighePropBasePiene < N_PROP_STANDARD & DgvProprieta.Rows.Count > 0;
                    TolMenVediProprieta.Visible         = true;
                    TolMenVediProprieta.Enabled         = DgvProprieta.Rows.Count > 0;
                    TolMenSeparator0.Visible            = false;
                    TolMenRigheProprieta.Visible        = false;
                    TolMenNascondiProprieta.Visible     = false;

                    TolMenCopiaTutte.Visible            = false;
                    TolMenCopia.Visible                 = false;

                    TolMenTaglia.Visible                = false;
                    TolMenIncollaClik.Visible           = false;
                    TolMenIncollaSel.Visible            = false;

                    DgvProprieta.ContextMenuStrip       = FiltriViewMenu;
                }
                else
                {
                    // Value column header, or the row header (ColumnIndex -1): commands that act
                    // on the whole visible list.
                    TolMenVediTutteProprieta.Visible    = false;
                    TolMenVediProprieta.Visible         = false;
                    TolMenSeparator0.Visible            = false;
                    TolMenRigheProprieta.Visible        = false;
                    TolMenNascondiProprieta.Visible     = false;
                    TolMenCopiaTutte.Visible            = true;
                    // Copy all needs something to copy: a visible standard row or shown added
                    // properties.
                    TolMenCopiaTutte.Enabled            = numeroRighePropBasePiene > 0 | prCustomVedi;
                    TolMenCopia.Visible                 = false;
                    TolMenTaglia.Visible                = false;
                    TolMenIncollaClik.Visible           = false;
                    TolMenIncollaSel.Visible            = true;
                    // & binds tighter than &&, so GetText is only read when a selection exists and
                    // the clipboard holds text; an empty clipboard string also disables paste.
                    TolMenIncollaSel.Enabled            = celleSelezionate & Clipboard.ContainsText() && Clipboard.GetText() != "";
                    DgvProprieta.ContextMenuStrip       = FiltriViewMenu;
                }


                // Per-row commands and case changes never apply to a header click, so they are
                // hidden whatever column was hit.
                TolMenNuovaProprieta.Visible    = false;
                TolMenEliminaProprieta.Visible  = false;

                TolMenSeparator2.Visible        = false;
                TolMenSelUpper.Visible          = false;
                TolMenSelLower.Visible          = false;
                TolMenSelStartUpper.Visible     = false;
                TolMenSelStartUpperNl.Visible   = false;
            }
        }

    }

}
