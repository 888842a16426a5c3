/*
 * Editor window for the notes attribute of the active document, with the attribute itself held in
 * the main form's _AttrAppunti. On load the window marks itself open, restores its saved position
 * and size, and calls AggiornaForm, which has LeggeAppunti read the attribute and then copies its
 * name and value into the controls. Editing enables the save button only while a name is shown and
 * the text differs from the stored value. Closing writes the geometry back and, if the notes list
 * window is open, refreshes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RaldeRo.Lingue;


namespace RaldeRo
{
    public class FrmAttAppunti : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ButChiudi;
        public System.Windows.Forms.RichTextBox RicAppunti;
        public System.Windows.Forms.Button ButAssegna;
        public System.Windows.Forms.Label LabTxNome;
        public System.Windows.Forms.Button ButRicarica;
        private System.Windows.Forms.Label LabNome;
        public System.Windows.Forms.CheckBox CheNome;
        private System.Windows.Forms.Panel PanAppunti;
        private System.Windows.Forms.ContextMenuStrip EditMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem TolStripMenTaglia;
        private System.Windows.Forms.ToolStripMenuItem TolStripMenCopia;
        private System.Windows.Forms.ToolStripMenuItem TolStripMenIncolla;

        public FrmAttAppunti()
        {
            InitializeComponent();

            // Inizializza UI con testi tradotti
            this.Text = Lingua.Attributo_Appunti;
            this.LabNome.Text = Lingua.Nome_;
            this.CheNome.Text = Lingua.Nome_Esposto;
            this.ButAssegna.Text = Lingua.Nuovo;
            this.TolStripMenTaglia.Text = Lingua.Taglia;
            this.TolStripMenCopia.Text = Lingua.Copia;
            this.TolStripMenIncolla.Text = Lingua.Incolla;
            this.ButChiudi.Text = Lingua.Chiudi;
        }

        private void FrmAttAppunti_Load(object sender, EventArgs e)
        {
            Program.PR.FrmAttAppuntiAperta = true;
            // The minimize box is turned off whenever the notes list window is open.
            this.MinimizeBox = !Program.PR.FrmAttAppuntiListAperta;
            Program.PR.PosizionaForm(this, ref Program.PR.WinAttAppunti_LeftPos, ref Program.PR.WinAttAppunti_TopPos,
                Program.PR.WinAttAppunti_Width, Program.PR.WinAttAppunti_Height);

            // The reload button is shown only when the application is suspended or neither C3D nor
            // SEst is globally active.
            this.ButRicarica.Visible = (Program.CS.SospendiApplicazione | (!Program.CS.C3D.ActiveGlobal && !Program.CS.SEst.ActiveGlobal));

            this.AggiornaForm();

            // This runs after AggiornaForm; if the saved preference differs from the current check
            // state, CheckedChanged fires and NomeAttributo recomputes the shown name.
            this.CheNome.Checked = Program.PR.AppuntiNomeDisplay;
        }
        private void FrmAttAppunti_Shown(object sender, EventArgs e)
        {
            this.RicAppunti.Focus();
        }
        private void FrmAttAppunti_MouseEnter(object sender, EventArgs e)
        {
            this.Activate();
        }
        private void FrmAttAppunti_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.PR.FrmAttAppuntiAperta = false;
            Program.FrPrincipale.SetVediBarra();

            // These values feed the next PosizionaForm call on load.
            Program.PR.WinAttAppunti_TopPos = this.Top;
            Program.PR.WinAttAppunti_LeftPos = this.Left;
            Program.PR.WinAttAppunti_Width = this.Width;
            Program.PR.WinAttAppunti_Height = this.Height;

            if (Program.PR.FrmAttAppuntiListAperta) Program.FrAttAppuntiLista.RicaricaAttributi();
        }
        private void RicAppunti_MouseEnter(object sender, EventArgs e)
        {
            this.Activate();
        }
        private void RicAppunti_TextChanged(object sender, EventArgs e)
        {
            // The trimmed text is compared with the stored value, so only leading or trailing
            // spaces do not enable saving. For example, a stored "abc" against typed "abc  "
            // leaves the button off.
            this.ButAssegna.Enabled = ((this.LabTxNome.Text != "") &
                (this.RicAppunti.Text.Trim() != Program.FrPrincipale._AttrAppunti.Valore));
        }
        private void CheNome_CheckedChanged(object sender, EventArgs e)
        {
            Program.PR.AppuntiNomeDisplay = this.CheNome.Checked;
            this.NomeAttributo();
        }
        private void ButRicarica_Click(object sender, EventArgs e)
        {
            this.AggiornaForm();
        }
        private void ButAssegna_Click(object sender, EventArgs e)
        {
            string txApp = this.RicAppunti.Text;
            string txSalva = this.ButAssegna.Text;

            // Both arguments are passed by ref, so SalvaAppunti can return changed text and a new
            // button caption, which are written back below.
            Program.FrPrincipale.SalvaAppunti(ref txApp, ref txSalva);
            this.NomeAttributo();

            this.RicAppunti.Text = txApp;
            // This runs after the text assignment above has already fired TextChanged, so this
            // untrimmed comparison sets the final state.
            this.ButAssegna.Enabled = txApp != Program.FrPrincipale._AttrAppunti.Valore;
            this.ButAssegna.Text = txSalva;
        }
        private void ButChiudi_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void EditMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Cut and Copy are offered only with a non-empty selection, and Paste only when the
            // clipboard holds text.
            this.TolStripMenTaglia.Enabled = (this.RicAppunti.SelectedText != "");
            this.TolStripMenCopia.Enabled = (this.RicAppunti.SelectedText != "");
            this.TolStripMenIncolla.Enabled = System.Windows.Clipboard.ContainsText();
        }
        private void TolStripMenTaglia_Click(object sender, EventArgs e)
        {
            System.Windows.Clipboard.Clear();
            System.Windows.Clipboard.SetText(this.RicAppunti.SelectedText);
            this.RicAppunti.SelectedText = "";
        }
        private void TolStripMenCopia_Click(object sender, EventArgs e)
        {
            System.Windows.Clipboard.Clear();
            System.Windows.Clipboard.SetText(this.RicAppunti.SelectedText);
        }
        private void TolStripMenIncolla_Click(object sender, EventArgs e)
        {
            this.RicAppunti.SelectedText = System.Windows.Clipboard.GetText();
            this.TolStripMenCopia.Enabled = false;
        }
        public void NomeAttributo()
        {
            // The display name is used only when the box is ticked and Assieme is false; otherwise
            // the internal Name is shown.
            if (this.CheNome.Checked & !Program.FrPrincipale._AttrAppunti.Assieme)
            {
                this.LabTxNome.Text = Program.FrPrincipale._AttrAppunti.DisplayName;
            }
            else
            {
                this.LabTxNome.Text = Program.FrPrincipale._AttrAppunti.Name;
            }
            // A blank name disables editing, and focus moves to the editor only when it is
            // enabled.
            this.RicAppunti.Enabled = this.LabTxNome.Text.Trim() != "";
            if (this.RicAppunti.Enabled)
            {
                this.RicAppunti.Focus();
            }
        }
        public void AggiornaForm()
        {
            bool esiste = false;
            string txInserisci = "";

            // LeggeAppunti fills _AttrAppunti and returns, by ref, whether the attribute exists
            // and the caption for the save button.
            Program.FrPrincipale.LeggeAppunti(ref esiste, ref txInserisci);
            this.NomeAttributo();
            this.RicAppunti.Text = Program.FrPrincipale._AttrAppunti.Valore;
            this.ButAssegna.Text = txInserisci;
            // Setting the text above already ran TextChanged, so the button is forced off here;
            // nothing is pending right after a reload.
            this.ButAssegna.Enabled = false;
            // The display-name choice is locked when Assieme is true, since NomeAttributo then
            // always shows Name.
            this.CheNome.Enabled = !Program.FrPrincipale._AttrAppunti.Assieme;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAttAppunti));
            this.ButAssegna = new System.Windows.Forms.Button();
            this.ButChiudi = new System.Windows.Forms.Button();
            this.RicAppunti = new System.Windows.Forms.RichTextBox();
            this.EditMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TolStripMenTaglia = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStripMenCopia = new System.Windows.Forms.ToolStripMenuItem();
            this.TolStripMenIncolla = new System.Windows.Forms.ToolStripMenuItem();
            this.LabTxNome = new System.Windows.Forms.Label();
            this.ButRicarica = new System.Windows.Forms.Button();
            this.LabNome = new System.Windows.Forms.Label();
            this.CheNome = new System.Windows.Forms.CheckBox();
            this.PanAppunti = new System.Windows.Forms.Panel();
            this.EditMenuStrip.SuspendLayout();
            this.PanAppunti.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButAssegna
            // 
            this.ButAssegna.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButAssegna.Location = new System.Drawing.Point(163, 109);
            this.ButAssegna.Name = "ButAssegna";
            this.ButAssegna.Size = new System.Drawing.Size(75, 24);
            this.ButAssegna.TabIndex = 4;
            this.ButAssegna.Text = "Nuovo";
            this.ButAssegna.UseVisualStyleBackColor = true;
            this.ButAssegna.Click += new System.EventHandler(this.ButAssegna_Click);
            // 
            // ButChiudi
            // 
            this.ButChiudi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButChiudi.Location = new System.Drawing.Point(242, 109);
            this.ButChiudi.Name = "ButChiudi";
            this.ButChiudi.Size = new System.Drawing.Size(75, 24);
            this.ButChiudi.TabIndex = 5;
            this.ButChiudi.Text = "Chiudi";
            this.ButChiudi.UseVisualStyleBackColor = true;
            this.ButChiudi.Click += new System.EventHandler(this.ButChiudi_Click);
            // 
            // RicAppunti
            // 
            this.RicAppunti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RicAppunti.BackColor = System.Drawing.SystemColors.Window;
            this.RicAppunti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RicAppunti.ContextMenuStrip = this.EditMenuStrip;
            this.RicAppunti.Location = new System.Drawing.Point(0, 0);
            this.RicAppunti.Name = "RicAppunti";
            this.RicAppunti.Size = new System.Drawing.Size(309, 71);
            this.RicAppunti.TabIndex = 1;
            this.RicAppunti.Text = "";
            this.RicAppunti.WordWrap = false;
            this.RicAppunti.TextChanged += new System.EventHandler(this.RicAppunti_TextChanged);
            this.RicAppunti.MouseEnter += new System.EventHandler(this.RicAppunti_MouseEnter);
            // 
            // EditMenuStrip
            // 
            this.EditMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolStripMenTaglia,
            this.TolStripMenCopia,
            this.TolStripMenIncolla});
            this.EditMenuStrip.Name = "EditMenuStrip";
            this.EditMenuStrip.Size = new System.Drawing.Size(110, 70);
            this.EditMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.EditMenuStrip_Opening);
            // 
            // TolStripMenTaglia
            // 
            this.TolStripMenTaglia.Name = "TolStripMenTaglia";
            this.TolStripMenTaglia.Size = new System.Drawing.Size(109, 22);
            this.TolStripMenTaglia.Text = "Taglia";
            this.TolStripMenTaglia.Click += new System.EventHandler(this.TolStripMenTaglia_Click);
            // 
            // TolStripMenCopia
            // 
            this.TolStripMenCopia.Name = "TolStripMenCopia";
            this.TolStripMenCopia.Size = new System.Drawing.Size(109, 22);
            this.TolStripMenCopia.Text = "Copia";
            this.TolStripMenCopia.Click += new System.EventHandler(this.TolStripMenCopia_Click);
            // 
            // TolStripMenIncolla
            // 
            this.TolStripMenIncolla.Name = "TolStripMenIncolla";
            this.TolStripMenIncolla.Size = new System.Drawing.Size(109, 22);
            this.TolStripMenIncolla.Text = "Incolla";
            this.TolStripMenIncolla.Click += new System.EventHandler(this.TolStripMenIncolla_Click);
            // 
            // LabTxNome
            // 
            this.LabTxNome.AccessibleDescription = "";
            this.LabTxNome.AutoSize = true;
            this.LabTxNome.Location = new System.Drawing.Point(55, 8);
            this.LabTxNome.Name = "LabTxNome";
            this.LabTxNome.Size = new System.Drawing.Size(33, 13);
            this.LabTxNome.TabIndex = 5;
            this.LabTxNome.Text = "nome";
            // 
            // ButRicarica
            // 
            this.ButRicarica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButRicarica.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ButRicarica.Image = ((System.Drawing.Image)(resources.GetObject("ButRicarica.Image")));
            this.ButRicarica.Location = new System.Drawing.Point(136, 109);
            this.ButRicarica.Name = "ButRicarica";
            this.ButRicarica.Size = new System.Drawing.Size(24, 24);
            this.ButRicarica.TabIndex = 3;
            this.ButRicarica.UseVisualStyleBackColor = true;
            this.ButRicarica.Click += new System.EventHandler(this.ButRicarica_Click);
            // 
            // LabNome
            // 
            this.LabNome.AutoSize = true;
            this.LabNome.Location = new System.Drawing.Point(9, 8);
            this.LabNome.Name = "LabNome";
            this.LabNome.Size = new System.Drawing.Size(44, 13);
            this.LabNome.TabIndex = 4;
            this.LabNome.Text = "Nome : ";
            // 
            // CheNome
            // 
            this.CheNome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CheNome.AutoSize = true;
            this.CheNome.Location = new System.Drawing.Point(10, 113);
            this.CheNome.Name = "CheNome";
            this.CheNome.Size = new System.Drawing.Size(94, 17);
            this.CheNome.TabIndex = 2;
            this.CheNome.Text = "Nome esposto";
            this.CheNome.UseVisualStyleBackColor = true;
            this.CheNome.CheckedChanged += new System.EventHandler(this.CheNome_CheckedChanged);
            // 
            // PanAppunti
            // 
            this.PanAppunti.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PanAppunti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanAppunti.Controls.Add(this.RicAppunti);
            this.PanAppunti.Location = new System.Drawing.Point(9, 28);
            this.PanAppunti.Name = "PanAppunti";
            this.PanAppunti.Size = new System.Drawing.Size(311, 73);
            this.PanAppunti.TabIndex = 0;
            // 
            // FrmAttAppunti
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 141);
            this.Controls.Add(this.PanAppunti);
            this.Controls.Add(this.CheNome);
            this.Controls.Add(this.ButRicarica);
            this.Controls.Add(this.LabTxNome);
            this.Controls.Add(this.LabNome);
            this.Controls.Add(this.ButChiudi);
            this.Controls.Add(this.ButAssegna);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(307, 130);
            this.Name = "FrmAttAppunti";
            this.Text = "Attributo Appunti";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAttAppunti_FormClosed);
            this.Load += new System.EventHandler(this.FrmAttAppunti_Load);
            this.Shown += new System.EventHandler(this.FrmAttAppunti_Shown);
            this.MouseEnter += new System.EventHandler(this.FrmAttAppunti_MouseEnter);
            this.EditMenuStrip.ResumeLayout(false);
            this.PanAppunti.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
