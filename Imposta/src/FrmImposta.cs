/*
 * Declares the state and controls of a Windows Forms settings dialog. It has no methods here: one
 * constant, some plain fields that hold values between steps, and the control fields the dialog
 * lays out. Several groups come in parallel sets, so a change to one member of a set usually needs
 * the same change in its partner. The set pairs are gr_/fi_, the Cod/Rev colours, and archive/send
 * controls. Because the class is partial, every part of FrmImposta shares these fields.
 */
using System.Drawing;
using System.Windows.Forms;
using MsgFormSelect;
using ControlSaveDL;

namespace Imposta
{
    public partial class FrmImposta
        : Form
    {

        #region COSTANTI

        /// <summary>
        /// A compile-time constant: its value is written into each place that uses it, so any
        /// change takes effect only after a rebuild.
        /// </summary>
        private const int MESI = 1;

        #endregion

        #region VARIABILI

        /// <summary>
        /// Both height fields are plain ints, so they read 0 until they are first assigned.
        /// </summary>
        private int this_HeightDati;
        private int this_HeightCode;
        /// <summary>
        /// Unassigned bool fields start false when the form is built, so any test of these flags
        /// before their first assignment sees false.
        /// </summary>
        private bool gruppo_Filtri;
        private bool noEvento;
        /// <summary>
        /// The gr_ fields match the fi_ fields below one for one in suffix and type. Keep the two
        /// lists aligned whenever a field is added or removed from either.
        /// </summary>
        private bool gr_CheCustomFiltroAz;
        private string gr_Tipo;
        private string gr_Nome;
        private string gr_IndPr_Nome;
        private int gr_TexMaxValori;
        private int gr_RadFiltroAz;
        private bool gr_CheAssenti;
        private bool gr_CheCaseOpzione;
        /// <summary>
        /// Most of the suffixes here repeat the names of filter controls on the form:
        /// CheCustomFiltroAz, TexMaxValori, CheAssenti and CheCaseOpzione. That lets each field be
        /// read against the control it is named after.
        /// </summary>
        private bool fi_CheCustomFiltroAz;
        private string fi_Tipo;
        private string fi_Nome;
        private string fi_IndPr_Nome;
        /// <summary>
        /// Held as an int, while the TexMaxValori control it is named after holds text. Moving a
        /// value between them needs a conversion. For example, int.Parse("12") gives 12, an empty
        /// box makes int.Parse throw FormatException, and int.TryParse returns false instead.
        /// </summary>
        private int fi_TexMaxValori;
        /// <summary>
        /// Held as an int, while the choice on the form is made with the two radio buttons
        /// RadFiltroAzUguale and RadFiltroAzDiverso.
        /// </summary>
        private int fi_RadFiltroAz;
        private bool fi_CheAssenti;
        private bool fi_CheCaseOpzione;
        private bool StartGlobali;

        /// <summary>
        /// Color is a struct, so assigning one of these fields copies the value rather than sharing
        /// it. An unassigned field equals Color.Empty.
        /// </summary>
        private Color tempCodForm_CodColFondo;
        private Color tempCodForm_CodColTitolo;
        private Color tempCodForm_CodColNote;
        /// <summary>
        /// The Rev triple mirrors the Cod triple above (Fondo, Titolo, Note). It matches the three
        /// colour buttons ButColFondo, ButColTitolo and ButColNote, and the RadColCodice and
        /// RadColRevisione radio buttons.
        /// </summary>
        private Color tempCodForm_RevColFondo;
        private Color tempCodForm_RevColTitolo;
        private Color tempCodForm_RevColNote;

        #endregion

        #region CONTROLLI

        /// <summary>
        /// An IContainer lets components that are added to it be disposed together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fields marked internal can be reached by any code in the same assembly. The private ones
        /// can be used only inside FrmImposta.
        /// </summary>
        internal OpenFileDialog OpenFileDialog1;
        internal FolderBrowserDialog FolderBrowserDialog1;
        /// <summary>
        /// The only colour picker declared. Both the Cod and Rev colour sets would go through this
        /// single dialog.
        /// </summary>
        private ColorDialog ColorDialog1;
        private Label LabNote;
        internal CheckBox CheSalvaUscita;
        private TabControl TacSelettore;
        private TabPage TabControllo3D;
        internal CheckBox CheAttivo3D;
        internal CheckBox CheMsgForm;
        internal GroupBox GroUseProprieta;
        internal TextBox TexCodice;
        internal Label LabMessaggi;
        internal ComboBox ComCampoCod;
        internal Label Label6;
        private GroupBox GroMsgForm;
        internal Label label18;
        internal CheckBox CheNoRipeti;
        private Button ButColNote;
        internal Label label14;
        private Panel PanColForm;
        internal Label labColNote;
        internal Label labColTitolo;
        private Button ButColTitolo;
        private Button ButColFondo;
        internal CheckBox CheAuto;
        internal CheckBox CheCentro;
        internal CheckBox CheOrigineDx;
        internal Label label13;
        /// <summary>
        /// NumericUpDown.Value is a decimal, so storing it in an int or a double field needs an
        /// explicit conversion.
        /// </summary>
        private NumericUpDown NumTraspForm;
        internal TextBox TexTitolo3D;
        internal Label LabTitolo3D;
        private TabPage TabSaveEst;
        internal CheckBox CheModalitaInvio;
        internal CheckBox CheMsgFile;
        internal GroupBox GroMsgFile;
        internal Label LabPosMsgArchivio;
        internal Label label15;
        internal Panel PanPosMsgArchivio;
        /// <summary>
        /// Radio buttons that share a parent control are mutually exclusive in Windows Forms.
        /// Checking one clears the others and raises CheckedChanged on both. RadMsgNota, declared
        /// further down, follows the same naming.
        /// </summary>
        private RadioButton RadMsgEntrambi;
        private RadioButton RadMsgSfondo;
        private RadioButton RadMsgFoglio;
        private RadioButton RadMsgLivello;
        internal TextBox TexMsg;
        private RadioButton RadMsgProprieta;
        internal Label LabTipMsg;
        internal ComboBox ComCampoMsg;
        internal Label LabCampoMsg;
        internal TextBox TexTitoloSaveEst;
        internal Label LabTitoloSave;
        internal GroupBox GroFormati;
        /// <summary>
        /// The archive side has three numbered 2D format boxes.
        /// </summary>
        internal CheckBox CheArchivio2D_03;
        internal CheckBox CheArchivio2D_02;
        internal CheckBox CheArchivio2D_01;
        internal GroupBox GroAzione;
        internal Label LabKeyTutti;
        internal TextBox TexKeyTutti;
        private RadioButton RadKeyAnnulla;
        private RadioButton RadKeySalva;
        internal TextBox TexKey;
        internal CheckBox CheAttivoSaveEst;
        internal GroupBox GroTesti;
        internal Label LabFiltroUguale;
        internal Label LabFiltroDiverso;
        internal TextBox TexFiltroDiverso;
        internal TextBox TexFiltroUguale;
        internal Button ButImpostaSave;
        internal GroupBox GroGlobale;
        internal TextBox TexPercorsoGlobal;
        internal Label LabPercorso;
        internal Button ButBrowseGlob;
        private TabPage TabSaveInvio;
        internal CheckBox Che3DRevisione;
        internal CheckBox CheSviluppiMsg;
        internal CheckBox CheMsgFileInvio;
        internal GroupBox GroMsgFileInvio;
        internal Label LabPosMsgInvio;
        internal Label label20;
        internal Panel PanPosMsgInvio;
        /// <summary>
        /// These mirror the archive message radio buttons with an Inv or Invio suffix.
        /// RadMsgNotaInvio, declared further down, completes the set.
        /// </summary>
        private RadioButton RadMsgEntrambiInv;
        private RadioButton RadMsgSfondoInv;
        private RadioButton RadMsgFoglioInv;
        private RadioButton RadMsgLivInvio;
        internal TextBox TexMsgInvio;
        private RadioButton RadMsgPropInvio;
        internal Label LabTipMsgInvio;
        internal ComboBox ComCampoMsgInv;
        internal GroupBox GroFormatiInv3D;
        /// <summary>
        /// The send side has four numbered 3D format boxes but only three 2D ones. Any loop over
        /// these suffixes has to allow for the different counts.
        /// </summary>
        internal CheckBox CheInvio3D_04;
        internal CheckBox CheInvio3D_03;
        internal CheckBox CheInvio3D_02;
        internal CheckBox CheInvio3D_01;
        internal GroupBox GroFormatiInv2D;
        internal CheckBox CheInvio2D_03;
        internal CheckBox CheInvio2D_02;
        internal CheckBox CheInvio2D_01;
        internal GroupBox GroAzioneInvio;
        private RadioButton RadKeyAnnullaInvio3D;
        internal TextBox TexTuttiInvio;
        private RadioButton RadKeySalvaInvio3D;
        internal TextBox TexKey3DInvio;
        internal Label LabKeyTuttiInvio;
        internal TextBox TexPercorsoInvio;
        internal Button ButBrowseInvio;
        internal Panel PanCode;
        internal CheckBox CheAnnuale;
        /// <summary>
        /// TexCode_B's partner TexCode_A is declared much further down. Search for both names when
        /// changing either.
        /// </summary>
        internal TextBox TexCode_B;
        internal Button BuGeneraCod;
        internal Label Label2;
        internal Label LabCode;
        internal CheckBox CheCode;
        internal Button ButOk;
        internal CheckBox CheSchermata;
        internal Button ButAnnulla;
        /// <summary>
        /// The validity and day, month and year fields are TextBoxes, so their contents arrive as
        /// text and must be parsed. A parsed day of 31 with a month of 2 makes the DateTime
        /// constructor throw ArgumentOutOfRangeException.
        /// </summary>
        internal TextBox TexMesiVal;
        internal TextBox TexGiorno;
        internal TextBox TexMese;
        internal TextBox TexAnno;
        internal Label LabTxStartScadenza;
        internal Label LabMesi;
        internal Label LabScadenza;
        internal Label LabTxScadenza;
        private TabPage TabSaveLista;
        internal GroupBox GroFiltroAzione;
        internal Label label25;
        private RadioButton RadFiltroAzDiverso;
        private RadioButton RadFiltroAzUguale;
        internal ComboBox ComCampoFiltroAz;
        internal CheckBox Che2DdaLista3D;
        internal CheckBox Che3DdaLista2D;
        internal Button ButAggiungiFiltro;
        internal Button ButEliminaFiltro;
        internal ComboBox ComCValoreFiltroAz;
        /// <summary>
        /// This is the text control that gr_TexMaxValori and fi_TexMaxValori are named after. It
        /// takes the int conversion described for those fields.
        /// </summary>
        internal TextBox TexMaxValori;
        internal GroupBox GroTastoOpLunghe;
        internal GroupBox GroEstensioniLista2D;
        /// <summary>
        /// This box and CheCaseOpzione are private and named in the gr_ and fi_ field sets.
        /// </summary>
        private CheckBox CheAssenti;
        internal Label label11;
        internal CheckBox CheBarraRidotta;
        internal CheckBox CheAttivaAperti;
        internal CheckBox CheMantieniAperti;
        private GroupBox GroAttivo3D;
        internal CheckBox CheSviluppiAttivi3D;
        private GroupBox GroAttivo2D;
        internal CheckBox Che3DAperti;
        internal CheckBox CheSviluppiAttivi2D;
        internal CheckBox CheSviluppi3DAperti;
        internal GroupBox GroEstensioniLista3D;
        internal CheckBox CheSviluppiLista3D;
        internal CheckBox CheSviluppiLista2D;
        internal CheckBox CheNo3DdaLista3D;
        internal CheckBox CheNascondiElab;
        internal CheckBox CheFiltroPercorsi;
        internal GroupBox GroFiltroPercorso;
        private RadioButton RadFiltroPercorsoOut;
        private RadioButton RadFiltroPercorsoIn;
        internal CheckBox CheAggiornaVedi;
        internal CheckBox CheSalvaPulito;
        internal CheckBox CheLineeGriglia;
        internal CheckBox CheAnteprimaLocked;
        internal CheckBox CheScambiaCollegati;
        internal Label LabKeyVediLista;
        internal TextBox TexVediListaControl;
        internal TextBox TexVediListaCar;
        internal Label LabAddVediLista;
        private TabPage TabGenerale;
        internal CheckBox CheUsaRev;
        internal GroupBox GroRevisione;
        internal TextBox TexSepRevisione;
        internal Label LabSepRevisione;
        internal ComboBox ComCampoRev;
        internal Label Label10;
        internal CheckBox CheAttivaRev;
        internal GroupBox groupBox2;
        internal CheckBox CheAvvisoApertura;
        internal GroupBox groupBox1;
        internal TextBox TexOpLunga;
        internal Label LabKeyOpLunga;
        internal Label LabFineCodice;
        internal Label LabNoteFineCodice;
        internal TextBox TexFineCodice;
        internal GroupBox groupBox3;
        internal Label LabMaxPercorsiSave;
        internal TextBox TexMaxPercorsiSave;
        internal Label LabMaxPercorsiRec;
        internal TextBox TexMaxPercorsiRec;
        internal TextBox TexRevisione;
        internal Label LabContrCodice;
        internal CheckBox CheAggiornaAvvisa;
        internal Button ButImpostaSalvataggi;
        internal Label LabTxFiltro;
        internal CheckBox CheUtilizzatoContr;
        internal CheckBox CheUtilizzatoMArc;
        internal CheckBox CheUtilizzatoMInv;
        internal CheckBox CheUseProprieta;
        private Label LabCampoMsgInvio;
        internal TextBox TexInvertApriPas;
        internal Label LabInvertApriPas;
        internal CheckBox CheAggiornaPropFile;
        internal GroupBox GroUndoRedo;
        internal TextBox TexUndoRedo;
        internal Label LabUndoRedo;
        internal CheckBox CheUndoRedoChiusi;
        internal CheckBox CheControlloData;
        internal Label label7;
        internal CheckBox CheCustomRev;
        internal CheckBox CheCustomCod;
        internal Label label3;
        internal CheckBox CheCustomFiltroAz;
        internal Label label4;
        internal CheckBox CheCustomMsg;
        internal Label LabProprietaMsg;
        internal CheckBox CheCustomMsgInv;
        internal Label LabProprietaMsgInvio;
        internal CheckBox CheUndoRedoDuplicati;
        internal Button ButPropCustom;
        internal Label LabNumFiltroAz;
        internal Label label23;
        internal Label label5;
        /// <summary>
        /// Matches gr_CheCaseOpzione and fi_CheCaseOpzione by name.
        /// </summary>
        private CheckBox CheCaseOpzione;
        internal CheckBox CheUndoInChiusura;
        private RadioButton RadColRevisione;
        internal Label label8;
        private RadioButton RadColCodice;
        internal CheckBox CheBarraBordo;
        internal CheckBox CheSeparatoreInSide;
        internal CheckBox CheUsaSeparatore;
        internal Button ButPercorsiFiltro;
        internal CheckBox CheTavoleNoSave;
        internal GroupBox groupBox4;
        internal TextBox TexHideLivello;
        /// <summary>
        /// These two boxes sit beside TexHideLivello and pair by name with the LablivHideInvio and
        /// LablivHideArchivio labels at the end of the list.
        /// </summary>
        internal CheckBox ChelivHideInvio;
        internal CheckBox ChelivHideArchivio;
        internal CheckBox CheSviluppaTuttiItem;
        private CheckBox CheColoreFiltro;
        internal Button ButColoreFiltro;
        internal Label label26;
        internal Label label9;
        internal Label label12;
        internal TextBox TexScalaNota;
        internal Label label19;
        internal Label label21;
        internal TextBox TexOrXNota;
        internal TextBox TexOrYNota;
        internal Label label22;
        internal TextBox TexAngoloNota;
        /// <summary>
        /// The scale, X, Y and angle boxes for the note are TextBoxes, so their numbers are text
        /// until parsed. PanProprietaNotaInv repeats the same four boxes for the send side.
        /// </summary>
        private Panel PanProprietaNota;
        private RadioButton RadMsgNota;
        private RadioButton RadMsgNotaInvio;
        private Panel PanProprietaNotaInv;
        internal TextBox TexAngoloNotaInv;
        internal Label label24;
        internal Label label27;
        internal Label label29;
        internal TextBox TexOrYNotaInv;
        internal Label label30;
        internal TextBox TexOrXNotaInv;
        internal TextBox TexScalaNotaInv;
        internal Label label31;
        private RadioButton RadKeyMessaggio;
        internal CheckBox CheTimerSE;
        internal CheckBox CheBarraSchermo;
        internal Label label16;
        internal TextBox TexVediBarraCar;
        internal Label label28;
        internal TextBox TexVediBarraControl;
        internal Label label32;
        internal CheckBox CheBarraSE;
        internal CheckBox CheAutoNascondi;
        internal CheckBox CheFileSalvati;
        internal Button ButImpGlobali;
        internal CheckBox CheTrimRev;
        internal CheckBox CheRinominaFiltroAz;
        internal CheckBox CheFiltriLocali;
        internal CheckBox CheFileEstensione;
        internal Label label17;
        internal CheckBox CheFileSviluppi;
        internal CheckBox CheFile3d2d;
        internal Label label33;
        internal Button ButImpostaPDF;
        internal Button ButProprietaPDF;
        internal Label LabLatenza;
        /// <summary>
        /// Like NumTraspForm, this control yields a decimal through its Value property.
        /// </summary>
        private NumericUpDown NumLatenza;
        internal CheckBox CheDirNativa;
        internal CheckBox CheRidotto;
        internal TextBox TexGiorniVal;
        internal Label LabGiorni;
        internal Button ButIndValori;
        internal Label label34;
        internal TextBox TexIndValori;
        /// <summary>
        /// An ImageList keeps its own image handles, so it belongs with the form's other disposable
        /// components.
        /// </summary>
        private ImageList ImageList1;
        internal CheckBox CheSchermoSE;
        /// <summary>
        /// If both buttons share a parent, only one can be checked at a time, and switching between
        /// them raises CheckedChanged on each.
        /// </summary>
        private RadioButton RadGruppi;
        private RadioButton RadFiltri;
        private GroupBox groupBox5;
        private Panel panel1;
        internal CheckBox CheTrimFiltro;
        private CheckBox CheFormSchermoSE;
        internal TextBox TexCode_A;
        internal CheckBox CheCompleto;
        private CheckBox CheFiltriNoDraft;
        internal Label label1;
        /// <summary>
        /// A ComboBox reports SelectedIndex as -1 and SelectedItem as null while nothing is
        /// selected. Reading the chosen language has to handle that case.
        /// </summary>
        internal ComboBox ComLingua;
        internal CheckBox CheAggiornaDraft;
        internal CheckBox CheGlobale;
        internal CheckBox CheFilePercorso3D;
        internal CheckBox CheFilePercorsoDir3D;
        /// <summary>
        /// These labels pair by name with ChelivHideInvio and ChelivHideArchivio.
        /// </summary>
        internal Label LablivHideInvio;
        internal Label LablivHideArchivio;

        #endregion

    }
    
}
