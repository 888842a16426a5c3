/*
 * Builds the main window. After the designer creates the controls, the constructor overwrites the
 * text and tooltips of the context menu entries, toolbar buttons and drop-downs with localized
 * strings, taken partly from the Program.LI instance and partly from the static Lingua class. It
 * then hooks the mouse wheel and the context menu click, stores the program folder in
 * Program.CS.DirMastePRG and switches the window to manual placement. The fields hold wait tables,
 * bar offsets, option flags, child forms created once with this window, and case-insensitive
 * dictionaries shared with the rest of the partial class. MouseDownWork keeps the last button
 * clicked on the context menu in tastoMouse, where other code in the class can read it.
 */
using RaldeRo;
using RaldeRo.Lingue;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
       /// <summary>
       /// Written only by MouseDownWork, so it holds the button of the most recent context menu
       /// click; until the first click it keeps the enum default, MouseButtons.None.
       /// </summary>
       MouseButtons tastoMouse;

        /// <summary>
        /// One instance is created with the window and lives as long as it does.
        /// </summary>
        AsmRelDoctor asmRelDoctor = new AsmRelDoctor();
        ToolTip toolTip = new();

        public bool FiltroFileAttivo = true;
        public string UltimoPercorso = "";          // percorso file .par 
        public string PercorsoBloccato = "";

        // Attese adattive (ms)
        private readonly int[] ATTESA_CERCA = { 750, 1200, 1800, 2700, 4500 };
        /// <summary>
        /// Each wait table has five values that grow from first to last, so ATTESA_PERSA runs 700,
        /// 1100, 1600, 2500, 4200; any index used on these tables must stay within 0 to 4, or the
        /// array access throws IndexOutOfRangeException.
        /// </summary>
        private readonly int[] ATTESA_PERSA = { 700, 1100, 1600, 2500, 4200 };
        private readonly int[] ATTESA_TROVATA = { 1750, 2800, 4200, 6400, 10500 };
        private readonly int[] ATTESA_COLLEGATA = { 500, 800, 1200, 1800, 3000 };
        private readonly int[] ATTESA_COLLEG_LISTA = { 1600, 2500, 3800, 5900, 9600 };

        // Offset rientro barra quando nascosta
        private readonly int[] BARRA_OFF_TOP = { 22, 32 }; // pochissimo barra visibile
        /// <summary>
        /// Each offset table holds two values; top and bottom share the pair 22 and 32, while left
        /// and right below are both 0.
        /// </summary>
        private readonly int[] BARRA_OFF_BOTTOM = { 22, 32 }; // pochissimo barra visibile                                                                        
        private readonly int[] BARRA_OFF_LEFT = { 0, 0 }; // barra nascosta del tutto                                                                       
        private readonly int[] BARRA_OFF_RIGHT = { 0, 0 }; // barra nascosta del tutto 


        // AZIONE ANNULLA       
        public bool AzioneUndo = true;

        // PROPRIETA PROPRI
        public bool ProprietaAuto = true;
        /// <summary>
        /// Public flags that other code can change directly; both start enabled.
        /// </summary>
        public bool ProprietaAttivo = true;

        /// <summary>
        /// Private flag, so it can only change from code inside this partial class; it starts as
        /// true.
        /// </summary>
        private bool azioneSaveAs = true;

        // Oggetti form  
        private readonly FrmControlSave frControlSave = new();
        /// <summary>
        /// Field initializers run before the constructor body, so these child forms already exist
        /// when InitializeComponent runs; readonly keeps the same instance for the whole life of
        /// the window.
        /// </summary>
        private readonly FrmAvviso frAvviso = new();
        private readonly FrmAnteprimaUndo frAnteprimaUndo = new();
        /// <summary>
        /// Unlike the forms above, these are public and not readonly, so other code can replace the
        /// instance.
        /// </summary>
        public FrmStampa FrStampa = new();
        public FrmSaveCopy FrSalva = new();

        // Copia dizionari lista       
        int statoApplicazioneSe = -1;
        /// <summary>
        /// OrdinalIgnoreCase makes keys that differ only in letter case, such as "A.PAR" and
        /// "a.par", hit the same entry, and the comparison does not depend on the current culture.
        /// </summary>
        private Dictionary<string, int> percorsiList = new(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, int> PropCustomList = new(StringComparer.OrdinalIgnoreCase);

        // Riferimenti ToolStrip sotto-menu
        public ToolStripItem[] TolStrUndoItem = Array.Empty<ToolStripItem>();
        public ToolStripItem[] TolStrRedoItem = Array.Empty<ToolStripItem>();

        // Classi Valori    
        Controller gKeyboard = new();
        /// <summary>
        /// These value objects are created once with the window and shared through public fields.
        /// </summary>
        public AzioneFile_ AzioneFile = new();
        public Testi_SE_ Testi_SE = new();
        public UndoRedo Undo = new();

        // Principale
        public FrmPrincipale()
        {
            // This must come first: the menu and toolbar controls used below are created here, and
            // touching them earlier would hit null fields.
            InitializeComponent();

            // Every assignment from here replaces the designer's text with the localized one, so
            // the language in use decides what the user sees.
            TolMenVerificaCollSE.Text = Program.LI.Verifica_Collegamento_SE;
            TolMenMostraBarraPrincipale.Text = Program.LI.Mostra_Barra_Pr;

            TolMenImpostazioniBarra.Text = RaldeRo.Lingue.Lingua.Impostazioni_Barra;
            TolMenIbNomeFile.Text = RaldeRo.Lingue.Lingua.Pop_up_Nome_File;
            TolMenIbFnNessuno.Text = RaldeRo.Lingue.Lingua.Assente;
            TolMenIbFnNome.Text = RaldeRo.Lingue.Lingua.Nome_File;
            TolMenIbFnFullNome.Text = RaldeRo.Lingue.Lingua.Percorso_Completo;
            TolMenIbSalvaCopia.Text = RaldeRo.Lingue.Lingua.Salva_Copia_File_Attivo;
            TolMenIbPathFinder.Text = RaldeRo.Lingue.Lingua.Gestione_PathFinder;
            TolMenIbPathFinderDoctor.Text = RaldeRo.Lingue.Lingua.Doctor_Rel_PathFinder;
            TolMenIbFiltri.Text = RaldeRo.Lingue.Lingua.Filtri_Proprieta;
            TolMenIbFiltriAttiva.Text = Program.LI.Nascondi;
            TolMenIbFiltriRaggruppa.Text = Program.LI.Separa;
            TolMenIbFiltriAmpiezza.Text = RaldeRo.Lingue.Lingua.Ampiezza;

            TolMenIbProprieta.Text = RaldeRo.Lingue.Lingua.Proprieta_File;
            TolMenIbDraftSel.Text = RaldeRo.Lingue.Lingua.Draft_File_Selezionato;
            TolMenIbPercorso.Text = RaldeRo.Lingue.Lingua.Percorso_File;
            TolMenIbUndo.Text = RaldeRo.Lingue.Lingua.File_Undo;
            TolMenIbRedo.Text = RaldeRo.Lingue.Lingua.File_Redo;
            TolMenIbSalvaArchivio.Text = Program.LI.Salva_I_Modalita_Arch;
            TolMenIbSalvaInvio.Text = RaldeRo.Lingue.Lingua.Salva_I_Modalita_Invio;

            TolMenIbAzione.Text = RaldeRo.Lingue.Lingua.Selettore_Azioni;
            TolMenIbLista.Text = RaldeRo.Lingue.Lingua.Azioni_S_Liste;
            TolMenIbDirectory.Text = RaldeRo.Lingue.Lingua.Salva_Stampa_P_Directory;
            TolMenIbSerie.Text = RaldeRo.Lingue.Lingua.Salva_Stampa_I_Serie;

            TolMenIbFileCollegato.Text = RaldeRo.Lingue.Lingua.File_Collegato;
            TolMenIbListaRecenti.Text = RaldeRo.Lingue.Lingua.File_Recenti;
            TolMenIbSospSalvaControlla.Text = RaldeRo.Lingue.Lingua.Sospensione_Salva_Contr;
            TolMenIbImpTemporanee.Text = RaldeRo.Lingue.Lingua.Impostazioni_Temp;
            TolMenIbImpStampa.Text = RaldeRo.Lingue.Lingua.Impostazioni_Stampa;
            TolMenIbImpostazioni.Text = RaldeRo.Lingue.Lingua.Impostazioni;

            // default context menu        
            TolMenImpostazione.Text = RaldeRo.Lingue.Lingua.Impostazioni_;
            TolMenSospendiEventi.Text = Program.LI.Sospende_Salva_Contr;
            TolMenDisabilitaSave.Text = Program.LI.Disabilita_Salva_Tavole;
            TolMenDisabilita3D.Text = Program.LI.Disabilita_Controllo_3D;
            TolMenSalvaModalita_A.Text = RaldeRo.Lingue.Lingua.Salva_I_Modalita_Arch;
            TolMenTsFIleSalvati.Text = RaldeRo.Lingue.Lingua.Solo_Se_Salvato;
            TolMenTsModArchivio_SM.Text = Program.LI.Modalità_Archivio;
            TolMenTsModInvio_SM.Text = RaldeRo.Lingue.Lingua.Modalità_Invio;
            TolMenAppSalvaStampa.Text = RaldeRo.Lingue.Lingua.Azioni_S_Liste_;
            TolMenSaveCopia.Text = RaldeRo.Lingue.Lingua.Salva_Copia_File_Attivo_;
            TolMenSerie.Text = RaldeRo.Lingue.Lingua.Salva_Stampa_I_Serie_;
            TolMenSaveFullFolder.Text = RaldeRo.Lingue.Lingua.Salva_Stampa_P_Directory_;
            TolMenProprietaFile.Text = RaldeRo.Lingue.Lingua.Proprieta_File_Att_;

            TolMenAttributiAppunti.Text = RaldeRo.Lingue.Lingua.Attributi_Appunti;
            TolMenTsAttrAppunti.Text = RaldeRo.Lingue.Lingua.Attributi_Appunti_;
            TolMenTsAttrAppuntiLista.Text = RaldeRo.Lingue.Lingua.Lista_Attributi_Appunti_;

            TolMenSaveImpForm.Text = RaldeRo.Lingue.Lingua.Salva_Imp_E_Finestre;
            TolMenResetForm.Text = RaldeRo.Lingue.Lingua.Resetta_Pos_Finestre;
            TolMenInfo.Text = RaldeRo.Lingue.Lingua.Informazioni;
            TolMItVerCopyright.Text = RaldeRo.Lingue.Lingua.Versione_E_Copyright_;
            TolMItInfo.Text = RaldeRo.Lingue.Lingua.Apre_Pdf_D_Aiuto_;
            TolMenAttivazione.Text = Program.LI.Ric_Versione_D_Prova;
            TolMenChiudi.Text = Program.LI.Chiudi;

            // --- TOOLSTRIP MENU   
            TolButSalvaCopia.ToolTipText = RaldeRo.Lingue.Lingua.Salva_Copia_Attivo_O_PathFinder;
            TolButPathFinder.ToolTipText = RaldeRo.Lingue.Lingua.Gestione_PathFinder;
            TolButPathFinderDoctor.Text = RaldeRo.Lingue.Lingua.PathFinder_Doctor;
            TolButPathFinderDoctor.ToolTipText = RaldeRo.Lingue.Lingua.Doctor_Rel_PathFinder;
            TolStrPropGruppo.ToolTipText = RaldeRo.Lingue.Lingua.Selettore_Gruppo_Filtro;
            TolStrPropFiltro.ToolTipText = RaldeRo.Lingue.Lingua.Selettore_Filtro_Pr;
            TolButSelGuppoFiltro.Text = Program.LI.G;
            TolButSelGuppoFiltro.ToolTipText = RaldeRo.Lingue.Lingua.Scambia_Gruppo_Filtro;

            TolButProprieta.Text = RaldeRo.Lingue.Lingua.Proprieta_File;
            TolButProprieta.ToolTipText = RaldeRo.Lingue.Lingua.Proprieta_File_;
            TolDropAttrAppunti.Text = RaldeRo.Lingue.Lingua.Attributi_Appunti;
            TolDropAttrAppunti.ToolTipText = RaldeRo.Lingue.Lingua.Attributi_Appunti_;
            TolStripSalvaLeggiAttr.Text = RaldeRo.Lingue.Lingua.Attributi_Appunti_;
            TolStripListaAttr.Text = RaldeRo.Lingue.Lingua.Lista_Attributi_Appunti_;

            TolButDraftSel.Text = RaldeRo.Lingue.Lingua.Draft_File_Selezionato;
            TolDropPercorso.ToolTipText = RaldeRo.Lingue.Lingua.Percorso_File_;
            TolStripAprePercorso.Text = RaldeRo.Lingue.Lingua.Apre_Percorso_;
            TolStripCopiaPercorso.Text = Program.LI.Copia_Percorso_File;

            TolButUndo.Text = RaldeRo.Lingue.Lingua.Undo_File;
            TolStrUndo.Text = RaldeRo.Lingue.Lingua.Lista_Undo_File;
            TolStrUndo.ToolTipText = RaldeRo.Lingue.Lingua.Lista_D_Undo_File;
            TolButRedo.Text = RaldeRo.Lingue.Lingua.Redo_File;
            TolStrRedo.Text = RaldeRo.Lingue.Lingua.Lista_Redo_File;
            TolStrRedo.ToolTipText = RaldeRo.Lingue.Lingua.Lista_D_Redo_File;

            TolButSalvaArchivio.ToolTipText = Program.LI.Salva_I_Modalita_Arch;
            TolButSalvaInvio.ToolTipText = RaldeRo.Lingue.Lingua.Salva_Stampa_I_Mod_Invio;
            // Items 0, 1 and 2 must already exist in the designer's list, because assigning by
            // index replaces an item and does not add one; the order stays save, print, save and
            // print, each with a leading space.
            TolStrAzione.Items[0] = " " + RaldeRo.Lingue.Lingua.Salva;
            TolStrAzione.Items[1] = " " + RaldeRo.Lingue.Lingua.Stampa;
            TolStrAzione.Items[2] = " " + RaldeRo.Lingue.Lingua.Salva_E_Stampa;
            TolStrAzione.ToolTipText = RaldeRo.Lingue.Lingua.Selettore_Azioni;
            TolButMultiSave.ToolTipText = RaldeRo.Lingue.Lingua.Azioni_S_Liste_;
            TolButSalvaDirectory.ToolTipText = RaldeRo.Lingue.Lingua.Salva_Stampa_P_Directory_;
            TolButSalvaSerie.ToolTipText = RaldeRo.Lingue.Lingua.Salva_Stampa_Serie_;
            TolButApri.Text = RaldeRo.Lingue.Lingua.Tavola_Non_Salvata;
            TolButApri.ToolTipText = RaldeRo.Lingue.Lingua.File_Collegato;
            TolDropRecenti.ToolTipText = RaldeRo.Lingue.Lingua.File_Recenti;
            TolStripRecentiSave.Text = RaldeRo.Lingue.Lingua.Salva_Aperti_S_Recenti;
            TolStripRecentiLoad.Text = RaldeRo.Lingue.Lingua.Carica_Recenti_;
            TolStripRecentiSvuota.Text = RaldeRo.Lingue.Lingua.Svuota_Lista_Recenti;
            TolButOpzioni.ToolTipText = RaldeRo.Lingue.Lingua.Impostazioni_;
            TolButStampante.ToolTipText = RaldeRo.Lingue.Lingua.Impostazioni_Stampa_;
            TolButTemporanei.ToolTipText = RaldeRo.Lingue.Lingua.Impostazioni_Temp_;
            TolButSospensione.ToolTipText = Program.LI.Sospende_Salva_Contr;

            // These two labels reuse the same strings as entries 0 and 1 of the action selector,
            // so both always show the same words.
            ImmageSalvaToolStripAzione.Text = RaldeRo.Lingue.Lingua.Salva;
            ImmageStampaToolStripAzione.Text = RaldeRo.Lingue.Lingua.Stampa;

            // Same strings as the path drop-down items above, so both menus read alike.
            TolMenMdxCopiaPercorso.Text = Program.LI.Copia_Percorso_File;
            TolMenMdxPercorsoFile.Text = RaldeRo.Lingue.Lingua.Apre_Percorso_;

            // EVENTi
            MouseWheel += FrmPrincipale_MouseWheel;
            // The click handler only records the button; acting on it is left to the handlers that
            // open the menu items.
            ContextMenuStrip.MouseClick += MouseDownWork;

            // DIRECTORY PRINCPALE PROGRAMMA   
            Program.CS.DirMastePRG = Convert.ToString(Directory.GetParent(Application.ExecutablePath)) + @"\";

            // Manual placement makes Windows use the form's Location instead of its default
            // position; setting it after InitializeComponent overrides any value from the
            // designer.
            StartPosition = FormStartPosition.Manual;

            // The undo preview form loses its border and title bar, so it shows only its client
            // area.
            frAnteprimaUndo.FormBorderStyle = FormBorderStyle.None;

        }

        /// <summary>
        /// Reads only e.Button; sender and the click position are not used, and each new click
        /// overwrites the value stored before.
        /// </summary>
        private void MouseDownWork(object? sender, MouseEventArgs e)
        {
            tastoMouse = e.Button;
        }

    }
}
