/*
 * Holds the state of the main toolbar form that works alongside Solid Edge: constants, Win32
 * imports, Solid Edge object and event references, tray icons, the form's controls, a nested
 * record for note attributes and a computed check on the send filter. The Win32 imports let the
 * form send mouse input and find which process owns the foreground window. Flags such as
 * azioneSave, azioneClose and verificaClose are shared across handlers to keep one Solid Edge
 * event from being handled twice. FiltroInLista reads settings from Program.CS and the custom
 * property list on Program.FrPrincipale.
 */
using SolidEdgeFramework;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : System.Windows.Forms.Form
    {
        private bool verificaLinguaSE;

        // Valori 5 verifica licenza
        // ********************************************
        private const int ATTESA_NO_LICENZA = 10500;
        /// <summary>
        /// START, CERCA, AVVIO and DEFAULT are plain int constants rather than an enum, so any int
        /// fits where they are expected; the four values must stay distinct to tell the states
        /// apart.
        /// </summary>
        private const int START = 0;
        private const int CERCA = 1;
        private const int AVVIO = 2;
        private const int DEFAULT = 3;

        // Nomi attributi salvataggio testo
        // *******************************************
        public const string ATTIBUTE_NAME = "ControlSaveAtt";
        public const string ATTIBUTE_TYPE = "StringAttribute";

        // Valori gestione messaggi su Edge
        // ********************************************
        private const int MOUSEEVENTF_LEFTDOWN = 0x00000002;
        private const int MOUSEEVENTF_LEFTUP = 0x00000004;
        private const int MOUSEEVENTF_MIDDLEDOWN = 0x00000020;
        private const int MOUSEEVENTF_MIDDLEUP = 0x00000040;
        private const int MOUSEEVENTF_MOVE = 0x00000001;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x00000008;
        private const int MOUSEEVENTF_RIGHTUP = 0x00000010;
        private const int MOUSEEVENTF_WHEEL = 0x00000800;
        private const int MOUSEEVENTF_XDOWN = 0x00000080;
        private const int MOUSEEVENTF_XUP = 0x00000100;
        private const int MOUSEEVENTF_HWHEEL = 0x00001000;
        /// <summary>
        /// Sends synthetic mouse input through user32; dwFlags takes the MOUSEEVENTF constants
        /// above, and with MOVE set dx and dy give the motion.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "mouse_event", CharSet = CharSet.Auto)]
        private static extern void mouse_event(uint dwFlags, int dx, int dy, uint cButtons, nuint dwExtraInfo);

        // identifica processo principale
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        static extern nint GetForegroundWindow();
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int GetWindowThreadProcessId(nint handle, out int processId);
        const string NOME_PROCESSO_THIS = "ControlSave";
        const string NOME_PROCESSO_SE = "Edge";
        string delegate_NomeDocAttivo;
        string delegate_NomeDocDelete;

        // Form INFO
        // ****************************************
        const bool INFO_TEST = false;
        const bool INFO_TEST_VEDI = false;
        long infoTest_Cont;

        // Path file di output da visualizzare in apri file
        // ************************************************
        public string RegPdfPercorso;
        public object RegPdfValoreAllSheets;
        public object RegPdfValoreDpi;
        public object RegPdfValoreAllColBlack;
        public object RegPdfTrasparentDv;

        private int windowStateApp;     // stato dell'applicazione per vedi barra

        #region Variabili generali
        // ************************************************
        private bool flagPresMouse = false;
        private bool flagPresMouseSxF = false;
        private bool flagPresMouseDxF = false;
        private int xPosMouseSxF = 0;                               // Punto per premere il mouse SX
        private int xPosMouseDxF = 0;                               // Punto per premere il mouse DX
        private int yPosMouseSxF = 0;                               // Punto per premere il mouse dalla finestra



        /// <summary>
        /// Three spaces, a box-drawing bar and three more spaces join a 2D and a 3D file name on
        /// one summary line, so joining "a.dft" and "a.par" gives "a.dft   │   a.par"; any code
        /// that splits those lines must use this exact string.
        /// </summary>
        public const string SEP_FILE_ERRORE_2D_3D = "   │   ";       // serve per memorizzare i file 2D e 3D associati a un progetto (nell'elenco dei file riassuntivo)

        public bool FControlInfo;

        // Forzare annulla da FrmPaths
        public bool AnnullaVerifica3D;

        // Prevenire eventi doppi
        // ************************************************
        private bool azioneSave = false;
        private bool azioneClose = false;
        private bool verificaClose = false;

        // Visibilità di ControlSave
        // ************************************************
        private byte mDIFrame = 0;

        // Sospende il valore della precedente azione per un particolare giro 'undo' non attraversato dagli altri
        // ************************************************
        public bool SospendiAzioneUndo;

        // Multi salvataggio
        // ************************************************
        public bool AzioneMultiSE;
        public FrmMultiSaPr FrMultiSP;
        public bool ProprietaAperto;
        public int TimerAzioneSE;

        // Finestra salvataggio directory
        // ************************************************
        private FrmSaveFolder FrSaveFolder;

        // Finestra per comunicare con l'utente se è richiesta la verifica 2D e 3D
        // ************************************************
        private bool formDoctorEsito;

        // oggetti di SE
        // ************************************************
        public SolidEdgeFramework.SolidEdgeDocument Se_ActiveDocument;
        public SolidEdgeFramework.SelectSet Se_SelectSet;

        // sincronizzatore eventi SE notifiche
        // ************************************************
        System.Threading.SynchronizationContext uiContext = System.Threading.SynchronizationContext.Current;

        // oggetti e riferimenti di solid edge
        // ************************************************
        public SolidEdgeFramework.Application Se_Application;

        /// <summary>
        /// Keeping the event interfaces in fields keeps the event sources referenced for as long as
        /// handlers are attached to them.
        /// </summary>
        SolidEdgeFramework.ISEApplicationEvents_Event applicationEvents;
        SolidEdgeFramework.ISEDocumentEvents_Event documentEvents;

        #endregion Variabili generali


        #region Struttura

        public AttrAppunti _AttrAppunti;


        // Titolo finestre di Solid Edge
        // ************************************************
        private string titoloAppicazioneSe;

        // Stati dell'applicazione
        // ************************************************
        public bool TempPrincipaleBar_Vedi;
        private FrmPrincipale.PrincipaleBar_ PrincipaleBar;

        private int applicationSeLeft;
        private int applicationSeTop;
        private int applicationBarraW;

        private DateTime dateTime_Start;
        /// <summary>
        /// Compared against DIFF_DATA_W, this stamp marks the last draft write. With 300 ms, two
        /// writes 200 ms apart fall inside the gap and two 350 ms apart fall outside it.
        /// </summary>
        private DateTime dateTime_WriteDraft;  // flag verifica tempo per draft, deve esserci almeno questo intervallo fra due draft

        private const int DIFF_DATA_W = 300; // in millisecondi
        #endregion Struttura


        // Tempi di pausa tra istruzioni dirette e dirette su APPUNTI
        // *****************************************************
        public const int ATTESA_THREAD_COM = 600;
        public const int ATTESA_THREAD_LAV_L = 150;
        public const int ATTESA_THREAD_LAV_H = 300;


        public bool pausaApplicazione;
        public bool PausaTimer;

        // formato ico
        // ************************************************************************************
        private Icon icoControlSave;
        private Icon icoControlSave_Hide;

        private Icon icoControl;
        private Icon icoControl_Hide;

        private Icon icoSave;
        private Icon icoSave_Hide;

        private Icon icoRsControlSave;
        private Icon icoRsControlSave_Hide;

        private Icon icoRsControl;
        private Icon icoRsControl_Hide;

        private Icon icoRsSave;
        private Icon icoRsSave_Hide;

        private Icon icoPausa;
        private Icon icoPausa_Hide;




        // Stato dell'applicazione Solid Edge
        // ************************************************
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int StatoApplicazione
        {
            get { return statoApplicazioneSe; }
            set { statoApplicazioneSe = value; }
        }

        // Verifica se il filtro di invio (gruppo o filtro) è presente in lista
        // ************************************************
        public bool FiltroInLista
        {
            get
            {
                // The group counts only when its type is set, FiltriAzione_Gr has at least one
                // entry, and either the type is not "Custom" or its name is a key of
                // PropCustomList. For example, type "Custom" with a name missing from
                // PropCustomList makes this false. & and | do not short-circuit, so the
                // ContainsKey lookup runs on every read even when the type is not "Custom".
                bool gruppoInLista = Program.CS.SEst.InvioFiltro_Gr_Type != ""
                                     & Program.CS.FiltriAzione_Gr.Length != 0
                                     & (Program.CS.SEst.InvioFiltro_Gr_Type != "Custom"
                                        | Program.FrPrincipale.PropCustomList.ContainsKey(Program.CS.SEst.InvioFiltro_Gr_Name));

                // The filter side applies the same type and custom-name test but has no count
                // check on a filter array, so a set non-custom filter type alone makes it true.
                bool filtroInLista = Program.CS.SEst.InvioFiltro_Fi_Type != ""
                                     & (Program.CS.SEst.InvioFiltro_Fi_Type != "Custom"
                                        | Program.FrPrincipale.PropCustomList.ContainsKey(Program.CS.SEst.InvioFiltro_Fi_Name));

                // Either one being usable is enough; the property is false only when neither the
                // group nor the filter passes.
                return gruppoInLista | filtroInLista;
            }
        }


        #region Controlli
        // ************************************************
        private IContainer components;
        private NotifyIcon NotifyIcon;
        private ContextMenuStrip ContextMenuStrip;
        private ToolStripMenuItem TolMenImpostazione;
        private ToolStripSeparator TolMenSeparator1;
        private ToolStripMenuItem TolMenDisabilitaSave;
        private ToolStripMenuItem TolMenDisabilita3D;
        private ToolStripSeparator TolMenStripSeparator2;
        private ToolStripMenuItem TolMenSalvaModalita_A;
        private ToolStripSeparator TolMenSeparator3;
        private ToolStripMenuItem TolMenChiudi;
        private ToolStripMenuItem TolMenAppSalvaStampa;
        private ToolStripSeparator TolMenSeparator4;
        private ToolStripButton TolButSalvaArchivio;
        private ToolStripSeparator TolSeparator3;
        private ToolStripButton TolButSalvaInvio;
        private ToolStripComboBox TolStrAzione;
        private ToolStripButton TolButOpzioni;
        private ToolStripButton TolButStampante;
        internal PictureBox PicLogo;
        private ToolStripMenuItem TolMenMostraBarraPrincipale;
        private ToolStripSeparator TolSeparator6;
        private ToolStripDropDownButton TolDropImmageAzione;
        private ToolStripMenuItem ImmageSalvaToolStripAzione;
        private ToolStripMenuItem ImmageStampaToolStripAzione;
        private ToolStripMenuItem ImmageSalvaStampaToolStripAzione;
        private Label label1;
        private Label laStato;
        private Label label2;
        private Label laVediBarra;
        private Label label3;
        private Label laAppAttiva;
        private Label label4;
        private Label laEventiAppAttiva;
        private Label label5;
        private Label laControl3D;
        private Label label6;
        private Label laSave;
        private Button ButTest;
        private Label laTmierT;
        private Label laTimerAttivo;
        private Label label8;
        private Label laTimerAttesa;
        private ToolStripButton TolButMultiSave;
        /// <summary>
        /// TolStrip, TimerAttesa, TolButApri and TolStrUndo are public, and PicLogo internal,
        /// unlike the other controls, so code outside this form can reach them directly.
        /// </summary>
        public ToolStrip TolStrip;
        private ToolStripButton TolButTemporanei;
        private ToolStripMenuItem TolMenTsModArchivio_SM;
        private ToolStripMenuItem TolMenTsModInvio_SM;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Tick
        /// handlers can touch controls directly, but they block the interface while they run; the
        /// same holds for TimerRand.
        /// </summary>
        public System.Windows.Forms.Timer TimerAttesa;
        private Label label7;
        private Label laWindowState;
        private Label label9;
        private Label laTop;
        private Label laLeft;
        private Label label12;
        private Label laHeight;
        private Label label14;
        private Label laWidth;
        private Label label16;
        private Label label10;
        private Label laPassaggi;
        private ToolStripSeparator TolSeparator4;
        public ToolStripButton TolButApri;
        private ToolStripMenuItem TolMenSaveFullFolder;
        private ToolStripButton TolButSalvaDirectory;
        private ToolStripMenuItem TolMenImpostazioniBarra;
        private ToolStripMenuItem TolMenIbSalvaArchivio;
        private ToolStripMenuItem TolMenIbSalvaInvio;
        private ToolStripMenuItem TolMenIbAzione;
        private ToolStripMenuItem TolMenIbLista;
        private ToolStripMenuItem TolMenIbDirectory;
        private ToolStripMenuItem TolMenIbFileCollegato;
        private ToolStripMenuItem TolMenIbImpTemporanee;
        private ToolStripMenuItem TolMenIbImpStampa;
        private ToolStripMenuItem TolMenIbImpostazioni;
        private ToolStripSeparator TolMenIbSeparator3;
        private ToolStripSeparator TolMenIbSeparator4;
        private ToolStripSeparator TolMenIbSeparator5;
        private ToolStripMenuItem TolMenInfo;
        private ToolStripDropDownButton TolDropRecenti;
        private ToolStripSeparator TolSeparator5;
        private ToolStripMenuItem TolStripRecentiSave;
        private ToolStripMenuItem TolStripRecentiLoad;
        private ToolStripMenuItem TolMenIbListaRecenti;
        private ToolStripSeparator TolMenIbSeparator6;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripMenuItem TolStripRecentiSvuota;
        private ToolStripMenuItem TolMenIbProprieta;
        private ToolStripSeparator TolMenIbSeparator2;
        private ToolStripButton TolButProprieta;
        private ToolStripSeparator TolSeparator2;
        private ToolStripMenuItem TolMenProprietaFile;
        private ToolStripButton TolButUndo;
        private ToolStripButton TolButRedo;
        private ToolStripMenuItem TolMenIbUndo;
        private ToolStripMenuItem TolMenIbRedo;
        private ToolStripComboBox TolStrPropFiltro;
        private ToolStripMenuItem TolMenIbFiltri;
        private ToolStripMenuItem TolMenIbFiltriAttiva;
        private ListBox listUndo;
        private ListBox listRedo;
        private ToolStripDropDownButton TolStrRedo;
        private ToolStripMenuItem TolStrUndoItem00;
        private ToolStripMenuItem TolStrRedoItem00;
        private Button ButSesetUndo;
        private Label LabUndoPrecedente;
        private Label LabUndoAttivo;
        private ToolStripMenuItem TolMenSospendiEventi;
        private ToolStripMenuItem ImmageSospendi;
        private ToolStripMenuItem ImmageAnnullaSospendi;
        private ToolStripButton TolButSospensione;
        private ToolStripMenuItem TolMenIbSospSalvaControlla;
        public ToolStripDropDownButton TolStrUndo;
        private ToolStripMenuItem TolMenIbPercorso;
        private ContextMenuStrip TolMenuDxMouse;
        private ToolStripMenuItem TolMenMdxCopiaPercorso;
        private ToolStripMenuItem TolMenMdxPercorsoFile;
        private ToolStripMenuItem TolMenSaveImpForm;
        private Label label11;
        private Label label13;
        private ToolStripButton TolButPathFinder;
        private TextBox TexScroll;
        private ToolStripMenuItem TolMenIbPathFinder;
        private ToolStripMenuItem TolMenVerificaCollSE;
        private ToolStripMenuItem TolMenTsFIleSalvati;
        private ToolStripSeparator TolMenTsSeparator1;
        private ToolStripMenuItem TolMenIbNomeFile;
        private ToolStripMenuItem TolMenIbFnNessuno;
        private ToolStripMenuItem TolMenIbFnNome;
        private ToolStripMenuItem TolMenIbFnFullNome;
        private ToolStripMenuItem TolMenResetForm;
        private ToolStripButton TolButDraftSel;
        private ToolStripMenuItem TolMenIbDraftSel;
        private ToolStripDropDownButton TolDropPercorso;
        private ToolStripMenuItem TolStripAprePercorso;
        private ToolStripMenuItem TolStripCopiaPercorso;
        private ToolStripButton TolButSalvaCopia;
        private ToolStripSeparator TolSeparator1;
        private ToolStripMenuItem TolMenIbSalvaCopia;
        private ToolStripSeparator TolMenIbSeparator1;
        private ToolStripSeparator TolSeparator7;
        private ToolStripButton TolButPathFinderDoctor;
        private ToolStripMenuItem TolMenIbPathFinderDoctor;
        private ToolStripMenuItem TolMenIbFiltriAmpiezza;
        private ToolStripTextBox TolMeTxFiltriAmpiezza;
        private ToolStripButton TolButSelGuppoFiltro;
        private ToolStripComboBox TolStrPropGruppo;
        private ToolStripMenuItem TolMenIbFiltriRaggruppa;
        private ToolStripMenuItem TolMenAttivazione;
        private ToolStripButton TolButSalvaSerie;
        private ToolStripMenuItem TolMenIbSerie;
        private ToolStripMenuItem TolMenSaveCopia;
        private ToolStripMenuItem TolMenSerie;
        private ToolStripMenuItem TolMItVerCopyright;
        private ToolStripMenuItem TolMItInfo;
        private System.Windows.Forms.Timer TimerRand;
        private ToolStripDropDownButton TolDropAttrAppunti;
        private ToolStripMenuItem TolStripSalvaLeggiAttr;
        private ToolStripMenuItem TolStripListaAttr;
        private ToolStripMenuItem TolMenIbAttrAppunti;
        private ToolStripMenuItem TolMenAttributiAppunti;
        private ToolStripMenuItem TolMenTsAttrAppunti;
        private ToolStripMenuItem TolMenTsAttrAppuntiLista;
        #endregion Controlli

    }
}
