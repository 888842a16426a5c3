/*
 * Runs a batch save-and-print window over a folder tree or a set of picked files, passing each
 * matching CAD file to the shared save and print routines in Program.PR and Program.FrPrincipale.
 * User choices move from the controls into static stat_ fields, which outlive the form, so a
 * reopened window restores them. ButAzione_Click checks the inputs, turns the name filter into a
 * search pattern, puts Solid Edge into non-interactive mode, then calls DirFileCerca or
 * CiclaFileSelezionati. Both filter by extension and hand each file to SalvaFile. SetFiltroAzione
 * and SetTastoAzione must run after every filter, path or text change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RaldeRo;
using RaldeRo.Lingue;

/*
 * Salvataggi e stampe per Directory
 * 
 * Personalizzazioni:
 * --------------
 * Ricerca Per
 * --------------   
 * Percorso di ricerca   
 * 
 * Opzioni posizionale, filtro sottodirectory , sovrascrittura
 * 
 * --------------   
 * Formati di File
 * --------------   
 * Tipi File 3D
 * 
 * --------------
 * Filtro nome file
 * --------------
 * Campo di filtro
 * 
 * --------------
 * Filtro Data
 * --------------
 * tipo di memoria
 * dalla data
 * alla data
 *    
 * --------------
 * Avvisi
 * --------------
 * non aggiornato
 * nome file diverso
 * errore revisione 
 * no sviluppo     
 * 
 * --------------       
 * Messaggio di processo
 * --------------           
 */

namespace RaldeRo
{
    public class FrmSaveFolder : Form
    {
        #region Dichiarazioni

        /// <summary>
        /// These fields are static, so the last path, filters, file types, date range and mode last
        /// for the whole process and are shared by every instance of the form. CaricaValoriStatici
        /// copies them into the controls on load. AggiornaValoriStatici copies them back when a run
        /// starts and when the form closes. stat_TipoFiltro is also written live by the filter
        /// combo handler, because SetFiltroAzione, SetTastoAzione and DirFileCerca read it rather
        /// than the combo.
        /// </summary>
        static string stat_PercorsoFile = "";
        static int stat_TipoFiltro = 0;
        static string stat_TexTestoFiltroA = "";
        static string stat_TexTestoFiltroB = "";
        static int stat_ComTipoFile = 0;
        static int stat_ComTipoFile3D = 0;
        static bool stat_CheFlagDada = false;
        static int stat_ComDataTipo = 0;
        static DateTime stat_DatDataDa = new DateTime();
        static DateTime stat_DatDataA = new DateTime();
        static bool stat_SottoDir = false;
        static bool stat_Sovrascrive = false;
        /// <summary>
        /// Starts true, so the first opening selects Archivio mode. The load handler then overrides
        /// this with Invio when printing is active or a 3D file type is selected.
        /// </summary>
        static bool stat_RadModArchivio = true;

        /// <summary>
        /// Set to true when the stop key check in Program.PR.TerminaAzione fires during a run. It
        /// is reset to false at the start of each run in ButAzione_Click. DirFileCerca reads it
        /// before searching subfolders and after each subfolder, so one stop request ends every
        /// level of the recursion.
        /// </summary>
        private bool fermaIterazione = false;
        /// <summary>
        /// Both pairs share the same width limits of 790 to 1500. The Azione pair is 50 pixels
        /// taller (294 against 244) to make room for the progress group. ButAzione_Click swaps in
        /// the Azione pair before a run and puts the Base pair back afterwards.
        /// </summary>
        Size maxSizeBase, minSizeBase, maxSizeAzione, minSizeAzione; // Formato libero dimensione di partenza base


        /// <summary>
        /// One filter dialog is created with the form and reused each time TolMeFiltroImposta is
        /// clicked. It is not in the components container, so Dispose releases it by hand.
        /// </summary>
        private readonly FrmFiltri frFiltri = new FrmFiltri();
        #endregion



        #region Struttura della Finestra

        /// <summary>
        /// Sets localized captions, fills the combo boxes and computes the two size limits. The
        /// combo item order matters: the rest of the class reads SelectedIndex as a code, not the
        /// item text.
        /// </summary>
        public FrmSaveFolder()
        {
            InitializeComponent();


            #region Etichette di testo

            // Captions come from the static Lingua resources or from Program.LI. They replace the
            // Italian defaults set during component initialization.
            label2.Text = Lingua.Formati_File_;
            ButAzione.Text = Program.LI.Azione;
            ButChiudi.Text = Program.LI.Chiudi;
            CheSovrascrivi.Text = Lingua.Sovrascrivi;
            CheSottoDir.Text = Lingua.Inc_Sottodirectory;
            RadModInvio.Text = Lingua.Invio; ;
            RadModArchivio.Text = Lingua.Archivio_S_Avvisi;
            GroModalita.Text = Lingua.Modalita_;
            label1.Text = Lingua.Filtro_Nome_File_;
            LabFiltroA.Text = Program.LI.Testo_D_Filtraggio_;
            LabFileProcess.Text = Lingua.In_Processo_;
            GroProcesso.Text = Lingua.File_Processato_;
            LabNumProcess.Text = Lingua.N_N;
            LabInterrompi.Text = Lingua.Interrompi;
            label3.Text = Lingua.Tipi_File_3D_;
            label5.Text = Lingua.Al;
            label4.Text = Lingua.Dal;
            LabFiltroB.Text = Lingua.A_;
            TolDropFiltro.Text = Lingua.Filtra_Azione;
            TolDropFiltro.ToolTipText = Lingua.Filtra_Proprieta_3D;
            TolMeFiltroNessuno.Text = Lingua.Filtri_Disattivati;
            TolMeFiltroAttiva.Text = Lingua.Filtri_Attivati;
            TolMeFiltroAttivaVedi.Text = Lingua.Filtri_NON_USATO;
            TolMeFiltroImposta.Text = Lingua.Imposta_Filtri_;
            // The three designer items are replaced in place rather than re-added. This keeps
            // indexes 0 save, 1 print and 2 save-and-print, which
            // TolStrAzione_SelectedIndexChanged turns into OggSalva and OggStampa.
            TolStrAzione.Items[0] = " " + Lingua.Salva;
            TolStrAzione.Items[1] = " " + Lingua.Stampa;
            TolStrAzione.Items[2] = " " + Lingua.Salva_E_Stampa;
            TolStrAzione.ToolTipText = Lingua.Selettore_Azioni;
            TolButTemporanei.Text = Lingua.Impostazioni_Temp;
            TolButStampante.Text = Lingua.Opzioni_Stampa;
            TolButOpzioni.Text = Lingua.Impostazioni;
            label6.Text = Lingua.Ricerca_Per;
            RadCercaFile.Text = Lingua.File;
            RadCercaCartelle.Text = Lingua.Cartelle;
            RadSalvati.Text = Lingua.Salvati;
            RadRecenti.Text = Lingua.Recenti;
            lblDirectory.Text = Lingua.Percorso_Ricerca;
            ToolStripMeItemTutti.Text = Lingua.Tutti_Componenti;
            ToolStripMeItemNessuno.Text = Lingua.Solo_Livello_Base;
            ToolStripMeItemLiv1.Text = Lingua.Base_E_Componenti_L1;
            ToolStripMeItemLiv2.Text = Lingua.Base_E_Componenti_L2;
            ToolStripMeItemLiv3.Text = Lingua.Base_E_Componenti_L3;
            CheFlagDada.Text = Lingua.Filtro_Data_;
            LabFileSel.Text = Program.LI.Testo_D_Filtraggio_;

            Text = Lingua.Salvataggi_E_Stampe_Dir;

            #endregion

            #region Combo Box

            // The index order becomes stat_TipoFiltro. Indexes 0 to 2 are greater-or-equal,
            // less-or-equal and range; DirFileCerca compares these against file names. Indexes 3
            // to 6 are contains, starts, ends and wildcard; ButAzione_Click turns these into a
            // search pattern. Index 7 means use the files picked in the dialog.
            ComFiltroFoldeFile.Items.Add(Lingua.F_Maggiore_Uguale_A);
            ComFiltroFoldeFile.Items.Add(Lingua.F_Minore_Uguale_A);
            ComFiltroFoldeFile.Items.Add(Lingua.F_Intervallo);
            ComFiltroFoldeFile.Items.Add(Lingua.Contiene);
            ComFiltroFoldeFile.Items.Add(Lingua.Inizia);
            ComFiltroFoldeFile.Items.Add(Lingua.Finisce);
            ComFiltroFoldeFile.Items.Add(Lingua.Usa_Caratteri_jolly);
            ComFiltroFoldeFile.Items.Add(Lingua.Da_File_Selezionati);

            // Index 0 keeps only .dft, index 1 keeps only 3D files, index 2 keeps .dft plus the 3D
            // kinds chosen in ComTipoFile3D.
            ComTipoFile.Items.Add(Lingua._2D);
            ComTipoFile.Items.Add(Lingua._3D);
            ComTipoFile.Items.Add(Lingua._2D_E_3D);

            // Used only while ComTipoFile is above 0. Index 0 accepts .asm, .par and .psm; indexes
            // 1, 2 and 3 accept just .asm, .par or .psm.
            ComTipoFile3D.Items.Add(Lingua.Qualunque);
            ComTipoFile3D.Items.Add(Lingua.Assiemi);
            ComTipoFile3D.Items.Add(Lingua.Parti);
            ComTipoFile3D.Items.Add(Lingua.Lamiere);

            // Index 0 makes SalvaFile test the creation date; any other index makes it test the
            // last-saved date.
            ComDataTipo.Items.Add(Lingua.Di_Creazione);
            ComDataTipo.Items.Add(Lingua.Ultimo_Salvataggio);

            #endregion

            #region Dimensione della finetra inizio e fine

            // The base height of 244 matches the MaximumSize and MinimumSize set during component
            // initialization, so the form starts between 790x244 and 1500x244.
            maxSizeBase.Width = 1500; maxSizeBase.Height = 244;
            minSizeBase.Width = 790; minSizeBase.Height = maxSizeBase.Height;

            maxSizeAzione.Width = maxSizeBase.Width; maxSizeAzione.Height = 294;
            minSizeAzione.Width = minSizeBase.Width; minSizeAzione.Height = maxSizeAzione.Height;

            #endregion
        }

        /// <summary>
        /// Restores the window geometry and saved choices, then forces the mode, list and toolbar
        /// state to agree with the current Program.PR settings. The final SetFiltroAzione call
        /// makes the filter inputs and the action button match the restored filter type.
        /// </summary>
        private void FrmSaveFolder_Load(object sender, EventArgs e)
        {
            // The saved left and top are passed by reference, so PosizionaForm can change them
            // before they are applied to the form below.
            Program.PR.PosizionaForm(this,
                ref Program.PR.SaveFolder_Left, ref Program.PR.SaveFolder_Top,
                Program.PR.SaveFolder_Width, Height);
            TopMost = true;

            Top = Program.PR.SaveFolder_Top;
            Left = Program.PR.SaveFolder_Left;
            Width = Program.PR.SaveFolder_Width;

            // Setting SelectedIndex and Text here fires the filter, text and file-type handlers.
            // Those handlers write stat_TipoFiltro and update the action button before the
            // remaining load steps run.
            CaricaValoriStatici();

            // Archivio mode is allowed only for a save-only run on 2D files. If printing is active
            // or a 3D type is selected, Invio is forced and Archivio is disabled. The same rule is
            // repeated in the file-type and action handlers.
            if (Program.PR.OggStampa | ComTipoFile.SelectedIndex > 0)
            {
                RadModArchivio.Checked = RadModArchivio.Enabled = false;
                RadModInvio.Checked = true;
            }
            else RadModArchivio.Enabled = true;

            #region Carica recenti da salvare

            GroProcesso.Visible = false;
            // The combo is filled from the saved or recent list before the radio buttons are set.
            // Setting Checked to true fires their handlers, which may reload the same list.
            CaricaListaDirectory();
            RadRecenti.Checked = !Program.PR.Cerca_Lista_Directory;
            // A capacity of zero in Program.CS disables that list's radio button. For the saved
            // list it also disables the add button.
            RadRecenti.Enabled = Program.CS.MaxDirectoryRec > 0;
            RadSalvati.Checked = Program.PR.Cerca_Lista_Directory;
            RadSalvati.Enabled = Program.CS.MaxDirectorySav > 0;
            ButAddPercorso.Enabled = Program.CS.MaxDirectorySav > 0;
            // The move-to-top button only helps on the saved list, and only when an entry other
            // than the first is selected.
            ButTopPercorso.Enabled = Program.PR.Cerca_Lista_Directory && ComPercorsoFile.SelectedIndex > 0;
            ButSelDirectory.Image = ImageListCerca.Images[Program.PR.Cerca_Modalita];

            #endregion

            GroData.Enabled = CheFlagDada.Checked;

            // A filter label is shown in Program.PR.NoUseColor while its text box is empty, and in
            // the normal text colour once it has text.
            LabFiltroA.ForeColor = TexTestoFiltroA.Text != "" ? SystemColors.ControlText : Program.PR.NoUseColor;
            LabFiltroB.ForeColor = TexTestoFiltroB.Text != "" ? SystemColors.ControlText : Program.PR.NoUseColor;

            TolStrAzione.BackColor = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window;

            // Setting the index fires TolStrAzione_SelectedIndexChanged, which sets OggSalva and
            // OggStampa from it and re-applies the Archivio rule.
            TolStrAzione.SelectedIndex = Program.PR.AzioneAttiva;
            TolButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
            TolButTemporanei.Enabled = RadModInvio.Checked;
            TolButStampante.Checked = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();

            // Cerca_Modalita 0 means folder search and 1 means file picking. The same value also
            // indexes the icon in ImageListCerca.
            RadCercaCartelle.Checked = Program.PR.Cerca_Modalita == 0;
            RadCercaFile.Checked = Program.PR.Cerca_Modalita == 1;

            TolDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;
            // Tmp_InvioFiltro_Active selects which menu item's image the filter drop-down shows.
            // Values other than 0, 1 or 2 leave the current image.
            switch (Program.PR.Tmp_InvioFiltro_Active)
            {
                case 0: TolDropFiltro.Image = TolMeFiltroNessuno.Image; break;
                case 1: TolDropFiltro.Image = TolMeFiltroAttiva.Image; break;
                case 2: TolDropFiltro.Image = TolMeFiltroAttivaVedi.Image; break;
            }


            LabInterrompi.Text = Program.PR.TestoInterrompiAzione();
            // Puts the stop hint label 40 pixels in from the right edge of the form.
            LabInterrompi.Left = Width - LabInterrompi.Width - 40;

            Program.CS.ReadGruppiFiltri();
            Program.CS.ReadFiltri();

            // Re-applies the base limits in case a previous run left the taller Azione limits in
            // place.
            MaximumSize = maxSizeBase;
            MinimumSize = minSizeBase;

            // Replaces the placeholder name set during component initialization, which the filter
            // type 7 checks on FileNames[0] would otherwise read as a picked file.
            OpenFileDialog1.FileName = "";

            SetFiltroAzione();
            TolDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;

        }

        /// <summary>
        /// Runs after Load. The move-to-top button is shown only for the saved list, and focus goes
        /// to Close instead of the action button.
        /// </summary>
        private void FrmSaveFolder_Shown(object sender, EventArgs e)
        {
            Program.FrPrincipale.PosizionaFormSchermoSE(this);
            ButTopPercorso.Visible = Program.PR.Cerca_Lista_Directory;
            ButChiudi.Focus();
        }
       
        /// <summary>
        /// The list is written back before the statics. AggiornaValoriStatici then records the
        /// combo text as stat_PercorsoFile, which CaricaListaDirectory tries to reselect next time.
        /// The form's position and width are stored for the next PosizionaForm.
        /// </summary>
        private void FrmSaveFolder_FormClosed(object sender, FormClosedEventArgs e)
        {
            AggiornaListaDirectory();
            AggiornaValoriStatici();

            Program.PR.SaveFolder_Top = Top;
            Program.PR.SaveFolder_Left = Left;
            Program.PR.SaveFolder_Width = Width;

            Close();
        }

        #endregion



        #region Lista Percorsi di ricerca

        /// <summary>
        /// Reacts only to the button that became checked, so the paired uncheck event does nothing.
        /// It switches the combo to the recent list and hides move-to-top.
        /// </summary>
        private void RadRecenti_CheckedChanged(object sender, EventArgs e)
        {
            if (!RadRecenti.Checked) return;
            Program.PR.Cerca_Lista_Directory = false;
            CaricaListaDirectory();
            ButTopPercorso.Visible = false;
        }

        /// <summary>
        /// Same pattern as the recent list, but it shows the saved list and makes the move-to-top
        /// button visible.
        /// </summary>
        private void RadSalvati_CheckedChanged(object sender, EventArgs e)
        {
            if (!RadSalvati.Checked) return;
            Program.PR.Cerca_Lista_Directory = true;
            CaricaListaDirectory();
            ButTopPercorso.Visible = true;
        }

        /// <summary>
        /// Adds the typed path to the front of the saved list if it is an existing folder not
        /// already listed. The array grows only while it is below MaxDirectorySav; otherwise the
        /// shift drops the last entry. Example: capacity 3, list [A, B, C], add D gives [D, A, B].
        /// </summary>
        private void ButAddPercorso_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(ComPercorsoFile.Text)) return;

            int i = 0;
            for (; i < Program.PR.Cerca_Dir_Sav.Count(); i++)
                if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Sav[i]) break;
            if (i >= Program.PR.Cerca_Dir_Sav.Count())
            {
                i = 0;
                for (; i < Program.PR.Cerca_Dir_Sav.Count(); i++)
                    if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Sav[i]) break;
                if (i >= Program.PR.Cerca_Dir_Sav.Count())
                {
                    if (Program.PR.Cerca_Dir_Sav.Count() < Program.CS.MaxDirectorySav)
                        Array.Resize(ref Program.PR.Cerca_Dir_Sav, Program.PR.Cerca_Dir_Sav.Count() + 1);
                    for (i = Program.PR.Cerca_Dir_Sav.Count() - 1; i > 0; i--)
                        Program.PR.Cerca_Dir_Sav[i] = Program.PR.Cerca_Dir_Sav[i - 1];
                    Program.PR.Cerca_Dir_Sav[0] = ComPercorsoFile.Text;
                    RadSalvati.Checked = true;
                    CaricaListaDirectory();
                }
            }
        }

        /// <summary>
        /// Rebuilds the saved array from the combo items, then swaps the selected entry with the
        /// first one; it does not shift the others. Example: [A, B, C] with C selected becomes [C,
        /// B, A]. The combo is then refilled, which clears the selection, so the button is
        /// disabled.
        /// </summary>
        private void ButTopPercorso_Click(object sender, EventArgs e)
        {
            Array.Resize(ref Program.PR.Cerca_Dir_Sav, ComPercorsoFile.Items.Count);
            int I = ComPercorsoFile.SelectedIndex;
            int c;
            for (c = 0; ComPercorsoFile.Items.Count > c; c++)
                Program.PR.Cerca_Dir_Sav[c] = ComPercorsoFile.Items[c].ToString();
            Program.PR.Cerca_Dir_Sav[0] = ComPercorsoFile.Items[I].ToString();
            Program.PR.Cerca_Dir_Sav[ComPercorsoFile.SelectedIndex] = ComPercorsoFile.Items[0].ToString();
            ComPercorsoFile.Items.Clear();
            for (c = 0; Program.PR.Cerca_Dir_Sav.Count() > c; c++)
                ComPercorsoFile.Items.Insert(c, Program.PR.Cerca_Dir_Sav[c]);
            ButTopPercorso.Enabled = false;
        }

        /// <summary>
        /// Both search radios share this handler. It stores the mode and swaps the browse button
        /// icon.
        /// </summary>
        private void RadCerca_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.Cerca_Modalita = RadCercaCartelle.Checked ? 0 : 1;
            ButSelDirectory.Image = ImageListCerca.Images[Program.PR.Cerca_Modalita];
        }

        /// <summary>
        /// When a path is picked from the list while neither list radio is checked, the radio
        /// matching the current list is checked again. ButSelDirectory_Click leaves both unchecked
        /// when a chosen path is not in the saved list.
        /// </summary>
        private void ComPercorsoFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            ButTopPercorso.Enabled = Program.PR.Cerca_Lista_Directory && ComPercorsoFile.SelectedIndex > 0;

            if (ComPercorsoFile.Items.Count > 0 & !RadRecenti.Checked & !RadSalvati.Checked &
                ComPercorsoFile.FindString(ComPercorsoFile.Text) != -1)
                if (!Program.PR.Cerca_Lista_Directory) RadRecenti.Checked = true;
                else RadSalvati.Checked = true;

        }

        /// <summary>
        /// Any path edit re-evaluates whether the action button may be enabled.
        /// </summary>
        private void ComPercorsoFile_TextChanged(object sender, EventArgs e)
        {
            SetTastoAzione();
        }

        /// <summary>
        /// In folder mode a folder dialog chooses the search path. In file mode a multi-select file
        /// dialog chooses files, and the name filter texts are filled from the smallest and largest
        /// picked names. Either way the path joins the recent history. When the recent list is
        /// showing, the path is also put at the top of the combo.
        /// </summary>
        private void ButSelDirectory_Click(object sender, EventArgs e)
        {
            string percorso = "";
            if (RadCercaCartelle.Checked)
            {
                if (Directory.Exists(ComPercorsoFile.Text)) FolderBrowserDialog1.SelectedPath = ComPercorsoFile.Text;
                if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK) percorso = FolderBrowserDialog1.SelectedPath;

                if (percorso != "")
                {
                    Program.PR.AggiornaPercorsiRecenti(percorso);
                    ComPercorsoFile.Text = percorso;

                    // Only the recent list is grown here, and only if the path is not already
                    // first. The combo is trimmed to MaxDirectoryRec entries. Example: capacity 5
                    // with 5 items, insert gives 6, then index 5 is removed.
                    if (!Program.PR.Cerca_Lista_Directory && (ComPercorsoFile.Items.Count == 0 || ComPercorsoFile.Items[0].ToString() != percorso))
                    {
                        ComPercorsoFile.Items.Insert(0, percorso);
                        if (ComPercorsoFile.Items.Count > Program.CS.MaxDirectoryRec) ComPercorsoFile.Items.RemoveAt(Program.CS.MaxDirectoryRec);
                        ComPercorsoFile.SelectedIndex = ComPercorsoFile.Items.Count > 0 ? 0 : -1;
                    }

                    // RadSalvati stays checked only if the chosen folder is in the saved list. If
                    // not, setting Checked to false leaves neither list radio checked.
                    if (RadSalvati.Checked)
                    {
                        int c;
                        for (c = 0; Program.PR.Cerca_Dir_Sav.Count() > c; c++)
                            if (percorso == Program.PR.Cerca_Dir_Sav[c]) break;
                        RadSalvati.Checked = c < Program.PR.Cerca_Dir_Sav.Count();
                    }
                }
            }
            else
            {
                if (ComPercorsoFile.Items.Count > 0 && Directory.Exists(ComPercorsoFile.Text))
                    OpenFileDialog1.InitialDirectory = ComPercorsoFile.Text;
                OpenFileDialog1.Title = Program.LI.Seleziona_File;
                OpenFileDialog1.FileName = "";
                OpenFileDialog1.Multiselect = true;
                OpenFileDialog1.Filter = Program.LI.File_Est_Solid_Edge;
                if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // With one file, its name is the only filter text. With several, A becomes the
                    // name that sorts first and B the name that sorts last, both upper-cased once
                    // replaced. Example: p10, p02, p31 give A = P02 and B = P31.
                    if (OpenFileDialog1.FileNames.Count() == 1)
                    {
                        TexTestoFiltroA.Text = Path.GetFileNameWithoutExtension(OpenFileDialog1.FileNames[0]);
                        TexTestoFiltroB.Text = "";
                    }
                    else
                    {
                        string A = Path.GetFileNameWithoutExtension(OpenFileDialog1.FileNames[0]);
                        string B = "";
                        foreach (string p in OpenFileDialog1.FileNames)
                        {
                            string fileName = Path.GetFileNameWithoutExtension(p).ToUpper();
                            if (String.Compare(A.ToLower(), fileName.ToLower()) == 1) A = fileName;
                            // B starts empty, so the first comparison always replaces it.
                            if (String.Compare(B.ToLower(), fileName.ToLower()) == -1) B = fileName;
                        }
                        TexTestoFiltroA.Text = A;
                        TexTestoFiltroB.Text = B;
                    }

                    if (OpenFileDialog1.FileNames[0] != "")
                    {
                        // The folder is the full path minus the short name and one separator
                        // character. Example: C:\w\p10.par minus p10.par and the backslash gives
                        // C:\w.
                        percorso = OpenFileDialog1.FileNames[0].Substring(0, OpenFileDialog1.FileNames[0].Length - OpenFileDialog1.SafeFileNames[0].Length - 1);
                        Program.PR.AggiornaPercorsiRecenti(percorso);
                        ComPercorsoFile.Text = percorso;

                        if (!Program.PR.Cerca_Lista_Directory && (ComPercorsoFile.Items.Count == 0 || ComPercorsoFile.Items[0].ToString() != percorso))
                        {
                            ComPercorsoFile.Items.Insert(0, percorso);
                            if (ComPercorsoFile.Items.Count > Program.CS.MaxDirectoryRec) ComPercorsoFile.Items.RemoveAt(Program.CS.MaxDirectoryRec);
                            ComPercorsoFile.SelectedIndex = ComPercorsoFile.Items.Count > 0 ? 0 : -1;
                        }
                    }
                }
            }
            // Repeats the saved-list membership check for whichever dialog produced the path. It
            // then refreshes the filter inputs, since the file count shown for filter type 7 may
            // have changed.
            if (percorso != "" & RadSalvati.Checked)
            {
                int c;
                for (c = 0; Program.PR.Cerca_Dir_Sav.Count() > c; c++)
                    if (percorso == Program.PR.Cerca_Dir_Sav[c]) break;
                RadSalvati.Checked = c < Program.PR.Cerca_Dir_Sav.Count();
            }
            SetFiltroAzione();
        }
       
        #endregion



        #region Filtro nome File:  Seleziona tipo filtro e dati testuale di filtraggio -->> Attiva tasto Azione

        /// <summary>
        /// Stores the filter type at once, because SetFiltroAzione and SetTastoAzione read
        /// stat_TipoFiltro, not the combo.
        /// </summary>
        private void ComFiltroFolderFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            stat_TipoFiltro = ComFiltroFoldeFile.SelectedIndex;
            SetFiltroAzione();
        }

        /// <summary>
        /// Greys the label when the text is empty and re-checks the action button. The B handler
        /// below does the same for the upper bound.
        /// </summary>
        private void TexTestoFiltroA_TextChanged(object sender, EventArgs e)
        {
            LabFiltroA.ForeColor = TexTestoFiltroA.Text != "" ? SystemColors.ControlText : Program.PR.NoUseColor;
            SetTastoAzione();
        }

        private void TexTestoFiltroB_TextChanged(object sender, EventArgs e)
        {
            LabFiltroB.ForeColor = TexTestoFiltroB.Text != "" ? SystemColors.ControlText : Program.PR.NoUseColor;
            SetTastoAzione();
        }

        #endregion



        #region Seleziona tipologia di File e Modalita di Salvataggio / Stampa / Salvataggio e Stampa

        /// <summary>
        /// The 3D kind list is enabled only when 3D files are included. The Archivio rule from the
        /// load handler is applied again.
        /// </summary>
        private void ComTipoFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComTipoFile3D.Enabled = ComTipoFile.SelectedIndex > 0;

            if (Program.PR.OggStampa | ComTipoFile.SelectedIndex > 0)
            {
                RadModArchivio.Checked = RadModArchivio.Enabled = false;
                RadModInvio.Checked = true;
            }
            else RadModArchivio.Enabled = true;
        }

        /// <summary>
        /// Temporary actions are available only in Invio mode. Both mode handlers keep the toolbar
        /// button in step with that.
        /// </summary>
        private void RadModArchivio_CheckedChanged(object sender, EventArgs e)
        {
            TolButTemporanei.Enabled = !RadModArchivio.Checked;
        }

        private void RadModInvio_CheckedChanged(object sender, EventArgs e)
        {
            TolButTemporanei.Enabled = RadModInvio.Checked;
        }

        /// <summary>
        /// The date range inputs are editable only while the date filter is enabled.
        /// </summary>
        private void CheFlagDada_CheckedChanged(object sender, EventArgs e)
        {
            GroData.Enabled = CheFlagDada.Checked;
        }

        #endregion

        /// <summary>
        /// Activates the form when the pointer enters the toolbar.
        /// </summary>
        private void TolStrip_MouseEnter(object sender, EventArgs e)
        {
            Activate();
        }

        #region Filtri Solidedge

        /// <summary>
        /// Choosing a filter state stores it in Program.PR.Tmp_InvioFiltro_Active and shows that
        /// item's image on the drop-down.
        /// </summary>
        private void TolMeFiltroNessuno_Click(object sender, EventArgs e)
        {
            Program.PR.Tmp_InvioFiltro_Active = 0;
            TolDropFiltro.Image = TolMeFiltroNessuno.Image;
        }

        private void TolMeFiltroAttiva_Click(object sender, EventArgs e)
        {
            Program.PR.Tmp_InvioFiltro_Active = 1;
            TolDropFiltro.Image = TolMeFiltroAttiva.Image;
        }

        /// <summary>
        /// Opens the single shared filter dialog, owned by this form.
        /// </summary>
        private void TolMeFiltroImposta_Click(object sender, EventArgs e)
        {
            frFiltri.ShowDialog(this);
        }

        #endregion

        #region Pulsanti Selezione Azione di salvataggio + Temporanei + Stampa + Impostazioni

        /// <summary>
        /// The drop-down shows a plain background while open. On closing, it returns to SandyBrown
        /// if printing is part of the action.
        /// </summary>
        private void TolStrAzione_DropDown(object sender, EventArgs e) { TolStrAzione.BackColor = SystemColors.Window; }

        private void TolStrAzione_DropDownClosed(object sender, EventArgs e) { TolStrAzione.BackColor = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window; }

        /// <summary>
        /// Index 0 sets save only, 1 sets print only, 2 sets both; for example, 2 makes both
        /// OggSalva and OggStampa true. The combo is tinted when printing is on, and the Archivio
        /// rule is re-applied because printing forbids it.
        /// </summary>
        private void TolStrAzione_SelectedIndexChanged(object sender, EventArgs e)
        {
            Program.PR.OggSalva = TolStrAzione.SelectedIndex != 1;
            Program.PR.OggStampa = TolStrAzione.SelectedIndex != 0;

            TolStrAzione.BackColor = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window;

            if (Program.PR.OggStampa | ComTipoFile.SelectedIndex > 0)
            {
                RadModArchivio.Checked = RadModArchivio.Enabled = false;
                RadModInvio.Checked = true;
            }
            else RadModArchivio.Enabled = true;
        }

        /// <summary>
        /// The Tag is set before the modal dialog opens. After it closes, the button's checked
        /// state is re-read from Program.PR.
        /// </summary>
        private void TolButTemporanei_Click(object sender, EventArgs e)
        {
            Program.FrAzioniTemp.Tag = "1";
            Program.FrAzioniTemp.ShowDialog();
            TolButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
        }

        /// <summary>
        /// Same pattern for the print options dialog: a Tag is set, the dialog opens modally, and
        /// the checked state is refreshed from the print settings.
        /// </summary>
        private void TolButStampante_Click(object sender, EventArgs e)
        {
            Program.FrPrincipale.FrStampa.Tag = true;
            Program.FrPrincipale.FrStampa.ShowDialog();
            TolButStampante.Checked = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();
        }

        /// <summary>
        /// The form is disabled while the settings window is open. The argument string starts with
        /// 2 in Archivio mode and 3 otherwise. Afterwards, list capacities and filter availability
        /// are re-read, because the settings may have changed them.
        /// </summary>
        private void TolButOpzioni_Click(object sender, EventArgs e)
        {
            Enabled = false;
            Application.DoEvents();
            if (RadModArchivio.Checked)
                Program.FrPrincipale.ApreImpostazioni("2 True" +
                     (Program.FrPrincipale.RegPdfValoreAllSheets != null ? " True" : " False") + " True False");
            else
                Program.FrPrincipale.ApreImpostazioni("3 True" +
                     (Program.FrPrincipale.RegPdfValoreAllSheets != null ? " True" : " False") + " True False");

            // If a list's capacity dropped to zero, its radio is unchecked and disabled, so the
            // combo is not left showing a list that cannot hold entries.
            if (RadRecenti.Checked && Program.CS.MaxDirectoryRec == 0) RadRecenti.Checked = false;
            RadRecenti.Enabled = Program.CS.MaxDirectoryRec > 0;

            if (RadSalvati.Checked && Program.CS.MaxDirectorySav == 0) RadSalvati.Checked = false;
            RadSalvati.Enabled = Program.CS.MaxDirectorySav > 0;
            ButAddPercorso.Enabled = Program.CS.MaxDirectorySav > 0;

            TolDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;
            switch (Program.PR.Tmp_InvioFiltro_Active)
            {
                case 0: TolDropFiltro.Image = TolMeFiltroNessuno.Image; break;
                case 1: TolDropFiltro.Image = TolMeFiltroAttiva.Image; break;
                case 2: TolDropFiltro.Image = TolMeFiltroAttivaVedi.Image; break;
            }

            Enabled = true;
            Refresh();
        }

        #endregion



        #region Azione

        /// <summary>
        /// Runs the whole batch. It checks the path, the output target and the wildcard use, then
        /// switches the form to the taller progress layout. It puts Solid Edge into silent mode,
        /// runs the folder or selection loop, and restores both the form and Solid Edge. The two
        /// counters shown in progress are kept inside the loop methods.
        /// </summary>
        private void ButAzione_Click(object sender, EventArgs e)
        {
            // The four warning states are passed by reference through the loops to the save
            // routines. A value of 3 in any of them stops the run.
            int azioneMsgNonAggiornato = 0, azioneMsgNomeFileDiverso = 0, azioneMsgErrRevisione = 0, azioneMsgNoSviluppo = 0;

            // The search path must pass Program.PR.PercorsoValido before anything else happens.
            if (!Program.PR.PercorsoValido(this, false, ComPercorsoFile.Text, 3, 0)) return;
            if (Program.PR.OggSalva)
            {
                // For a save in Archivio mode, at least one entry in listPercorsi or an active
                // predefined path is required. In Invio mode the send folder is checked, unless
                // saving beside the native file.
                if (RadModArchivio.Checked)
                {
                    if (Program.CS.listPercorsi.Count == 0 && !Program.CS.SEst.ActivePerPredef)
                    {
                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_088, Program.NewLine(Program.LI.Msg_Text_130), 3, 1, Program.LI.Ok, "", "", "");
                        return;
                    }
                }
                else if (!Program.CS.SEst.PercorsoNativo && !Program.PR.PercorsoValido(this, false, Program.CS.SEst.PercorsoInvio, 4, 0)) return;
            }
            // Because | binds tighter than &&, the test is: filter type is not 6, and the text
            // contains ? or *. Answering 1 switches the combo to wildcard mode, which updates
            // stat_TipoFiltro through its handler. Any other answer cancels the run.
            if (stat_TipoFiltro != 6 && TexTestoFiltroA.Text.Contains("?") | TexTestoFiltroA.Text.Contains("*"))
            {
                if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_004, Program.NewLine(Program.LI.Msg_Text_009), 3, 2, Program.LI.Annulla, Program.LI.Attiva, "", "") == 1)
                    ComFiltroFoldeFile.SelectedIndex = 6;
                else return;
            }

            // Shows the wait cursor, resets the progress labels and hides the path inputs while
            // the run lasts.
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            LabNumProcess.Text = "";
            LabFileProcess.Text = "";
            GroProcesso.Visible = true;
            ComPercorsoFile.Visible = false;
            ButSelDirectory.Visible = false;
            // With NascondiElaborazione on, the form is hidden and the progress is sent to
            // Program.FrAttesa.
            if (Program.CS.SEst.NascondiElaborazione)
            {
                Program.FrAttesa.Show();
                Visible = false;
            }
            else Visible = true;

            ButAzione.Text = Program.LI.Elaborazione_;
            LabInterrompi.Visible = false;

            // When SetApplicationione with false returns false, a Solid Edge start message is
            // shown before the call with true below.
            if (!Program.FrPrincipale.SetApplicazione(false))
            {
                LabFileProcess.Text = Program.LI.Avvio_Solid_Edge_;
                if (Program.CS.SEst.NascondiElaborazione) Program.FrAttesa.TxProcesso(true, true, 0, false, LabFileProcess.Text);
            }


            // Switches to the taller size limits so the progress group fits.
            MaximumSize = maxSizeAzione;
            MinimumSize = minSizeAzione;

            Refresh();

            // Utilizzo del salvataggio in tempo reale per evitare errori di visualizzazione 
            // viene ripristinato con le seguenti istruzioni
            bool modeInvio = Program.CS.SEst.ModeInvio;
            Program.CS.SEst.ModeInvio = true;

            // The loop runs only if Solid Edge is available. Otherwise execution jumps to the
            // restore steps at the end.
            if (Program.FrPrincipale.SetApplicazione(true))
            {
                string filtro = TexTestoFiltroA.Text, filtroA = TexTestoFiltroA.Text, filtroB = TexTestoFiltroB.Text;
                try
                {
                    // Disables Solid Edge interaction, screen updates and alerts, and suspends
                    // application events, for the length of the run. The finally block turns them
                    // back on in reverse order.
                    Program.FrPrincipale.Se_Application.Interactive = false;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;

                    Program.FrPrincipale.SospendeEventiApplicazione();

                    // Builds the Directory.GetFiles pattern. Types 0 to 2 list every file and
                    // compare names later; types 0 and 1 also drop the upper bound. Examples with
                    // text ab: contains gives *ab*.*, starts gives ab*.*, ends gives *ab.*.
                    // Wildcard text a?c gives a?c.*.
                    switch (stat_TipoFiltro)
                    {
                        case 0: filtro = "*.*"; filtroB = ""; break; // Maggiore
                        case 1: filtro = "*.*"; filtroB = ""; break; // Minore
                        case 2: filtro = "*.*"; break; // Intervallo
                        case 3: filtro = "*" + filtro + "*.*"; break; // Contiene
                        case 4: filtro += "*.*"; break; // Inizia
                        case 5: filtro = "*" + filtro + ".*"; break; // Finisce
                        case 6: filtro += ".*"; break; // Usa Caratteri Jolly
                        default: filtro = "*.*"; break;
                    }

                    // The statics are saved before the loop, so the chosen settings are kept even
                    // if the run stops early.
                    AggiornaValoriStatici();

                    // The stop flag is cleared and TopMost released so other windows can come
                    // forward during the run.
                    fermaIterazione = false;
                    TopMost = false;

                    LabInterrompi.Visible = true;
                    LabFileProcess.Text = Program.LI.Elaborazione_File_;
                    if (Program.CS.SEst.NascondiElaborazione) Program.FrAttesa.TxProcesso(true, true, 0, true, LabFileProcess.Text);

                    GroProcesso.Refresh();

                    // The PDF register calls wrap the loop: opened with true before, closed with
                    // false after, using the archive variant in Archivio mode.
                    if (RadModArchivio.Checked)
                        Program.FrPrincipale.RegistriPdfArchivio(true);
                    else
                        Program.FrPrincipale.RegistroPdf(true);

                    // Filter type 7 processes the dialog's picked files. Every other type searches
                    // the path in the combo.
                    if (stat_TipoFiltro != 7)
                        DirFileCerca(stat_SottoDir, ComPercorsoFile.Text, "", filtro, filtroA, filtroB, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
                    else
                        CiclaFileSelezionati(ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);

                    if (RadModArchivio.Checked)
                        Program.FrPrincipale.RegistriPdfArchivio(false);
                    else
                        Program.FrPrincipale.RegistroPdf(false);

                    // TopMost is restored and the button caption reset once the loop ends
                    // normally. Any exception in the try block ends the run with no message.
                    TopMost = true;
                    Thread.Sleep(0);
                    ButAzione.Text = Program.LI.Azione;
                    ButAzione.Refresh();
                }
                catch { }
                finally
                {
                    // Always runs, even after an exception, so Solid Edge events, interaction,
                    // screen updating and alerts are never left off.
                    Program.FrPrincipale.RipristinaEventiApplicazione();

                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
            }

            // Puts back the ModeInvio value saved before the run.
            Program.CS.SEst.ModeInvio = modeInvio;

            // Returns to the base layout, hides the wait window, shows and activates the form
            // again, and clears the wait cursor.
            GroProcesso.Visible = false;
            ComPercorsoFile.Visible = true;
            ButSelDirectory.Visible = true;
            MaximumSize = maxSizeBase;
            MinimumSize = minSizeBase;

            Program.FrAttesa.Hide();

            TopMost = true;
            Visible = true;
            Activate();
            TexTestoFiltroA.Enabled = true;
            ComPercorsoFile.Enabled = true;
            ButChiudi.Focus();

            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        private void ButChiudi_Click(object sender, EventArgs e) { Close(); }

        #endregion



        #region Routine di utilita : Aggiorna e carica variabili statiche -Stat_ – di parametri delle cartelle di lavoro

        /// <summary>
        /// Copies the current control values into the static fields. stat_RadModArchivio is stored
        /// as not Invio, so it is true only when the Invio radio is unchecked.
        /// </summary>
        private void AggiornaValoriStatici()
        {
            stat_PercorsoFile = ComPercorsoFile.Text;
            stat_TexTestoFiltroA = TexTestoFiltroA.Text;
            stat_TexTestoFiltroB = TexTestoFiltroB.Text;
            stat_ComTipoFile = ComTipoFile.SelectedIndex;
            stat_ComTipoFile3D = ComTipoFile3D.SelectedIndex;
            stat_SottoDir = CheSottoDir.Checked;
            stat_Sovrascrive = CheSovrascrivi.Checked;
            stat_CheFlagDada = CheFlagDada.Checked;
            stat_ComDataTipo = ComDataTipo.SelectedIndex;
            stat_DatDataDa = DatDataDa.Value;
            stat_DatDataA = DatDataA.Value;
            stat_RadModArchivio = !RadModInvio.Checked;
        }

        /// <summary>
        /// Applies the statics to the controls. Each assignment can fire its change handler, so the
        /// filter type, texts and file type are set before the mode radio at the end.
        /// </summary>
        private void CaricaValoriStatici()
        {
            ComFiltroFoldeFile.SelectedIndex = stat_TipoFiltro;
            TexTestoFiltroA.Text = stat_TexTestoFiltroA;
            TexTestoFiltroB.Text = stat_TexTestoFiltroB;
            ComTipoFile.SelectedIndex = stat_ComTipoFile;
            ComTipoFile3D.SelectedIndex = stat_ComTipoFile3D;
            CheSottoDir.Checked = stat_SottoDir;
            CheSovrascrivi.Checked = stat_Sovrascrive;
            CheFlagDada.Checked = stat_CheFlagDada;
            ComDataTipo.SelectedIndex = stat_ComDataTipo;
            // DateTimePicker.Value throws when given a date outside the picker's allowed range.
            // The default DateTime held in the statics on first use is below that range, so the
            // picker keeps its own default value.
            try { DatDataDa.Value = stat_DatDataDa; } catch { }
            try { DatDataA.Value = stat_DatDataA; } catch { }

            if (!stat_RadModArchivio) RadModInvio.Checked = true;
            else RadModArchivio.Checked = true;
        }

        /// <summary>
        /// Shows the inputs that fit stat_TipoFiltro, then re-checks the action button. Type 2
        /// shows both bounds, with A labelled as the lower one. Types 0 to 6 show only A. Type 7
        /// hides both texts and the subfolder option and shows the picked file count.
        /// </summary>
        private void SetFiltroAzione()
        {
            if (stat_TipoFiltro != 7)
            {
                bool AltriFiltri = stat_TipoFiltro == 2;
                LabFiltroA.Text = AltriFiltri ? Program.LI.Da_ : Program.LI.Testo_D_Filtraggio_;
                LabFiltroA.Visible = true;
                LabFiltroB.Visible = AltriFiltri;
                LabFileSel.Visible = false;
                TexTestoFiltroB.Enabled = AltriFiltri;
                TexTestoFiltroA.Visible = true;
                TexTestoFiltroB.Visible = AltriFiltri;
                CheSottoDir.Enabled = true;
            }
            else
            {
                LabFiltroA.Visible = false;
                LabFiltroB.Visible = false;
                LabFileSel.Visible = true;

                // The count is 0 when the first picked name is blank, and otherwise the number of
                // names in FileNames.
                LabFileSel.Text = Program.LI.File_Selezionati_N_ + Convert.ToString(OpenFileDialog1.FileNames[0].Trim() != "" ? OpenFileDialog1.FileNames.Count() : 0);
                TexTestoFiltroA.Visible = false;
                TexTestoFiltroB.Visible = false;
                CheSottoDir.Enabled = false;
            }
            SetTastoAzione();
        }

        /// <summary>
        /// Enables the action button from the path and filter texts. Types other than 2 and 7 need
        /// a path and some A text. Type 2 also needs trimmed A to sort before trimmed B: A=100,
        /// B=200 enables it, A=B disables it. Type 7 needs a path and a non-blank first picked
        /// file.
        /// </summary>
        private void SetTastoAzione()
        {
            if (stat_TipoFiltro != 7)
            {
                if (stat_TipoFiltro != 2)
                    ButAzione.Enabled = ComPercorsoFile.Text.Trim() != "" & TexTestoFiltroA.Text != "";
                else
                    ButAzione.Enabled = ComPercorsoFile.Text.Trim() != "" & (TexTestoFiltroA.Text != "" & String.Compare(TexTestoFiltroA.Text.Trim(), TexTestoFiltroB.Text.Trim()) == -1);
            }
            else ButAzione.Enabled = (ComPercorsoFile.Text.Trim() != "" & OpenFileDialog1.FileNames[0].Trim() != "" ? 1 : 0) != 0;

        }

        #endregion



        #region Azione di Ricerca file

        /// <summary>
        /// Processes matching files in startDir when start is true, then walks subfolders when
        /// sottoDir is set. Each subfolder's files are handled by its parent's loop. The recursive
        /// call, made with start false, skips its own files and only descends into its subfolders,
        /// so every folder is processed once.
        /// </summary>
        private void DirFileCerca(bool sottoDir, string startDir, string sDir, string txF, string txA, string txB,
            ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo,
            bool start = true)
        {
            string extFile;
            string fileName = null;
            int fileConErrore = 0;
            // These counters are local, so each call, including each recursive one, keeps its own
            // pair. totFileProcessati starts at 1, so the label shows the position of the file in
            // progress; after 4 successes it reads 5.
            int totFileProcessati = 1;

            #region Iterazione

            // The 3D kind is read once per call and used for every file of that call.
            int comTipo3d = ComTipoFile3D.SelectedIndex;
            try
            {
                if (start)
                {
                    sDir = startDir;
                    foreach (string f in Directory.GetFiles(sDir, txF))
                    {
                        // Each file first checks the stop key. A stop sets fermaIterazione and
                        // leaves the loop, which also blocks the subfolder search below.
                        Thread.CurrentThread.Join(0);
                        if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                        {
                            fermaIterazione = true;
                            break;
                        }
                        fileName = "";

                        #region  Test di Filtraggio
                        // Name comparison applies only to types 0 to 2, ignoring case. Type 0
                        // keeps names at or above A, type 1 keeps names at or below A. An empty A
                        // keeps every name. Example, type 0 with A=b100: b150 compares as 1 and is
                        // kept, a900 compares as -1 and is skipped.
                        if (stat_TipoFiltro < 3)
                        {
                            string nomeFile = Path.GetFileNameWithoutExtension(f).ToLower();
                            int confr = String.Compare(nomeFile.ToLower(), txA.ToLower());
                            if (stat_TipoFiltro < 2)
                            {
                                if (txA.Trim() != "")
                                    if (confr == 0 | (confr == 1 & stat_TipoFiltro == 0) | (confr == -1 & stat_TipoFiltro == 1))
                                        goto FilialFiltroA;
                                    else goto FilialSezioneEsclusa;
                            }
                            else
                            {
                                // The range keeps A <= name <= B. A name below a non-empty A, or
                                // above a non-empty B, is skipped. Example, A=b100 and B=b200:
                                // b150 is kept, b250 is skipped.
                                int confr2 = String.Compare(nomeFile.ToLower(), txB.ToLower());
                                if ((txA.Trim() != "" && confr != 0 & (confr != 1)) | (txB.Trim() != "" && (confr2 != 0 & confr2 != -1)))
                                    goto FilialSezioneEsclusa;
                            }
                        }

                    FilialFiltroA:
                        #endregion

                        #region Tipi di File

                        extFile = Path.GetExtension(f).ToLower();

                        // Sets fileName only when the extension fits the selected file type and 3D
                        // kind. A mismatch leaves it empty, so the save block below does not run.
                        switch (ComTipoFile.SelectedIndex)
                        {
                            case 0:
                                if (extFile == ".dft") fileName = f;
                                break;
                            case 1:
                                switch (comTipo3d)
                                {
                                    case 0: if (extFile == ".asm" || extFile == ".par" || extFile == ".psm") fileName = f; break;
                                    case 1: if (extFile == ".asm") fileName = f; break;
                                    case 2: if (extFile == ".par") fileName = f; break;
                                    case 3: if (extFile == ".psm") fileName = f; break;
                                }
                                break;
                            case 2:
                                switch (comTipo3d)
                                {
                                    case 0: if (!(extFile == ".dft" || extFile == ".asm" || extFile == ".par" || extFile == ".psm")) goto FilialSezioneEsclusa; fileName = f; break;
                                    case 1: if (!(extFile == ".dft" || extFile == ".asm")) goto FilialSezioneEsclusa; fileName = f; break;
                                    case 2: if (!(extFile == ".dft" || extFile == ".par")) goto FilialSezioneEsclusa; fileName = f; break;
                                    case 3: if (!(extFile == ".dft" || extFile == ".psm")) goto FilialSezioneEsclusa; fileName = f; break;
                                }
                                break;
                        }

                    // Both skip paths land here with fileName still empty. Processing then moves
                    // to the exit checks for the next file.
                    FilialSezioneEsclusa: // Salta alla prossima Verifica dell'elenco file
                        #endregion

                        #region Avvio Salvataggio e Aggiorna Percorsi e azioni
                        if (fileName != "")
                        {
                            // Progress shows the file path and the text position / error count.
                            // When the form is hidden, the same text is sent to the wait window.
                            // The success or failure of SalvaFile moves one counter or the other.
                            LabFileProcess.Text = fileName;
                            LabNumProcess.Text = " " + Convert.ToString(totFileProcessati) + @" / " + Convert.ToString(fileConErrore) + @" ";
                            if (Program.CS.SEst.NascondiElaborazione) Program.FrAttesa.TxProcesso(false, false, 0, true, Convert.ToString(LabNumProcess.Text) + "> " + fileName);
                            Thread.Sleep(0);
                            Focus();
                            TopMost = false;
                            if (SalvaFile(fileName, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo)) totFileProcessati++;
                            else fileConErrore++;
                            LabNumProcess.Text = " " + Convert.ToString(totFileProcessati) + @" / " + Convert.ToString(fileConErrore) + @" ";
                        }

                        TopMost = true;
                        #endregion

                        #region Esce con Condizioni
                        // A warning state of 3 jumps to uscitaSub. This leaves the file loop and
                        // also skips the subfolder search for this call.
                        if (azioneMsgNonAggiornato == 3 | azioneMsgNomeFileDiverso == 3 |
                            azioneMsgErrRevisione == 3 | azioneMsgNoSviluppo == 3) goto uscitaSub;
                        #endregion
                    }
                }

                #region Ricerca Sottodirectory
                // Subfolders are listed with Directory.GetDirectories on the current folder, and
                // each one is checked for the stop key before work starts.
                if (sottoDir && !fermaIterazione)
                {
                    string[] subDir = Directory.GetDirectories(sDir);
                    foreach (string subDirName in subDir)
                    {
                        Thread.CurrentThread.Join(0);
                        if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                        {
                            fermaIterazione = true;
                            break;
                        }
                        // This try covers one subfolder's files. An exception skips the rest of
                        // that folder's files, but the stop check and recursion below still run
                        // for it.
                        try
                        {
                            Thread.CurrentThread.Join(0);
                            foreach (string f in Directory.GetFiles(subDirName, txF))
                            {
                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                                {
                                    fermaIterazione = true;
                                    break;
                                }
                                fileName = "";

                                #region Test di filtraggio

                                // Same name and range test as for the starting folder, using its
                                // own labels, because a goto target must be in the same block.
                                if (stat_TipoFiltro < 3)
                                {
                                    string nomeFile = Path.GetFileNameWithoutExtension(f).ToLower();
                                    int confr = String.Compare(nomeFile, txA.ToLower());
                                    if (stat_TipoFiltro < 2)
                                    {
                                        if (txA.Trim() != "")
                                            if (confr == 0 | (confr == 1 & stat_TipoFiltro == 0) | (confr == -1 & stat_TipoFiltro == 1))
                                                goto FilialFiltroAL;
                                            else goto FilialSezioneEsclusaL;
                                    }
                                    else
                                    {
                                        int confr2 = String.Compare(nomeFile, txB.ToLower());
                                        if ((txA.Trim() != "" && confr != 0 & (confr != 1)) | (txB.Trim() != "" && (confr2 != 0 & confr2 != -1)))
                                            goto FilialSezioneEsclusaL;
                                    }
                                }

                            FilialFiltroAL:
                                #endregion

                                #region Tipi di File

                                extFile = Path.GetExtension(f).ToLower();
                                switch (ComTipoFile.SelectedIndex)
                                {
                                    case 0:
                                        if (extFile == ".dft") fileName = f;
                                        break;
                                    case 1:
                                        switch (comTipo3d)
                                        {
                                            case 0: if (extFile == ".asm" || extFile == ".par" || extFile == ".psm") fileName = f; break;
                                            case 1: if (extFile == ".asm") fileName = f; break;
                                            case 2: if (extFile == ".par") fileName = f; break;
                                            case 3: if (extFile == ".psm") fileName = f; break;
                                        }
                                        break;
                                    case 2:
                                        switch (comTipo3d)
                                        {
                                            case 0: if (!(extFile == ".dft" || extFile == ".asm" || extFile == ".par" || extFile == ".psm")) goto FilialSezioneEsclusaL; fileName = f; break;
                                            case 1: if (!(extFile == ".dft" || extFile == ".asm")) goto FilialSezioneEsclusaL; fileName = f; break;
                                            case 2: if (!(extFile == ".dft" || extFile == ".par")) goto FilialSezioneEsclusaL; fileName = f; break;
                                            case 3: if (!(extFile == ".dft" || extFile == ".psm")) goto FilialSezioneEsclusaL; fileName = f; break;
                                        }
                                        break;
                                }
                            // Skip target for the subfolder loop; it goes on to the save block
                            // with fileName empty.
                            FilialSezioneEsclusaL: // Salta all'elemento successivo della ricerca come file esclusi !!
                                #endregion

                                #region Avvio Salvataggio e Aggiorna Percorsi e azioni
                                if (fileName != "")
                                {
                                    LabFileProcess.Text = fileName;
                                    LabNumProcess.Text = " " + Convert.ToString(totFileProcessati) + @" / " + Convert.ToString(fileConErrore) + @" ";
                                    if (Program.CS.SEst.NascondiElaborazione) Program.FrAttesa.TxProcesso(false, false, 0, true, Convert.ToString(LabNumProcess.Text) + "> " + fileName);
                                    Thread.Sleep(0);
                                    TopMost = false;
                                    if (SalvaFile(fileName, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo)) totFileProcessati++;
                                    else fileConErrore++;
                                    LabNumProcess.Text = " " + Convert.ToString(totFileProcessati) + @" / " + Convert.ToString(fileConErrore) + @" ";
                                }
                                TopMost = true;
                                Focus();

                                #endregion

                                #region Esce con Condizioni
                                // Here a warning state of 3 only breaks the file loop. The check
                                // after the try then breaks the subfolder loop as well.
                                if (azioneMsgNonAggiornato == 3 | azioneMsgNomeFileDiverso == 3 |
                                    azioneMsgErrRevisione == 3 | azioneMsgNoSviluppo == 3) break;
                                #endregion
                            }
                        }
                        catch { }

                        #region Esce con Condizioni

                        // Stops the subfolder walk on a stop request or a warning state of 3
                        // before going deeper.
                        if (fermaIterazione | azioneMsgNonAggiornato == 3 | azioneMsgNomeFileDiverso == 3 |
                            azioneMsgErrRevisione == 3 | azioneMsgNoSviluppo == 3) break;
                        #endregion

                        // Recurses with start false, so the subfolder's own files, already handled
                        // above, are not repeated; only its subfolders are visited.
                        DirFileCerca(sottoDir, startDir, subDirName, txF, txA, txB,
                            ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo,
                            false);
                    }
                }
            uscitaSub:;
                #endregion
            }
            catch { }

            #endregion
        }

        /// <summary>
        /// Processes the files picked in the dialog, in order, with no name or date pre-filter
        /// beyond the extension test and no subfolders. It uses the same progress display, counters
        /// and warning stop as DirFileCerca.
        /// </summary>
        private void CiclaFileSelezionati(ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
        {
            string fileName;
            int fileConErrore = 0;
            int totFileProcessati = 1;

            int comTipo3d = ComTipoFile3D.SelectedIndex;

            foreach (string f in OpenFileDialog1.FileNames)
            {
                Thread.CurrentThread.Join(0);
                // A stop request sets fermaIterazione and returns at once, leaving later files
                // untouched.
                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                {
                    fermaIterazione = true;
                    return;
                }
                fileName = "";

                switch (ComTipoFile.SelectedIndex)
                {
                    case 0:
                        if (Path.GetExtension(f).ToLower() == ".dft") fileName = f;
                        break;
                    case 1:
                        switch (comTipo3d)
                        {
                            case 0: if (Path.GetExtension(f).ToLower() == ".asm" || Path.GetExtension(f).ToLower() == ".par" || Path.GetExtension(f).ToLower() == ".psm") fileName = f; break;
                            case 1: if (Path.GetExtension(f).ToLower() == ".asm") fileName = f; break;
                            case 2: if (Path.GetExtension(f).ToLower() == ".par") fileName = f; break;
                            case 3: if (Path.GetExtension(f).ToLower() == ".psm") fileName = f; break;
                        }
                        break;
                    case 2:
                        switch (comTipo3d)
                        {
                            case 0: if (!(Path.GetExtension(f).ToLower() == ".dft" || Path.GetExtension(f).ToLower() == ".asm" || Path.GetExtension(f).ToLower() == ".par" || Path.GetExtension(f).ToLower() == ".psm")) goto FilialSezioneEsclusa; fileName = f; break;
                            case 1: if (!(Path.GetExtension(f).ToLower() == ".dft" || Path.GetExtension(f).ToLower() == ".asm")) goto FilialSezioneEsclusa; fileName = f; break;
                            case 2: if (!(Path.GetExtension(f).ToLower() == ".dft" || Path.GetExtension(f).ToLower() == ".par")) goto FilialSezioneEsclusa; fileName = f; break;
                            case 3: if (!(Path.GetExtension(f).ToLower() == ".dft" || Path.GetExtension(f).ToLower() == ".psm")) goto FilialSezioneEsclusa; fileName = f; break;
                        }
                        break;
                }

            // Reached after an extension mismatch with fileName empty, so the file is passed over.
            FilialSezioneEsclusa: // Salta alla prossima Verifica dell'elenco file

                if (fileName != "")
                {
                    LabFileProcess.Text = fileName;
                    LabNumProcess.Text = " " + Convert.ToString(totFileProcessati) + @" / " + Convert.ToString(fileConErrore) + @" ";
                    if (Program.CS.SEst.NascondiElaborazione) Program.FrAttesa.TxProcesso(false, false, 0, true, Convert.ToString(LabNumProcess.Text) + "> " + fileName);
                    Thread.Sleep(0);
                    TopMost = false;
                    if (SalvaFile(fileName, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo)) totFileProcessati++;
                    else fileConErrore++;
                    LabNumProcess.Text = " " + Convert.ToString(totFileProcessati) + @" / " + Convert.ToString(fileConErrore) + @" ";
                }

                TopMost = true;
                Focus();

                // Any warning state of 3 ends the loop over the selection.
                if (azioneMsgNonAggiornato == 3 | azioneMsgNomeFileDiverso == 3 |
                    azioneMsgErrRevisione == 3 | azioneMsgNoSviluppo == 3) break;
            }
        }

        /// <summary>
        /// Returns true only when the file is opened and, in Invio mode, the extended save returns
        /// 0. A file rejected by the date filter, or whose properties cannot be read, returns
        /// false; the callers count that as an error. Alerts are switched off during the work and
        /// always switched back on.
        /// </summary>
        private bool SalvaFile(string fullName,
            ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo)
        {
            bool okSalva = false;

            if (fullName == "") return false;
            try
            {
                Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                // The date filter reads the file's summary properties through
                // SolidEdgeFileProperties, without opening the document in Solid Edge.
                if (CheFlagDada.Checked)
                {
                    DateTime valoreDataCreazione = new DateTime(),
                             valoreDataUltimoSalvataggio = new DateTime();

                    #region File Properties

                    SolidEdgeFileProperties.PropertySets oPropSets = new SolidEdgeFileProperties.PropertySets();
                    SolidEdgeFileProperties.Properties oSummaryProps = null;
                    SolidEdgeFileProperties.Property oProp = null;

                    try
                    {
                        // Entries 10 and 11 of the summary set are read as the creation and
                        // last-saved dates. Any failure to open or cast jumps to L1 with okSalva
                        // still false.
                        oPropSets.Open(fullName, true);
                        oSummaryProps = (SolidEdgeFileProperties.Properties)oPropSets["SummaryInformation"];
                        oProp = (SolidEdgeFileProperties.Property)oSummaryProps[10];
                        valoreDataCreazione = (DateTime)oProp.Value;

                        oProp = (SolidEdgeFileProperties.Property)oSummaryProps[11];
                        valoreDataUltimoSalvataggio = (DateTime)oProp.Value;

                    }
                    catch { goto L1; }
                    finally
                    {
                        // The property set is closed in finally, so it is also closed after a read
                        // failure.
                        oPropSets.Close();
                    }

                    // The check compares days and includes both ends: a date on the From or To day
                    // passes, and a date outside them returns false.
                    if (ComDataTipo.SelectedIndex == 0)
                    {
                        if (valoreDataCreazione.Date < DatDataDa.Value.Date || valoreDataCreazione.Date > DatDataA.Value.Date) goto L1;
                    }
                    else
                    {
                        if (valoreDataUltimoSalvataggio.Date < DatDataDa.Value.Date || valoreDataUltimoSalvataggio.Date > DatDataA.Value.Date) goto L1;
                    }

                    #endregion
                }
                // Uses the document if Program.PR.AttivaDocumento can activate it. Otherwise it
                // opens a temporary copy, and the result of that open becomes okSalva.
                if (!Program.PR.AttivaDocumento(fullName)) okSalva = Program.PR.ApreTempDocumento(fullName);
                else okSalva = true;

                if (okSalva)
                {
                    Thread.Sleep(0);
                    Thread.CurrentThread.Join(0);

                    // In Archivio mode SaveEst_2D is called and okSalva stays true. In Invio mode
                    // .dft files use the 2D save and all others the 3D save with the active file's
                    // revision. Success means a return of 0.
                    if (RadModArchivio.Checked) Program.FrPrincipale.SaveEst_2D(false, false, stat_Sovrascrive, true, false);
                    else if (Path.GetExtension(fullName.ToLower()) == ".dft") 
                        okSalva = Program.PR.SaveEstList3D_2D_File2D(2, -1, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo) == 0;
                    else
                        okSalva = Program.PR.SaveEstList3D_2D_File3D(2, -1, Program.PR.Revisione3D_FileAttivo(),
                            ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo) == 0;
                }
                else if (Path.GetExtension(fullName.ToLower()) == ".dft") Program.Azione.ErrSalva2D = true;
                else Program.Azione.ErrSalva3D = true;
                // Closes the temporary document after every attempt that got this far, opened or
                // not.
                Program.PR.ChiudeTempDocumento(false);

            }
            catch { goto L1; }
            finally { Program.FrPrincipale.Se_Application.DisplayAlerts = true; }
            // Normal flow and every goto L1 pass here, so alerts are on again before the result is
            // returned.
            L1: Program.FrPrincipale.Se_Application.DisplayAlerts = true;
            return okSalva;
        }

        #endregion



        #region Stringa da array e viceversa

        /// <summary>
        /// Fills the combo from the recent or saved array, depending on Cerca_Lista_Directory. It
        /// then tries to reselect the last used path, falling back to the first entry. An empty
        /// list clears the text.
        /// </summary>
        private void CaricaListaDirectory()
        {
            ComPercorsoFile.Items.Clear();
            int c = 0;
            if (!Program.PR.Cerca_Lista_Directory)
                for (; Program.PR.Cerca_Dir_Rec.Count() > c; c++)
                    ComPercorsoFile.Items.Insert(c, Program.PR.Cerca_Dir_Rec[c]);
            else for (; Program.PR.Cerca_Dir_Sav.Count() > c; c++)
                    ComPercorsoFile.Items.Insert(c, Program.PR.Cerca_Dir_Sav[c]);

            if (ComPercorsoFile.Items.Count != 0)
            {
                // Assigning SelectedItem leaves SelectedIndex at -1 when stat_PercorsoFile is not
                // in the list, which triggers the fallback.
                ComPercorsoFile.SelectedItem = stat_PercorsoFile;
                if (ComPercorsoFile.SelectedIndex == -1) ComPercorsoFile.SelectedIndex = 0;
            }
            else ComPercorsoFile.Text = "";
        }

        /// <summary>
        /// Writes the combo items back into whichever array is shown, resizing it to the item
        /// count. This keeps edits such as recent insertions after the form closes.
        /// </summary>
        private void AggiornaListaDirectory()
        {
            int c;
            if (!Program.PR.Cerca_Lista_Directory)
            {
                Array.Resize(ref Program.PR.Cerca_Dir_Rec, ComPercorsoFile.Items.Count);
                for (c = 0; ComPercorsoFile.Items.Count > c; c++)
                    Program.PR.Cerca_Dir_Rec[c] = ComPercorsoFile.Items[c].ToString();
            }
            else
            {
                Array.Resize(ref Program.PR.Cerca_Dir_Sav, ComPercorsoFile.Items.Count);
                for (c = 0; ComPercorsoFile.Items.Count > c; c++)
                    Program.PR.Cerca_Dir_Sav[c] = ComPercorsoFile.Items[c].ToString();
            }
        }

        #endregion
        /// <summary>
        /// Disposes the container components first, then the shared filter dialog, which was
        /// created outside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
            frFiltri.Dispose();
        }

        #region Codice generato da Progettazione Windows Form

        /// <summary>
        /// Holds the components that need disposing, such as ImageListCerca, which is created with
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox ComTipoFile;
        private System.Windows.Forms.Button ButSelDirectory;
        internal System.Windows.Forms.ComboBox ComPercorsoFile;
        internal System.Windows.Forms.Button ButAzione;
        internal System.Windows.Forms.Button ButChiudi;
        private System.Windows.Forms.CheckBox CheSovrascrivi;
        private System.Windows.Forms.CheckBox CheSottoDir;
        private System.Windows.Forms.RadioButton RadModInvio;
        private System.Windows.Forms.RadioButton RadModArchivio;
        private System.Windows.Forms.GroupBox GroModalita;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox ComFiltroFoldeFile;
        internal System.Windows.Forms.TextBox TexTestoFiltroA;
        internal System.Windows.Forms.Label LabFiltroA;
        internal System.Windows.Forms.Label LabFileProcess;
        private System.Windows.Forms.GroupBox GroProcesso;
        internal System.Windows.Forms.ComboBox ComTipoFile3D;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox ComDataTipo;
        private System.Windows.Forms.DateTimePicker DatDataDa;
        private System.Windows.Forms.GroupBox GroData;
        private System.Windows.Forms.DateTimePicker DatDataA;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox TexTestoFiltroB;
        internal System.Windows.Forms.Label LabFiltroB;
        public System.Windows.Forms.ToolStrip TolStrip;
        private System.Windows.Forms.ToolStripComboBox TolStrAzione;
        private System.Windows.Forms.ToolStripButton TolButStampante;
        private System.Windows.Forms.Panel PanModCerca;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton RadCercaFile;
        private System.Windows.Forms.RadioButton RadCercaCartelle;
        private System.Windows.Forms.ImageList ImageListCerca;
        internal System.Windows.Forms.Button ButTopPercorso;
        private System.Windows.Forms.RadioButton RadSalvati;
        private System.Windows.Forms.RadioButton RadRecenti;
        internal System.Windows.Forms.Button ButAddPercorso;
        internal System.Windows.Forms.Label lblDirectory;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemTutti;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemNessuno;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemLiv1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemLiv2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemLiv3;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private System.Windows.Forms.CheckBox CheFlagDada;
        internal System.Windows.Forms.Label LabFileSel;
        internal System.Windows.Forms.Label LabInterrompi;
        private System.Windows.Forms.ToolStripButton TolButOpzioni;
        private System.Windows.Forms.ToolStripButton TolButTemporanei;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TolMeFiltroImposta;
        public System.Windows.Forms.ToolStripDropDownButton TolDropFiltro;
        public System.Windows.Forms.ToolStripMenuItem TolMeFiltroNessuno;
        public System.Windows.Forms.ToolStripMenuItem TolMeFiltroAttiva;
        public System.Windows.Forms.ToolStripMenuItem TolMeFiltroAttivaVedi;
        internal System.Windows.Forms.Label LabNumProcess;
        private System.Windows.Forms.FolderBrowserDialog FolderBrowserDialog1;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Builds and places every control and wires their events. It sets the starting state the
        /// code relies on: ButAzione disabled until SetTastoAzione runs, ComTipoFile3D disabled,
        /// the progress group and stop label hidden, and size limits equal to the base pair.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSaveFolder));
            this.label2 = new System.Windows.Forms.Label();
            this.ComTipoFile = new System.Windows.Forms.ComboBox();
            this.ButSelDirectory = new System.Windows.Forms.Button();
            this.ComPercorsoFile = new System.Windows.Forms.ComboBox();
            this.ButAzione = new System.Windows.Forms.Button();
            this.ButChiudi = new System.Windows.Forms.Button();
            this.CheSovrascrivi = new System.Windows.Forms.CheckBox();
            this.CheSottoDir = new System.Windows.Forms.CheckBox();
            this.RadModInvio = new System.Windows.Forms.RadioButton();
            this.RadModArchivio = new System.Windows.Forms.RadioButton();
            this.GroModalita = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComFiltroFoldeFile = new System.Windows.Forms.ComboBox();
            this.TexTestoFiltroA = new System.Windows.Forms.TextBox();
            this.LabFiltroA = new System.Windows.Forms.Label();
            this.LabFileProcess = new System.Windows.Forms.Label();
            this.GroProcesso = new System.Windows.Forms.GroupBox();
            this.LabNumProcess = new System.Windows.Forms.Label();
            this.LabInterrompi = new System.Windows.Forms.Label();
            this.ComTipoFile3D = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ComDataTipo = new System.Windows.Forms.ComboBox();
            this.DatDataDa = new System.Windows.Forms.DateTimePicker();
            this.GroData = new System.Windows.Forms.GroupBox();
            this.DatDataA = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.TexTestoFiltroB = new System.Windows.Forms.TextBox();
            this.LabFiltroB = new System.Windows.Forms.Label();
            this.TolStrip = new System.Windows.Forms.ToolStrip();
            this.TolDropFiltro = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolMeFiltroNessuno = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMeFiltroAttiva = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMeFiltroAttivaVedi = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMeFiltroImposta = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStrAzione = new System.Windows.Forms.ToolStripComboBox();
            this.TolButTemporanei = new System.Windows.Forms.ToolStripButton();
            this.TolButStampante = new System.Windows.Forms.ToolStripButton();
            this.TolButOpzioni = new System.Windows.Forms.ToolStripButton();
            this.PanModCerca = new System.Windows.Forms.Panel();
            this.RadCercaFile = new System.Windows.Forms.RadioButton();
            this.RadCercaCartelle = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.ImageListCerca = new System.Windows.Forms.ImageList(this.components);
            this.ButTopPercorso = new System.Windows.Forms.Button();
            this.RadSalvati = new System.Windows.Forms.RadioButton();
            this.RadRecenti = new System.Windows.Forms.RadioButton();
            this.ButAddPercorso = new System.Windows.Forms.Button();
            this.lblDirectory = new System.Windows.Forms.Label();
            this.ToolStripMeItemTutti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMeItemNessuno = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMeItemLiv1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMeItemLiv2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMeItemLiv3 = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CheFlagDada = new System.Windows.Forms.CheckBox();
            this.LabFileSel = new System.Windows.Forms.Label();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.GroModalita.SuspendLayout();
            this.GroProcesso.SuspendLayout();
            this.GroData.SuspendLayout();
            this.TolStrip.SuspendLayout();
            this.PanModCerca.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(381, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 32;
            this.label2.Text = "Formati file :";
            // 
            // ComTipoFile
            // 
            this.ComTipoFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComTipoFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComTipoFile.DropDownWidth = 112;
            this.ComTipoFile.ItemHeight = 13;
            this.ComTipoFile.Location = new System.Drawing.Point(383, 86);
            this.ComTipoFile.Name = "ComTipoFile";
            this.ComTipoFile.Size = new System.Drawing.Size(84, 21);
            this.ComTipoFile.TabIndex = 12;
            this.ComTipoFile.SelectedIndexChanged += new System.EventHandler(this.ComTipoFile_SelectedIndexChanged);
            // 
            // ButSelDirectory
            // 
            this.ButSelDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButSelDirectory.AutoSize = true;
            this.ButSelDirectory.Image = ((System.Drawing.Image)(resources.GetObject("ButSelDirectory.Image")));
            this.ButSelDirectory.Location = new System.Drawing.Point(743, 35);
            this.ButSelDirectory.Name = "ButSelDirectory";
            this.ButSelDirectory.Size = new System.Drawing.Size(26, 25);
            this.ButSelDirectory.TabIndex = 8;
            this.ButSelDirectory.UseVisualStyleBackColor = true;
            this.ButSelDirectory.Click += new System.EventHandler(this.ButSelDirectory_Click);
            // 
            // ComPercorsoFile
            // 
            this.ComPercorsoFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ComPercorsoFile.DropDownWidth = 112;
            this.ComPercorsoFile.ItemHeight = 13;
            this.ComPercorsoFile.Location = new System.Drawing.Point(12, 37);
            this.ComPercorsoFile.Name = "ComPercorsoFile";
            this.ComPercorsoFile.Size = new System.Drawing.Size(725, 21);
            this.ComPercorsoFile.TabIndex = 7;
            this.ComPercorsoFile.SelectedIndexChanged += new System.EventHandler(this.ComPercorsoFile_SelectedIndexChanged);
            this.ComPercorsoFile.TextChanged += new System.EventHandler(this.ComPercorsoFile_TextChanged);
            // 
            // ButAzione
            // 
            this.ButAzione.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButAzione.Enabled = false;
            this.ButAzione.Location = new System.Drawing.Point(588, 171);
            this.ButAzione.Name = "ButAzione";
            this.ButAzione.Size = new System.Drawing.Size(85, 23);
            this.ButAzione.TabIndex = 26;
            this.ButAzione.Text = "Azione";
            this.ButAzione.UseVisualStyleBackColor = true;
            this.ButAzione.Click += new System.EventHandler(this.ButAzione_Click);
            // 
            // ButChiudi
            // 
            this.ButChiudi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButChiudi.Location = new System.Drawing.Point(681, 171);
            this.ButChiudi.Name = "ButChiudi";
            this.ButChiudi.Size = new System.Drawing.Size(85, 23);
            this.ButChiudi.TabIndex = 27;
            this.ButChiudi.Text = "Chiudi";
            this.ButChiudi.UseVisualStyleBackColor = true;
            this.ButChiudi.Click += new System.EventHandler(this.ButChiudi_Click);
            // 
            // CheSovrascrivi
            // 
            this.CheSovrascrivi.AutoSize = true;
            this.CheSovrascrivi.Location = new System.Drawing.Point(0, 22);
            this.CheSovrascrivi.Name = "CheSovrascrivi";
            this.CheSovrascrivi.Size = new System.Drawing.Size(78, 17);
            this.CheSovrascrivi.TabIndex = 21;
            this.CheSovrascrivi.Text = "Sovrascrivi";
            this.CheSovrascrivi.UseVisualStyleBackColor = true;
            // 
            // CheSottoDir
            // 
            this.CheSottoDir.AutoSize = true;
            this.CheSottoDir.Location = new System.Drawing.Point(0, 0);
            this.CheSottoDir.Name = "CheSottoDir";
            this.CheSottoDir.Size = new System.Drawing.Size(125, 17);
            this.CheSottoDir.TabIndex = 20;
            this.CheSottoDir.Text = "Includi Sottodirectory";
            this.CheSottoDir.UseVisualStyleBackColor = true;
            // 
            // RadModInvio
            // 
            this.RadModInvio.AutoSize = true;
            this.RadModInvio.Checked = true;
            this.RadModInvio.Location = new System.Drawing.Point(13, 63);
            this.RadModInvio.Name = "RadModInvio";
            this.RadModInvio.Size = new System.Drawing.Size(48, 17);
            this.RadModInvio.TabIndex = 24;
            this.RadModInvio.TabStop = true;
            this.RadModInvio.Text = "Invio";
            this.RadModInvio.UseVisualStyleBackColor = true;
            this.RadModInvio.CheckedChanged += new System.EventHandler(this.RadModInvio_CheckedChanged);
            // 
            // RadModArchivio
            // 
            this.RadModArchivio.AutoSize = true;
            this.RadModArchivio.Location = new System.Drawing.Point(13, 41);
            this.RadModArchivio.Name = "RadModArchivio";
            this.RadModArchivio.Size = new System.Drawing.Size(136, 17);
            this.RadModArchivio.TabIndex = 23;
            this.RadModArchivio.Text = "Archivio ( senza avvisi )";
            this.RadModArchivio.UseVisualStyleBackColor = true;
            this.RadModArchivio.CheckedChanged += new System.EventHandler(this.RadModArchivio_CheckedChanged);
            // 
            // GroModalita
            // 
            this.GroModalita.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.GroModalita.Controls.Add(this.RadModArchivio);
            this.GroModalita.Controls.Add(this.RadModInvio);
            this.GroModalita.Location = new System.Drawing.Point(588, 70);
            this.GroModalita.Name = "GroModalita";
            this.GroModalita.Size = new System.Drawing.Size(178, 90);
            this.GroModalita.TabIndex = 22;
            this.GroModalita.TabStop = false;
            this.GroModalita.Text = "Modalità :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 69);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 31;
            this.label1.Text = "Filtro Nome file :";
            // 
            // ComFiltroFoldeFile
            // 
            this.ComFiltroFoldeFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComFiltroFoldeFile.DropDownWidth = 112;
            this.ComFiltroFoldeFile.ItemHeight = 13;
            this.ComFiltroFoldeFile.Location = new System.Drawing.Point(12, 87);
            this.ComFiltroFoldeFile.Name = "ComFiltroFoldeFile";
            this.ComFiltroFoldeFile.Size = new System.Drawing.Size(124, 21);
            this.ComFiltroFoldeFile.TabIndex = 9;
            this.ComFiltroFoldeFile.SelectedIndexChanged += new System.EventHandler(this.ComFiltroFolderFile_SelectedIndexChanged);
            // 
            // TexTestoFiltroA
            // 
            this.TexTestoFiltroA.Location = new System.Drawing.Point(142, 87);
            this.TexTestoFiltroA.Name = "TexTestoFiltroA";
            this.TexTestoFiltroA.Size = new System.Drawing.Size(95, 20);
            this.TexTestoFiltroA.TabIndex = 10;
            this.TexTestoFiltroA.TextChanged += new System.EventHandler(this.TexTestoFiltroA_TextChanged);
            // 
            // LabFiltroA
            // 
            this.LabFiltroA.AutoSize = true;
            this.LabFiltroA.Location = new System.Drawing.Point(139, 69);
            this.LabFiltroA.Name = "LabFiltroA";
            this.LabFiltroA.Size = new System.Drawing.Size(93, 13);
            this.LabFiltroA.TabIndex = 30;
            this.LabFiltroA.Text = "Testo di filtraggio :";
            // 
            // LabFileProcess
            // 
            this.LabFileProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LabFileProcess.AutoEllipsis = true;
            this.LabFileProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.LabFileProcess.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabFileProcess.Location = new System.Drawing.Point(5, 22);
            this.LabFileProcess.Name = "LabFileProcess";
            this.LabFileProcess.Size = new System.Drawing.Size(756, 13);
            this.LabFileProcess.TabIndex = 19;
            this.LabFileProcess.Text = "In Processo :";
            // 
            // GroProcesso
            // 
            this.GroProcesso.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GroProcesso.BackColor = System.Drawing.SystemColors.Window;
            this.GroProcesso.Controls.Add(this.LabNumProcess);
            this.GroProcesso.Controls.Add(this.LabInterrompi);
            this.GroProcesso.Controls.Add(this.LabFileProcess);
            this.GroProcesso.Location = new System.Drawing.Point(4, 206);
            this.GroProcesso.Name = "GroProcesso";
            this.GroProcesso.Size = new System.Drawing.Size(766, 46);
            this.GroProcesso.TabIndex = 18;
            this.GroProcesso.TabStop = false;
            this.GroProcesso.Text = "File processato : ";
            this.GroProcesso.Visible = false;
            // 
            // LabNumProcess
            // 
            this.LabNumProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LabNumProcess.AutoEllipsis = true;
            this.LabNumProcess.AutoSize = true;
            this.LabNumProcess.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.LabNumProcess.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.LabNumProcess.Location = new System.Drawing.Point(96, 0);
            this.LabNumProcess.Name = "LabNumProcess";
            this.LabNumProcess.Size = new System.Drawing.Size(24, 13);
            this.LabNumProcess.TabIndex = 49;
            this.LabNumProcess.Text = "n/n";
            // 
            // LabInterrompi
            // 
            this.LabInterrompi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LabInterrompi.AutoSize = true;
            this.LabInterrompi.Location = new System.Drawing.Point(704, 0);
            this.LabInterrompi.Name = "LabInterrompi";
            this.LabInterrompi.Size = new System.Drawing.Size(53, 13);
            this.LabInterrompi.TabIndex = 48;
            this.LabInterrompi.Text = "Interrompi";
            this.LabInterrompi.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LabInterrompi.Visible = false;
            // 
            // ComTipoFile3D
            // 
            this.ComTipoFile3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ComTipoFile3D.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComTipoFile3D.DropDownWidth = 112;
            this.ComTipoFile3D.Enabled = false;
            this.ComTipoFile3D.ItemHeight = 13;
            this.ComTipoFile3D.Location = new System.Drawing.Point(473, 86);
            this.ComTipoFile3D.Name = "ComTipoFile3D";
            this.ComTipoFile3D.Size = new System.Drawing.Size(84, 21);
            this.ComTipoFile3D.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(470, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 37;
            this.label3.Text = "Tipi file 3D:";
            // 
            // ComDataTipo
            // 
            this.ComDataTipo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComDataTipo.DropDownWidth = 112;
            this.ComDataTipo.ItemHeight = 13;
            this.ComDataTipo.Location = new System.Drawing.Point(11, 26);
            this.ComDataTipo.Name = "ComDataTipo";
            this.ComDataTipo.Size = new System.Drawing.Size(114, 21);
            this.ComDataTipo.TabIndex = 16;
            // 
            // DatDataDa
            // 
            this.DatDataDa.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DatDataDa.Location = new System.Drawing.Point(160, 27);
            this.DatDataDa.Name = "DatDataDa";
            this.DatDataDa.Size = new System.Drawing.Size(98, 20);
            this.DatDataDa.TabIndex = 17;
            // 
            // GroData
            // 
            this.GroData.Controls.Add(this.DatDataA);
            this.GroData.Controls.Add(this.label5);
            this.GroData.Controls.Add(this.label4);
            this.GroData.Controls.Add(this.DatDataDa);
            this.GroData.Controls.Add(this.ComDataTipo);
            this.GroData.Location = new System.Drawing.Point(9, 117);
            this.GroData.Name = "GroData";
            this.GroData.Size = new System.Drawing.Size(329, 83);
            this.GroData.TabIndex = 15;
            this.GroData.TabStop = false;
            // 
            // DatDataA
            // 
            this.DatDataA.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DatDataA.Location = new System.Drawing.Point(160, 53);
            this.DatDataA.Name = "DatDataA";
            this.DatDataA.Size = new System.Drawing.Size(98, 20);
            this.DatDataA.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(133, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "al";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(133, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 13);
            this.label4.TabIndex = 46;
            this.label4.Text = "dal";
            // 
            // TexTestoFiltroB
            // 
            this.TexTestoFiltroB.Enabled = false;
            this.TexTestoFiltroB.Location = new System.Drawing.Point(243, 87);
            this.TexTestoFiltroB.Name = "TexTestoFiltroB";
            this.TexTestoFiltroB.Size = new System.Drawing.Size(95, 20);
            this.TexTestoFiltroB.TabIndex = 11;
            this.TexTestoFiltroB.TextChanged += new System.EventHandler(this.TexTestoFiltroB_TextChanged);
            // 
            // LabFiltroB
            // 
            this.LabFiltroB.AutoSize = true;
            this.LabFiltroB.Location = new System.Drawing.Point(240, 69);
            this.LabFiltroB.Name = "LabFiltroB";
            this.LabFiltroB.Size = new System.Drawing.Size(20, 13);
            this.LabFiltroB.TabIndex = 39;
            this.LabFiltroB.Text = "A :";
            this.LabFiltroB.Visible = false;
            // 
            // TolStrip
            // 
            this.TolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TolStrip.AutoSize = false;
            this.TolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.TolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolDropFiltro,
            this.TolStrAzione,
            this.TolButTemporanei,
            this.TolButStampante,
            this.TolButOpzioni});
            this.TolStrip.Location = new System.Drawing.Point(348, 171);
            this.TolStrip.Name = "TolStrip";
            this.TolStrip.Size = new System.Drawing.Size(417, 25);
            this.TolStrip.TabIndex = 25;
            this.TolStrip.Text = "toolStrip1";
            this.TolStrip.MouseEnter += new System.EventHandler(this.TolStrip_MouseEnter);
            // 
            // TolDropFiltro
            // 
            this.TolDropFiltro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolDropFiltro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolMeFiltroNessuno,
            this.TolMeFiltroAttiva,
            this.TolMeFiltroAttivaVedi,
            this.toolStripSeparator2,
            this.TolMeFiltroImposta});
            this.TolDropFiltro.Image = ((System.Drawing.Image)(resources.GetObject("TolDropFiltro.Image")));
            this.TolDropFiltro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolDropFiltro.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.TolDropFiltro.Name = "TolDropFiltro";
            this.TolDropFiltro.Size = new System.Drawing.Size(29, 22);
            this.TolDropFiltro.Text = "Filtra azione";
            this.TolDropFiltro.ToolTipText = "Filtra da proprietà 3D";
            // 
            // TolMeFiltroNessuno
            // 
            this.TolMeFiltroNessuno.Image = ((System.Drawing.Image)(resources.GetObject("TolMeFiltroNessuno.Image")));
            this.TolMeFiltroNessuno.Name = "TolMeFiltroNessuno";
            this.TolMeFiltroNessuno.Size = new System.Drawing.Size(166, 22);
            this.TolMeFiltroNessuno.Text = "Filtri disattivati";
            this.TolMeFiltroNessuno.Click += new System.EventHandler(this.TolMeFiltroNessuno_Click);
            // 
            // TolMeFiltroAttiva
            // 
            this.TolMeFiltroAttiva.Image = ((System.Drawing.Image)(resources.GetObject("TolMeFiltroAttiva.Image")));
            this.TolMeFiltroAttiva.Name = "TolMeFiltroAttiva";
            this.TolMeFiltroAttiva.Size = new System.Drawing.Size(166, 22);
            this.TolMeFiltroAttiva.Text = "Filtri attivati";
            this.TolMeFiltroAttiva.Click += new System.EventHandler(this.TolMeFiltroAttiva_Click);
            // 
            // TolMeFiltroAttivaVedi
            // 
            this.TolMeFiltroAttivaVedi.AutoSize = false;
            this.TolMeFiltroAttivaVedi.Image = ((System.Drawing.Image)(resources.GetObject("TolMeFiltroAttivaVedi.Image")));
            this.TolMeFiltroAttivaVedi.Name = "TolMeFiltroAttivaVedi";
            this.TolMeFiltroAttivaVedi.Size = new System.Drawing.Size(218, 22);
            this.TolMeFiltroAttivaVedi.Text = "Filtri NON USATO";
            this.TolMeFiltroAttivaVedi.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(163, 6);
            // 
            // TolMeFiltroImposta
            // 
            this.TolMeFiltroImposta.Name = "TolMeFiltroImposta";
            this.TolMeFiltroImposta.Size = new System.Drawing.Size(166, 22);
            this.TolMeFiltroImposta.Text = "Imposta filtri ...";
            this.TolMeFiltroImposta.Click += new System.EventHandler(this.TolMeFiltroImposta_Click);
            // 
            // TolStrAzione
            // 
            this.TolStrAzione.BackColor = System.Drawing.Color.SandyBrown;
            this.TolStrAzione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TolStrAzione.Items.AddRange(new object[] {
            " Salva",
            " Stampa",
            " Salva e stampa"});
            this.TolStrAzione.Name = "TolStrAzione";
            this.TolStrAzione.Size = new System.Drawing.Size(107, 25);
            this.TolStrAzione.ToolTipText = "Selettore Azioni";
            this.TolStrAzione.DropDown += new System.EventHandler(this.TolStrAzione_DropDown);
            this.TolStrAzione.DropDownClosed += new System.EventHandler(this.TolStrAzione_DropDownClosed);
            this.TolStrAzione.SelectedIndexChanged += new System.EventHandler(this.TolStrAzione_SelectedIndexChanged);
            // 
            // TolButTemporanei
            // 
            this.TolButTemporanei.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButTemporanei.Image = ((System.Drawing.Image)(resources.GetObject("TolButTemporanei.Image")));
            this.TolButTemporanei.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButTemporanei.Margin = new System.Windows.Forms.Padding(5, 1, 2, 2);
            this.TolButTemporanei.Name = "TolButTemporanei";
            this.TolButTemporanei.Size = new System.Drawing.Size(23, 22);
            this.TolButTemporanei.Text = "Impostazioni temporanee";
            this.TolButTemporanei.Click += new System.EventHandler(this.TolButTemporanei_Click);
            // 
            // TolButStampante
            // 
            this.TolButStampante.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButStampante.Image = ((System.Drawing.Image)(resources.GetObject("TolButStampante.Image")));
            this.TolButStampante.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButStampante.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.TolButStampante.Name = "TolButStampante";
            this.TolButStampante.Size = new System.Drawing.Size(23, 22);
            this.TolButStampante.Text = "Opzioni di Stampa";
            this.TolButStampante.Click += new System.EventHandler(this.TolButStampante_Click);
            // 
            // TolButOpzioni
            // 
            this.TolButOpzioni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButOpzioni.Image = ((System.Drawing.Image)(resources.GetObject("TolButOpzioni.Image")));
            this.TolButOpzioni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButOpzioni.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.TolButOpzioni.Name = "TolButOpzioni";
            this.TolButOpzioni.Size = new System.Drawing.Size(23, 22);
            this.TolButOpzioni.Text = "Impostazioni";
            this.TolButOpzioni.Click += new System.EventHandler(this.TolButOpzioni_Click);
            // 
            // PanModCerca
            // 
            this.PanModCerca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PanModCerca.Controls.Add(this.RadCercaFile);
            this.PanModCerca.Controls.Add(this.RadCercaCartelle);
            this.PanModCerca.Controls.Add(this.label6);
            this.PanModCerca.Location = new System.Drawing.Point(554, 13);
            this.PanModCerca.Name = "PanModCerca";
            this.PanModCerca.Size = new System.Drawing.Size(199, 21);
            this.PanModCerca.TabIndex = 4;
            // 
            // RadCercaFile
            // 
            this.RadCercaFile.AutoSize = true;
            this.RadCercaFile.Location = new System.Drawing.Point(142, 1);
            this.RadCercaFile.Name = "RadCercaFile";
            this.RadCercaFile.Size = new System.Drawing.Size(41, 17);
            this.RadCercaFile.TabIndex = 6;
            this.RadCercaFile.Text = "File";
            this.RadCercaFile.UseVisualStyleBackColor = true;
            this.RadCercaFile.CheckedChanged += new System.EventHandler(this.RadCerca_CheckedChanged);
            // 
            // RadCercaCartelle
            // 
            this.RadCercaCartelle.AutoSize = true;
            this.RadCercaCartelle.Checked = true;
            this.RadCercaCartelle.Location = new System.Drawing.Point(77, 1);
            this.RadCercaCartelle.Name = "RadCercaCartelle";
            this.RadCercaCartelle.Size = new System.Drawing.Size(60, 17);
            this.RadCercaCartelle.TabIndex = 5;
            this.RadCercaCartelle.TabStop = true;
            this.RadCercaCartelle.Text = "Cartelle";
            this.RadCercaCartelle.UseVisualStyleBackColor = true;
            this.RadCercaCartelle.CheckedChanged += new System.EventHandler(this.RadCerca_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 40;
            this.label6.Text = "Ricerca per :";
            // 
            // ImageListCerca
            // 
            this.ImageListCerca.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.ImageListCerca.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListCerca.ImageStream")));
            this.ImageListCerca.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListCerca.Images.SetKeyName(0, "16x16_CercaCartella.png");
            this.ImageListCerca.Images.SetKeyName(1, "16x16_CercaFile.png");
            // 
            // ButTopPercorso
            // 
            this.ButTopPercorso.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ButTopPercorso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButTopPercorso.Location = new System.Drawing.Point(267, 12);
            this.ButTopPercorso.Name = "ButTopPercorso";
            this.ButTopPercorso.Size = new System.Drawing.Size(21, 21);
            this.ButTopPercorso.TabIndex = 3;
            this.ButTopPercorso.Text = "↑";
            this.ButTopPercorso.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButTopPercorso.Click += new System.EventHandler(this.ButTopPercorso_Click);
            // 
            // RadSalvati
            // 
            this.RadSalvati.AutoSize = true;
            this.RadSalvati.Location = new System.Drawing.Point(180, 14);
            this.RadSalvati.Name = "RadSalvati";
            this.RadSalvati.Size = new System.Drawing.Size(57, 17);
            this.RadSalvati.TabIndex = 1;
            this.RadSalvati.Text = "Salvati";
            this.RadSalvati.UseVisualStyleBackColor = true;
            this.RadSalvati.CheckedChanged += new System.EventHandler(this.RadSalvati_CheckedChanged);
            // 
            // RadRecenti
            // 
            this.RadRecenti.AutoSize = true;
            this.RadRecenti.Checked = true;
            this.RadRecenti.Location = new System.Drawing.Point(112, 14);
            this.RadRecenti.Name = "RadRecenti";
            this.RadRecenti.Size = new System.Drawing.Size(62, 17);
            this.RadRecenti.TabIndex = 0;
            this.RadRecenti.TabStop = true;
            this.RadRecenti.Text = "Recenti";
            this.RadRecenti.UseVisualStyleBackColor = true;
            this.RadRecenti.CheckedChanged += new System.EventHandler(this.RadRecenti_CheckedChanged);
            // 
            // ButAddPercorso
            // 
            this.ButAddPercorso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButAddPercorso.Location = new System.Drawing.Point(242, 12);
            this.ButAddPercorso.Name = "ButAddPercorso";
            this.ButAddPercorso.Size = new System.Drawing.Size(21, 21);
            this.ButAddPercorso.TabIndex = 2;
            this.ButAddPercorso.Text = "+";
            this.ButAddPercorso.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ButAddPercorso.Click += new System.EventHandler(this.ButAddPercorso_Click);
            // 
            // lblDirectory
            // 
            this.lblDirectory.AutoSize = true;
            this.lblDirectory.Location = new System.Drawing.Point(10, 16);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(101, 13);
            this.lblDirectory.TabIndex = 46;
            this.lblDirectory.Text = "Percorso di ricerca :";
            // 
            // ToolStripMeItemTutti
            // 
            this.ToolStripMeItemTutti.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMeItemTutti.Image")));
            this.ToolStripMeItemTutti.Name = "ToolStripMeItemTutti";
            this.ToolStripMeItemTutti.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemTutti.Text = "Tutti i Componenti";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // ToolStripMeItemNessuno
            // 
            this.ToolStripMeItemNessuno.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMeItemNessuno.Image")));
            this.ToolStripMeItemNessuno.Name = "ToolStripMeItemNessuno";
            this.ToolStripMeItemNessuno.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemNessuno.Text = "Solo livello Base";
            // 
            // ToolStripMeItemLiv1
            // 
            this.ToolStripMeItemLiv1.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMeItemLiv1.Image")));
            this.ToolStripMeItemLiv1.Name = "ToolStripMeItemLiv1";
            this.ToolStripMeItemLiv1.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemLiv1.Text = "Base + Componenti liv. 1";
            // 
            // ToolStripMeItemLiv2
            // 
            this.ToolStripMeItemLiv2.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMeItemLiv2.Image")));
            this.ToolStripMeItemLiv2.Name = "ToolStripMeItemLiv2";
            this.ToolStripMeItemLiv2.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemLiv2.Text = "Base + Componenti liv. 1,2";
            // 
            // ToolStripMeItemLiv3
            // 
            this.ToolStripMeItemLiv3.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMeItemLiv3.Image")));
            this.ToolStripMeItemLiv3.Name = "ToolStripMeItemLiv3";
            this.ToolStripMeItemLiv3.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemLiv3.Text = "Base + Componenti liv. 1,2,3";
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "OpenFileDialog1";
            // 
            // CheFlagDada
            // 
            this.CheFlagDada.AutoSize = true;
            this.CheFlagDada.Location = new System.Drawing.Point(20, 115);
            this.CheFlagDada.Name = "CheFlagDada";
            this.CheFlagDada.Size = new System.Drawing.Size(83, 17);
            this.CheFlagDada.TabIndex = 14;
            this.CheFlagDada.Text = "Filtro Data : ";
            this.CheFlagDada.UseVisualStyleBackColor = true;
            this.CheFlagDada.CheckedChanged += new System.EventHandler(this.CheFlagDada_CheckedChanged);
            // 
            // LabFileSel
            // 
            this.LabFileSel.AutoSize = true;
            this.LabFileSel.Location = new System.Drawing.Point(139, 90);
            this.LabFileSel.Name = "LabFileSel";
            this.LabFileSel.Size = new System.Drawing.Size(93, 13);
            this.LabFileSel.TabIndex = 47;
            this.LabFileSel.Text = "Testo di filtraggio :";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.CheSottoDir);
            this.panel1.Controls.Add(this.CheSovrascrivi);
            this.panel1.Location = new System.Drawing.Point(384, 115);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(191, 42);
            this.panel1.TabIndex = 19;
            // 
            // FrmSaveFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 205);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.GroProcesso);
            this.Controls.Add(this.LabFileSel);
            this.Controls.Add(this.CheFlagDada);
            this.Controls.Add(this.ComFiltroFoldeFile);
            this.Controls.Add(this.ButTopPercorso);
            this.Controls.Add(this.RadSalvati);
            this.Controls.Add(this.RadRecenti);
            this.Controls.Add(this.ButAddPercorso);
            this.Controls.Add(this.lblDirectory);
            this.Controls.Add(this.PanModCerca);
            this.Controls.Add(this.ButAzione);
            this.Controls.Add(this.ButChiudi);
            this.Controls.Add(this.TolStrip);
            this.Controls.Add(this.LabFiltroB);
            this.Controls.Add(this.TexTestoFiltroB);
            this.Controls.Add(this.GroData);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ComTipoFile3D);
            this.Controls.Add(this.GroModalita);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ComTipoFile);
            this.Controls.Add(this.ButSelDirectory);
            this.Controls.Add(this.TexTestoFiltroA);
            this.Controls.Add(this.LabFiltroA);
            this.Controls.Add(this.ComPercorsoFile);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1500, 244);
            this.MinimumSize = new System.Drawing.Size(790, 244);
            this.Name = "FrmSaveFolder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Salvataggi e stampe per Directory";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSaveFolder_FormClosed);
            this.Load += new System.EventHandler(this.FrmSaveFolder_Load);
            this.Shown += new System.EventHandler(this.FrmSaveFolder_Shown);
            this.GroModalita.ResumeLayout(false);
            this.GroModalita.PerformLayout();
            this.GroProcesso.ResumeLayout(false);
            this.GroProcesso.PerformLayout();
            this.GroData.ResumeLayout(false);
            this.GroData.PerformLayout();
            this.TolStrip.ResumeLayout(false);
            this.TolStrip.PerformLayout();
            this.PanModCerca.ResumeLayout(false);
            this.PanModCerca.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
