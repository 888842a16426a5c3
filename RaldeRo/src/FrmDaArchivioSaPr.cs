/*
 * Turns a list of part codes into bill-of-materials entries on the main list, one archived drawing
 * per code. The user fills the rich text box by typing, pasting or loading text files. AzioneLista
 * cleans that text into unique codes and resolves each code to a drawing path through a per-code
 * pointer file. CaricaListaFile then walks those rows, optionally swaps in the latest-revision
 * file name that RevisioneFile3D reads, opens each file in Solid Edge and passes it to the main
 * form's BomItemsGlobal routines. It writes each outcome after a tab beside its code. Window
 * geometry, the revision choice, the code mask and the component level are kept in Program.PR
 * between openings.
 */
using Microsoft.CSharp;
using MsgFormSelect;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;



namespace RaldeRo
{
    /// <summary>
    /// Tool window owned by the main form; it has no public API beyond construction and works
    /// through the shared Program objects.
    /// </summary>
    public class FrmDaArchivioSaPr : System.Windows.Forms.Form
    {

        /// <summary>
        /// Widest pixel width of any code measured so far, used as the tab stop for the outcome
        /// column; it is never reset, so it only grows across runs while the form lives.
        /// </summary>
        private int lenTab = 0;
        private int pus_LivComponenti;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button ButSelFile;
        private System.Windows.Forms.RichTextBox RicListaFile;
        private System.Windows.Forms.Panel PanListaFile;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private System.Windows.Forms.CheckBox CheUltimaRev;
        private System.Windows.Forms.ContextMenuStrip ComMenuGrid;
        private System.Windows.Forms.ToolStripMenuItem TolTaglia;
        private System.Windows.Forms.ToolStripMenuItem TolIncolla;
        private System.Windows.Forms.ToolStripMenuItem TolSeleziona_Tut;
        private System.Windows.Forms.Label LabMascheraCod;
        private System.Windows.Forms.TextBox TexMascheraCod;
        private System.Windows.Forms.Label LabPuntiLiea;
        private System.Windows.Forms.ToolStripMenuItem TolCopia_Tut;
        private System.Windows.Forms.ToolStrip TolStripBase;
        private System.Windows.Forms.ToolStripButton ToolStripButChiudi;
        private System.Windows.Forms.ToolStripButton ToolStripButAggiungi;
        private System.Windows.Forms.ToolStripButton ToolStripButCarica;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripDropDownButton ToolStripDropLivelli;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemTutti;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemNessuno;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemLiv1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemLiv2;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMeItemLiv3;
        private System.Windows.Forms.Label LabInfo;
        private System.Windows.Forms.Button ButPulisci;

        /// <summary>
        /// Controls exist only after InitializeComponent, so the localized texts from Lingue.Lingua
        /// and Program.LI must be assigned after it, replacing the designer's default texts.
        /// </summary>
        public FrmDaArchivioSaPr()
        {
            InitializeComponent();
            ButSelFile.Text = "  " + RaldeRo.Lingue.Lingua.Lista_Codici_;
            ButPulisci.Text = " " + RaldeRo.Lingue.Lingua.Pulisci;
            CheUltimaRev.Text = RaldeRo.Lingue.Lingua.Cerca_Ultima_Revisione;       
            LabInfo.Text = Program.LI.Mantieni_Premuto_K_p1 + "??" + Program.LI.Mantieni_Premuto_K_p2;
            ToolStripDropLivelli.Text = RaldeRo.Lingue.Lingua.Seleziona_Liv_Componenti;
            this.ToolStripMeItemTutti.Text = RaldeRo.Lingue.Lingua.Tutti_Componenti;
            this.ToolStripMeItemNessuno.Text = RaldeRo.Lingue.Lingua.Solo_Livello_Base;
            this.ToolStripMeItemLiv1.Text = RaldeRo.Lingue.Lingua.Base_E_Componenti_L1;
            this.ToolStripMeItemLiv2.Text = RaldeRo.Lingue.Lingua.Base_E_Componenti_L2;
            this.ToolStripMeItemLiv3.Text = RaldeRo.Lingue.Lingua.Base_E_Componenti_L3;
            ToolStripButChiudi.Text = Program.LI.Chiudi;
            ToolStripButAggiungi.Text = RaldeRo.Lingue.Lingua.Aggiungi;
            ToolStripButCarica.Text = RaldeRo.Lingue.Lingua.Carica;
            TolTaglia.Text = Lingue.Lingua.Taglia;
            TolIncolla.Text = Lingue.Lingua.Incolla;
            TolSeleziona_Tut.Text = Lingue.Lingua.Seleziona_Tutto;
            TolCopia_Tut.Text = Lingue.Lingua.Copia_Tutto;
            this.Text = " " + RaldeRo.Lingue.Lingua.Carica_Codici_D_Archivio;
        }


        /// <summary>
        /// Restores saved position and size, hides the info label and shows the mask box only when
        /// Revision_UseFlag is on and either Revision_SepUse is off or Revision_SepInSide is on.
        /// </summary>
        private void FrmDaArchivioSaPr_Load(object sender, EventArgs e)
        {
            Program.PR.PosizionaForm(this, ref Program.PR.Da_Archivio_Left, ref Program.PR.Da_Archivio_Top, Program.PR.Da_Archivio_Width, Program.PR.Da_Archivio_Height);
            CheUltimaRev.Enabled = Program.CS.RevisionUse_Flag;
            CheUltimaRev.Enabled = Program.CS.RevisionUse_Flag;
            // The checkbox is restored from the stored setting each time the form loads.
            CheUltimaRev.Checked = Program.PR.Da_Archivio_UltimaRev;
            LabInfo.Visible = false;
            // Stretches the panel down over the hidden label's space; with the designer sizes this
            // is 321 + 22 - 62 = 281 pixels. AzioneLista shrinks it back while it runs.
            PanListaFile.Height = LabInfo.Top + LabInfo.Height - PanListaFile.Top;
            bool Flag = Program.CS.RevisionUse_Flag && (!Program.CS.Revision_SepUse || Program.CS.Revision_SepInSide); 
            LabMascheraCod.Visible = Flag;
            TexMascheraCod.Visible = Flag;
            TexMascheraCod.Text = Convert.ToString(Program.PR.Da_Archivio_Maschera);
            pus_LivComponenti = Program.PR.LivComponenti;      
            // Shows the stored component level as the drop-down's image; a value matching no case
            // leaves the designer image in place.
            switch (Program.PR.LivComponenti)
            {
                case (int)Liv_Componenti.Tutti:
                    ToolStripDropLivelli.Image = ToolStripMeItemTutti.Image;
                    break;
                case (int)Liv_Componenti.Solo_Base:
                    ToolStripDropLivelli.Image = ToolStripMeItemNessuno.Image;
                    break;
                case (int)Liv_Componenti.Liv_1:
                    ToolStripDropLivelli.Image = ToolStripMeItemLiv1.Image;
                    break;
                case (int)Liv_Componenti.Liv_2:
                    ToolStripDropLivelli.Image = ToolStripMeItemLiv2.Image;
                    break;
                case (int)Liv_Componenti.Liv_3:
                    ToolStripDropLivelli.Image = ToolStripMeItemLiv3.Image;
                    break;
            }          
            GestisciPulsanti();
        }

        /// <summary>
        /// Saves geometry, the revision choice and the mask so the next Load can restore them.
        /// </summary>
        private void FrmDaArchivioSaPr_FormClosing(object sender, FormClosingEventArgs e)
        {
            Program.PR.Da_Archivio_Top = Top;
            Program.PR.Da_Archivio_Left = Left;
            Program.PR.Da_Archivio_Width = Width;
            Program.PR.Da_Archivio_Height = Height;
            Program.PR.Da_Archivio_UltimaRev = CheUltimaRev.Checked;
            // The leading "0" makes an empty box parse as 0 instead of failing: "" becomes "0" → 0
            // and "12" becomes "012" → 12.
            if (int.TryParse("0" + TexMascheraCod.Text, out int maschera))
            {
                Program.PR.Da_Archivio_Maschera = maschera;
            }
        }

        /// <summary>
        /// Loads codes from one or more text files, starting the dialog in the first search
        /// directory when one is configured.
        /// </summary>
        private void ButSelFile_Click(object sender, EventArgs e)
        {
            if (Program.PR.Cerca_Dir_Rec.Count() > 0)
            {
                OpenFileDialog1.InitialDirectory = Program.PR.Cerca_Dir_Rec[0];
            }
            OpenFileDialog1.Title = Program.LI.Seleziona_File;
            OpenFileDialog1.FileName = "";
            OpenFileDialog1.Multiselect = true;
            OpenFileDialog1.Filter = Program.LI.File_Di_Testo;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK && OpenFileDialog1.FileNames[0] != "")
            {
                // If the box already holds text, the user chooses: answer 0 clears it, any other
                // answer keeps it and starts the new lines on a fresh line.
                if (RicListaFile.Text.Trim() != "")
                {
                    if (MsgSelect.Msg(Program.LI.Msg_Titolo_006, Program.NewLine(Program.LI.Msg_Text_011), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 0)
                    {
                        RicListaFile.Text = "";
                    }
                    else
                    {
                        RicListaFile.Text += "\n";
                    }
                }
                // Take with the full count yields every selected name, so all chosen files are
                // read in dialog order.
                foreach (String filename in System.Linq.Enumerable.Take(OpenFileDialog1.FileNames, System.Linq.Enumerable.Count(OpenFileDialog1.FileNames)))
                {
                    // Files are accepted only by extension, compared in lower case, so ".TXT" also
                    // passes; other selected files are skipped silently.
                    if (System.IO.Path.GetExtension(filename).ToLower() == ".txt")
                    {
                        try
                        {
                            string sValue;
                            var leggiFile = new System.IO.StreamReader(filename);
                            sValue = leggiFile.ReadLine();
                            // A newline is added only when another line follows, so no newline is
                            // written after a file's last line.
                            while (sValue != null)
                            {
                                RicListaFile.Text += sValue;
                                sValue = leggiFile.ReadLine();
                                if (sValue != null)
                                {
                                    RicListaFile.Text += "\n";
                                }
                            }
                            leggiFile.Close();
                        }
                        catch
                        {

                        }
                    }
                }
            }

        }

        private void ButPulisci_Click(object sender, EventArgs e)
        {
            RicListaFile.Text = "";
        }

        /// <summary>
        /// Lets through only backspace (char 8) and characters char.IsNumber accepts; with
        /// MaxLength 3 a typed mask stays within 0 to 999.
        /// </summary>
        private void TexMascheraCod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && !char.IsNumber(e.KeyChar.ToString(), 0))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Every edit of the list re-evaluates which toolbar buttons are usable.
        /// </summary>
        private void RicListaFile_TextChanged(object sender, EventArgs e)
        {
            GestisciPulsanti();
        }

        /// <summary>
        /// Brings this form to the front when the pointer enters the toolbar; the three toolbar
        /// buttons do the same on mouse move.
        /// </summary>
        private void TolStripBase_MouseEnter(object sender, EventArgs e)
        {
            this.Activate();
        }

        /// <summary>
        /// Each level item sets the drop-down image, stores the level in Program.PR.LivComponenti
        /// and recolors the buttons, because GestisciPulsanti colors them by level.
        /// </summary>
        private void ToolStripMeItemTutti_Click(object sender, EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemTutti.Image;
            Program.PR.LivComponenti = (int)Liv_Componenti.Tutti;
            GestisciPulsanti();
        }

        private void ToolStripMeItemNessuno_Click(object sender, EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemNessuno.Image;
            Program.PR.LivComponenti = (int)Liv_Componenti.Solo_Base;
            GestisciPulsanti();
        }

        private void ToolStripMeItemLiv1_Click(object sender, EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemLiv1.Image;
            Program.PR.LivComponenti = (int)Liv_Componenti.Liv_1;
            GestisciPulsanti();
        }

        private void ToolStripMeItemLiv2_Click(object sender, EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemLiv2.Image;
            Program.PR.LivComponenti = (int)Liv_Componenti.Liv_2;
            GestisciPulsanti();
        }

        private void ToolStripMeItemLiv3_Click(object sender, EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemLiv3.Image;
            Program.PR.LivComponenti = (int)Liv_Componenti.Liv_3;
            GestisciPulsanti();
        }

        /// <summary>
        /// Carica starts a new main list (nuovo true), while Aggiungi below appends to the existing
        /// one (false).
        /// </summary>
        private void ToolStripButCarica_Click(object sender, EventArgs e)
        {
            AzioneLista(true);
        }

        private void ToolStripButCarica_MouseMove(object sender, MouseEventArgs e)
        {
            this.Activate();
        }

        private void ToolStripButAggiungi_Click(object sender, EventArgs e)
        {
            AzioneLista(false);
        }

        private void ToolStripButAggiungi_MouseMove(object sender, MouseEventArgs e)
        {
            this.Activate();
        }

        private void ToolStripButChiudi_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ToolStripButChiudi_MouseMove(object sender, MouseEventArgs e)
        {
            this.Activate();
        }

        /// <summary>
        /// Enables each menu item just before it opens. Cut needs a non-empty selection, Copy-all
        /// needs some text, Select-all needs some text left unselected, and Paste needs text on the
        /// clipboard.
        /// </summary>
        private void ComMenuGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TolTaglia.Enabled = RicListaFile.SelectedText != "";
            TolIncolla.Enabled = Clipboard.ContainsText();
            TolSeleziona_Tut.Enabled = RicListaFile.Text != RicListaFile.SelectedText;
            TolCopia_Tut.Enabled = RicListaFile.Text != "";
        }

        /// <summary>
        /// Clipboard.SetText rejects an empty string; the Opening handler enables this item only
        /// when a selection exists.
        /// </summary>
        private void TolTaglia_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            Clipboard.SetText(RicListaFile.SelectedText);
            RicListaFile.SelectedText = "";
        }

        private void TolIncolla_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                RicListaFile.SelectedText = Clipboard.GetText();
            }
        }

        private void TolSeleziona_Tut_Click(object sender, EventArgs e)
        {
            RicListaFile.SelectAll();
        }

        /// <summary>
        /// Selects everything to copy it, then collapses the selection so the list is not left
        /// highlighted.
        /// </summary>
        private void TolCopia_Tut_Click(object sender, EventArgs e)
        {
            RicListaFile.SelectAll();
            Clipboard.Clear();
            Clipboard.SetText(RicListaFile.SelectedText);
            RicListaFile.SelectionLength = 0;
        }

        private void TolElimina_Tut_Click(object sender, EventArgs e)
        {
            RicListaFile.Text = "";
        }

        /// <summary>
        /// Pulisci and Carica need non-blank text; Aggiungi also needs a non-empty main list.
        /// Button text keeps the normal color only for the all-components level (and, for Aggiungi,
        /// when OggScaricato is false); otherwise it shows ColorScaricato.
        /// </summary>
        private void GestisciPulsanti()
        {
            ButPulisci.Enabled = RicListaFile.Text.Trim() != "";
            ToolStripButCarica.Enabled = RicListaFile.Text.Trim() != "";
            ToolStripButCarica.ForeColor = Program.PR.LivComponenti == (int)Liv_Componenti.Tutti ? SystemColors.ControlText : Program.PR.ColorScaricato;
            ToolStripButAggiungi.Enabled = RicListaFile.Text.Trim() != "" && !Program.PR.ListaVuota;
            ToolStripButAggiungi.ForeColor = Program.PR.LivComponenti == (int)Liv_Componenti.Tutti && !Program.PR.OggScaricato? SystemColors.ControlText : Program.PR.ColorScaricato;
        }

        /// <summary>
        /// Builds the hint naming the configured interrupt key, or the no-key text when
        /// TastoKeyOpLunga is empty.
        /// </summary>
        private string TestoInterrompiAzione()
        {
            if (Program.CS.TastoKeyOpLunga != "")
            {
                return Program.LI.Mantieni_Premuto_K_p1 + Program.CS.TastoKeyOpLunga + Program.LI.Mantieni_Premuto_K_p2;
            } 
            return Program.LI.Nessun_Tasto_D_Interr;
        }



        /// <summary>
        /// Drives a run. It cleans and deduplicates the codes, resolves each to pointer and drawing
        /// paths, hands the rows to CaricaListaFile and then restores the window layout. nuovo
        /// selects a new main list rather than an append.
        /// </summary>
        private void AzioneLista(bool nuovo)
        {
            // Round-trips the mask through int so the box shows its numeric form, e.g. "007"
            // becomes "7" and "" becomes "0".
            if (int.TryParse("0" + TexMascheraCod.Text, out int maschera))
            {
                Program.PR.Da_Archivio_Maschera = maschera;
            }
            TexMascheraCod.Text = Convert.ToString(Program.PR.Da_Archivio_Maschera);
            // Stops early when there is no path list and no usable default path, that is, the
            // default is off or equals "<Nativo>" compared case-insensitively.
            if (Program.CS.listPercorsi.Count() == 0 && (!Program.CS.SEst.ActivePerPredef || Program.CS.SEst.PercorsoPredef.ToUpper() == "<Nativo>".ToUpper()))
            {
                MsgSelect.Msg(Program.LI.Msg_Titolo_112, Program.NewLine(Program.LI.Msg_Text_132), 3, 1, Program.LI.Ok, "", "", "");
                return;
            }
            // Shows the info label and ends the panel one pixel above it; the closing steps below
            // undo this.
            LabInfo.Visible = true;
            PanListaFile.Height = LabInfo.Top - 1 - PanListaFile.Top;
            // With NascondiElaborazione the waiting form replaces this window for the whole run.
            if (Program.CS.SEst.NascondiElaborazione)
            {
                Program.FrAttesa.Show();
                this.Visible = false;
            }
            else
            {
                this.Visible = true;
            }
            // The call with false only decides whether the startup message is shown; the work runs
            // only if the following call with true returns true.
            if (!Program.FrPrincipale.SetApplicazione(false))
            {
                LabInfo.Text = Program.LI.Avvio_Solid_Edge_;
                if (Program.CS.SEst.NascondiElaborazione)
                {
                    Program.FrAttesa.TxProcesso(true, true, 0, false, LabInfo.Text);
                }
            }
            if (Program.FrPrincipale.SetApplicazione(true))
            {
                try
                {
                    LabInfo.Text = Program.LI.Elaborazione_File_;
                    if (Program.CS.SEst.NascondiElaborazione)
                    {
                        Program.FrAttesa.TxProcesso(true, true, 0, true, LabInfo.Text);
                    }
                    string[] codici;
                    // RichTextBox stores line breaks as "\n", so splitting on it yields one entry
                    // per visible line.
                    codici = RicListaFile.Text.Split('\n');
                    string txtPath = ""; string File3DName; string RevisionFile = ""; string FileFor3DName = "";
                    Dictionary<string, int> dictCodici = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < Enumerable.Count(codici); i++)
                    {
                        // Appending a tab guarantees IndexOf finds one, so the code is the text
                        // before the first tab, trimmed. "AB12\t✔" → "AB12" drops a previous run's
                        // outcome, and "  XY " → "XY".
                        var cod = codici[i] + "\t";
                        cod = cod.Substring(0, cod.IndexOf("\t"));
                        cod = cod.Trim();
                        // Blank lines are dropped, and because the dictionary ignores case, "ab12"
                        // after "AB12" is discarded and the first spelling is kept.
                        if (cod != "" && !dictCodici.ContainsKey(cod))
                        {
                            dictCodici.Add(cod, i);
                        }
                    }
                    // Rewrites the box with one unique code per line and no trailing newline.
                    // codici shrinks to the unique count, and the hidden auto-sized label measures
                    // each code to widen lenTab.
                    RicListaFile.Text = "";
                    Array.Resize(ref codici, dictCodici.Count);
                    int j = 0;
                    foreach (KeyValuePair<string, int> row in dictCodici)
                    {
                        LabPuntiLiea.Text = row.Key;
                        if (LabPuntiLiea.Width > lenTab)
                        {
                            lenTab = LabPuntiLiea.Width;
                        }
                        codici[j++] = row.Key;
                        RicListaFile.Text += row.Key + (j < dictCodici.Count ? "\n" : "");
                    }
                    // Repaints now so the cleaned list is visible before the long file work
                    // starts.
                    RicListaFile.Refresh();


                    // One row per code: [0] code, [1] drawing path, [2] first line of the pointer
                    // file, [3] outcome text, filled later.
                    string[,] listafiles = new string[Enumerable.Count(codici), 4];
                    for (int i = 0; i < Enumerable.Count(codici); i++)
                    {
                        string raggr = codici[i];
                        // A non-zero mask sends only the code's first N characters to
                        // DecodificaLista, e.g. mask 4 turns "AB12345" into "AB12"; file names
                        // still use the full code.
                        if (Program.PR.Da_Archivio_Maschera != 0 && raggr.Length > Program.PR.Da_Archivio_Maschera)
                        {
                            raggr = raggr.Substring(0, Program.PR.Da_Archivio_Maschera);
                        }
                        RevisionFile = ""; FileFor3DName = "";
                        // A path equal to "<Nativo>" counts as none. An empty result then falls
                        // back to the default path plus "\Nativo" when the default is active and
                        // is not itself "<Nativo>".
                        txtPath = Program.CS.DecodificaLista(raggr);
                        if (txtPath.ToUpper() == "<Nativo>".ToUpper())
                        {
                            txtPath = "";
                        }
                        if (txtPath == "" && Program.CS.SEst.ActivePerPredef)
                        {
                            if (Program.CS.SEst.PercorsoPredef.ToUpper() == "<Nativo>".ToUpper())
                            {
                                txtPath = "";
                            }
                            else
                            {
                                txtPath = Program.CS.SEst.PercorsoPredef + "\\Nativo";
                            }
                        }
                        // Pointer file path, e.g. txtPath "D:\Arc", PercorsoFile_Dir3D on and code
                        // "AB12" give "D:\Arc\txt\AB12.txt".
                        File3DName = txtPath + "\\" + (Program.CS.SEst.PercorsoFile_Dir3D ? "txt\\" : "") + codici[i] + ".txt";
                        if (txtPath != "")
                        {
                            try
                            {
                                // The pointer's first line is a file path; the drawing is that
                                // file's folder plus the code plus ".dft", e.g.
                                // "D:\Arc\3D\AB12.par" → "D:\Arc\3D\AB12.dft". On any read error
                                // both columns stay empty, and the row later reports file not
                                // found.
                                var leggiFile = new System.IO.StreamReader(File3DName);
                                RevisionFile = leggiFile.ReadLine();
                                FileFor3DName = System.IO.Path.GetDirectoryName(RevisionFile) + "\\" + codici[i] + ".dft";
                                leggiFile.Close();
                            }
                            catch
                            {

                            }
                        }
                        listafiles[i, 0] = codici[i];
                        listafiles[i, 1] = FileFor3DName;
                        listafiles[i, 2] = RevisionFile;
                        listafiles[i, 3] = "";
                    }
                    // The label switches to the interrupt-key hint just before the slow per-file
                    // loop.
                    LabInfo.Text = TestoInterrompiAzione();
                    GestisciPulsanti();

                    CaricaListaFile(nuovo, ref listafiles, lenTab);
                    System.Threading.Thread.Sleep(0);
                }
                catch
                {

                }
            }
            // These restoring steps run whether the work ran, Solid Edge failed to start or an
            // error was swallowed, so the window always comes back usable.
            LabInfo.Visible = false;
            PanListaFile.Height = LabInfo.Top + LabInfo.Height - PanListaFile.Top;
            Program.FrAttesa.Hide();
            this.Visible = true;
            GestisciPulsanti();
            LabInfo.Text = "";
            Application.DoEvents();
            this.Activate();
        }
        /// <summary>
        /// Processes the rows in order, writing each outcome into the box and the BOM into the main
        /// list. xTab is the pixel width used for the outcome tab stop.
        /// </summary>
        private void CaricaListaFile(bool nuova, ref string[,] listafiles, int xTab)
        {
            Nullable<bool> eleboratoCont = false; bool errore = false;
            bool mantieni = true, dftCons = true, termina = true;
            bool batchAperto = false;
            var hide3D = false;               
            // For a new list when the main list already has items, answer 1 cancels the whole run
            // before anything is touched.
            if (nuova && Program.FrPrincipale.FrMultiSP.LisElementi.Items.Count > 0 && MsgSelect.Msg(Program.LI.Msg_Titolo_006, Program.NewLine(Program.LI.Msg_Text_011), 2, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
            {
                return;
            }
            Program.FrPrincipale.FrMultiSP.TopMost = false;
            try
            {
                // BomItemsGlobal_Start opens the batch, BomItemsGlobal_Azione is called per file
                // and BomItemsGlobal_End closes it; after an exception the error is shown and End
                // still runs if the batch was opened.
                Program.FrPrincipale.FrMultiSP.BomItemsGlobal_Start(nuova);
                batchAperto = true;

                bool primo = true; int numElab = 1;
                // posChar is the character offset of the current code in the box; it must advance
                // by what each row grows once its outcome is inserted.
                int posChar = 0; int lenChar; int lunTab;
                for (int i = 0; i < listafiles.GetLength(0); i++)
                {
                    // The interrupt key is checked before each row; breaking leaves the remaining
                    // rows without an outcome.
                    if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, true))
                    {
                        break;
                    }
                    // Selects the current code so it is highlighted during processing;
                    // HideSelection is false, so this shows even without focus.
                    lenChar = listafiles[i, 0].Length;
                    RicListaFile.SelectionStart = posChar; RicListaFile.SelectionLength = lenChar;
                    RicListaFile.Refresh();
                    errore = false;
                    string filename;
                    // A missing or empty drawing path, including one from a failed pointer read,
                    // marks the row not found and skips opening it.
                    if (!System.IO.File.Exists(listafiles[i, 1]))
                    {
                        listafiles[i, 3] = Program.LI.File_Non_Trovato;
                        filename = "";
                    }
                    else
                    {
                        bool accessoNegato = false;
                        // Without the checkbox or the revision flag, the drawing path from column
                        // 1 is used unchanged.
                        if (!CheUltimaRev.Checked || !Program.CS.RevisionUse_Flag)
                        {
                            filename = listafiles[i, 1];
                        }
                        else
                        {
                            string fileRev = "";
                            // A failed revision read marks the row as access denied and skips
                            // opening it.
                            if (!RevisioneFile3D(listafiles[i, 2], ref fileRev))
                            {
                                listafiles[i, 3] = Program.LI.Accesso_Negato;
                                filename = "";
                                accessoNegato = true;
                            }
                            else
                            {
                                fileRev = fileRev.Trim();
                                // Builds folder of the drawing + base name of the 3D file +
                                // optional separator + revision + drawing extension. Column 1
                                // "D:\A\AB12.dft", column 2 "D:\B\AB12.par", revision "C" and
                                // separator "_" give "D:\A\AB12_C.dft"; an empty revision gives
                                // back column 1, so no latest-revision mark.
                                if (fileRev != "" && Program.CS.Revision_SepUse)
                                {
                                    fileRev = Program.CS.Revision_Sep + fileRev;
                                }
                                filename = System.IO.Path.GetDirectoryName(listafiles[i, 1]) + "\\" + System.IO.Path.GetFileNameWithoutExtension(listafiles[i, 2]) + fileRev + System.IO.Path.GetExtension(listafiles[i, 1]);
                                if (filename != listafiles[i, 1])
                                {
                                    listafiles[i, 3] = Program.LI.Ultima_Revisione;
                                }
                            }
                        }

                        if (!accessoNegato)
                        {
                            bool closePrincipal = true;
                            // Wait cursor, a 600 ms pause and the waiting form's file name are
                            // shown before the document is handed over.
                            Cursor.Current = Cursors.WaitCursor;
                            Application.UseWaitCursor = true;
                            System.Threading.Thread.Sleep(600);
                            Program.FrAttesa.TxProcesso(false, false, 0, true, filename);

                            // A false result from Riprocessa ends the whole loop at once; mantieni
                            // and dftCons are passed by reference so their values carry over to
                            // later files.
                            if (!Program.FrPrincipale.FrMultiSP.Riprocessa(filename, ref closePrincipal, ref mantieni, ref dftCons))  
                            {
                                break;
                            }
                            // Only when closePrincipal comes back true is the file opened and its
                            // BOM read; otherwise the row keeps only any revision mark.
                            if (closePrincipal)
                            {
                               // This form leaves the top while Solid Edge works and returns to it
                               // afterwards.
                               TopMost = false;
                                if (!Program.FrPrincipale.SetApplicazione(false))
                                {
                                    LabInfo.Text = Program.LI.Avvio_Solid_Edge_;
                                }
                                else
                                {
                                    LabInfo.Text = Program.LI.Elaborazione_;
                                }
                                if (Program.FrPrincipale.SetApplicazione(true))
                                {
                                    // Solid Edge interaction, screen updates and alerts are turned
                                    // off once per run; hide3D records this so the finally block
                                    // turns them back on.
                                    if (!hide3D)
                                    {
                                        Program.FrPrincipale.Se_Application.Interactive = false;
                                        Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                                        Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                                        hide3D = true;
                                    }
                                    LabInfo.Text = Program.LI.Elaborazione_;
                                    if (Program.CS.SEst.NascondiElaborazione)
                                    {
                                        this.Visible = false;
                                        Program.FrPrincipale.FrMultiSP.Visible = false;
                                    }
                                    
                                    // When AttivaDocumento cannot bring the file forward, a
                                    // temporary document is opened; ChiudeTempDocumento below
                                    // closes it after the BOM read.
                                    var apreTempDocumento = !Program.PR.AttivaDocumento(filename);
                                    if (apreTempDocumento)
                                    {
                                        Program.PR.ApreTempDocumento(filename);
                                    }
                                    
                                    // numElab is the 1-based row count, so the first argument says
                                    // more rows follow: with 3 rows it is true for rows 1 and 2
                                    // and false for row 3. primo is updated by reference, and when
                                    // it comes back false the loop stops before this row's outcome
                                    // is written.
                                    errore = Program.FrPrincipale.FrMultiSP.BomItemsGlobal_Azione(listafiles.GetLength(0) > numElab, numElab, filename, ref primo);    
                                    
                                    if (!errore)
                                    {
                                        listafiles[i, 3] = "✔";
                                    }
                                    else
                                    {
                                        listafiles[i, 3] = Program.LI.Non_Salvato;
                                    }                          

                                    Program.PR.ChiudeTempDocumento(false);

                                    eleboratoCont = true;
                                    if (!primo)
                                    {
                                        break;
                                    }
                                }
                                TopMost = true;
                            }
                        }
                    }
                    // Replaces the selected code with code + tab + outcome. lunTab is the added
                    // length, and posChar moves past the code, that text and the newline: "AB12"
                    // at 0 with "✔" gives lunTab 2 and next start 0 + 4 + 2 + 1 = 7.
                    string selected = RicListaFile.SelectedText;                               
                    string txt = selected + "\t" + listafiles[i, 3];
                    lunTab = (txt).Length - selected.Length;
                    // The tab stop sits 10 pixels past the widest code, so outcomes line up in one
                    // column.
                    RicListaFile.SelectionTabs = new int[] { xTab + 10 };
                    RicListaFile.SelectedText = txt;
                    posChar += lenChar + lunTab + 1;

                    // After a failed save, FermaErrore decides whether the run stops; termina is
                    // passed by reference so its value carries over to later rows.
                    if (errore && Program.FrPrincipale.FermaErrore(filename, ref termina))
                    {
                        break;
                    }

                    numElab += 1;
                }

                batchAperto = false;
                Program.FrPrincipale.FrMultiSP.BomItemsGlobal_End(nuova);


            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (batchAperto)
                {
                    batchAperto = false;
                    Program.FrPrincipale.FrMultiSP.BomItemsGlobal_End(nuova);
                }
            }
            finally
            {
                // Runs even when an exception was swallowed, so Solid Edge is never left with its
                // display and alerts off.
                if (hide3D)
                {
                    Program.FrPrincipale.Se_Application.Interactive = true;
                    Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                    Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                }
            }


            // Main-list buttons are refreshed and hidden windows reshown when at least one file
            // was processed or this form ended hidden.
            if (eleboratoCont.HasValue && eleboratoCont.Value || !Visible)
            {
                Program.FrPrincipale.FrMultiSP.SettaPulsanti();
                if (Program.CS.SEst.NascondiElaborazione)
                {
                    Visible = true;
                    Program.FrPrincipale.FrMultiSP.Visible = true;
                }
            }

            Program.FrPrincipale.FrMultiSP.PulisciLista(true, false, false);
            // Shows the total row count on both sides of the slash, e.g. "3/3", whether or not
            // every row was processed; AzioneLista clears this text afterwards.
            LabInfo.Text = Program.LI.Nr + Convert.ToString(listafiles.GetLength(0)) + "/" + Convert.ToString(listafiles.GetLength(0));
            Program.FrPrincipale.FrMultiSP.Activate();
            Program.FrPrincipale.FrMultiSP.TopMost = Program.PR.PrimoPiano;
            TopMost = true;
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;

        }

        /// <summary>
        /// Reads the revision of a 3D file into rev3D and returns true on success. It first tries
        /// EstraePropRev3D_Chiuso; if that fails and VerificaPropertySets(true) passes, it looks
        /// for the file among documents open in Solid Edge.
        /// </summary>
        private bool RevisioneFile3D(string fullName, ref string rev3D)
        {
            bool Esci = true;
            if (!Program.PR.EstraePropRev3D_Chiuso(fullName, ref rev3D))
            {
                if (Program.FrPrincipale.VerificaPropertySets(true))
                {
                    SolidEdgeFramework.SolidEdgeDocument IfileDoc = null;
                    try
                    {
                        // Solid Edge document collections are 1-based, hence the loop from 1
                        // through Count.
                        for (int idoc = 1; idoc <= Program.FrPrincipale.Se_Application.Documents.Count; idoc++)
                        {
                            IfileDoc = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(idoc);
                            // Names are matched in lower case against FILTRANOMEFILE of each open
                            // document's name, so the match ignores case.
                            if (fullName.ToLower() == Program.PR.FILTRANOMEFILE(IfileDoc.FullName.ToLower()))
                            {
                                try
                                {                                   
                                    if (IfileDoc.Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                                    {
                                        rev3D = ((SolidEdgeAssembly.AssemblyDocument)IfileDoc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                                    }
                                    else if (IfileDoc.Type == SolidEdgeFramework.DocumentTypeConstants.igPartDocument)
                                    {
                                        rev3D = ((SolidEdgePart.PartDocument)IfileDoc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                                    }
                                    else if (IfileDoc.Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                                    {
                                        rev3D = ((SolidEdgePart.SheetMetalDocument)IfileDoc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                                    }
                                    // A matching document counts as success even when its type is
                                    // none of the three, leaving rev3D unchanged; an error reading
                                    // the property ends the search with failure.
                                    Esci = false;
                                    break;
                                }
                                catch
                                {
                                    break;
                                }
                            }
                        }
                    }
                    catch
                    {
                        IfileDoc = null;
                    }
                }
            }
            else
            {
                Esci = false;
            }
            // The caller gets the revision without surrounding spaces either way.
            rev3D = rev3D.Trim();
            return !Esci;
        }

        /// <summary>
        /// Disposes the components container that owns the context menu, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {          
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, their layout and event wiring; the Italian texts set here are
        /// overwritten by the constructor's localized ones.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDaArchivioSaPr));
            this.ButSelFile = new System.Windows.Forms.Button();
            this.RicListaFile = new System.Windows.Forms.RichTextBox();
            this.ComMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TolTaglia = new System.Windows.Forms.ToolStripMenuItem();
            this.TolIncolla = new System.Windows.Forms.ToolStripMenuItem();
            this.TolSeleziona_Tut = new System.Windows.Forms.ToolStripMenuItem();
            this.TolCopia_Tut = new System.Windows.Forms.ToolStripMenuItem();
            this.PanListaFile = new System.Windows.Forms.Panel();
            this.LabPuntiLiea = new System.Windows.Forms.Label();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.CheUltimaRev = new System.Windows.Forms.CheckBox();
            this.LabMascheraCod = new System.Windows.Forms.Label();
            this.TexMascheraCod = new System.Windows.Forms.TextBox();
            this.TolStripBase = new System.Windows.Forms.ToolStrip();
            this.ToolStripDropLivelli = new System.Windows.Forms.ToolStripDropDownButton();
            this.ToolStripMeItemTutti = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMeItemNessuno = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMeItemLiv1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMeItemLiv2 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMeItemLiv3 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripButChiudi = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButAggiungi = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButCarica = new System.Windows.Forms.ToolStripButton();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.LabInfo = new System.Windows.Forms.Label();
            this.ButPulisci = new System.Windows.Forms.Button();
            this.ComMenuGrid.SuspendLayout();
            this.PanListaFile.SuspendLayout();
            this.TolStripBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButSelFile
            // 
            this.ButSelFile.AutoSize = true;
            this.ButSelFile.Image = (System.Drawing.Image)resources.GetObject("ButSelFile.Image");
            this.ButSelFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButSelFile.Location = new System.Drawing.Point(6, 8);
            this.ButSelFile.Name = "ButSelFile";
            this.ButSelFile.Size = new System.Drawing.Size(105, 26);
            this.ButSelFile.TabIndex = 0;
            this.ButSelFile.Text = "Lista codici...";
            this.ButSelFile.UseVisualStyleBackColor = true;
            this.ButSelFile.Click += new System.EventHandler(this.ButSelFile_Click);
            // 
            // RicListaFile
            // 
            this.RicListaFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.RicListaFile.BackColor = System.Drawing.SystemColors.Window;
            this.RicListaFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RicListaFile.ContextMenuStrip = this.ComMenuGrid;
            this.RicListaFile.DetectUrls = false;
            this.RicListaFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.RicListaFile.HideSelection = false;
            this.RicListaFile.Location = new System.Drawing.Point(5, 1);
            this.RicListaFile.MinimumSize = new System.Drawing.Size(300, 0);
            this.RicListaFile.Name = "RicListaFile";
            this.RicListaFile.Size = new System.Drawing.Size(300, 255);
            this.RicListaFile.TabIndex = 5;
            this.RicListaFile.Text = "";
            this.RicListaFile.WordWrap = false;
            this.RicListaFile.TextChanged += new System.EventHandler(this.RicListaFile_TextChanged);
            // 
            // ComMenuGrid
            // 
            this.ComMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.TolTaglia, this.TolIncolla, this.TolSeleziona_Tut, this.TolCopia_Tut });
            this.ComMenuGrid.Name = "ComMenuGrid";
            this.ComMenuGrid.Size = new System.Drawing.Size(153, 92);
            this.ComMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.ComMenuGrid_Opening);
            // 
            // TolTaglia
            // 
            this.TolTaglia.Name = "TolTaglia";
            this.TolTaglia.Size = new System.Drawing.Size(152, 22);
            this.TolTaglia.Text = "Taglia";
            this.TolTaglia.Click += new System.EventHandler(this.TolTaglia_Click);
            // 
            // TolIncolla
            // 
            this.TolIncolla.Name = "TolIncolla";
            this.TolIncolla.Size = new System.Drawing.Size(152, 22);
            this.TolIncolla.Text = "Incolla";
            this.TolIncolla.Click += new System.EventHandler(this.TolIncolla_Click);
            // 
            // TolSeleziona_Tut
            // 
            this.TolSeleziona_Tut.Name = "TolSeleziona_Tut";
            this.TolSeleziona_Tut.Size = new System.Drawing.Size(152, 22);
            this.TolSeleziona_Tut.Text = "Seleziona tutto";
            this.TolSeleziona_Tut.Click += new System.EventHandler(this.TolSeleziona_Tut_Click);
            // 
            // TolCopia_Tut
            // 
            this.TolCopia_Tut.Name = "TolCopia_Tut";
            this.TolCopia_Tut.Size = new System.Drawing.Size(152, 22);
            this.TolCopia_Tut.Text = "Copia tutto";
            this.TolCopia_Tut.Click += new System.EventHandler(this.TolCopia_Tut_Click);
            // 
            // PanListaFile
            // 
            this.PanListaFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.PanListaFile.BackColor = System.Drawing.SystemColors.Window;
            this.PanListaFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanListaFile.Controls.Add(this.LabPuntiLiea);
            this.PanListaFile.Controls.Add(this.RicListaFile);
            this.PanListaFile.Location = new System.Drawing.Point(6, 62);
            this.PanListaFile.Name = "PanListaFile";
            this.PanListaFile.Size = new System.Drawing.Size(312, 259);
            this.PanListaFile.TabIndex = 4;
            // 
            // LabPuntiLiea
            // 
            this.LabPuntiLiea.AutoSize = true;
            this.LabPuntiLiea.Location = new System.Drawing.Point(16, 17);
            this.LabPuntiLiea.Name = "LabPuntiLiea";
            this.LabPuntiLiea.Size = new System.Drawing.Size(35, 13);
            this.LabPuntiLiea.TabIndex = 3;
            this.LabPuntiLiea.Text = "label1";
            this.LabPuntiLiea.Visible = false;
            // 
            // OpenFileDialog1
            // 
            this.OpenFileDialog1.FileName = "openFileDialog1";
            // 
            // CheUltimaRev
            // 
            this.CheUltimaRev.AutoSize = true;
            this.CheUltimaRev.Location = new System.Drawing.Point(9, 39);
            this.CheUltimaRev.Name = "CheUltimaRev";
            this.CheUltimaRev.Size = new System.Drawing.Size(129, 17);
            this.CheUltimaRev.TabIndex = 2;
            this.CheUltimaRev.Text = "Cerca ultima revisione";
            this.CheUltimaRev.UseVisualStyleBackColor = true;
            // 
            // LabMascheraCod
            // 
            this.LabMascheraCod.AutoSize = true;
            this.LabMascheraCod.Location = new System.Drawing.Point(220, 40);
            this.LabMascheraCod.Name = "LabMascheraCod";
            this.LabMascheraCod.Size = new System.Drawing.Size(63, 13);
            this.LabMascheraCod.TabIndex = 7;
            this.LabMascheraCod.Text = "Maschera : ";
            // 
            // TexMascheraCod
            // 
            this.TexMascheraCod.Location = new System.Drawing.Point(285, 37);
            this.TexMascheraCod.MaxLength = 3;
            this.TexMascheraCod.Name = "TexMascheraCod";
            this.TexMascheraCod.Size = new System.Drawing.Size(30, 20);
            this.TexMascheraCod.TabIndex = 3;
            this.TexMascheraCod.Text = "0";
            this.TexMascheraCod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TexMascheraCod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TexMascheraCod_KeyPress);
            // 
            // TolStripBase
            // 
            this.TolStripBase.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TolStripBase.AutoSize = false;
            this.TolStripBase.BackColor = System.Drawing.SystemColors.Control;
            this.TolStripBase.Dock = System.Windows.Forms.DockStyle.None;
            this.TolStripBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripDropLivelli, this.ToolStripButChiudi, this.ToolStripButAggiungi, this.ToolStripButCarica, this.ToolStripSeparator2 });
            this.TolStripBase.Location = new System.Drawing.Point(0, 350);
            this.TolStripBase.Name = "TolStripBase";
            this.TolStripBase.Size = new System.Drawing.Size(318, 25);
            this.TolStripBase.TabIndex = 6;
            this.TolStripBase.TabStop = true;
            this.TolStripBase.Text = "toolStrip1";
            this.TolStripBase.MouseEnter += new System.EventHandler(this.TolStripBase_MouseEnter);
            // 
            // ToolStripDropLivelli
            // 
            this.ToolStripDropLivelli.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolStripDropLivelli.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.ToolStripMeItemTutti, this.toolStripSeparator1, this.ToolStripMeItemNessuno, this.ToolStripMeItemLiv1, this.ToolStripMeItemLiv2, this.ToolStripMeItemLiv3 });
            this.ToolStripDropLivelli.Image = (System.Drawing.Image)resources.GetObject("ToolStripDropLivelli.Image");
            this.ToolStripDropLivelli.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripDropLivelli.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.ToolStripDropLivelli.Name = "ToolStripDropLivelli";
            this.ToolStripDropLivelli.Size = new System.Drawing.Size(29, 22);
            this.ToolStripDropLivelli.Text = "Seleziona livelli componenti";
            // 
            // ToolStripMeItemTutti
            // 
            this.ToolStripMeItemTutti.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemTutti.Image");
            this.ToolStripMeItemTutti.Name = "ToolStripMeItemTutti";
            this.ToolStripMeItemTutti.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemTutti.Text = "Tutti i Componenti";
            this.ToolStripMeItemTutti.Click += new System.EventHandler(this.ToolStripMeItemTutti_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // ToolStripMeItemNessuno
            // 
            this.ToolStripMeItemNessuno.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemNessuno.Image");
            this.ToolStripMeItemNessuno.Name = "ToolStripMeItemNessuno";
            this.ToolStripMeItemNessuno.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemNessuno.Text = "Solo livello Base";
            this.ToolStripMeItemNessuno.Click += new System.EventHandler(this.ToolStripMeItemNessuno_Click);
            // 
            // ToolStripMeItemLiv1
            // 
            this.ToolStripMeItemLiv1.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemLiv1.Image");
            this.ToolStripMeItemLiv1.Name = "ToolStripMeItemLiv1";
            this.ToolStripMeItemLiv1.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemLiv1.Text = "Base + Componenti liv. 1";
            this.ToolStripMeItemLiv1.Click += new System.EventHandler(this.ToolStripMeItemLiv1_Click);
            // 
            // ToolStripMeItemLiv2
            // 
            this.ToolStripMeItemLiv2.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemLiv2.Image");
            this.ToolStripMeItemLiv2.Name = "ToolStripMeItemLiv2";
            this.ToolStripMeItemLiv2.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemLiv2.Text = "Base + Componenti liv. 1,2";
            this.ToolStripMeItemLiv2.Click += new System.EventHandler(this.ToolStripMeItemLiv2_Click);
            // 
            // ToolStripMeItemLiv3
            // 
            this.ToolStripMeItemLiv3.Image = (System.Drawing.Image)resources.GetObject("ToolStripMeItemLiv3.Image");
            this.ToolStripMeItemLiv3.Name = "ToolStripMeItemLiv3";
            this.ToolStripMeItemLiv3.Size = new System.Drawing.Size(224, 22);
            this.ToolStripMeItemLiv3.Text = "Base + Componenti liv. 1,2,3";
            this.ToolStripMeItemLiv3.Click += new System.EventHandler(this.ToolStripMeItemLiv3_Click);
            // 
            // ToolStripButChiudi
            // 
            this.ToolStripButChiudi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButChiudi.AutoSize = false;
            this.ToolStripButChiudi.Checked = true;
            this.ToolStripButChiudi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripButChiudi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButChiudi.Image = (System.Drawing.Image)resources.GetObject("ToolStripButChiudi.Image");
            this.ToolStripButChiudi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButChiudi.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.ToolStripButChiudi.Name = "ToolStripButChiudi";
            this.ToolStripButChiudi.Size = new System.Drawing.Size(85, 23);
            this.ToolStripButChiudi.Text = "Chiudi";
            this.ToolStripButChiudi.Click += new System.EventHandler(this.ToolStripButChiudi_Click);
            this.ToolStripButChiudi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStripButChiudi_MouseMove);
            // 
            // ToolStripButAggiungi
            // 
            this.ToolStripButAggiungi.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButAggiungi.AutoSize = false;
            this.ToolStripButAggiungi.Checked = true;
            this.ToolStripButAggiungi.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripButAggiungi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButAggiungi.ForeColor = System.Drawing.Color.IndianRed;
            this.ToolStripButAggiungi.Image = (System.Drawing.Image)resources.GetObject("ToolStripButAggiungi.Image");
            this.ToolStripButAggiungi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButAggiungi.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.ToolStripButAggiungi.Name = "ToolStripButAggiungi";
            this.ToolStripButAggiungi.Size = new System.Drawing.Size(85, 23);
            this.ToolStripButAggiungi.Text = "Aggiungi";
            this.ToolStripButAggiungi.Click += new System.EventHandler(this.ToolStripButAggiungi_Click);
            this.ToolStripButAggiungi.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStripButAggiungi_MouseMove);
            // 
            // ToolStripButCarica
            // 
            this.ToolStripButCarica.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripButCarica.AutoSize = false;
            this.ToolStripButCarica.Checked = true;
            this.ToolStripButCarica.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ToolStripButCarica.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ToolStripButCarica.Image = (System.Drawing.Image)resources.GetObject("ToolStripButCarica.Image");
            this.ToolStripButCarica.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButCarica.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.ToolStripButCarica.Name = "ToolStripButCarica";
            this.ToolStripButCarica.Size = new System.Drawing.Size(85, 23);
            this.ToolStripButCarica.Text = "Carica";
            this.ToolStripButCarica.Click += new System.EventHandler(this.ToolStripButCarica_Click);
            this.ToolStripButCarica.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolStripButCarica_MouseMove);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripSeparator2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // LabInfo
            // 
            this.LabInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.LabInfo.BackColor = System.Drawing.SystemColors.Control;
            this.LabInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabInfo.Location = new System.Drawing.Point(6, 321);
            this.LabInfo.Name = "LabInfo";
            this.LabInfo.Size = new System.Drawing.Size(312, 22);
            this.LabInfo.TabIndex = 27;
            this.LabInfo.Text = "Per interrromtere tasto : esc";
            this.LabInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButPulisci
            // 
            this.ButPulisci.AutoSize = true;
            this.ButPulisci.Image = (System.Drawing.Image)resources.GetObject("ButPulisci.Image");
            this.ButPulisci.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButPulisci.Location = new System.Drawing.Point(213, 8);
            this.ButPulisci.Name = "ButPulisci";
            this.ButPulisci.Size = new System.Drawing.Size(105, 26);
            this.ButPulisci.TabIndex = 1;
            this.ButPulisci.Text = "Pulisci";
            this.ButPulisci.UseVisualStyleBackColor = true;
            this.ButPulisci.Click += new System.EventHandler(this.ButPulisci_Click);
            // 
            // FrmDaArchivioSaPr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 380);
            this.Controls.Add(this.ButPulisci);
            this.Controls.Add(this.LabInfo);
            this.Controls.Add(this.TexMascheraCod);
            this.Controls.Add(this.ButSelFile);
            this.Controls.Add(this.LabMascheraCod);
            this.Controls.Add(this.CheUltimaRev);
            this.Controls.Add(this.TolStripBase);
            this.Controls.Add(this.PanListaFile);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(500, 1290);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(340, 220);
            this.Name = "FrmDaArchivioSaPr";
            this.Text = "Carica codici da Archivio";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDaArchivioSaPr_FormClosing);
            this.Load += new System.EventHandler(this.FrmDaArchivioSaPr_Load);
            this.ComMenuGrid.ResumeLayout(false);
            this.PanListaFile.ResumeLayout(false);
            this.PanListaFile.PerformLayout();
            this.TolStripBase.ResumeLayout(false);
            this.TolStripBase.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }

}
