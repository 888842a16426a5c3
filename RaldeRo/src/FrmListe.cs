/*
 * Lists the .ls files in the Liste subfolder of the data directory and lets the user act on the
 * selection: load or add them into the FrMultiSP list, rename one, or delete several. The action
 * is picked in a combo box but carried by the action button's text, and every handler compares
 * that text with the azioni strings. SetAzione adjusts selection mode and button state after every
 * selection, action or refresh. CercaFileListe rebuilds the list, optionally prefixing each name
 * with its last-write date, and stores the prefix length in lenData so other methods can strip
 * display text back to a file name. Window bounds are restored on load and saved on closing
 * through Program.PR.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using MsgFormSelect;

namespace RaldeRo;

public class FrmListe : Form
{
    /// <summary>
    /// Length of the date prefix on each list item, or 0 when dates are hidden; every
    /// Substring(lenData) depends on it matching the current display mode.
    /// </summary>
    private int lenData;

    /// <summary>
    /// Index order is fixed: 0 load, 1 add, 2 rename, 3 delete. All dispatch compares button text
    /// against these entries, so the add entry can be missing from the combo without shifting the
    /// meaning of the others.
    /// </summary>
    private readonly string[] azioni = new string[] { Lingue.Lingua.Carica, Lingue.Lingua.Aggiunge, Lingue.Lingua.Rinomina, Lingue.Lingua.Elimina };

    /// <summary>
    /// Mirrors the arrow glyph on ButOrdine and is passed to every sort.
    /// </summary>
    private bool listaAscendente = true;

    /// <summary>
    /// Placeholder prompt kept as the last combo item while the combo is closed, so the combo never
    /// displays the chosen action itself.
    /// </summary>
    private string txAzione = Program.LI.Seleziona_Azione;

    private IContainer components;

    private Button ButChiudi;

    private CheckBox CheVediData;

    internal ComboBox ComSelAzione;

    private Button ButAzione;

    private Panel PanFondo;

    internal ListBox LisListeFile;

    private Button ButOrdine;

    private TextBox TexRinomna;

    private Label LabTesto;


    public FrmListe()
    {
        InitializeComponent();
        ButChiudi.Text = Program.LI.Chiudi;
        CheVediData.Text = Lingue.Lingua.Ordina_Per_Data;
        // Overwrites the four designer items by index, so the designer must keep exactly four
        // entries; FrmListe_Load clears them again anyway.
        ComSelAzione.Items[0] = Lingue.Lingua.Azione_Carica;
        ComSelAzione.Items[1] = Lingue.Lingua.Azione_Aggiungi;
        ComSelAzione.Items[2] = Lingue.Lingua.Azione_Rinomina;
        ComSelAzione.Items[3] = Lingue.Lingua.Azione_Elimina;
        ButAzione.Text = Program.LI.Azione;
        LabTesto.Text = Lingue.Lingua.Testo;
        Text = Lingue.Lingua.File_Liste_Salvate;
    }

    private void FrmListe_Load(object sender, EventArgs e)
    {
        // StartPosition is Manual, so these saved bounds apply before PosizionaFormMouse
        // repositions the window with offsets 250 and -20. The width is held to the minimum size,
        // as Windows holds it (Mono doesn't, and the action button would hide behind the combo).
        Top = Program.PR.Liste_Top;
        Left = Program.PR.Liste_Left;
        Width = Math.Max(Program.PR.Liste_Width, MinimumSize.Width);
        Height = Program.PR.Liste_Height;

        ComSelAzione.Items.Clear();
        ComSelAzione.Items.Add(azioni[0]);
        // The add action is offered only when the main list is not empty, matching the ListaVuota
        // check in SetAzione.
        if (!Program.PR.ListaVuota)
        {
            ComSelAzione.Items.Add(azioni[1]);
        }
        ComSelAzione.Items.Add(azioni[2]);
        ComSelAzione.Items.Add(azioni[3]);
        ComSelAzione.SelectedIndex = 0;
        ButAzione.Text = ComSelAzione.Text;

        // The placeholder goes in after the real actions and is selected, so the closed combo
        // shows the prompt.
        ComSelAzione.Items.Add(txAzione);
        ComSelAzione.SelectedIndex = ComSelAzione.Items.Count - 1;

        LabTesto.Enabled = false;
        TexRinomna.Enabled = false;

        Program.FrPrincipale.PosizionaFormMouse(this, 250, -20);
        CercaFileListe();
    }

    private void FrmListe_Shown(object sender, EventArgs e)
    {
        ButChiudi.Focus();
    }

    private void FrmListe_FormClosing(object sender, FormClosingEventArgs e)
    {
        Program.PR.Liste_Top = Top;
        Program.PR.Liste_Left = Left;
        Program.PR.Liste_Width = Width;
        Program.PR.Liste_Height = Height;
    }

    /// <summary>
    /// Double-click runs only load and add; rename and delete need the action button.
    /// </summary>
    private void LisListeFile_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        if (ButAzione.Text == azioni[0])
        {
            CaricaFileListe();
            Close();
        }
        else if (ButAzione.Text == azioni[1])
        {
            AggiungeFileListe();
            Close();
        }
    }

    private void LisListeFile_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetAzione();
    }

    private void ButOrdine_Click(object sender, EventArgs e)
    {
        listaAscendente = !listaAscendente;
        ButOrdine.Text = listaAscendente ? "\u25b2" : "\u25bc";
        // The selection is saved as text because sorting reorders items and would otherwise lose
        // it.
        string selectedItem = null;
        if (LisListeFile.SelectedItem != null)
        {
            selectedItem = LisListeFile.SelectedItem.ToString();
        }
        Program.FrPrincipale.SortListBoxItems(ref LisListeFile, listaAscendente);
        if (selectedItem != null)
        {
            LisListeFile.SelectedItem = selectedItem;
        }
    }

    private void CheVediData_CheckedChanged(object sender, EventArgs e)
    {
        CercaFileListe();
    }

    private void ComSelAzione_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The placeholder is removed while the list is open so it cannot be picked as an action.
    /// </summary>
    private void ComSelAzione_DropDown(object sender, EventArgs e)
    {
        ComSelAzione.Items.Remove(txAzione);
    }

    /// <summary>
    /// A selection cleared (Mono clears it while the placeholder is being removed) is left clear,
    /// so the placeholder is not picked again as it goes.
    /// </summary>
    private void ComSelAzione_SelectedValueChanged(object sender, EventArgs e)
    {
        if (ComSelAzione.SelectedIndex != -1) ComSelAzione.Text = txAzione;
    }

    /// <summary>
    /// The picked action is copied to the button before the placeholder is re-added and reselected;
    /// an empty text leaves the current action unchanged.
    /// </summary>
    private void ComSelAzione_DropDownClosed(object sender, EventArgs e)
    {
        if (ComSelAzione.Text != "")
        {
            ButAzione.Text = ComSelAzione.Text;
            SetAzione();
        }
        ComSelAzione.Items.Add(txAzione);
        ComSelAzione.SelectedIndex = ComSelAzione.Items.Count - 1;
    }

    private void ButAzione_Click(object sender, EventArgs e)
    {
        if (ButAzione.Text == azioni[0])
        {
            CaricaFileListe();
            Close();
        }
        else if (ButAzione.Text == azioni[1])
        {
            AggiungeFileListe();
            Close();
        }
        else if (ButAzione.Text == azioni[2])
        {
            // Rename runs with SelectionMode.One, so SelectedItem is the single chosen list;
            // stripping lenData characters leaves the bare file name.
            string nomeLista = LisListeFile.SelectedItem.ToString().Substring(lenData);
            // DirApplicationDATI is joined without a separator, so it must already end with one.
            FileInfo file = new FileInfo(Program.CS.DirApplicationDATI + "Liste" + "\\" + nomeLista + ".ls");
            try
            {
                file.Rename(TexRinomna.Text + ".ls");
                nomeLista = TexRinomna.Text;
                // After the rename the list is rebuilt and the new name is searched for by undated
                // text, so it is reselected in either display mode.
                CercaFileListe();
                for (int i = 0; i < LisListeFile.Items.Count; i++)
                {
                    if (LisListeFile.Items[i].ToString().Substring(lenData) == nomeLista)
                    {
                        LisListeFile.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // This one HResult selects message 012; any other failure shows message 013, and
                // focus returns to the text box for another try.
                if (ex.HResult == -2147024713)
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_011, Program.NewLine(Program.LI.Msg_Text_012), 1, 1, Program.LI.Ok);
                }
                else
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_011, Program.NewLine(Program.LI.Msg_Text_013), 1, 1, Program.LI.Ok);
                }
                TexRinomna.Focus();
            }
        }
        else if (ButAzione.Text == azioni[3])
        {
            // Failures are counted per file and the message is chosen from the totals. Traces: 1
            // selected and 1 failed gives message 014; 3 selected and 3 failed gives 015; 3
            // selected and 2 failed gives 016; no failures shows nothing.
            int errori = 0;
            foreach (string listaItemText in LisListeFile.SelectedItems)
            {
                string nomeLista = listaItemText.Substring(lenData);
                nomeLista = Program.CS.DirApplicationDATI+"Liste" + "\\" + nomeLista + ".ls";
                try
                {
                    File.Delete(nomeLista);
                }
                catch
                {
                    errori++;
                }
            }
            if ((errori == 1) & (LisListeFile.SelectedItems.Count == 1))
            {
                MsgSelect.Msg(Program.LI.Msg_Titolo_012, Program.NewLine(Program.LI.Msg_Text_014), 1, 1, Program.LI.Ok);
            }
            else if ((errori == LisListeFile.SelectedItems.Count))
            {
                MsgSelect.Msg(Program.LI.Msg_Titolo_013, Program.NewLine(Program.LI.Msg_Text_015), 1, 1, Program.LI.Ok);
            }
            else if ((errori > 0))
            {
                MsgSelect.Msg(Program.LI.Msg_Titolo_014, Program.NewLine(Program.LI.Msg_Text_016), 3, 1, Program.LI.Ok);
            }
            // The list is always rebuilt afterwards, so files that were deleted disappear even
            // when some deletions failed.
            CercaFileListe();
        }
    }

    private void ButChiudi_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Any exception, such as a missing folder, ends the scan silently and leaves the list cleared
    /// or partial; SetAzione still runs at the end.
    /// </summary>
    private void CercaFileListe()
    {
        string dirfile = Program.CS.DirApplicationDATI+"Liste";
        try
        {
            string nomeLista;
            string manipolato;
            string nomeData = "";
            string oldItemTextSell = null;
            string newItemTextSell = null;

            // Memorizzo l'elemento selezionato
            if (LisListeFile.SelectedItem != null)
            {
                oldItemTextSell = LisListeFile.SelectedItem.ToString();
            }

            // Fa una lista dei file 
            LisListeFile.Items.Clear();
            foreach (string nomeFileListaCompleto in Directory.EnumerateFiles(dirfile))
            {
                // The extension is compared exactly as written, so only files ending in lowercase
                // .ls are listed.
                if ((Path.GetExtension(nomeFileListaCompleto) == ".ls"))
                {
                    nomeLista = Path.GetFileNameWithoutExtension(nomeFileListaCompleto);
                    FileInfo info = new FileInfo(nomeFileListaCompleto);
                    DateTime dina = info.LastWriteTime;
                    // The prefix is year, month and day joined by dots and followed by the "│ "
                    // separator. Four-digit year, two-digit month and two-digit day give
                    // 4+1+2+1+2+2 = 12 characters, so lenData becomes 12 when dates are shown.
                    manipolato = Program.Right(dina.Year.ToString(), 4);
                    manipolato = manipolato + "." + Program.Right("0" + dina.Month.ToString(), 2);
                    manipolato = manipolato + "." + Program.Right("0" + dina.Day.ToString(), 2);
                    nomeData = manipolato + "│ ";
                    if (!CheVediData.Checked)
                    {
                        LisListeFile.Items.Add(nomeLista);
                        // The old selection was made in the other display mode, so when dates are
                        // turned off it is matched with the date added, and when dates are turned
                        // on it is matched by bare name. This keeps the selection across a
                        // checkbox toggle.
                        if (oldItemTextSell!=null && nomeData + nomeLista == oldItemTextSell)
                        {
                            newItemTextSell = nomeLista;
                        }
                    }
                    else
                    {
                        LisListeFile.Items.Add(nomeData + nomeLista);
                        if (oldItemTextSell != null && nomeLista == oldItemTextSell)
                        {
                            newItemTextSell = nomeData + nomeLista;
                        }
                    }
                }
            }
            // Uses the last prefix built, which relies on every prefix having the same length;
            // with no .ls files nomeData stays empty and the value is 0.
            lenData = CheVediData.Checked ? nomeData.Length : 0;

            // Riordina la listbox e se possibile riseleziona l'elemento
            Program.FrPrincipale.SortListBoxItems(ref LisListeFile, listaAscendente);
            if (newItemTextSell != null)
            {
                LisListeFile.SelectedItem = newItemTextSell;
            }
        }
        catch
        {
        }

        SetAzione();
    }

    /// <summary>
    /// Delete is shown in dark red. Rename switches to single selection and needs one item and a
    /// non-empty new name. All other actions use extended multi-selection and need at least one
    /// item, and add also needs a non-empty main list.
    /// </summary>
    private void SetAzione()
    {
        ButAzione.ForeColor = ButAzione.Text == azioni[3] ? Color.DarkRed : SystemColors.ControlText;
        if (ButAzione.Text == azioni[2])
        {
            LisListeFile.SelectionMode = SelectionMode.One;
            LabTesto.Enabled = true;
            if (LisListeFile.SelectedItems.Count == 1)
            {
                TexRinomna.Enabled = true;
                // The text box starts with the current name minus any date prefix, ready to edit.
                TexRinomna.Text = LisListeFile.SelectedItem.ToString().Substring(lenData);
                TexRinomna.Focus();
            }
            else
            {
                TexRinomna.Enabled = false;
                TexRinomna.Text = "";
            }
            ButAzione.Enabled = (LisListeFile.SelectedItems.Count == 1) & (TexRinomna.Text != "");
        }
        else
        {
            LisListeFile.SelectionMode = SelectionMode.MultiExtended;
            LabTesto.Enabled = false;
            TexRinomna.Enabled = false;
            TexRinomna.Text = "";
            if (ButAzione.Text == azioni[0])
            {
                ButAzione.Enabled = LisListeFile.SelectedItems.Count > 0;
            }
            else if (ButAzione.Text == azioni[1])
            {
                ButAzione.Enabled = (LisListeFile.SelectedItems.Count > 0) & (!Program.PR.ListaVuota);
            }
            else if (ButAzione.Text == azioni[3])
            {
                ButAzione.Enabled = LisListeFile.SelectedItems.Count > 0;
            }
        }
    }

    /// <summary>
    /// Only the first file is passed to ReadLista with prima true; later files are read with false.
    /// If the main list already has items, the user is asked once before the first file; a result
    /// of 0 (Si) continues, and any other answer skips every file and leaves the main list
    /// untouched.
    /// </summary>
    private void CaricaFileListe()
    {
        if ((LisListeFile.SelectedItem == null))
        {
            return;
        }
        bool prima = true;
        bool esegui = true;
        foreach (string listaItemText in LisListeFile.SelectedItems)
        {
            string nomeLista = listaItemText.Substring(lenData);
            nomeLista = Program.CS.DirApplicationDATI+"Liste" + "\\" + nomeLista + ".ls";
            // After the first successful read prima is false, so the question is never asked
            // again; after a refusal esegui is false and the loop does nothing more.
            if (prima & esegui)
            {
                if (Program.FrPrincipale.FrMultiSP.LisElementi.Items.Count > 0)
                {
                    esegui = MsgSelect.Msg(Program.LI.Msg_Titolo_006, Program.NewLine(Program.LI.Msg_Text_011), 2, 1, Program.LI.Si, Program.LI.No) == 0;
                }
                // Brings this form back to the front after the message box.
                Focus();
            }
            if (esegui)
            {
                Cursor.Current = Cursors.WaitCursor;
                Application.UseWaitCursor = true;
                Program.PR.ReadLista(nomeLista, prima);
                Program.FrPrincipale.FrMultiSP.CancellaAnteprima();
                prima = false;
            }
        }
        if (esegui)
        {
            Program.FrPrincipale.FrMultiSP.CaricaLista(true, "", true);
            Program.FrPrincipale.FrMultiSP.SettaPulsanti();
            Program.FrPrincipale.FrMultiSP.Activate();
        }
        SetAzione();
        // The wait cursor is reset on every path, including after a refusal.
        Cursor.Current = Cursors.Default;
        Application.UseWaitCursor = false;
    }

    /// <summary>
    /// Every selected file is read with prima false and no confirmation, then the main list view is
    /// reloaded once at the end.
    /// </summary>
    private void AggiungeFileListe()
    {
        if ((LisListeFile.SelectedItem == null))
        {
            return;
        }
        foreach (string listaItemText in LisListeFile.SelectedItems)
        {
            string nomeLista = listaItemText.Substring(lenData);
            nomeLista = Program.CS.DirApplicationDATI+"Liste" + "\\" + nomeLista + ".ls";
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            Program.PR.ReadLista(nomeLista, false);
            Program.FrPrincipale.FrMultiSP.CancellaAnteprima();
        }
        Program.FrPrincipale.FrMultiSP.CaricaLista(true, "", true);
        Program.FrPrincipale.FrMultiSP.SettaPulsanti();
        Program.FrPrincipale.FrMultiSP.Activate();
        SetAzione();
        Cursor.Current = Cursors.Default;
        Application.UseWaitCursor = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the four placeholder combo items and captions are replaced by translated
    /// texts in the constructor and in FrmListe_Load, the window is TopMost, and its position is
    /// set in code because StartPosition is Manual.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListe));
        ButChiudi = new Button();
        CheVediData = new CheckBox();
        ComSelAzione = new ComboBox();
        ButAzione = new Button();
        PanFondo = new Panel();
        LisListeFile = new ListBox();
        ButOrdine = new Button();
        TexRinomna = new TextBox();
        LabTesto = new Label();
        PanFondo.SuspendLayout();
        SuspendLayout();
        // 
        // ButChiudi
        // 
        ButChiudi.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
        ButChiudi.Location = new Point(278, 187);
        ButChiudi.Name = "ButChiudi";
        ButChiudi.Size = new Size(80, 23);
        ButChiudi.TabIndex = 7;
        ButChiudi.Text = "Chudi";
        ButChiudi.UseVisualStyleBackColor = true;
        ButChiudi.Click += ButChiudi_Click;
        // 
        // CheVediData
        // 
        CheVediData.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        CheVediData.AutoSize = true;
        CheVediData.Location = new Point(34, 162);
        CheVediData.Name = "CheVediData";
        CheVediData.Size = new Size(99, 17);
        CheVediData.TabIndex = 3;
        CheVediData.Text = "Ordina per data";
        CheVediData.UseVisualStyleBackColor = true;
        CheVediData.CheckedChanged += CheVediData_CheckedChanged;
        // 
        // ComSelAzione
        // 
        ComSelAzione.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        ComSelAzione.BackColor = SystemColors.Window;
        ComSelAzione.DropDownStyle = ComboBoxStyle.DropDownList;
        ComSelAzione.DropDownWidth = 112;
        ComSelAzione.ForeColor = SystemColors.WindowText;
        ComSelAzione.ItemHeight = 13;
        ComSelAzione.Items.AddRange(new object[] { "Azione Carica", "Azione Aggiungi", "Azione Rinomina", "Azione Elimina" });
        ComSelAzione.Location = new Point(5, 188);
        ComSelAzione.Name = "ComSelAzione";
        ComSelAzione.Size = new Size(122, 21);
        ComSelAzione.TabIndex = 5;
        ComSelAzione.DropDown += ComSelAzione_DropDown;
        ComSelAzione.SelectedIndexChanged += ComSelAzione_SelectedIndexChanged;
        ComSelAzione.DropDownClosed += ComSelAzione_DropDownClosed;
        ComSelAzione.SelectedValueChanged += ComSelAzione_SelectedValueChanged;
        // 
        // ButAzione
        // 
        ButAzione.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
        ButAzione.Location = new Point(192, 187);
        ButAzione.Name = "ButAzione";
        ButAzione.Size = new Size(80, 23);
        ButAzione.TabIndex = 6;
        ButAzione.Text = "Azione";
        ButAzione.UseVisualStyleBackColor = true;
        ButAzione.Click += ButAzione_Click;
        // 
        // PanFondo
        // 
        PanFondo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
        PanFondo.BackColor = SystemColors.Window;
        PanFondo.BorderStyle = BorderStyle.FixedSingle;
        PanFondo.Controls.Add(LisListeFile);
        PanFondo.Location = new Point(4, 4);
        PanFondo.Name = "PanFondo";
        PanFondo.Size = new Size(356, 151);
        PanFondo.TabIndex = 0;
        // 
        // LisListeFile
        // 
        LisListeFile.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
        LisListeFile.BackColor = SystemColors.Window;
        LisListeFile.BorderStyle = BorderStyle.None;
        LisListeFile.HorizontalScrollbar = true;
        LisListeFile.Location = new Point(3, 3);
        LisListeFile.Name = "LisListeFile";
        LisListeFile.SelectionMode = SelectionMode.MultiExtended;
        LisListeFile.Size = new Size(348, 143);
        LisListeFile.Sorted = true;
        LisListeFile.TabIndex = 1;
        LisListeFile.SelectedIndexChanged += LisListeFile_SelectedIndexChanged;
        LisListeFile.MouseDoubleClick += LisListeFile_MouseDoubleClick;
        // 
        // ButOrdine
        // 
        ButOrdine.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        ButOrdine.Location = new Point(4, 158);
        ButOrdine.Name = "ButOrdine";
        ButOrdine.Size = new Size(24, 23);
        ButOrdine.TabIndex = 2;
        ButOrdine.Text = "▲";
        ButOrdine.UseVisualStyleBackColor = true;
        ButOrdine.Click += ButOrdine_Click;
        // 
        // TexRinomna
        // 
        TexRinomna.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
        TexRinomna.BackColor = SystemColors.Window;
        TexRinomna.Location = new Point(195, 160);
        TexRinomna.Name = "TexRinomna";
        TexRinomna.Size = new Size(163, 20);
        TexRinomna.TabIndex = 4;
        // 
        // LabTesto
        // 
        LabTesto.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
        LabTesto.AutoSize = true;
        LabTesto.Location = new Point(150, 163);
        LabTesto.Name = "LabTesto";
        LabTesto.Size = new Size(40, 13);
        LabTesto.TabIndex = 8;
        LabTesto.Text = "Testo :";
        // 
        // FrmListe
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(364, 216);
        Controls.Add(LabTesto);
        Controls.Add(ComSelAzione);
        Controls.Add(TexRinomna);
        Controls.Add(ButOrdine);
        Controls.Add(ButAzione);
        Controls.Add(CheVediData);
        Controls.Add(ButChiudi);
        Controls.Add(PanFondo);
        Font = new Font("Microsoft Sans Serif", 8.25F);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        MinimumSize = new Size(380, 200);
        Name = "FrmListe";
        StartPosition = FormStartPosition.Manual;
        Text = "File liste salvate";
        TopMost = true;
        FormClosing += FrmListe_FormClosing;
        Load += FrmListe_Load;
        Shown += FrmListe_Shown;
        PanFondo.ResumeLayout(false);
        ResumeLayout(false);
        PerformLayout();
    }
}
