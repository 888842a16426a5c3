/*
 * Runs the dialog that builds a grid of variants for the active Solid Edge document and saves,
 * prints or does both for each variant. The constructor localizes the controls. Load reads the
 * stored preferences from Program.PR, finds the decimal separator and hands over to
 * CaricaImpostazioniForm. The grid's mouse events move an editing panel (PanEdit with RicTexEdit)
 * over the cell being edited and commit its text through GestioneEdit and AzioniIncolla. They also
 * choose which context-menu items appear. On closing, field values are copied into static fields
 * and a few preferences go back to Program.PR.
 */
using RaldeRo.Lingue;
using SolidEdgeFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
namespace RaldeRo
{
	public partial class FrmSerie : Form
	{
		/// <summary>
		/// Active document taken in FrmSerie_Load; it stays null when no document is open or
		/// reading it throws.
		/// </summary>
		private SolidEdgeDocument document_;

		private VariableList variableList_;

		private const string EST_SERIE = ".dse";

		private bool avvisoTipi;

		/// <summary>
		/// Set when a grid column is resized and cleared by the next mouse-up, which then realigns
		/// PanEdit over the resized column.
		/// </summary>
		private bool celWCance;

		private const string SIMBOLO_VARIABILI = "[V]";

		private const string SIMBOLO_PROPRIETA = "[P]";

		private const string SIMBOLO_P_CUSTOM = " [C]";

		private const string SIMBOLO_P_CAMPI = ">";

		private const string SIMBOLO_UGUALE = " = ";

		private const string SEPARATORE = ";";

		private const string FUNZIONE_IF = "IF";

		private const string FUNZIONE_ABS = "ABS";

		private const string FUNZIONE_INT = "INT";

		private const string FUNZIONE_XOR = "XOR";

		private const string FUNZIONE_AND = "AND";

		private const string FUNZIONE_OR = "OR";

		public const string VIRGOLETTE_A = "\\\"";

		public const char VIRGOLETTE_B = 'ÿ';

		private Dictionary<string, DatiVariabili> variabili_SE = new Dictionary<string, DatiVariabili>();

		private Dictionary<string, DatiProprieta> proprieta_SE = new Dictionary<string, DatiProprieta>();

		private const int DAT = 0;

		private const int VAL = 1;

		private string TX_SALVATAGGI_INVIO = Program.LI.Salvataggi_Modalita_Invio;

		/// <summary>
		/// Same order as the items the constructor adds to ComTipo, so a ComTipo index selects the
		/// matching entry here.
		/// </summary>
		private readonly string[] TYPE_OPERANDO = new string[3]
		{
			Lingua.Quota,
			Lingua.Variabile,
			Lingua.Proprieta
		};

		private List<string> valoriComTipo = new List<string>();

		private double fattoreCon;

		private RigaIncremento[] rigaIncremento = new RigaIncremento[0];

		/// <summary>
		/// Row of the last mouse-down, or 0 when the header was clicked; colonnaMouse and
		/// testoColonna record the column index and header text of that same click.
		/// </summary>
		private int cellaMouse;

		private int colonnaMouse;

		private string testoColonna;

		private int aggiornaTipi;

		/// <summary>
		/// decOk is the decimal separator the current culture accepts and decEr the other one, both
		/// chosen in FrmSerie_Load.
		/// </summary>
		private string decOk;

		private string decEr;

		private static int[] WColonne = null;

		/// <summary>
		/// These static fields outlive the form instance: FormClosing copies control values into
		/// them, so they stay available after this instance is closed.
		/// </summary>
		private static bool chePrCustom;

		private static string texNomeFile;

		private static int comNomeFile;

		private static string texQuantita;

		private static string texTesto;

		private static string texSeparatore;

		private static string texIncremento;

		private static string texMaschera;

		private static bool cheMascheraDx;

		private static string texValoreStart;

		private static bool cheIncCampi;

		private static bool cheNumero;

		private static bool cheAlfabeticoMa;

		private static bool cheAlfabeticoMi;

		private static int comAggiornaTipi;

		private bool fermaIterazione;

		private static string[,,] Serie;

		/// <summary>
		/// Path whose directory ButRicNativo_Click writes back into TexPercorso.
		/// </summary>
		private static string fullname;

		private IContainer components;

		private ComboBox ComNome;

		private ComboBox ComTipo;

		private CheckBox ChePrCustom;

		private Label LabTipo;

		private Label LabNome;

		private Button ButNuovaRiga;

		protected internal Button ButIncolla;

		protected internal DataGridView DgvMatrice;

		public ToolStrip TolStrip;

		private ToolStripComboBox TolStrAzione;

		private ToolStripButton TolButTemporanei;

		private ToolStripButton TolButStampante;

		private ToolStripButton TolButOpzioni;

		private GroupBox GroOperando;

		private GroupBox GroIncremento;

		private CheckBox CheIncremento;

		private Label LabSeparatore;

		private Label LabNomeFileInc;

		private ComboBox ComNomeFile;

		internal TextBox TexSeparatore;

		private Label LabIncremento;

		internal TextBox TexMaschera;

		private Label LabMaschera;

		internal TextBox TexIncremento;

		internal TextBox TexTestoNome;

		internal TextBox TexQuantita;

		private Label LabQuantita;

		internal Button ButAzione;

		internal Button ButChiudi;

		private GroupBox GroNomeFile;

		private Button ButNuovaColonna;

		private Label LabNomeFile;

		private ContextMenuStrip SerieViewMenu;

		private ToolStripMenuItem TolMenElimiaColonna;

		private ToolStripMenuItem TolMenRinominaColonna;

		private ToolStripMenuItem TolMenEliminaRiga;

		private DataGridViewTextBoxColumn Valore;

		private DataGridViewTextBoxColumn Percorso;

		private DataGridViewTextBoxColumn Incremento;

		private RadioButton RadPiu;

		private RadioButton RadDiviso;

		private RadioButton RadPer;

		private RadioButton RadMeno;

		private Label LabNota;

		private Label LabNomeInc;

		private Label LabNomeFileTx;

		internal TextBox TexValoreStart;

		private Label LabStartInc;

		internal CheckBox CheAlfabeticoMa;

		private CheckBox CheNumero;

		private Label LabTipoInc;

		internal CheckBox CheAlfabeticoMi;

		private CheckBox CheSalvaDraft;

		private GroupBox GroSalvaInvio;

		private CheckBox CheAggiornaDraft;

		private CheckBox CheSovrascrivi;

		private CheckBox CheSalvaInvio;

		private Button ButSelDirectory;

		private Label LabPercorso;

		public TextBox TexPercorso;

		private FolderBrowserDialog FolderBrowserDialog1;

		private Button ButRicNativo;

		private CheckBox CheSalvaInvio2D;

		private Button ButSalvaSerieFile;

		private CheckBox CheSalvaInvioAtt;

		private GroupBox GroOpzioni;

		private RichTextBox RicTexEdit;

		private Panel PanEdit;

		private ContextMenuStrip ContextMenuEdit;

		private ToolStripMenuItem TolStripIncolla;

		private ToolStripMenuItem TolStripCopia;

		private ToolStripSeparator TolStripSeparator1;

		private ToolStripMenuItem TolStripIncollaTipo;

		private ToolStripMenuItem TolStripSelTutto;

		private CheckBox ChePropFormule;

		private Panel panel1;

		public Button ButRicarica;

		private ImageList ImgList;

		private ToolStripMenuItem TolMenNumCampi;

		internal Button ButMaxNum;

		private Panel PanGriglia;

		private CheckBox CheIncCampi;

		private CheckBox CheMascheraDx;

		private Label LabAggTipi;

		private ComboBox ComAggiornaTipi;

		private ToolStripMenuItem TolMenSpostaRiga;

		private ToolStripMenuItem TolStripSu;

		private ToolStripMenuItem TolStripGiu;

		private RadioButton RadNessuno;

		internal TextBox TexNomeFile;

		private Button ButIncollaNome;

		private Label LabNumeroFile;

		public FrmSerie()
		{
			// Must run first, because it creates the controls whose texts and items are set below.
			InitializeComponent();
			Text = Lingua.Serie_Di_;
			LabPercorso.Text = Lingua.Percorso_;
			// The items are replaced by index, so the designer must already supply three entries;
			// index 0 is save, 1 is print and 2 is both, as TolStrAzione_SelectedIndexChanged
			// expects.
			TolStrAzione.Items[0] = " " + Lingua.Salva;
			TolStrAzione.Items[1] = " " + Lingua.Stampa;
			TolStrAzione.Items[2] = " " + Lingua.Salva_E_Stampa;
			TolStrAzione.ToolTipText = Lingua.Selettore_Azioni;
			TolButTemporanei.ToolTipText = Lingua.Impostazioni_Temp;
			TolButStampante.ToolTipText = Lingua.Opzioni_Stampa;
			Valore.HeaderText = Lingua.Tipo;
			Percorso.HeaderText = Lingua.Originale;
			Incremento.HeaderText = Lingua.Incremento;
			GroOperando.Text = Lingua.Operando;
			LabTipo.Text = Lingua.Tipo_;
			LabNome.Text = Lingua.Nome_;
			ChePrCustom.Text = Lingua.Custom;
			ButNuovaRiga.Text = Lingua.Nuova_Riga;
			ButIncolla.Text = Lingua.Incolla;
			GroNomeFile.Text = Lingua.Crea_File_Nome;
			LabNomeFile.Text = Lingua.Nome_File_;
			ButNuovaColonna.Text = Lingua.Nuova_Colonna;
			GroIncremento.Text = Lingua.Crea_File_Incr;
			LabNomeFileInc.Text = Lingua.Nome_File_;
			LabNomeInc.Text = Lingua.Nome_;
			LabSeparatore.Text = Lingua.Sep_;
			LabMaschera.Text = Lingua.Maschera_;
			LabQuantita.Text = Lingua.Quantita_;
			LabIncremento.Text = Lingua.Valore_Incremento_;
			CheIncCampi.Text = "# " + Lingua.Per_Campo;
			LabTipoInc.Text = Lingua.Tipo_;
			LabStartInc.Text = Lingua.Valore_Iniziale_;
			GroOpzioni.Text = Lingua.Opzioni_Draft;
			CheSalvaDraft.Text = Lingua.Salva;
			CheAggiornaDraft.Text = Lingua.Aggiorna;
			CheSalvaInvio.Text = Lingua.Salva_Mod_Invio_3D;
			CheSalvaInvioAtt.Text = Lingua.Includi_File_Att;
			CheSalvaInvio2D.Text = Lingua.Formati_2D;
			CheIncremento.Text = Lingua.Modalita_Incr;
			ChePropFormule.Text = Lingua.Proprieta_C_Form;
			LabAggTipi.Text = Lingua.Tipi_;
			CheSovrascrivi.Text = Lingua.Conf_Di_Sovrascritt;
			ButAzione.Text = Lingua.Azione;
			ButChiudi.Text = Lingua.Chiudi;
			TolMenRinominaColonna.Text = Lingua.Rinomina_Colonna;
			TolMenElimiaColonna.Text = Lingua.Elimina_Colonna;
			TolMenSpostaRiga.Text = Lingua.Sposta_Riga;
			TolMenEliminaRiga.Text = Lingua.Elimina_Riga;
			TolMenNumCampi.Text = Lingua.Numero_Campi_;
			TolStripSelTutto.Text = Lingua.Seleziona_Tutto;
			TolStripCopia.Text = Lingua.Copia;
			TolStripIncolla.Text = Lingua.Incolla;
			// Added in the same order as TYPE_OPERANDO: dimension, variable, property.
			ComTipo.Items.Clear();
			ComTipo.Items.Add(Lingua.Quota);
			ComTipo.Items.Add(Lingua.Variabile);
			ComTipo.Items.Add(Lingua.Proprieta);
			ComNomeFile.Items.Clear();
			ComNomeFile.Items.Add(Lingua.Nome_Sep_Incremento);
			ComNomeFile.Items.Add(Lingua.Testo_A_Incremento);
			ComAggiornaTipi.Items.Clear();
			ComAggiornaTipi.Items.Add(Lingua.Nessun_Aggiornamento);
			ComAggiornaTipi.Items.Add(Lingua.Aggiornati_A_File_Pre);
			ComAggiornaTipi.Items.Add(Lingua.Aggiornamento_Imm);
		}

		private void FrmSerie_Load(object sender, EventArgs e)
		{
			// Program.PR.FrmSaveSerieAperta stays true until FrmSerie_FormClosed clears it.
			Program.PR.FrmSaveSerieAperta = true;
			if (Program.PR.FrmSaveSerieMaximize)
			{
				base.WindowState = FormWindowState.Maximized;
			}
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			if (Convert.ToDouble("1.5") == 1.5)
			{
				decOk = ".";
				decEr = ",";
			}
			else
			{
				decOk = ",";
				decEr = ".";
			}
			// Becomes false only if reading the application's documents throws, and is passed to
			// CaricaImpostazioniForm. When no document is open it stays true and document_ stays
			// null.
			bool flag = true;
			try
			{
				if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
				{
					document_ = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
				}
			}
			catch
			{
				flag = false;
			}
			avvisoTipi = false;
			RicTexEdit.Text = "";
			RicTexEdit.Tag = -1;
			CheIncremento.Checked = Program.PR.Serie_Incremento;
			CheSalvaDraft.Checked = Program.PR.Serie_SalvaDraft;
			CheAggiornaDraft.Checked = Program.PR.Serie_AggiornaDraft;
			// Updating drafts is enabled only while saving drafts is on.
			CheAggiornaDraft.Enabled = Program.PR.Serie_SalvaDraft;
			CheSalvaInvio.Checked = Program.PR.Serie_SalvaInvio;
			GroSalvaInvio.Enabled = Program.PR.Serie_SalvaInvio;
			TolStrAzione.Enabled = Program.PR.Serie_SalvaInvio;
			CheSalvaInvioAtt.Checked = Program.PR.Serie_SalvaInvioAttivo;
			CheSalvaInvio2D.Checked = Program.PR.Serie_SalvaInvio2D;
			// The 2D-formats option needs send-mode saving, draft saving and draft updating all
			// switched on.
			CheSalvaInvio2D.Enabled = Program.PR.Serie_SalvaInvio & Program.PR.Serie_SalvaDraft & Program.PR.Serie_AggiornaDraft;
			ChePropFormule.Checked = Program.PR.Serie_PropFormule;
			CheSovrascrivi.Checked = Program.PR.Serie_AvvSovrascrivi;
			TolButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
			TolButStampante.Checked = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();
			Program.PR.PosizionaForm(this, ref Program.PR.WinSerie_LeftPos, ref Program.PR.WinSerie_TopPos, Program.PR.WinSerie_Width, Program.PR.WinSerie_Height);
			TolStrAzione.SelectedIndex = Program.PR.AzioneAttiva;
			ButRicarica.Visible = Program.CS.SospendiApplicazione | (!Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal);
			DgvMatrice.Rows.Clear();
			// The form is shown before the settings load that follows, while the wait cursor set
			// above is still active; both cursors are restored at the end.
			Show();
			CaricaImpostazioniForm(flag, true);
			Cursor.Current = Cursors.Default;
			Application.UseWaitCursor = false;
		}

		private void FrmSerie_Shown(object sender, EventArgs e)
		{
			// avvisoTipi stays false during Load and becomes true only when the form is first
			// displayed, just before MessaggioTipi runs.
			avvisoTipi = true;
			MessaggioTipi();
		}

		private void FrmSerie_ResizeEnd(object sender, EventArgs e)
		{
			// Saves the bounds that PosizionaForm applies on the next load; the maximized state is
			// stored separately in FormClosed.
			Program.PR.WinSerie_TopPos = base.Top;
			Program.PR.WinSerie_LeftPos = base.Left;
			Program.PR.WinSerie_Width = base.Width;
			Program.PR.WinSerie_Height = base.Height;
		}

		private void FrmSerie_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only Serie_Incremento goes back into Program.PR; the other values go to the static
			// fields declared above.
			chePrCustom = ChePrCustom.Checked;
			texNomeFile = TexNomeFile.Text;
			comNomeFile = ComNomeFile.SelectedIndex;
			texTesto = TexTestoNome.Text;
			texSeparatore = TexSeparatore.Text;
			texMaschera = TexMaschera.Text;
			cheMascheraDx = CheMascheraDx.Checked;
			texQuantita = TexQuantita.Text;
			texIncremento = TexIncremento.Text;
			comAggiornaTipi = ComAggiornaTipi.SelectedIndex;
			texValoreStart = TexValoreStart.Text;
			Program.PR.Serie_Incremento = CheIncremento.Checked;
		}

		private void FrmSerie_FormClosed(object sender, FormClosedEventArgs e)
		{
			Program.PR.FrmSaveSerieAperta = false;
			Program.PR.FrmSaveSerieMaximize = base.WindowState == FormWindowState.Maximized;
		}

		private void TexPercorso_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Enabled only when the folder picker is enabled, a document exists and the typed
				// path differs from the document's folder. For example, a document in C:\A with
				// "C:\B" typed enables it. Any exception raised during the lookup disables the
				// button.
				ButRicNativo.Enabled = ButSelDirectory.Enabled && document_ != null && Path.GetDirectoryName(Program.PR.FILTRANOMEFILE(document_.FullName)) != TexPercorso.Text;
			}
			catch
			{
				ButRicNativo.Enabled = false;
			}
		}

		private void ButSelDirectory_Click(object sender, EventArgs e)
		{
			string text = "";
			// The browser starts from the typed folder only when that folder exists.
			if (Directory.Exists(TexPercorso.Text))
			{
				FolderBrowserDialog1.SelectedPath = TexPercorso.Text;
			}
			if (FolderBrowserDialog1.ShowDialog() != DialogResult.OK) return;
			text = FolderBrowserDialog1.SelectedPath;
			Program.PR.AggiornaPercorsiRecenti(text);
			// An empty selection leaves TexPercorso unchanged.
			if (text != "")
			{
				TexPercorso.Text = text;
			}
			ButRicNativo.Enabled = Path.GetDirectoryName(Program.PR.FILTRANOMEFILE(document_.FullName)) != text;
		}

		private void ButRicNativo_Click(object sender, EventArgs e)
		{
			// Restores the folder of the path in fullname and disables the button, because the two
			// now match.
			TexPercorso.Text = Path.GetDirectoryName(fullname);
			ButRicNativo.Enabled = false;
		}

		private void TolStrAzione_DropDown(object sender, EventArgs e)
		{
			// Plain background while the list is open; DropDownClosed colors it again from the
			// current choice.
			TolStrAzione.BackColor = SystemColors.Window;
		}

		private void TolStrAzione_DropDownClosed(object sender, EventArgs e)
		{
			TolStrAzione.BackColor = ((!Program.PR.OggStampa) ? SystemColors.Window : Color.SandyBrown);
		}

		private void TolStrAzione_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 gives save only, 1 gives print only and 2 gives both. For example, index 1
			// sets OggSalva to false and OggStampa to true, which turns the combo sandy brown.
			Program.PR.OggSalva = TolStrAzione.SelectedIndex != 1;
			Program.PR.OggStampa = TolStrAzione.SelectedIndex != 0;
			TolStrAzione.BackColor = ((!Program.PR.OggStampa) ? SystemColors.Window : Color.SandyBrown);
		}

		private void TolButTemporanei_Click(object sender, EventArgs e)
		{
			// The Tag is set before the modal dialog opens, and the check state is read again
			// afterwards because the dialog may change the temporary actions.
			Program.FrAzioniTemp.Tag = "1";
			Program.FrAzioniTemp.ShowDialog();
			TolButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
		}

		private void TolButStampante_Click(object sender, EventArgs e)
		{
			// Same pattern as the temporary-actions button: set the Tag, show the dialog modally,
			// then refresh the check state from the settings.
			Program.FrPrincipale.FrStampa.Tag = true;
			Program.FrPrincipale.FrStampa.ShowDialog();
			TolButStampante.Checked = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();
		}

		private void TolButOpzioni_Click(object sender, EventArgs e)
		{
			// The form is disabled and DoEvents lets that show before the settings window opens.
			// The argument string has a fixed shape, and its second flag depends only on whether
			// RegPdfValoreAllSheets is null.
			base.Enabled = false;
			Application.DoEvents();
			Program.FrPrincipale.ApreImpostazioni("3 True" + ((Program.FrPrincipale.RegPdfValoreAllSheets != null) ? " True" : " False") + " True False");
			// Settings may have changed, so the reload button's visibility is recalculated with
			// the same rule used in Load.
			ButRicarica.Visible = Program.CS.SospendiApplicazione | (!Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal);
			base.Enabled = true;
			Refresh();
		}

		private void DgvMatrice_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// An open editing panel is committed before it is hidden, and Tag -1 marks that no
			// cell is being edited.
			if (PanEdit.Visible)
			{
				GestioneEdit(true, -1);
				PanEdit.Visible = false;
				RicTexEdit.Text = "";
				RicTexEdit.Tag = -1;
			}
			DgvMatrice.ClearSelection();
		}

		private void DgvMatrice_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			celWCance = true;
			if (colonnaMouse < DgvMatrice.Columns.Count)
			{
				// Keeps the panel one pixel narrower than the column under the last click, if that
				// column still exists.
				PanEdit.Width = DgvMatrice.Columns[colonnaMouse].Width - 1;
				PanEdit.Refresh();
			}
		}

		private void DgvMatrice_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Any pending edit is committed and pasted before the new click is handled.
			if (PanEdit.Visible)
			{
				GestioneEdit(true, -1);
				AzioniIncolla(true);
				PanEdit.Visible = false;
				RicTexEdit.Text = "";
				RicTexEdit.Tag = -1;
			}
			DgvMatrice.ClearSelection();
			// All context-menu items start hidden, and each branch below reveals only the items
			// that apply to the clicked spot.
			TolMenElimiaColonna.Visible = false;
			TolMenRinominaColonna.Visible = false;
			TolMenSpostaRiga.Visible = false;
			TolMenEliminaRiga.Visible = false;
			TolMenNumCampi.Visible = false;
			if (e.RowIndex != -1)
			{
				DgvMatrice.ContextMenuStrip = SerieViewMenu;
				// Deleting and moving a row are offered only from the first two columns, and
				// moving needs at least two rows.
				TolMenEliminaRiga.Visible = e.ColumnIndex < 2;
				TolMenSpostaRiga.Visible = e.ColumnIndex < 2;
				TolMenSpostaRiga.Enabled = DgvMatrice.Rows.Count > 1;
				if (e.ColumnIndex == 2)
				{
					int val = 1;
					if (DgvMatrice.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
					{
						// The field count is the number of ";"-separated parts in the cell:
						// "a;b;c" gives 3, and an empty cell counts as 1.
						val = ((string)DgvMatrice.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).Split(new string[1] { ";" }, StringSplitOptions.None).Count();
					}
					TolMenNumCampi.Text = Program.LI.Numero_D_Campi_ + val;
					TolMenNumCampi.Visible = true;
				}
			}
			else if (e.ColumnIndex > 2 && e.Y < DgvMatrice.ColumnHeadersHeight)
			{
				DgvMatrice.ContextMenuStrip = SerieViewMenu;
				TolMenElimiaColonna.Visible = true;
				TolMenRinominaColonna.Visible = true;
			}
			// A header click records row 0, so cellaMouse is always a valid row index.
			cellaMouse = ((e.RowIndex != -1) ? e.RowIndex : 0);
			colonnaMouse = e.ColumnIndex;
			testoColonna = DgvMatrice.Columns[e.ColumnIndex].HeaderText;
			if (PanEdit.Visible && (e.ColumnIndex > 1 || e.RowIndex == -1))
			{
				GestioneEdit(true, e.RowIndex);
			}
			else if (e.RowIndex == -1)
			{
				// A header click with no open panel calls AzioniIncolla with false.
				AzioniIncolla(false);
			}
		}

		private void DgvMatrice_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// AzioniIncolla gets true for cell clicks and false for header clicks.
			AzioniIncolla(e.RowIndex != -1);
		}

		private void DgvMatrice_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
		{
			// A release on a data cell from the third column on commits the edit for that row; any
			// other release calls GestioneEdit without saving.
			if (e.RowIndex != -1 && e.ColumnIndex >= 2)
			{
				GestioneEdit(true, e.RowIndex);
				// After a column drag the panel is realigned once, then the flag is cleared.
				if (celWCance)
				{
					celWCance = false;
					SetPosizioneEdit();
				}
			}
			else
			{
				GestioneEdit(false, e.RowIndex);
			}
		}

		private void DgvMatrice_MouseUp(object sender, MouseEventArgs e)
		{
			if (celWCance)
			{
				celWCance = false;
				SetPosizioneEdit();
				PanEdit.Refresh();
			}
		}

		private void DgvMatrice_MouseMove(object sender, MouseEventArgs e)
		{
			// While a column is being resized, the panel is repainted on each move so it follows
			// the new width.
			if (celWCance)
			{
				PanEdit.Refresh();
			}
		}

		private void ComTipo_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing the type reloads the name list before the paste state is updated.
			CaricaComNomi();
			AzioniIncolla(true);
		}

		private void ComNome_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The trimmed markers are "[F]" and "[!]"; a name containing either one cannot be
			// added as a new row.
			ButNuovaRiga.Enabled = ComNome.Text.IndexOf("[F] ".Trim()) == -1 && ComNome.Text.IndexOf("[!] ".Trim()) == -1;
			AzioniIncolla(true);
		}

		private void ChePrCustom_CheckedChanged(object sender, EventArgs e)
		{
			// The name list is rebuilt so it follows the custom-property checkbox.
			CaricaComNomi();
		}
	}
}
