/*
 * Holds, on one shared object, the application's settings state: window positions and sizes, list
 * and column layout, search, series and send flags, and printer options kept in two-slot arrays.
 * SetAzTemporanee copies the current send options from Program.CS into the Tmp_ fields.
 * AzTemporaneeAttive later reports whether any Tmp_ field no longer matches Program.CS.
 * AzTempoPrinter makes the same check between slot 1 and slot 0 of each printer array.
 * SalvaFormINI writes the form fields to FormIni.i one value per line, so the order of its writes
 * is the file format. Dispose releases the handle and bitmaps at most once.
 */
using Microsoft.Win32;
using SolidEdgeAssembly;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgePart;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MessageBox = System.Windows.Forms.MessageBox;

namespace RaldeRo
{
	internal partial class Principale : IDisposable
	{
		/// <summary>
		/// Set at the end of Dispose(bool), so later Dispose calls return at once and never dispose
		/// the same objects twice.
		/// </summary>
		private bool disposed;
		/// <summary>
		/// Windows virtual-key codes for Shift, Ctrl, Alt and Esc.
		/// </summary>
		private const int VK_SHIFT = 0x10;
		private const int VK_CONTROL = 0x11;
		private const int VK_ALT = 0x12;
		private const int VK_ESC = 0x1b;

		public object ProcessID_SE;
		public object ProcessID_CS;
		/// <summary>
		/// SalvaFormINI writes VER_FORM_I first, after converting it to a decimal, so the text "01"
		/// lands in the file as "1".
		/// </summary>
		public const string VER_FORM_I = "01";
		public const string VER_BARRA_I = "01";
		public const string VER_BARRA_LIST_I = "01";
		/// <summary>
		/// Bare file names with no directory part. SalvaFormINI appends FILE_FORM_INI directly to
		/// Program.CS.DirApplicationDATI without adding a separator, so that directory string has
		/// to end with one.
		/// </summary>
		public const string FILE_FORM_INI = "FormIni.i";
		public const string FILE_MULTI_DIR = "ListaDir.dat";
		public const string FILE_SET_STAMPA = "Stampa.i";
		public const string FILE_SET_BARRA = "Barra.i";
		public const string FILE_SET_BARRA_LISTA = "BarraList.i";
		public const string FILE_RECENTI = "Recenti.dat";
		public const string FILE_LINGUA_SE = "SeLingua.i";
		public const string DIR_NATIVO = "Nativo";
		public const string DIR_LISTE = "Liste";
		public const string EST_LISTE = ".ls";
		public const int VALORE_MINIMO_INT = int.MinValue;
		public const double TWIP_SE = 1.333333333333333;
		public const string TAG_PATHFINDER = "PathFinder";

		//  Form 


		public bool FrListaMinStato;  // variabile di stato (true = massimizzata)
		public int FrListHNormal;     // Variabile che indica la altezza in stao normale

		/// <summary>
		/// Of the CodForm_ fields, only PausaOffsetY, OffsetX, OffsetY and Lung are written by
		/// SalvaFormINI. CodForm_Hide, PausaPoY, PoX and PoY are never written there and are not
		/// stored in FormIni.i.
		/// </summary>
		public bool CodForm_Hide;
		public int CodForm_PausaPoY;
		public int CodForm_PausaOffsetY;
		public int CodForm_OffsetX;
		public int CodForm_PoX;
		public int CodForm_OffsetY;
		public int CodForm_PoY;
		public int CodForm_Lung;

		public int CodForm_AttivaH;  // Altezza box che rappresenta l'evento 


		// Form Principale
		public bool PrincipaleBar_Vedi;
		/// <summary>
		/// SalvaFormINI saves Top, Top_Offset, Left, Left_Offset, Width, LeftToApplication and
		/// TopToApplication. The two _PosMove fields are not among the lines it writes.
		/// </summary>
		public int PrincipaleTop_Offset;
		public int PrincipaleTop;
		public int PrincipaleLeft_Offset;
		public int PrincipaleLeft;
		public int PrincipaleLeft_PosMove;
		public int PrincipaleTop_PosMove;
		public int PrincipaleWidth;
		public int LeftToApplication;
		public int TopToApplication;


		// Barra Control_Save
		public int LivComponenti;    // Indica il livello di profondità nell'albero da esplorare


		// Enumeri
		protected internal const int TYPE_TESTO = 0x1f;
		protected internal const int TYPE_DATA = 0x40;
		protected internal const int TYPE_SI_NO = 0x0b;
		protected internal const int TYPE_NUM_INT = 0x03;
		protected internal const int TYPE_NUM_DOUBLE = 0x05;
		protected internal const string SIMBOLO_FORMULA = "[F] ";
		protected internal const string SIMBOLO_SOLO_LETTURA = "[!] ";
		protected internal const string SIMBOLO_DATA = "[D] ";
		protected internal const string SIMBOLO_SI_NO = "[?] ";
		protected internal const string SIMBOLO_NUMERO = "[N] ";
		public bool PrimoPiano;
		public bool OggStampa;

		public bool ListaDraft;
		public bool ListaDraftProp;
		public int AnteprimaPan_H;

		public bool FrmImpostazioniTempAperta;
		public bool FrmAzioneTempAperta;
		public bool FrmStampantiAperta;
		public bool FrmProprietaAperta;
		public bool FrmSaveCopyAperta;
		public bool FrmAttAppuntiAperta;
		public bool FrmAttAppuntiListAperta;
		public bool FrmMultiAperta;
		public bool FrmMultiMaximize;
		public bool FrmSaveDirectoryAperta;

		public bool FrmSaveSerieAperta;
		public bool FrmSaveSerieMaximize;

		// form lista
		public bool LisCheckBox;
		public bool LisCheckBoxActive;

		// Stampa
		public bool FileSetStampa;

		public const int F3D = 0;
		public const int F2D = 1;

		public PropertySets PropertySets;
		public int[] CustomType;

		public ScreenSe Screen_Se;
		public ScreenSe Screen_Attivo;
		public FileAttivo File_Attivo;

		public bool Cerca_ListUseTab;
		public int Cerca_HorizontalExtent;

		public bool Serie_Incremento;
		public bool Serie_SalvaDraft;
		public bool Serie_AggiornaDraft;
		public bool Serie_SalvaInvio;
		public bool Serie_SalvaInvioAttivo;
		public bool Serie_SalvaInvio2D;
		public bool Serie_AvvSovrascrivi;
		public bool Serie_PropFormule;
		public int Salva_Lista_Directory;
		public bool SalvaConNome;
		public bool CercaPercorso;
		public bool Cerca_Lista_Directory;

		public int Cerca_Top;
		public int Cerca_Left;
		public int Cerca_Width;
		public int Cerca_Height;
		public int Cerca_Modalita;
		public int Cerca_Filtro;
		public int Cerca_TipoFile;
		public bool Cerca_InfoFile;

		public bool Anteprima;
		public int Anteprima_Top;
		public int Anteprima_Left;
		public int Anteprima_Width;
		public int Anteprima_Height;

		public int Proprieta_Top;
		public int Proprieta_Left;
		public int Proprieta_Width;
		public int Proprieta_Height;
		public int Proprieta_WidthProp;
		public string Proprieta_VediProp;
		public int Proprieta_RigheCommenti;
		public bool Proprieta_Custom;

		public int Liste_Top;
		public int Liste_Left;
		public int Liste_Width;
		public int Liste_Height;

		public int Da_Archivio_Top;
		public int Da_Archivio_Left;
		public int Da_Archivio_Width;
		public int Da_Archivio_Height;
		public bool Da_Archivio_UltimaRev;
		public int Da_Archivio_Maschera;

		public int ImpStampa_Top;
		public int ImpStampa_Left;

		public int Colonne_Top;
		public int Colonne_Left;

		/// <summary>
		/// The Tmp_ fields are filled from Program.CS by SetAzTemporanee and compared back by
		/// AzTemporaneeAttive. Before the first SetAzTemporanee call they hold their defaults,
		/// false or 0, so any option that is true or non-zero in Program.CS already counts as a
		/// difference.
		/// </summary>
		public bool Tmp_EstInvio2D_01;
		public bool Tmp_EstInvio2D_02;
		public bool Tmp_EstInvio2D_03;
		public bool Tmp_EstInvio3D_01;
		public bool Tmp_EstInvio3D_02;
		public bool Tmp_EstInvio3D_03;
		public bool Tmp_EstInvio3D_04;
		public bool Tmp_Invio2DdaLista3D;
		public bool Tmp_Invio3DdaLista2D;
		public bool Tmp_InvioNo3DdaLista3D;
		public bool Tmp_MsgFileInvio_Active;
		public bool Tmp_Invio3DAperti;

		public bool Tmp_InvioSviluppoAttivi2D;
		public bool Tmp_InvioSviluppoAttivi3D;
		public bool Tmp_InvioSviluppoLista2D;
		public bool Tmp_InvioSviluppoLista3D;
		public bool Tmp_InvioSviluppo3DAperti;
		public bool Tmp_InvioSviluppoAllert;
		public bool Tmp_UseInvioHideLivello;
		public bool Tmp_SviluppiTuttiItem;

		public bool Tmp_TastoAzione3DInvio;

		public int Tmp_PDF_PrintBiancoNero_Ge;

		/// <summary>
		/// Scale ratio bounds, 50 and 200, paired as minimum and maximum.
		/// </summary>
		public const int RAPP_SCALA_MIN = 50;
		public const int RAPP_SCALA_MAX = 200;

		public PaperSize PaperSize;

		public int Temporanee_Top;
		public int Temporanee_Left;

		public int Filtri_Top;
		public int Filtri_Left;

		public int SaveFolder_Top;
		public int SaveFolder_Left;
		public int SaveFolder_Width;

		public int WinLista_TopPos;     // Posizione schermata a sx
		public int WinLista_LeftPos;    // Posizione schermata a sx
		public int WinLista_Width;      // Larghezza schermata a sx
		public int WinLista_Height;     // Altezza schermata a sx

		public int WinSalvaCopia_Width;

		public int WinSerie_TopPos;     // Posizione schermata a sx
		public int WinSerie_LeftPos;    // Posizione schermata a sx
		public int WinSerie_Width;      // Larghezza schermata a sx
		public int WinSerie_Height;     // Altezza schermata a sx

		public bool AppuntiNomeDisplay;
		public int WinAttAppunti_TopPos;     // Posizione schermata a sx
		public int WinAttAppunti_LeftPos;    // Posizione schermata a sx
		public int WinAttAppunti_Width;      // Larghezza schermata a sx
		public int WinAttAppunti_Height;     // Altezza schermata a sx
		public int AppuntiColNum_Width;
		public int AppuntiColNome_Width;
		public int AppuntiColNomeEsp_Width;
		public bool AppuntiSelPathfinder;
		public bool AppuntiAuto;

		public int WinAttAppuntiLista_TopPos;     // Posizione schermata a sx
		public int WinAttAppuntiLista_LeftPos;    // Posizione schermata a sx
		public int WinAttAppuntiLista_Width;      // Larghezza schermata a sx
		public int WinAttAppuntiLista_Height;     // Altezza schermata a sx

		/// <summary>
		/// Written to FormIni.i as a single line. If the text contains a line break, it produces
		/// extra lines and moves every later value in the file down. A null value writes an empty
		/// line.
		/// </summary>
		public string DatiFormLista;
		public int SaveFolder_tipoFiltro;
		public bool ListaVuota;

		private SolidEdgeAssembly.AssemblyDocument tempAssemblyDocument;
		private SolidEdgeDraft.DraftDocument tempDraftDocument;
		private SolidEdgePart.PartDocument tempPartDocument;
		private SolidEdgePart.SheetMetalDocument tempSheetMetalDocument;

		private bool tempOpenDraft;
		private bool tempOpen3D;
		public bool FiltroProprieta_Gr;
		public int FiltroPorzione_Gr;
		public bool FiltroProprieta_Fi;
		public int FiltroPorzione_Fi;
		public string MascheraGruppi;
		public string MascheraFiltro;

		public int Tmp_InvioFiltro_Active;
		public int Tmp_InvioFiltro_Gr_Modalita;
		public bool Tmp_InvioFiltro_Gr_Assenti;
		public int Tmp_InvioFiltro_Fi_Modalita;
		public bool Tmp_InvioFiltro_Fi_Assenti;

		public bool OggScaricato;
		public BomItem[] BomItemsGlobal;
		public BomItem[] BomItemsGlobalClone;
		public ServerStampa ServStampa;
		public Barra DatiBarra;
		public BarraList DatiBarraList;

		/// <summary>
		/// Two entries per row, at column index 0 and 1. For each row SalvaFormINI saves Visible,
		/// IndexView and Width of both entries. The array needs at least
		/// Program.PR.Col_Visualizzabili rows.
		/// </summary>
		public Proprieta[,] DatiColonne;
		public const int COLONNE_STANDARD = 17;
		public int Col_Visualizzabili;
		public int Col_ImmagineOrd;
		public int Col_NativoOrd;


		/// <summary>
		/// Public half of the dispose pattern. It runs the managed cleanup, then tells the garbage
		/// collector not to run a finalizer for this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When disposing is true, releases handle and then the six bitmaps. In every case it sets
		/// disposed so that a repeat call returns at once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{

			if (disposed)
				return;

			if (disposing)
			{
				handle.Dispose();

				ImgLogo.Dispose();
				ImgLogoNoTimer.Dispose();
				ImgFerma.Dispose();
				ImgCompara.Dispose();
				ImgAvvisoSalva.Dispose();
				ImgStampante.Dispose();
			}

			disposed = true;
		}


		/// <summary>
		/// Yields 0, 1 or 2. OggStampa false gives 0, even when OggSalva is true. OggStampa true
		/// and OggSalva false gives 1+0 = 1. Both true give 1+1 = 2.
		/// </summary>
		public int AzioneAttiva
		{
			get
			{
				return (OggStampa ? 1 : 0) + (OggStampa && OggSalva ? 1 : 0);
			}
		}

		/// <summary>
		/// True when neither Program.CS.SEst nor Program.CS.C3D is Active, or when the main form's
		/// pausaApplicazione is set. For example, SEst active and no pause gives false; both
		/// inactive gives true whatever the pause flag is.
		/// </summary>
		public bool NessunEvento()
		{
			return !(Program.CS.SEst.Active || Program.CS.C3D.Active) || Program.FrPrincipale.pausaApplicazione;
		}

		/// <summary>
		/// Takes a snapshot of the current send and development options into the Tmp_ fields. Most
		/// come from Program.CS.SEst, while SviluppiTuttiItem and PDF_PrintBiancoNero_Ge come
		/// straight from Program.CS. Any option added here needs a matching comparison in
		/// AzTemporaneeAttive, or a change to it will not be detected.
		/// </summary>
		public void SetAzTemporanee()
		{
			Tmp_EstInvio2D_01 = Program.CS.SEst.EstInvio2D_01;
			Tmp_EstInvio2D_02 = Program.CS.SEst.EstInvio2D_02;
			Tmp_EstInvio2D_03 = Program.CS.SEst.EstInvio2D_03;
			Tmp_EstInvio3D_01 = Program.CS.SEst.EstInvio3D_01;
			Tmp_EstInvio3D_02 = Program.CS.SEst.EstInvio3D_02;
			Tmp_EstInvio3D_03 = Program.CS.SEst.EstInvio3D_03;
			Tmp_EstInvio3D_04 = Program.CS.SEst.EstInvio3D_04;
			Tmp_Invio2DdaLista3D = Program.CS.SEst.Invio2DdaLista3D;
			Tmp_Invio3DdaLista2D = Program.CS.SEst.Invio3DdaLista2D;
			Tmp_InvioNo3DdaLista3D = Program.CS.SEst.InvioNo3DdaLista3D;
			Tmp_MsgFileInvio_Active = Program.CS.SEst.MsgFileInvio_Active;
			Tmp_Invio3DAperti = Program.CS.SEst.Invio3DAperti;
			Tmp_InvioSviluppoAttivi2D = Program.CS.SEst.InvioSviluppoAttivi2D;
			Tmp_InvioSviluppoAttivi3D = Program.CS.SEst.InvioSviluppoAttivi3D;
			Tmp_InvioSviluppoLista2D = Program.CS.SEst.InvioSviluppoLista2D;
			Tmp_InvioSviluppoLista3D = Program.CS.SEst.InvioSviluppoLista3D;
			Tmp_TastoAzione3DInvio = Program.CS.SEst.TastoAzione3DInvio;

			Tmp_InvioSviluppo3DAperti = Program.CS.SEst.InvioSviluppo3DAperti;
			Tmp_InvioSviluppoAllert = Program.CS.SEst.InvioSviluppoAllert;
			Tmp_UseInvioHideLivello = Program.CS.SEst.UseInvioHideLivello;
			Tmp_SviluppiTuttiItem = Program.CS.SviluppiTuttiItem;

			Tmp_PDF_PrintBiancoNero_Ge = Program.CS.PDF_PrintBiancoNero_Ge;
		}
		/// <summary>
		/// Compares each Tmp_ field with the same source SetAzTemporanee reads it from. The result
		/// is true if at least one differs. Every test runs, none returns early, so the outcome is
		/// the OR of all comparisons. Right after SetAzTemporanee, with nothing changed since, it
		/// returns false.
		/// </summary>
		public bool AzTemporaneeAttive()
		{
			bool vedi = false;

			if (Tmp_EstInvio2D_01 != Program.CS.SEst.EstInvio2D_01)
				vedi = true;
			if (Tmp_EstInvio2D_02 != Program.CS.SEst.EstInvio2D_02)
				vedi = true;
			if (Tmp_EstInvio2D_03 != Program.CS.SEst.EstInvio2D_03)
				vedi = true;
			if (Tmp_EstInvio3D_01 != Program.CS.SEst.EstInvio3D_01)
				vedi = true;
			if (Tmp_EstInvio3D_02 != Program.CS.SEst.EstInvio3D_02)
				vedi = true;
			if (Tmp_EstInvio3D_03 != Program.CS.SEst.EstInvio3D_03)
				vedi = true;
			if (Tmp_EstInvio3D_04 != Program.CS.SEst.EstInvio3D_04)
				vedi = true;
			if (Tmp_Invio2DdaLista3D != Program.CS.SEst.Invio2DdaLista3D)
				vedi = true;
			if (Tmp_Invio3DdaLista2D != Program.CS.SEst.Invio3DdaLista2D)
				vedi = true;
			if (Tmp_InvioNo3DdaLista3D != Program.CS.SEst.InvioNo3DdaLista3D)
				vedi = true;
			if (Tmp_MsgFileInvio_Active != Program.CS.SEst.MsgFileInvio_Active)
				vedi = true;
			if(Tmp_Invio3DAperti != Program.CS.SEst.Invio3DAperti)
				vedi = true;
			if (Tmp_InvioSviluppoAttivi2D != Program.CS.SEst.InvioSviluppoAttivi2D)
				vedi = true;
			if (Tmp_InvioSviluppoAttivi3D != Program.CS.SEst.InvioSviluppoAttivi3D)
				vedi = true;
			if (Tmp_InvioSviluppoLista2D != Program.CS.SEst.InvioSviluppoLista2D)
				vedi = true;
			if (Tmp_InvioSviluppoLista3D != Program.CS.SEst.InvioSviluppoLista3D)
				vedi = true;
			if (Tmp_TastoAzione3DInvio != Program.CS.SEst.TastoAzione3DInvio)
				vedi = true;

			if(Tmp_InvioSviluppo3DAperti != Program.CS.SEst.InvioSviluppo3DAperti)
				vedi = true;
			if (Tmp_InvioSviluppoAllert != Program.CS.SEst.InvioSviluppoAllert)
				vedi = true;
			if (Tmp_UseInvioHideLivello != Program.CS.SEst.UseInvioHideLivello)
				vedi = true;
			// This pair is read from Program.CS directly, not from SEst, mirroring
			// SetAzTemporanee.
			if (Tmp_SviluppiTuttiItem != Program.CS.SviluppiTuttiItem)
				vedi = true;

			// An int comparison: any change in value, not just between zero and non-zero, counts
			// as a difference.
			if (Tmp_PDF_PrintBiancoNero_Ge != Program.CS.PDF_PrintBiancoNero_Ge)
				vedi = true;

			return vedi;
		}
		/// <summary>
		/// Returns true if any printer array holds different values in slot 1 and slot 0. The
		/// string comparisons for NomeStampante and PrinteSelFogli compare text, not references. A
		/// null against an empty string counts as different.
		/// </summary>
		public bool AzTempoPrinter()
		{
			bool vedi = false;

			if (NomeStampante[1] != NomeStampante[0])
				vedi = true;
			if (PaperOrintamento[1] != PaperOrintamento[0])
				vedi = true;
			if (PaperSizeAuto[1] != PaperSizeAuto[0])
				vedi = true;
			if (PaperSizeIndex[1] != PaperSizeIndex[0])
				vedi = true;
			if (PrinteAzFogli[1] != PrinteAzFogli[0])
				vedi = true;
			if (PrinteSelFogli[1] != PrinteSelFogli[0])
				vedi = true;
			if (PrinteColorAsBlack[1] != PrinteColorAsBlack[0])
				vedi = true;
			if (CopieStampa[1] != CopieStampa[0])
				vedi = true;
			if (Fascicola[1] != Fascicola[0])
				vedi = true;
			if (ModalitaScala[1] != ModalitaScala[0])
				vedi = true;
			if (RappScala[1] != RappScala[0])
				vedi = true;
			if (VediImpStampa[1] != VediImpStampa[0])
				vedi = true;

			return vedi;
		}

		/// <summary>
		/// Overwrites FormIni.i with one value per line in a fixed order, ending with a marker
		/// line. Any code that reads the file must follow the same order: inserting, removing or
		/// moving a write shifts every value after it.
		/// </summary>
		public void SalvaFormINI()
		{
			string NomeFile = Program.CS.DirApplicationDATI + FILE_FORM_INI;
			TextWriter wLinea = null;

			try
			{
				// The StreamWriter(string) constructor creates the file or truncates an existing
				// one, so the old contents are gone as soon as this succeeds.
				wLinea = new StreamWriter(NomeFile);

				// Convert.ToDecimal of a bool gives 1 or 0, and Math.Abs leaves those unchanged,
				// so booleans are stored as "1" or "0". Here the version text "01" becomes 1.
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(VER_FORM_I)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(PrimoPiano)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(LisCheckBox)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(LisCheckBoxActive)));
				// Integer fields are written with their default ToString text. A negative value
				// such as -120 is kept with its sign; unlike the booleans it gets no Math.Abs.
				wLinea.WriteLine(TipoLista);
				wLinea.WriteLine(LivComponenti);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(OggSalva)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(OggStampa)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(ListaDraft)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(ListaDraftProp)));
				wLinea.WriteLine(AnteprimaPan_H);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(ChiediConferma)));

				wLinea.WriteLine(Cerca_Modalita);
				wLinea.WriteLine(Cerca_Filtro);
				wLinea.WriteLine(Cerca_TipoFile);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Cerca_InfoFile)));
				wLinea.WriteLine(Salva_Lista_Directory);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(SalvaConNome)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(CercaPercorso)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Cerca_Lista_Directory)));

				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Cerca_ListUseTab)));
				wLinea.WriteLine(Cerca_LisPosTab);
				wLinea.WriteLine(Cerca_HorizontalExtent);

				wLinea.WriteLine(Cerca_Top);
				wLinea.WriteLine(Cerca_Left);
				wLinea.WriteLine(Cerca_Width);
				wLinea.WriteLine(Cerca_Height);

				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Anteprima)));
				wLinea.WriteLine(Anteprima_Top);
				wLinea.WriteLine(Anteprima_Left);
				wLinea.WriteLine(Anteprima_Width);
				wLinea.WriteLine(Anteprima_Height);

				wLinea.WriteLine(Proprieta_Top);
				wLinea.WriteLine(Proprieta_Left);
				wLinea.WriteLine(Proprieta_Width);
				wLinea.WriteLine(Proprieta_Height);
				wLinea.WriteLine(Proprieta_WidthProp);
				// Proprieta_VediProp is a string, written as it is. A null writes an empty line,
				// and an embedded line break would shift the following entries.
				wLinea.WriteLine(Proprieta_VediProp);
				wLinea.WriteLine(Proprieta_RigheCommenti);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Proprieta_Custom)));

				wLinea.WriteLine(Liste_Top);
				wLinea.WriteLine(Liste_Left);
				wLinea.WriteLine(Liste_Width);
				wLinea.WriteLine(Liste_Height);

				wLinea.WriteLine(Da_Archivio_Top);
				wLinea.WriteLine(Da_Archivio_Left);
				wLinea.WriteLine(Da_Archivio_Width);
				wLinea.WriteLine(Da_Archivio_Height);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Da_Archivio_UltimaRev)));
				wLinea.WriteLine(Da_Archivio_Maschera);

				wLinea.WriteLine(ImpStampa_Top);
				wLinea.WriteLine(ImpStampa_Left);

				wLinea.WriteLine(Colonne_Top);
				wLinea.WriteLine(Colonne_Left);

				// The main-bar group follows: CodForm offsets and length, bar visibility and
				// width, then the eight Serie_ flags as 1/0.
				wLinea.WriteLine(CodForm_PausaOffsetY);
				wLinea.WriteLine(CodForm_OffsetX);
				wLinea.WriteLine(CodForm_OffsetY);
				wLinea.WriteLine(CodForm_Lung);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(PrincipaleBar_Vedi)));
				wLinea.WriteLine(PrincipaleWidth);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_Incremento)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_SalvaDraft)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_AggiornaDraft)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_SalvaInvio)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_SalvaInvioAttivo)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_SalvaInvio2D)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_PropFormule)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(Serie_AvvSovrascrivi)));

				// Position of the main form and its offsets relative to the application.
				wLinea.WriteLine(PrincipaleTop);
				wLinea.WriteLine(PrincipaleTop_Offset);
				wLinea.WriteLine(PrincipaleLeft);
				wLinea.WriteLine(PrincipaleLeft_Offset);
				wLinea.WriteLine(LeftToApplication);
				wLinea.WriteLine(TopToApplication);

				wLinea.WriteLine(Temporanee_Top);
				wLinea.WriteLine(Temporanee_Left);

				wLinea.WriteLine(Filtri_Top);
				wLinea.WriteLine(Filtri_Left);

				wLinea.WriteLine(SaveFolder_Top);
				wLinea.WriteLine(SaveFolder_Left);
				wLinea.WriteLine(SaveFolder_Width);

				// Posizione schermata Lista
				wLinea.WriteLine(WinLista_TopPos);      // Posizione schermata
				wLinea.WriteLine(WinLista_LeftPos);     // Posizione schermata
				wLinea.WriteLine(WinLista_Width);       // Larghezza schermata
				wLinea.WriteLine(WinLista_Height);      // Altezza schermata

				wLinea.WriteLine(WinSalvaCopia_Width);

				wLinea.WriteLine(WinSerie_TopPos);      // Posizione schermata
				wLinea.WriteLine(WinSerie_LeftPos);     // Posizione schermata
				wLinea.WriteLine(WinSerie_Width);       // Larghezza schermata
				wLinea.WriteLine(WinSerie_Height);      // Altezza schermata

				// AppuntiNomeDisplay comes before the geometry of the clipboard window. The three
				// column widths and the two Appunti flags follow that geometry.
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(AppuntiNomeDisplay)));
				wLinea.WriteLine(WinAttAppunti_TopPos);      // Posizione schermata
				wLinea.WriteLine(WinAttAppunti_LeftPos);     // Posizione schermata
				wLinea.WriteLine(WinAttAppunti_Width);       // Larghezza schermata
				wLinea.WriteLine(WinAttAppunti_Height);      // Altezza schermata
				wLinea.WriteLine(AppuntiColNum_Width);
				wLinea.WriteLine(AppuntiColNome_Width);
				wLinea.WriteLine(AppuntiColNomeEsp_Width);
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(AppuntiSelPathfinder)));
				wLinea.WriteLine(Math.Abs(Convert.ToDecimal(AppuntiAuto)));

				wLinea.WriteLine(WinAttAppuntiLista_TopPos);      // Posizione schermata
				wLinea.WriteLine(WinAttAppuntiLista_LeftPos);     // Posizione schermata
				wLinea.WriteLine(WinAttAppuntiLista_Width);       // Larghezza schermata
				wLinea.WriteLine(WinAttAppuntiLista_Height);      // Altezza schermata

				wLinea.WriteLine(DatiFormLista);


				// Scrittura dati colonne
				for (int iRow = 0; iRow < Program.PR.Col_Visualizzabili; iRow++)
				{
					wLinea.WriteLine(Math.Abs(Convert.ToDecimal(DatiColonne[iRow, 0].Visible)));
					wLinea.WriteLine(Math.Abs(Convert.ToDecimal(DatiColonne[iRow, 1].Visible)));
					wLinea.WriteLine(DatiColonne[iRow, 0].IndexView);
					wLinea.WriteLine(DatiColonne[iRow, 1].IndexView);
					wLinea.WriteLine(DatiColonne[iRow, 0].Width);
					wLinea.WriteLine(DatiColonne[iRow, 1].Width);
				}
				// End marker line written after the last column row, so a reader can tell where
				// the column data stops.
				wLinea.WriteLine("‼");
			}
			catch
			{
				;
			}
			finally
			{
				// Closing flushes the buffered lines to disk. wLinea is still null if the
				// constructor failed, so the check avoids calling Close on nothing.
				if (wLinea != null)
					wLinea.Close();
			}
		}
	}
}
