namespace RaldeRo
{
    partial class FrmStampa
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStampa));
            this.ComStampanti = new System.Windows.Forms.ComboBox();
            this.CheAutoSize = new System.Windows.Forms.CheckBox();
            this.CheColorBn = new System.Windows.Forms.CheckBox();
            this.ComPaperSize = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ButAnnulla = new System.Windows.Forms.Button();
            this.ButOk = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.TexCopie = new System.Windows.Forms.TextBox();
            this.RadTutti = new System.Windows.Forms.RadioButton();
            this.RadAttivo = new System.Windows.Forms.RadioButton();
            this.RadSelezione = new System.Windows.Forms.RadioButton();
            this.TexSelezione = new System.Windows.Forms.TextBox();
            this.LabSelezione = new System.Windows.Forms.Label();
            this.ButSalva = new System.Windows.Forms.Button();
            this.GroScala = new System.Windows.Forms.GroupBox();
            this.DomScala = new System.Windows.Forms.DomainUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.RadScalPersonalizza = new System.Windows.Forms.RadioButton();
            this.RadScalAdatta = new System.Windows.Forms.RadioButton();
            this.RadScalNessuno = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.RadAuto = new System.Windows.Forms.RadioButton();
            this.RadVerticale = new System.Windows.Forms.RadioButton();
            this.RadOrizzontale = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LabControlloStampa = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CheFascicola = new System.Windows.Forms.CheckBox();
            this.ButRipristina = new System.Windows.Forms.Button();
            this.CheVediImpStampa = new System.Windows.Forms.CheckBox();
            this.GroScala.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ComStampanti
            // 
            this.ComStampanti.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComStampanti.FormattingEnabled = true;
            this.ComStampanti.Location = new System.Drawing.Point(94, 20);
            this.ComStampanti.Name = "ComStampanti";
            this.ComStampanti.Size = new System.Drawing.Size(224, 21);
            this.ComStampanti.TabIndex = 0;
            this.ComStampanti.SelectedIndexChanged += new System.EventHandler(this.ComStampanti_SelectedIndexChanged);
            // 
            // CheAutoSize
            // 
            this.CheAutoSize.AutoSize = true;
            this.CheAutoSize.Location = new System.Drawing.Point(95, 110);
            this.CheAutoSize.Name = "CheAutoSize";
            this.CheAutoSize.Size = new System.Drawing.Size(157, 17);
            this.CheAutoSize.TabIndex = 7;
            this.CheAutoSize.Text = "Formato di carta automatico";
            this.CheAutoSize.UseVisualStyleBackColor = true;
            // 
            // CheColorBn
            // 
            this.CheColorBn.AutoSize = true;
            this.CheColorBn.Location = new System.Drawing.Point(16, 110);
            this.CheColorBn.Name = "CheColorBn";
            this.CheColorBn.Size = new System.Drawing.Size(73, 17);
            this.CheColorBn.TabIndex = 6;
            this.CheColorBn.Text = "No Colore";
            this.CheColorBn.UseVisualStyleBackColor = true;
            // 
            // ComPaperSize
            // 
            this.ComPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComPaperSize.FormattingEnabled = true;
            this.ComPaperSize.Location = new System.Drawing.Point(94, 47);
            this.ComPaperSize.Name = "ComPaperSize";
            this.ComPaperSize.Size = new System.Drawing.Size(224, 21);
            this.ComPaperSize.TabIndex = 1;
            this.ComPaperSize.SelectedIndexChanged += new System.EventHandler(this.ComPaperSize_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleRole = System.Windows.Forms.AccessibleRole.Clock;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Stampante :";
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.Clock;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Formato :";
            // 
            // ButAnnulla
            // 
            this.ButAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButAnnulla.Location = new System.Drawing.Point(239, 399);
            this.ButAnnulla.Name = "ButAnnulla";
            this.ButAnnulla.Size = new System.Drawing.Size(79, 22);
            this.ButAnnulla.TabIndex = 24;
            this.ButAnnulla.Text = "Annulla";
            this.ButAnnulla.UseVisualStyleBackColor = true;
            this.ButAnnulla.Click += new System.EventHandler(this.ButAnnulla_Click);
            // 
            // ButOk
            // 
            this.ButOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButOk.Location = new System.Drawing.Point(154, 399);
            this.ButOk.Name = "ButOk";
            this.ButOk.Size = new System.Drawing.Size(79, 22);
            this.ButOk.TabIndex = 23;
            this.ButOk.Text = "Ok";
            this.ButOk.UseVisualStyleBackColor = true;
            this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.Clock;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 136);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Copie n. :";
            // 
            // TexCopie
            // 
            this.TexCopie.Location = new System.Drawing.Point(94, 133);
            this.TexCopie.Name = "TexCopie";
            this.TexCopie.Size = new System.Drawing.Size(38, 20);
            this.TexCopie.TabIndex = 8;
            this.TexCopie.TextChanged += new System.EventHandler(this.TexCopie_TextChanged);
            this.TexCopie.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexCopie_KeyPress);
            // 
            // RadTutti
            // 
            this.RadTutti.AutoSize = true;
            this.RadTutti.Checked = true;
            this.RadTutti.Location = new System.Drawing.Point(10, 31);
            this.RadTutti.Name = "RadTutti";
            this.RadTutti.Size = new System.Drawing.Size(46, 17);
            this.RadTutti.TabIndex = 10;
            this.RadTutti.TabStop = true;
            this.RadTutti.Text = "Tutti";
            this.RadTutti.UseVisualStyleBackColor = true;
            this.RadTutti.CheckedChanged += new System.EventHandler(this.RadTutti_CheckedChanged);
            // 
            // RadAttivo
            // 
            this.RadAttivo.AutoSize = true;
            this.RadAttivo.Location = new System.Drawing.Point(69, 31);
            this.RadAttivo.Name = "RadAttivo";
            this.RadAttivo.Size = new System.Drawing.Size(52, 17);
            this.RadAttivo.TabIndex = 11;
            this.RadAttivo.Text = "Attivo";
            this.RadAttivo.UseVisualStyleBackColor = true;
            this.RadAttivo.CheckedChanged += new System.EventHandler(this.RadAttivo_CheckedChanged);
            // 
            // RadSelezione
            // 
            this.RadSelezione.AutoSize = true;
            this.RadSelezione.Location = new System.Drawing.Point(130, 31);
            this.RadSelezione.Name = "RadSelezione";
            this.RadSelezione.Size = new System.Drawing.Size(76, 17);
            this.RadSelezione.TabIndex = 12;
            this.RadSelezione.Text = "Selezionati";
            this.RadSelezione.UseVisualStyleBackColor = true;
            this.RadSelezione.CheckedChanged += new System.EventHandler(this.RadSelezione_CheckedChanged);
            // 
            // TexSelezione
            // 
            this.TexSelezione.Location = new System.Drawing.Point(219, 28);
            this.TexSelezione.Name = "TexSelezione";
            this.TexSelezione.Size = new System.Drawing.Size(83, 20);
            this.TexSelezione.TabIndex = 13;
            this.TexSelezione.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexSelezione_KeyPress);
            // 
            // LabSelezione
            // 
            this.LabSelezione.AccessibleRole = System.Windows.Forms.AccessibleRole.Clock;
            this.LabSelezione.AutoSize = true;
            this.LabSelezione.Location = new System.Drawing.Point(128, 56);
            this.LabSelezione.Name = "LabSelezione";
            this.LabSelezione.Size = new System.Drawing.Size(178, 13);
            this.LabSelezione.TabIndex = 17;
            this.LabSelezione.Text = "( num. e/o campo ) esempio :1,2 1-3";
            // 
            // ButSalva
            // 
            this.ButSalva.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButSalva.Location = new System.Drawing.Point(8, 399);
            this.ButSalva.Name = "ButSalva";
            this.ButSalva.Size = new System.Drawing.Size(110, 22);
            this.ButSalva.TabIndex = 21;
            this.ButSalva.Text = "Salva";
            this.ButSalva.UseVisualStyleBackColor = true;
            this.ButSalva.Click += new System.EventHandler(this.ButSalva_Click);
            // 
            // GroScala
            // 
            this.GroScala.Controls.Add(this.DomScala);
            this.GroScala.Controls.Add(this.label6);
            this.GroScala.Controls.Add(this.RadScalPersonalizza);
            this.GroScala.Controls.Add(this.RadScalAdatta);
            this.GroScala.Controls.Add(this.RadScalNessuno);
            this.GroScala.Location = new System.Drawing.Point(8, 254);
            this.GroScala.Name = "GroScala";
            this.GroScala.Size = new System.Drawing.Size(310, 105);
            this.GroScala.TabIndex = 15;
            this.GroScala.TabStop = false;
            this.GroScala.Text = "Scala ";
            // 
            // DomScala
            // 
            this.DomScala.Location = new System.Drawing.Point(162, 74);
            this.DomScala.Name = "DomScala";
            this.DomScala.Size = new System.Drawing.Size(63, 20);
            this.DomScala.TabIndex = 19;
            this.DomScala.Text = "100";
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.Clock;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(231, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(15, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "%";
            // 
            // RadScalPersonalizza
            // 
            this.RadScalPersonalizza.AutoSize = true;
            this.RadScalPersonalizza.Location = new System.Drawing.Point(10, 77);
            this.RadScalPersonalizza.Name = "RadScalPersonalizza";
            this.RadScalPersonalizza.Size = new System.Drawing.Size(84, 17);
            this.RadScalPersonalizza.TabIndex = 18;
            this.RadScalPersonalizza.Text = "Personalizza";
            this.RadScalPersonalizza.UseVisualStyleBackColor = true;
            this.RadScalPersonalizza.CheckedChanged += new System.EventHandler(this.RadScal_CheckedChanged);
            // 
            // RadScalAdatta
            // 
            this.RadScalAdatta.AutoSize = true;
            this.RadScalAdatta.Location = new System.Drawing.Point(10, 54);
            this.RadScalAdatta.Name = "RadScalAdatta";
            this.RadScalAdatta.Size = new System.Drawing.Size(151, 17);
            this.RadScalAdatta.TabIndex = 17;
            this.RadScalAdatta.Text = "Adatta ai margini di stampa";
            this.RadScalAdatta.UseVisualStyleBackColor = true;
            this.RadScalAdatta.CheckedChanged += new System.EventHandler(this.RadScal_CheckedChanged);
            // 
            // RadScalNessuno
            // 
            this.RadScalNessuno.AutoSize = true;
            this.RadScalNessuno.Checked = true;
            this.RadScalNessuno.Location = new System.Drawing.Point(10, 31);
            this.RadScalNessuno.Name = "RadScalNessuno";
            this.RadScalNessuno.Size = new System.Drawing.Size(67, 17);
            this.RadScalNessuno.TabIndex = 16;
            this.RadScalNessuno.TabStop = true;
            this.RadScalNessuno.Text = "Nessuna";
            this.RadScalNessuno.UseVisualStyleBackColor = true;
            this.RadScalNessuno.CheckedChanged += new System.EventHandler(this.RadScal_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AccessibleRole = System.Windows.Forms.AccessibleRole.Clock;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Orientamento :";
            // 
            // RadAuto
            // 
            this.RadAuto.AutoSize = true;
            this.RadAuto.Checked = true;
            this.RadAuto.Location = new System.Drawing.Point(0, 0);
            this.RadAuto.Name = "RadAuto";
            this.RadAuto.Size = new System.Drawing.Size(47, 17);
            this.RadAuto.TabIndex = 3;
            this.RadAuto.TabStop = true;
            this.RadAuto.Text = "Auto";
            this.RadAuto.UseVisualStyleBackColor = true;
            // 
            // RadVerticale
            // 
            this.RadVerticale.AutoSize = true;
            this.RadVerticale.Location = new System.Drawing.Point(136, 0);
            this.RadVerticale.Name = "RadVerticale";
            this.RadVerticale.Size = new System.Drawing.Size(66, 17);
            this.RadVerticale.TabIndex = 5;
            this.RadVerticale.Text = "Verticale";
            this.RadVerticale.UseVisualStyleBackColor = true;
            // 
            // RadOrizzontale
            // 
            this.RadOrizzontale.AutoSize = true;
            this.RadOrizzontale.Location = new System.Drawing.Point(52, 0);
            this.RadOrizzontale.Name = "RadOrizzontale";
            this.RadOrizzontale.Size = new System.Drawing.Size(77, 17);
            this.RadOrizzontale.TabIndex = 4;
            this.RadOrizzontale.Text = "Orizzontale";
            this.RadOrizzontale.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RadAuto);
            this.panel1.Controls.Add(this.RadOrizzontale);
            this.panel1.Controls.Add(this.RadVerticale);
            this.panel1.Location = new System.Drawing.Point(94, 82);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 24);
            this.panel1.TabIndex = 2;
            // 
            // LabControlloStampa
            // 
            this.LabControlloStampa.AutoSize = true;
            this.LabControlloStampa.ForeColor = System.Drawing.SystemColors.WindowText;
            this.LabControlloStampa.Location = new System.Drawing.Point(92, 4);
            this.LabControlloStampa.Name = "LabControlloStampa";
            this.LabControlloStampa.Size = new System.Drawing.Size(183, 13);
            this.LabControlloStampa.TabIndex = 22;
            this.LabControlloStampa.Text = "Controllo coda di stampa non abilitato";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CheFascicola);
            this.groupBox1.Controls.Add(this.RadTutti);
            this.groupBox1.Controls.Add(this.RadAttivo);
            this.groupBox1.Controls.Add(this.RadSelezione);
            this.groupBox1.Controls.Add(this.TexSelezione);
            this.groupBox1.Controls.Add(this.LabSelezione);
            this.groupBox1.Location = new System.Drawing.Point(8, 169);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(310, 79);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Fogli ";
            // 
            // CheFascicola
            // 
            this.CheFascicola.AutoSize = true;
            this.CheFascicola.Location = new System.Drawing.Point(10, 56);
            this.CheFascicola.Name = "CheFascicola";
            this.CheFascicola.Size = new System.Drawing.Size(71, 17);
            this.CheFascicola.TabIndex = 14;
            this.CheFascicola.Text = "Fascicola";
            this.CheFascicola.UseVisualStyleBackColor = true;
            // 
            // ButRipristina
            // 
            this.ButRipristina.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButRipristina.Enabled = false;
            this.ButRipristina.Image = ((System.Drawing.Image)(resources.GetObject("ButRipristina.Image")));
            this.ButRipristina.Location = new System.Drawing.Point(120, 399);
            this.ButRipristina.Name = "ButRipristina";
            this.ButRipristina.Size = new System.Drawing.Size(24, 22);
            this.ButRipristina.TabIndex = 22;
            this.ButRipristina.UseVisualStyleBackColor = true;
            this.ButRipristina.Click += new System.EventHandler(this.ButRipristina_Click);
            // 
            // CheVediImpStampa
            // 
            this.CheVediImpStampa.AutoSize = true;
            this.CheVediImpStampa.Checked = true;
            this.CheVediImpStampa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CheVediImpStampa.Location = new System.Drawing.Point(16, 367);
            this.CheVediImpStampa.Name = "CheVediImpStampa";
            this.CheVediImpStampa.Size = new System.Drawing.Size(200, 17);
            this.CheVediImpStampa.TabIndex = 20;
            this.CheVediImpStampa.Text = "Visualizza ad ogni richiesta di stampa";
            this.CheVediImpStampa.UseVisualStyleBackColor = true;
            // 
            // FrmStampa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 428);
            this.Controls.Add(this.CheVediImpStampa);
            this.Controls.Add(this.ButRipristina);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.GroScala);
            this.Controls.Add(this.ButSalva);
            this.Controls.Add(this.TexCopie);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ButOk);
            this.Controls.Add(this.ButAnnulla);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ComPaperSize);
            this.Controls.Add(this.CheColorBn);
            this.Controls.Add(this.CheAutoSize);
            this.Controls.Add(this.ComStampanti);
            this.Controls.Add(this.LabControlloStampa);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmStampa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " Impostazioni di stampa";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStampa_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStampa_FormClosed);
            this.Load += new System.EventHandler(this.FrmStampa_Load);
            this.Shown += new System.EventHandler(this.FrmStampa_Shown);
            this.GroScala.ResumeLayout(false);
            this.GroScala.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox CheAutoSize;
        private System.Windows.Forms.CheckBox CheColorBn;
        public System.Windows.Forms.ComboBox ComStampanti;
        public System.Windows.Forms.ComboBox ComPaperSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ButAnnulla;
        private System.Windows.Forms.Button ButOk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TexCopie;
        private System.Windows.Forms.RadioButton RadTutti;
        private System.Windows.Forms.RadioButton RadAttivo;
        private System.Windows.Forms.RadioButton RadSelezione;
        private System.Windows.Forms.TextBox TexSelezione;
        private System.Windows.Forms.Label LabSelezione;
        private System.Windows.Forms.Button ButSalva;
        private System.Windows.Forms.GroupBox GroScala;
        private System.Windows.Forms.RadioButton RadScalAdatta;
        private System.Windows.Forms.RadioButton RadScalNessuno;
        private System.Windows.Forms.DomainUpDown DomScala;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton RadScalPersonalizza;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton RadAuto;
        private System.Windows.Forms.RadioButton RadVerticale;
        private System.Windows.Forms.RadioButton RadOrizzontale;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label LabControlloStampa;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ButRipristina;
        internal System.Windows.Forms.CheckBox CheVediImpStampa;
        private System.Windows.Forms.CheckBox CheFascicola;
    }
}
