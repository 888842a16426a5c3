namespace RaldeRo {
    public partial class FrmCerca : System.Windows.Forms.Form {

        #region "Codice generato da Progettazione Windows Form"

        // Il metodo seguente è richiesto dal designer

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCerca));
            TexTestoFile = new System.Windows.Forms.TextBox();
            LisPercorsoFile = new System.Windows.Forms.ListBox();
            ComTipoFile = new System.Windows.Forms.ComboBox();
            ComFiltroFile = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            PanFondo = new System.Windows.Forms.Panel();
            lisInfoFile = new System.Windows.Forms.ListBox();
            PanWidthForm = new System.Windows.Forms.Panel();
            TolStripTop = new System.Windows.Forms.ToolStrip();
            TolStripLabInfo = new System.Windows.Forms.ToolStripLabel();
            ToolStripButChiudi = new System.Windows.Forms.ToolStripButton();
            ToolStripButAggiungi = new System.Windows.Forms.ToolStripButton();
            ToolStripButCarica = new System.Windows.Forms.ToolStripButton();
            ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            ToolStripDettagliFile = new System.Windows.Forms.ToolStripButton();
            ToolStripDropLivelli = new System.Windows.Forms.ToolStripDropDownButton();
            ToolStripMeItemTutti = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            ToolStripMeItemNessuno = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMeItemLiv1 = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMeItemLiv2 = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripMeItemLiv3 = new System.Windows.Forms.ToolStripMenuItem();
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            lblFile = new System.Windows.Forms.Label();
            ComPercorsoFile = new System.Windows.Forms.ComboBox();
            lblDirectory = new System.Windows.Forms.Label();
            ButSelDirectory = new System.Windows.Forms.Button();
            ButAddPercorso = new System.Windows.Forms.Button();
            RadSalvati = new System.Windows.Forms.RadioButton();
            RadCercaCartelle = new System.Windows.Forms.RadioButton();
            RadCercaFile = new System.Windows.Forms.RadioButton();
            label3 = new System.Windows.Forms.Label();
            PanModCerca = new System.Windows.Forms.Panel();
            ImageListCerca = new System.Windows.Forms.ImageList(components);
            ButTopPercorso = new System.Windows.Forms.Button();
            PicAnteprima = new System.Windows.Forms.PictureBox();
            ButCerca = new System.Windows.Forms.Button();
            CheSottoDir = new System.Windows.Forms.CheckBox();
            CheMantieniAperti = new System.Windows.Forms.CheckBox();
            ButRicollega = new System.Windows.Forms.Button();
            CheNomeDir = new System.Windows.Forms.CheckBox();
            TexTab = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            TraExtent = new System.Windows.Forms.TrackBar();
            RadRecenti = new System.Windows.Forms.RadioButton();
            ButOrdine = new System.Windows.Forms.Button();
            FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            LabLenTesto = new System.Windows.Forms.Label();
            PanFondo.SuspendLayout();
            TolStripTop.SuspendLayout();
            PanModCerca.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PicAnteprima).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TraExtent).BeginInit();
            SuspendLayout();

            // 
            // TexTestoFile
            // 
            TexTestoFile.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            TexTestoFile.Location = new System.Drawing.Point(100, 65);
            TexTestoFile.Name = "TexTestoFile";
            TexTestoFile.Size = new System.Drawing.Size(218, 20);
            TexTestoFile.TabIndex = 10;
            TexTestoFile.TextChanged += TexTestoFile_TextChanged;
            TexTestoFile.Enter += TexTestoFile_Enter;
            TexTestoFile.KeyDown += TexTestoFile_KeyDown;
            TexTestoFile.Leave += TexTestoFile_Leave;

            // 
            // LisPercorsoFile
            // 
            LisPercorsoFile.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            LisPercorsoFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            LisPercorsoFile.HorizontalScrollbar = true;
            LisPercorsoFile.Location = new System.Drawing.Point(3, 3);
            LisPercorsoFile.Name = "LisPercorsoFile";
            LisPercorsoFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            LisPercorsoFile.Size = new System.Drawing.Size(424, 377);
            LisPercorsoFile.Sorted = true;
            LisPercorsoFile.TabIndex = 21;
            LisPercorsoFile.SelectedIndexChanged += LisPercorsoFile_SelectedIndexChanged;
            LisPercorsoFile.DoubleClick += LisPercorsoFile_DoubleClick;

            // 
            // ComTipoFile
            // 
            ComTipoFile.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ComTipoFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComTipoFile.DropDownWidth = 112;
            ComTipoFile.ItemHeight = 13;
            ComTipoFile.Location = new System.Drawing.Point(519, 64);
            ComTipoFile.Name = "ComTipoFile";
            ComTipoFile.Size = new System.Drawing.Size(70, 21);
            ComTipoFile.TabIndex = 12;

            // 
            // ComFiltroFile
            // 
            ComFiltroFile.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ComFiltroFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ComFiltroFile.DropDownWidth = 112;
            ComFiltroFile.ItemHeight = 13;
            ComFiltroFile.Location = new System.Drawing.Point(366, 64);
            ComFiltroFile.Name = "ComFiltroFile";
            ComFiltroFile.Size = new System.Drawing.Size(110, 21);
            ComFiltroFile.TabIndex = 11;

            // 
            // Label1
            // 
            label1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(330, 68);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 13);
            label1.TabIndex = 23;
            label1.Text = "FIltro :";

            // 
            // Label2
            // 
            label2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(485, 68);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 13);
            label2.TabIndex = 24;
            label2.Text = "Tipo :";

            // 
            // PanFondo
            // 
            PanFondo.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            PanFondo.BackColor = System.Drawing.SystemColors.Window;
            PanFondo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PanFondo.Controls.Add(LisPercorsoFile);
            PanFondo.Location = new System.Drawing.Point(12, 119);
            PanFondo.Name = "PanFondo";
            PanFondo.Size = new System.Drawing.Size(432, 385);
            PanFondo.TabIndex = 20;
            PanFondo.Click += PanFondo_Click;

            // 
            // LisInfoFile
            // 
            lisInfoFile.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right));
            lisInfoFile.BackColor = System.Drawing.SystemColors.Control;
            lisInfoFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lisInfoFile.FormattingEnabled = true;
            lisInfoFile.HorizontalScrollbar = true;
            lisInfoFile.Location = new System.Drawing.Point(450, 305);
            lisInfoFile.Name = "lisInfoFile";
            lisInfoFile.Size = new System.Drawing.Size(239, 195);
            lisInfoFile.TabIndex = 37;

            // 
            // PanWidthForm
            // 
            PanWidthForm.BackColor = System.Drawing.SystemColors.Control;
            PanWidthForm.Dock = System.Windows.Forms.DockStyle.Top;
            PanWidthForm.Location = new System.Drawing.Point(0, 0);
            PanWidthForm.Name = "PanWidthForm";
            PanWidthForm.Size = new System.Drawing.Size(704, 2);
            PanWidthForm.TabIndex = 33;

            // 
            // TolStripTop
            // 
            TolStripTop.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            TolStripTop.AutoSize = false;
            TolStripTop.BackColor = System.Drawing.SystemColors.Control;
            TolStripTop.Dock = System.Windows.Forms.DockStyle.None;
            TolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { TolStripLabInfo, ToolStripButChiudi, ToolStripButAggiungi, ToolStripButCarica, ToolStripSeparator2, ToolStripDettagliFile, ToolStripDropLivelli });
            TolStripTop.Location = new System.Drawing.Point(9, 510);
            TolStripTop.Name = "TolStripTop";
            TolStripTop.Size = new System.Drawing.Size(683, 25);
            TolStripTop.TabIndex = 23;
            TolStripTop.TabStop = true;
            TolStripTop.Text = "toolStrip1";
            TolStripTop.MouseEnter += TolStripTop_MouseEnter;

            // 
            // TolStripLabInfo
            // 
            TolStripLabInfo.Name = "TolStripLabInfo";
            TolStripLabInfo.Size = new System.Drawing.Size(258, 22);
            TolStripLabInfo.Text = "mantieni premuto il tasto ' ? ' per interrompere";
            TolStripLabInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // ToolStripButChiudi
            // 
            ToolStripButChiudi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ToolStripButChiudi.AutoSize = false;
            ToolStripButChiudi.Checked = true;
            ToolStripButChiudi.CheckState = System.Windows.Forms.CheckState.Checked;
            ToolStripButChiudi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            ToolStripButChiudi.Image = (System.Drawing.Image)resources.GetObject("ToolStripButChiudi.Image");
            ToolStripButChiudi.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButChiudi.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            ToolStripButChiudi.Name = "ToolStripButChiudi";
            ToolStripButChiudi.Size = new System.Drawing.Size(96, 23);
            ToolStripButChiudi.Text = "Chiudi";
            ToolStripButChiudi.Click += ToolStripButChiudi_Click;
            ToolStripButChiudi.MouseMove += ToolStripButChiudi_MouseMove;

            // 
            // ToolStripButAggiungi
            // 
            ToolStripButAggiungi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ToolStripButAggiungi.AutoSize = false;
            ToolStripButAggiungi.Checked = true;
            ToolStripButAggiungi.CheckState = System.Windows.Forms.CheckState.Checked;
            ToolStripButAggiungi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            ToolStripButAggiungi.ForeColor = System.Drawing.Color.IndianRed;
            ToolStripButAggiungi.Image = (System.Drawing.Image)resources.GetObject("ToolStripButAggiungi.Image");
            ToolStripButAggiungi.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButAggiungi.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            ToolStripButAggiungi.Name = "ToolStripButAggiungi";
            ToolStripButAggiungi.Size = new System.Drawing.Size(96, 23);
            ToolStripButAggiungi.Text = "Aggiungi";
            ToolStripButAggiungi.Click += ToolStripButAggiungi_Click;
            ToolStripButAggiungi.MouseMove += ToolStripButAggiungi_MouseMove;

            // 
            // ToolStripButCarica
            // 
            ToolStripButCarica.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ToolStripButCarica.AutoSize = false;
            ToolStripButCarica.Checked = true;
            ToolStripButCarica.CheckState = System.Windows.Forms.CheckState.Checked;
            ToolStripButCarica.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            ToolStripButCarica.Image = (System.Drawing.Image)resources.GetObject("ToolStripButCarica.Image");
            ToolStripButCarica.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripButCarica.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            ToolStripButCarica.Name = "ToolStripButCarica";
            ToolStripButCarica.Size = new System.Drawing.Size(96, 23);
            ToolStripButCarica.Text = "Carica";
            ToolStripButCarica.Click += ToolStripButCarica_Click;
            ToolStripButCarica.MouseMove += ToolStripButCarica_MouseMove;

            // 
            // ToolStripSeparator2
            // 
            ToolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ToolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 8, 0);
            ToolStripSeparator2.Name = "ToolStripSeparator2";
            ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);

            // 
            // ToolStripDettagliFile
            // 
            ToolStripDettagliFile.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ToolStripDettagliFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolStripDettagliFile.Image = (System.Drawing.Image)resources.GetObject("ToolStripDettagliFile.Image");
            ToolStripDettagliFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripDettagliFile.Name = "ToolStripDettagliFile";
            ToolStripDettagliFile.Size = new System.Drawing.Size(23, 22);
            ToolStripDettagliFile.Text = "Anteprima e Proprietà file";
            ToolStripDettagliFile.Click += ToolStripDettagliFile_Click;

            // 
            // ToolStripDropLivelli
            // 
            ToolStripDropLivelli.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            ToolStripDropLivelli.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ToolStripDropLivelli.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { ToolStripMeItemTutti, toolStripSeparator1, ToolStripMeItemNessuno, ToolStripMeItemLiv1, ToolStripMeItemLiv2, ToolStripMeItemLiv3 });
            ToolStripDropLivelli.Image = (System.Drawing.Image)resources.GetObject("ToolStripDropLivelli.Image");
            ToolStripDropLivelli.ImageTransparentColor = System.Drawing.Color.Magenta;
            ToolStripDropLivelli.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
            ToolStripDropLivelli.Name = "ToolStripDropLivelli";
            ToolStripDropLivelli.Size = new System.Drawing.Size(29, 22);
            ToolStripDropLivelli.Text = "Seleziona livelli componenti";

            // 
            // ToolStripMeItemTutti
            // 
            ToolStripMeItemTutti.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemTutti.Image");
            ToolStripMeItemTutti.Name = "ToolStripMeItemTutti";
            ToolStripMeItemTutti.Size = new System.Drawing.Size(224, 22);
            ToolStripMeItemTutti.Text = "Tutti i Componenti";
            ToolStripMeItemTutti.Click += ToolStripMeItemTutti_Click;

            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(221, 6);

            // 
            // ToolStripMeItemNessuno
            // 
            ToolStripMeItemNessuno.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemNessuno.Image");
            ToolStripMeItemNessuno.Name = "ToolStripMeItemNessuno";
            ToolStripMeItemNessuno.Size = new System.Drawing.Size(224, 22);
            ToolStripMeItemNessuno.Text = "Solo livello Base";
            ToolStripMeItemNessuno.Click += ToolStripMeItemNessuno_Click;

            // 
            // ToolStripMeItemLiv1
            // 
            ToolStripMeItemLiv1.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemLiv1.Image");
            ToolStripMeItemLiv1.Name = "ToolStripMeItemLiv1";
            ToolStripMeItemLiv1.Size = new System.Drawing.Size(224, 22);
            ToolStripMeItemLiv1.Text = "Base + Componenti liv. 1";
            ToolStripMeItemLiv1.Click += ToolStripMeItemLiv1_Click;

            // 
            // ToolStripMeItemLiv2
            // 
            ToolStripMeItemLiv2.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemLiv2.Image");
            ToolStripMeItemLiv2.Name = "ToolStripMeItemLiv2";
            ToolStripMeItemLiv2.Size = new System.Drawing.Size(224, 22);
            ToolStripMeItemLiv2.Text = "Base + Componenti liv. 1,2";
            ToolStripMeItemLiv2.Click += ToolStripMeItemLiv2_Click;

            // 
            // ToolStripMeItemLiv3
            // 
            ToolStripMeItemLiv3.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemLiv3.Image");
            ToolStripMeItemLiv3.Name = "ToolStripMeItemLiv3";
            ToolStripMeItemLiv3.Size = new System.Drawing.Size(224, 22);
            ToolStripMeItemLiv3.Text = "Base + Componenti liv. 1,2,3";
            ToolStripMeItemLiv3.Click += ToolStripMeItemLiv3_Click;

            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.FileName = "OpenFileDialog1";

            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Location = new System.Drawing.Point(10, 68);
            lblFile.Name = "lblFile";
            lblFile.Size = new System.Drawing.Size(86, 13);
            lblFile.TabIndex = 18;
            lblFile.Text = "Testo di ricerca :";

            // 
            // ComPercorsoFile
            // 
            ComPercorsoFile.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            ComPercorsoFile.DropDownWidth = 112;
            ComPercorsoFile.FormattingEnabled = true;
            ComPercorsoFile.ItemHeight = 13;
            ComPercorsoFile.Location = new System.Drawing.Point(40, 37);
            ComPercorsoFile.Name = "ComPercorsoFile";
            ComPercorsoFile.Size = new System.Drawing.Size(620, 21);
            ComPercorsoFile.TabIndex = 8;
            ComPercorsoFile.SelectedIndexChanged += ComPercorsoFile_SelectedIndexChanged;
            ComPercorsoFile.TextChanged += ComPercorsoFile_TextChanged;
            ComPercorsoFile.KeyUp += ComPercorsoFile_KeyUp;
            ComPercorsoFile.MouseClick += ComPercorsoFile_MouseClick;

            // 
            // lblDirectory
            // 
            lblDirectory.AutoSize = true;
            lblDirectory.Location = new System.Drawing.Point(10, 16);
            lblDirectory.Name = "lblDirectory";
            lblDirectory.Size = new System.Drawing.Size(101, 13);
            lblDirectory.TabIndex = 16;
            lblDirectory.Text = "Percorso di ricerca :";

            // 
            // ButSelDirectory
            // 
            ButSelDirectory.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ButSelDirectory.AutoSize = true;
            ButSelDirectory.Image = (System.Drawing.Image)resources.GetObject("ButSelDirectory.Image");
            ButSelDirectory.Location = new System.Drawing.Point(665, 35);
            ButSelDirectory.Name = "ButSelDirectory";
            ButSelDirectory.Size = new System.Drawing.Size(26, 25);
            ButSelDirectory.TabIndex = 9;
            ButSelDirectory.UseVisualStyleBackColor = true;
            ButSelDirectory.Click += ButSelDirectory_Click;

            // 
            // ButAddPercorso
            // 
            ButAddPercorso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButAddPercorso.Location = new System.Drawing.Point(240, 12);
            ButAddPercorso.Name = "ButAddPercorso";
            ButAddPercorso.Size = new System.Drawing.Size(21, 21);
            ButAddPercorso.TabIndex = 2;
            ButAddPercorso.Text = "+";
            ButAddPercorso.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ButAddPercorso.Click += ButAddPercorso_Click;

            // 
            // RadSalvati
            // 
            RadSalvati.AutoSize = true;
            RadSalvati.Location = new System.Drawing.Point(180, 14);
            RadSalvati.Name = "RadSalvati";
            RadSalvati.Size = new System.Drawing.Size(57, 17);
            RadSalvati.TabIndex = 1;
            RadSalvati.Text = "Salvati";
            RadSalvati.UseVisualStyleBackColor = true;
            RadSalvati.CheckedChanged += RadSalvati_CheckedChanged;

            // 
            // RadCercaCartelle
            // 
            RadCercaCartelle.AutoSize = true;
            RadCercaCartelle.Checked = true;
            RadCercaCartelle.Location = new System.Drawing.Point(77, 1);
            RadCercaCartelle.Name = "RadCercaCartelle";
            RadCercaCartelle.Size = new System.Drawing.Size(60, 17);
            RadCercaCartelle.TabIndex = 5;
            RadCercaCartelle.TabStop = true;
            RadCercaCartelle.Text = "Cartelle";
            RadCercaCartelle.UseVisualStyleBackColor = true;
            RadCercaCartelle.CheckedChanged += RadCerca_CheckedChanged;

            // 
            // RadCercaFile
            // 
            RadCercaFile.AutoSize = true;
            RadCercaFile.Location = new System.Drawing.Point(142, 1);
            RadCercaFile.Name = "RadCercaFile";
            RadCercaFile.Size = new System.Drawing.Size(41, 17);
            RadCercaFile.TabIndex = 6;
            RadCercaFile.Text = "File";
            RadCercaFile.UseVisualStyleBackColor = true;
            RadCercaFile.CheckedChanged += RadCerca_CheckedChanged;

            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 3);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(68, 13);
            label3.TabIndex = 40;
            label3.Text = "Ricerca per :";

            // 
            // PanModCerca
            // 
            PanModCerca.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            PanModCerca.Controls.Add(RadCercaCartelle);
            PanModCerca.Controls.Add(RadCercaFile);
            PanModCerca.Controls.Add(label3);
            PanModCerca.Location = new System.Drawing.Point(480, 13);
            PanModCerca.Name = "PanModCerca";
            PanModCerca.Size = new System.Drawing.Size(190, 21);
            PanModCerca.TabIndex = 4;

            // 
            // ImageListCerca
            // 
            ImageListCerca.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            ImageListCerca.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageListCerca.ImageStream");
            ImageListCerca.TransparentColor = System.Drawing.Color.Transparent;
            ImageListCerca.Images.SetKeyName(0, "16x16_CercaCartella.png");
            ImageListCerca.Images.SetKeyName(1, "16x16_CercaFile.png");

            // 
            // ButTopPercorso
            // 
            ButTopPercorso.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButTopPercorso.Location = new System.Drawing.Point(264, 12);
            ButTopPercorso.Name = "ButTopPercorso";
            ButTopPercorso.Size = new System.Drawing.Size(21, 21);
            ButTopPercorso.TabIndex = 3;
            ButTopPercorso.Text = "↑";
            ButTopPercorso.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            ButTopPercorso.Click += ButTopPercorso_Click;

            // 
            // PicAnteprima
            // 
            PicAnteprima.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            PicAnteprima.BackColor = System.Drawing.SystemColors.Control;
            PicAnteprima.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PicAnteprima.Location = new System.Drawing.Point(446, 119);
            PicAnteprima.Name = "PicAnteprima";
            PicAnteprima.Size = new System.Drawing.Size(245, 180);
            PicAnteprima.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            PicAnteprima.TabIndex = 25;
            PicAnteprima.TabStop = false;

            // 
            // ButCerca
            // 
            ButCerca.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            ButCerca.Image = (System.Drawing.Image)resources.GetObject("ButCerca.Image");
            ButCerca.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ButCerca.Location = new System.Drawing.Point(595, 63);
            ButCerca.Name = "ButCerca";
            ButCerca.Size = new System.Drawing.Size(96, 23);
            ButCerca.TabIndex = 13;
            ButCerca.Text = "Cerca file";
            ButCerca.Click += ButCerca_Click;

            // 
            // CheSottoDir
            // 
            CheSottoDir.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            CheSottoDir.AutoSize = true;
            CheSottoDir.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheSottoDir.Checked = true;
            CheSottoDir.CheckState = System.Windows.Forms.CheckState.Checked;
            CheSottoDir.Location = new System.Drawing.Point(564, 95);
            CheSottoDir.Name = "CheSottoDir";
            CheSottoDir.Size = new System.Drawing.Size(125, 17);
            CheSottoDir.TabIndex = 19;
            CheSottoDir.Text = "Includi Sottodirectory";
            CheSottoDir.UseVisualStyleBackColor = true;

            // 
            // CheMantieniAperti
            // 
            CheMantieniAperti.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            CheMantieniAperti.AutoSize = true;
            CheMantieniAperti.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            CheMantieniAperti.Location = new System.Drawing.Point(403, 95);
            CheMantieniAperti.Name = "CheMantieniAperti";
            CheMantieniAperti.Size = new System.Drawing.Size(153, 17);
            CheMantieniAperti.TabIndex = 18;
            CheMantieniAperti.Text = "Mantieni aperti i file caricati";
            CheMantieniAperti.UseVisualStyleBackColor = true;

            // 
            // ButRicollega
            // 
            ButRicollega.AutoSize = true;
            ButRicollega.Enabled = false;
            ButRicollega.Image = (System.Drawing.Image)resources.GetObject("ButRicollega.Image");
            ButRicollega.Location = new System.Drawing.Point(13, 36);
            ButRicollega.Name = "ButRicollega";
            ButRicollega.Size = new System.Drawing.Size(24, 23);
            ButRicollega.TabIndex = 7;
            ButRicollega.UseVisualStyleBackColor = true;
            ButRicollega.Click += ButRicollega_Click;

            // 
            // CheNomeDir
            // 
            CheNomeDir.AutoSize = true;
            CheNomeDir.Location = new System.Drawing.Point(100, 95);
            CheNomeDir.Name = "CheNomeDir";
            CheNomeDir.Size = new System.Drawing.Size(92, 17);
            CheNomeDir.TabIndex = 15;
            CheNomeDir.Text = "File | Percorso";
            CheNomeDir.UseVisualStyleBackColor = true;
            CheNomeDir.CheckedChanged += CheNomeDir_CheckedChanged;

            // 
            // TexTab
            // 
            TexTab.Enabled = false;
            TexTab.Location = new System.Drawing.Point(230, 93);
            TexTab.MaxLength = 3;
            TexTab.Name = "TexTab";
            TexTab.Size = new System.Drawing.Size(35, 20);
            TexTab.TabIndex = 16;
            TexTab.KeyPress += TexTab_KeyPress;
            TexTab.KeyUp += TexTab_KeyUp;
            TexTab.Leave += TexTab_Leave;

            // 
            // Label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(197, 96);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(32, 13);
            label4.TabIndex = 36;
            label4.Text = "Tab :";

            // 
            // TraExtent
            // 
            TraExtent.AutoSize = false;
            TraExtent.LargeChange = 1;
            TraExtent.Location = new System.Drawing.Point(267, 93);
            TraExtent.Name = "TraExtent";
            TraExtent.Size = new System.Drawing.Size(127, 21);
            TraExtent.TabIndex = 17;
            TraExtent.Scroll += TraExtent_Scroll;

            // 
            // RadRecenti
            // 
            RadRecenti.AutoSize = true;
            RadRecenti.Checked = true;
            RadRecenti.Location = new System.Drawing.Point(112, 14);
            RadRecenti.Name = "RadRecenti";
            RadRecenti.Size = new System.Drawing.Size(62, 17);
            RadRecenti.TabIndex = 0;
            RadRecenti.TabStop = true;
            RadRecenti.Text = "Recenti";
            RadRecenti.UseVisualStyleBackColor = true;
            RadRecenti.CheckedChanged += RadRecenti_CheckedChanged;

            // 
            // ButOrdine
            // 
            ButOrdine.Location = new System.Drawing.Point(12, 91);
            ButOrdine.Name = "ButOrdine";
            ButOrdine.Size = new System.Drawing.Size(24, 23);
            ButOrdine.TabIndex = 14;
            ButOrdine.Text = "▲";
            ButOrdine.UseVisualStyleBackColor = true;
            ButOrdine.Click += ButOrdine_Click;

            // 
            // LabLenTesto
            // 
            LabLenTesto.AutoSize = true;
            LabLenTesto.Location = new System.Drawing.Point(42, 96);
            LabLenTesto.Name = "LabLenTesto";
            LabLenTesto.Size = new System.Drawing.Size(35, 13);
            LabLenTesto.TabIndex = 37;
            LabLenTesto.Text = "label5";
            LabLenTesto.Visible = false;

            // 
            // FrmCerca
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(704, 541);
            Controls.Add(lisInfoFile);
            Controls.Add(LabLenTesto);
            Controls.Add(ButOrdine);
            Controls.Add(TraExtent);
            Controls.Add(TexTab);
            Controls.Add(label4);
            Controls.Add(CheNomeDir);
            Controls.Add(ButRicollega);
            Controls.Add(CheMantieniAperti);
            Controls.Add(ComTipoFile);
            Controls.Add(ComFiltroFile);
            Controls.Add(TexTestoFile);
            Controls.Add(CheSottoDir);
            Controls.Add(ButTopPercorso);
            Controls.Add(PanModCerca);
            Controls.Add(TolStripTop);
            Controls.Add(RadSalvati);
            Controls.Add(RadRecenti);
            Controls.Add(ButAddPercorso);
            Controls.Add(PanWidthForm);
            Controls.Add(PanFondo);
            Controls.Add(PicAnteprima);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(ButSelDirectory);
            Controls.Add(ButCerca);
            Controls.Add(lblFile);
            Controls.Add(lblDirectory);
            Controls.Add(ComPercorsoFile);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(720, 375);
            Name = "FrmCerca";
            Text = "Cerca file";
            TopMost = true;
            FormClosed += FrmCerca_FormClosed;
            Load += FrmCerca_Load;
            Shown += FrmCerca_Shown;
            ResizeEnd += FrmCerca_ResizeEnd;
            PanFondo.ResumeLayout(false);
            TolStripTop.ResumeLayout(false);
            TolStripTop.PerformLayout();
            PanModCerca.ResumeLayout(false);
            PanModCerca.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PicAnteprima).EndInit();
            ((System.ComponentModel.ISupportInitialize)TraExtent).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
