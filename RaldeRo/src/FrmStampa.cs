/*
 * Loads the shared print settings (slot 1 of the Program.PR arrays) into the dialog's controls,
 * lets the user edit them against a private PrintDocument, and writes them back only on Ok or
 * Salva. Choosing a printer refills the paper list: it reuses the names cached in Program.PR when
 * the printer is the program's current one, and otherwise reads them from that printer. Choosing a
 * paper keeps its PaperSize in pkSize. Ok copies every control into Program.PR, Salva does the
 * same and then saves to file, and Ripristina reloads the file and refills the controls. Tag must
 * hold a bool before Load, because Load and Shown unbox it.
 */
using RaldeRo.Lingue;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace RaldeRo
{
    public partial class FrmStampa : Form
    {

        /// <summary>
        /// Used only to query the printer chosen in the dialog, so switching printers here leaves
        /// Program.PrintDoc untouched until Ok; disposed in Dispose.
        /// </summary>
        private readonly PrintDocument prDoc = new PrintDocument();
        /// <summary>
        /// Name of the last chosen paper, kept across printer changes so the same name is
        /// reselected when the new printer offers it.
        /// </summary>
        private string paperName = "";
        /// <summary>
        /// Paper names read from a printer other than the program's current one; Ok copies them
        /// into Program.PR.PaperSizesName when the printer changes.
        /// </summary>
        private string[] papSizesName = { };
        /// <summary>
        /// Stays null until a paper is picked, and in that case Ok leaves the stored paper size
        /// unchanged.
        /// </summary>
        private PaperSize pkSize;

        public FrmStampa()
        {
            InitializeComponent();
            CheAutoSize.Text = Lingua.Formato_Carta_Auto;
            CheColorBn.Text = Lingua.No_Colore;
            label1.Text = Lingua.Stampante_;
            label2.Text = Lingua.Formato_;
            ButAnnulla.Text = Program.LI.Annulla;
            ButOk.Text = Program.LI.Ok;
            label3.Text = Lingua.Copie_N_;
            RadTutti.Text = Lingua.Tutti;
            RadAttivo.Text = Lingua.Attivo;
            RadSelezione.Text = Lingua.Selezionati;
            LabSelezione.Text = Lingua.Esempio_Num_Fogli_St;
            ButSalva.Text = Lingua.Salva;
            GroScala.Text = Lingua.Scala;
            RadScalPersonalizza.Text = Lingua.Personalizza;
            RadScalAdatta.Text = Lingua.Adatta_Margini_Stampa;
            RadScalNessuno.Text = Lingua.Nessuna;
            label7.Text = Lingua.Orientamento_;
            RadAuto.Text = Lingua.Auto;
            RadVerticale.Text = Lingua.Verticale;
            RadOrizzontale.Text = Lingua.Orizzontale;
            LabControlloStampa.Text = Lingua.Controllo_Coda_Stampa_No;
            groupBox1.Text = Lingua.Fogli;
            CheFascicola.Text = Lingua.Fascicola;
            CheVediImpStampa.Text = Lingua.Visualizza_Ogni_Ric_Stampa;

            Text = " " + Lingua.Impostazioni_Stampa;

            // Adds 200 down to 50, one entry per percent, giving 151 items with the largest first.
            for (int t = 200; t >= 50; t--)
            {
                DomScala.Items.Add(Convert.ToString(t));
            }
        }

        private void FrmStampa_Load(object sender, EventArgs e)
        {
            Program.PR.FrmStampantiAperta = true;
            Program.PR.PosizionaForm(this, ref Program.PR.ImpStampa_Left, ref Program.PR.ImpStampa_Top);

            ComStampanti.Items.Clear();
            // Items are printer name strings, so InpostaCampiForm can select the stored printer by
            // string equality.
            for (int t = 0; t < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; t++)
            {
                ComStampanti.Items.Add(System.Drawing.Printing.PrinterSettings.InstalledPrinters[t]);
            }
            // Selecting the stored printer raises ComStampanti_SelectedIndexChanged, which fills
            // the paper list before the stored paper name is selected.
            InpostaCampiForm();
            // Restore is offered only when a saved settings file exists and AzTempoPrinter returns
            // true.
            ButRipristina.Enabled = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();
            LabSelezione.Enabled = RadSelezione.Checked;
            ButSalva.Visible = (bool)Tag;
        }

        private void FrmStampa_Shown(object sender, EventArgs e)
        {
            Program.FrPrincipale.PosizionaFormSchermoSE(this);
            // A false Tag focuses Ok; a true Tag, which also shows Salva, focuses Annulla.
            if (!(bool)Tag) { ButOk.Focus(); }
            else { ButAnnulla.Focus(); }

            Tag = true;
        }

        private void FrmStampa_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.PR.ImpStampa_Top = Top; Program.PR.ImpStampa_Left = Left;
        }

        private void FrmStampa_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.PR.FrmStampantiAperta = false;
        }


        private void ComStampanti_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox f = (ComboBox)sender;

            // When the list is already filled for the same printer, reselecting it returns early
            // and keeps the current paper choice.
            if (ComPaperSize.Items.Count > 0 & prDoc.PrinterSettings.PrinterName == f.SelectedItem.ToString()) { return; }

            prDoc.PrinterSettings.PrinterName = f.SelectedItem.ToString();
            ComPaperSize.Items.Clear();

            // The warning label is shown when PrintQueue_Open returns false for the selected
            // printer.
            LabControlloStampa.Visible = !Program.PR.PrintQueue_Open(false, prDoc.PrinterSettings.PrinterName);
            LabControlloStampa.ForeColor = Program.PR.NoUseColor;

            // For the program's current printer the cached names are reused; any other printer's
            // sizes are read from its settings under a wait cursor.
            if (prDoc.PrinterSettings.PrinterName == Program.PrintDoc.PrinterSettings.PrinterName)
            {
                for (int t = 0; t < Program.PR.PaperSizesName.Length; t++)
                {
                    ComPaperSize.Items.Add(Program.PR.PaperSizesName[t]);
                }
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                // Sized to exactly the printer's paper count so ButOk_Click can copy it index for
                // index.
                Array.Resize(ref papSizesName, prDoc.PrinterSettings.PaperSizes.Count);
                for (int t = 0; t < prDoc.PrinterSettings.PaperSizes.Count; t++)
                {
                    papSizesName[t] = prDoc.PrinterSettings.PaperSizes[t].PaperName;
                    ComPaperSize.Items.Add(papSizesName[t]);
                }
                Cursor = Cursors.Default;
            }

            if (ComPaperSize.Items.Count == 0)
            {
                ComPaperSize.Items.Add("");
                ComPaperSize.Items.Clear();
            }

            // Reselects the previous paper by name; if the new printer lacks that name,
            // SelectedItem stays null, the text is blanked and pkSize keeps its old value.
            ComPaperSize.SelectedItem = paperName;
            if(ComPaperSize.SelectedItem == null)
            {
                ComPaperSize.Text = "";
            }
                
        }

        private void ComPaperSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox f = (ComboBox)sender;
            // The combo index is used directly as an index into prDoc's PaperSizes because the
            // list was filled in that order, e.g. picking the third item takes PaperSizes[2].
            pkSize = prDoc.PrinterSettings.PaperSizes[f.SelectedIndex];
            paperName = pkSize.PaperName;
        }

        /// <summary>
        /// All three sheet radio handlers share one body: whichever changes, the selection box and
        /// its hint are enabled only while Selezione is checked.
        /// </summary>
        private void RadTutti_CheckedChanged(object sender, EventArgs e)
        {
            TexSelezione.Enabled = RadSelezione.Checked;
            LabSelezione.Enabled = RadSelezione.Checked;
        }

        private void RadAttivo_CheckedChanged(object sender, EventArgs e)
        {
            TexSelezione.Enabled = RadSelezione.Checked;
            LabSelezione.Enabled = RadSelezione.Checked;
        }

        private void RadSelezione_CheckedChanged(object sender, EventArgs e)
        {
            TexSelezione.Enabled = RadSelezione.Checked;
            LabSelezione.Enabled = RadSelezione.Checked;
        }

        private void TexSelezione_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only backspace (char 8), digits, commas and dashes, e.g. 1,3-5; every other
            // key is swallowed by setting Handled.
            if (e.KeyChar != 8 & e.KeyChar != ',' & e.KeyChar != '-' & !Char.IsNumber(e.KeyChar.ToString(), 0)) { e.Handled = true; }
        }

        private void TexCopie_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only digits and backspace.
            if (e.KeyChar != 8 & !Char.IsNumber(e.KeyChar.ToString(), 0)) { e.Handled = true; }
        }

        private void TexCopie_TextChanged(object sender, EventArgs e)
        {
            // The "0" prefix makes an empty box parse as 0; "3" becomes "03", which is 3 and so at
            // least 2, turning the box SandyBrown to flag multiple copies.
            short copie;
            Color col = short.TryParse("0" + TexCopie.Text, out copie) && copie < 2 ? SystemColors.Window : Color.SandyBrown;
            if (TexCopie.BackColor != col) { TexCopie.BackColor = col; }
        }

        private void RadScal_CheckedChanged(object sender, EventArgs e)
        {
            DomScala.Enabled = RadScalPersonalizza.Checked;
        }

        private void ButSalva_Click(object sender, EventArgs e)
        {
            // Applies the choices through ButOk_Click first, then saves; the save result becomes
            // FileSetStampa, which also governs whether Ripristina is enabled on the next Load.
            ButOk_Click(sender, e);
            Program.PR.FileSetStampa = Program.PR.SalvaSetSTAMPA();
        }

        private void ButRipristina_Click(object sender, EventArgs e)
        {
            // Loads the file, applies it with SettaOpzioniStampa, then refills the controls from
            // Program.PR.
            Program.PR.FileSetStampa = Program.PR.LoadSetSTAMPA();
            Program.PR.SettaOpzioniStampa(false);
            InpostaCampiForm();
            ButRipristina.Enabled = false;
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.OK;

            // Only a printer change retargets the global document and replaces the cached
            // paper-name list with the names gathered for prDoc.
            if (Program.PrintDoc.PrinterSettings.PrinterName != prDoc.PrinterSettings.PrinterName)
            {
                Program.PrintDoc.PrinterSettings.PrinterName = prDoc.PrinterSettings.PrinterName;
                Program.PR.NomeStampante[1] = prDoc.PrinterSettings.PrinterName;
                Array.Resize(ref Program.PR.PaperSizesName, ComPaperSize.Items.Count);
                for (int t = 0; t < papSizesName.Length; t++) { Program.PR.PaperSizesName[t] = papSizesName[t]; }
            }

            // An empty box or 0 becomes one copy.
            short copie;
            Program.PR.CopieStampa[1] = short.TryParse("0" + TexCopie.Text, out copie) ? copie : short.MaxValue;
            if (Program.PR.CopieStampa[1] == 0) { Program.PR.CopieStampa[1] = 1; }
            Program.PR.Fascicola[1] =  CheFascicola.Checked;
            Program.PR.PrinteColorAsBlack[1] = CheColorBn.Checked;
            // Sheet codes are 0 for all, 1 for the active sheet and 2 for the selection;
            // InpostaCampiForm reads the same codes.
            if (RadTutti.Checked) { Program.PR.PrinteAzFogli[1] = 0; }
            else if (RadAttivo.Checked) { Program.PR.PrinteAzFogli[1] = 1; }
            else if (RadSelezione.Checked) { Program.PR.PrinteAzFogli[1] = 2; }
            Program.PR.PrinteSelFogli[1] = TexSelezione.Text;

            if(pkSize != null)
            {
                Program.PR.PaperSize = pkSize;
                Program.PR.PaperSizeIndex[1] = pkSize.RawKind;
            }

            Program.PR.PaperSizeAuto[1] =  CheAutoSize.Checked;

            // Orientation codes are 0 auto, 1 vertical, and 2 for anything else.
            if (RadAuto.Checked) { Program.PR.PaperOrintamento[1] = 0; }
            else if (RadVerticale.Checked) { Program.PR.PaperOrintamento[1] = 1; }
            else { Program.PR.PaperOrintamento[1] = 2; }

            // Only one radio is checked, so the sum is 0 for none, 1 for fit to margins or 2 for
            // custom.
            Program.PR.ModalitaScala[1] = 0 + (RadScalAdatta.Checked == true ? 1 : 0) + (RadScalPersonalizza.Checked == true ? 2 : 0);
            // The percentage is stored even when the mode is not custom.
            Program.PR.RappScala[1] =  Convert.ToInt16(DomScala.Text);
            Program.PR.VediImpStampa[1] = CheVediImpStampa.Checked;
        }

        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Fills every control from slot 1 of Program.PR; Load and Ripristina both call it. The
        /// printer is selected first because that refills the paper list the paper name is chosen
        /// from.
        /// </summary>
        private void InpostaCampiForm()
        {
            ComStampanti.SelectedItem = Program.PR.NomeStampante[1];

            // prDoc already carries the newly selected printer name, because the selection above
            // raised the change handler.
            LabControlloStampa.Visible = !Program.PR.PrintQueue_Open(false, prDoc.PrinterSettings.PrinterName);

            paperName = Program.PR.PaperSize.PaperName;
            ComPaperSize.SelectedItem = paperName;

            RadTutti.Checked = Program.PR.PrinteAzFogli[1] == 0;
            RadAttivo.Checked = Program.PR.PrinteAzFogli[1] == 1;
            RadSelezione.Checked = Program.PR.PrinteAzFogli[1] == 2;
            TexSelezione.Enabled = RadSelezione.Checked;
            TexSelezione.Text = Program.PR.PrinteSelFogli[1];
            switch (Program.PR.PaperOrintamento[1])
            {
                case 0:
                    RadAuto.Checked = true;
                    break;
                case 1:
                    RadVerticale.Checked = true;
                    break;
                // Any value other than 0 or 1 shows Orizzontale, matching the 2 written by
                // ButOk_Click.
                default:
                    RadOrizzontale.Checked = true;
                    break;
            }
            CheAutoSize.Checked = Program.PR.PaperSizeAuto[1];
            CheColorBn.Checked = Program.PR.PrinteColorAsBlack[1];
            TexCopie.Text = Convert.ToString(Program.PR.CopieStampa[1]);
            CheFascicola.Checked = Program.PR.Fascicola[1];

            RadScalNessuno.Checked = Program.PR.ModalitaScala[1] == 0;
            RadScalAdatta.Checked = Program.PR.ModalitaScala[1] == 1;
            RadScalPersonalizza.Checked = Program.PR.ModalitaScala[1] == 2;
            DomScala.Enabled = Program.PR.ModalitaScala[1] == 2;
            DomScala.Text = Convert.ToString(Program.PR.RappScala[1]);

            CheVediImpStampa.Checked = Program.PR.VediImpStampa[1];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // prDoc is disposed after the base form, whatever the value of disposing.
            prDoc.Dispose();
        }
    }
}
