namespace RaldeRo {
    public partial class FrmPrincipale : System.Windows.Forms.Form {
        private void InitializeComponent() {
            this.components = new  System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new  System.ComponentModel.ComponentResourceManager(typeof(RaldeRo.FrmPrincipale));
            this.NotifyIcon = new  System.Windows.Forms.NotifyIcon(this.components);
            this.ContextMenuStrip = new  System.Windows.Forms.ContextMenuStrip(this.components);
            this.TolMenVerificaCollSE = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenMostraBarraPrincipale = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenImpostazioniBarra = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbNomeFile = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFnNessuno = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFnNome = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFnFullNome = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSalvaCopia = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSeparator1 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenIbPathFinder = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbPathFinderDoctor = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFiltri = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFiltriAttiva = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFiltriRaggruppa = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbFiltriAmpiezza = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMeTxFiltriAmpiezza = new  System.Windows.Forms.ToolStripTextBox();
            this.TolMenIbProprieta = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbAttrAppunti = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbDraftSel = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbPercorso = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbUndo = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbRedo = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSeparator2 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenIbSalvaArchivio = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSeparator3 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenIbSalvaInvio = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbAzione = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbLista = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbDirectory = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSerie = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSeparator4 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenIbFileCollegato = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSeparator5 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenIbListaRecenti = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbSeparator6 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenIbSospSalvaControlla = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbImpTemporanee = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbImpStampa = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenIbImpostazioni = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenImpostazione = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSospendiEventi = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator1 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenDisabilitaSave = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenDisabilita3D = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenStripSeparator2 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenSalvaModalita_A = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenTsModArchivio_SM = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenTsModInvio_SM = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenTsSeparator1 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenTsFIleSalvati = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator3 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenAppSalvaStampa = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSaveCopia = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSerie = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSaveFullFolder = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenProprietaFile = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttributiAppunti = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenTsAttrAppunti = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenTsAttrAppuntiLista = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenSeparator4 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolMenSaveImpForm = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenResetForm = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenInfo = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMItVerCopyright = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMItInfo = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenAttivazione = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenChiudi = new  System.Windows.Forms.ToolStripMenuItem();
            this.TimerAttesa = new  System.Windows.Forms.Timer(this.components);
            this.TolStrip = new  System.Windows.Forms.ToolStrip();
            this.TolButSalvaCopia = new  System.Windows.Forms.ToolStripButton();
            this.TolSeparator1 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolButPathFinder = new  System.Windows.Forms.ToolStripButton();
            this.TolButPathFinderDoctor = new  System.Windows.Forms.ToolStripButton();
            this.TolStrPropGruppo = new  System.Windows.Forms.ToolStripComboBox();
            this.TolStrPropFiltro = new  System.Windows.Forms.ToolStripComboBox();
            this.TolButSelGuppoFiltro = new  System.Windows.Forms.ToolStripButton();
            this.TolButProprieta = new  System.Windows.Forms.ToolStripButton();
            this.TolDropAttrAppunti = new  System.Windows.Forms.ToolStripDropDownButton();
            this.TolStripSalvaLeggiAttr = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolStripListaAttr = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolButDraftSel = new  System.Windows.Forms.ToolStripButton();
            this.TolDropPercorso = new  System.Windows.Forms.ToolStripDropDownButton();
            this.TolStripAprePercorso = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolStripCopiaPercorso = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolButUndo = new  System.Windows.Forms.ToolStripButton();
            this.TolStrUndo = new  System.Windows.Forms.ToolStripDropDownButton();
            this.TolStrUndoItem00 = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolButRedo = new  System.Windows.Forms.ToolStripButton();
            this.TolStrRedo = new  System.Windows.Forms.ToolStripDropDownButton();
            this.TolStrRedoItem00 = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolSeparator2 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolButSalvaArchivio = new  System.Windows.Forms.ToolStripButton();
            this.TolSeparator3 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolButSalvaInvio = new  System.Windows.Forms.ToolStripButton();
            this.TolStrAzione = new  System.Windows.Forms.ToolStripComboBox();
            this.TolButMultiSave = new  System.Windows.Forms.ToolStripButton();
            this.TolButSalvaDirectory = new  System.Windows.Forms.ToolStripButton();
            this.TolButSalvaSerie = new  System.Windows.Forms.ToolStripButton();
            this.TolSeparator4 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolButApri = new  System.Windows.Forms.ToolStripButton();
            this.TolSeparator5 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolDropRecenti = new  System.Windows.Forms.ToolStripDropDownButton();
            this.TolStripRecentiSave = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolStripRecentiLoad = new  System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolStripRecentiSvuota = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolSeparator7 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolButOpzioni = new  System.Windows.Forms.ToolStripButton();
            this.TolButStampante = new  System.Windows.Forms.ToolStripButton();
            this.TolButTemporanei = new  System.Windows.Forms.ToolStripButton();
            this.TolButSospensione = new  System.Windows.Forms.ToolStripButton();
            this.TolSeparator6 = new  System.Windows.Forms.ToolStripSeparator();
            this.TolDropImmageAzione = new  System.Windows.Forms.ToolStripDropDownButton();
            this.ImmageSalvaToolStripAzione = new  System.Windows.Forms.ToolStripMenuItem();
            this.ImmageStampaToolStripAzione = new  System.Windows.Forms.ToolStripMenuItem();
            this.ImmageSalvaStampaToolStripAzione = new  System.Windows.Forms.ToolStripMenuItem();
            this.ImmageSospendi = new  System.Windows.Forms.ToolStripMenuItem();
            this.ImmageAnnullaSospendi = new  System.Windows.Forms.ToolStripMenuItem();
            this.PicLogo = new  System.Windows.Forms.PictureBox();
            this.label1 = new  System.Windows.Forms.Label();
            this.laStato = new  System.Windows.Forms.Label();
            this.label2 = new  System.Windows.Forms.Label();
            this.laVediBarra = new  System.Windows.Forms.Label();
            this.label3 = new  System.Windows.Forms.Label();
            this.laAppAttiva = new  System.Windows.Forms.Label();
            this.label4 = new  System.Windows.Forms.Label();
            this.laEventiAppAttiva = new  System.Windows.Forms.Label();
            this.label5 = new  System.Windows.Forms.Label();
            this.laControl3D = new  System.Windows.Forms.Label();
            this.label6 = new  System.Windows.Forms.Label();
            this.laSave = new  System.Windows.Forms.Label();
            this.ButTest = new  System.Windows.Forms.Button();
            this.laTmierT = new  System.Windows.Forms.Label();
            this.laTimerAttivo = new  System.Windows.Forms.Label();
            this.label8 = new  System.Windows.Forms.Label();
            this.laTimerAttesa = new  System.Windows.Forms.Label();
            this.label7 = new  System.Windows.Forms.Label();
            this.laWindowState = new  System.Windows.Forms.Label();
            this.label9 = new  System.Windows.Forms.Label();
            this.laTop = new  System.Windows.Forms.Label();
            this.laLeft = new  System.Windows.Forms.Label();
            this.label12 = new  System.Windows.Forms.Label();
            this.laHeight = new  System.Windows.Forms.Label();
            this.label14 = new  System.Windows.Forms.Label();
            this.laWidth = new  System.Windows.Forms.Label();
            this.label16 = new  System.Windows.Forms.Label();
            this.label10 = new  System.Windows.Forms.Label();
            this.laPassaggi = new  System.Windows.Forms.Label();
            this.listUndo = new  System.Windows.Forms.ListBox();
            this.listRedo = new  System.Windows.Forms.ListBox();
            this.ButSesetUndo = new  System.Windows.Forms.Button();
            this.LabUndoPrecedente = new  System.Windows.Forms.Label();
            this.LabUndoAttivo = new  System.Windows.Forms.Label();
            this.TolMenuDxMouse = new  System.Windows.Forms.ContextMenuStrip(this.components);
            this.TolMenMdxCopiaPercorso = new  System.Windows.Forms.ToolStripMenuItem();
            this.TolMenMdxPercorsoFile = new  System.Windows.Forms.ToolStripMenuItem();
            this.label11 = new  System.Windows.Forms.Label();
            this.label13 = new  System.Windows.Forms.Label();
            this.TexScroll = new  System.Windows.Forms.TextBox();
            this.TimerRand = new  System.Windows.Forms.Timer(this.components);
            this.ContextMenuStrip.SuspendLayout();
            this.TolStrip.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize)(this.PicLogo)).BeginInit();
            this.TolMenuDxMouse.SuspendLayout();
            this.SuspendLayout();
            // 
            // NotifyIcon
            // 
            this.NotifyIcon.ContextMenuStrip = this.ContextMenuStrip;
            this.NotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon.Icon")));
            this.NotifyIcon.Text = "Controlla e Salva";
            this.NotifyIcon.Visible = true;
            this.NotifyIcon.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDown);
            this.NotifyIcon.MouseUp += new  System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseUp);
            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.Items.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenVerificaCollSE,
        this.TolMenMostraBarraPrincipale,
        this.TolMenImpostazioniBarra,
        this.TolMenImpostazione,
        this.TolMenSospendiEventi,
        this.TolMenSeparator1,
        this.TolMenDisabilitaSave,
        this.TolMenDisabilita3D,
        this.TolMenStripSeparator2,
        this.TolMenSalvaModalita_A,
        this.TolMenSeparator3,
        this.TolMenAppSalvaStampa,
        this.TolMenSaveCopia,
        this.TolMenSerie,
        this.TolMenSaveFullFolder,
        this.TolMenProprietaFile,
        this.TolMenAttributiAppunti,
        this.TolMenSeparator4,
        this.TolMenSaveImpForm,
        this.TolMenResetForm,
        this.TolMenInfo,
        this.TolMenAttivazione,
        this.TolMenChiudi});
            this.ContextMenuStrip.Name = "contextMenuStrip";
            this.ContextMenuStrip.Size = new  System.Drawing.Size(233, 446);
            this.ContextMenuStrip.Closing += new  System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            this.ContextMenuStrip.Opening += new  System.ComponentModel.CancelEventHandler(this.ContextMenuStrip_Opening);
            // 
            // TolMenVerificaCollSE
            // 
            this.TolMenVerificaCollSE.BackColor = System.Drawing.Color.Gainsboro;
            this.TolMenVerificaCollSE.Name = "TolMenVerificaCollSE";
            this.TolMenVerificaCollSE.Size = new  System.Drawing.Size(232, 22);
            this.TolMenVerificaCollSE.Text = "Verifica collegamento con SE";
            this.TolMenVerificaCollSE.Click += new  System.EventHandler(this.TolMenVerificaCollSE_Click);
            // 
            // TolMenMostraBarraPrincipale
            // 
            this.TolMenMostraBarraPrincipale.Name = "TolMenMostraBarraPrincipale";
            this.TolMenMostraBarraPrincipale.Size = new  System.Drawing.Size(232, 22);
            this.TolMenMostraBarraPrincipale.Text = "Mostra Barra Principale";
            this.TolMenMostraBarraPrincipale.Click += new  System.EventHandler(this.TolMenMostraBarraPrincipale_Click);
            // 
            // TolMenImpostazioniBarra
            // 
            this.TolMenImpostazioniBarra.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenIbNomeFile,
        this.TolMenIbSalvaCopia,
        this.TolMenIbSeparator1,
        this.TolMenIbPathFinder,
        this.TolMenIbPathFinderDoctor,
        this.TolMenIbFiltri,
        this.TolMenIbProprieta,
        this.TolMenIbAttrAppunti,
        this.TolMenIbDraftSel,
        this.TolMenIbPercorso,
        this.TolMenIbUndo,
        this.TolMenIbRedo,
        this.TolMenIbSeparator2,
        this.TolMenIbSalvaArchivio,
        this.TolMenIbSeparator3,
        this.TolMenIbSalvaInvio,
        this.TolMenIbAzione,
        this.TolMenIbLista,
        this.TolMenIbDirectory,
        this.TolMenIbSerie,
        this.TolMenIbSeparator4,
        this.TolMenIbFileCollegato,
        this.TolMenIbSeparator5,
        this.TolMenIbListaRecenti,
        this.TolMenIbSeparator6,
        this.TolMenIbSospSalvaControlla,
        this.TolMenIbImpTemporanee,
        this.TolMenIbImpStampa,
        this.TolMenIbImpostazioni});
            this.TolMenImpostazioniBarra.Name = "TolMenImpostazioniBarra";
            this.TolMenImpostazioniBarra.Size = new  System.Drawing.Size(232, 22);
            this.TolMenImpostazioniBarra.Text = "Impostazioni Barra";
            // 
            // TolMenIbNomeFile
            // 
            this.TolMenIbNomeFile.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenIbFnNessuno,
        this.TolMenIbFnNome,
        this.TolMenIbFnFullNome});
            this.TolMenIbNomeFile.Name = "TolMenIbNomeFile";
            this.TolMenIbNomeFile.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbNomeFile.Text = "Pop-up Nome file";
            // 
            // TolMenIbFnNessuno
            // 
            this.TolMenIbFnNessuno.Checked = true;
            this.TolMenIbFnNessuno.CheckOnClick = true;
            this.TolMenIbFnNessuno.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbFnNessuno.Name = "TolMenIbFnNessuno";
            this.TolMenIbFnNessuno.Size = new  System.Drawing.Size(174, 22);
            this.TolMenIbFnNessuno.Text = "Assente";
            this.TolMenIbFnNessuno.Click += new  System.EventHandler(this.TolMenIbFnNessuno_Click);
            // 
            // TolMenIbFnNome
            // 
            this.TolMenIbFnNome.CheckOnClick = true;
            this.TolMenIbFnNome.Name = "TolMenIbFnNome";
            this.TolMenIbFnNome.Size = new  System.Drawing.Size(174, 22);
            this.TolMenIbFnNome.Text = "Nome file";
            this.TolMenIbFnNome.Click += new  System.EventHandler(this.TolMenIbFnNome_Click);
            // 
            // TolMenIbFnFullNome
            // 
            this.TolMenIbFnFullNome.CheckOnClick = true;
            this.TolMenIbFnFullNome.Name = "TolMenIbFnFullNome";
            this.TolMenIbFnFullNome.Size = new  System.Drawing.Size(174, 22);
            this.TolMenIbFnFullNome.Text = "Percorso completo";
            this.TolMenIbFnFullNome.Click += new  System.EventHandler(this.TolMenIbFnFullNome_Click);
            // 
            // TolMenIbSalvaCopia
            // 
            this.TolMenIbSalvaCopia.Checked = true;
            this.TolMenIbSalvaCopia.CheckOnClick = true;
            this.TolMenIbSalvaCopia.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbSalvaCopia.Name = "TolMenIbSalvaCopia";
            this.TolMenIbSalvaCopia.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbSalvaCopia.Text = "Salva/Copia il file attivo";
            this.TolMenIbSalvaCopia.Click += new  System.EventHandler(this.TolMenIbSalvaCopia_Click);
            // 
            // TolMenIbSeparator1
            // 
            this.TolMenIbSeparator1.Name = "TolMenIbSeparator1";
            this.TolMenIbSeparator1.Size = new  System.Drawing.Size(228, 6);
            // 
            // TolMenIbPathFinder
            // 
            this.TolMenIbPathFinder.Checked = true;
            this.TolMenIbPathFinder.CheckOnClick = true;
            this.TolMenIbPathFinder.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbPathFinder.Name = "TolMenIbPathFinder";
            this.TolMenIbPathFinder.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbPathFinder.Text = "Gestione PathFinder";
            this.TolMenIbPathFinder.Click += new  System.EventHandler(this.TolMenIbPathFinder_Click);
            // 
            // TolMenIbPathFinderDoctor
            // 
            this.TolMenIbPathFinderDoctor.Checked = true;
            this.TolMenIbPathFinderDoctor.CheckOnClick = true;
            this.TolMenIbPathFinderDoctor.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbPathFinderDoctor.Name = "TolMenIbPathFinderDoctor";
            this.TolMenIbPathFinderDoctor.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbPathFinderDoctor.Text = "Doctor Relazioni PathFinder";
            this.TolMenIbPathFinderDoctor.Click += new  System.EventHandler(this.TolMenIbPathFinderDoctor_Click);
            // 
            // TolMenIbFiltri
            // 
            this.TolMenIbFiltri.Checked = true;
            this.TolMenIbFiltri.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbFiltri.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenIbFiltriAttiva,
        this.TolMenIbFiltriRaggruppa,
        this.TolMenIbFiltriAmpiezza});
            this.TolMenIbFiltri.Name = "TolMenIbFiltri";
            this.TolMenIbFiltri.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbFiltri.Text = "Filtri Proprietà";
            // 
            // TolMenIbFiltriAttiva
            // 
            this.TolMenIbFiltriAttiva.Name = "TolMenIbFiltriAttiva";
            this.TolMenIbFiltriAttiva.Size = new  System.Drawing.Size(131, 22);
            this.TolMenIbFiltriAttiva.Text = "Nascondi";
            this.TolMenIbFiltriAttiva.Click += new  System.EventHandler(this.TolMenIbFiltriAttiva_Click);
            // 
            // TolMenIbFiltriRaggruppa
            // 
            this.TolMenIbFiltriRaggruppa.Name = "TolMenIbFiltriRaggruppa";
            this.TolMenIbFiltriRaggruppa.Size = new  System.Drawing.Size(131, 22);
            this.TolMenIbFiltriRaggruppa.Text = "Separa";
            this.TolMenIbFiltriRaggruppa.Click += new  System.EventHandler(this.TolMenIbFiltriRaggruppa_Click);
            // 
            // TolMenIbFiltriAmpiezza
            // 
            this.TolMenIbFiltriAmpiezza.AutoSize = false;
            this.TolMenIbFiltriAmpiezza.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMeTxFiltriAmpiezza});
            this.TolMenIbFiltriAmpiezza.Name = "TolMenIbFiltriAmpiezza";
            this.TolMenIbFiltriAmpiezza.Size = new  System.Drawing.Size(110, 22);
            this.TolMenIbFiltriAmpiezza.Text = "Ampiezza :";
            this.TolMenIbFiltriAmpiezza.Click += new  System.EventHandler(this.TolMenIbFiltriAmpiezza_Click);
            // 
            // TolMeTxFiltriAmpiezza
            // 
            this.TolMeTxFiltriAmpiezza.AutoSize = false;
            this.TolMeTxFiltriAmpiezza.BorderStyle =  System.Windows.Forms.BorderStyle.None;
            this.TolMeTxFiltriAmpiezza.MaxLength = 4;
            this.TolMeTxFiltriAmpiezza.Name = "TolMeTxFiltriAmpiezza";
            this.TolMeTxFiltriAmpiezza.Size = new  System.Drawing.Size(50, 16);
            this.TolMeTxFiltriAmpiezza.Text = "150";
            this.TolMeTxFiltriAmpiezza.KeyDown += new  System.Windows.Forms.KeyEventHandler(this.TolMeTxFiltriAmpiezza_KeyDown);
            this.TolMeTxFiltriAmpiezza.KeyPress += new  System.Windows.Forms.KeyPressEventHandler(this.TolMeTxFiltriAmpiezza_KeyPress);
            // 
            // TolMenIbProprieta
            // 
            this.TolMenIbProprieta.Checked = true;
            this.TolMenIbProprieta.CheckOnClick = true;
            this.TolMenIbProprieta.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbProprieta.Name = "TolMenIbProprieta";
            this.TolMenIbProprieta.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbProprieta.Text = "Proprietà file";
            this.TolMenIbProprieta.Click += new  System.EventHandler(this.TolMenIbProprieta_Click);
            // 
            // TolMenIbAttrAppunti
            // 
            this.TolMenIbAttrAppunti.Checked = true;
            this.TolMenIbAttrAppunti.CheckOnClick = true;
            this.TolMenIbAttrAppunti.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbAttrAppunti.Name = "TolMenIbAttrAppunti";
            this.TolMenIbAttrAppunti.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbAttrAppunti.Text = "Attibuti Appunti";
            this.TolMenIbAttrAppunti.Click += new  System.EventHandler(this.TolMenIbAttrAppunti_Click);
            // 
            // TolMenIbDraftSel
            // 
            this.TolMenIbDraftSel.Checked = true;
            this.TolMenIbDraftSel.CheckOnClick = true;
            this.TolMenIbDraftSel.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbDraftSel.Name = "TolMenIbDraftSel";
            this.TolMenIbDraftSel.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbDraftSel.Text = "Draft file selezionato";
            this.TolMenIbDraftSel.Click += new  System.EventHandler(this.TolMenIbDraftSel_Click);
            // 
            // TolMenIbPercorso
            // 
            this.TolMenIbPercorso.Checked = true;
            this.TolMenIbPercorso.CheckOnClick = true;
            this.TolMenIbPercorso.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbPercorso.Name = "TolMenIbPercorso";
            this.TolMenIbPercorso.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbPercorso.Text = "Percorso file";
            this.TolMenIbPercorso.Click += new  System.EventHandler(this.TolMenIbPercorso_Click);
            // 
            // TolMenIbUndo
            // 
            this.TolMenIbUndo.Checked = true;
            this.TolMenIbUndo.CheckOnClick = true;
            this.TolMenIbUndo.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbUndo.Name = "TolMenIbUndo";
            this.TolMenIbUndo.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbUndo.Text = "File Undo";
            this.TolMenIbUndo.Click += new  System.EventHandler(this.TolMenIbUndo_Click);
            // 
            // TolMenIbRedo
            // 
            this.TolMenIbRedo.Checked = true;
            this.TolMenIbRedo.CheckOnClick = true;
            this.TolMenIbRedo.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbRedo.Name = "TolMenIbRedo";
            this.TolMenIbRedo.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbRedo.Text = "File Redo";
            this.TolMenIbRedo.Click += new  System.EventHandler(this.TolMenIbRedo_Click);
            // 
            // TolMenIbSeparator2
            // 
            this.TolMenIbSeparator2.Name = "TolMenIbSeparator2";
            this.TolMenIbSeparator2.Size = new  System.Drawing.Size(228, 6);
            // 
            // TolMenIbSalvaArchivio
            // 
            this.TolMenIbSalvaArchivio.Checked = true;
            this.TolMenIbSalvaArchivio.CheckOnClick = true;
            this.TolMenIbSalvaArchivio.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbSalvaArchivio.Name = "TolMenIbSalvaArchivio";
            this.TolMenIbSalvaArchivio.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbSalvaArchivio.Text = "Salva in modalità Archivio";
            this.TolMenIbSalvaArchivio.Click += new  System.EventHandler(this.TolMenIbSalvaArchivio_Click);
            // 
            // TolMenIbSeparator3
            // 
            this.TolMenIbSeparator3.Name = "TolMenIbSeparator3";
            this.TolMenIbSeparator3.Size = new  System.Drawing.Size(228, 6);
            // 
            // TolMenIbSalvaInvio
            // 
            this.TolMenIbSalvaInvio.Checked = true;
            this.TolMenIbSalvaInvio.CheckOnClick = true;
            this.TolMenIbSalvaInvio.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbSalvaInvio.Name = "TolMenIbSalvaInvio";
            this.TolMenIbSalvaInvio.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbSalvaInvio.Text = "Salva in modalità Invio";
            this.TolMenIbSalvaInvio.Click += new  System.EventHandler(this.TolMenIbSalvaInvio_Click);
            // 
            // TolMenIbAzione
            // 
            this.TolMenIbAzione.Checked = true;
            this.TolMenIbAzione.CheckOnClick = true;
            this.TolMenIbAzione.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbAzione.Name = "TolMenIbAzione";
            this.TolMenIbAzione.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbAzione.Text = "Selettore Azioni";
            this.TolMenIbAzione.Click += new  System.EventHandler(this.TolMenIbAzione_Click);
            // 
            // TolMenIbLista
            // 
            this.TolMenIbLista.Checked = true;
            this.TolMenIbLista.CheckOnClick = true;
            this.TolMenIbLista.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbLista.Name = "TolMenIbLista";
            this.TolMenIbLista.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbLista.Text = "Azioni su Liste";
            this.TolMenIbLista.Click += new  System.EventHandler(this.TolMenIbLista_Click);
            // 
            // TolMenIbDirectory
            // 
            this.TolMenIbDirectory.Checked = true;
            this.TolMenIbDirectory.CheckOnClick = true;
            this.TolMenIbDirectory.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbDirectory.Name = "TolMenIbDirectory";
            this.TolMenIbDirectory.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbDirectory.Text = "Salva / Stampa per Directory";
            this.TolMenIbDirectory.Click += new  System.EventHandler(this.TolMenIbDirectory_Click);
            // 
            // TolMenIbSerie
            // 
            this.TolMenIbSerie.Checked = true;
            this.TolMenIbSerie.CheckOnClick = true;
            this.TolMenIbSerie.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbSerie.Name = "TolMenIbSerie";
            this.TolMenIbSerie.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbSerie.Text = "Salva e stampa in Serie";
            this.TolMenIbSerie.Click += new  System.EventHandler(this.TolMenIbSerie_Click);
            // 
            // TolMenIbSeparator4
            // 
            this.TolMenIbSeparator4.Name = "TolMenIbSeparator4";
            this.TolMenIbSeparator4.Size = new  System.Drawing.Size(228, 6);
            // 
            // TolMenIbFileCollegato
            // 
            this.TolMenIbFileCollegato.Checked = true;
            this.TolMenIbFileCollegato.CheckOnClick = true;
            this.TolMenIbFileCollegato.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbFileCollegato.Name = "TolMenIbFileCollegato";
            this.TolMenIbFileCollegato.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbFileCollegato.Text = "File collegato";
            this.TolMenIbFileCollegato.Click += new  System.EventHandler(this.TolMenIbFileCollegato_Click);
            // 
            // TolMenIbSeparator5
            // 
            this.TolMenIbSeparator5.Name = "TolMenIbSeparator5";
            this.TolMenIbSeparator5.Size = new  System.Drawing.Size(228, 6);
            // 
            // TolMenIbListaRecenti
            // 
            this.TolMenIbListaRecenti.Checked = true;
            this.TolMenIbListaRecenti.CheckOnClick = true;
            this.TolMenIbListaRecenti.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbListaRecenti.Name = "TolMenIbListaRecenti";
            this.TolMenIbListaRecenti.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbListaRecenti.Text = "File recenti";
            this.TolMenIbListaRecenti.Click += new  System.EventHandler(this.TolMenIbListaRecenti_Click);
            // 
            // TolMenIbSeparator6
            // 
            this.TolMenIbSeparator6.Name = "TolMenIbSeparator6";
            this.TolMenIbSeparator6.Size = new  System.Drawing.Size(228, 6);
            // 
            // TolMenIbSospSalvaControlla
            // 
            this.TolMenIbSospSalvaControlla.Checked = true;
            this.TolMenIbSospSalvaControlla.CheckOnClick = true;
            this.TolMenIbSospSalvaControlla.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbSospSalvaControlla.Name = "TolMenIbSospSalvaControlla";
            this.TolMenIbSospSalvaControlla.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbSospSalvaControlla.Text = "Sospensione Salva e Controlla";
            this.TolMenIbSospSalvaControlla.Click += new  System.EventHandler(this.TolMenIbSospSalvaControlla_Click);
            // 
            // TolMenIbImpTemporanee
            // 
            this.TolMenIbImpTemporanee.Checked = true;
            this.TolMenIbImpTemporanee.CheckOnClick = true;
            this.TolMenIbImpTemporanee.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbImpTemporanee.Name = "TolMenIbImpTemporanee";
            this.TolMenIbImpTemporanee.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbImpTemporanee.Text = "Impostazioni temporanee";
            this.TolMenIbImpTemporanee.Click += new  System.EventHandler(this.TolMenIbImpTemporanee_Click);
            // 
            // TolMenIbImpStampa
            // 
            this.TolMenIbImpStampa.Checked = true;
            this.TolMenIbImpStampa.CheckOnClick = true;
            this.TolMenIbImpStampa.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbImpStampa.Name = "TolMenIbImpStampa";
            this.TolMenIbImpStampa.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbImpStampa.Text = "Impostazioni di Stampa";
            this.TolMenIbImpStampa.Click += new  System.EventHandler(this.TolMenIbImpStampa_Click);
            // 
            // TolMenIbImpostazioni
            // 
            this.TolMenIbImpostazioni.Checked = true;
            this.TolMenIbImpostazioni.CheckOnClick = true;
            this.TolMenIbImpostazioni.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenIbImpostazioni.Name = "TolMenIbImpostazioni";
            this.TolMenIbImpostazioni.Size = new  System.Drawing.Size(231, 22);
            this.TolMenIbImpostazioni.Text = "Impostazioni";
            this.TolMenIbImpostazioni.Click += new  System.EventHandler(this.TolMenIbImpostazioni_Click);
            // 
            // TolMenImpostazione
            // 
            this.TolMenImpostazione.Name = "TolMenImpostazione";
            this.TolMenImpostazione.Size = new  System.Drawing.Size(232, 22);
            this.TolMenImpostazione.Text = "Impostazioni...";
            this.TolMenImpostazione.Click += new  System.EventHandler(this.TolMenImpostazione_Click);
            // 
            // TolMenSospendiEventi
            // 
            this.TolMenSospendiEventi.Name = "TolMenSospendiEventi";
            this.TolMenSospendiEventi.Size = new  System.Drawing.Size(232, 22);
            this.TolMenSospendiEventi.Text = "Sospende Salva e Controlla";
            this.TolMenSospendiEventi.Click += new  System.EventHandler(this.TolMenSospendiEventi_Click);
            // 
            // TolMenSeparator1
            // 
            this.TolMenSeparator1.Name = "TolMenSeparator1";
            this.TolMenSeparator1.Size = new  System.Drawing.Size(229, 6);
            // 
            // TolMenDisabilitaSave
            // 
            this.TolMenDisabilitaSave.Name = "TolMenDisabilitaSave";
            this.TolMenDisabilitaSave.Size = new  System.Drawing.Size(232, 22);
            this.TolMenDisabilitaSave.Text = "Disabilita Salva Tavole";
            this.TolMenDisabilitaSave.Click += new  System.EventHandler(this.TolMenDisabilitaSave_Click);
            // 
            // TolMenDisabilita3D
            // 
            this.TolMenDisabilita3D.Name = "TolMenDisabilita3D";
            this.TolMenDisabilita3D.Size = new  System.Drawing.Size(232, 22);
            this.TolMenDisabilita3D.Text = "Disabilita Controllo 3D";
            this.TolMenDisabilita3D.Click += new  System.EventHandler(this.TolMenDisabilita3D_Click);
            // 
            // TolMenStripSeparator2
            // 
            this.TolMenStripSeparator2.Name = "TolMenStripSeparator2";
            this.TolMenStripSeparator2.Size = new  System.Drawing.Size(229, 6);
            // 
            // TolMenSalvaModalita_A
            // 
            this.TolMenSalvaModalita_A.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenTsModArchivio_SM,
        this.TolMenTsModInvio_SM,
        this.TolMenTsSeparator1,
        this.TolMenTsFIleSalvati});
            this.TolMenSalvaModalita_A.Name = "TolMenSalvaModalita_A";
            this.TolMenSalvaModalita_A.Size = new  System.Drawing.Size(232, 22);
            this.TolMenSalvaModalita_A.Text = "Salva in modalità Archivio";
            // 
            // TolMenTsModArchivio_SM
            // 
            this.TolMenTsModArchivio_SM.Checked = true;
            this.TolMenTsModArchivio_SM.CheckOnClick = true;
            this.TolMenTsModArchivio_SM.CheckState =  System.Windows.Forms.CheckState.Checked;
            this.TolMenTsModArchivio_SM.Name = "TolMenTsModArchivio_SM";
            this.TolMenTsModArchivio_SM.Size = new  System.Drawing.Size(171, 22);
            this.TolMenTsModArchivio_SM.Text = "Modalità Archivio";
            this.TolMenTsModArchivio_SM.Click += new  System.EventHandler(this.TolMenTsModArchivio_Click);
            // 
            // TolMenTsModInvio_SM
            // 
            this.TolMenTsModInvio_SM.CheckOnClick = true;
            this.TolMenTsModInvio_SM.Name = "TolMenTsModInvio_SM";
            this.TolMenTsModInvio_SM.Size = new  System.Drawing.Size(171, 22);
            this.TolMenTsModInvio_SM.Text = "Modalità Invio";
            this.TolMenTsModInvio_SM.Click += new  System.EventHandler(this.TolStripMenuItemInvio_Click);
            // 
            // TolMenTsSeparator1
            // 
            this.TolMenTsSeparator1.Name = "TolMenTsSeparator1";
            this.TolMenTsSeparator1.Size = new  System.Drawing.Size(168, 6);
            // 
            // TolMenTsFIleSalvati
            // 
            this.TolMenTsFIleSalvati.Name = "TolMenTsFIleSalvati";
            this.TolMenTsFIleSalvati.Size = new  System.Drawing.Size(171, 22);
            this.TolMenTsFIleSalvati.Text = "Solo se file Salvato";
            this.TolMenTsFIleSalvati.Click += new  System.EventHandler(this.TolMenTsFIleSalvati_Click);
            // 
            // TolMenSeparator3
            // 
            this.TolMenSeparator3.Name = "TolMenSeparator3";
            this.TolMenSeparator3.Size = new  System.Drawing.Size(229, 6);
            // 
            // TolMenAppSalvaStampa
            // 
            this.TolMenAppSalvaStampa.Name = "TolMenAppSalvaStampa";
            this.TolMenAppSalvaStampa.Size = new  System.Drawing.Size(232, 22);
            this.TolMenAppSalvaStampa.Text = "Azioni su Liste...";
            this.TolMenAppSalvaStampa.Click += new  System.EventHandler(this.TolMenAppSalvaStampa_Click);
            // 
            // TolMenSaveCopia
            // 
            this.TolMenSaveCopia.Name = "TolMenSaveCopia";
            this.TolMenSaveCopia.Size = new  System.Drawing.Size(232, 22);
            this.TolMenSaveCopia.Text = "Salva / Copia il file attivo... ";
            this.TolMenSaveCopia.Click += new  System.EventHandler(this.TolMenSaveCopia_Click);
            // 
            // TolMenSerie
            // 
            this.TolMenSerie.Name = "TolMenSerie";
            this.TolMenSerie.Size = new  System.Drawing.Size(232, 22);
            this.TolMenSerie.Text = "Azioni in Serie...";
            this.TolMenSerie.Click += new  System.EventHandler(this.TolMenSerie_Click);
            // 
            // TolMenSaveFullFolder
            // 
            this.TolMenSaveFullFolder.Name = "TolMenSaveFullFolder";
            this.TolMenSaveFullFolder.Size = new  System.Drawing.Size(232, 22);
            this.TolMenSaveFullFolder.Text = "Salva / Stampa per Directory...";
            this.TolMenSaveFullFolder.Click += new  System.EventHandler(this.TolMenSaveFullFolder_Click);
            // 
            // TolMenProprietaFile
            // 
            this.TolMenProprietaFile.Name = "TolMenProprietaFile";
            this.TolMenProprietaFile.Size = new  System.Drawing.Size(232, 22);
            this.TolMenProprietaFile.Text = "Proprietà file attivo...";
            this.TolMenProprietaFile.Click += new  System.EventHandler(this.TolMenProprietaFile_Click);
            // 
            // TolMenAttributiAppunti
            // 
            this.TolMenAttributiAppunti.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenTsAttrAppunti,
        this.TolMenTsAttrAppuntiLista});
            this.TolMenAttributiAppunti.Name = "TolMenAttributiAppunti";
            this.TolMenAttributiAppunti.Size = new  System.Drawing.Size(232, 22);
            this.TolMenAttributiAppunti.Text = "Attributi Appunti";
            // 
            // TolMenTsAttrAppunti
            // 
            this.TolMenTsAttrAppunti.Name = "TolMenTsAttrAppunti";
            this.TolMenTsAttrAppunti.Size = new  System.Drawing.Size(200, 22);
            this.TolMenTsAttrAppunti.Text = "Attributi Appunti...";
            this.TolMenTsAttrAppunti.Click += new  System.EventHandler(this.TolMenTsAttrAppunti_Click);
            // 
            // TolMenTsAttrAppuntiLista
            // 
            this.TolMenTsAttrAppuntiLista.Name = "TolMenTsAttrAppuntiLista";
            this.TolMenTsAttrAppuntiLista.Size = new  System.Drawing.Size(200, 22);
            this.TolMenTsAttrAppuntiLista.Text = "Lista Attributi Appunti...";
            this.TolMenTsAttrAppuntiLista.Click += new  System.EventHandler(this.TolMenTsAttrAppuntiLista_Click);
            // 
            // TolMenSeparator4
            // 
            this.TolMenSeparator4.Name = "TolMenSeparator4";
            this.TolMenSeparator4.Size = new  System.Drawing.Size(229, 6);
            // 
            // TolMenSaveImpForm
            // 
            this.TolMenSaveImpForm.Name = "TolMenSaveImpForm";
            this.TolMenSaveImpForm.Size = new  System.Drawing.Size(232, 22);
            this.TolMenSaveImpForm.Text = "Salva Impostazioni e Finestre";
            this.TolMenSaveImpForm.Click += new  System.EventHandler(this.TolMenSaveImpForm_Click);
            // 
            // TolMenResetForm
            // 
            this.TolMenResetForm.Name = "TolMenResetForm";
            this.TolMenResetForm.Size = new  System.Drawing.Size(232, 22);
            this.TolMenResetForm.Text = "Resetta posizione Finestre";
            this.TolMenResetForm.Click += new  System.EventHandler(this.TolMenResetForm_Click);
            // 
            // TolMenInfo
            // 
            this.TolMenInfo.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMItVerCopyright,
        this.TolMItInfo});
            this.TolMenInfo.Name = "TolMenInfo";
            this.TolMenInfo.Size = new  System.Drawing.Size(232, 22);
            this.TolMenInfo.Text = "Informazioni";
            // 
            // TolMItVerCopyright
            // 
            this.TolMItVerCopyright.Name = "TolMItVerCopyright";
            this.TolMItVerCopyright.Size = new  System.Drawing.Size(192, 22);
            this.TolMItVerCopyright.Text = "Versione e Copyright...";
            this.TolMItVerCopyright.Click += new  System.EventHandler(this.TolMItVerCopyright_Click);
            // 
            // TolMItInfo
            // 
            this.TolMItInfo.Name = "TolMItInfo";
            this.TolMItInfo.Size = new  System.Drawing.Size(192, 22);
            this.TolMItInfo.Text = "Apre Pdf di Aiuto...";
            this.TolMItInfo.Click += new  System.EventHandler(this.TolMItInfo_Click);
            // 
            // TolMenAttivazione
            // 
            this.TolMenAttivazione.BackColor = System.Drawing.Color.Gainsboro;
            this.TolMenAttivazione.Name = "TolMenAttivazione";
            this.TolMenAttivazione.Size = new  System.Drawing.Size(232, 22);
            this.TolMenAttivazione.Text = "Richiesta di attivazione";
            this.TolMenAttivazione.Click += new  System.EventHandler(this.TolMenAttivazione_Click);
            // 
            // TolMenChiudi
            // 
            this.TolMenChiudi.Name = "TolMenChiudi";
            this.TolMenChiudi.Size = new  System.Drawing.Size(232, 22);
            this.TolMenChiudi.Text = "Chiudi";
            this.TolMenChiudi.Click += new  System.EventHandler(this.TolMenChiudi_Click);
            // 
            // TimerAttesa
            // 
            this.TimerAttesa.Interval = 2500;
            this.TimerAttesa.Tick += new  System.EventHandler(this.TimerAttesa_Tick);
            // 
            // TolStrip
            // 
            this.TolStrip.Anchor =  (( System.Windows.Forms.AnchorStyles)(( System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right));
            this.TolStrip.AutoSize = false;
            this.TolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.TolStrip.Dock =  System.Windows.Forms.DockStyle.None;
            this.TolStrip.Font = new  System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.TolStrip.GripStyle =  System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.TolStrip.ImageScalingSize = new  System.Drawing.Size(24, 24);
            this.TolStrip.Items.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolButSalvaCopia,
        this.TolSeparator1,
        this.TolButPathFinder,
        this.TolButPathFinderDoctor,
        this.TolStrPropGruppo,
        this.TolStrPropFiltro,
        this.TolButSelGuppoFiltro,
        this.TolButProprieta,
        this.TolDropAttrAppunti,
        this.TolButDraftSel,
        this.TolDropPercorso,
        this.TolButUndo,
        this.TolStrUndo,
        this.TolButRedo,
        this.TolStrRedo,
        this.TolSeparator2,
        this.TolButSalvaArchivio,
        this.TolSeparator3,
        this.TolButSalvaInvio,
        this.TolStrAzione,
        this.TolButMultiSave,
        this.TolButSalvaDirectory,
        this.TolButSalvaSerie,
        this.TolSeparator4,
        this.TolButApri,
        this.TolSeparator5,
        this.TolDropRecenti,
        this.TolSeparator7,
        this.TolButOpzioni,
        this.TolButStampante,
        this.TolButTemporanei,
        this.TolButSospensione,
        this.TolSeparator6,
        this.TolDropImmageAzione});
            this.TolStrip.Location = new  System.Drawing.Point(35, 1);
            this.TolStrip.Name = "TolStrip";
            this.TolStrip.Size = new  System.Drawing.Size(1254, 32);
            this.TolStrip.TabIndex = 0;
            this.TolStrip.Text = "toolStrip1";
            this.TolStrip.MouseEnter += new  System.EventHandler(this.TolStrip_MouseEnter);
            // 
            // TolButSalvaCopia
            // 
            this.TolButSalvaCopia.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSalvaCopia.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaCopia.Image")));
            this.TolButSalvaCopia.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaCopia.Name = "TolButSalvaCopia";
            this.TolButSalvaCopia.Size = new  System.Drawing.Size(28, 29);
            this.TolButSalvaCopia.Text = "TolButSalvaCopia";
            this.TolButSalvaCopia.ToolTipText = "Salva / Copia il file attivo o selezionato nel PathFinder...";
            this.TolButSalvaCopia.Click += new  System.EventHandler(this.TolButSalvaCopia_Click);
            this.TolButSalvaCopia.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolSeparator1
            // 
            this.TolSeparator1.Name = "TolSeparator1";
            this.TolSeparator1.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolButPathFinder
            // 
            this.TolButPathFinder.BackColor =  System.Drawing.SystemColors.Control;
            this.TolButPathFinder.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButPathFinder.Image = ((System.Drawing.Image)(resources.GetObject("TolButPathFinder.Image")));
            this.TolButPathFinder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButPathFinder.Name = "TolButPathFinder";
            this.TolButPathFinder.Size = new  System.Drawing.Size(28, 29);
            this.TolButPathFinder.Text = "TolButPathFinder";
            this.TolButPathFinder.ToolTipText = "Gestione PathFinder";
            this.TolButPathFinder.Click += new  System.EventHandler(this.TolButPathFinder_Click);
            this.TolButPathFinder.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.TolButPathFinder_MouseDown);
            this.TolButPathFinder.MouseEnter += new  System.EventHandler(this.TolButPathFinder_MouseEnter);
            this.TolButPathFinder.MouseLeave += new  System.EventHandler(this.TolButPathFinder_MouseLeave);
            this.TolButPathFinder.MouseMove += new  System.Windows.Forms.MouseEventHandler(this.TolButPathFinder_MouseMove);
            this.TolButPathFinder.MouseUp += new  System.Windows.Forms.MouseEventHandler(this.TolButPathFinder_MouseUp);
            // 
            // TolButPathFinderDoctor
            // 
            this.TolButPathFinderDoctor.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButPathFinderDoctor.Image = ((System.Drawing.Image)(resources.GetObject("TolButPathFinderDoctor.Image")));
            this.TolButPathFinderDoctor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButPathFinderDoctor.Margin = new  System.Windows.Forms.Padding(0, 1, 2, 2);
            this.TolButPathFinderDoctor.Name = "TolButPathFinderDoctor";
            this.TolButPathFinderDoctor.Size = new  System.Drawing.Size(28, 29);
            this.TolButPathFinderDoctor.Text = "PathFinder Doctor";
            this.TolButPathFinderDoctor.ToolTipText = "Doctor Relazioni PathFinder";
            this.TolButPathFinderDoctor.Click += new  System.EventHandler(this.TolButPathFinderDoctor_Click);
            this.TolButPathFinderDoctor.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolStrPropGruppo
            // 
            this.TolStrPropGruppo.AutoSize = false;
            this.TolStrPropGruppo.Font = new  System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.TolStrPropGruppo.ForeColor =  System.Drawing.SystemColors.WindowText;
            this.TolStrPropGruppo.Name = "TolStrPropGruppo";
            this.TolStrPropGruppo.Size = new  System.Drawing.Size(121, 23);
            this.TolStrPropGruppo.ToolTipText = "Selettore Gruppo filtro proprietà";
            this.TolStrPropGruppo.DropDownClosed += new  System.EventHandler(this.TolStrPropGruppo_DropDownClosed);
            this.TolStrPropGruppo.KeyDown += new  System.Windows.Forms.KeyEventHandler(this.TolStrPropGruppo_KeyDown);
            this.TolStrPropGruppo.Click += new  System.EventHandler(this.TolStrPropGruppo_Click);
            this.TolStrPropGruppo.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolStrPropFiltro
            // 
            this.TolStrPropFiltro.AutoSize = false;
            this.TolStrPropFiltro.Name = "TolStrPropFiltro";
            this.TolStrPropFiltro.Size = new  System.Drawing.Size(121, 23);
            this.TolStrPropFiltro.ToolTipText = "Selettore Filtro proprietà";
            this.TolStrPropFiltro.DropDownClosed += new  System.EventHandler(this.TolStrPropFiltro_DropDownClosed);
            this.TolStrPropFiltro.KeyDown += new  System.Windows.Forms.KeyEventHandler(this.TolStrPropFiltro_KeyDown);
            this.TolStrPropFiltro.Click += new  System.EventHandler(this.TolStrPropFiltro_Click);
            this.TolStrPropFiltro.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolButSelGuppoFiltro
            // 
            this.TolButSelGuppoFiltro.AutoSize = false;
            this.TolButSelGuppoFiltro.BackColor =  System.Drawing.SystemColors.Window;
            this.TolButSelGuppoFiltro.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButSelGuppoFiltro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSelGuppoFiltro.Margin = new  System.Windows.Forms.Padding(0, 1, 2, 2);
            this.TolButSelGuppoFiltro.Name = "TolButSelGuppoFiltro";
            this.TolButSelGuppoFiltro.Size = new  System.Drawing.Size(14, 29);
            this.TolButSelGuppoFiltro.Text = "G";
            this.TolButSelGuppoFiltro.ToolTipText = "Scambia Gruppo/Filtro";
            this.TolButSelGuppoFiltro.Click += new  System.EventHandler(this.TolButSelGuppoFiltro_Click);
            // 
            // TolButProprieta
            // 
            this.TolButProprieta.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButProprieta.Image = ((System.Drawing.Image)(resources.GetObject("TolButProprieta.Image")));
            this.TolButProprieta.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButProprieta.Name = "TolButProprieta";
            this.TolButProprieta.Size = new  System.Drawing.Size(28, 29);
            this.TolButProprieta.Text = "Proprietà file";
            this.TolButProprieta.ToolTipText = "Proprietà file...";
            this.TolButProprieta.Click += new  System.EventHandler(this.TolButProprieta_Click);
            this.TolButProprieta.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolDropAttrAppunti
            // 
            this.TolDropAttrAppunti.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolDropAttrAppunti.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolStripSalvaLeggiAttr,
        this.TolStripListaAttr});
            this.TolDropAttrAppunti.Image = ((System.Drawing.Image)(resources.GetObject("TolDropAttrAppunti.Image")));
            this.TolDropAttrAppunti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolDropAttrAppunti.Name = "TolDropAttrAppunti";
            this.TolDropAttrAppunti.Size = new  System.Drawing.Size(37, 29);
            this.TolDropAttrAppunti.Text = "Attributi Appunti";
            this.TolDropAttrAppunti.ToolTipText = "Attributi Appunti...";
            // 
            // TolStripSalvaLeggiAttr
            // 
            this.TolStripSalvaLeggiAttr.Name = "TolStripSalvaLeggiAttr";
            this.TolStripSalvaLeggiAttr.Size = new  System.Drawing.Size(182, 22);
            this.TolStripSalvaLeggiAttr.Text = "Attributi Appunti...";
            this.TolStripSalvaLeggiAttr.Click += new  System.EventHandler(this.TolStripSalvaLeggiAttr_Click);
            // 
            // TolStripListaAttr
            // 
            this.TolStripListaAttr.Name = "TolStripListaAttr";
            this.TolStripListaAttr.Size = new  System.Drawing.Size(182, 22);
            this.TolStripListaAttr.Text = "Lista Attributi Appunti...";
            this.TolStripListaAttr.Click += new  System.EventHandler(this.TolStripListaAttr_Click);
            // 
            // TolButDraftSel
            // 
            this.TolButDraftSel.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButDraftSel.Image = ((System.Drawing.Image)(resources.GetObject("TolButDraftSel.Image")));
            this.TolButDraftSel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButDraftSel.Name = "TolButDraftSel";
            this.TolButDraftSel.Size = new  System.Drawing.Size(28, 29);
            this.TolButDraftSel.Text = "Draft file Selezionato";
            this.TolButDraftSel.Click += new  System.EventHandler(this.TolButDraftSel_Click);
            this.TolButDraftSel.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolDropPercorso
            // 
            this.TolDropPercorso.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolDropPercorso.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolStripAprePercorso,
        this.TolStripCopiaPercorso});
            this.TolDropPercorso.Image = ((System.Drawing.Image)(resources.GetObject("TolDropPercorso.Image")));
            this.TolDropPercorso.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolDropPercorso.Name = "TolDropPercorso";
            this.TolDropPercorso.Size = new  System.Drawing.Size(37, 29);
            this.TolDropPercorso.Text = "toolStripDropDownButton1";
            this.TolDropPercorso.ToolTipText = "Percorso file...";
            this.TolDropPercorso.Click += new  System.EventHandler(this.TolDropPercorso_Click);
            this.TolDropPercorso.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolStripAprePercorso
            // 
            this.TolStripAprePercorso.Name = "TolStripAprePercorso";
            this.TolStripAprePercorso.Size = new  System.Drawing.Size(161, 22);
            this.TolStripAprePercorso.Text = "Apre percorso file";
            this.TolStripAprePercorso.Click += new  System.EventHandler(this.TolStripAprePercorso_Click);
            // 
            // TolStripCopiaPercorso
            // 
            this.TolStripCopiaPercorso.Name = "TolStripCopiaPercorso";
            this.TolStripCopiaPercorso.Size = new  System.Drawing.Size(161, 22);
            this.TolStripCopiaPercorso.Text = "Copia percorso file";
            this.TolStripCopiaPercorso.Click += new  System.EventHandler(this.TolStripCopiaPercorso_Click);
            // 
            // TolButUndo
            // 
            this.TolButUndo.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButUndo.Image = ((System.Drawing.Image)(resources.GetObject("TolButUndo.Image")));
            this.TolButUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButUndo.Name = "TolButUndo";
            this.TolButUndo.Size = new  System.Drawing.Size(28, 29);
            this.TolButUndo.Text = "Undo file";
            this.TolButUndo.Click += new  System.EventHandler(this.TolButUndo_Click);
            this.TolButUndo.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.TolButUndo_MouseDown);
            this.TolButUndo.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            this.TolButUndo.MouseLeave += new  System.EventHandler(this.TolButUndo_MouseLeave);
            this.TolButUndo.MouseUp += new  System.Windows.Forms.MouseEventHandler(this.TolButUndo_MouseUp);
            // 
            // TolStrUndo
            // 
            this.TolStrUndo.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStrUndo.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolStrUndoItem00});
            this.TolStrUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStrUndo.Name = "TolStrUndo";
            this.TolStrUndo.Size = new  System.Drawing.Size(13, 29);
            this.TolStrUndo.Text = "Lista Undo file";
            this.TolStrUndo.ToolTipText = "Lista di Undo file";
            this.TolStrUndo.DropDownClosed += new  System.EventHandler(this.TolStrUndo_DropDownClosed);
            this.TolStrUndo.DropDownOpening += new  System.EventHandler(this.TolStrUndo_DropDownOpening);
            // 
            // TolStrUndoItem00
            // 
            this.TolStrUndoItem00.Name = "TolStrUndoItem00";
            this.TolStrUndoItem00.Size = new  System.Drawing.Size(159, 22);
            this.TolStrUndoItem00.Text = "toolStripMenuItem";
            this.TolStrUndoItem00.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.TolStrUndoItem_MouseDown);
            this.TolStrUndoItem00.MouseEnter += new  System.EventHandler(this.TolStrUndoItem_MouseEnter);
            this.TolStrUndoItem00.MouseLeave += new  System.EventHandler(this.TolStrUndoItem_MouseLeave);
            // 
            // TolButRedo
            // 
            this.TolButRedo.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButRedo.Image = ((System.Drawing.Image)(resources.GetObject("TolButRedo.Image")));
            this.TolButRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButRedo.Name = "TolButRedo";
            this.TolButRedo.Size = new  System.Drawing.Size(28, 29);
            this.TolButRedo.Text = "Redo file";
            this.TolButRedo.Click += new  System.EventHandler(this.TolButRedo_Click);
            this.TolButRedo.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.TolButRedo_MouseDown);
            this.TolButRedo.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            this.TolButRedo.MouseLeave += new  System.EventHandler(this.TolButRedo_MouseLeave);
            this.TolButRedo.MouseUp += new  System.Windows.Forms.MouseEventHandler(this.TolButRedo_MouseUp);
            // 
            // TolStrRedo
            // 
            this.TolStrRedo.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolStrRedo.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolStrRedoItem00});
            this.TolStrRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolStrRedo.Name = "TolStrRedo";
            this.TolStrRedo.Size = new  System.Drawing.Size(13, 29);
            this.TolStrRedo.Text = "Lista Redo file";
            this.TolStrRedo.ToolTipText = "Lista di Redo file";
            this.TolStrRedo.DropDownClosed += new  System.EventHandler(this.TolStrRedo_DropDownClosed);
            this.TolStrRedo.DropDownOpened += new  System.EventHandler(this.TolStrRedo_DropDownOpened);
            // 
            // TolStrRedoItem00
            // 
            this.TolStrRedoItem00.Name = "TolStrRedoItem00";
            this.TolStrRedoItem00.Size = new  System.Drawing.Size(159, 22);
            this.TolStrRedoItem00.Text = "toolStripMenuItem";
            this.TolStrRedoItem00.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.TolStrRedoItem_MouseDown);
            this.TolStrRedoItem00.MouseEnter += new  System.EventHandler(this.TolStrRedoItem_MouseEnter);
            this.TolStrRedoItem00.MouseLeave += new  System.EventHandler(this.TolStrRedoItem_MouseLeave);
            // 
            // TolSeparator2
            // 
            this.TolSeparator2.Name = "TolSeparator2";
            this.TolSeparator2.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolButSalvaArchivio
            // 
            this.TolButSalvaArchivio.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSalvaArchivio.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaArchivio.Image")));
            this.TolButSalvaArchivio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaArchivio.Margin = new  System.Windows.Forms.Padding(8, 1, 2, 2);
            this.TolButSalvaArchivio.Name = "TolButSalvaArchivio";
            this.TolButSalvaArchivio.Size = new  System.Drawing.Size(28, 29);
            this.TolButSalvaArchivio.ToolTipText = "Salva in modalità Archivio";
            this.TolButSalvaArchivio.Click += new  System.EventHandler(this.TolButSalvaArchivio_Click);
            this.TolButSalvaArchivio.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolSeparator3
            // 
            this.TolSeparator3.Margin = new  System.Windows.Forms.Padding(0, 0, 2, 0);
            this.TolSeparator3.Name = "TolSeparator3";
            this.TolSeparator3.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolButSalvaInvio
            // 
            this.TolButSalvaInvio.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSalvaInvio.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaInvio.Image")));
            this.TolButSalvaInvio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaInvio.Margin = new  System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolButSalvaInvio.Name = "TolButSalvaInvio";
            this.TolButSalvaInvio.Size = new  System.Drawing.Size(28, 29);
            this.TolButSalvaInvio.ToolTipText = "Salva / Stampa in modalità Invio";
            this.TolButSalvaInvio.Click += new  System.EventHandler(this.TolButSalvaInvio_Click);
            this.TolButSalvaInvio.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolStrAzione
            // 
            this.TolStrAzione.BackColor = System.Drawing.Color.SandyBrown;
            this.TolStrAzione.DropDownStyle =  System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TolStrAzione.Items.AddRange(new object[] {
        " Salva",
        " Stampa",
        " Salva e stampa"});
            this.TolStrAzione.Name = "TolStrAzione";
            this.TolStrAzione.Size = new  System.Drawing.Size(107, 32);
            this.TolStrAzione.ToolTipText = "Selettore Azioni";
            this.TolStrAzione.DropDown += new  System.EventHandler(this.TolStrAzione_DropDown);
            this.TolStrAzione.DropDownClosed += new  System.EventHandler(this.TolStrAzione_DropDownClosed);
            this.TolStrAzione.SelectedIndexChanged += new  System.EventHandler(this.TolStrAzione_SelectedIndexChanged);
            this.TolStrAzione.MouseEnter += new  System.EventHandler(this.TolStrAzione_MouseEnter);
            // 
            // TolButMultiSave
            // 
            this.TolButMultiSave.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButMultiSave.Image = ((System.Drawing.Image)(resources.GetObject("TolButMultiSave.Image")));
            this.TolButMultiSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButMultiSave.Margin = new  System.Windows.Forms.Padding(7, 1, 0, 2);
            this.TolButMultiSave.Name = "TolButMultiSave";
            this.TolButMultiSave.Size = new  System.Drawing.Size(28, 29);
            this.TolButMultiSave.ToolTipText = "Azioni su Liste...";
            this.TolButMultiSave.Click += new  System.EventHandler(this.TolButMultiSave_Click);
            this.TolButMultiSave.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolButSalvaDirectory
            // 
            this.TolButSalvaDirectory.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSalvaDirectory.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaDirectory.Image")));
            this.TolButSalvaDirectory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaDirectory.Margin = new  System.Windows.Forms.Padding(5, 1, 3, 2);
            this.TolButSalvaDirectory.Name = "TolButSalvaDirectory";
            this.TolButSalvaDirectory.Size = new  System.Drawing.Size(28, 29);
            this.TolButSalvaDirectory.ToolTipText = "Salva / Stampa per Directory...";
            this.TolButSalvaDirectory.Click += new  System.EventHandler(this.TolButSalvaDirectory_Click);
            this.TolButSalvaDirectory.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolButSalvaSerie
            // 
            this.TolButSalvaSerie.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSalvaSerie.Image = ((System.Drawing.Image)(resources.GetObject("TolButSalvaSerie.Image")));
            this.TolButSalvaSerie.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSalvaSerie.Name = "TolButSalvaSerie";
            this.TolButSalvaSerie.Size = new  System.Drawing.Size(28, 29);
            this.TolButSalvaSerie.ToolTipText = "Salva / Stampa in Serie...";
            this.TolButSalvaSerie.Click += new  System.EventHandler(this.TolButSalvaSerie_Click);
            // 
            // TolSeparator4
            // 
            this.TolSeparator4.Margin = new  System.Windows.Forms.Padding(0, 0, 2, 0);
            this.TolSeparator4.Name = "TolSeparator4";
            this.TolSeparator4.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolButApri
            // 
            this.TolButApri.AutoSize = false;
            this.TolButApri.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TolButApri.Enabled = false;
            this.TolButApri.Font = new  System.Drawing.Font("Segoe UI", 8.25F);
            this.TolButApri.Image = ((System.Drawing.Image)(resources.GetObject("TolButApri.Image")));
            this.TolButApri.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButApri.Margin = new  System.Windows.Forms.Padding(5, 1, 5, 2);
            this.TolButApri.Name = "TolButApri";
            this.TolButApri.Size = new  System.Drawing.Size(105, 29);
            this.TolButApri.Text = "Tavola non salvata";
            this.TolButApri.ToolTipText = "File collegato";
            this.TolButApri.Click += new  System.EventHandler(this.TolButApri_Click);
            this.TolButApri.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolSeparator5
            // 
            this.TolSeparator5.Name = "TolSeparator5";
            this.TolSeparator5.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolDropRecenti
            // 
            this.TolDropRecenti.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolDropRecenti.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolStripRecentiSave,
        this.TolStripRecentiLoad,
        this.ToolStripSeparator1,
        this.TolStripRecentiSvuota});
            this.TolDropRecenti.Image = ((System.Drawing.Image)(resources.GetObject("TolDropRecenti.Image")));
            this.TolDropRecenti.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolDropRecenti.Name = "TolDropRecenti";
            this.TolDropRecenti.Size = new  System.Drawing.Size(37, 29);
            this.TolDropRecenti.ToolTipText = "File recenti";
            this.TolDropRecenti.Click += new  System.EventHandler(this.TolDropRecenti_Click);
            this.TolDropRecenti.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolStripRecentiSave
            // 
            this.TolStripRecentiSave.Name = "TolStripRecentiSave";
            this.TolStripRecentiSave.Size = new  System.Drawing.Size(185, 22);
            this.TolStripRecentiSave.Text = "Salva aperti su Recenti";
            this.TolStripRecentiSave.Click += new  System.EventHandler(this.TolStripRecentiSave_Click);
            // 
            // TolStripRecentiLoad
            // 
            this.TolStripRecentiLoad.Name = "TolStripRecentiLoad";
            this.TolStripRecentiLoad.Size = new  System.Drawing.Size(185, 22);
            this.TolStripRecentiLoad.Text = "Carica aperti Recenti ...";
            this.TolStripRecentiLoad.Click += new  System.EventHandler(this.TolStripRecentiLoad_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new  System.Drawing.Size(182, 6);
            // 
            // TolStripRecentiSvuota
            // 
            this.TolStripRecentiSvuota.Name = "TolStripRecentiSvuota";
            this.TolStripRecentiSvuota.Size = new  System.Drawing.Size(185, 22);
            this.TolStripRecentiSvuota.Text = "Svuota lista Recenti";
            this.TolStripRecentiSvuota.Click += new  System.EventHandler(this.TolStripRecentiSvuota_Click);
            // 
            // TolSeparator7
            // 
            this.TolSeparator7.Alignment =  System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolSeparator7.ForeColor =  System.Drawing.SystemColors.Control;
            this.TolSeparator7.Name = "TolSeparator7";
            this.TolSeparator7.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolButOpzioni
            // 
            this.TolButOpzioni.Alignment =  System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButOpzioni.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButOpzioni.Image = ((System.Drawing.Image)(resources.GetObject("TolButOpzioni.Image")));
            this.TolButOpzioni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButOpzioni.Margin = new  System.Windows.Forms.Padding(2, 1, 2, 2);
            this.TolButOpzioni.Name = "TolButOpzioni";
            this.TolButOpzioni.Size = new  System.Drawing.Size(28, 29);
            this.TolButOpzioni.ToolTipText = "Impostazioni...";
            this.TolButOpzioni.Click += new  System.EventHandler(this.TolButOpzioni_Click);
            this.TolButOpzioni.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolButStampante
            // 
            this.TolButStampante.Alignment =  System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButStampante.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButStampante.Image = ((System.Drawing.Image)(resources.GetObject("TolButStampante.Image")));
            this.TolButStampante.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButStampante.Margin = new  System.Windows.Forms.Padding(2, 1, 0, 2);
            this.TolButStampante.Name = "TolButStampante";
            this.TolButStampante.Size = new  System.Drawing.Size(28, 29);
            this.TolButStampante.ToolTipText = "Impostazioni di Stampa...";
            this.TolButStampante.Click += new  System.EventHandler(this.TolButStampante_Click);
            this.TolButStampante.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolButTemporanei
            // 
            this.TolButTemporanei.Alignment =  System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButTemporanei.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButTemporanei.Image = ((System.Drawing.Image)(resources.GetObject("TolButTemporanei.Image")));
            this.TolButTemporanei.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButTemporanei.Name = "TolButTemporanei";
            this.TolButTemporanei.Size = new  System.Drawing.Size(28, 29);
            this.TolButTemporanei.ToolTipText = "Impostazioni temporanee...";
            this.TolButTemporanei.Click += new  System.EventHandler(this.TolButTemporanei_Click);
            this.TolButTemporanei.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolButSospensione
            // 
            this.TolButSospensione.Alignment =  System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolButSospensione.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolButSospensione.Image = ((System.Drawing.Image)(resources.GetObject("TolButSospensione.Image")));
            this.TolButSospensione.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolButSospensione.Margin = new  System.Windows.Forms.Padding(1, 1, 1, 2);
            this.TolButSospensione.Name = "TolButSospensione";
            this.TolButSospensione.Size = new  System.Drawing.Size(28, 29);
            this.TolButSospensione.Text = "toolStripButton1";
            this.TolButSospensione.ToolTipText = "Sospende Salva e Controlla";
            this.TolButSospensione.Click += new  System.EventHandler(this.TolButSospensione_Click);
            this.TolButSospensione.MouseEnter += new  System.EventHandler(this.FrmActivate_MouseEnter);
            // 
            // TolSeparator6
            // 
            this.TolSeparator6.Alignment =  System.Windows.Forms.ToolStripItemAlignment.Right;
            this.TolSeparator6.Margin = new  System.Windows.Forms.Padding(2, 0, 0, 0);
            this.TolSeparator6.Name = "TolSeparator6";
            this.TolSeparator6.Size = new  System.Drawing.Size(6, 32);
            // 
            // TolDropImmageAzione
            // 
            this.TolDropImmageAzione.DisplayStyle =  System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TolDropImmageAzione.DropDownItems.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.ImmageSalvaToolStripAzione,
        this.ImmageStampaToolStripAzione,
        this.ImmageSalvaStampaToolStripAzione,
        this.ImmageSospendi,
        this.ImmageAnnullaSospendi});
            this.TolDropImmageAzione.Image = ((System.Drawing.Image)(resources.GetObject("TolDropImmageAzione.Image")));
            this.TolDropImmageAzione.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TolDropImmageAzione.Name = "TolDropImmageAzione";
            this.TolDropImmageAzione.Size = new  System.Drawing.Size(37, 29);
            this.TolDropImmageAzione.Text = "toolStripDropDownButton1";
            this.TolDropImmageAzione.Visible = false;
            // 
            // ImmageSalvaToolStripAzione
            // 
            this.ImmageSalvaToolStripAzione.Image = ((System.Drawing.Image)(resources.GetObject("ImmageSalvaToolStripAzione.Image")));
            this.ImmageSalvaToolStripAzione.Name = "ImmageSalvaToolStripAzione";
            this.ImmageSalvaToolStripAzione.Size = new  System.Drawing.Size(173, 30);
            this.ImmageSalvaToolStripAzione.Text = "Salva";
            // 
            // ImmageStampaToolStripAzione
            // 
            this.ImmageStampaToolStripAzione.Image = ((System.Drawing.Image)(resources.GetObject("ImmageStampaToolStripAzione.Image")));
            this.ImmageStampaToolStripAzione.Name = "ImmageStampaToolStripAzione";
            this.ImmageStampaToolStripAzione.Size = new  System.Drawing.Size(173, 30);
            this.ImmageStampaToolStripAzione.Text = "Stampa";
            // 
            // ImmageSalvaStampaToolStripAzione
            // 
            this.ImmageSalvaStampaToolStripAzione.Image = ((System.Drawing.Image)(resources.GetObject("ImmageSalvaStampaToolStripAzione.Image")));
            this.ImmageSalvaStampaToolStripAzione.Name = "ImmageSalvaStampaToolStripAzione";
            this.ImmageSalvaStampaToolStripAzione.Size = new  System.Drawing.Size(173, 30);
            this.ImmageSalvaStampaToolStripAzione.Text = "SalvaStampa";
            // 
            // ImmageSospendi
            // 
            this.ImmageSospendi.Image = ((System.Drawing.Image)(resources.GetObject("ImmageSospendi.Image")));
            this.ImmageSospendi.Name = "ImmageSospendi";
            this.ImmageSospendi.Size = new  System.Drawing.Size(173, 30);
            this.ImmageSospendi.Text = "toolStripMenuItem1";
            // 
            // ImmageAnnullaSospendi
            // 
            this.ImmageAnnullaSospendi.Image = ((System.Drawing.Image)(resources.GetObject("ImmageAnnullaSospendi.Image")));
            this.ImmageAnnullaSospendi.Name = "ImmageAnnullaSospendi";
            this.ImmageAnnullaSospendi.Size = new  System.Drawing.Size(173, 30);
            this.ImmageAnnullaSospendi.Text = "toolStripMenuItem2";
            // 
            // PicLogo
            // 
            this.PicLogo.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicLogo.ContextMenuStrip = this.ContextMenuStrip;
            this.PicLogo.Image = ((System.Drawing.Image)(resources.GetObject("PicLogo.Image")));
            this.PicLogo.Location = new  System.Drawing.Point(1, 1);
            this.PicLogo.Name = "PicLogo";
            this.PicLogo.Size = new  System.Drawing.Size(31, 31);
            this.PicLogo.SizeMode =  System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicLogo.TabIndex = 15;
            this.PicLogo.TabStop = false;
            this.PicLogo.Click += new  System.EventHandler(this.PicLogo_Click);
            this.PicLogo.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.PicLogo_MouseDown);
            this.PicLogo.MouseEnter += new  System.EventHandler(this.PicLogo_MouseEnter);
            this.PicLogo.MouseLeave += new  System.EventHandler(this.PicLogo_MouseLeave);
            this.PicLogo.MouseMove += new  System.Windows.Forms.MouseEventHandler(this.PicLogo_MouseMove);
            this.PicLogo.MouseUp += new  System.Windows.Forms.MouseEventHandler(this.PicLogo_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new  System.Drawing.Point(12, 47);
            this.label1.Name = "label1";
            this.label1.Size = new  System.Drawing.Size(92, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "StatoApplicazione";
            // 
            // laStato
            // 
            this.laStato.AutoSize = true;
            this.laStato.Location = new  System.Drawing.Point(110, 47);
            this.laStato.Name = "laStato";
            this.laStato.Size = new  System.Drawing.Size(92, 13);
            this.laStato.TabIndex = 17;
            this.laStato.Text = "StatoApplicazione";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new  System.Drawing.Point(12, 106);
            this.label2.Name = "label2";
            this.label2.Size = new  System.Drawing.Size(67, 13);
            this.label2.TabIndex = 18;
            this.label2.Text = "Barra Visibile";
            // 
            // laVediBarra
            // 
            this.laVediBarra.AutoSize = true;
            this.laVediBarra.Location = new  System.Drawing.Point(110, 106);
            this.laVediBarra.Name = "laVediBarra";
            this.laVediBarra.Size = new  System.Drawing.Size(67, 13);
            this.laVediBarra.TabIndex = 19;
            this.laVediBarra.Text = "Barra Visibile";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new  System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Size = new  System.Drawing.Size(97, 13);
            this.label3.TabIndex = 20;
            this.label3.Text = "Applicazione Attiva";
            // 
            // laAppAttiva
            // 
            this.laAppAttiva.AutoSize = true;
            this.laAppAttiva.Location = new  System.Drawing.Point(110, 69);
            this.laAppAttiva.Name = "laAppAttiva";
            this.laAppAttiva.Size = new  System.Drawing.Size(97, 13);
            this.laAppAttiva.TabIndex = 21;
            this.laAppAttiva.Text = "Applicazione Attiva";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new  System.Drawing.Point(12, 82);
            this.label4.Name = "label4";
            this.label4.Size = new  System.Drawing.Size(88, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Eventi App. Attivi";
            // 
            // laEventiAppAttiva
            // 
            this.laEventiAppAttiva.AutoSize = true;
            this.laEventiAppAttiva.Location = new  System.Drawing.Point(110, 82);
            this.laEventiAppAttiva.Name = "laEventiAppAttiva";
            this.laEventiAppAttiva.Size = new  System.Drawing.Size(88, 13);
            this.laEventiAppAttiva.TabIndex = 23;
            this.laEventiAppAttiva.Text = "Eventi App. Attivi";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new  System.Drawing.Point(12, 119);
            this.label5.Name = "label5";
            this.label5.Size = new  System.Drawing.Size(65, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Controllo 3D";
            // 
            // laControl3D
            // 
            this.laControl3D.AutoSize = true;
            this.laControl3D.Location = new  System.Drawing.Point(110, 119);
            this.laControl3D.Name = "laControl3D";
            this.laControl3D.Size = new  System.Drawing.Size(65, 13);
            this.laControl3D.TabIndex = 25;
            this.laControl3D.Text = "Controllo 3D";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new  System.Drawing.Point(12, 132);
            this.label6.Name = "label6";
            this.label6.Size = new  System.Drawing.Size(73, 13);
            this.label6.TabIndex = 26;
            this.label6.Text = "Save Archivio";
            // 
            // laSave
            // 
            this.laSave.AutoSize = true;
            this.laSave.Location = new  System.Drawing.Point(110, 132);
            this.laSave.Name = "laSave";
            this.laSave.Size = new  System.Drawing.Size(73, 13);
            this.laSave.TabIndex = 27;
            this.laSave.Text = "Save Archivio";
            // 
            // ButTest
            // 
            this.ButTest.Location = new  System.Drawing.Point(15, 293);
            this.ButTest.Name = "ButTest";
            this.ButTest.Size = new  System.Drawing.Size(73, 21);
            this.ButTest.TabIndex = 28;
            this.ButTest.Text = "Test";
            this.ButTest.UseVisualStyleBackColor = true;
            this.ButTest.Click += new  System.EventHandler(this.ButTest_Click);
            // 
            // laTmierT
            // 
            this.laTmierT.AutoSize = true;
            this.laTmierT.Location = new  System.Drawing.Point(12, 161);
            this.laTmierT.Name = "laTmierT";
            this.laTmierT.Size = new  System.Drawing.Size(60, 13);
            this.laTmierT.TabIndex = 29;
            this.laTmierT.Text = "TimerAttivo";
            // 
            // laTimerAttivo
            // 
            this.laTimerAttivo.AutoSize = true;
            this.laTimerAttivo.Location = new  System.Drawing.Point(110, 161);
            this.laTimerAttivo.Name = "laTimerAttivo";
            this.laTimerAttivo.Size = new  System.Drawing.Size(60, 13);
            this.laTimerAttivo.TabIndex = 30;
            this.laTimerAttivo.Text = "TimerAttivo";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new  System.Drawing.Point(12, 174);
            this.label8.Name = "label8";
            this.label8.Size = new  System.Drawing.Size(63, 13);
            this.label8.TabIndex = 31;
            this.label8.Text = "TimerAttesa";
            // 
            // laTimerAttesa
            // 
            this.laTimerAttesa.AutoSize = true;
            this.laTimerAttesa.Location = new  System.Drawing.Point(110, 174);
            this.laTimerAttesa.Name = "laTimerAttesa";
            this.laTimerAttesa.Size = new  System.Drawing.Size(63, 13);
            this.laTimerAttesa.TabIndex = 32;
            this.laTimerAttesa.Text = "TimerAttesa";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new  System.Drawing.Point(14, 200);
            this.label7.Name = "label7";
            this.label7.Size = new  System.Drawing.Size(71, 13);
            this.label7.TabIndex = 33;
            this.label7.Text = "WindowState";
            // 
            // laWindowState
            // 
            this.laWindowState.AutoSize = true;
            this.laWindowState.ForeColor =  System.Drawing.SystemColors.ControlText;
            this.laWindowState.Location = new  System.Drawing.Point(110, 200);
            this.laWindowState.Name = "laWindowState";
            this.laWindowState.Size = new  System.Drawing.Size(45, 13);
            this.laWindowState.TabIndex = 34;
            this.laWindowState.Text = "Assente";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new  System.Drawing.Point(14, 222);
            this.label9.Name = "label9";
            this.label9.Size = new  System.Drawing.Size(26, 13);
            this.label9.TabIndex = 35;
            this.label9.Text = "Top";
            // 
            // laTop
            // 
            this.laTop.AutoSize = true;
            this.laTop.Location = new  System.Drawing.Point(110, 222);
            this.laTop.Name = "laTop";
            this.laTop.Size = new  System.Drawing.Size(13, 13);
            this.laTop.TabIndex = 36;
            this.laTop.Text = "0";
            // 
            // laLeft
            // 
            this.laLeft.AutoSize = true;
            this.laLeft.Location = new  System.Drawing.Point(110, 235);
            this.laLeft.Name = "laLeft";
            this.laLeft.Size = new  System.Drawing.Size(13, 13);
            this.laLeft.TabIndex = 38;
            this.laLeft.Text = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new  System.Drawing.Point(14, 235);
            this.label12.Name = "label12";
            this.label12.Size = new  System.Drawing.Size(25, 13);
            this.label12.TabIndex = 37;
            this.label12.Text = "Left";
            // 
            // laHeight
            // 
            this.laHeight.AutoSize = true;
            this.laHeight.Location = new  System.Drawing.Point(110, 248);
            this.laHeight.Name = "laHeight";
            this.laHeight.Size = new  System.Drawing.Size(13, 13);
            this.laHeight.TabIndex = 40;
            this.laHeight.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new  System.Drawing.Point(14, 248);
            this.label14.Name = "label14";
            this.label14.Size = new  System.Drawing.Size(38, 13);
            this.label14.TabIndex = 39;
            this.label14.Text = "Height";
            // 
            // laWidth
            // 
            this.laWidth.AutoSize = true;
            this.laWidth.Location = new  System.Drawing.Point(110, 261);
            this.laWidth.Name = "laWidth";
            this.laWidth.Size = new  System.Drawing.Size(13, 13);
            this.laWidth.TabIndex = 42;
            this.laWidth.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new  System.Drawing.Point(14, 261);
            this.label16.Name = "label16";
            this.label16.Size = new  System.Drawing.Size(38, 13);
            this.label16.TabIndex = 41;
            this.label16.Text = "Width;";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new  System.Drawing.Point(210, 297);
            this.label10.Name = "label10";
            this.label10.Size = new  System.Drawing.Size(50, 13);
            this.label10.TabIndex = 43;
            this.label10.Text = "Passaggi";
            // 
            // laPassaggi
            // 
            this.laPassaggi.AutoSize = true;
            this.laPassaggi.BackColor =  System.Drawing.SystemColors.Control;
            this.laPassaggi.ForeColor =  System.Drawing.SystemColors.ControlText;
            this.laPassaggi.Location = new  System.Drawing.Point(266, 297);
            this.laPassaggi.Name = "laPassaggi";
            this.laPassaggi.Size = new  System.Drawing.Size(50, 13);
            this.laPassaggi.TabIndex = 44;
            this.laPassaggi.Text = "Passaggi";
            // 
            // listUndo
            // 
            this.listUndo.Anchor =  (( System.Windows.Forms.AnchorStyles)(( System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right));
            this.listUndo.BackColor =  System.Drawing.SystemColors.Window;
            this.listUndo.FormattingEnabled = true;
            this.listUndo.Location = new  System.Drawing.Point(213, 92);
            this.listUndo.Name = "listUndo";
            this.listUndo.ScrollAlwaysVisible = true;
            this.listUndo.Size = new  System.Drawing.Size(1072, 82);
            this.listUndo.TabIndex = 45;
            // 
            // listRedo
            // 
            this.listRedo.Anchor =  (( System.Windows.Forms.AnchorStyles)(( System.Windows.Forms.AnchorStyles.Top |  System.Windows.Forms.AnchorStyles.Left) |  System.Windows.Forms.AnchorStyles.Right));
            this.listRedo.BackColor =  System.Drawing.SystemColors.Window;
            this.listRedo.FormattingEnabled = true;
            this.listRedo.Location = new  System.Drawing.Point(213, 187);
            this.listRedo.Name = "listRedo";
            this.listRedo.ScrollAlwaysVisible = true;
            this.listRedo.Size = new  System.Drawing.Size(1072, 82);
            this.listRedo.TabIndex = 46;
            // 
            // ButSesetUndo
            // 
            this.ButSesetUndo.Location = new  System.Drawing.Point(94, 293);
            this.ButSesetUndo.Name = "ButSesetUndo";
            this.ButSesetUndo.Size = new  System.Drawing.Size(73, 21);
            this.ButSesetUndo.TabIndex = 47;
            this.ButSesetUndo.Text = "Reset Undo";
            this.ButSesetUndo.UseVisualStyleBackColor = true;
            this.ButSesetUndo.Click += new  System.EventHandler(this.ButSesetUndo_Click);
            // 
            // LabUndoPrecedente
            // 
            this.LabUndoPrecedente.AutoSize = true;
            this.LabUndoPrecedente.Location = new  System.Drawing.Point(230, 47);
            this.LabUndoPrecedente.Name = "LabUndoPrecedente";
            this.LabUndoPrecedente.Size = new  System.Drawing.Size(107, 13);
            this.LabUndoPrecedente.TabIndex = 50;
            this.LabUndoPrecedente.Text = "File undo precedente";
            // 
            // LabUndoAttivo
            // 
            this.LabUndoAttivo.AutoSize = true;
            this.LabUndoAttivo.Location = new  System.Drawing.Point(230, 69);
            this.LabUndoAttivo.Name = "LabUndoAttivo";
            this.LabUndoAttivo.Size = new  System.Drawing.Size(79, 13);
            this.LabUndoAttivo.TabIndex = 51;
            this.LabUndoAttivo.Text = "File undo attivo";
            // 
            // TolMenuDxMouse
            // 
            this.TolMenuDxMouse.ImageScalingSize = new  System.Drawing.Size(24, 24);
            this.TolMenuDxMouse.Items.AddRange(new  System.Windows.Forms.ToolStripItem[] {
        this.TolMenMdxCopiaPercorso,
        this.TolMenMdxPercorsoFile});
            this.TolMenuDxMouse.Name = "ContextMenuMouseDx";
            this.TolMenuDxMouse.ShowImageMargin = false;
            this.TolMenuDxMouse.Size = new  System.Drawing.Size(152, 48);
            // 
            // TolMenMdxCopiaPercorso
            // 
            this.TolMenMdxCopiaPercorso.Name = "TolMenMdxCopiaPercorso";
            this.TolMenMdxCopiaPercorso.Size = new  System.Drawing.Size(151, 22);
            this.TolMenMdxCopiaPercorso.Text = "Copia percorso file";
            this.TolMenMdxCopiaPercorso.Click += new  System.EventHandler(this.TolMenMdxCopiaPercorso_Click);
            // 
            // TolMenMdxPercorsoFile
            // 
            this.TolMenMdxPercorsoFile.Name = "TolMenMdxPercorsoFile";
            this.TolMenMdxPercorsoFile.Size = new  System.Drawing.Size(151, 22);
            this.TolMenMdxPercorsoFile.Text = "Apre percorso file...";
            this.TolMenMdxPercorsoFile.Click += new  System.EventHandler(this.TolMenMdxPercorsoFile_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new  System.Drawing.Point(211, 47);
            this.label11.Name = "label11";
            this.label11.Size = new  System.Drawing.Size(21, 13);
            this.label11.TabIndex = 52;
            this.label11.Text = "Up";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new  System.Drawing.Point(211, 69);
            this.label13.Name = "label13";
            this.label13.Size = new  System.Drawing.Size(21, 13);
            this.label13.TabIndex = 53;
            this.label13.Text = "Ua";
            // 
            // TexScroll
            // 
            this.TexScroll.Location = new  System.Drawing.Point(537, 54);
            this.TexScroll.Name = "TexScroll";
            this.TexScroll.Size = new  System.Drawing.Size(88, 20);
            this.TexScroll.TabIndex = 54;
            this.TexScroll.KeyDown += new  System.Windows.Forms.KeyEventHandler(this.TexScroll_KeyDown);
            // 
            // TimerRand
            // 
            this.TimerRand.Interval = 5000;
            this.TimerRand.Tick += new  System.EventHandler(this.TimerRand_Tick);
            // 
            // FrmPrincipale
            // 
            this.AutoScaleDimensions = new  System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor =  System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout =  System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new  System.Drawing.Size(1290, 325);
            this.ControlBox = false;
            this.Controls.Add(this.TexScroll);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.LabUndoAttivo);
            this.Controls.Add(this.LabUndoPrecedente);
            this.Controls.Add(this.ButSesetUndo);
            this.Controls.Add(this.listRedo);
            this.Controls.Add(this.listUndo);
            this.Controls.Add(this.laPassaggi);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.laWidth);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.laHeight);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.laLeft);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.laTop);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.laWindowState);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.laTimerAttesa);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.laTimerAttivo);
            this.Controls.Add(this.laTmierT);
            this.Controls.Add(this.ButTest);
            this.Controls.Add(this.laSave);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.laControl3D);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.laEventiAppAttiva);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.laAppAttiva);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.laVediBarra);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.laStato);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PicLogo);
            this.Controls.Add(this.TolStrip);
            this.Font = new  System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ForeColor =  System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle =  System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new  System.Drawing.Size(55, 2);
            this.Name = "FrmPrincipale";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition =  System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.FormClosing += new  System.Windows.Forms.FormClosingEventHandler(this.FrmPrincipale_FormClosing);
            this.Load += new  System.EventHandler(this.FrmPrincipale_Load);
            this.Shown += new  System.EventHandler(this.FrmPrincipale_Shown);
            this.MouseDown += new  System.Windows.Forms.MouseEventHandler(this.FrmPrincipale_MouseDown);
            this.MouseEnter += new  System.EventHandler(this.FrmPrincipale_MouseEnter);
            this.MouseMove += new  System.Windows.Forms.MouseEventHandler(this.FrmPrincipale_MouseMove);
            this.MouseUp += new  System.Windows.Forms.MouseEventHandler(this.FrmPrincipale_MouseUp);
            this.ContextMenuStrip.ResumeLayout(false);
            this.TolStrip.ResumeLayout(false);
            this.TolStrip.PerformLayout();
            (( System.ComponentModel.ISupportInitialize)(this.PicLogo)).EndInit();
            this.TolMenuDxMouse.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
