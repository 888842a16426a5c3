namespace RaldeRo
{
    partial class FrmMultiSaPr
    {
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMultiSaPr));
            this.ImlListView = new System.Windows.Forms.ImageList(this.components);
            this.TolStripTop = new System.Windows.Forms.ToolStrip();
            this.TolTopButAperti = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopButSopra = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopButCerca = new System.Windows.Forms.ToolStripButton();
            this.TolTopButArchivio = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopButModalitaSel = new System.Windows.Forms.ToolStripButton();
            this.TolTopButCarica = new System.Windows.Forms.ToolStripButton();
            this.TolTopButAggiungi = new System.Windows.Forms.ToolStripButton();
            this.TolTopCheckBox = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopButSolidi = new System.Windows.Forms.ToolStripButton();
            this.TolTopButDraft = new System.Windows.Forms.ToolStripButton();
            this.TolTopButDraftProp = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopDropLivelli = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolTopMeLivelliTutti = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeLivelliSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopMeLivelliNessuno = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeLivelliLiv1 = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeLivelliLiv2 = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeLivelliLiv3 = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopButAnteprima = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopDropFiltro = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolTopMeFiltroNessuno = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeFiltroAttiva = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeFiltroAttivaVedi = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeFiltroAttivaVediDisat = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeFiltroSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopMeFiltroImposta = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopStrAzione = new System.Windows.Forms.ToolStripComboBox();
            this.TolTopSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopButCancella = new System.Windows.Forms.ToolStripButton();
            this.TolTopButPulisci = new System.Windows.Forms.ToolStripButton();
            this.TolTopButPulisciTutto = new System.Windows.Forms.ToolStripButton();
            this.TolTopButCopia = new System.Windows.Forms.ToolStripButton();
            this.TolTopButSeleziona = new System.Windows.Forms.ToolStripButton();
            this.TolTopButRefreshAperti = new System.Windows.Forms.ToolStripButton();
            this.TolTopButRefreshLista = new System.Windows.Forms.ToolStripButton();
            this.TolTopButOpzioni = new System.Windows.Forms.ToolStripButton();
            this.TolTopButStampante = new System.Windows.Forms.ToolStripButton();
            this.TolTopButConferma = new System.Windows.Forms.ToolStripButton();
            this.TolTopButTemporanei = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopDropRecenti = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolTopStripRecentiSave = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopStripRecentiLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopStripRecentiSvuota = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopDropListe = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolTopMeListeSalva = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopMeListeAzioni = new System.Windows.Forms.ToolStripMenuItem();
            this.TolTopSospensione = new System.Windows.Forms.ToolStripButton();
            this.TolTopSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TolTopImmage = new System.Windows.Forms.ToolStripDropDownButton();
            this.ImmagineAzioneFull = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmagineAzioneSel = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmagineCarica = new System.Windows.Forms.ToolStripMenuItem();
            this.ImagineCaricaSel = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmagineAggiungi = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmagineAggiungiSel = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmageSospendi = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmageAnnullaSospendi = new System.Windows.Forms.ToolStripMenuItem();
            this.LisElementi = new System.Windows.Forms.ListView();
            this.Ch_Type = new System.Windows.Forms.ColumnHeader();
            this.Ch_InfoListaNasc = new System.Windows.Forms.ColumnHeader();
            this.Ch_Level = new System.Windows.Forms.ColumnHeader();
            this.Ch_NomeFile = new System.Windows.Forms.ColumnHeader();
            this.Ch_PercorsoFile = new System.Windows.Forms.ColumnHeader();
            this.Ch00_Titolo = new System.Windows.Forms.ColumnHeader();
            this.Ch01_Oggetto = new System.Windows.Forms.ColumnHeader();
            this.Ch02_Autore = new System.Windows.Forms.ColumnHeader();
            this.Ch03_Chiave = new System.Windows.Forms.ColumnHeader();
            this.Ch04_Commenti = new System.Windows.Forms.ColumnHeader();
            this.Ch05_Categoria = new System.Windows.Forms.ColumnHeader();
            this.Ch06_Manager = new System.Windows.Forms.ColumnHeader();
            this.Ch07_Azienda = new System.Windows.Forms.ColumnHeader();
            this.Ch08_Stato = new System.Windows.Forms.ColumnHeader();
            this.Ch09_NumDocumento = new System.Windows.Forms.ColumnHeader();
            this.Ch10_Revision = new System.Windows.Forms.ColumnHeader();
            this.Ch11_Progetto = new System.Windows.Forms.ColumnHeader();
            this.SwitchViewMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GrigliaMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TolMenNascondiColonna = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenColonnaFiltroGr = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenColonnaFiltroFl = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenGestisciColonne = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMenAggiornaLista = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMenAttivaFile = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenFileAltraLista = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenApriFileSelezione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenChiudiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenChiudiFileSelezione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMenProprietaFile = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenPercorsoOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenPercorso = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenPercorsoSelezione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMenPulisceRiga = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenPulisceSelezione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenScaricaRiga = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenScaricaSelezione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenScaricaChiudeRiga = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenScaricaChiudeSelezione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStripBase = new System.Windows.Forms.ToolStrip();
            this.TolButProprieta = new System.Windows.Forms.ToolStripButton();
            this.TolButDraftSel = new System.Windows.Forms.ToolStripButton();
            this.TolButUndo = new System.Windows.Forms.ToolStripButton();
            this.TolStrUndo = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolStrUndoItem00 = new System.Windows.Forms.ToolStripMenuItem();
            this.TolButRedo = new System.Windows.Forms.ToolStripButton();
            this.TolStrRedo = new System.Windows.Forms.ToolStripDropDownButton();
            this.TolStrRedoItem00 = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolButSalvaInvio = new System.Windows.Forms.ToolStripButton();
            this.TolBaseStripImmageAzione = new System.Windows.Forms.ToolStripDropDownButton();
            this.ImmageSalvaToolBaseStripAzione = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmageStampaToolBaseStripAzione = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmageSalvaStampaToolBaseStripAzione = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TolButApri = new System.Windows.Forms.ToolStripButton();
            this.TolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TolButChekSelSalva = new System.Windows.Forms.ToolStripButton();
            this.TolBaseStripImmageSelSalva = new System.Windows.Forms.ToolStripDropDownButton();
            this.ImmageToolBaseSelSalvaChe = new System.Windows.Forms.ToolStripMenuItem();
            this.ImmageToolBaseSelSalvaSel = new System.Windows.Forms.ToolStripMenuItem();
            this.TolButSalvaAp = new System.Windows.Forms.ToolStripButton();
            this.TolButSalvaSel = new System.Windows.Forms.ToolStripButton();
            this.TolLabNumRighe = new System.Windows.Forms.ToolStripLabel();
            this.TolButChiudi = new System.Windows.Forms.ToolStripButton();
            this.TolButChiudiSel = new System.Windows.Forms.ToolStripButton();
            this.TolButCaricaSel = new System.Windows.Forms.ToolStripButton();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SplContenitore = new System.Windows.Forms.SplitContainer();
            this.PicImmagineLok = new System.Windows.Forms.PictureBox();
            this.TolMenTsModArchivio = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenTsModInvio = new System.Windows.Forms.ToolStripMenuItem();
            this.TitoliMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TolMenMostraBarraAttivo = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenImpostazioniBarraAttivo = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttProprieta = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttDraftSel = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttUndoRedoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMenAttSalva = new System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TolMenApriFile = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStripTop.SuspendLayout();
            this.GrigliaMenu.SuspendLayout();
            this.TolStripBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplContenitore)).BeginInit();
            this.SplContenitore.Panel1.SuspendLayout();
            this.SplContenitore.Panel2.SuspendLayout();
            this.SplContenitore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicImmagineLok)).BeginInit();
            this.TitoliMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImlListView
            // 
            this.ImlListView.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImlListView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImlListView.ImageStream")));
            this.ImlListView.TransparentColor = System.Drawing.Color.Transparent;
            this.ImlListView.Images.SetKeyName(0, "16x16_FileAssembly.png");
            this.ImlListView.Images.SetKeyName(1, "16x16_FileParte.png");
            this.ImlListView.Images.SetKeyName(2, "16x16_FileLamiera.png");
            this.ImlListView.Images.SetKeyName(3, "16x16_FileAssemblyTav.png");
            this.ImlListView.Images.SetKeyName(4, "16x16_FileParteTav.png");
            this.ImlListView.Images.SetKeyName(5, "16x16_FileLamieraTav.png");
            this.ImlListView.Images.SetKeyName(6, "16x16_FileTavAssembly.png");
            this.ImlListView.Images.SetKeyName(7, "16x16_FileTavParte.png");
            this.ImlListView.Images.SetKeyName(8, "16x16_FileTavLamiera.png");
            this.ImlListView.Images.SetKeyName(9, "16x16_FileAssemblyNoAcces.png");
            this.ImlListView.Images.SetKeyName(10, "16x16_FileParteNoAcces.png");
            this.ImlListView.Images.SetKeyName(11, "16x16_FileLamieraNoAcces.png");
            this.ImlListView.Images.SetKeyName(12, "16x16_FileAssemblyTavNoAcces.png");
            this.ImlListView.Images.SetKeyName(13, "16x16_FileParteTavNoAcces.png");
            this.ImlListView.Images.SetKeyName(14, "16x16_FileLamieraTavNoAcces.png");
            this.ImlListView.Images.SetKeyName(15, "16x16_FileTavAssemblyNoAcces.png");
            this.ImlListView.Images.SetKeyName(16, "16x16_FileTavParteNoAcces.png");
            this.ImlListView.Images.SetKeyName(17, "16x16_FileTavLamieraNoAcces.png");
            this.ImlListView.Images.SetKeyName(IMG_FILE_TAVOLA, "16x16_Tavole.png");
            this.ImlListView.Images.SetKeyName(IMG_FILE_NOSAVE, "16x16_FileNoSave.png");
            this.ImlListView.Images.SetKeyName(IMG_FILE_ASSENTE, "16x16_FileNofile.png");
            // 
            // TolStripTop
            // 
            this.TolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolTopButAperti,
            this.TolTopSeparator1,
            this.TolTopButSopra,
            this.TolTopSeparator2,
            this.TolTopButCerca,
            this.TolTopButArchivio,
            this.TolTopSeparator3,
            this.TolTopButModalitaSel,
            this.TolTopButCarica,
            this.TolTopButAggiungi,
            this.TolTopCheckBox,
            this.TolTopSeparator4,
            this.TolTopButSolidi,
            this.TolTopButDraft,
            this.TolTopButDraftProp,
            this.TolTopSeparator5,
            this.TolTopDropLivelli,
            this.TolTopButAnteprima,
            this.TolTopSeparator6,
            this.TolTopDropFiltro,
            this.TolTopStrAzione,
            this.TolTopSeparator7,
            this.TolTopButCancella,
            this.TolTopButPulisci,
            this.TolTopButPulisciTutto,
            this.TolTopButCopia,
            this.TolTopButSeleziona,
            this.TolTopButRefreshAperti,
            this.TolTopButRefreshLista,
            this.TolTopButOpzioni,
            this.TolTopButStampante,
            this.TolTopButConferma,
            this.TolTopButTemporanei,
            this.TolTopSeparator8,
            this.TolTopDropRecenti,
            this.TolTopDropListe,
            this.TolTopSospensione,
            this.TolTopSeparator9,
            this.TolTopImmage});
            this.TolStripTop.Location = new System.Drawing.Point(0, 0);
            this.TolStripTop.Name = "TolStripTop";
            this.TolStripTop.Size = new System.Drawing.Size(1074, 25);
            this.TolStripTop.TabIndex = 3;
            this.TolStripTop.Text = "toolStrip1";
            this.TolStripTop.UseWaitCursor = false;
            this.TolStripTop.MouseEnter += new System.EventHandler(this.TolStripTop_MouseEnter);
            // 
            // TolTopButAperti
            // 
            this.TolTopButAperti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButAperti.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButAperti.Image")));
            this.TolTopButAperti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButAperti.Name = "TolTopButAperti";
            this.TolTopButAperti.Size = new System.Drawing.Size(23, 22);
            this.TolTopButAperti.Text = "Disegni caricati";
            this.TolTopButAperti.ToolTipText = "Seleziona lista : Disegni caricati / 3D-Draft";
            this.TolTopButAperti.Click += new System.EventHandler(this.TolTopButAperti_Click);
            // 
            // TolTopSeparator1
            // 
            this.TolTopSeparator1.Name = "TolTopSeparator1";
            this.TolTopSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopButSopra
            // 
            this.TolTopButSopra.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButSopra.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButSopra.Image")));
            this.TolTopButSopra.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButSopra.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolTopButSopra.Name = "TolTopButSopra";
            this.TolTopButSopra.Size = new System.Drawing.Size(23, 22);
            this.TolTopButSopra.Text = "In primo piano";
            this.TolTopButSopra.Click += new System.EventHandler(this.TolTopButSopra_Click);
            // 
            // TolTopSeparator2
            // 
            this.TolTopSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.TolTopSeparator2.Name = "TolTopSeparator2";
            this.TolTopSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopButCerca
            // 
            this.TolTopButCerca.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButCerca.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButCerca.Image")));
            this.TolTopButCerca.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButCerca.Name = "TolTopButCerca";
            this.TolTopButCerca.Size = new System.Drawing.Size(23, 22);
            this.TolTopButCerca.Text = "Cerca";
            this.TolTopButCerca.ToolTipText = "Cerca File...";
            this.TolTopButCerca.Click += new System.EventHandler(this.TolTopButCerca_Click);
            // 
            // TolTopButArchivio
            // 
            this.TolTopButArchivio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButArchivio.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButArchivio.Image")));
            this.TolTopButArchivio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButArchivio.Name = "TolTopButArchivio";
            this.TolTopButArchivio.Size = new System.Drawing.Size(23, 22);
            this.TolTopButArchivio.Text = "toolStripButton1";
            this.TolTopButArchivio.ToolTipText = "Carica codici da Archivio...";
            this.TolTopButArchivio.Click += new System.EventHandler(this.TolTopButArchivio_Click);
            // 
            // TolTopSeparator3
            // 
            this.TolTopSeparator3.Name = "TolTopSeparator3";
            this.TolTopSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopButModalitaSel
            // 
            this.TolTopButModalitaSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButModalitaSel.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButModalitaSel.Image")));
            this.TolTopButModalitaSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButModalitaSel.Name = "TolTopButModalitaSel";
            this.TolTopButModalitaSel.Size = new System.Drawing.Size(23, 22);
            this.TolTopButModalitaSel.Text = "toolStripButton1";
            this.TolTopButModalitaSel.ToolTipText = "Modalità inserimento : Globale / Selezione";
            this.TolTopButModalitaSel.Click += new System.EventHandler(this.TolTopButModalitaSel_Click);
            // 
            // TolTopButCarica
            // 
            this.TolTopButCarica.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButCarica.Image")));
            this.TolTopButCarica.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButCarica.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.TolTopButCarica.Name = "TolTopButCarica";
            this.TolTopButCarica.Size = new System.Drawing.Size(60, 22);
            this.TolTopButCarica.Text = "Carica";
            this.TolTopButCarica.ToolTipText = "Carica nuova lista";
            this.TolTopButCarica.Click += new System.EventHandler(this.TolTopButCarica_Click);
            // 
            // TolTopButAggiungi
            // 
            this.TolTopButAggiungi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TolTopButAggiungi.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButAggiungi.Image")));
            this.TolTopButAggiungi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButAggiungi.Margin = new System.Windows.Forms.Padding(0, 1, 5, 2);
            this.TolTopButAggiungi.Name = "TolTopButAggiungi";
            this.TolTopButAggiungi.Size = new System.Drawing.Size(76, 22);
            this.TolTopButAggiungi.Text = "Aggiungi";
            this.TolTopButAggiungi.ToolTipText = "Aggiunge elementi alla lista";
            this.TolTopButAggiungi.Click += new System.EventHandler(this.TolTopButAggiungi_Click);
            // 
            // TolTopCheckBox
            // 
            this.TolTopCheckBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopCheckBox.Image = ((System.Drawing.Image)(resources.GetObject("TolTopCheckBox.Image")));
            this.TolTopCheckBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopCheckBox.Name = "TolTopCheckBox";
            this.TolTopCheckBox.Size = new System.Drawing.Size(23, 22);
            this.TolTopCheckBox.Text = "CheckBox";
            this.TolTopCheckBox.Click += new System.EventHandler(this.TolTopCheckBox_Click);
            // 
            // TolTopSeparator4
            // 
            this.TolTopSeparator4.Name = "TolTopSeparator4";
            this.TolTopSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopButSolidi
            // 
            this.TolTopButSolidi.Checked = true;
            this.TolTopButSolidi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolTopButSolidi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButSolidi.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButSolidi.Image")));
            this.TolTopButSolidi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButSolidi.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.TolTopButSolidi.Name = "TolTopButSolidi";
            this.TolTopButSolidi.Size = new System.Drawing.Size(23, 22);
            this.TolTopButSolidi.Text = "Elementi solidi";
            this.TolTopButSolidi.Click += new System.EventHandler(this.TolTopButSolidi_Click);
            // 
            // TolTopButDraft
            // 
            this.TolTopButDraft.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButDraft.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButDraft.Image")));
            this.TolTopButDraft.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButDraft.Name = "TolTopButDraft";
            this.TolTopButDraft.Size = new System.Drawing.Size(23, 22);
            this.TolTopButDraft.Text = "Tavole Draft";
            this.TolTopButDraft.Click += new System.EventHandler(this.TolTopButDraft_Click);
            // 
            // TolTopButDraftProp
            // 
            this.TolTopButDraftProp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButDraftProp.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButDraftProp.Image")));
            this.TolTopButDraftProp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButDraftProp.Name = "TolTopButDraftProp";
            this.TolTopButDraftProp.Size = new System.Drawing.Size(23, 22);
            this.TolTopButDraftProp.Text = "Tavole Draft con proprietà proprie";
            this.TolTopButDraftProp.ToolTipText = "Tavole Draft con proprietà proprie";
            this.TolTopButDraftProp.Click += new System.EventHandler(this.TolTopButDraftProp_Click);
            // 
            // TolTopSeparator5
            // 
            this.TolTopSeparator5.Name = "TolTopSeparator5";
            this.TolTopSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopDropLivelli
            // 
            this.TolTopDropLivelli.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopDropLivelli.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolTopMeLivelliTutti,
            this.TolTopMeLivelliSeparator1,
            this.TolTopMeLivelliNessuno,
            this.TolTopMeLivelliLiv1,
            this.TolTopMeLivelliLiv2,
            this.TolTopMeLivelliLiv3});
            this.TolTopDropLivelli.Image = ((System.Drawing.Image)(resources.GetObject("TolTopDropLivelli.Image")));
            this.TolTopDropLivelli.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopDropLivelli.Name = "TolTopDropLivelli";
            this.TolTopDropLivelli.Size = new System.Drawing.Size(29, 22);
            this.TolTopDropLivelli.Text = "Seleziona livelli componenti";
            // 
            // TolTopMeLivelliTutti
            // 
            this.TolTopMeLivelliTutti.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeLivelliTutti.Image")));
            this.TolTopMeLivelliTutti.Name = "TolTopMeLivelliTutti";
            this.TolTopMeLivelliTutti.Size = new System.Drawing.Size(224, 22);
            this.TolTopMeLivelliTutti.Text = "Tutti i Componenti";
            this.TolTopMeLivelliTutti.Click += new System.EventHandler(this.TolTopMeLivelliTutti_Click);
            // 
            // TolTopMeLivelliSeparator1
            // 
            this.TolTopMeLivelliSeparator1.Name = "TolTopMeLivelliSeparator1";
            this.TolTopMeLivelliSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // TolTopMeLivelliNessuno
            // 
            this.TolTopMeLivelliNessuno.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeLivelliNessuno.Image")));
            this.TolTopMeLivelliNessuno.Name = "TolTopMeLivelliNessuno";
            this.TolTopMeLivelliNessuno.Size = new System.Drawing.Size(224, 22);
            this.TolTopMeLivelliNessuno.Text = "Solo livello Base";
            this.TolTopMeLivelliNessuno.Click += new System.EventHandler(this.TolTopMeLivelliNessuno_Click);
            // 
            // TolTopMeLivelliLiv1
            // 
            this.TolTopMeLivelliLiv1.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeLivelliLiv1.Image")));
            this.TolTopMeLivelliLiv1.Name = "TolTopMeLivelliLiv1";
            this.TolTopMeLivelliLiv1.Size = new System.Drawing.Size(224, 22);
            this.TolTopMeLivelliLiv1.Text = "Base + Componenti liv. 1";
            this.TolTopMeLivelliLiv1.Click += new System.EventHandler(this.TolTopMeLivelliLiv1_Click);
            // 
            // TolTopMeLivelliLiv2
            // 
            this.TolTopMeLivelliLiv2.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeLivelliLiv2.Image")));
            this.TolTopMeLivelliLiv2.Name = "TolTopMeLivelliLiv2";
            this.TolTopMeLivelliLiv2.Size = new System.Drawing.Size(224, 22);
            this.TolTopMeLivelliLiv2.Text = "Base + Componenti liv. 1,2";
            this.TolTopMeLivelliLiv2.Click += new System.EventHandler(this.TolTopMeLivelliLiv2_Click);
            // 
            // TolTopMeLivelliLiv3
            // 
            this.TolTopMeLivelliLiv3.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeLivelliLiv3.Image")));
            this.TolTopMeLivelliLiv3.Name = "TolTopMeLivelliLiv3";
            this.TolTopMeLivelliLiv3.Size = new System.Drawing.Size(224, 22);
            this.TolTopMeLivelliLiv3.Text = "Base + Componenti liv. 1,2,3";
            this.TolTopMeLivelliLiv3.Click += new System.EventHandler(this.TolTopMeLivelliLiv3_Click);
            // 
            // TolTopButAnteprima
            // 
            this.TolTopButAnteprima.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButAnteprima.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButAnteprima.Image")));
            this.TolTopButAnteprima.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButAnteprima.Name = "TolTopButAnteprima";
            this.TolTopButAnteprima.Size = new System.Drawing.Size(23, 22);
            this.TolTopButAnteprima.Text = "Anteprima";
            this.TolTopButAnteprima.ToolTipText = "Visualizza anteprima";
            this.TolTopButAnteprima.Click += new System.EventHandler(this.TolTopButAnteprima_Click);
            // 
            // TolTopSeparator6
            // 
            this.TolTopSeparator6.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.TolTopSeparator6.Name = "TolTopSeparator6";
            this.TolTopSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopDropFiltro
            // 
            this.TolTopDropFiltro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopDropFiltro.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolTopMeFiltroNessuno,
            this.TolTopMeFiltroAttiva,
            this.TolTopMeFiltroAttivaVedi,
            this.TolTopMeFiltroAttivaVediDisat,
            this.TolTopMeFiltroSeparator1,
            this.TolTopMeFiltroImposta});
            this.TolTopDropFiltro.Image = ((System.Drawing.Image)(resources.GetObject("TolTopDropFiltro.Image")));
            this.TolTopDropFiltro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopDropFiltro.Name = "TolTopDropFiltro";
            this.TolTopDropFiltro.Size = new System.Drawing.Size(29, 22);
            this.TolTopDropFiltro.Text = "Filtra azione";
            this.TolTopDropFiltro.ToolTipText = "Filtra da proprietà 3D";
            // 
            // TolTopMeFiltroNessuno
            // 
            this.TolTopMeFiltroNessuno.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeFiltroNessuno.Image")));
            this.TolTopMeFiltroNessuno.Name = "TolTopMeFiltroNessuno";
            this.TolTopMeFiltroNessuno.Size = new System.Drawing.Size(218, 22);
            this.TolTopMeFiltroNessuno.Text = "Filtri disattivati";
            this.TolTopMeFiltroNessuno.Click += new System.EventHandler(this.TolTopMeFiltroNessuno_Click);
            // 
            // TolTopMeFiltroAttiva
            // 
            this.TolTopMeFiltroAttiva.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeFiltroAttiva.Image")));
            this.TolTopMeFiltroAttiva.Name = "TolTopMeFiltroAttiva";
            this.TolTopMeFiltroAttiva.Size = new System.Drawing.Size(218, 22);
            this.TolTopMeFiltroAttiva.Text = "Filtri attivati";
            this.TolTopMeFiltroAttiva.Click += new System.EventHandler(this.TolTopMeFiltroAttiva_Click);
            // 
            // TolTopMeFiltroAttivaVedi
            // 
            this.TolTopMeFiltroAttivaVedi.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeFiltroAttivaVedi.Image")));
            this.TolTopMeFiltroAttivaVedi.Name = "TolTopMeFiltroAttivaVedi";
            this.TolTopMeFiltroAttivaVedi.Size = new System.Drawing.Size(218, 22);
            this.TolTopMeFiltroAttivaVedi.Text = "Filtri attivati e filtrati su lista";
            this.TolTopMeFiltroAttivaVedi.Visible = false;
            this.TolTopMeFiltroAttivaVedi.Click += new System.EventHandler(this.TolTopMeFiltroAttivaVedi_Click);
            // 
            // TolTopMeFiltroAttivaVediDisat
            // 
            this.TolTopMeFiltroAttivaVediDisat.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeFiltroAttivaVediDisat.Image")));
            this.TolTopMeFiltroAttivaVediDisat.Name = "TolTopMeFiltroAttivaVediDisat";
            this.TolTopMeFiltroAttivaVediDisat.Size = new System.Drawing.Size(218, 22);
            this.TolTopMeFiltroAttivaVediDisat.Visible = false;
            // 
            // TolTopMeFiltroSeparator1
            // 
            this.TolTopMeFiltroSeparator1.Name = "TolTopMeFiltroSeparator1";
            this.TolTopMeFiltroSeparator1.Size = new System.Drawing.Size(215, 6);
            // 
            // TolTopMeFiltroImposta
            // 
            this.TolTopMeFiltroImposta.Name = "TolTopMeFiltroImposta";
            this.TolTopMeFiltroImposta.Size = new System.Drawing.Size(218, 22);
            this.TolTopMeFiltroImposta.Text = "Imposta filtri ...";
            this.TolTopMeFiltroImposta.Click += new System.EventHandler(this.TolTopMeFiltroImposta_Click);
            // 
            // TolTopStrAzione
            // 
            this.TolTopStrAzione.BackColor = System.Drawing.Color.SandyBrown;
            this.TolTopStrAzione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TolTopStrAzione.Items.AddRange(new object[] {
            " Salva",
            " Stampa",
            " Salva e stampa"});
            this.TolTopStrAzione.Name = "TolTopStrAzione";
            this.TolTopStrAzione.Size = new System.Drawing.Size(107, 25);
            this.TolTopStrAzione.ToolTipText = "Selettore di azione";
            this.TolTopStrAzione.DropDown += new System.EventHandler(this.TolStrAzione_DropDown);
            this.TolTopStrAzione.DropDownClosed += new System.EventHandler(this.TolStrAzione_DropDownClosed);
            this.TolTopStrAzione.SelectedIndexChanged += new System.EventHandler(this.TolStrAzione_SelectedIndexChanged);
            this.TolTopStrAzione.MouseEnter += new System.EventHandler(this.TolTopStrAzione_MouseEnter);
            // 
            // TolTopSeparator7
            // 
            this.TolTopSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopSeparator7.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.TolTopSeparator7.Name = "TolTopSeparator7";
            this.TolTopSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopButCancella
            // 
            this.TolTopButCancella.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButCancella.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButCancella.Image")));
            this.TolTopButCancella.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButCancella.Name = "TolTopButCancella";
            this.TolTopButCancella.Size = new System.Drawing.Size(23, 22);
            this.TolTopButCancella.Text = "Cancella le liste";
            this.TolTopButCancella.Click += new System.EventHandler(this.TolTopButCancella_Click);
            // 
            // TolTopButPulisci
            // 
            this.TolTopButPulisci.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButPulisci.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButPulisci.Image")));
            this.TolTopButPulisci.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButPulisci.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolTopButPulisci.Name = "TolTopButPulisci";
            this.TolTopButPulisci.Size = new System.Drawing.Size(23, 22);
            this.TolTopButPulisci.Text = "Pulisce la lista";
            this.TolTopButPulisci.Click += new System.EventHandler(this.TolTopButPulisci_Click);
            // 
            // TolTopButPulisciTutto
            // 
            this.TolTopButPulisciTutto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButPulisciTutto.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButPulisciTutto.Image")));
            this.TolTopButPulisciTutto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButPulisciTutto.Name = "TolTopButPulisciTutto";
            this.TolTopButPulisciTutto.Size = new System.Drawing.Size(23, 22);
            this.TolTopButPulisciTutto.Text = "Pulisce entrambe le liste";
            this.TolTopButPulisciTutto.Click += new System.EventHandler(this.TolTopButPulisciTutto_Click);
            // 
            // TolTopButCopia
            // 
            this.TolTopButCopia.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButCopia.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButCopia.Image")));
            this.TolTopButCopia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButCopia.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolTopButCopia.Name = "TolTopButCopia";
            this.TolTopButCopia.Size = new System.Drawing.Size(23, 22);
            this.TolTopButCopia.Text = "Copia selezionati su appunti";
            this.TolTopButCopia.Click += new System.EventHandler(this.TolTopButCopia_Click);
            // 
            // TolTopButSeleziona
            // 
            this.TolTopButSeleziona.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButSeleziona.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButSeleziona.Image")));
            this.TolTopButSeleziona.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButSeleziona.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolTopButSeleziona.Name = "TolTopButSeleziona";
            this.TolTopButSeleziona.Size = new System.Drawing.Size(23, 22);
            this.TolTopButSeleziona.Text = "Seleziona tutto";
            this.TolTopButSeleziona.Click += new System.EventHandler(this.TolTopButSeleziona_Click);
            // 
            // TolTopButRefreshAperti
            // 
            this.TolTopButRefreshAperti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButRefreshAperti.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButRefreshAperti.Image")));
            this.TolTopButRefreshAperti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButRefreshAperti.Name = "TolTopButRefreshAperti";
            this.TolTopButRefreshAperti.Size = new System.Drawing.Size(23, 22);
            this.TolTopButRefreshAperti.Text = "Aggiorna File aperti";
            this.TolTopButRefreshAperti.Click += new System.EventHandler(this.TolTopButRefreshAperti_Click);
            // 
            // TolTopButRefreshLista
            // 
            this.TolTopButRefreshLista.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButRefreshLista.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButRefreshLista.Image")));
            this.TolTopButRefreshLista.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButRefreshLista.Name = "TolTopButRefreshLista";
            this.TolTopButRefreshLista.Size = new System.Drawing.Size(23, 22);
            this.TolTopButRefreshLista.Text = "Ricarica Lista";
            this.TolTopButRefreshLista.Click += new System.EventHandler(this.TolTopButRefreshLista_Click);
            // 
            // TolTopButOpzioni
            // 
            this.TolTopButOpzioni.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopButOpzioni.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButOpzioni.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButOpzioni.Image")));
            this.TolTopButOpzioni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButOpzioni.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.TolTopButOpzioni.Name = "TolTopButOpzioni";
            this.TolTopButOpzioni.Size = new System.Drawing.Size(23, 22);
            this.TolTopButOpzioni.Text = "Impostazioni";
            this.TolTopButOpzioni.ToolTipText = "Impostazioni...";
            this.TolTopButOpzioni.Click += new System.EventHandler(this.TolTopButOpzioni_Click);
            // 
            // TolTopButStampante
            // 
            this.TolTopButStampante.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopButStampante.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButStampante.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButStampante.Image")));
            this.TolTopButStampante.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButStampante.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolTopButStampante.Name = "TolTopButStampante";
            this.TolTopButStampante.Size = new System.Drawing.Size(23, 22);
            this.TolTopButStampante.Text = "Opzioni di Stampa";
            this.TolTopButStampante.ToolTipText = "Opzioni di Stampa...";
            this.TolTopButStampante.Click += new System.EventHandler(this.TolTopButStampante_Click);
            // 
            // TolTopButConferma
            // 
            this.TolTopButConferma.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopButConferma.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButConferma.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButConferma.Image")));
            this.TolTopButConferma.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButConferma.Name = "TolTopButConferma";
            this.TolTopButConferma.Size = new System.Drawing.Size(23, 22);
            this.TolTopButConferma.Text = "Conferma di salvataggio file";
            this.TolTopButConferma.Click += new System.EventHandler(this.TolTopButConferma_Click);
            // 
            // TolTopButTemporanei
            // 
            this.TolTopButTemporanei.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopButTemporanei.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopButTemporanei.Image = ((System.Drawing.Image)(resources.GetObject("TolTopButTemporanei.Image")));
            this.TolTopButTemporanei.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopButTemporanei.Name = "TolTopButTemporanei";
            this.TolTopButTemporanei.Size = new System.Drawing.Size(23, 22);
            this.TolTopButTemporanei.Text = "Impostazioni temporanee";
            this.TolTopButTemporanei.ToolTipText = "Impostazioni temporanee...";
            this.TolTopButTemporanei.Click += new System.EventHandler(this.TolTopButTemporanei_Click);
            // 
            // TolTopSeparator8
            // 
            this.TolTopSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopSeparator8.Name = "TolTopSeparator8";
            this.TolTopSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopDropRecenti
            // 
            this.TolTopDropRecenti.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopDropRecenti.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopDropRecenti.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolTopStripRecentiSave,
            this.TolTopStripRecentiLoad,
            this.TolTopStripSeparator1,
            this.TolTopStripRecentiSvuota});
            this.TolTopDropRecenti.Image = ((System.Drawing.Image)(resources.GetObject("TolTopDropRecenti.Image")));
            this.TolTopDropRecenti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopDropRecenti.Name = "TolTopDropRecenti";
            this.TolTopDropRecenti.Size = new System.Drawing.Size(29, 22);
            this.TolTopDropRecenti.Text = "File recenti";
            this.TolTopDropRecenti.Click += new System.EventHandler(this.TolTopDropRecenti_);
            this.TolTopDropRecenti.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolTopDropRecenti_);
            // 
            // TolTopStripRecentiSave
            // 
            this.TolTopStripRecentiSave.Name = "TolTopStripRecentiSave";
            this.TolTopStripRecentiSave.Size = new System.Drawing.Size(194, 22);
            this.TolTopStripRecentiSave.Text = "Salva aperti su Recenti";
            this.TolTopStripRecentiSave.Click += new System.EventHandler(this.TolTopStripRecentiSave_Click);
            // 
            // TolTopStripRecentiLoad
            // 
            this.TolTopStripRecentiLoad.Name = "TolTopStripRecentiLoad";
            this.TolTopStripRecentiLoad.Size = new System.Drawing.Size(194, 22);
            this.TolTopStripRecentiLoad.Text = "Carica aperti Recenti ...";
            this.TolTopStripRecentiLoad.Click += new System.EventHandler(this.TolTopStripRecentiLoad_Click);
            // 
            // TolTopStripSeparator1
            // 
            this.TolTopStripSeparator1.Name = "TolTopStripSeparator1";
            this.TolTopStripSeparator1.Size = new System.Drawing.Size(191, 6);
            // 
            // TolTopStripRecentiSvuota
            // 
            this.TolTopStripRecentiSvuota.Name = "TolTopStripRecentiSvuota";
            this.TolTopStripRecentiSvuota.Size = new System.Drawing.Size(194, 22);
            this.TolTopStripRecentiSvuota.Text = "Svuota lista Recenti";
            this.TolTopStripRecentiSvuota.Click += new System.EventHandler(this.TolTopStripRecentiSvuota_Click);
            // 
            // TolTopDropListe
            // 
            this.TolTopDropListe.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopDropListe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopDropListe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolTopMeListeSalva,
            this.TolTopMeListeAzioni});
            this.TolTopDropListe.Image = ((System.Drawing.Image)(resources.GetObject("TolTopDropListe.Image")));
            this.TolTopDropListe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopDropListe.Name = "TolTopDropListe";
            this.TolTopDropListe.Size = new System.Drawing.Size(29, 22);
            this.TolTopDropListe.Text = "toolStripDropDownButton1";
            this.TolTopDropListe.ToolTipText = "Salva / Carica liste";
            this.TolTopDropListe.Click += new System.EventHandler(this.TolTopDropListe_);
            this.TolTopDropListe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolTopDropListe_);
            // 
            // TolTopMeListeSalva
            // 
            this.TolTopMeListeSalva.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeListeSalva.Image")));
            this.TolTopMeListeSalva.Name = "TolTopMeListeSalva";
            this.TolTopMeListeSalva.Size = new System.Drawing.Size(168, 22);
            this.TolTopMeListeSalva.Text = "Salva Liste file";
            this.TolTopMeListeSalva.Click += new System.EventHandler(this.TolTopMeListeSalva_Click);
            // 
            // TolTopMeListeAzioni
            // 
            this.TolTopMeListeAzioni.Image = ((System.Drawing.Image)(resources.GetObject("TolTopMeListeAzioni.Image")));
            this.TolTopMeListeAzioni.Name = "TolTopMeListeAzioni";
            this.TolTopMeListeAzioni.Size = new System.Drawing.Size(168, 22);
            this.TolTopMeListeAzioni.Text = "Liste file salvate ...";
            this.TolTopMeListeAzioni.Click += new System.EventHandler(this.TolTopMeListeAzioni_Click);
            // 
            // TolTopSospensione
            // 
            this.TolTopSospensione.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopSospensione.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopSospensione.Image = ((System.Drawing.Image)(resources.GetObject("TolTopSospensione.Image")));
            this.TolTopSospensione.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopSospensione.Margin = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.TolTopSospensione.Name = "TolTopSospensione";
            this.TolTopSospensione.Size = new System.Drawing.Size(23, 22);
            this.TolTopSospensione.Text = "toolStripButton1";
            this.TolTopSospensione.ToolTipText = "Sospende Salva e Controlla";
            this.TolTopSospensione.Click += new System.EventHandler(this.TolTopSospensione_Click);
            // 
            // TolTopSeparator9
            // 
            this.TolTopSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolTopSeparator9.Name = "TolTopSeparator9";
            this.TolTopSeparator9.Size = new System.Drawing.Size(6, 25);
            // 
            // TolTopImmage
            // 
            this.TolTopImmage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolTopImmage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImmagineAzioneFull,
            this.ImmagineAzioneSel,
            this.ImmagineCarica,
            this.ImagineCaricaSel,
            this.ImmagineAggiungi,
            this.ImmagineAggiungiSel,
            this.ImmageSospendi,
            this.ImmageAnnullaSospendi});
            this.TolTopImmage.Image = ((System.Drawing.Image)(resources.GetObject("TolTopImmage.Image")));
            this.TolTopImmage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolTopImmage.Name = "TolTopImmage";
            this.TolTopImmage.Size = new System.Drawing.Size(29, 22);
            this.TolTopImmage.Text = "toolStripDropDownButton1";
            this.TolTopImmage.Visible = false;
            // 
            // ImmagineAzioneFull
            // 
            this.ImmagineAzioneFull.Image = ((System.Drawing.Image)(resources.GetObject("ImmagineAzioneFull.Image")));
            this.ImmagineAzioneFull.Name = "ImmagineAzioneFull";
            this.ImmagineAzioneFull.Size = new System.Drawing.Size(180, 22);
            this.ImmagineAzioneFull.Text = "toolStripMenuItem2";
            // 
            // ImmagineAzioneSel
            // 
            this.ImmagineAzioneSel.Image = ((System.Drawing.Image)(resources.GetObject("ImmagineAzioneSel.Image")));
            this.ImmagineAzioneSel.Name = "ImmagineAzioneSel";
            this.ImmagineAzioneSel.Size = new System.Drawing.Size(180, 22);
            this.ImmagineAzioneSel.Text = "toolStripMenuItem3";
            // 
            // ImmagineCarica
            // 
            this.ImmagineCarica.Image = ((System.Drawing.Image)(resources.GetObject("ImmagineCarica.Image")));
            this.ImmagineCarica.Name = "ImmagineCarica";
            this.ImmagineCarica.Size = new System.Drawing.Size(180, 22);
            this.ImmagineCarica.Text = "toolStripMenuItem2";
            // 
            // ImagineCaricaSel
            // 
            this.ImagineCaricaSel.Image = ((System.Drawing.Image)(resources.GetObject("ImagineCaricaSel.Image")));
            this.ImagineCaricaSel.Name = "ImagineCaricaSel";
            this.ImagineCaricaSel.Size = new System.Drawing.Size(180, 22);
            this.ImagineCaricaSel.Text = "toolStripMenuItem3";
            // 
            // ImmagineAggiungi
            // 
            this.ImmagineAggiungi.Image = ((System.Drawing.Image)(resources.GetObject("ImmagineAggiungi.Image")));
            this.ImmagineAggiungi.Name = "ImmagineAggiungi";
            this.ImmagineAggiungi.Size = new System.Drawing.Size(180, 22);
            this.ImmagineAggiungi.Text = "toolStripMenuItem4";
            // 
            // ImmagineAggiungiSel
            // 
            this.ImmagineAggiungiSel.Image = ((System.Drawing.Image)(resources.GetObject("ImmagineAggiungiSel.Image")));
            this.ImmagineAggiungiSel.Name = "ImmagineAggiungiSel";
            this.ImmagineAggiungiSel.Size = new System.Drawing.Size(180, 22);
            this.ImmagineAggiungiSel.Text = "toolStripMenuItem2";
            // 
            // ImmageSospendi
            // 
            this.ImmageSospendi.Image = ((System.Drawing.Image)(resources.GetObject("ImmageSospendi.Image")));
            this.ImmageSospendi.Name = "ImmageSospendi";
            this.ImmageSospendi.Size = new System.Drawing.Size(180, 22);
            this.ImmageSospendi.Text = "toolStripMenuItem2";
            // 
            // ImmageAnnullaSospendi
            // 
            this.ImmageAnnullaSospendi.Image = ((System.Drawing.Image)(resources.GetObject("ImmageAnnullaSospendi.Image")));
            this.ImmageAnnullaSospendi.Name = "ImmageAnnullaSospendi";
            this.ImmageAnnullaSospendi.Size = new System.Drawing.Size(180, 22);
            this.ImmageAnnullaSospendi.Text = "toolStripMenuItem3";
            // 
            // LisElementi
            // 
            this.LisElementi.AllowColumnReorder = true;
            this.LisElementi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LisElementi.BackColor = System.Drawing.SystemColors.Window;
            this.LisElementi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Ch_Type,
            this.Ch_InfoListaNasc,
            this.Ch_Level,
            this.Ch_NomeFile,
            this.Ch_PercorsoFile,
            this.Ch00_Titolo,
            this.Ch01_Oggetto,
            this.Ch02_Autore,
            this.Ch03_Chiave,
            this.Ch04_Commenti,
            this.Ch05_Categoria,
            this.Ch06_Manager,
            this.Ch07_Azienda,
            this.Ch08_Stato,
            this.Ch09_NumDocumento,
            this.Ch10_Revision,
            this.Ch11_Progetto});
            this.LisElementi.ContextMenuStrip = this.SwitchViewMenu;
            this.LisElementi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LisElementi.FullRowSelect = true;
            this.LisElementi.GridLines = true;
            this.LisElementi.Location = new System.Drawing.Point(3, 4);
            this.LisElementi.Name = "LisElementi";
            this.LisElementi.Size = new System.Drawing.Size(1068, 399);
            this.LisElementi.SmallImageList = this.ImlListView;
            this.LisElementi.TabIndex = 6;
            this.LisElementi.UseCompatibleStateImageBehavior = false;
            this.LisElementi.View = System.Windows.Forms.View.Details;
            this.LisElementi.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.LisElementi_ColumnClick);
            this.LisElementi.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.LisElementi_ColumnReordered);
            this.LisElementi.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.LisElementi_ColumnWidthChanged);
            this.LisElementi.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.LisElementi_ColumnWidthChanging);
            this.LisElementi.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.LisElementi_ItemChecked);
            this.LisElementi.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LisElementi_ItemDrag);
            this.LisElementi.SelectedIndexChanged += new System.EventHandler(this.LisElementi_SelectedIndexChanged);
            this.LisElementi.Click += new System.EventHandler(this.LisElementi_Click);
            this.LisElementi.DoubleClick += new System.EventHandler(this.LisElementi_DoubleClick);
            this.LisElementi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LisElementi_KeyDown);
            this.LisElementi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LisElementi_MouseClick);
            this.LisElementi.MouseEnter += new System.EventHandler(this.LisElementi_MouseEnter);
            this.LisElementi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.LisElementi_MouseUp);
            // 
            // Ch_Type
            // 
            this.Ch_Type.Text = "#Ch_type";
            this.Ch_Type.Width = 30;
            // 
            // Ch_InfoListaNasc
            // 
            this.Ch_InfoListaNasc.Tag = "( Azioni su file collegato )";
            this.Ch_InfoListaNasc.Text = "#Ch_InfoListaNasc";
            this.Ch_InfoListaNasc.Width = 15;
            // 
            // Ch_Level
            // 
            this.Ch_Level.Tag = "( Livello e Segnala aperti )";
            this.Ch_Level.Text = "...";
            this.Ch_Level.Width = 101;
            // 
            // Ch_NomeFile
            // 
            this.Ch_NomeFile.Tag = "Codice";
            this.Ch_NomeFile.Text = "Codice";
            // 
            // Ch_PercorsoFile
            // 
            this.Ch_PercorsoFile.Tag = "Percorso";
            this.Ch_PercorsoFile.Text = "Percorso";
            // 
            // Ch00_Titolo
            // 
            this.Ch00_Titolo.Tag = "Titolo";
            this.Ch00_Titolo.Text = "Titolo";
            // 
            // Ch01_Oggetto
            // 
            this.Ch01_Oggetto.Tag = "Oggetto";
            this.Ch01_Oggetto.Text = "Oggetto";
            // 
            // Ch02_Autore
            // 
            this.Ch02_Autore.Tag = "Autore";
            this.Ch02_Autore.Text = "Autore";
            // 
            // Ch03_Chiave
            // 
            this.Ch03_Chiave.Tag = "p.Chiave";
            this.Ch03_Chiave.Text = "p.Chiave";
            // 
            // Ch04_Commenti
            // 
            this.Ch04_Commenti.Tag = "Commenti";
            this.Ch04_Commenti.Text = "Commenti";
            // 
            // Ch05_Categoria
            // 
            this.Ch05_Categoria.Tag = "Categoria";
            this.Ch05_Categoria.Text = "Categoria";
            // 
            // Ch06_Manager
            // 
            this.Ch06_Manager.Tag = "Manager";
            this.Ch06_Manager.Text = "Manager";
            // 
            // Ch07_Azienda
            // 
            this.Ch07_Azienda.Tag = "Azienda";
            this.Ch07_Azienda.Text = "Azienda";
            // 
            // Ch08_Stato
            // 
            this.Ch08_Stato.Tag = "Stato";
            this.Ch08_Stato.Text = "Stato";
            this.Ch08_Stato.Width = 87;
            // 
            // Ch09_NumDocumento
            // 
            this.Ch09_NumDocumento.Tag = "n.Documento";
            this.Ch09_NumDocumento.Text = "n.Documento";
            // 
            // Ch10_Revision
            // 
            this.Ch10_Revision.Tag = "n.Revisione";
            this.Ch10_Revision.Text = "n.Revisione";
            // 
            // Ch11_Progetto
            // 
            this.Ch11_Progetto.Tag = "n.Progetto";
            this.Ch11_Progetto.Text = "n.Progetto";
            this.Ch11_Progetto.Width = 159;
            // 
            // SwitchViewMenu
            // 
            this.SwitchViewMenu.Name = "regularListViewMenu";
            this.SwitchViewMenu.ShowImageMargin = false;
            this.SwitchViewMenu.Size = new System.Drawing.Size(36, 4);
            this.SwitchViewMenu.Opening += new System.ComponentModel.CancelEventHandler(this.SwitchViewMenu_Opening);
            // 
            // GrigliaMenu
            // 
            this.GrigliaMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolMenNascondiColonna,
            this.TolMenColonnaFiltroGr,
            this.TolMenColonnaFiltroFl,
            this.TolMenGestisciColonne,
            this.TolMenSeparator1,
            this.TolMenAggiornaLista,
            this.TolMenSeparator2,
            this.TolMenAttivaFile,
            this.TolMenFileAltraLista,
            this.TolMenApriFileSelezione,
            this.TolMenChiudiFile,
            this.TolMenChiudiFileSelezione,
            this.TolMenSeparator3,
            this.TolMenProprietaFile,
            this.TolMenPercorsoOpen,
            this.TolMenPercorso,
            this.TolMenPercorsoSelezione,
            this.TolMenSeparator4,
            this.TolMenPulisceRiga,
            this.TolMenPulisceSelezione,
            this.TolMenScaricaRiga,
            this.TolMenScaricaSelezione,
            this.TolMenScaricaChiudeRiga,
            this.TolMenScaricaChiudeSelezione});
            this.GrigliaMenu.Name = "headerMenu";
            this.GrigliaMenu.ShowImageMargin = false;
            this.GrigliaMenu.Size = new System.Drawing.Size(227, 468);
            this.GrigliaMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.HeaderMenu_Closing);
            // 
            // TolMenNascondiColonna
            // 
            this.TolMenNascondiColonna.Name = "TolMenNascondiColonna";
            this.TolMenNascondiColonna.Size = new System.Drawing.Size(226, 22);
            this.TolMenNascondiColonna.Text = "Nasconde colonna :";
            this.TolMenNascondiColonna.Click += new System.EventHandler(this.TolMenNascondiColonna_Click);
            // 
            // TolMenColonnaFiltroGr
            // 
            this.TolMenColonnaFiltroGr.Name = "TolMenColonnaFiltroGr";
            this.TolMenColonnaFiltroGr.Size = new System.Drawing.Size(226, 22);
            this.TolMenColonnaFiltroGr.Text = "Gruppi Filtro su colonna :";
            this.TolMenColonnaFiltroGr.Click += new System.EventHandler(this.TolMenColonnaFiltroGr_Click);
            // 
            // TolMenColonnaFiltroFl
            // 
            this.TolMenColonnaFiltroFl.Name = "TolMenColonnaFiltroFl";
            this.TolMenColonnaFiltroFl.Size = new System.Drawing.Size(226, 22);
            this.TolMenColonnaFiltroFl.Text = "Filtro su colonna :";
            this.TolMenColonnaFiltroFl.Click += new System.EventHandler(this.TolMenColonnaFiltroFi_Click);
            // 
            // TolMenGestisciColonne
            // 
            this.TolMenGestisciColonne.Name = "TolMenGestisciColonne";
            this.TolMenGestisciColonne.Size = new System.Drawing.Size(226, 22);
            this.TolMenGestisciColonne.Text = "Gestione Colonne...";
            this.TolMenGestisciColonne.Click += new System.EventHandler(this.TolMenGestisciColonne_Click);
            // 
            // TolMenSeparator1
            // 
            this.TolMenSeparator1.Name = "TolMenSeparator1";
            this.TolMenSeparator1.Size = new System.Drawing.Size(223, 6);
            // 
            // TolMenAggiornaLista
            // 
            this.TolMenAggiornaLista.Name = "TolMenAggiornaLista";
            this.TolMenAggiornaLista.Size = new System.Drawing.Size(226, 22);
            this.TolMenAggiornaLista.Text = "Aggiorna File aperti";
            this.TolMenAggiornaLista.Click += new System.EventHandler(this.TolMenAggiornaLista_Click);
            // 
            // TolMenSeparator2
            // 
            this.TolMenSeparator2.Name = "TolMenSeparator2";
            this.TolMenSeparator2.Size = new System.Drawing.Size(223, 6);
            // 
            // TolMenAttivaFile
            // 
            this.TolMenAttivaFile.Name = "TolMenAttivaFile";
            this.TolMenAttivaFile.Size = new System.Drawing.Size(226, 22);
            this.TolMenAttivaFile.Text = "Apre / Attiva File";
            this.TolMenAttivaFile.Click += new System.EventHandler(this.TolMenAttivaFile_Click);
            // 
            // TolMenFileAltraLista
            // 
            this.TolMenFileAltraLista.Name = "TolMenFileAltraLista";
            this.TolMenFileAltraLista.Size = new System.Drawing.Size(226, 22);
            this.TolMenFileAltraLista.Text = "Apre File altra lista";
            this.TolMenFileAltraLista.Click += new System.EventHandler(this.TolMenFileAltraLista_Click);
            // 
            // TolMenApriFileSelezione
            // 
            this.TolMenApriFileSelezione.Name = "TolMenApriFileSelezione";
            this.TolMenApriFileSelezione.Size = new System.Drawing.Size(226, 22);
            this.TolMenApriFileSelezione.Text = "Apre File selezionati";
            this.TolMenApriFileSelezione.Click += new System.EventHandler(this.TolMenApriFileSelezione_Click);
            // 
            // TolMenChiudiFile
            // 
            this.TolMenChiudiFile.AutoToolTip = true;
            this.TolMenChiudiFile.Name = "TolMenChiudiFile";
            this.TolMenChiudiFile.Size = new System.Drawing.Size(226, 22);
            this.TolMenChiudiFile.Text = "Chiude File";
            this.TolMenChiudiFile.Click += new System.EventHandler(this.TolMenChiudiFile_Click);
            // 
            // TolMenChiudiFileSelezione
            // 
            this.TolMenChiudiFileSelezione.Name = "TolMenChiudiFileSelezione";
            this.TolMenChiudiFileSelezione.Size = new System.Drawing.Size(226, 22);
            this.TolMenChiudiFileSelezione.Text = "Chiude File selezionati";
            this.TolMenChiudiFileSelezione.Click += new System.EventHandler(this.TolMenChiudiFileSelezione_Click);
            // 
            // TolMenSeparator3
            // 
            this.TolMenSeparator3.Name = "TolMenSeparator3";
            this.TolMenSeparator3.Size = new System.Drawing.Size(223, 6);
            // 
            // TolMenProprietaFile
            // 
            this.TolMenProprietaFile.Name = "TolMenProprietaFile";
            this.TolMenProprietaFile.Size = new System.Drawing.Size(226, 22);
            this.TolMenProprietaFile.Text = "Modifica proprietà File...";
            this.TolMenProprietaFile.Click += new System.EventHandler(this.TolMenProprietaFile_Click);
            // 
            // TolMenPercorsoOpen
            // 
            this.TolMenPercorsoOpen.Name = "TolMenPercorsoOpen";
            this.TolMenPercorsoOpen.Size = new System.Drawing.Size(226, 22);
            this.TolMenPercorsoOpen.Text = "Apre percorso File...";
            this.TolMenPercorsoOpen.Click += new System.EventHandler(this.TolMenPercorsoOpen_Click);
            // 
            // TolMenPercorso
            // 
            this.TolMenPercorso.Name = "TolMenPercorso";
            this.TolMenPercorso.Size = new System.Drawing.Size(226, 22);
            this.TolMenPercorso.Text = "Copia percorso File";
            this.TolMenPercorso.Click += new System.EventHandler(this.TolMenPercorso_Click);
            // 
            // TolMenPercorsoSelezione
            // 
            this.TolMenPercorsoSelezione.Name = "TolMenPercorsoSelezione";
            this.TolMenPercorsoSelezione.Size = new System.Drawing.Size(226, 22);
            this.TolMenPercorsoSelezione.Text = "Copia percorsi File selezionati";
            this.TolMenPercorsoSelezione.Click += new System.EventHandler(this.TolMenPercorsoSelezione_Click);
            // 
            // TolMenSeparator4
            // 
            this.TolMenSeparator4.Name = "TolMenSeparator4";
            this.TolMenSeparator4.Size = new System.Drawing.Size(223, 6);
            // 
            // TolMenPulisceRiga
            // 
            this.TolMenPulisceRiga.Name = "TolMenPulisceRiga";
            this.TolMenPulisceRiga.Size = new System.Drawing.Size(226, 22);
            this.TolMenPulisceRiga.Text = "Pulisce riga";
            this.TolMenPulisceRiga.Click += new System.EventHandler(this.TolMenPulisceRiga_Click);
            // 
            // TolMenPulisceSelezione
            // 
            this.TolMenPulisceSelezione.Name = "TolMenPulisceSelezione";
            this.TolMenPulisceSelezione.Size = new System.Drawing.Size(226, 22);
            this.TolMenPulisceSelezione.Text = "Pulisce righe selezionate";
            this.TolMenPulisceSelezione.Click += new System.EventHandler(this.TolMenPulisceSelezione_Click);
            // 
            // TolMenScaricaRiga
            // 
            this.TolMenScaricaRiga.Name = "TolMenScaricaRiga";
            this.TolMenScaricaRiga.Size = new System.Drawing.Size(226, 22);
            this.TolMenScaricaRiga.Text = "Scarica elemento";
            this.TolMenScaricaRiga.Click += new System.EventHandler(this.TolMenScaricaRiga_Click);
            // 
            // TolMenScaricaSelezione
            // 
            this.TolMenScaricaSelezione.Name = "TolMenScaricaSelezione";
            this.TolMenScaricaSelezione.Size = new System.Drawing.Size(226, 22);
            this.TolMenScaricaSelezione.Text = "Scarica elementi selezionati";
            this.TolMenScaricaSelezione.Click += new System.EventHandler(this.TolMenScaricaSelezione_Click);
            // 
            // TolMenScaricaChiudeRiga
            // 
            this.TolMenScaricaChiudeRiga.Name = "TolMenScaricaChiudeRiga";
            this.TolMenScaricaChiudeRiga.Size = new System.Drawing.Size(226, 22);
            this.TolMenScaricaChiudeRiga.Text = "Scarica e Chiude elemento";
            this.TolMenScaricaChiudeRiga.Click += new System.EventHandler(this.TolMenScaricaChiudeRiga_Click);
            // 
            // TolMenScaricaChiudeSelezione
            // 
            this.TolMenScaricaChiudeSelezione.Name = "TolMenScaricaChiudeSelezione";
            this.TolMenScaricaChiudeSelezione.Size = new System.Drawing.Size(226, 22);
            this.TolMenScaricaChiudeSelezione.Text = "Scarica e Chiude elem. selezionati";
            this.TolMenScaricaChiudeSelezione.Click += new System.EventHandler(this.TolMenScaricaChiudeSelezione_Click);
            // 
            // TolStripBase
            // 
            this.TolStripBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TolStripBase.AutoSize = false;
            this.TolStripBase.Dock = System.Windows.Forms.DockStyle.None;
            this.TolStripBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolButProprieta,
            this.TolButDraftSel,
            this.TolButUndo,
            this.TolStrUndo,
            this.TolButRedo,
            this.TolStrRedo,
            this.TolStripSeparator1,
            this.TolButSalvaInvio,
            this.TolBaseStripImmageAzione,
            this.TolStripSeparator2,
            this.TolButApri,
            this.TolStripSeparator3,
            this.TolButChekSelSalva,
            this.TolBaseStripImmageSelSalva,
            this.TolButSalvaAp,
            this.TolButSalvaSel,
            this.TolLabNumRighe,
            this.TolButChiudi,
            this.TolButChiudiSel,
            this.TolButCaricaSel});
            this.TolStripBase.Location = new System.Drawing.Point(0, 462);
            this.TolStripBase.Name = "TolStripBase";
            this.TolStripBase.Size = new System.Drawing.Size(1053, 28);
            this.TolStripBase.TabIndex = 8;
            this.TolStripBase.Text = "toolStrip1";
            this.TolStripBase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolStripBase_MouseDown);
            this.TolStripBase.MouseEnter += new System.EventHandler(this.TolStripBase_MouseEnter);
            // 
            // TolButProprieta
            // 
            this.TolButProprieta.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButProprieta.Image = ((System.Drawing.Image)(resources.GetObject("TolButProprieta.Image")));
            this.TolButProprieta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButProprieta.Name = "TolButProprieta";
            this.TolButProprieta.Size = new System.Drawing.Size(23, 25);
            this.TolButProprieta.Text = "Proprietà file attivo";
            this.TolButProprieta.Click += new System.EventHandler(this.TolButProprieta_Click);
            // 
            // TolButDraftSel
            // 
            this.TolButDraftSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButDraftSel.Image = ((System.Drawing.Image)(resources.GetObject("TolButDraftSel.Image")));
            this.TolButDraftSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButDraftSel.Name = "TolButDraftSel";
            this.TolButDraftSel.Size = new System.Drawing.Size(23, 25);
            this.TolButDraftSel.Text = "Draft file selezionato SE";
            this.TolButDraftSel.Click += new System.EventHandler(this.TolButDraftSel_Click);
            // 
            // TolButUndo
            // 
            this.TolButUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButUndo.Image = ((System.Drawing.Image)(resources.GetObject("TolButUndo.Image")));
            this.TolButUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButUndo.Name = "TolButUndo";
            this.TolButUndo.Size = new System.Drawing.Size(23, 25);
            this.TolButUndo.Text = "Undo file attivo";
            this.TolButUndo.Click += new System.EventHandler(this.TolButUndo_Click);
            this.TolButUndo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolButUndo_MouseDown);
            this.TolButUndo.MouseLeave += new System.EventHandler(this.TolButUndo_MouseLeave);
            this.TolButUndo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TolButUndo_MouseUp);
            // 
            // TolStrUndo
            // 
            this.TolStrUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStrUndo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolStrUndoItem00});
            this.TolStrUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStrUndo.Name = "TolStrUndo";
            this.TolStrUndo.Size = new System.Drawing.Size(13, 25);
            this.TolStrUndo.Text = "Lista di Undo file attivo";
            this.TolStrUndo.DropDownClosed += new System.EventHandler(this.TolStrUndo_DropDownClosed);
            this.TolStrUndo.DropDownOpening += new System.EventHandler(this.TolStrUndo_DropDownOpening);
            // 
            // TolStrUndoItem00
            // 
            this.TolStrUndoItem00.Name = "TolStrUndoItem00";
            this.TolStrUndoItem00.Size = new System.Drawing.Size(169, 22);
            this.TolStrUndoItem00.Text = "TolStrUndoItem00";
            this.TolStrUndoItem00.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolStrUndoItem_MouseDown);
            this.TolStrUndoItem00.MouseEnter += new System.EventHandler(this.TolStrUndoItem_MouseEnter);
            this.TolStrUndoItem00.MouseLeave += new System.EventHandler(this.TolStrUndoItem_MouseLeave);
            // 
            // TolButRedo
            // 
            this.TolButRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButRedo.Image = ((System.Drawing.Image)(resources.GetObject("TolButRedo.Image")));
            this.TolButRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButRedo.Name = "TolButRedo";
            this.TolButRedo.Size = new System.Drawing.Size(23, 25);
            this.TolButRedo.Text = "Redo file attivo";
            this.TolButRedo.Click += new System.EventHandler(this.TolButRedo_Click);
            this.TolButRedo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolButRedo_MouseDown);
            this.TolButRedo.MouseLeave += new System.EventHandler(this.TolButRedo_MouseLeave);
            this.TolButRedo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TolButRedo_MouseUp);
            // 
            // TolStrRedo
            // 
            this.TolStrRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStrRedo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolStrRedoItem00});
            this.TolStrRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStrRedo.Name = "TolStrRedo";
            this.TolStrRedo.Size = new System.Drawing.Size(13, 25);
            this.TolStrRedo.Text = "Lista di Redo file attivo";
            this.TolStrRedo.DropDownClosed += new System.EventHandler(this.TolStrRedo_DropDownClosed);
            this.TolStrRedo.DropDownOpening += new System.EventHandler(this.TolStrRedo_DropDownOpening);
            // 
            // TolStrRedoItem00
            // 
            this.TolStrRedoItem00.Name = "TolStrRedoItem00";
            this.TolStrRedoItem00.Size = new System.Drawing.Size(167, 22);
            this.TolStrRedoItem00.Text = "TolStrRedoItem00";
            this.TolStrRedoItem00.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolStrRedoItem_MouseDown);
            this.TolStrRedoItem00.MouseEnter += new System.EventHandler(this.TolStrRedoItem_MouseEnter);
            this.TolStrRedoItem00.MouseLeave += new System.EventHandler(this.TolStrRedoItem_MouseLeave);
            // 
            // TolStripSeparator1
            // 
            this.TolStripSeparator1.Name = "TolStripSeparator1";
            this.TolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // TolButSalvaInvio
            // 
            this.TolButSalvaInvio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSalvaInvio.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaInvio.Image")));
            this.TolButSalvaInvio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaInvio.Margin = new System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolButSalvaInvio.Name = "TolButSalvaInvio";
            this.TolButSalvaInvio.Size = new System.Drawing.Size(23, 25);
            this.TolButSalvaInvio.Text = "Salva attivo Invio";
            this.TolButSalvaInvio.Click += new System.EventHandler(this.TolButSalvaInvio_Click);
            // 
            // TolBaseStripImmageAzione
            // 
            this.TolBaseStripImmageAzione.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolBaseStripImmageAzione.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImmageSalvaToolBaseStripAzione,
            this.ImmageStampaToolBaseStripAzione,
            this.ImmageSalvaStampaToolBaseStripAzione});
            this.TolBaseStripImmageAzione.Image = ((System.Drawing.Image)(resources.GetObject("TolBaseStripImmageAzione.Image")));
            this.TolBaseStripImmageAzione.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBaseStripImmageAzione.Name = "TolBaseStripImmageAzione";
            this.TolBaseStripImmageAzione.Size = new System.Drawing.Size(29, 25);
            this.TolBaseStripImmageAzione.Text = "toolStripDropDownButton1";
            this.TolBaseStripImmageAzione.Visible = false;
            // 
            // ImmageSalvaToolBaseStripAzione
            // 
            this.ImmageSalvaToolBaseStripAzione.Image = ((System.Drawing.Image)(resources.GetObject("ImmageSalvaToolBaseStripAzione.Image")));
            this.ImmageSalvaToolBaseStripAzione.Name = "ImmageSalvaToolBaseStripAzione";
            this.ImmageSalvaToolBaseStripAzione.Size = new System.Drawing.Size(180, 22);
            this.ImmageSalvaToolBaseStripAzione.Text = "toolStripMenuItem2";
            // 
            // ImmageStampaToolBaseStripAzione
            // 
            this.ImmageStampaToolBaseStripAzione.Image = ((System.Drawing.Image)(resources.GetObject("ImmageStampaToolBaseStripAzione.Image")));
            this.ImmageStampaToolBaseStripAzione.Name = "ImmageStampaToolBaseStripAzione";
            this.ImmageStampaToolBaseStripAzione.Size = new System.Drawing.Size(180, 22);
            this.ImmageStampaToolBaseStripAzione.Text = "toolStripMenuItem3";
            // 
            // ImmageSalvaStampaToolBaseStripAzione
            // 
            this.ImmageSalvaStampaToolBaseStripAzione.Image = ((System.Drawing.Image)(resources.GetObject("ImmageSalvaStampaToolBaseStripAzione.Image")));
            this.ImmageSalvaStampaToolBaseStripAzione.Name = "ImmageSalvaStampaToolBaseStripAzione";
            this.ImmageSalvaStampaToolBaseStripAzione.Size = new System.Drawing.Size(180, 22);
            this.ImmageSalvaStampaToolBaseStripAzione.Text = "toolStripMenuItem4";
            // 
            // TolStripSeparator2
            // 
            this.TolStripSeparator2.Name = "TolStripSeparator2";
            this.TolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            // 
            // TolButApri
            // 
            this.TolButApri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButApri.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TolButApri.Image = ((System.Drawing.Image)(resources.GetObject("TolButApri.Image")));
            this.TolButApri.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButApri.Name = "TolButApri";
            this.TolButApri.Size = new System.Drawing.Size(60, 25);
            this.TolButApri.Text = "TolButApri";
            this.TolButApri.ToolTipText = "File collegato";
            this.TolButApri.Click += new System.EventHandler(this.TolButApri_Click);
            // 
            // TolStripSeparator3
            // 
            this.TolStripSeparator3.Name = "TolStripSeparator3";
            this.TolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            // 
            // TolButChekSelSalva
            // 
            this.TolButChekSelSalva.AutoSize = false;
            this.TolButChekSelSalva.Checked = true;
            this.TolButChekSelSalva.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolButChekSelSalva.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButChekSelSalva.Image = ((System.Drawing.Image)(resources.GetObject("TolButChekSelSalva.Image")));
            this.TolButChekSelSalva.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButChekSelSalva.Margin = new System.Windows.Forms.Padding(3, 2, 0, 3);
            this.TolButChekSelSalva.Name = "TolButChekSelSalva";
            this.TolButChekSelSalva.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.TolButChekSelSalva.Size = new System.Drawing.Size(16, 23);
            this.TolButChekSelSalva.Text = "Attiva checked/selezionati";
            this.TolButChekSelSalva.ToolTipText = "Azioni su : Checked / Selezionati";
            this.TolButChekSelSalva.Click += new System.EventHandler(this.TolButChekSelSalva_Click);
            // 
            // TolBaseStripImmageSelSalva
            // 
            this.TolBaseStripImmageSelSalva.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolBaseStripImmageSelSalva.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ImmageToolBaseSelSalvaChe,
            this.ImmageToolBaseSelSalvaSel});
            this.TolBaseStripImmageSelSalva.Image = ((System.Drawing.Image)(resources.GetObject("TolBaseStripImmageSelSalva.Image")));
            this.TolBaseStripImmageSelSalva.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolBaseStripImmageSelSalva.Name = "TolBaseStripImmageSelSalva";
            this.TolBaseStripImmageSelSalva.Size = new System.Drawing.Size(29, 25);
            this.TolBaseStripImmageSelSalva.Text = "toolStripDropDownButton1";
            this.TolBaseStripImmageSelSalva.Visible = false;
            // 
            // ImmageToolBaseSelSalvaChe
            // 
            this.ImmageToolBaseSelSalvaChe.Image = ((System.Drawing.Image)(resources.GetObject("ImmageToolBaseSelSalvaChe.Image")));
            this.ImmageToolBaseSelSalvaChe.Name = "ImmageToolBaseSelSalvaChe";
            this.ImmageToolBaseSelSalvaChe.Size = new System.Drawing.Size(180, 22);
            this.ImmageToolBaseSelSalvaChe.Text = "toolStripMenuItem2";
            // 
            // ImmageToolBaseSelSalvaSel
            // 
            this.ImmageToolBaseSelSalvaSel.Image = ((System.Drawing.Image)(resources.GetObject("ImmageToolBaseSelSalvaSel.Image")));
            this.ImmageToolBaseSelSalvaSel.Name = "ImmageToolBaseSelSalvaSel";
            this.ImmageToolBaseSelSalvaSel.Size = new System.Drawing.Size(180, 22);
            this.ImmageToolBaseSelSalvaSel.Text = "toolStripMenuItem3";
            // 
            // TolButSalvaAp
            // 
            this.TolButSalvaAp.AutoSize = false;
            this.TolButSalvaAp.Checked = true;
            this.TolButSalvaAp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolButSalvaAp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButSalvaAp.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.TolButSalvaAp.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaAp.Image")));
            this.TolButSalvaAp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaAp.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.TolButSalvaAp.Name = "TolButSalvaAp";
            this.TolButSalvaAp.Size = new System.Drawing.Size(105, 23);
            this.TolButSalvaAp.Text = "Salva aperti";
            this.TolButSalvaAp.Click += new System.EventHandler(this.TolButSalvaAp_Click);
            // 
            // TolButSalvaSel
            // 
            this.TolButSalvaSel.AutoSize = false;
            this.TolButSalvaSel.Checked = true;
            this.TolButSalvaSel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolButSalvaSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButSalvaSel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.TolButSalvaSel.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaSel.Image")));
            this.TolButSalvaSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaSel.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.TolButSalvaSel.Name = "TolButSalvaSel";
            this.TolButSalvaSel.Size = new System.Drawing.Size(105, 23);
            this.TolButSalvaSel.Text = "Salva selezionati";
            this.TolButSalvaSel.Click += new System.EventHandler(this.TolButSalvaSel_Click);
            // 
            // TolLabNumRighe
            // 
            this.TolLabNumRighe.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.TolLabNumRighe.Name = "TolLabNumRighe";
            this.TolLabNumRighe.Size = new System.Drawing.Size(30, 25);
            this.TolLabNumRighe.Text = "nr. 0";
            this.TolLabNumRighe.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TolLabNumRighe_MouseDown);
            // 
            // TolButChiudi
            // 
            this.TolButChiudi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButChiudi.AutoSize = false;
            this.TolButChiudi.BackColor = System.Drawing.SystemColors.Control;
            this.TolButChiudi.Checked = true;
            this.TolButChiudi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolButChiudi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButChiudi.Image = ((System.Drawing.Image)(resources.GetObject("TolButChiudi.Image")));
            this.TolButChiudi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButChiudi.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.TolButChiudi.Name = "TolButChiudi";
            this.TolButChiudi.Size = new System.Drawing.Size(105, 23);
            this.TolButChiudi.Text = "Chiude aperti";
            this.TolButChiudi.ToolTipText = "Chiude i file aperti";
            this.TolButChiudi.Click += new System.EventHandler(this.TolButChiudi_Click);
            // 
            // TolButChiudiSel
            // 
            this.TolButChiudiSel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButChiudiSel.AutoSize = false;
            this.TolButChiudiSel.Checked = true;
            this.TolButChiudiSel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolButChiudiSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButChiudiSel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.TolButChiudiSel.Image = ((System.Drawing.Image)(resources.GetObject("TolButChiudiSel.Image")));
            this.TolButChiudiSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButChiudiSel.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.TolButChiudiSel.Name = "TolButChiudiSel";
            this.TolButChiudiSel.Size = new System.Drawing.Size(105, 23);
            this.TolButChiudiSel.Text = "Chiude selezionati";
            this.TolButChiudiSel.Click += new System.EventHandler(this.TolButChiudiSel_Click);
            // 
            // TolButCaricaSel
            // 
            this.TolButCaricaSel.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButCaricaSel.AutoSize = false;
            this.TolButCaricaSel.Checked = true;
            this.TolButCaricaSel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolButCaricaSel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButCaricaSel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.TolButCaricaSel.Image = ((System.Drawing.Image)(resources.GetObject("TolButCaricaSel.Image")));
            this.TolButCaricaSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButCaricaSel.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.TolButCaricaSel.Name = "TolButCaricaSel";
            this.TolButCaricaSel.Size = new System.Drawing.Size(105, 23);
            this.TolButCaricaSel.Text = "Apre selezionati";
            this.TolButCaricaSel.Click += new System.EventHandler(this.TolButCaricaSel_Click);
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.AutoSize = false;
            this.StatusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.StatusStrip1.Location = new System.Drawing.Point(0, 460);
            this.StatusStrip1.Margin = new System.Windows.Forms.Padding(3);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(1074, 32);
            this.StatusStrip1.TabIndex = 7;
            this.StatusStrip1.Text = "statusStrip2";
            // 
            // SplContenitore
            // 
            this.SplContenitore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplContenitore.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.SplContenitore.Location = new System.Drawing.Point(0, 25);
            this.SplContenitore.Name = "SplContenitore";
            this.SplContenitore.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplContenitore.Panel1
            // 
            this.SplContenitore.Panel1.Controls.Add(this.LisElementi);
            // 
            // SplContenitore.Panel2
            // 
            this.SplContenitore.Panel2.Controls.Add(this.PicImmagineLok);
            this.SplContenitore.Size = new System.Drawing.Size(1074, 435);
            this.SplContenitore.SplitterDistance = 408;
            this.SplContenitore.SplitterWidth = 2;
            this.SplContenitore.TabIndex = 9;
            // 
            // PicImmagineLok
            // 
            this.PicImmagineLok.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PicImmagineLok.BackColor = System.Drawing.SystemColors.Window;
            this.PicImmagineLok.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicImmagineLok.Location = new System.Drawing.Point(3, 0);
            this.PicImmagineLok.Name = "PicImmagineLok";
            this.PicImmagineLok.Size = new System.Drawing.Size(1068, 22);
            this.PicImmagineLok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicImmagineLok.TabIndex = 2;
            this.PicImmagineLok.TabStop = false;
            // 
            // TolMenTsModArchivio
            // 
            this.TolMenTsModArchivio.Name = "TolMenTsModArchivio";
            this.TolMenTsModArchivio.Size = new System.Drawing.Size(168, 22);
            this.TolMenTsModArchivio.Text = "Modalità Archivio";
            // 
            // TolMenTsModInvio
            // 
            this.TolMenTsModInvio.Name = "TolMenTsModInvio";
            this.TolMenTsModInvio.Size = new System.Drawing.Size(168, 22);
            this.TolMenTsModInvio.Text = "Modalità Invio";
            // 
            // TitoliMenu
            // 
            this.TitoliMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolMenMostraBarraAttivo,
            this.TolMenImpostazioniBarraAttivo});
            this.TitoliMenu.Name = "contextMenuStrip";
            this.TitoliMenu.Size = new System.Drawing.Size(177, 48);
            this.TitoliMenu.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip1_Closing);
            // 
            // TolMenMostraBarraAttivo
            // 
            this.TolMenMostraBarraAttivo.Checked = true;
            this.TolMenMostraBarraAttivo.CheckOnClick = true;
            this.TolMenMostraBarraAttivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenMostraBarraAttivo.Name = "TolMenMostraBarraAttivo";
            this.TolMenMostraBarraAttivo.Size = new System.Drawing.Size(176, 22);
            this.TolMenMostraBarraAttivo.Text = "Barra file Attivo";
            this.TolMenMostraBarraAttivo.Click += new System.EventHandler(this.TolMenMostraBarraAttivo_Click);
            // 
            // TolMenImpostazioniBarraAttivo
            // 
            this.TolMenImpostazioniBarraAttivo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolMenAttProprieta,
            this.TolMenAttDraftSel,
            this.TolMenAttUndo,
            this.TolMenAttRedo,
            this.TolMenAttUndoRedoItem,
            this.TolMenAttSeparator1,
            this.TolMenAttSalva,
            this.TolMenAttSeparator2,
            this.TolMenApriFile});
            this.TolMenImpostazioniBarraAttivo.Name = "TolMenImpostazioniBarraAttivo";
            this.TolMenImpostazioniBarraAttivo.Size = new System.Drawing.Size(176, 22);
            this.TolMenImpostazioniBarraAttivo.Text = "Visualizza Elementi ";
            // 
            // TolMenAttProprieta
            // 
            this.TolMenAttProprieta.Checked = true;
            this.TolMenAttProprieta.CheckOnClick = true;
            this.TolMenAttProprieta.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenAttProprieta.Name = "TolMenAttProprieta";
            this.TolMenAttProprieta.Size = new System.Drawing.Size(211, 22);
            this.TolMenAttProprieta.Text = "Proprietà file SE";
            this.TolMenAttProprieta.Click += new System.EventHandler(this.TolMenAttProprieta_Click);
            // 
            // TolMenAttDraftSel
            // 
            this.TolMenAttDraftSel.Checked = true;
            this.TolMenAttDraftSel.CheckOnClick = true;
            this.TolMenAttDraftSel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenAttDraftSel.Name = "TolMenAttDraftSel";
            this.TolMenAttDraftSel.Size = new System.Drawing.Size(211, 22);
            this.TolMenAttDraftSel.Text = "Draft file selezionato SE";
            this.TolMenAttDraftSel.Click += new System.EventHandler(this.TolMenAttDraftSel_Click);
            // 
            // TolMenAttUndo
            // 
            this.TolMenAttUndo.Checked = true;
            this.TolMenAttUndo.CheckOnClick = true;
            this.TolMenAttUndo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenAttUndo.Name = "TolMenAttUndo";
            this.TolMenAttUndo.Size = new System.Drawing.Size(211, 22);
            this.TolMenAttUndo.Text = "File Undo";
            this.TolMenAttUndo.Click += new System.EventHandler(this.TolMenAttUndo_Click);
            // 
            // TolMenAttRedo
            // 
            this.TolMenAttRedo.Checked = true;
            this.TolMenAttRedo.CheckOnClick = true;
            this.TolMenAttRedo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenAttRedo.Name = "TolMenAttRedo";
            this.TolMenAttRedo.Size = new System.Drawing.Size(211, 22);
            this.TolMenAttRedo.Text = "File Redo";
            this.TolMenAttRedo.Click += new System.EventHandler(this.TolMenAttRedo_Click);
            // 
            // TolMenAttUndoRedoItem
            // 
            this.TolMenAttUndoRedoItem.Checked = true;
            this.TolMenAttUndoRedoItem.CheckOnClick = true;
            this.TolMenAttUndoRedoItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenAttUndoRedoItem.Name = "TolMenAttUndoRedoItem";
            this.TolMenAttUndoRedoItem.Size = new System.Drawing.Size(211, 22);
            this.TolMenAttUndoRedoItem.Text = "File Undo/Redo Item";
            this.TolMenAttUndoRedoItem.Click += new System.EventHandler(this.TolMenAttUndoRedoItem_Click);
            // 
            // TolMenAttSeparator1
            // 
            this.TolMenAttSeparator1.Name = "TolMenAttSeparator1";
            this.TolMenAttSeparator1.Size = new System.Drawing.Size(208, 6);
            // 
            // TolMenAttSalva
            // 
            this.TolMenAttSalva.Checked = true;
            this.TolMenAttSalva.CheckOnClick = true;
            this.TolMenAttSalva.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenAttSalva.Name = "TolMenAttSalva";
            this.TolMenAttSalva.Size = new System.Drawing.Size(211, 22);
            this.TolMenAttSalva.Text = "Salva in modalità Archivio";
            this.TolMenAttSalva.Click += new System.EventHandler(this.TolMenAttSalva_Click);
            // 
            // TolMenAttSeparator2
            // 
            this.TolMenAttSeparator2.Name = "TolMenAttSeparator2";
            this.TolMenAttSeparator2.Size = new System.Drawing.Size(208, 6);
            // 
            // TolMenApriFile
            // 
            this.TolMenApriFile.Checked = true;
            this.TolMenApriFile.CheckOnClick = true;
            this.TolMenApriFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TolMenApriFile.Name = "TolMenApriFile";
            this.TolMenApriFile.Size = new System.Drawing.Size(211, 22);
            this.TolMenApriFile.Text = "File collegato";
            this.TolMenApriFile.Click += new System.EventHandler(this.TolMenApriFile_Click);
            // 
            // FrmMultiSaPr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1074, 492);
            this.Controls.Add(this.SplContenitore);
            this.Controls.Add(this.TolStripBase);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.TolStripTop);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmMultiSaPr";
            this.Text = "Salvataggi e stampe multiple";
            this.Activated += new System.EventHandler(this.FrmMultiSaPr_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMultiSaPr_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMultiSaPr_FormClosed);
            this.Load += new System.EventHandler(this.FrmMultiSaPr_Load);
            this.Shown += new System.EventHandler(this.FrmMultiSaPr_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmMultiSaPr_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.FrmMultiSaPr_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmMultiSaPr_Paint);
            this.MouseEnter += new System.EventHandler(this.FrmMultiSaPr_MouseEnter);
            this.Resize += new System.EventHandler(this.FrmMultiSaPr_Resize);
            this.TolStripTop.ResumeLayout(false);
            this.TolStripTop.PerformLayout();
            this.GrigliaMenu.ResumeLayout(false);
            this.TolStripBase.ResumeLayout(false);
            this.TolStripBase.PerformLayout();
            this.SplContenitore.Panel1.ResumeLayout(false);
            this.SplContenitore.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplContenitore)).EndInit();
            this.SplContenitore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicImmagineLok)).EndInit();
            this.TitoliMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ImlListView;
        private System.Windows.Forms.ToolStrip TolStripTop;
        internal System.Windows.Forms.ToolStripButton TolTopButAperti;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator1;
        internal System.Windows.Forms.ToolStripButton TolTopButSopra;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator2;
        private System.Windows.Forms.ToolStripButton TolTopButCerca;
        private System.Windows.Forms.ToolStripButton TolTopButArchivio;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator3;
        private System.Windows.Forms.ToolStripButton TolTopButModalitaSel;
        private System.Windows.Forms.ToolStripButton TolTopButCarica;
        private System.Windows.Forms.ToolStripButton TolTopButAggiungi;
        private System.Windows.Forms.ToolStripButton TolTopCheckBox;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator4;
        private System.Windows.Forms.ToolStripButton TolTopButSolidi;
        private System.Windows.Forms.ToolStripButton TolTopButDraft;
        private System.Windows.Forms.ToolStripButton TolTopButDraftProp;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton TolTopDropLivelli;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeLivelliTutti;
        private System.Windows.Forms.ToolStripSeparator TolTopMeLivelliSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeLivelliNessuno;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeLivelliLiv1;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeLivelliLiv2;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeLivelliLiv3;
        internal System.Windows.Forms.ToolStripButton TolTopButAnteprima;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator6;
        internal System.Windows.Forms.ToolStripDropDownButton TolTopDropFiltro;
        internal System.Windows.Forms.ToolStripMenuItem TolTopMeFiltroNessuno;
        internal System.Windows.Forms.ToolStripMenuItem TolTopMeFiltroAttiva;
        internal System.Windows.Forms.ToolStripMenuItem TolTopMeFiltroAttivaVedi;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeFiltroAttivaVediDisat;
        private System.Windows.Forms.ToolStripSeparator TolTopMeFiltroSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeFiltroImposta;
        private System.Windows.Forms.ToolStripComboBox TolTopStrAzione;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator7;
        private System.Windows.Forms.ToolStripButton TolTopButCancella;
        private System.Windows.Forms.ToolStripButton TolTopButPulisci;
        private System.Windows.Forms.ToolStripButton TolTopButPulisciTutto;
        private System.Windows.Forms.ToolStripButton TolTopButCopia;
        private System.Windows.Forms.ToolStripButton TolTopButSeleziona;
        private System.Windows.Forms.ToolStripButton TolTopButRefreshAperti;
        private System.Windows.Forms.ToolStripButton TolTopButRefreshLista;
        private System.Windows.Forms.ToolStripButton TolTopButOpzioni;
        internal System.Windows.Forms.ToolStripButton TolTopButStampante;
        private System.Windows.Forms.ToolStripButton TolTopButConferma;
        internal System.Windows.Forms.ToolStripButton TolTopButTemporanei;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator8;
        private System.Windows.Forms.ToolStripDropDownButton TolTopDropRecenti;
        private System.Windows.Forms.ToolStripMenuItem TolTopStripRecentiSave;
        private System.Windows.Forms.ToolStripMenuItem TolTopStripRecentiLoad;
        private System.Windows.Forms.ToolStripSeparator TolTopStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TolTopStripRecentiSvuota;
        private System.Windows.Forms.ToolStripDropDownButton TolTopDropListe;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeListeSalva;
        private System.Windows.Forms.ToolStripMenuItem TolTopMeListeAzioni;
        internal System.Windows.Forms.ToolStripButton TolTopSospensione;
        private System.Windows.Forms.ToolStripSeparator TolTopSeparator9;
        internal System.Windows.Forms.ToolStripDropDownButton TolTopImmage;
        private System.Windows.Forms.ToolStripMenuItem ImmagineAzioneFull;
        private System.Windows.Forms.ToolStripMenuItem ImmagineAzioneSel;
        private System.Windows.Forms.ToolStripMenuItem ImmagineCarica;
        private System.Windows.Forms.ToolStripMenuItem ImagineCaricaSel;
        private System.Windows.Forms.ToolStripMenuItem ImmagineAggiungi;
        private System.Windows.Forms.ToolStripMenuItem ImmagineAggiungiSel;
        private System.Windows.Forms.ToolStripMenuItem ImmageSospendi;
        private System.Windows.Forms.ToolStripMenuItem ImmageAnnullaSospendi;
        internal System.Windows.Forms.ListView LisElementi;
        private System.Windows.Forms.ColumnHeader Ch_Type;
        private System.Windows.Forms.ColumnHeader Ch_InfoListaNasc;
        private System.Windows.Forms.ColumnHeader Ch_Level;
        private System.Windows.Forms.ColumnHeader Ch_NomeFile;
        private System.Windows.Forms.ColumnHeader Ch_PercorsoFile;
        private System.Windows.Forms.ColumnHeader Ch00_Titolo;
        private System.Windows.Forms.ColumnHeader Ch01_Oggetto;
        private System.Windows.Forms.ColumnHeader Ch02_Autore;
        private System.Windows.Forms.ColumnHeader Ch03_Chiave;
        private System.Windows.Forms.ColumnHeader Ch04_Commenti;
        private System.Windows.Forms.ColumnHeader Ch05_Categoria;
        private System.Windows.Forms.ColumnHeader Ch06_Manager;
        private System.Windows.Forms.ColumnHeader Ch07_Azienda;
        private System.Windows.Forms.ColumnHeader Ch08_Stato;
        private System.Windows.Forms.ColumnHeader Ch09_NumDocumento;
        private System.Windows.Forms.ColumnHeader Ch10_Revision;
        private System.Windows.Forms.ColumnHeader Ch11_Progetto;
        private System.Windows.Forms.ContextMenuStrip SwitchViewMenu;
        private System.Windows.Forms.ContextMenuStrip GrigliaMenu;
        private System.Windows.Forms.ToolStripMenuItem TolMenNascondiColonna;
        private System.Windows.Forms.ToolStripMenuItem TolMenColonnaFiltroGr;
        private System.Windows.Forms.ToolStripMenuItem TolMenColonnaFiltroFl;
        private System.Windows.Forms.ToolStripMenuItem TolMenGestisciColonne;
        private System.Windows.Forms.ToolStripSeparator TolMenSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TolMenAggiornaLista;
        private System.Windows.Forms.ToolStripSeparator TolMenSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttivaFile;
        private System.Windows.Forms.ToolStripMenuItem TolMenFileAltraLista;
        private System.Windows.Forms.ToolStripMenuItem TolMenApriFileSelezione;
        private System.Windows.Forms.ToolStripMenuItem TolMenChiudiFile;
        private System.Windows.Forms.ToolStripMenuItem TolMenChiudiFileSelezione;
        private System.Windows.Forms.ToolStripSeparator TolMenSeparator3;
        private System.Windows.Forms.ToolStripMenuItem TolMenProprietaFile;
        private System.Windows.Forms.ToolStripMenuItem TolMenPercorsoOpen;
        private System.Windows.Forms.ToolStripMenuItem TolMenPercorso;
        private System.Windows.Forms.ToolStripMenuItem TolMenPercorsoSelezione;
        private System.Windows.Forms.ToolStripSeparator TolMenSeparator4;
        private System.Windows.Forms.ToolStripMenuItem TolMenPulisceRiga;
        private System.Windows.Forms.ToolStripMenuItem TolMenPulisceSelezione;
        private System.Windows.Forms.ToolStripMenuItem TolMenScaricaRiga;
        private System.Windows.Forms.ToolStripMenuItem TolMenScaricaSelezione;
        private System.Windows.Forms.ToolStripMenuItem TolMenScaricaChiudeRiga;
        private System.Windows.Forms.ToolStripMenuItem TolMenScaricaChiudeSelezione;
        private System.Windows.Forms.ToolStrip TolStripBase;
        private System.Windows.Forms.ToolStripButton TolButProprieta;
        internal System.Windows.Forms.ToolStripButton TolButDraftSel;
        internal System.Windows.Forms.ToolStripButton TolButUndo;
        internal System.Windows.Forms.ToolStripDropDownButton TolStrUndo;
        private System.Windows.Forms.ToolStripMenuItem TolStrUndoItem00;
        internal System.Windows.Forms.ToolStripButton TolButRedo;
        internal System.Windows.Forms.ToolStripDropDownButton TolStrRedo;
        private System.Windows.Forms.ToolStripMenuItem TolStrRedoItem00;
        private System.Windows.Forms.ToolStripSeparator TolStripSeparator1;
        internal System.Windows.Forms.ToolStripButton TolButSalvaInvio;
        private System.Windows.Forms.ToolStripDropDownButton TolBaseStripImmageAzione;
        private System.Windows.Forms.ToolStripMenuItem ImmageSalvaToolBaseStripAzione;
        private System.Windows.Forms.ToolStripMenuItem ImmageStampaToolBaseStripAzione;
        private System.Windows.Forms.ToolStripMenuItem ImmageSalvaStampaToolBaseStripAzione;
        private System.Windows.Forms.ToolStripSeparator TolStripSeparator2;
        internal System.Windows.Forms.ToolStripButton TolButApri;
        private System.Windows.Forms.ToolStripSeparator TolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TolButChekSelSalva;
        private System.Windows.Forms.ToolStripDropDownButton TolBaseStripImmageSelSalva;
        private System.Windows.Forms.ToolStripMenuItem ImmageToolBaseSelSalvaChe;
        private System.Windows.Forms.ToolStripMenuItem ImmageToolBaseSelSalvaSel;
        private System.Windows.Forms.ToolStripButton TolButSalvaAp;
        private System.Windows.Forms.ToolStripButton TolButSalvaSel;
        private System.Windows.Forms.ToolStripLabel TolLabNumRighe;
        private System.Windows.Forms.ToolStripButton TolButChiudi;
        private System.Windows.Forms.ToolStripButton TolButChiudiSel;
        private System.Windows.Forms.ToolStripButton TolButCaricaSel;
        private System.Windows.Forms.StatusStrip StatusStrip1;
        private System.Windows.Forms.SplitContainer SplContenitore;
        private System.Windows.Forms.PictureBox PicImmagineLok;
        private System.Windows.Forms.ToolStripMenuItem TolMenTsModArchivio;
        private System.Windows.Forms.ToolStripMenuItem TolMenTsModInvio;
        private System.Windows.Forms.ContextMenuStrip TitoliMenu;
        private System.Windows.Forms.ToolStripMenuItem TolMenMostraBarraAttivo;
        private System.Windows.Forms.ToolStripMenuItem TolMenImpostazioniBarraAttivo;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttProprieta;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttDraftSel;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttUndo;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttRedo;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttUndoRedoItem;
        private System.Windows.Forms.ToolStripSeparator TolMenAttSeparator1;
        private System.Windows.Forms.ToolStripMenuItem TolMenAttSalva;
        private System.Windows.Forms.ToolStripSeparator TolMenAttSeparator2;
        private System.Windows.Forms.ToolStripMenuItem TolMenApriFile;
    }
}
