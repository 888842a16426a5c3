/*
 * Builds the main list window: it sets every toolbar, menu and column caption from the language
 * tables, then rebuilds the column layout to match the current set of custom properties. The
 * column settings in PR.DatiColonne are reallocated to 17 standard columns, one per custom
 * property, and two hidden ordering columns. Matching columns are added to LisElementi in that
 * same order. The constructor then resets sorting and rebuilds PR.listColonneOrd and the column
 * titles from the final ListView columns. Clicks on the two context menus record the mouse button
 * that was used.
 */
using RaldeRo.Lingue;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static RaldeRo.Program;

namespace RaldeRo
{
    public partial class FrmMultiSaPr : Form
    {
        /// <summary>
        /// Helper windows are created once with this form and reused for its lifetime rather than
        /// built per request.
        /// </summary>
        public readonly FrmAnteprima FrAnteprima = new FrmAnteprima();
        private readonly FrColonne frColonne = new FrColonne();
        private readonly FrmFiltri frFiltri = new FrmFiltri();
        private readonly FrmCerca frCerca = new FrmCerca();
        private readonly FrmListe frListe = new FrmListe();
        private readonly InteropProxy interopProxy = new InteropProxy();

        /// <summary>
        /// Row colours, one per file state in the list; they are readonly, so they are fixed for
        /// the life of the form.
        /// </summary>
        public readonly Color ColorFileAttivo = SystemColors.MenuHighlight;
        public readonly Color ColorFileAperto = Color.LightGray;
        public readonly Color ColorFileSalvato = Color.LightSkyBlue;
        public readonly Color ColorFileNoProcessato = Color.Yellow;
        public readonly Color ColorFileSalvatoError = Color.Crimson;
        public readonly Color ColorFileSalvatoNoFlat = Color.Salmon;
        public readonly Color ColorFileSalvatoNoFlatItem = Color.PeachPuff;
        public readonly Color ColorFileAssente = Color.Red;
        public readonly Color ColorFileNoAccesso = Color.OrangeRed;
        public readonly Color ColorBackDefault = SystemColors.Window;
        public readonly Color ColorBackFiltroVedi = Color.Azure;
        public readonly Color ColorForeNoFiltrato = Color.Gray;

        private int columnSetWidthIndex = -1;
        /// <summary>
        /// Two sort states, each a column index plus a sort order, reset to column 0 with no order
        /// in the constructor.
        /// </summary>
        private SortListe[] sortListe = new SortListe[2];
        private ListViewColumnSorter lvwColumnSorter;
        private int prTipoFile;
        private ErrComboBox errComboBox;
        private bool pusAttivaAperti;
        private Rectangle _headerRect;
        private MouseButtons tastoMouse;

        // Indici immagini di ImlListView e voci di GrigliaMenu
        private const int IMG_FILE_TAVOLA = 18;
        private const int IMG_FILE_NOSAVE = 19;
        private const int IMG_FILE_ASSENTE = 20;
        // Testo di stato nella colonna 1
        private const string FILE_SALVATO = " √";
        private const string FILE_SALVATO_NO_FLAT = " √ !";

        public Dictionary<string, int> BomItemIndexLista = new Dictionary<string, int>();
        /// <summary>
        /// Starts as empty arrays rather than null, so code reading the undo and redo lists can
        /// enumerate them before any are built.
        /// </summary>
        public ToolStripItem[] TolStrUndoItem = new ToolStripItem[] { };
        public ToolStripItem[] TolStrRedoItem = new ToolStripItem[] { };

		public FrmMultiSaPr()
        {
            InitializeComponent();

            // Captions and tooltips come from Lingua or Program.LI, so the whole UI follows the
            // selected language.
            TolTopButAperti.Text = Lingua.Disegni_Caricati; 
            TolTopButAperti.ToolTipText = Lingua.Seleziona_Lista_Car_O_3D_Draft;
            TolTopButSopra.Text = Lingua.In_Primo_Piano;
            TolTopButCerca.Text = Lingua.Cerca; 
            TolTopButCerca.ToolTipText = Lingua.Cerca_File_; 
            TolTopButArchivio.ToolTipText = Lingua.Carica_Codici_D_Archivio_;
            TolTopButModalitaSel.ToolTipText = Lingua.Modalità_Iins_Glob_Selez;
            TolTopButCarica.Text = Lingua.Carica; 
            TolTopButCarica.ToolTipText = Lingua.Carica_Nuova_lista;
            TolTopButAggiungi.Text = Lingua.Aggiungi; 
            TolTopButAggiungi.ToolTipText = Lingua.Aggiunge_Elem_Lista;
            TolTopButSolidi.Text = Lingua.Elementi_Solidi; 
            TolTopButDraft.Text = Lingua.Tavole_Draft; 
            TolTopButDraftProp.Text = Lingua.Tav_Draft_Prop_Proprie;
            TolTopButDraftProp.ToolTipText = Lingua.Tav_Draft_Prop_Proprie;
            TolTopDropLivelli.Text = Lingua.Seleziona_Livelli_Comp; 
            TolTopMeLivelliTutti.Text = Lingua.Tutti_Componenti; 
            TolTopMeLivelliNessuno.Text = Lingua.Solo_Livello_Base; 
            TolTopMeLivelliLiv1.Text = Lingua.Base_E_Componenti_L1; 
            TolTopMeLivelliLiv2.Text = Lingua.Base_E_Componenti_L2; 
            TolTopMeLivelliLiv3.Text = Lingua.Base_E_Componenti_L3; 
            TolTopButAnteprima.Text = Lingua.Anteprima; 
            TolTopButAnteprima.ToolTipText = Lingua.Visualizza_Anteprima; 
            TolTopDropFiltro.Text = Lingua.Filtra_Azione; 
            TolTopDropFiltro.ToolTipText = Lingua.Filtra_Proprieta_3D; 
            TolTopMeFiltroNessuno.Text = Lingua.Filtri_Disattivati; 
            TolTopMeFiltroAttiva.Text = Lingua.Filtri_Attivati; 
            TolTopMeFiltroAttivaVedi.Text = Lingua.Filtri_Att_E_Filtrati_Lista; 
            TolTopMeFiltroImposta.Text = Lingua.Imposta_Filtri_; 
            TolTopStrAzione.ToolTipText = Lingua.Selettore_Azione; 
            // Replaces the three action entries by position, so the designer's order (save, print,
            // save and print) must stay as it is; the leading space is kept in the text.
            TolTopStrAzione.Items[0] = " " + Lingua.Salva; 
            TolTopStrAzione.Items[1] = " " + Lingua.Stampa; 
            TolTopStrAzione.Items[2] = " " + Lingua.Salva_E_Stampa; 
            TolTopButCancella.Text = Lingua.Cancella_Liste; 
            TolTopButPulisci.Text = Lingua.Pulisce_Lista; 
            TolTopButPulisciTutto.Text = Lingua.Pulisce_Entr_Liste; 
            TolTopButCopia.Text = Lingua.Copia_Sel_Appunti;
            TolTopButSeleziona.Text = Lingua.Seleziona_Tutto; 
            TolTopButRefreshAperti.Text = Program.LI.Aggiorna_File_Aperti; 
            TolTopButRefreshLista.Text = Lingua.Ricarica_Lista;
            TolTopButOpzioni.Text = Lingua.Impostazioni; 
            TolTopButOpzioni.ToolTipText = Lingua.Impostazioni_;
            TolTopButStampante.Text = Lingua.Opzioni_Stampa;
            TolTopButStampante.ToolTipText = Lingua.Opzioni_Stampa_;
            TolTopButConferma.Text = Lingua.Conferma_Salva_File;
            TolTopButTemporanei.Text = Lingua.Impostazioni_Temp;
            TolTopButTemporanei.ToolTipText = Lingua.Impostazioni_Temp_;
            TolTopDropRecenti.Text = Lingua.File_Recenti;
            TolTopStripRecentiSave.Text = Lingua.Salva_Aperti_S_Recenti;
            TolTopStripRecentiLoad.Text = Lingua.Carica_Recenti_;
            TolTopStripRecentiSvuota.Text = Lingua.Svuota_Recenti;
            TolTopDropListe.ToolTipText = Lingua.Salva_Carica_Liste;
            TolTopMeListeSalva.Text = Lingua.Salva_Liste_File;
            TolTopMeListeAzioni.Text = Lingua.Liste_File_Salvate_;
            TolTopSospensione.ToolTipText = Program.LI.Sospende_Salva_Contr;

            // Tag holds the localized column name even for the first two columns, whose Text is
            // left as the designer set it; the Tag of columns 1 onward later becomes part of the
            // listColonneOrd key.
            Ch_InfoListaNasc.Tag = Lingua.Azione_S_File_Collegato;
            Ch_Level.Tag = Lingua.Livello_E_Segnala_Aperti;
            Ch_NomeFile.Tag = Lingua.Codice;
            Ch_NomeFile.Text = Lingua.Codice;
            Ch_PercorsoFile.Tag = Lingua.Percorso;
            Ch_PercorsoFile.Text = Lingua.Percorso;
            Ch00_Titolo.Tag = Lingua.Titolo;
            Ch00_Titolo.Text = Lingua.Titolo;
            Ch01_Oggetto.Tag = Lingua.Oggetto;
            Ch01_Oggetto.Text = Lingua.Oggetto;
            Ch02_Autore.Tag = Lingua.Autore;
            Ch02_Autore.Text = Lingua.Autore;
            Ch03_Chiave.Tag = Lingua.P_Chiave;
            Ch03_Chiave.Text = Lingua.P_Chiave;
            Ch04_Commenti.Tag = Lingua.Commenti;
            Ch04_Commenti.Text = Lingua.Commenti;
            Ch05_Categoria.Tag = Lingua.Categoria;
            Ch05_Categoria.Text = Lingua.Categoria;
            Ch06_Manager.Tag = Lingua.Manager;
            Ch06_Manager.Text = Lingua.Manager;
            Ch07_Azienda.Tag = Lingua.Azienda;
            Ch07_Azienda.Text = Lingua.Azienda;
            Ch08_Stato.Tag = Lingua.Stato;
            Ch08_Stato.Text = Lingua.Stato;
            Ch09_NumDocumento.Tag = Lingua.N_Documento;
            Ch09_NumDocumento.Text = Lingua.N_Documento;
            Ch10_Revision.Tag = Lingua.N_Revisione;
            Ch10_Revision.Text = Lingua.N_Revisione;
            Ch11_Progetto.Tag = Lingua.N_Progetto;
            Ch11_Progetto.Text = Lingua.N_Progetto;
            TolMenNascondiColonna.Text = Lingua.Nasconde_Colonna;
            TolMenColonnaFiltroGr.Text = Lingua.Gruppi_Filtro_Clonna;
            TolMenColonnaFiltroFl.Text = Program.LI.FIltro_S_Colonna;
            TolMenGestisciColonne.Text = Lingua.Gestione_Colonne_;
            TolMenAggiornaLista.Text = Program.LI.Aggiorna_File_Aperti;
            TolMenAttivaFile.Text = Lingua.Apre_Attiva_File;
            TolMenFileAltraLista.Text = Lingua.Apre_File_Altra_Lista;
            TolMenApriFileSelezione.Text = Lingua.Apre_File_Selezionati;
            TolMenChiudiFile.Text = Program.LI.Chiude_File;
            TolMenChiudiFileSelezione.Text = Program.LI.Chiude_File_Selezionati;
            TolMenProprietaFile.Text = Lingua.Modifica_Proprieta_;
            TolMenPercorsoOpen.Text = Lingua.Apre_Percorso_;
            TolMenPercorso.Text = Program.LI.Copia_Percorso_File;
            TolMenPercorsoSelezione.Text = Program.LI.Copia_Percorsi_Sel;
            TolMenPulisceRiga.Text = Program.LI.Pulisce_Riga;
            TolMenPulisceSelezione.Text = Program.LI.Pulisce_Righe_Sel;
            TolMenScaricaRiga.Text = Program.LI.Scarica_Elemento;
            TolMenScaricaSelezione.Text = Program.LI.Scarica_Elementi_Sel;
            TolMenScaricaChiudeRiga.Text = Program.LI.Scarica_Chiude_elem;
            TolMenScaricaChiudeSelezione.Text = Program.LI.Scarica_Chiude_Elem_Sel;

            TolButProprieta.Text = Lingua.Proprietà_File_Att; 
            TolButDraftSel.Text = Lingua.Draft_File_Selezionato_SE; 
            TolButUndo.Text = Lingua.Undo_File_Att; 
            TolStrUndo.Text = Lingua.Lista_Undo_File_Att; 
            TolButRedo.Text = Lingua.Redo_File_Attivo; 
            TolStrRedo.Text = Lingua.Lista_Redo_File_Att; 
            TolButSalvaInvio.Text = Lingua.Salva_Attivo_Invio; 
            TolButApri.ToolTipText = Lingua.File_Collegato; 
            TolButChekSelSalva.Text = Lingua.Attiva_Check_Selezionati; 
            TolButChekSelSalva.ToolTipText = Lingua.Azioni_Check_Selesionati; 
            TolButSalvaAp.Text = Lingua.Salva_Aperti; 
            TolButSalvaSel.Text = Program.LI.Salva_Selezionati; 
            // The row-count label starts at zero before any list is loaded.
            TolLabNumRighe.Text = $"{Program.LI.Nr}0"; 
            TolButChiudi.Text = Lingua.Chiude_Aperti;
            TolButChiudi.ToolTipText = Lingua.Chiude_File_Aperti;
            TolButChiudiSel.Text = Program.LI.Chiude_File_Selezionati;
            TolButCaricaSel.Text = Program.LI.Apre_Selezionati;
            TolMenTsModArchivio.Text = Program.LI.Modalità_Archivio; 
            TolMenTsModInvio.Text = Lingua.Modalità_Invio;
            TolMenMostraBarraAttivo.Text = Lingua.Barra_Ffile_Attivo; 
            TolMenImpostazioniBarraAttivo.Text = Lingua.Visualizza_Elementi;
            TolMenAttProprieta.Text = Lingua.Proprietà_File_SE;
            TolMenAttDraftSel.Text = Lingua.Draft_File_Selezionato_SE;
            TolMenAttUndo.Text = Lingua.File_Undo;
            TolMenAttRedo.Text = Lingua.File_Redo;
            TolMenAttUndoRedoItem.Text = Lingua.File_Undo_Redo_Item;
            TolMenAttSalva.Text = Program.LI.Salva_I_Modalita_Arch;
            TolMenApriFile.Text = Lingua.File_Collegato;
            Text = Lingua.Salva_Stampe_Multiple;

            // Both menus share one handler that stores the button of the last click in tastoMouse.
            GrigliaMenu.MouseClick += MouseDownWork;
            TitoliMenu.MouseClick += MouseDownWork;
            // Under Mono a list shown again (the list or this window hidden during an operation)
            // loses its column header until the header's layout is redone.
            LisElementi.VisibleChanged += (s, e) => { if (LisElementi.Visible) { var stile = LisElementi.HeaderStyle; LisElementi.HeaderStyle = ColumnHeaderStyle.None; LisElementi.HeaderStyle = stile; } };

            // Counted from FrPrincipale.PropCustomList before it is replaced on the next line, so
            // it marks how many columns copy their settings from the previous array; later columns
            // get defaults.
            int colSped = 17 + FrPrincipale.PropCustomList.Count;   // n proprietà standard + custom
            // ToDictionary makes a new dictionary, so later edits to FrPrincipale.PropCustomList
            // do not change Program.CS.SEst.PropCustom.
            FrPrincipale.PropCustomList = Program.CS.SEst.PropCustom.ToDictionary(entry => entry.Key, entry => entry.Value);
            BomItem.NumCustom = FrPrincipale.PropCustomList.Count;
            BomItem.IndRevisione3D = PR.EstraeIndRevisione(FrPrincipale.PropCustomList);
            // Index layout, e.g. with 3 custom properties: Col_Visualizzabili = 20 (columns 0-19
            // visible data), Col_ImmagineOrd = 20, Col_NativoOrd = 21, and DatiColonne gets 22
            // rows.
            PR.Col_Visualizzabili = 17 + FrPrincipale.PropCustomList.Count;
            PR.Col_ImmagineOrd = 17 + FrPrincipale.PropCustomList.Count;
            PR.Col_NativoOrd = 17 + FrPrincipale.PropCustomList.Count + 1;
            // Keeps the old settings before DatiColonne is reallocated at its new size, so
            // existing visibility, order and width can be carried over.
            Principale.Proprieta[,] appImpostaz = PR.DatiColonne.Clone() as Principale.Proprieta[,];
            // Each row has two entries, indexes 0 and 1, holding separate settings for the two
            // list formats; both are filled here.
            PR.DatiColonne = new Principale.Proprieta[PR.Col_NativoOrd + 1, 2];
            int j;
            for (j = 0; j < PR.Col_Visualizzabili; j++)
            {
                // Columns below colSped keep their saved visibility, display position and width;
                // newer custom columns are shown at their own index with width 55.
                if (j < colSped)
                {
                    PR.DatiColonne[j, 0].Visible = appImpostaz[j, 0].Visible;
                    PR.DatiColonne[j, 1].Visible = appImpostaz[j, 1].Visible;
                    PR.DatiColonne[j, 0].IndexView = appImpostaz[j, 0].IndexView;
                    PR.DatiColonne[j, 1].IndexView = appImpostaz[j, 1].IndexView;
                    PR.DatiColonne[j, 0].Width = appImpostaz[j, 0].Width;
                    PR.DatiColonne[j, 1].Width = appImpostaz[j, 1].Width;
                }
                else
                {
                    PR.DatiColonne[j, 0].Visible = true;
                    PR.DatiColonne[j, 1].Visible = true;
                    PR.DatiColonne[j, 0].IndexView = j;
                    PR.DatiColonne[j, 1].IndexView = j;
                    PR.DatiColonne[j, 0].Width = 55;
                    PR.DatiColonne[j, 1].Width = 55;
                }
            }

            // The image-order column is kept hidden with zero width; it exists only to hold a
            // sortable value.
            j = PR.Col_ImmagineOrd;
            PR.DatiColonne[j, 0].Visible = false;
            PR.DatiColonne[j, 1].Visible = false;
            PR.DatiColonne[j, 0].IndexView = PR.Col_ImmagineOrd;
            PR.DatiColonne[j, 1].IndexView = PR.Col_ImmagineOrd;
            PR.DatiColonne[j, 0].Width = 0;
            PR.DatiColonne[j, 1].Width = 0;

            // The native-order column is likewise hidden and zero-width, placed right after the
            // image-order column.
            j = PR.Col_NativoOrd;
            PR.DatiColonne[j, 0].Visible = false;
            PR.DatiColonne[j, 1].Visible = false;
            PR.DatiColonne[j, 0].IndexView = PR.Col_NativoOrd;
            PR.DatiColonne[j, 1].IndexView = PR.Col_NativoOrd;
            PR.DatiColonne[j, 0].Width = 0;
            PR.DatiColonne[j, 1].Width = 0;

            // restituisce i custom property
            int ind;
            // Custom property columns are appended after the designer's columns in the
            // dictionary's order, the same order used for the rows of DatiColonne.
            for (j = 0; j < Program.CS.SEst.PropCustom.Count; j++)
            {
                ind = LisElementi.Columns.Count;
                LisElementi.Columns.Add(Program.CS.SEst.PropCustom.ElementAt(j).Key, -3, HorizontalAlignment.Left);
                // The "°" prefix in Tag and Name sets custom property columns apart from the
                // standard ones, whose Tag holds only the localized name.
                LisElementi.Columns[ind].Tag = "°" + Program.CS.SEst.PropCustom.ElementAt(j).Key;
                LisElementi.Columns[ind].Name = "°" + Program.CS.SEst.PropCustom.ElementAt(j).Key;
                // The width passed to Add is overwritten here, so every new custom column starts
                // 50 wide.
                LisElementi.Columns[ind].Width = 50;
            }

            // aggiunta colonna ordinamento ordine img
            ind = LisElementi.Columns.Count;
            LisElementi.Columns.Add("Ordine Img", -3, HorizontalAlignment.Left);
            LisElementi.Columns[ind].Name = "Ch_OrderImg";
            // Tag stores the column's own index as text, and DisplayIndex keeps it in its physical
            // position.
            LisElementi.Columns[ind].Tag = $"{ind}";
            LisElementi.Columns[ind].DisplayIndex = ind;
            LisElementi.Columns[ind].Width = 50;

            // aggiunta colonna ordinamento ordine nativo
            ind = LisElementi.Columns.Count;
            LisElementi.Columns.Add("Ordine Nativo", -3, HorizontalAlignment.Left);
            LisElementi.Columns[ind].Name = "Ch_OrderNativo";
            LisElementi.Columns[ind].Tag = $"{ind}";
            LisElementi.Columns[ind].DisplayIndex = ind;
            LisElementi.Columns[ind].Width = 50;

            // A new sorter is attached to the list, and both sort states start unsorted on column
            // 0.
            lvwColumnSorter = new ListViewColumnSorter();
            LisElementi.ListViewItemSorter = lvwColumnSorter;
            SetOrdinamento(false, 0, SortOrder.None);
            sortListe[0].Colonna = 0;
            sortListe[0].Ordinamento = SortOrder.None;
            sortListe[1].Colonna = 0;
            sortListe[1].Ordinamento = SortOrder.None;

            // The column map is rebuilt from scratch because the column set may have changed since
            // it was last filled.
            PR.listColonneOrd.Clear();
            int primaCol = 1;
            // Selects which of the two settings entries receives the titles: 1 when PR.TipoLista
            // is 2, otherwise 0.
            int iFormato = PR.TipoLista == 2 ? 1 : 0;       // indice lingua e indice larghezza e flag selezione, 0 o1
            // The loop stops before the ordering columns, so only standard and custom columns get
            // titles and map entries.
            for (int i = 0; i < PR.Col_ImmagineOrd; i++)
            {
                // Key prefix "1" marks a standard column (index below 17) and "2" a custom one;
                // e.g. with the 17 standard columns, index 18 with Tag "°X" is added as key "2°X"
                // with value 17.
                string appPrefix = i < 17 ? "1" : "2";
                // Column 0 is left out of the map, and the stored value is shifted down by
                // primaCol, so column 1 maps to 0; column 0 still gets its title on the next line.
                if (i >= primaCol) PR.listColonneOrd.Add(appPrefix + Convert.ToString(LisElementi.Columns[i].Tag), i - primaCol);
                PR.DatiColonne[i, iFormato].Title = LisElementi.Columns[i].Text;
            };
        }

        /// <summary>
        /// Records which mouse button clicked GrigliaMenu or TitoliMenu, overwriting the value from
        /// the previous click.
        /// </summary>
        private void MouseDownWork(object sender, MouseEventArgs e)
        {
            tastoMouse = e.Button;
        }
    }
}
