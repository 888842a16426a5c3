namespace RaldeRo;

partial class FrmFiltri
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFiltri));
        this.LisFiltriFi = new System.Windows.Forms.ListView();
        this.ButOk = new System.Windows.Forms.Button();
        this.ButAnnulla = new System.Windows.Forms.Button();
        this.RadUgualeFi = new System.Windows.Forms.RadioButton();
        this.RadDiversoFi = new System.Windows.Forms.RadioButton();
        this.CheAssentiFi = new System.Windows.Forms.CheckBox();
        this.TexFiltriTemp = new System.Windows.Forms.TextBox();
        this.ComFiltroFi = new System.Windows.Forms.ComboBox();
        this.ComTxConfrontoFi = new System.Windows.Forms.ComboBox();
        this.CheCaseOpzioneFi = new System.Windows.Forms.CheckBox();
        this.LisFiltriGr = new System.Windows.Forms.ListView();
        this.LabProprietaFi = new System.Windows.Forms.Label();
        this.label1 = new System.Windows.Forms.Label();
        this.LabProprietaGr = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.CheAssentiGr = new System.Windows.Forms.CheckBox();
        this.CheCaseOpzioneGr = new System.Windows.Forms.CheckBox();
        this.RadUgualeGr = new System.Windows.Forms.RadioButton();
        this.RadDiversoGr = new System.Windows.Forms.RadioButton();
        this.GroFiltri = new System.Windows.Forms.GroupBox();
        this.GroGruppi = new System.Windows.Forms.GroupBox();
        this.ComFiltroGr = new System.Windows.Forms.ComboBox();
        this.ComTxConfrontoGr = new System.Windows.Forms.ComboBox();
        this.panel1 = new System.Windows.Forms.Panel();
        this.RadUtilizzaGruppi = new System.Windows.Forms.RadioButton();
        this.RadIgnoraGruppi = new System.Windows.Forms.RadioButton();
        this.GroFiltri.SuspendLayout();
        this.GroGruppi.SuspendLayout();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // LisFiltriFi
        // 
        this.LisFiltriFi.AutoArrange = false;
        this.LisFiltriFi.BackColor = System.Drawing.SystemColors.Window;
        this.LisFiltriFi.CheckBoxes = true;
        this.LisFiltriFi.LabelWrap = false;
        this.LisFiltriFi.Location = new System.Drawing.Point(6, 70);
        this.LisFiltriFi.Name = "LisFiltriFi";
        this.LisFiltriFi.Size = new System.Drawing.Size(194, 197);
        this.LisFiltriFi.TabIndex = 14;
        this.LisFiltriFi.UseCompatibleStateImageBehavior = false;
        this.LisFiltriFi.View = System.Windows.Forms.View.Details;
        // 
        // ButOk
        // 
        this.ButOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.ButOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ButOk.Location = new System.Drawing.Point(230, 383);
        this.ButOk.Name = "ButOk";
        this.ButOk.Size = new System.Drawing.Size(95, 23);
        this.ButOk.TabIndex = 20;
        this.ButOk.Text = "Ok";
        this.ButOk.Click += new System.EventHandler(this.ButOk_Click);
        // 
        // ButAnnulla
        // 
        this.ButAnnulla.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.ButAnnulla.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ButAnnulla.Location = new System.Drawing.Point(329, 383);
        this.ButAnnulla.Name = "ButAnnulla";
        this.ButAnnulla.Size = new System.Drawing.Size(95, 23);
        this.ButAnnulla.TabIndex = 21;
        this.ButAnnulla.Text = "Annulla";
        this.ButAnnulla.Click += new System.EventHandler(this.ButAnnulla_Click);
        // 
        // RadUgualeFi
        // 
        this.RadUgualeFi.AutoSize = true;
        this.RadUgualeFi.Checked = true;
        this.RadUgualeFi.Location = new System.Drawing.Point(9, 345);
        this.RadUgualeFi.Name = "RadUgualeFi";
        this.RadUgualeFi.Size = new System.Drawing.Size(82, 17);
        this.RadUgualeFi.TabIndex = 18;
        this.RadUgualeFi.TabStop = true;
        this.RadUgualeFi.Text = "Se contiene";
        this.RadUgualeFi.UseVisualStyleBackColor = true;
        // 
        // RadDiversoFi
        // 
        this.RadDiversoFi.AutoSize = true;
        this.RadDiversoFi.Location = new System.Drawing.Point(97, 345);
        this.RadDiversoFi.Name = "RadDiversoFi";
        this.RadDiversoFi.Size = new System.Drawing.Size(103, 17);
        this.RadDiversoFi.TabIndex = 19;
        this.RadDiversoFi.Text = "Se non contiene";
        this.RadDiversoFi.UseVisualStyleBackColor = true;
        // 
        // CheAssentiFi
        // 
        this.CheAssentiFi.AutoSize = true;
        this.CheAssentiFi.Checked = true;
        this.CheAssentiFi.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheAssentiFi.Location = new System.Drawing.Point(9, 323);
        this.CheAssentiFi.Name = "CheAssentiFi";
        this.CheAssentiFi.Size = new System.Drawing.Size(102, 17);
        this.CheAssentiFi.TabIndex = 16;
        this.CheAssentiFi.Text = "Elementi assenti";
        this.CheAssentiFi.UseVisualStyleBackColor = true;
        // 
        // TexFiltriTemp
        // 
        this.TexFiltriTemp.BackColor = System.Drawing.SystemColors.Window;
        this.TexFiltriTemp.Location = new System.Drawing.Point(6, 268);
        this.TexFiltriTemp.Multiline = true;
        this.TexFiltriTemp.Name = "TexFiltriTemp";
        this.TexFiltriTemp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.TexFiltriTemp.Size = new System.Drawing.Size(194, 45);
        this.TexFiltriTemp.TabIndex = 15;
        // 
        // ComFiltroFi
        // 
        this.ComFiltroFi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComFiltroFi.FormattingEnabled = true;
        this.ComFiltroFi.Items.AddRange(new object[] {
        "Completo",
        "Iniziale",
        "Finale",
        "Contenuto"});
        this.ComFiltroFi.Location = new System.Drawing.Point(125, 43);
        this.ComFiltroFi.Name = "ComFiltroFi";
        this.ComFiltroFi.Size = new System.Drawing.Size(75, 21);
        this.ComFiltroFi.TabIndex = 13;
        // 
        // ComTxConfrontoFi
        // 
        this.ComTxConfrontoFi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComTxConfrontoFi.FormattingEnabled = true;
        this.ComTxConfrontoFi.ItemHeight = 13;
        this.ComTxConfrontoFi.Items.AddRange(new object[] {
        "Filtro",
        "Testo proprietà 3D"});
        this.ComTxConfrontoFi.Location = new System.Drawing.Point(6, 43);
        this.ComTxConfrontoFi.Name = "ComTxConfrontoFi";
        this.ComTxConfrontoFi.Size = new System.Drawing.Size(113, 21);
        this.ComTxConfrontoFi.TabIndex = 12;
        // 
        // CheCaseOpzioneFi
        // 
        this.CheCaseOpzioneFi.AutoSize = true;
        this.CheCaseOpzioneFi.Checked = true;
        this.CheCaseOpzioneFi.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheCaseOpzioneFi.Location = new System.Drawing.Point(143, 323);
        this.CheCaseOpzioneFi.Name = "CheCaseOpzioneFi";
        this.CheCaseOpzioneFi.Size = new System.Drawing.Size(57, 17);
        this.CheCaseOpzioneFi.TabIndex = 17;
        this.CheCaseOpzioneFi.Text = "( A=a )";
        this.CheCaseOpzioneFi.UseVisualStyleBackColor = true;
        this.CheCaseOpzioneFi.CheckedChanged += new System.EventHandler(this.CheCaseOpzioneFi_CheckedChanged);
        // 
        // LisFiltriGr
        // 
        this.LisFiltriGr.AutoArrange = false;
        this.LisFiltriGr.BackColor = System.Drawing.SystemColors.Window;
        this.LisFiltriGr.CheckBoxes = true;
        this.LisFiltriGr.LabelWrap = false;
        this.LisFiltriGr.Location = new System.Drawing.Point(6, 70);
        this.LisFiltriGr.Name = "LisFiltriGr";
        this.LisFiltriGr.Size = new System.Drawing.Size(194, 197);
        this.LisFiltriGr.TabIndex = 3;
        this.LisFiltriGr.UseCompatibleStateImageBehavior = false;
        this.LisFiltriGr.View = System.Windows.Forms.View.Details;
        // 
        // LabProprietaFi
        // 
        this.LabProprietaFi.AutoSize = true;
        this.LabProprietaFi.Location = new System.Drawing.Point(80, 21);
        this.LabProprietaFi.Name = "LabProprietaFi";
        this.LabProprietaFi.Size = new System.Drawing.Size(49, 13);
        this.LabProprietaFi.TabIndex = 19;
        this.LabProprietaFi.Text = "Proprietà";
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(6, 21);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(72, 13);
        this.label1.TabIndex = 18;
        this.label1.Text = "Proprietà 3D :";
        // 
        // LabProprietaGr
        // 
        this.LabProprietaGr.AutoSize = true;
        this.LabProprietaGr.Location = new System.Drawing.Point(80, 21);
        this.LabProprietaGr.Name = "LabProprietaGr";
        this.LabProprietaGr.Size = new System.Drawing.Size(49, 13);
        this.LabProprietaGr.TabIndex = 22;
        this.LabProprietaGr.Text = "Proprietà";
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.Location = new System.Drawing.Point(6, 21);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(72, 13);
        this.label4.TabIndex = 21;
        this.label4.Text = "Proprietà 3D :";
        // 
        // CheAssentiGr
        // 
        this.CheAssentiGr.AutoSize = true;
        this.CheAssentiGr.Checked = true;
        this.CheAssentiGr.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheAssentiGr.Location = new System.Drawing.Point(9, 274);
        this.CheAssentiGr.Name = "CheAssentiGr";
        this.CheAssentiGr.Size = new System.Drawing.Size(102, 17);
        this.CheAssentiGr.TabIndex = 4;
        this.CheAssentiGr.Text = "Elementi assenti";
        this.CheAssentiGr.UseVisualStyleBackColor = true;
        // 
        // CheCaseOpzioneGr
        // 
        this.CheCaseOpzioneGr.AutoSize = true;
        this.CheCaseOpzioneGr.Checked = true;
        this.CheCaseOpzioneGr.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheCaseOpzioneGr.Location = new System.Drawing.Point(143, 274);
        this.CheCaseOpzioneGr.Name = "CheCaseOpzioneGr";
        this.CheCaseOpzioneGr.Size = new System.Drawing.Size(57, 17);
        this.CheCaseOpzioneGr.TabIndex = 5;
        this.CheCaseOpzioneGr.Text = "( A=a )";
        this.CheCaseOpzioneGr.UseVisualStyleBackColor = true;
        this.CheCaseOpzioneGr.CheckedChanged += new System.EventHandler(this.CheCaseOpzioneGr_CheckedChanged);
        // 
        // RadUgualeGr
        // 
        this.RadUgualeGr.AutoSize = true;
        this.RadUgualeGr.Checked = true;
        this.RadUgualeGr.Location = new System.Drawing.Point(9, 297);
        this.RadUgualeGr.Name = "RadUgualeGr";
        this.RadUgualeGr.Size = new System.Drawing.Size(82, 17);
        this.RadUgualeGr.TabIndex = 6;
        this.RadUgualeGr.TabStop = true;
        this.RadUgualeGr.Text = "Se contiene";
        this.RadUgualeGr.UseVisualStyleBackColor = true;
        // 
        // RadDiversoGr
        // 
        this.RadDiversoGr.AutoSize = true;
        this.RadDiversoGr.Location = new System.Drawing.Point(97, 297);
        this.RadDiversoGr.Name = "RadDiversoGr";
        this.RadDiversoGr.Size = new System.Drawing.Size(103, 17);
        this.RadDiversoGr.TabIndex = 7;
        this.RadDiversoGr.Text = "Se non contiene";
        this.RadDiversoGr.UseVisualStyleBackColor = true;
        // 
        // GroFiltri
        // 
        this.GroFiltri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.GroFiltri.Controls.Add(this.LabProprietaFi);
        this.GroFiltri.Controls.Add(this.LisFiltriFi);
        this.GroFiltri.Controls.Add(this.RadUgualeFi);
        this.GroFiltri.Controls.Add(this.RadDiversoFi);
        this.GroFiltri.Controls.Add(this.CheAssentiFi);
        this.GroFiltri.Controls.Add(this.TexFiltriTemp);
        this.GroFiltri.Controls.Add(this.ComFiltroFi);
        this.GroFiltri.Controls.Add(this.ComTxConfrontoFi);
        this.GroFiltri.Controls.Add(this.CheCaseOpzioneFi);
        this.GroFiltri.Controls.Add(this.label1);
        this.GroFiltri.Location = new System.Drawing.Point(218, 7);
        this.GroFiltri.Name = "GroFiltri";
        this.GroFiltri.Size = new System.Drawing.Size(206, 370);
        this.GroFiltri.TabIndex = 11;
        this.GroFiltri.TabStop = false;
        this.GroFiltri.Text = "Filtri";
        // 
        // GroGruppi
        // 
        this.GroGruppi.Controls.Add(this.LabProprietaGr);
        this.GroGruppi.Controls.Add(this.ComFiltroGr);
        this.GroGruppi.Controls.Add(this.ComTxConfrontoGr);
        this.GroGruppi.Controls.Add(this.panel1);
        this.GroGruppi.Controls.Add(this.CheCaseOpzioneGr);
        this.GroGruppi.Controls.Add(this.LisFiltriGr);
        this.GroGruppi.Controls.Add(this.CheAssentiGr);
        this.GroGruppi.Controls.Add(this.RadUgualeGr);
        this.GroGruppi.Controls.Add(this.RadDiversoGr);
        this.GroGruppi.Controls.Add(this.label4);
        this.GroGruppi.Location = new System.Drawing.Point(6, 7);
        this.GroGruppi.Name = "GroGruppi";
        this.GroGruppi.Size = new System.Drawing.Size(206, 370);
        this.GroGruppi.TabIndex = 0;
        this.GroGruppi.TabStop = false;
        this.GroGruppi.Text = "Gruppi";
        // 
        // ComFiltroGr
        // 
        this.ComFiltroGr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComFiltroGr.FormattingEnabled = true;
        this.ComFiltroGr.Items.AddRange(new object[] {
        "Completo",
        "Iniziale",
        "Finale",
        "Contenuto"});
        this.ComFiltroGr.Location = new System.Drawing.Point(125, 43);
        this.ComFiltroGr.Name = "ComFiltroGr";
        this.ComFiltroGr.Size = new System.Drawing.Size(75, 21);
        this.ComFiltroGr.TabIndex = 2;
        // 
        // ComTxConfrontoGr
        // 
        this.ComTxConfrontoGr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComTxConfrontoGr.FormattingEnabled = true;
        this.ComTxConfrontoGr.ItemHeight = 13;
        this.ComTxConfrontoGr.Items.AddRange(new object[] {
        "Gruppo",
        "Testo proprietà 3D"});
        this.ComTxConfrontoGr.Location = new System.Drawing.Point(6, 43);
        this.ComTxConfrontoGr.Name = "ComTxConfrontoGr";
        this.ComTxConfrontoGr.Size = new System.Drawing.Size(113, 21);
        this.ComTxConfrontoGr.TabIndex = 1;
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.RadUtilizzaGruppi);
        this.panel1.Controls.Add(this.RadIgnoraGruppi);
        this.panel1.Location = new System.Drawing.Point(9, 323);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(191, 39);
        this.panel1.TabIndex = 8;
        // 
        // RadUtilizzaGruppi
        // 
        this.RadUtilizzaGruppi.Appearance = System.Windows.Forms.Appearance.Button;
        this.RadUtilizzaGruppi.Location = new System.Drawing.Point(96, 16);
        this.RadUtilizzaGruppi.Name = "RadUtilizzaGruppi";
        this.RadUtilizzaGruppi.Size = new System.Drawing.Size(95, 23);
        this.RadUtilizzaGruppi.TabIndex = 10;
        this.RadUtilizzaGruppi.Text = "Utilizza gruppi";
        this.RadUtilizzaGruppi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.RadUtilizzaGruppi.UseVisualStyleBackColor = true;
        this.RadUtilizzaGruppi.Click += new System.EventHandler(this.RadUtilizzaGruppi_Click);
        // 
        // RadIgnoraGruppi
        // 
        this.RadIgnoraGruppi.Appearance = System.Windows.Forms.Appearance.Button;
        this.RadIgnoraGruppi.Checked = true;
        this.RadIgnoraGruppi.Location = new System.Drawing.Point(0, 16);
        this.RadIgnoraGruppi.Name = "RadIgnoraGruppi";
        this.RadIgnoraGruppi.Size = new System.Drawing.Size(95, 23);
        this.RadIgnoraGruppi.TabIndex = 9;
        this.RadIgnoraGruppi.TabStop = true;
        this.RadIgnoraGruppi.Text = "Ignora gruppi";
        this.RadIgnoraGruppi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.RadIgnoraGruppi.UseVisualStyleBackColor = true;
        this.RadIgnoraGruppi.Click += new System.EventHandler(this.RadIgnoraGruppi_Click);
        // 
        // FrmFiltri
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(431, 415);
        this.Controls.Add(this.GroGruppi);
        this.Controls.Add(this.GroFiltri);
        this.Controls.Add(this.ButAnnulla);
        this.Controls.Add(this.ButOk);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmFiltri";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Filtri azione";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.FrmFiltri_Load);
        this.Shown += new System.EventHandler(this.FrmFiltri_Shown);
        this.GroFiltri.ResumeLayout(false);
        this.GroFiltri.PerformLayout();
        this.GroGruppi.ResumeLayout(false);
        this.GroGruppi.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ListView LisFiltriFi;
    internal System.Windows.Forms.Button ButOk;
    internal System.Windows.Forms.Button ButAnnulla;
    private System.Windows.Forms.RadioButton RadUgualeFi;
    private System.Windows.Forms.RadioButton RadDiversoFi;
    private System.Windows.Forms.CheckBox CheAssentiFi;
    private System.Windows.Forms.TextBox TexFiltriTemp;
    private System.Windows.Forms.ComboBox ComFiltroFi;
    private System.Windows.Forms.ComboBox ComTxConfrontoFi;
    private System.Windows.Forms.CheckBox CheCaseOpzioneFi;
    private System.Windows.Forms.ListView LisFiltriGr;
    private System.Windows.Forms.Label LabProprietaFi;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label LabProprietaGr;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.CheckBox CheAssentiGr;
    private System.Windows.Forms.CheckBox CheCaseOpzioneGr;
    private System.Windows.Forms.RadioButton RadUgualeGr;
    private System.Windows.Forms.RadioButton RadDiversoGr;
    private System.Windows.Forms.GroupBox GroFiltri;
    private System.Windows.Forms.GroupBox GroGruppi;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.RadioButton RadUtilizzaGruppi;
    private System.Windows.Forms.RadioButton RadIgnoraGruppi;
    private System.Windows.Forms.ComboBox ComFiltroGr;
    private System.Windows.Forms.ComboBox ComTxConfrontoGr;
}
