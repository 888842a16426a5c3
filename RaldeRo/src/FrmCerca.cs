/*
 * Runs a file-search window: on load it restores saved settings from Program.PR and Program.CS, it
 * lets the user pick a folder from a recent or saved list or through a dialog, and it fills
 * LisPercorsoFile with the files found. The list keeps in its Tag the folder it was filled from,
 * and the path handlers compare that Tag with the folder combo text. While they differ the list is
 * disabled and ButRicollega is offered instead. Sorting, display mode (name only or name and path)
 * and the saved-folder order are toggled by buttons. On close the current choices are written back
 * to Program.PR.
 */
using System;
using System.Windows.Forms;
using Lingue = RaldeRo.Lingue;
using System.IO;
using System.Linq;
using MsgFormSelect;
using System.Drawing;

namespace RaldeRo
{
    public partial class FrmCerca : Form
    {
        /// <summary>
        /// Receives the folder combo text when the form closes; nothing shown here reads it back.
        /// </summary>
        private string percorsoFile = "";
        private bool fermaIterazione = false;
        private bool listaAscendente = true;
        private int filtroFile = 0;
        private int tipoFile = 0;
        /// <summary>
        /// Local copy of Program.PR.LivComponenti taken on load and written back on close, so the
        /// component-level choice is only stored when the form closes.
        /// </summary>
        private int pus_LivComponenti = 0;

        const string USETAB = " \t│";
        private int minTab = 10;
        private int maxTab = 500;

        private System.ComponentModel.IContainer components;
        internal Button ButCerca;
        internal TextBox TexTestoFile;
        internal ListBox LisPercorsoFile;
        internal ComboBox ComTipoFile;
        internal Label label1;
        internal Label label2;
        private PictureBox PicAnteprima;
        private Panel PanFondo;
        private Panel PanWidthForm;
        private ToolStrip TolStripTop;
        private ToolStripDropDownButton ToolStripDropLivelli;
        private ToolStripMenuItem ToolStripMeItemTutti;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ToolStripMeItemNessuno;
        private ToolStripMenuItem ToolStripMeItemLiv1;
        private ToolStripMenuItem ToolStripMeItemLiv2;
        private ToolStripMenuItem ToolStripMeItemLiv3;
        private ToolStripButton ToolStripButCarica;
        private ToolStripButton ToolStripButAggiungi;
        private ToolStripButton ToolStripButChiudi;
        private ToolStripSeparator ToolStripSeparator2;
        private OpenFileDialog OpenFileDialog1;
        internal Label lblFile;
        internal ComboBox ComPercorsoFile;
        internal Label lblDirectory;
        private Button ButSelDirectory;
        internal Button ButAddPercorso;
        private RadioButton RadSalvati;
        private RadioButton RadCercaCartelle;
        private RadioButton RadCercaFile;
        internal Label label3;
        private Panel PanModCerca;
        private ToolStripButton ToolStripDettagliFile;
        private ImageList ImageListCerca;
        internal Button ButTopPercorso;
        internal ComboBox ComFiltroFile;
        private ToolStripLabel TolStripLabInfo;
        private CheckBox CheSottoDir;
        private CheckBox CheMantieniAperti;
        private Button ButRicollega;
        private CheckBox CheNomeDir;
        internal TextBox TexTab;
        internal Label label4;
        private TrackBar TraExtent;
        private RadioButton RadRecenti;
        private Button ButOrdine;
        private FolderBrowserDialog FolderBrowserDialog1;
        private ListBox lisInfoFile;
        private Label LabLenTesto;

        public FrmCerca()
        {
            // Everything below only sets localized captions and fills the two combos, so it must
            // run after InitializeComponent has created the controls.
            InitializeComponent();
            label1.Text = Program.LI.Filtro_;
            label2.Text = Lingue.Lingua.Tipo_;
            TolStripLabInfo.Text = $"{Program.LI.Mantieni_Premuto_K_p1}{Keys.Escape}{Program.LI.Mantieni_Premuto_K_p2}";
            ToolStripButChiudi.Text = Program.LI.Chiudi;
            ToolStripButAggiungi.Text = Lingue.Lingua.Aggiungi;
            ToolStripButCarica.Text = Lingue.Lingua.Carica;
            ToolStripDettagliFile.Text = Lingue.Lingua.Anteprima_Prop_File;
            ToolStripDropLivelli.Text = Lingue.Lingua.Seleziona_Liv_Componenti;
            ToolStripMeItemTutti.Text = Lingue.Lingua.Tutti_Componenti;
            ToolStripMeItemNessuno.Text = Lingue.Lingua.Solo_Livello_Base;
            ToolStripMeItemLiv1.Text = Lingue.Lingua.Base_E_Componenti_L1;
            ToolStripMeItemLiv2.Text = Lingue.Lingua.Base_E_Componenti_L2;
            ToolStripMeItemLiv3.Text = Lingue.Lingua.Base_E_Componenti_L3;
            lblFile.Text = Lingue.Lingua.Testo_Ricerca;
            lblDirectory.Text = Lingue.Lingua.Percorso_Ricerca;
            RadSalvati.Text = Lingue.Lingua.Salvati;
            RadCercaCartelle.Text = Lingue.Lingua.Cartelle;
            RadCercaFile.Text = Lingue.Lingua.File;
            label3.Text = Lingue.Lingua.Ricerca_Per;
            ButCerca.Text = Lingue.Lingua.Cerca_File_Img;
            CheSottoDir.Text = Lingue.Lingua.Inc_Sottodirectory;
            CheMantieniAperti.Text = Lingue.Lingua.Mantieni_Aperti_File;
            CheNomeDir.Text = Lingue.Lingua.File_Percorso;
            RadRecenti.Text = Lingue.Lingua.Recenti;
            this.Text = Lingue.Lingua.Cerca_File;
            // The order in which entries are added fixes their indices, and those indices are what
            // Cerca_Filtro stores and restores, so reordering these lines would change the meaning
            // of saved settings.
            ComFiltroFile.Items.Add(Lingue.Lingua.Contiene);
            ComFiltroFile.Items.Add(Lingue.Lingua.Inizia);
            ComFiltroFile.Items.Add(Lingue.Lingua.Finisce);
            ComFiltroFile.Items.Add(Lingue.Lingua.Uguale);
            ComFiltroFile.Items.Add(Lingue.Lingua.Usa_Caratteri_jolly);
            // Same rule for the file-type combo: the insertion order fixes the index stored in
            // Cerca_TipoFile.
            ComTipoFile.Items.Add(Lingue.Lingua._2D);
            ComTipoFile.Items.Add(Lingue.Lingua._3D);
            ComTipoFile.Items.Add(Lingue.Lingua._2D_E_3D);
        }
        // =======================================
        // Routine del Form
        // =======================================
        // ---------------------------------------
        private void FrmCerca_Load(object sender, EventArgs e)
        {
            // These indices are set again further down from the filtroFile and tipoFile fields,
            // and those later values are the ones that remain selected.
            ComFiltroFile.SelectedIndex = Program.PR.Cerca_Filtro;
            ComTipoFile.SelectedIndex = Program.PR.Cerca_TipoFile;
            ToolStripDettagliFile.Checked = Program.PR.Cerca_InfoFile;
            // Left and Top go by reference, so PosizionaForm can correct them and write the
            // adjusted position back into the settings.
            Program.PR.PosizionaForm(this, ref Program.PR.Cerca_Left, ref Program.PR.Cerca_Top, Program.PR.Cerca_Width, Program.PR.Cerca_Height);
            RadCercaCartelle.Checked = Program.PR.Cerca_Modalita == 0;
            RadCercaFile.Checked = Program.PR.Cerca_Modalita == 1;
            CheNomeDir.Checked = Program.PR.Cerca_ListUseTab;
            TexTab.Enabled = Program.PR.Cerca_ListUseTab;
            TexTab.Text = Convert.ToString(Program.PR.Cerca_LisPosTab);
            TraExtent.Enabled = Program.PR.Cerca_ListUseTab;
            TraExtent.Visible = Program.PR.Cerca_ListUseTab;
            // Recenti is checked only when recent folders are enabled and saved-list mode is off,
            // and Salvati only when saved folders are enabled and that mode is on. If both maxima
            // are 0, neither radio button starts checked.
            RadRecenti.Checked = Program.CS.MaxDirectoryRec > 0 && !Program.PR.Cerca_Lista_Directory;
            RadRecenti.Enabled = Program.CS.MaxDirectoryRec > 0;
            RadSalvati.Checked = Program.CS.MaxDirectorySav > 0 && Program.PR.Cerca_Lista_Directory;
            RadSalvati.Enabled = Program.CS.MaxDirectorySav > 0;
            ButAddPercorso.Enabled = Program.CS.MaxDirectorySav > 0;
            
            ButTopPercorso.Enabled = Program.PR.Cerca_Lista_Directory && (ComPercorsoFile.SelectedIndex > 0);
            TolStripLabInfo.Text = $"{Program.LI.Nr}{Convert.ToString(LisPercorsoFile.Items.Count)}/{Convert.ToString(LisPercorsoFile.SelectedIndices.Count)}";

            // The image list is indexed by search mode, 0 for folders and 1 for files, so its
            // image order must match the values of Cerca_Modalita.
            ButSelDirectory.Image = ImageListCerca.Images[Program.PR.Cerca_Modalita];
            pus_LivComponenti = Program.PR.LivComponenti;
            // Values 0 to 4 pick the icon of the matching menu item. Any other value leaves the
            // drop-down image as the designer set it.
            switch (Program.PR.LivComponenti)
            {
                case 0:
                    ToolStripDropLivelli.Image = ToolStripMeItemTutti.Image;
                    break;
                case 1:
                    ToolStripDropLivelli.Image = ToolStripMeItemNessuno.Image;
                    break;
                case 2:
                    ToolStripDropLivelli.Image = ToolStripMeItemLiv1.Image;
                    break;
                case 3:
                    ToolStripDropLivelli.Image = ToolStripMeItemLiv2.Image;
                    break;
                case 4:
                    ToolStripDropLivelli.Image = ToolStripMeItemLiv3.Image;
                    break;
            }
            GestisciPulsanti();
            // The combo is filled here, and its selection can only be known after that, so the
            // ButTopPercorso state worked out earlier is computed again just below.
            CaricaListaDirectory();

            ButTopPercorso.Visible = Program.PR.Cerca_Lista_Directory;
            // The move-to-top button is useful only in saved mode and only when a non-first entry
            // is selected, because index 0 is already the top.
            ButTopPercorso.Enabled = Program.PR.Cerca_Lista_Directory && (ComPercorsoFile.SelectedIndex > 0);

            TraExtent.Value = Program.PR.Cerca_HorizontalExtent;
            ButCerca.Enabled = (TexTestoFile.Text != "");
            LisPercorsoFile.UseTabStops = Program.PR.Cerca_ListUseTab;
            LisPercorsoFile.UseCustomTabOffsets = Program.PR.Cerca_ListUseTab;
            LisPercorsoFile.CustomTabOffsets.Clear();
            LisPercorsoFile.CustomTabOffsets.Add(Program.PR.Cerca_LisPosTab);
            // The scroll width is only used in tab mode. For example, Cerca_HorizontalExtent 10
            // with Cerca_UnitaExtent 50 gives 500 pixels; in name-only mode it is 0.
            LisPercorsoFile.HorizontalExtent = Program.PR.Cerca_ListUseTab ? (Program.PR.Cerca_HorizontalExtent * Program.PR.Cerca_UnitaExtent) : 0;
            // These fields take the indices saved in Program.PR, so the values restored above stay
            // selected.
            filtroFile = Program.PR.Cerca_Filtro;
            tipoFile = Program.PR.Cerca_TipoFile;
            ComFiltroFile.SelectedIndex = filtroFile;
            ComTipoFile.SelectedIndex = tipoFile;
            CheMantieniAperti.Checked = Program.CS.SEst.MantieniAperti;
            TolStripLabInfo.Text = $"{Program.LI.Nr}{Convert.ToString(LisPercorsoFile.Items.Count)}/{Convert.ToString(LisPercorsoFile.SelectedIndices.Count)}";
            // A non-null Tag means the list already belongs to a folder, so it is reconnected to
            // the current folder text before the layout is computed.
            if (LisPercorsoFile.Tag != null)
            {
                RicollegaPercorso();
            }
            Ridimensiona();
            LenProprietaTesto();
        }
        // ---------------------------------------
        private void FrmCerca_Shown(object sender, EventArgs e)
        {
            // Placement runs on Shown rather than Load, so it acts on the form once it is
            // displayed.
            Program.FrPrincipale.PosizionaFormSchermoSE(this);
        }
        // ---------------------------------------
        private void FrmCerca_ResizeEnd(object sender, EventArgs e)
        {
            // Bounds are saved only when a move or resize ends, so the next PosizionaForm call
            // opens the form where the user left it.
            Program.PR.Cerca_Top = Top;
            Program.PR.Cerca_Left = Left;
            Program.PR.Cerca_Width = Width;
            Program.PR.Cerca_Height = Height;
        }
        // ---------------------------------------
        // salva le posizioni del form alla chiusura
        private void FrmCerca_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The combo indices are copied into fields as well as into Program.PR; the fields are
            // what FrmCerca_Load applies last if this same instance is shown again.
            filtroFile = ComFiltroFile.SelectedIndex;
            tipoFile = ComTipoFile.SelectedIndex;
            percorsoFile = ComPercorsoFile.Text;
            // Here the level picked in the drop-down during the session finally reaches the shared
            // settings.
            Program.PR.LivComponenti = pus_LivComponenti;
            Program.PR.Cerca_Filtro = ComFiltroFile.SelectedIndex;
            Program.PR.Cerca_TipoFile = ComTipoFile.SelectedIndex;
            Program.PR.Cerca_InfoFile = ToolStripDettagliFile.Checked;

        }
        // =======================================
        // Gestione del Form
        // =======================================
        // ---------------------------------------
        // cambio del percorso
        private void RadRecenti_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, and that call must not
            // reload the list, so it returns early.
            if (RadRecenti.Checked == false) { return; }
            Program.PR.Cerca_Lista_Directory = false;
            ButTopPercorso.Visible = false;
            CaricaListaDirectory();
        }
        // ---------------------------------------
        private void RadSalvati_CheckedChanged(object sender, EventArgs e)
        {
            if (!RadSalvati.Checked) { return; }
            Program.PR.Cerca_Lista_Directory = true;
            ButTopPercorso.Visible = true;
            CaricaListaDirectory();
        }
        // ---------------------------------------
        // salva il percorso correte in salvati
        private void ButAddPercorso_Click(object sender, EventArgs e)
        {
            // A path is stored only if the folder exists right now, so typed or stale text is
            // ignored.
            if (!Directory.Exists(ComPercorsoFile.Text)) { return; }
            // After the loop, nr equals the array length exactly when the combo text matched no
            // saved entry.
            int nr = 0;
            // verifica se il percorso è già all'interno dei salvati
            for (nr = 0; nr < Program.PR.Cerca_Dir_Sav.Count(); nr++)
            {
                if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Sav[nr]) { break; }
            }
            // non è dentro i sav
            if (nr >= Program.PR.Cerca_Dir_Sav.Count())
            {
                // The second search runs over the same array and gives the same result as the
                // first. A new path is added even when the saved array is still empty.
                for (nr = 0; nr < Program.PR.Cerca_Dir_Sav.Count(); nr++)
                {
                    if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Sav[nr]) { break; }
                }
                // lo percorso non è dentro sav
                if (nr >= Program.PR.Cerca_Dir_Sav.Count())
                {
                    // aggiunge il percorso in sav
                    if (Program.PR.Cerca_Dir_Sav.Count() < Program.CS.MaxDirectorySav) { Array.Resize(ref Program.PR.Cerca_Dir_Sav, Program.PR.Cerca_Dir_Sav.Count() + 1); }
                    //sposta i percorsi di uno in avanti
                    for (nr = Program.PR.Cerca_Dir_Sav.Count() - 1; nr > 0; nr--)
                    {
                        // The array grows by one only while it is below MaxDirectorySav. At the
                        // limit the shift drops the last entry. For example, with a limit of 3 and
                        // entries A, B, C, adding D gives D, A, B.
                        Program.PR.Cerca_Dir_Sav[nr] = Program.PR.Cerca_Dir_Sav[nr - 1];
                    }
                    // inserisce il percorso
                    Program.PR.Cerca_Dir_Sav[0] = ComPercorsoFile.Text;
                    // Checking Salvati runs its handler, which reloads the combo; the explicit
                    // reload that follows updates the list again even when Salvati was already
                    // checked.
                    RadSalvati.Checked = true;
                    CaricaListaDirectory();
                }
            }
        }
        // ---------------------------------------
        // porta in cima nei salvati il percorso corrente
        private void ButTopPercorso_Click(object sender, EventArgs e)
        {
            // adatta sav alla lista
            Array.Resize(ref Program.PR.Cerca_Dir_Sav, ComPercorsoFile.Items.Count);
            // The array is rebuilt from the combo items, so it follows the order on screen before
            // the swap.
            int indice = ComPercorsoFile.SelectedIndex;
            // copia la lista in sav
            for (int nr = 0; nr < ComPercorsoFile.Items.Count; nr++)
            {
                Program.PR.Cerca_Dir_Sav[nr] = ComPercorsoFile.Items[nr].ToString();
            }
            // scambia i valori
            Program.PR.Cerca_Dir_Sav[0] = ComPercorsoFile.Items[indice].ToString();
            // Only two entries change places, the first and the selected one. For example, A, B, C
            // with C selected becomes C, B, A, not C, A, B.
            Program.PR.Cerca_Dir_Sav[ComPercorsoFile.SelectedIndex] = ComPercorsoFile.Items[0].ToString();

            // aggiorna la lista
            ComPercorsoFile.Items.Clear();
            // The combo is refilled from the array, so the new order shows at once; the selection
            // is cleared by the refill.
            for (int nr = 0; Program.PR.Cerca_Dir_Sav.Count() > nr; nr++)
            {
                ComPercorsoFile.Items.Insert(nr, Program.PR.Cerca_Dir_Sav[nr]);
            }
            // After the swap the chosen path sits at index 0, so the button has nothing more to do
            // until another entry is selected.
            ButTopPercorso.Enabled = false;
        }
        // ---------------------------------------
        // cerca per cartelle o per file solid edge
        private void RadCerca_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Cerca_Modalita = RadCercaCartelle.Checked ? 0 : 1;
            ButSelDirectory.Image = ImageListCerca.Images[Program.PR.Cerca_Modalita];
        }
        // ---------------------------------------
        // aggiorna il percorso se modificato
        private void ButRicollega_Click(object sender, EventArgs e)
        {
            RicollegaPercorso();
            LisPercorsoFile.Focus();
        }
        // ---------------------------------------
        private void ComPercorsoFile_TextChanged(object sender, EventArgs e)
        {
            SetTastoAzione();
        }
        // ---------------------------------------
        private void ComPercorsoFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the text typed or picked matches a combo entry while neither list radio is
            // checked, the radio for the current list mode is checked again, which reloads that
            // list.
            if ((ComPercorsoFile.Items.Count > 0) && (RadRecenti.Checked == false) && (RadSalvati.Checked == false) && (ComPercorsoFile.FindString(ComPercorsoFile.Text) != -1))
            {
                if (!Program.PR.Cerca_Lista_Directory) { RadRecenti.Checked = true; }
                else { RadSalvati.Checked = true; }
            }
            ButTopPercorso.Enabled = Program.PR.Cerca_Lista_Directory && (ComPercorsoFile.SelectedIndex > 0);
            // The results stay usable only while the selected folder equals the Tag, the folder
            // they were built from. ButRicollega is offered when they differ and there are results
            // to reconnect.
            LisPercorsoFile.Enabled = (string)LisPercorsoFile.Tag == ComPercorsoFile.SelectedItem.ToString();
            ButRicollega.Enabled = !LisPercorsoFile.Enabled & (LisPercorsoFile.Items.Count > 0);
            GestisciPulsanti();
        }
        // ---------------------------------------
        private void ComPercorsoFile_KeyUp(object sender, KeyEventArgs e)
        {
            // Same check as on selection, but against the typed text, so each key press decides
            // again whether the results match the folder.
            LisPercorsoFile.Enabled = (string)LisPercorsoFile.Tag == ComPercorsoFile.Text;
            ButRicollega.Enabled = !LisPercorsoFile.Enabled & (LisPercorsoFile.Items.Count > 0);
            GestisciPulsanti();
        }
        // ---------------------------------------
        private void ComPercorsoFile_MouseClick(object sender, MouseEventArgs e)
        {
            LisPercorsoFile.Enabled = (string)LisPercorsoFile.Tag == ComPercorsoFile.Text;
            ButRicollega.Enabled = !LisPercorsoFile.Enabled & (LisPercorsoFile.Items.Count > 0);
            GestisciPulsanti();
        }
        // ---------------------------------------
        // seleziona directory
        private void ButSelDirectory_Click(object sender, EventArgs e)
        {
            // Stays empty when the dialog is cancelled; the later steps that need a path check for
            // that.
            string percorso = "";
            if (RadCercaCartelle.Checked)   // mostra solo le cartelle
            {
                // The dialog only starts in the current folder if that folder exists; otherwise it
                // keeps its last path.
                if (Directory.Exists(ComPercorsoFile.Text))
                {
                    FolderBrowserDialog1.SelectedPath = ComPercorsoFile.Text;
                }
                if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK) { percorso = FolderBrowserDialog1.SelectedPath; }
                // The chosen path goes to the recent paths only after the empty check, so a
                // cancelled dialog passes nothing to AggiornaPercorsiRecenti.
                if (percorso != "")
                {
                    Program.PR.AggiornaPercorsiRecenti(percorso);
                    ComPercorsoFile.Text = percorso;
                    if (!Program.PR.Cerca_Lista_Directory)
                    {
                        // aggiorna lista
                        if ((ComPercorsoFile.Items.Count == 0) || (ComPercorsoFile.Items[0].ToString() != percorso))
                        {
                            // In recent mode the newest path goes first, and the list is cut at
                            // MaxDirectoryRec. For example, with a maximum of 5 and 5 entries,
                            // inserting a sixth removes the item at index 5, the oldest.
                            ComPercorsoFile.Items.Insert(0, percorso);
                            if (ComPercorsoFile.Items.Count > Program.CS.MaxDirectoryRec) { ComPercorsoFile.Items.RemoveAt(Program.CS.MaxDirectoryRec); }
                            ComPercorsoFile.SelectedIndex = ComPercorsoFile.Items.Count > 0 ? 0 : -1;
                        }
                    }
                    else // aggiorna la barra percorso
                    {
                        // In saved mode the saved list is left as it is; only the enabled state of
                        // the result list and the reconnect button is worked out again.
                        LisPercorsoFile.Enabled = (string)LisPercorsoFile.Tag == percorso;
                        ButRicollega.Enabled = !LisPercorsoFile.Enabled & (LisPercorsoFile.Items.Count > 0);
                        GestisciPulsanti();
                    }
                }
            }
            else  // cerca dalla directory aperta
            {
                // The file dialog starts in the current folder only if the combo has entries and
                // the folder exists.
                if (ComPercorsoFile.Items.Count > 0)
                {
                    if (Directory.Exists(ComPercorsoFile.Text))
                    {
                        OpenFileDialog1.InitialDirectory = ComPercorsoFile.Text;
                    }
                }
                OpenFileDialog1.Title = Program.LI.Seleziona_File;
                OpenFileDialog1.FileName = "";
                OpenFileDialog1.Multiselect = true;
                OpenFileDialog1.Filter = Program.LI.File_Est_Solid_Edge;
                // Multiselect lets several files be picked at once. Only the folder of the first
                // file is used as the search path.
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK && OpenFileDialog1.FileNames[0] != "")
                {
                    // The folder is the full name minus the file name and one separator character.
                    // For example, C:\x\a.par has 10 characters and a.par has 5, so 10 − 5 − 1 = 4
                    // gives C:\x.
                    percorso = OpenFileDialog1.FileNames[0].Substring(0, OpenFileDialog1.FileNames[0].Length - OpenFileDialog1.SafeFileNames[0].Length - 1);
                    Program.PR.AggiornaPercorsiRecenti(percorso);
                    ComPercorsoFile.Text = percorso;
                    if (!Program.PR.Cerca_Lista_Directory)
                    {
                        // aggiorna lista
                        if ((ComPercorsoFile.Items.Count == 0) || (ComPercorsoFile.Items[0].ToString() != percorso))
                        {
                            ComPercorsoFile.Items.Insert(0, percorso);
                            if (ComPercorsoFile.Items.Count > Program.CS.MaxDirectoryRec) { ComPercorsoFile.Items.RemoveAt(Program.CS.MaxDirectoryRec); }
                            ComPercorsoFile.SelectedIndex = ComPercorsoFile.Items.Count > 0 ? 0 : -1;
                        }
                    }
                    else
                    {
                        // aggiorna la lista se diversa
                        LisPercorsoFile.Enabled = (string)LisPercorsoFile.Tag == percorso;
                        ButRicollega.Enabled = !LisPercorsoFile.Enabled & (LisPercorsoFile.Items.Count > 0);
                        GestisciPulsanti();
                    }

                    // Picking files fills the list straight away, so it is tied to this folder: it
                    // is enabled and its Tag is set to the folder text.
                    LisPercorsoFile.Enabled = true;
                    ButRicollega.Enabled = !LisPercorsoFile.Enabled & (LisPercorsoFile.Items.Count > 0);
                    LisPercorsoFile.Tag = ComPercorsoFile.Text;

                    LisPercorsoFile.Items.Clear();

                    foreach (string nomefile in OpenFileDialog1.FileNames)
                    {
                        // The extension is lowercased, so A.PAR and a.par are both accepted.
                        string estensione = Path.GetExtension(nomefile).ToLower();
                        // Only these four extensions reach the list; any other file picked through
                        // the dialog is skipped.
                        if (estensione == ".dft" || estensione == ".asm" || estensione == ".par" || estensione == ".psm")
                        {
                            // DrawLista builds each entry in the current display mode, name only
                            // or name with path, so new entries match those already shown.
                            LisPercorsoFile.Items.Add(DrawLista(Program.PR.Cerca_ListUseTab, nomefile, percorso));
                        }
                    }
                    GestisciPulsanti();
                }
            }
            // In saved mode the Salvati radio stays checked only if the new path is one of the
            // saved entries. A folder that is not saved unchecks it, which leaves neither list
            // mode shown as active.
            if ((percorso != "") & RadSalvati.Checked)
            {
                int indice = 0;
                for (indice = 0; Program.PR.Cerca_Dir_Sav.Count() > indice; indice++)
                {
                    if (percorso == Program.PR.Cerca_Dir_Sav[indice]) { break; }
                }
                RadSalvati.Checked = (indice >= Program.PR.Cerca_Dir_Sav.Count()) ? false : true;
            }
            // Focus moves to the results, so the keyboard can be used on them at once.
            LisPercorsoFile.Focus();
        }
        // ---------------------------------------
        // attiva cerca se diverso da vuoto
        private void TexTestoFile_TextChanged(object sender, EventArgs e)
        {
            SetTastoAzione();
        }
        // ---------------------------------------
        private void TexTestoFile_Enter(object sender, EventArgs e)
        {
            // While the search box has focus, the status label shows the hint for separating
            // several search terms; on leaving it goes back to the count.
            TolStripLabInfo.Text = Program.LI.Separatore_Ricerca_Mult;
        }
        // ---------------------------------------
        private void TexTestoFile_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts the search directly. Unlike the button, this path does not re-sort the
            // list or update the count.
            if (e.KeyCode == Keys.Enter) { CercaTestofile(); }
        }
        // ---------------------------------------
        private void TexTestoFile_Leave(object sender, EventArgs e)
        {
            TolStripLabInfo.Text = $"{Program.LI.Nr}{Convert.ToString(LisPercorsoFile.Items.Count)}/{Convert.ToString(LisPercorsoFile.SelectedIndices.Count)}";
        }
        // ---------------------------------------
        // avvia la ricerca
        private void ButCerca_Click(object sender, EventArgs e)
        {
            // TopMost is cleared while the search runs and set again after it.
            TopMost = false;
            CercaTestofile();
            // The results are sorted in the current direction after every search, so the arrow on
            // ButOrdine matches the list.
            Program.FrPrincipale.SortListBoxItems(ref LisPercorsoFile, listaAscendente);
            // The label shows the total number of entries and the number selected, for example
            // 12/3.
            TolStripLabInfo.Text = $"{Program.LI.Nr}{Convert.ToString(LisPercorsoFile.Items.Count)}/{Convert.ToString(LisPercorsoFile.SelectedIndices.Count)}";
            TopMost = true;
        }
        // ---------------------------------------
        private void ButOrdine_Click(object sender, EventArgs e)
        {
            listaAscendente = !listaAscendente;
            // Pressing the button reverses the order; the arrow shows the new direction.
            ButOrdine.Text = listaAscendente ? "▲" : "▼";  // Cambia la freccia in base a ordine crescente/decrescente

            // Memorizza l'elemento originariamente selezionato
            string selectedItem = null;
            // The selection is saved as text, because sorting moves items and an index would point
            // to another file.
            if (LisPercorsoFile.SelectedItem != null) { selectedItem = LisPercorsoFile.SelectedItem.ToString(); }

            Program.FrPrincipale.SortListBoxItems(ref LisPercorsoFile, listaAscendente);

            // Ripristina l'elemento selezionato, se esisteva
            if (selectedItem != null) { LisPercorsoFile.SelectedItem = selectedItem; }
        }
        // ---------------------------------------
        // proprietà directori vedi solo nome/file e percorso
        private void CheNomeDir_CheckedChanged(object sender, EventArgs e)
        {
            // Above 5000 entries the user is asked a question first. Answer 1 clears the list, so
            // the conversion below then has nothing to do.
            if (LisPercorsoFile.Items.Count > 5000 && MsgSelect.Msg(Program.LI.Msg_Titolo_003, Program.NewLine(Program.LI.Msg_Text_008), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
            {
                LisPercorsoFile.Items.Clear();
            }
            string testo;
            string selTesto = null;

            // Memorizza l'elemento originariamente selezionato
            string selectedItem = null;
            if (LisPercorsoFile.SelectedItem != null) { selectedItem = LisPercorsoFile.SelectedItem.ToString(); }

            // Every entry is rewritten below, which can take time on a long list, so the wait
            // cursor is shown for the whole process.
            Cursor.Current = Cursors.WaitCursor; // Imposta il cursore a clessidra anche qui, per sicurezza
            Application.UseWaitCursor = true;
            // The setting changes before the loop, so ScambiaLista gets the mode that was in force
            // before this click.
            Program.PR.Cerca_ListUseTab = CheNomeDir.Checked;
            for (int nr = 0; nr < LisPercorsoFile.Items.Count; nr++)
            {
                // Each entry is converted in place. The old text of the selected item is mapped to
                // its new text, so the selection can be found again after the change.
                testo = ScambiaLista(!Program.PR.Cerca_ListUseTab, LisPercorsoFile.Items[nr].ToString());
                if (selectedItem != null && LisPercorsoFile.Items[nr].ToString() == selectedItem) { selTesto = testo; }
                LisPercorsoFile.Items[nr] = testo;
            }
            // The entries now have different text, so they are sorted again; in path mode the
            // order can change.
            Program.FrPrincipale.SortListBoxItems(ref LisPercorsoFile, listaAscendente);
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;

            // Tab stops and the custom offset are used only in path mode, where an entry carries
            // both name and path. In name-only mode they and the width controls are turned off.
            LisPercorsoFile.UseTabStops = Program.PR.Cerca_ListUseTab;
            LisPercorsoFile.UseCustomTabOffsets = Program.PR.Cerca_ListUseTab;
            TexTab.Enabled = Program.PR.Cerca_ListUseTab;
            TraExtent.Enabled = Program.PR.Cerca_ListUseTab;
            TraExtent.Visible = Program.PR.Cerca_ListUseTab;
            // Same rule as on load: extent multiplied by unit in path mode, 0 in name-only mode,
            // which removes horizontal scrolling.
            LisPercorsoFile.HorizontalExtent = Program.PR.Cerca_ListUseTab ? (Program.PR.Cerca_HorizontalExtent * Program.PR.Cerca_UnitaExtent) : 0;

            // The selection is restored by its converted text, because the old text no longer
            // exists in the list.
            if (selTesto != null) { LisPercorsoFile.SelectedItem = selTesto; }
        }
    }
}
