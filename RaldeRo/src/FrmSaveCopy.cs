#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldeRo;

public class FrmSaveCopy : Form
{
    /// <summary>
    /// While true, the CheckedChanged handlers of the four folder radio buttons do nothing. It is
    /// raised during Load, ButReLucchetto_Click and SetPercorsoBloccato, where code checks and
    /// unchecks those buttons itself and reloads the list explicitly.
    /// </summary>
    private bool noEventi;

    /// <summary>
    /// True when SetAzione finds an empty file name in Tag, meaning the document has never been
    /// saved. It then forces the save-as layout and disables the save-as checkbox, the format list
    /// and the draft option.
    /// </summary>
    private bool nuovo;

    /// <summary>
    /// Folder-list mode (0 to 3) that was in use when the lock was engaged, put back into
    /// Salva_Lista_Directory when the lock is released.
    /// </summary>
    private int preListaLock;

    /// <summary>
    /// Combo index selected when the lock was engaged; it is restored on unlock only if it still
    /// fits the reloaded list, otherwise index 0 is used.
    /// </summary>
    private int preListaLockInd;

    /// <summary>
    /// Last folder picked with the browser or used by a save. It is shown as free text when no
    /// radio button is checked, and preselected when the recent or saved list is loaded.
    /// </summary>
    private string percorsoFile = "";

    /// <summary>
    /// Filled by reference by SelezionePathFinder in SetAzione. When it is false, ButSalva_Click
    /// asks for one more confirmation before a full-format save of a part, sheet metal or assembly.
    /// </summary>
    private bool primoLivello = true;

    /// <summary>
    /// Directory of the file in Tag; it is the single entry of the folder list in native mode (0).
    /// </summary>
    private string percorsoNativo = "";

    /// <summary>
    /// True only when the target is the selection rather than the active file, a select set exists
    /// and more than one file is selected. It switches the dialog to the name-suffix layout and to
    /// the multi-file save routines.
    /// </summary>
    private bool multiSave;

    /// <summary>
    /// File name without extension of the target, taken from Tag by SetAzione; an empty value marks
    /// an unsaved document.
    /// </summary>
    private string name = "";

    /// <summary>
    /// Lower-case extension of the target, for example ".par". It is empty in multi-file mode, and
    /// SetAzione compares it with its previous value to decide whether the format list must be
    /// rebuilt.
    /// </summary>
    private string est;

    private IContainer components;

    internal Button ButTopPercorso;

    private RadioButton RadSalvati;

    private RadioButton RadRecenti;

    internal Button ButAddPercorso;

    internal Button ButCopia;

    internal Label lblDirectory;

    internal ComboBox ComPercorsoFile;

    internal Button ButSalva;

    private RadioButton RadNativo;

    private CheckBox CheSalvaNome;

    private Panel PanSalvaNome;

    private SaveFileDialog SaveFileDialog1;

    private RadioButton RadUltimo;

    private CheckBox CheCercaPercorso;

    internal Label LabFile;

    internal TextBox TexNomeFile;

    private PictureBox PicCartelle;

    internal Label LabEstensione;

    private CheckBox CheLucchetto;

    private Panel PanFinder;

    private Button ButSelAzione;

    private ImageList ImlAzione;

    private CheckBox CheAperto;

    internal Button ButReLucchetto;

    private RadioButton RadInizia;

    internal Label LabMulti;

    private RadioButton RadFinisce;

    private Panel PanMulti;

    internal Label LabAdTesto;

    internal TextBox TextAdd;

    private Button ButSelDirectory;

    private ComboBox ComFormato;

    internal Label LabFormato;

    private FolderBrowserDialog FolderBrowserDialog1;

    public Button ButRicarica;

    internal Label LabInterrompi;

    internal Label LabInfo;

    private CheckBox CheIncludiDraft;

    /// <summary>
    /// Caption prefixes for the window title: the first when saving in place or when the document
    /// has no name, the second when saving under a new name.
    /// </summary>
    private readonly string TX_SALVA = Lingue.Lingua.Bu_I_Salva_file_;

    private readonly string TX_SALVA_COPIA = Lingue.Lingua.Bu_I_Salva_Copia_File_;

    private readonly string BUT_SALVA = Lingue.Lingua.Salva;

    /// <summary>
    /// The ATTIVO captions are used when PanFinder has the control colour (target is the active
    /// file) and the POSTO captions otherwise; the _PER variants are used while the path browser is
    /// on.
    /// </summary>
    private readonly string BUT_SALVA_ATTIVO = Lingue.Lingua.Bu_I_Salva_Attivo;

    private readonly string BUT_SALVA_ATTIVO_PER = Lingue.Lingua.Bu_I_Salva_Attivo_;

    private readonly string BUT_SALVA_POSTO = Lingue.Lingua.Bu_I_Salva_I_Attivo;

    private readonly string BUT_SALVA_POSTO_PER = Lingue.Lingua.Bu_I_Salva_I_Attivo_;

    private readonly string BUT_COPIA = Lingue.Lingua.Bu_I_Salva_Copia;

    private readonly string BUT_COPIA_PER = Lingue.Lingua.Bu_I_Salva_Copia_;

    /// <summary>
    /// Replaces the designer's fixed captions with localised ones. The four ComFormato entries set
    /// here are replaced by SetAzione whenever the target's extension changes.
    /// </summary>
    public FrmSaveCopy()
    {
        InitializeComponent();
        RadSalvati.Text = Lingue.Lingua.Salvati;
        RadRecenti.Text = Lingue.Lingua.Recenti;
        ButCopia.Text = Lingue.Lingua.Bu_I_Salva_Copia_;
        lblDirectory.Text = Lingue.Lingua.Percorso_Attivo_;
        ButSalva.Text = Lingue.Lingua.Bu_I_Salva_I_Attivo_;
        RadNativo.Text = Lingue.Lingua.Nativo;
        CheSalvaNome.Text = Lingue.Lingua.Salva_Con_Nome;
        RadUltimo.Text = Lingue.Lingua.Ultimo_Salva_C_Nome;
        CheCercaPercorso.Text = Lingue.Lingua.Cerca_Percorso;
        LabFile.Text = Program.LI.Nome_File_;
        LabEstensione.Text = Lingue.Lingua.Est_;
        LabAdTesto.Text = Lingue.Lingua.Testo_Aggiuntivo_;
        LabInterrompi.Text = Lingue.Lingua.Tasto_Interrompi;
        ComFormato.Items[0] = Lingue.Lingua.Completo;
        ComFormato.Items[1] = Lingue.Lingua.Inizia;
        ComFormato.Items[2] = Lingue.Lingua.Finisce;
        ComFormato.Items[3] = Lingue.Lingua.Contiene;
        CheIncludiDraft.Text = Lingue.Lingua.Includi_Draft;
        CheAperto.Text = Lingue.Lingua.Mantieni_Aperto;
        RadInizia.Text = Lingue.Lingua.Inizio;
        LabMulti.Text = Program.LI.Salv_Multiplo_Pos_Testo_Agg_;
        RadFinisce.Text = Lingue.Lingua.Fine;
        LabFormato.Text = Lingue.Lingua.Formato_;
        LabInfo.Text = Lingue.Lingua.Eventuali_Collegamenti_Est;
        Text = Lingue.Lingua.Salva_Copia_I_File_Attivo;
    }

    /// <summary>
    /// Runs SetAzione first, so that Tag, name, est and multiSave exist before the folder list and
    /// the button states are worked out from them.
    /// </summary>
    private void FrmSaveCopy_Load(object sender, EventArgs e)
    {
        Program.PR.FrmSaveCopyAperta = true;
        // Keeps the radio handlers quiet while AssegnaListaDirectory(1) checks the button for the
        // stored mode; the list is then loaded once by the explicit CaricaListaDirectory call.
        noEventi = true;
        nuovo = false;
        Width = Program.PR.WinSalvaCopia_Width;
        SetAzione();
        RadUltimo.Enabled = true;
        ButCopia.Enabled = CheSalvaNome.Checked;
        AssegnaListaDirectory(1);
        TexNomeFile.Text = name;
        LabEstensione.Text = est;
        // The last-used mode is only offered once some save-as has recorded a folder, and the
        // recent and saved modes only when their configured maximum is above zero.
        RadUltimo.Enabled = Program.FrPrincipale.UltimoPercorso != "";
        RadRecenti.Enabled = Program.CS.MaxDirectoryRec > 0;
        RadSalvati.Enabled = Program.CS.MaxDirectorySav > 0;
        ButAddPercorso.Enabled = Program.CS.MaxDirectorySav > 0;
        CaricaListaDirectory();
        // The move-to-top button only makes sense in saved mode (3) with an entry other than the
        // first one selected.
        ButTopPercorso.Enabled = ((Program.PR.Salva_Lista_Directory == 3) & (ComPercorsoFile.SelectedIndex > 0));
        // Handlers are live again from here, so the checkbox assignments below can fire
        // CheckedChanged, and through it SetPulsantiAzione and SetAzione, when the stored value
        // differs from the designer default.
        noEventi = false;
        CheIncludiDraft.Visible = LabEstensione.Text != ".dft";
        CheIncludiDraft.Enabled = ComFormato.SelectedIndex == 0 && CheSalvaNome.Checked && !nuovo;
        CheSalvaNome.Enabled = !nuovo;
        CheSalvaNome.Checked = Program.PR.SalvaConNome;
        CheCercaPercorso.Checked = Program.PR.CercaPercorso;
        // The refresh button appears when application tracking is suspended or neither global
        // activity flag is set. In that state both save buttons refresh the target and ask for
        // confirmation before they act.
        ButRicarica.Visible = Program.CS.SospendiApplicazione | ((!Program.CS.C3D.ActiveGlobal) & (!Program.CS.SEst.ActiveGlobal));
        Program.FrPrincipale.PosizionaFormMouse(this, 200, -40);
        TopMost = true;
    }

    private void FrmSaveCopy_Shown(object sender, EventArgs e)
    {
        Program.FrPrincipale.PosizionaFormSchermoSE(this);
    }

    private void FrmSaveCopy_Resize(object sender, EventArgs e)
    {
        // Clears the text highlight the combo gets when the form is resized.
        ComPercorsoFile.Select(0, 0);
    }

    /// <summary>
    /// Marks the dialog as closed and keeps its width for the next opening; the height is fixed by
    /// MinimumSize and MaximumSize.
    /// </summary>
    private void FrmSaveCopy_FormClosing(object sender, FormClosingEventArgs e)
    {
        Program.PR.FrmSaveCopyAperta = false;
        Program.PR.WinSalvaCopia_Width = Width;
    }

    /// <summary>
    /// Makes a click always end with this source selected, even after code has unchecked every
    /// radio button for the lock or free-text states.
    /// </summary>
    private void RadNativo_Click(object sender, EventArgs e)
    {
        if (!RadNativo.Checked)
        {
            RadNativo.Checked = true;
        }
    }

    private void RadNativo_CheckedChanged(object sender, EventArgs e)
    {
        // Acts only when the button becomes checked and events are not suppressed. It releases the
        // lock first, so CaricaListaDirectory loads the native folder instead of the locked path,
        // and then resets the combo colour and the relock button.
        if (!(noEventi | !RadNativo.Checked))
        {
            CheLucchetto.Checked = false;
            Program.PR.Salva_Lista_Directory = 0;
            CaricaListaDirectory();
            ButTopPercorso.Visible = false;
            AssegnaListaDirectory(0);
        }
    }

    private void RadUltimo_Click(object sender, EventArgs e)
    {
        if (!RadUltimo.Checked)
        {
            RadUltimo.Checked = true;
        }
    }

    private void RadUltimo_CheckedChanged(object sender, EventArgs e)
    {
        // Same sequence as the native handler, for the last save-as folder (mode 1).
        if (!(noEventi | !RadUltimo.Checked))
        {
            CheLucchetto.Checked = false;
            Program.PR.Salva_Lista_Directory = 1;
            CaricaListaDirectory();
            ButTopPercorso.Visible = false;
            AssegnaListaDirectory(0);
        }
    }

    private void RadRecenti_Click(object sender, EventArgs e)
    {
        if (!RadRecenti.Checked)
        {
            RadRecenti.Checked = true;
        }
    }

    private void RadRecenti_CheckedChanged(object sender, EventArgs e)
    {
        // Same sequence for the recent folders list (mode 2).
        if (!(noEventi | !RadRecenti.Checked))
        {
            CheLucchetto.Checked = false;
            Program.PR.Salva_Lista_Directory = 2;
            CaricaListaDirectory();
            ButTopPercorso.Visible = false;
            AssegnaListaDirectory(0);
        }
    }

    private void RadSalvati_Click(object sender, EventArgs e)
    {
        if (!RadSalvati.Checked)
        {
            RadSalvati.Checked = true;
        }
    }

    private void RadSalvati_CheckedChanged(object sender, EventArgs e)
    {
        // Same sequence for the saved folders list (mode 3); only this mode shows the move-to-top
        // button, which is enabled when an entry after the first one is selected.
        if (!(noEventi | !RadSalvati.Checked))
        {
            CheLucchetto.Checked = false;
            Program.PR.Salva_Lista_Directory = 3;
            CaricaListaDirectory();
            ButTopPercorso.Visible = true;
            ButTopPercorso.Enabled = ((Program.PR.Salva_Lista_Directory == 3) & (ComPercorsoFile.SelectedIndex > 0));
            AssegnaListaDirectory(0);
        }
    }

    /// <summary>
    /// Adds the folder typed or selected in the combo to the front of the saved list, only when the
    /// folder exists on disk and is not already in the list.
    /// </summary>
    private void ButAddPercorso_Click(object sender, EventArgs e)
    {
        if (!Directory.Exists(ComPercorsoFile.Text))
        {
            return;
        }
        int i = 0;
        while (i < Program.PR.Cerca_Dir_Sav.Count())
        {
            if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Sav[i])
            {
                break;
            }
            i++;
        }
        if (i >= Program.PR.Cerca_Dir_Sav.Count())
        {
            i = 0;
            while (i < Program.PR.Cerca_Dir_Sav.Count())
            {
                if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Sav[i])
                {
                    break;
                }
                i++;
            }
            if (i >= Program.PR.Cerca_Dir_Sav.Count())
            {
                // The array grows by one only while it is below MaxDirectorySav; when it is full,
                // the shift below drops the last entry. Example with a maximum of 3: [A,B,C] plus
                // D gives [D,A,B].
                if (Program.PR.Cerca_Dir_Sav.Count() < Program.CS.MaxDirectorySav)
                {
                    Array.Resize(ref Program.PR.Cerca_Dir_Sav, Program.PR.Cerca_Dir_Sav.Count() + 1);
                }
                for (i = Program.PR.Cerca_Dir_Sav.Count() - 1; i > 0; i += -1)
                {
                    Program.PR.Cerca_Dir_Sav[i] = Program.PR.Cerca_Dir_Sav[i - 1];
                }
                Program.PR.Cerca_Dir_Sav[0] = ComPercorsoFile.Text;
                // Switching to saved mode fires RadSalvati_CheckedChanged, which reloads the combo
                // with the updated list.
                RadSalvati.Checked = true;
            }
        }
        RadSalvati.Enabled = Program.PR.Cerca_Dir_Sav.Count() > 0;
    }

    /// <summary>
    /// Rebuilds the saved list from the combo and swaps the selected entry with the first one.
    /// Example: [A,B,C] with C selected becomes [C,B,A], so the entries between them keep their
    /// order but the old first entry takes the vacated slot.
    /// </summary>
    private void ButTopPercorso_Click(object sender, EventArgs e)
    {
        Array.Resize(ref Program.PR.Cerca_Dir_Sav, ComPercorsoFile.Items.Count);
        int indiceSelezionato = ComPercorsoFile.SelectedIndex;
        int i = 0;
        int numeroElementi = ComPercorsoFile.Items.Count;
        while (true)
        {
            int ultimo = numeroElementi - 1;
            if (i > ultimo)
            {
                break;
            }
            Program.PR.Cerca_Dir_Sav[i] = ComPercorsoFile.Items[i].ToString();
            i++;
        }
        // The array already holds a copy of the items, so Items[0] still gives the old first entry
        // for the swap on the next line.
        Program.PR.Cerca_Dir_Sav[0] = ComPercorsoFile.Items[indiceSelezionato].ToString();
        Program.PR.Cerca_Dir_Sav[ComPercorsoFile.SelectedIndex] = ComPercorsoFile.Items[0].ToString();
        // Clearing the combo also clears its selection, so the move button is disabled until
        // another entry is chosen.
        ComPercorsoFile.Items.Clear();
        i = 0;
        while (Program.PR.Cerca_Dir_Sav.Count() > i)
        {
            ComPercorsoFile.Items.Insert(i, Program.PR.Cerca_Dir_Sav[i]);
            i++;
        }
        ButTopPercorso.Enabled = false;
    }

    /// <summary>
    /// Opens the folder browser on the current folder when it exists. A non-empty result becomes
    /// the new free-text folder and is passed to AggiornaPercorsiRecenti.
    /// </summary>
    private void ButSelDirectory_Click(object sender, EventArgs e)
    {
        if (Directory.Exists(ComPercorsoFile.Text))
        {
            FolderBrowserDialog1.SelectedPath = ComPercorsoFile.Text;
        }
        if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK && FolderBrowserDialog1.SelectedPath != "")
        {
            Program.PR.AggiornaPercorsiRecenti(FolderBrowserDialog1.SelectedPath);
            percorsoFile = FolderBrowserDialog1.SelectedPath;
            ComPercorsoFile.Text = FolderBrowserDialog1.SelectedPath;
            // In recent mode the combo itself is updated: the folder is put first unless it is
            // already first, and the list is trimmed to MaxDirectoryRec entries.
            if (Program.PR.Salva_Lista_Directory == 2)
            {
                if (ComPercorsoFile.Items.Count == 0 || ComPercorsoFile.Items[0].ToString() != FolderBrowserDialog1.SelectedPath)
                {
                    ComPercorsoFile.Items.Insert(0, FolderBrowserDialog1.SelectedPath);
                    if (ComPercorsoFile.Items.Count > Program.CS.MaxDirectoryRec)
                    {
                        ComPercorsoFile.Items.RemoveAt(Program.CS.MaxDirectoryRec);
                    }
                    ComPercorsoFile.SelectedIndex = ((ComPercorsoFile.Items.Count <= 0) ? (-1) : 0);
                }
                return;
            }
            // In the other modes the list is reloaded; the chosen folder then stays selected only
            // if it belongs to the current source. Otherwise the radio button is unchecked, and
            // the combo falls back to free text.
            CaricaListaDirectory();
            int i = 0;
            switch (Program.PR.Salva_Lista_Directory)
            {
                case 0:
                    if (FolderBrowserDialog1.SelectedPath != percorsoNativo)
                    {
                        RadNativo.Checked = false;
                    }
                    break;
                case 1:
                    if (FolderBrowserDialog1.SelectedPath != Program.FrPrincipale.UltimoPercorso)
                    {
                        RadUltimo.Checked = false;
                    }
                    break;
                case 3:
                    {
                        while (Program.PR.Cerca_Dir_Sav.Count() > i)
                        {
                            if (FolderBrowserDialog1.SelectedPath == Program.PR.Cerca_Dir_Sav[i])
                            {
                                break;
                            }
                            i++;
                        }
                        // Stays in saved mode only when the chosen folder is one of the saved
                        // entries; otherwise all radios end unchecked.
                        RadSalvati.Checked = Program.PR.Cerca_Dir_Sav.Count() > i;
                        break;
                    }
            }
            // Writes the folder back, because reloading the list or a radio handler may have
            // replaced the combo text.
            ComPercorsoFile.Text = FolderBrowserDialog1.SelectedPath;
        }
    }

    /// <summary>
    /// In free-text mode (no radio checked) a list choice that matches an item re-checks the radio
    /// of the stored mode. FindString matches items that start with the text, ignoring case.
    /// </summary>
    private void ComPercorsoFile_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (ComPercorsoFile.Items.Count > 0 & (!RadNativo.Checked & !RadUltimo.Checked & !RadRecenti.Checked & !RadSalvati.Checked) && ComPercorsoFile.FindString(ComPercorsoFile.Text) != -1)
        {
            switch (Program.PR.Salva_Lista_Directory)
            {
                case 0:
                    RadNativo.Checked = true;
                    break;
                case 1:
                    RadUltimo.Checked = true;
                    break;
                case 2:
                    RadRecenti.Checked = true;
                    break;
                case 3:
                    RadSalvati.Checked = true;
                    break;
            }
        }
        ButTopPercorso.Enabled = ((Program.PR.Salva_Lista_Directory == 3) & (ComPercorsoFile.SelectedIndex > 0));
    }

    /// <summary>
    /// While locked, the relock button lights up as soon as the text moves away from the locked
    /// folder, so the user can go back to it.
    /// </summary>
    private void ComPercorsoFile_TextChanged(object sender, EventArgs e)
    {
        if (CheLucchetto.Checked)
        {
            ButReLucchetto.Enabled = ComPercorsoFile.Text != Program.FrPrincipale.PercorsoBloccato;
        }
    }

    /// <summary>
    /// The button-style checkbox has already toggled when Click fires, so SetPercorsoBloccato sees
    /// the new state and either stores the lock or undoes it.
    /// </summary>
    private void CheLucchetto_Click(object sender, EventArgs e)
    {
        SetPercorsoBloccato(true);
    }

    /// <summary>
    /// Puts the stored locked folder back. It passes false, so the pre-lock mode and index saved at
    /// the first lock are kept rather than overwritten by the current state.
    /// </summary>
    private void ButReLucchetto_Click(object sender, EventArgs e)
    {
        noEventi = true;
        ComPercorsoFile.Text = Program.FrPrincipale.PercorsoBloccato;
        AssegnaListaDirectory(0);
        CheLucchetto.Checked = true;
        SetPercorsoBloccato(false);
        noEventi = false;
    }

    /// <summary>
    /// Toggles between saving the active file and the file selected in the main window, then
    /// refreshes the captions and rereads the target.
    /// </summary>
    private void ButSelAzione_Click(object sender, EventArgs e)
    {
        Program.PR.Salva_FileAttivo = !Program.PR.Salva_FileAttivo;
        SetPulsantiAzione();
        SetAzione();
    }

    /// <summary>
    /// A format change can change which buttons and captions apply, and whether the draft option is
    /// enabled.
    /// </summary>
    private void ComFormato_SelectedIndexChanged(object sender, EventArgs e)
    {
        SetPulsantiAzione();
        SetAzione();
    }

    /// <summary>
    /// Stores the choice globally and rebuilds both the button layout and the target data, since
    /// read-only name fields and format availability depend on it.
    /// </summary>
    private void CheSalvaNome_CheckedChanged(object sender, EventArgs e)
    {
        Program.PR.SalvaConNome = CheSalvaNome.Checked;
        SetPulsantiAzione();
        SetAzione();
        Refresh();
    }

    /// <summary>
    /// SetAzione resets the name box to the target's name, so the text the user typed is kept and
    /// written back afterwards.
    /// </summary>
    private void CheCercaPercorso_CheckedChanged(object sender, EventArgs e)
    {
        Program.PR.CercaPercorso = CheCercaPercorso.Checked;
        string nomeFile = TexNomeFile.Text;
        SetPulsantiAzione();
        SetAzione();
        TexNomeFile.Text = nomeFile;
        Refresh();
    }

    private void ButRicarica_Click(object sender, EventArgs e)
    {
        SetPulsantiAzione();
        SetAzione();
    }

    /// <summary>
    /// Performs the Save action: a plain save in place when save-as is off, or a save under the new
    /// name or folder when it is on.
    /// </summary>
    private void ButSalva_Click(object sender, EventArgs e)
    {
        // In manual-refresh mode the target is reread first and the user must confirm; a result of
        // 1 from the message aborts.
        if (ButRicarica.Visible)
        {
            SetPulsantiAzione();
            SetAzione();
            Refresh();
            if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_077, Program.NewLine(Program.LI.Msg_Text_075), 0, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
            {
                return;
            }
        }
        // The save needs a running application with at least one open document, and
        // SetApplicazione(true) must succeed; otherwise the dialog reports it and closes.
        bool nonDisponibile = false;
        if (Program.FrPrincipale.Se_Application == null)
        {
            nonDisponibile = true;
        }
        else if (Program.FrPrincipale.Se_Application.Documents.Count == 0)
        {
            nonDisponibile = true;
        }
        else if (!Program.FrPrincipale.SetApplicazione(true))
        {
            nonDisponibile = true;
        }
        if (nonDisponibile)
        {
            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_078, Program.NewLine(Program.LI.Msg_Text_076), 3, 1, Program.LI.Ok, "", "", "");
            Close();
            return;
        }
        // FileVariato stops the save if the active or selected document is no longer the one this
        // dialog was prepared for.
        if (FileVariato())
        {
            return;
        }
        // When the save dialog is not used, the folder in the combo must pass PercorsoValido
        // before anything is written.
        if (!Program.PR.CercaPercorso && !Program.PR.PercorsoValido(this, false, ComPercorsoFile.Text, 0, 0))
        {
            return;
        }
        // Full-format saves of named parts, sheet metal or assemblies are blocked while another
        // assembly is open, and need extra confirmation when primoLivello is false.
        if (!nuovo && "/.par/.psm/.asm".IndexOf(est) != -1 && ComFormato.SelectedIndex == 0)
        {
            int indice = 0;
            int altriAssiemi = 0;
            while (Program.FrPrincipale.Se_Application.Documents.Count > indice)
            {
                SolidEdgeFramework.SolidEdgeDocument documento;
                // indice is incremented before the call, so Documents.Item is called with 1
                // through Count. An assembly counts only if it is not the active document, and the
                // loop stops at the first one found.
                if ((documento = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(++indice)).Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument && !(documento == (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument))
                {
                    altriAssiemi++;
                }
                if (altriAssiemi > 0)
                {
                    break;
                }
            }
            if (altriAssiemi > 0)
            {
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_079, Program.NewLine(Program.LI.Msg_Text_077), 1, 1, Program.LI.Annulla, "", "", "");
                return;
            }
            if (!primoLivello)
            {
                MsgFormSelect.MsgSelect.SetDefault();
                MsgFormSelect.MsgSelect.MaxImmagine.H = 100;
                MsgFormSelect.MsgSelect.MaxImmagine.W = 100;
                MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgAvvisoSalva;
                if (MsgFormSelect.MsgSelect.Msg(1, Program.LI.Msg_Titolo_080, Program.NewLine(Program.LI.Msg_Text_078), 6, 2, Program.LI.Si, Program.LI.No, "", "") == 1)
                {
                    return;
                }
            }
        }
        // The dialog is hidden and Solid Edge is made non-interactive for the whole save. The
        // finally block always undoes both, and closes the dialog unless "keep open" is checked.
        Visible = false;
        try
        {
            Program.FrPrincipale.Se_Application.Interactive = false;
            Program.FrPrincipale.Se_Application.ScreenUpdating = false;
            Program.FrPrincipale.Se_Application.DisplayAlerts = false;
            if (CheSalvaNome.Checked)
            {
                if (!multiSave)
                {
                    SalvaFile(false);
                }
                else
                {
                    SalvaFileMultiplo(false);
                }
            }
            else if (!multiSave)
            {
                try
                {
                    // Without save-as, the active file is saved in place directly. A selected file
                    // is activated, saved, and the previously active document is activated again,
                    // whether or not activation succeeded.
                    if (Program.PR.Salva_FileAttivo)
                    {
                        Program.FrPrincipale.Se_ActiveDocument.Save();
                    }
                    else
                    {
                        SolidEdgeFramework.SolidEdgeDocument documentoAttivo = Program.FrPrincipale.Se_ActiveDocument;
                        if (!Program.PR.AttivaDocumento(Program.PR.FILTRANOMEFILE(Convert.ToString(Tag))))
                        {
                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_081, Program.LI.File_ + Path.GetFileName(Convert.ToString(Tag)) + Program.NewLine(Program.LI.Msg_Text_079), 3, 1, Program.LI.Ok, "", "", "");
                        }
                        else
                        {
                            try
                            {
                                Program.FrPrincipale.Se_ActiveDocument.Save();
                            }
                            catch
                            {
                                documentoAttivo.Activate();
                                throw;
                            }
                        }
                        documentoAttivo.Activate();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Several selected files without save-as: each open one is saved in place.
                SalvaFileMultiploAperti();
            }
        }
        catch
        {
        }
        finally
        {
            if (!CheAperto.Checked)
            {
                Close();
            }
            else
            {
                Visible = true;
            }
            Program.FrPrincipale.Se_Application.Interactive = true;
            Program.FrPrincipale.Se_Application.ScreenUpdating = true;
            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
        }
    }

    /// <summary>
    /// Performs the Copy action: always a SaveCopyAs or export to a new name, single or multi-file,
    /// after the same availability, target and folder checks as the Save action but without the
    /// assembly checks.
    /// </summary>
    private void ButCopia_Click(object sender, EventArgs e)
    {
        if (ButRicarica.Visible)
        {
            SetPulsantiAzione();
            SetAzione();
            Refresh();
            if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_082, Program.NewLine(Program.LI.Msg_Text_080), 0, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
            {
                return;
            }
        }
        bool nonDisponibile = false;
        if (Program.FrPrincipale.Se_Application == null)
        {
            nonDisponibile = true;
        }
        else if (Program.FrPrincipale.Se_Application.Documents.Count == 0)
        {
            nonDisponibile = true;
        }
        else if (!Program.FrPrincipale.SetApplicazione(true))
        {
            nonDisponibile = true;
        }
        if (nonDisponibile)
        {
            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_078, Program.NewLine(Program.LI.Msg_Text_076), 3, 1, Program.LI.Ok, "", "", "");
            Close();
            return;
        }
        if (FileVariato())
        {
            return;
        }
        if (!Program.PR.CercaPercorso && !Program.PR.PercorsoValido(this, false, ComPercorsoFile.Text, 0, 0))
        {
            return;
        }
        Visible = false;
        try
        {
            Program.FrPrincipale.Se_Application.Interactive = false;
            Program.FrPrincipale.Se_Application.ScreenUpdating = false;
            Program.FrPrincipale.Se_Application.DisplayAlerts = false;
            if (!multiSave)
            {
                SalvaFile(true);
            }
            else
            {
                SalvaFileMultiplo(true);
            }
        }
        catch
        {
        }
        finally
        {
            if (!CheAperto.Checked)
            {
                Close();
            }
            else
            {
                Visible = true;
            }
            Program.FrPrincipale.Se_Application.Interactive = true;
            Program.FrPrincipale.Se_Application.ScreenUpdating = true;
            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
        }
    }

    /// <summary>
    /// Rebuilds the folder combo. The locked path wins over every mode. With no radio checked, the
    /// combo shows only percorsoFile as text and keeps no items. Otherwise the items come from the
    /// stored mode.
    /// </summary>
    private void CaricaListaDirectory()
    {
        ComPercorsoFile.Items.Clear();
        int i = 0;
        bool soloTesto = false;
        if (!CheLucchetto.Checked)
        {
            if (!RadNativo.Checked & !RadUltimo.Checked & !RadRecenti.Checked & !RadSalvati.Checked)
            {
                soloTesto = true;
                ComPercorsoFile.Text = percorsoFile;
            }
            else
            {
                switch (Program.PR.Salva_Lista_Directory)
                {
                    case 0:
                        ComPercorsoFile.Items.Insert(i, percorsoNativo);
                        break;
                    case 1:
                        ComPercorsoFile.Items.Insert(i, Program.FrPrincipale.UltimoPercorso);
                        break;
                    case 2:
                        // Recent and saved modes copy the whole stored arrays, in order.
                        while (Program.PR.Cerca_Dir_Rec.Count() > i)
                        {
                            ComPercorsoFile.Items.Insert(i, Program.PR.Cerca_Dir_Rec[i]);
                            i++;
                        }
                        break;
                    case 3:
                        while (Program.PR.Cerca_Dir_Sav.Count() > i)
                        {
                            ComPercorsoFile.Items.Insert(i, Program.PR.Cerca_Dir_Sav[i]);
                            i++;
                        }
                        break;
                }
            }
        }
        else
        {
            ComPercorsoFile.Items.Insert(i, Program.FrPrincipale.PercorsoBloccato);
        }
        if (!soloTesto)
        {
            if (ComPercorsoFile.Items.Count != 0)
            {
                // In recent and saved modes the last used folder is preselected when it is in the
                // list. Otherwise, and in the single-entry modes, the first item is selected; an
                // empty list leaves an empty text.
                if (Program.PR.Salva_Lista_Directory > 1)
                {
                    ComPercorsoFile.SelectedItem = percorsoFile;
                }
                if (ComPercorsoFile.SelectedIndex == -1)
                {
                    ComPercorsoFile.SelectedIndex = 0;
                }
            }
            else
            {
                ComPercorsoFile.Text = "";
            }
        }
    }

    /// <summary>
    /// Writes the combo's current items back into the stored recent (2) or saved (3) array, resized
    /// to the same length; in modes 0 and 1 it only clears the combo.
    /// </summary>
    private void AggiornaListaSaveDirectory()
    {
        int i = 0;
        switch (Program.PR.Salva_Lista_Directory)
        {
            default:
                return;
            case 0:
                ComPercorsoFile.Items.Clear();
                return;
            case 1:
                ComPercorsoFile.Items.Clear();
                return;
            case 2:
                Array.Resize(ref Program.PR.Cerca_Dir_Rec, ComPercorsoFile.Items.Count);
                while (ComPercorsoFile.Items.Count > i)
                {
                    Program.PR.Cerca_Dir_Rec[i] = ComPercorsoFile.Items[i].ToString();
                    i++;
                }
                return;
            case 3:
                Array.Resize(ref Program.PR.Cerca_Dir_Sav, ComPercorsoFile.Items.Count);
                while (ComPercorsoFile.Items.Count > i)
                {
                    Program.PR.Cerca_Dir_Sav[i] = ComPercorsoFile.Items[i].ToString();
                    i++;
                }
                return;
        }
    }

    /// <summary>
    /// set = 1 checks the radio button of the stored mode, set = 2 enters free-text mode by
    /// unchecking every radio and the lock, and any other value only applies the lock colour. The
    /// relock button is enabled at the end only when unlocked and a locked path exists.
    /// </summary>
    private void AssegnaListaDirectory(int set)
    {
        if (set == 1)
        {
            switch (Program.PR.Salva_Lista_Directory)
            {
                case 0:
                    RadNativo.Checked = true;
                    break;
                case 1:
                    // Last-used mode is kept only when NessunEvento returns false. Then its radio
                    // is checked only if a last folder exists; otherwise the mode falls back to
                    // native.
                    if (!Program.PR.NessunEvento())
                    {
                        RadUltimo.Checked = Program.FrPrincipale.UltimoPercorso != "";
                        break;
                    }
                    Program.PR.Salva_Lista_Directory = 0;
                    RadNativo.Checked = true;
                    break;
                case 2:
                    RadRecenti.Checked = true;
                    break;
                case 3:
                    RadSalvati.Checked = true;
                    break;
            }
        }
        if (set == 2)
        {
            RadNativo.Checked = false;
            RadUltimo.Checked = false;
            RadRecenti.Checked = false;
            RadSalvati.Checked = false;
            CheLucchetto.Checked = false;
            ComPercorsoFile.BackColor = SystemColors.Window;
        }
        else if (!CheLucchetto.Checked)
        {
            ComPercorsoFile.BackColor = SystemColors.Window;
        }
        else
        {
            ComPercorsoFile.BackColor = Color.PaleTurquoise;
            RadNativo.Checked = false;
            RadUltimo.Checked = false;
            RadRecenti.Checked = false;
            RadSalvati.Checked = false;
        }
        ButReLucchetto.Enabled = (!CheLucchetto.Checked) & (Program.FrPrincipale.PercorsoBloccato.Trim() != "");
    }

    /// <summary>
    /// Returns true, after showing a message, when the document the dialog was prepared for no
    /// longer matches the current one. In active-file mode it is compared with the application's
    /// active document, otherwise with the properties window's document. Names are compared
    /// ignoring case. Any exception is swallowed and counts as no change.
    /// </summary>
    private bool FileVariato()
    {
        try
        {
            // Se_ActiveDocument is refreshed from the application here, and the save routines that
            // follow rely on it.
            Program.FrPrincipale.Se_ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
            if (Program.PR.Salva_FileAttivo)
            {
                if (Program.PR.FILTRANOMEFILE(Convert.ToString(Tag)).ToLower() != Program.PR.FILTRANOMEFILE(Program.FrPrincipale.Se_ActiveDocument.FullName.ToLower()))
                {
                    MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_083, Program.LI.Il_File_ + Path.GetFileName(Convert.ToString(Tag)) + Program.NewLine(Program.LI.Msg_Text_081), 3, 1, Program.LI.Annulla, "", "", "");
                    return true;
                }
            }
            else if (Program.PR.FILTRANOMEFILE(Convert.ToString(Tag)).ToLower() != Program.PR.FILTRANOMEFILE(Program.FrProprieta.proprietaDocument.FullName).ToLower())
            {
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_084, Program.LI.Il_File_ + Path.GetFileName(Convert.ToString(Tag)) + Program.NewLine(Program.LI.Msg_Text_082), 3, 1, Program.LI.Annulla, "", "", "");
                return true;
            }
        }
        catch
        {
        }
        return false;
    }

    /// <summary>
    /// Saves or copies a single document to a new path. The path comes either from the save dialog
    /// or from combo folder + name box + extension. Overwriting an existing file needs
    /// confirmation, and read-only targets are refused.
    /// </summary>
    private void SalvaFile(bool copia)
    {
        bool procedi = false;
        string fileOrigine = "";
        string nuovoFile = "";
        // Only used as the label in the progress window; the source document is reached through
        // Tag or the active document.
        fileOrigine = ComPercorsoFile.Text + "\\" + TexNomeFile.Text + est;
        // Combo item 0 is the native format and keeps est. Item k maps to row k-1 of the 2D table
        // for drafts or of the 3D table otherwise, and column 1 of that row holds the extension.
        // Example: index 3 on a part reads FormatiSave3D[2, 1].
        string estSalva = ((ComFormato.SelectedIndex == 0) ? est : ((!(est == ".dft")) ? Program.CS.FormatiSave3D[ComFormato.SelectedIndex - 1, 1] : Program.CS.FormatiSave2D[ComFormato.SelectedIndex - 1, 1]));
        if (!Program.FrPrincipale.SetApplicazione(true))
        {
            return;
        }
        if (Program.PR.CercaPercorso)
        {
            SaveFileDialog1.OverwritePrompt = true;
            SaveFileDialog1.Title = (copia ? Program.LI.Percorso_P_Copia_File : Program.LI.Percorso_P_Salvataggio_File);
            SaveFileDialog1.InitialDirectory = ComPercorsoFile.Text;
            SaveFileDialog1.FileName = TexNomeFile.Text + estSalva;
            // A copy may be saved as the native type or any export format, so its filter lists
            // both. A plain save-as only offers the native type.
            if (copia)
            {
                switch (est)
                {
                    case ".dft":
                        SaveFileDialog1.Filter = Program.FrPrincipale.Testi_SE.Tx_Lista_Est_2D;
                        break;
                    case ".asm":
                        SaveFileDialog1.Filter = Program.LI.Doc_Assembly + Program.FrPrincipale.Testi_SE.Tx_Lista_Est_3D;
                        break;
                    case ".par":
                        SaveFileDialog1.Filter = Program.LI.Doc_Part + Program.FrPrincipale.Testi_SE.Tx_Lista_Est_3D;
                        break;
                    case ".psm":
                        SaveFileDialog1.Filter = Program.LI.Doc_Sheet_Metal + Program.FrPrincipale.Testi_SE.Tx_Lista_Est_3D;
                        break;
                }
            }
            else
            {
                switch (est)
                {
                    case ".dft":
                        SaveFileDialog1.Filter = Program.LI.Doc_Draft;
                        break;
                    case ".asm":
                        SaveFileDialog1.Filter = Program.LI.Doc_Assembly;
                        break;
                    case ".par":
                        SaveFileDialog1.Filter = Program.LI.Doc_Part;
                        break;
                    case ".psm":
                        SaveFileDialog1.Filter = Program.LI.Doc_Sheet_Metal;
                        break;
                }
            }
            // FilterIndex is 1-based, so it lines up with the combo index plus one. After the
            // dialog, the chosen filter is copied back so the format matches the name the user
            // picked.
            SaveFileDialog1.FilterIndex = ComFormato.SelectedIndex + 1;
            if (SaveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                ComFormato.SelectedIndex = SaveFileDialog1.FilterIndex - 1;
                nuovoFile = SaveFileDialog1.FileName;
                // In recent mode the chosen folder is put at the top of the combo, up to
                // MaxDirectoryRec entries. In other modes the dialog switches to free-text mode,
                // since the folder may not belong to the current list.
                if (Program.PR.Salva_Lista_Directory == 2)
                {
                    if (ComPercorsoFile.Items.Count == 0 || ComPercorsoFile.Items[0].ToString() != Path.GetDirectoryName(nuovoFile))
                    {
                        ComPercorsoFile.Items.Insert(0, Path.GetDirectoryName(nuovoFile));
                        if (ComPercorsoFile.Items.Count > Program.CS.MaxDirectoryRec)
                        {
                            ComPercorsoFile.Items.RemoveAt(Program.CS.MaxDirectoryRec);
                        }
                        ComPercorsoFile.SelectedIndex = ((ComPercorsoFile.Items.Count <= 0) ? (-1) : 0);
                    }
                }
                else
                {
                    AssegnaListaDirectory(2);
                }
                procedi = true;
            }
        }
        else
        {
            nuovoFile = ComPercorsoFile.Text + "\\" + TexNomeFile.Text + estSalva;
            procedi = true;
            // The user is asked before an existing file is overwritten; a result of 1 cancels. A
            // read-only file stops the save at once.
            if (File.Exists(nuovoFile))
            {
                FileInfo fileInfo = new FileInfo(nuovoFile);
                if (fileInfo.IsReadOnly)
                {
                    MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_085, Program.LI.Il_File_ + Path.GetFileName(nuovoFile) + Program.NewLine(Program.LI.Msg_Text_083), 3, 1, Program.LI.Ok, "", "", "");
                    return;
                }
                if (MsgFormSelect.MsgSelect.Msg(copia ? Program.LI.Msg_Titolo_086_a : Program.LI.Msg_Titolo_086_b, Program.LI.Il_File_ + Path.GetFileName(nuovoFile) + Program.NewLine(Program.LI.Msg_Text_084), 3, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
                {
                    procedi = false;
                }
            }
        }
        if (!procedi)
        {
            return;
        }
        // Remembered before copia can change: only a real save-as (not a copy) updates the last
        // used folder in SalvaFileOpzioneDraft.
        bool draft = !copia;
        // With format index 17 the copy flag is cleared, so SalvaFileOpzioneDraft takes its SaveAs
        // branch.
        copia = ((ComFormato.SelectedIndex == 17) ? false : copia);
        Program.FrPrincipale.Se_Application.DisplayAlerts = false;
        try
        {
            Program.FrAttesa.Show();
            Program.FrAttesa.TxProcesso(reset: true, titolo: false, -1, false, fileOrigine);
            _ = Program.FrPrincipale.Se_ActiveDocument;
            // A selected (not active) target must first be activated or, failing that, opened
            // through ApreTempDocumento. If both fail, nothing is saved, but ChiudeTempDocumento
            // still runs.
            if (!Program.PR.Salva_FileAttivo && !Program.PR.AttivaDocumento(Program.PR.FILTRANOMEFILE(Convert.ToString(Tag))) && !Program.PR.ApreTempDocumento(Program.PR.FILTRANOMEFILE(Convert.ToString(Tag))))
            {
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_001, Program.NewLine(Program.LI.Msg_Text_085_1) + Path.GetFileName(Convert.ToString(Tag)) + Program.NewLine(Program.LI.Msg_Text_085_2), 3, 1, Program.LI.Ok, "", "", "");
                procedi = false;
            }
            if (procedi)
            {
                SalvaFileOpzioneDraft(nuovoFile, copia, draft);
            }
            Program.PR.ChiudeTempDocumento(false);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
            Program.FrAttesa.Hide();
        }
    }

    /// <summary>
    /// Saves every selected file under a new name made from its own base name plus the extra text,
    /// in the combo folder. "Don't ask again" check boxes remember the answer for read-only files,
    /// overwrites and open failures. The originally active document is reactivated at the end.
    /// </summary>
    private void SalvaFileMultiplo(bool copia)
    {
        bool procedi = false;
        bool interrompi = false;
        bool avvisaSolaLettura = true;
        bool avvisaApertura = true;
        bool chiediSovrascrivi = true;
        bool sovrascrivi = true;
        string testoAggiuntivo = TextAdd.Text;
        if (!Program.FrPrincipale.SetApplicazione(true))
        {
            return;
        }
        List<string> files = Program.FrPrincipale.SelezionePathFinder();
        SolidEdgeFramework.SolidEdgeDocument documentoIniziale = Program.FrPrincipale.Se_ActiveDocument;
        Program.FrPrincipale.Se_Application.DisplayAlerts = false;
        try
        {
            // Prepares the shared message box with a single "don't ask again" check box. Its value
            // is reset before each question and read afterwards; SetDefault in finally removes it
            // again.
            MsgFormSelect.MsgSelect.SetDefault();
            MsgFormSelect.MsgSelect.Check.Visible = true;
            MsgFormSelect.MsgSelect.Check.Posizione = 0;
            MsgFormSelect.MsgSelect.ContrlBox = true;
            MsgFormSelect.MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003;
            Program.FrAttesa.Show();
            int contatore = 0;
            foreach (string file in files)
            {
                contatore++;
                procedi = true;
                string fileOrigine = file;
                // Holding the configured stop key, or choosing cancel in an earlier message, ends
                // the loop before the next file.
                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false) || interrompi)
                {
                    break;
                }
                bool draft = !copia;
                copia = ((ComFormato.SelectedIndex == 17) ? false : copia);
                // The extension is chosen per file, because a selection can mix drafts and 3D
                // models: full format keeps each file's own extension, otherwise the matching 2D
                // or 3D table row is used.
                string estSalva = ((ComFormato.SelectedIndex != 0) ? ((!(Path.GetExtension(fileOrigine) == ".dft")) ? Program.CS.FormatiSave3D[ComFormato.SelectedIndex - 1, 1] : Program.CS.FormatiSave2D[ComFormato.SelectedIndex - 1, 1]) : Path.GetExtension(fileOrigine));
                if (!(fileOrigine == ""))
                {
                    fileOrigine = Program.PR.FILTRANOMEFILE(fileOrigine);
                    string nuovoFile = Path.GetFileNameWithoutExtension(fileOrigine);
                    // Example: source "Flange.par", extra text "_A", end position, full format
                    // gives "<combo folder>\Flange_A.par"; with the start position the name would
                    // be "_AFlange.par".
                    nuovoFile = ((!RadInizia.Checked) ? (nuovoFile + testoAggiuntivo) : (testoAggiuntivo + nuovoFile));
                    nuovoFile = ComPercorsoFile.Text + "\\" + nuovoFile + estSalva;
                    Program.FrAttesa.TxProcesso(contatore == 1, false, 0, true, fileOrigine);
                    if (File.Exists(nuovoFile))
                    {
                        FileInfo fileInfo = new FileInfo(nuovoFile);
                        if (fileInfo.IsReadOnly)
                        {
                            procedi = false;
                            if (avvisaSolaLettura)
                            {
                                // Before the last file the message offers cancel and the check
                                // box. For the last file only a plain notice is shown, with -1 as
                                // first argument, since there is nothing left to cancel or skip.
                                if (contatore < files.Count())
                                {
                                    MsgFormSelect.MsgSelect.Check.Value[0] = 0;
                                    if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_085, Program.LI.Il_File_ + Path.GetFileName(nuovoFile) + Program.NewLine(Program.LI.Msg_Text_083), 3, 0, Program.LI.Ok, Program.LI.Annulla, "", "") == 1)
                                    {
                                        interrompi = true;
                                    }
                                    avvisaSolaLettura = MsgFormSelect.MsgSelect.Check.Value[0] == 0;
                                }
                                else
                                {
                                    MsgFormSelect.MsgSelect.Msg(-1, Program.LI.Msg_Titolo_085, Program.LI.Il_File_ + Path.GetFileName(nuovoFile) + Program.NewLine(Program.LI.Msg_Text_083), 3, 1, Program.LI.Ok, "", "", "");
                                }
                            }
                        }
                        if (procedi)
                        {
                            if (chiediSovrascrivi)
                            {
                                if (contatore < files.Count())
                                {
                                    MsgFormSelect.MsgSelect.Check.Value[0] = 0;
                                    // A result of 1 skips this file and 2 also stops the loop. The
                                    // answer is kept in sovrascrivi, so once the check box is
                                    // ticked later existing files get the same decision without
                                    // asking.
                                    switch (MsgFormSelect.MsgSelect.Msg(copia ? Program.LI.Msg_Titolo_086_a : Program.LI.Msg_Titolo_086_b, Program.LI.Il_File_ + Path.GetFileName(nuovoFile) + Program.NewLine(Program.LI.Msg_Text_084), 3, 1, Program.LI.Si, Program.LI.No, Program.LI.Annulla, ""))
                                    {
                                        case 1:
                                            procedi = false;
                                            break;
                                        case 2:
                                            procedi = false;
                                            interrompi = true;
                                            break;
                                    }
                                    sovrascrivi = procedi;
                                    chiediSovrascrivi = MsgFormSelect.MsgSelect.Check.Value[0] == 0;
                                }
                                else if (MsgFormSelect.MsgSelect.Msg(-1, copia ? Program.LI.Msg_Titolo_086_a : Program.LI.Msg_Titolo_086_b, Program.LI.Il_File_ + Path.GetFileName(nuovoFile) + Program.NewLine(Program.LI.Msg_Text_084), 3, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
                                {
                                    procedi = false;
                                }
                            }
                            else
                            {
                                procedi = sovrascrivi;
                            }
                        }
                    }
                    if (procedi)
                    {
                        // The source must be activated if it is open, or opened temporarily. The
                        // temporary document is closed after each file whether or not the save
                        // ran.
                        if (!Program.PR.AttivaDocumento(fileOrigine) && !Program.PR.ApreTempDocumento(fileOrigine))
                        {
                            procedi = false;
                            if (avvisaApertura)
                            {
                                if (contatore < files.Count())
                                {
                                    MsgFormSelect.MsgSelect.Check.Value[0] = 0;
                                    if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_001, Program.NewLine(Program.LI.Msg_Text_085_1) + Path.GetFileName(fileOrigine) + Program.NewLine(Program.LI.Msg_Text_085_2), 3, 0, Program.LI.Ok, Program.LI.Annulla, "", "") == 1)
                                    {
                                        interrompi = true;
                                    }
                                    avvisaApertura = MsgFormSelect.MsgSelect.Check.Value[0] == 0;
                                }
                                else
                                {
                                    MsgFormSelect.MsgSelect.Msg(-1, Program.LI.Msg_Titolo_001, Program.NewLine(Program.LI.Msg_Text_085_1) + Path.GetFileName(fileOrigine) + Program.NewLine(Program.LI.Msg_Text_085_2), 3, 1, Program.LI.Ok, "", "", "");
                                    procedi = false;
                                }
                            }
                        }
                        if (procedi)
                        {
                            SalvaFileOpzioneDraft(nuovoFile, copia, draft);
                        }
                        Program.PR.ChiudeTempDocumento(false);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            MsgFormSelect.MsgSelect.SetDefault();
            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
            Program.FrAttesa.Hide();
        }
        // Runs after the finally block, so an early stop still gives focus back to the document
        // that was active before the loop.
        documentoIniziale.Activate();
    }

    /// <summary>
    /// Saves each selected file in place, without a new name. Read-only files are skipped with a
    /// warning that can be silenced, and so are files that cannot be activated. Files are never
    /// opened for this, so only documents already open are saved.
    /// </summary>
    private void SalvaFileMultiploAperti()
    {
        bool procedi = false;
        bool interrompi = false;
        bool avvisaSolaLettura = true;
        bool avvisaAttivazione = true;
        if (!Program.FrPrincipale.SetApplicazione(true))
        {
            return;
        }
        procedi = true;
        List<string> files = Program.FrPrincipale.SelezionePathFinder();
        SolidEdgeFramework.SolidEdgeDocument documentoIniziale = Program.FrPrincipale.Se_ActiveDocument;
        Program.FrPrincipale.Se_Application.DisplayAlerts = false;
        try
        {
            MsgFormSelect.MsgSelect.SetDefault();
            MsgFormSelect.MsgSelect.Check.Visible = true;
            MsgFormSelect.MsgSelect.ContrlBox = true;
            MsgFormSelect.MsgSelect.Check.Posizione = 0;
            MsgFormSelect.MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003;
            Program.FrAttesa.Show();
            int contatore = 0;
            foreach (string item in files)
            {
                Program.FrAttesa.TxProcesso(reset: false, titolo: false, 0, true, item);
                contatore++;
                procedi = true;
                string file = item;
                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false) || interrompi)
                {
                    break;
                }
                if (!(file == ""))
                {
                    file = Program.PR.FILTRANOMEFILE(file);
                    // A path that does not exist on disk is skipped without a message.
                    if (File.Exists(file))
                    {
                        FileInfo fileInfo = new FileInfo(file);
                        if (fileInfo.IsReadOnly)
                        {
                            procedi = false;
                            if (avvisaSolaLettura)
                            {
                                if (contatore < files.Count())
                                {
                                    MsgFormSelect.MsgSelect.Check.Value[0] = 0;
                                    if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_085, Program.LI.Il_File_ + Path.GetFileName(file) + Program.NewLine(Program.LI.Msg_Text_083), 3, 0, Program.LI.Ok, Program.LI.Annulla, "", "") == 1)
                                    {
                                        interrompi = true;
                                    }
                                    avvisaSolaLettura = MsgFormSelect.MsgSelect.Check.Value[0] == 0;
                                }
                                else
                                {
                                    MsgFormSelect.MsgSelect.Msg(-1, Program.LI.Msg_Titolo_085, Program.LI.Il_File_ + Path.GetFileName(file) + Program.NewLine(Program.LI.Msg_Text_083), 3, 1, Program.LI.Ok, "", "", "");
                                }
                            }
                        }
                        if (procedi && !Program.PR.AttivaDocumento(file))
                        {
                            procedi = false;
                            if (avvisaAttivazione)
                            {
                                if (contatore < files.Count())
                                {
                                    MsgFormSelect.MsgSelect.Check.Value[0] = 0;
                                    if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_081, Program.LI.File_ + Path.GetFileName(Convert.ToString(file)) + Program.NewLine(Program.LI.Msg_Text_079), 3, 0, Program.LI.Ok, Program.LI.Annulla, "", "") == 1)
                                    {
                                        interrompi = true;
                                    }
                                    avvisaAttivazione = MsgFormSelect.MsgSelect.Check.Value[0] == 0;
                                }
                                else
                                {
                                    MsgFormSelect.MsgSelect.Msg(-1, Program.LI.Msg_Titolo_081, Program.LI.File_ + Path.GetFileName(Convert.ToString(file)) + Program.NewLine(Program.LI.Msg_Text_079), 3, 1, Program.LI.Ok, "", "", "");
                                }
                            }
                        }
                        if (procedi)
                        {
                            Program.FrPrincipale.Se_ActiveDocument.Save();
                        }
                    }
                }
            }
        }
        catch
        {
        }
        finally
        {
            MsgFormSelect.MsgSelect.SetDefault();
            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
            Program.FrAttesa.Hide();
        }
        documentoIniziale.Activate();
    }

    /// <summary>
    /// Writes the active document to newFullName in the form chosen in ComFormato. Column 3 of the
    /// format table selects the branch, and the native choice defaults to "2d" for drafts and "3d"
    /// for models. After the write, the target folder is recorded as recent and, when aggUltimo is
    /// true, as the last save-as folder.
    /// </summary>
    private void SalvaFileOpzioneDraft(string newFullName, bool copia, bool aggUltimo)
    {
        if (est == ".dft" || (est == "" && Program.FrPrincipale.Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument))
        {
            switch ((ComFormato.SelectedIndex > 0) ? Program.CS.FormatiSave2D[ComFormato.SelectedIndex - 1, 3] : "2d")
            {
                case "2d":
                    // copia decides between SaveCopyAs, which leaves the open document as it is,
                    // and SaveAs.
                    if (copia)
                    {
                        Program.FrPrincipale.Se_ActiveDocument.SaveCopyAs(newFullName);
                        break;
                    }
                    Program.FrPrincipale.Se_ActiveDocument.SaveAs(newFullName);
                    break;
                case "img":
                    Program.PR.SaveAsImage_FileDraft(newFullName);
                    break;
            }
        }
        else
        {
            switch ((ComFormato.SelectedIndex > 0) ? Program.CS.FormatiSave3D[ComFormato.SelectedIndex - 1, 3] : "3d")
            {
                case "2d":
                    if (copia)
                    {
                        Program.FrPrincipale.Se_ActiveDocument.SaveCopyAs(newFullName);
                        break;
                    }
                    Program.FrPrincipale.Se_ActiveDocument.SaveAs(newFullName);
                    break;
                case "3d":
                    // The linked-draft branch runs only for a non-draft document with full format,
                    // save-as on, a named file and the draft option ticked, the same conditions
                    // that enable the checkbox.
                    if (Program.FrPrincipale.Se_ActiveDocument.Type != SolidEdgeFramework.DocumentTypeConstants.igDraftDocument & CheIncludiDraft.Enabled && CheIncludiDraft.Checked)
                    {
                        string revisione = "";
                        dynamic documento = null;
                        SolidEdgeDraft.DraftDocument draftDocument = null;
                        try
                        {
                            switch (Program.FrPrincipale.Se_ActiveDocument.Type)
                            {
                                case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                                    documento = (SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_ActiveDocument;
                                    break;
                                case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                                    documento = (SolidEdgePart.PartDocument)Program.FrPrincipale.Se_ActiveDocument;
                                    // The revision is read from the configured property set for
                                    // parts and sheet metal and is used to find and name the
                                    // linked draft. Assemblies keep an empty revision, and a
                                    // failed read also leaves it empty.
                                    revisione = ((SolidEdgePart.PartDocument)documento).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                                    est = ".par";
                                    break;
                                case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                    documento = (SolidEdgePart.SheetMetalDocument)Program.FrPrincipale.Se_ActiveDocument;
                                    revisione = ((SolidEdgePart.SheetMetalDocument)documento).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                                    est = ".psm";
                                    break;
                            }
                        }
                        catch
                        {
                        }
                        // The existing draft is located before the model is saved, while FullName
                        // still holds the original path. The new draft name is derived from the
                        // new model path and the same revision.
                        string draftOrigine = Program.PR.FileCollegatoEsist(modDraft: true, Program.FrPrincipale.Se_ActiveDocument.FullName, (revisione ?? "").Trim());
                        string draftNuovo = Program.PR.FileDraftCollegato(newFullName, revisione);
                        if (copia)
                        {
                            Program.FrPrincipale.Se_ActiveDocument.SaveCopyAs(newFullName);
                        }
                        else
                        {
                            Program.FrPrincipale.Se_ActiveDocument.SaveAs(newFullName, false, true);
                        }
                        // The draft file is copied only when one exists, replacing any file
                        // already at the new draft path. It is then opened, and its links are
                        // pointed at the new model.
                        if (File.Exists(draftOrigine))
                        {
                            if (File.Exists(draftNuovo))
                            {
                                File.Delete(draftNuovo);
                            }
                            File.Copy(draftOrigine, draftNuovo);
                            Program.PR.ApreDraftCollegato(draftNuovo, ref draftDocument, alert: false);
                        }
                        Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                        if (draftDocument != null)
                        {
                            draftDocument.Activate();
                            Program.FrAttesa.TxProcesso(reset: false, titolo: false, 0, true, draftDocument.FullName);
                            Program.PR.RedefineLinks(draftDocument, Program.PR.FILTRANOMEFILE(newFullName));
                            if (Program.PR.Serie_AggiornaDraft)
                            {
                                Program.PR.UpdateAllViewsInAllSheets(draftDocument);
                            }
                            // The draft is saved and closed, DoIdle lets Solid Edge finish, and
                            // the COM reference is released, so the copied draft is not left open
                            // in the session.
                            draftDocument.Save();
                            draftDocument.Close();
                            Program.FrPrincipale.Se_Application.DoIdle();
                            Marshal.ReleaseComObject(draftDocument);
                            draftDocument = null;
                        }
                    }
                    else
                    {
                        if (copia)
                        {
                            Program.FrPrincipale.Se_ActiveDocument.SaveCopyAs(newFullName);
                        }
                        else
                        {
                            Program.FrPrincipale.Se_ActiveDocument.SaveAs(newFullName, false, true);
                        }
                    }
                    break;
                case "img":
                    Program.PR.SaveAsImage_File3D(newFullName);
                    break;
            }
        }
        // Also updated by copies, so the next dialog preselects the folder last written to.
        percorsoFile = Path.GetDirectoryName(newFullName);
        if (aggUltimo)
        {
            Program.FrPrincipale.UltimoPercorso = percorsoFile;
        }
        Program.PR.AggiornaPercorsiRecenti(percorsoFile);
    }

    /// <summary>
    /// Sets captions, images and enabled states of the action buttons from the save-as checkbox,
    /// the browse option, the target colour and the multi-file mode. It must run after any of these
    /// change, and ButSalva stays enabled only for the native format, because exports go through
    /// the copy button.
    /// </summary>
    public void SetPulsantiAzione()
    {
        if (CheSalvaNome.Checked || nuovo)
        {
            // The note about external links is shown only for a full-format save-as of a named
            // non-draft document.
            LabInfo.Visible = (ComFormato.SelectedIndex == 0 & ComFormato.Text.IndexOf(".dft") == -1) && !nuovo;
            PanSalvaNome.Enabled = true;
            CheCercaPercorso.Enabled = true;
            if (!multiSave)
            {
                if (CheCercaPercorso.Enabled && CheCercaPercorso.Checked)
                {
                    ButSalva.Image = PicCartelle.Image;
                    // PanFinder keeps the control colour when the target is the active file, so
                    // the "active" captions are used; the filter colour switches to the captions
                    // for the selected file.
                    ButSalva.Text = ((PanFinder.BackColor == SystemColors.Control) ? BUT_SALVA_ATTIVO_PER : BUT_SALVA_POSTO_PER);
                    ButCopia.Image = PicCartelle.Image;
                    ButCopia.Text = BUT_COPIA_PER;
                }
                else
                {
                    ComPercorsoFile.Select(0, 0);
                    ButSalva.Image = null;
                    ButSalva.Text = ((PanFinder.BackColor == SystemColors.Control) ? BUT_SALVA_ATTIVO : BUT_SALVA_POSTO);
                    ButCopia.Image = null;
                    ButCopia.Text = BUT_COPIA;
                }
            }
            else if (CheCercaPercorso.Enabled)
            {
                CheCercaPercorso.Enabled = false;
                ButSalva.Image = null;
                ButSalva.Text = BUT_SALVA_ATTIVO;
                ButSalva.Text = BUT_SALVA_POSTO;
                ButCopia.Image = null;
                ButCopia.Text = BUT_COPIA;
            }
            ButCopia.Enabled = true;
        }
        else
        {
            LabInfo.Visible = false;
            PanSalvaNome.Enabled = false;
            CheCercaPercorso.Enabled = false;
            ButSalva.Image = null;
            ButSalva.Text = BUT_SALVA;
            ButCopia.Enabled = false;
            ButCopia.Image = null;
            ButCopia.Text = BUT_COPIA;
            // Without save-as only the native format makes sense. If this changes the index,
            // ComFormato_SelectedIndexChanged runs and calls back into this method and SetAzione.
            ComFormato.SelectedIndex = 0;
        }
        CheSalvaNome.Enabled = !nuovo;
        CheIncludiDraft.Visible = LabEstensione.Text != ".dft";
        CheIncludiDraft.Enabled = ComFormato.SelectedIndex == 0 && CheSalvaNome.Checked && !nuovo;
        ButSalva.Enabled = (ComFormato.SelectedIndex == 0);
    }

    /// <summary>
    /// Rereads the target from FileAttivoOrEstensione and rebuilds the target-dependent parts of
    /// the dialog: folder, name, extension, multi-file mode, window title, folder list, name or
    /// suffix fields and, if the extension changed, the format list. Callers usually run
    /// SetPulsantiAzione first.
    /// </summary>
    public void SetAzione()
    {
        bool multiSavePrecedente = multiSave;
        string estPrecedente = est;
        // Tag holds the target path from here on; FileVariato and the save routines compare or
        // activate documents by it.
        base.Tag = Program.FrPrincipale.FileAttivoOrEstensione(false);
        ButSelAzione.Image = (Program.PR.Salva_FileAttivo ? ImlAzione.Images[0] : ImlAzione.Images[1]);
        string file = Program.PR.FILTRANOMEFILE(Convert.ToString(Tag));
        percorsoNativo = Path.GetDirectoryName(file);
        name = Path.GetFileNameWithoutExtension(file);
        est = Path.GetExtension(file).ToLower();
        // An unsaved document has no path, so its extension is taken from the active document's
        // type.
        if (est == "")
        {
            SolidEdgeFramework.DocumentTypeConstants type = ((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type;
            switch (type)
            {
                case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                    est = ".dft";
                    break;
                case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                    est = ".par";
                    break;
                case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                    est = ".psm";
                    break;
                case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                    est = ".asm";
                    break;
            }
        }
        nuovo = name == "";
        // The selection count decides multi-file mode; the same call also updates primoLivello
        // through its ref argument.
        int numeroFile = Program.FrPrincipale.SelezionePathFinder(ref primoLivello).Count;
        multiSave = (!Program.PR.Salva_FileAttivo & (Program.FrPrincipale.Se_SelectSet != null) & (numeroFile > 1));
        Text = (nuovo | !CheSalvaNome.Checked ? TX_SALVA : TX_SALVA_COPIA) + (multiSave ? " ...." : Path.GetFileName(Program.PR.FILTRANOMEFILE(Convert.ToString(Tag))));
        CaricaListaDirectory();
        if (!multiSave)
        {
            try
            {
                // When the properties document is the active one, the same equality holds inside
                // the condition, so the panel gets the control colour. Otherwise the filter colour
                // appears only when the selected file is targeted and a properties document
                // exists. Any COM error falls back to the control colour.
                if (Program.FrProprieta.proprietaDocument == (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument)
                {
                    PanFinder.BackColor = ((Program.PR.Salva_FileAttivo | (Program.FrProprieta.proprietaDocument == (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument)) ? SystemColors.Control : Program.PR.ColorFiltroFile);
                }
                else
                {
                    PanFinder.BackColor = ((Program.PR.Salva_FileAttivo | (Program.FrProprieta.proprietaDocument == null)) ? SystemColors.Control : Program.PR.ColorFiltroFile);
                }
            }
            catch
            {
                PanFinder.BackColor = SystemColors.Control;
            }
            LabFile.Text = Program.LI.Nome_File_;
            TextAdd.Visible = false;
            TextAdd.Text = "";
            TexNomeFile.Visible = true;
            TexNomeFile.Text = name;
            // The name can be edited only when it will be used: for save-as or for an unsaved
            // document.
            TexNomeFile.ReadOnly = !CheSalvaNome.Checked && !nuovo;
            LabInterrompi.Visible = false;
            LabAdTesto.Visible = false;
            LabEstensione.Visible = true;
            if (CheSalvaNome.Checked || PanFinder.BackColor == SystemColors.Control)
            {
                LabEstensione.Text = est;
            }
            else
            {
                LabEstensione.Text = est + " - " + Program.LI.Solo_Se_File_Aperto_;
            }
            PanMulti.Visible = false;
        }
        else
        {
            // Clearing est makes the format list use the mixed native entry and makes the later
            // extension checks skip single-file rules.
            est = "";
            PanFinder.BackColor = Program.PR.ColorFiltroFile;
            LabFile.Text = Program.LI.Num + numeroFile;
            TextAdd.Visible = CheSalvaNome.Checked;
            // The extra text is kept while the dialog stays in multi-file mode and is cleared only
            // when it switches into that mode.
            if (multiSavePrecedente != multiSave)
            {
                TextAdd.Text = "";
            }
            TexNomeFile.Visible = false;
            TexNomeFile.Text = "";
            if (CheSalvaNome.Checked)
            {
                // The stop-key hint sits right of the suffix box when it is visible, otherwise
                // where the suffix label would be.
                LabInterrompi.Left = TextAdd.Left + TextAdd.Width + 5;
            }
            else
            {
                LabInterrompi.Left = LabAdTesto.Left;
            }
            LabInterrompi.Visible = true;
            LabInterrompi.Text = Program.LI.Mantieni_Premuto_p1 + Program.CS.TastoKeyOpLunga + Program.LI.Mantieni_Premuto_p2;
            LabAdTesto.Visible = CheSalvaNome.Checked;
            LabEstensione.Visible = false;
            LabEstensione.Text = "";
            PanMulti.Visible = true;
            PanMulti.BackColor = Program.PR.ColorFiltroFile;
            LabMulti.Text = (CheSalvaNome.Checked ? Program.LI.Salv_Multiplo_Pos_Testo_Agg_ : Program.LI.Salv_Multiplo_Pos_File_Att_Ap);
            RadInizia.Visible = CheSalvaNome.Checked;
            RadFinisce.Visible = CheSalvaNome.Checked;
        }
        LabFormato.Enabled = CheSalvaNome.Checked && !nuovo;
        ComFormato.Enabled = CheSalvaNome.Checked && !nuovo;
        Refresh();
        // Rebuilding the list would reset the user's chosen format, so it is done only when the
        // extension changed.
        if (estPrecedente == est)
        {
            return;
        }
        // Item 0 is always the native type and item k is row k-1 of the table, matching the
        // lookups in SalvaFile and SalvaFileOpzioneDraft. Drafts list every 2D row, while all 3D
        // cases leave out the last row of the 3D table.
        ComFormato.Items.Clear();
        switch (est)
        {
            case ".dft":
                {
                    ComFormato.Items.Insert(0, Program.LI.Doc_Draft);
                    int i = 0;
                    while (i < Program.CS.FormatiSave2D.GetLength(0))
                    {
                        ComFormato.Items.Add(Program.CS.FormatiSave2D[i, 0]);
                        i++;
                    }
                    break;
                }
            case ".asm":
                {
                    ComFormato.Items.Insert(0, Program.LI.Doc_Assembly);
                    int i = 0;
                    while (i < Program.CS.FormatiSave3D.GetLength(0) - 1)
                    {
                        ComFormato.Items.Add(Program.CS.FormatiSave3D[i, 0]);
                        i++;
                    }
                    break;
                }
            case ".par":
                {
                    ComFormato.Items.Insert(0, Program.LI.Doc_Part);
                    int i = 0;
                    while (i < Program.CS.FormatiSave3D.GetLength(0) - 1)
                    {
                        ComFormato.Items.Add(Program.CS.FormatiSave3D[i, 0]);
                        i++;
                    }
                    break;
                }
            case ".psm":
                {
                    ComFormato.Items.Insert(0, Program.LI.Doc_Sheet_Metal);
                    int i = 0;
                    while (i < Program.CS.FormatiSave3D.GetLength(0) - 1)
                    {
                        ComFormato.Items.Add(Program.CS.FormatiSave3D[i, 0]);
                        i++;
                    }
                    break;
                }
            case "":
                {
                    ComFormato.Items.Insert(0, Program.LI.Doc_SE_Nativi);
                    int i = 0;
                    while (i < Program.CS.FormatiSave3D.GetLength(0) - 1)
                    {
                        ComFormato.Items.Add(Program.CS.FormatiSave3D[i, 0]);
                        i++;
                    }
                    break;
                }
        }
        // An extension outside the four native types leaves the list empty, so the format box is
        // disabled.
        if (ComFormato.Items.Count > 0)
        {
            ComFormato.SelectedIndex = 0;
        }
        else
        {
            ComFormato.Enabled = false;
        }
    }

    /// <summary>
    /// Adds the current folder to the recent list when it exists. In recent mode it is inserted
    /// into the combo when absent. Otherwise it is put in front of the stored recent array, with no
    /// size limit, and recent mode is selected, which reloads the combo.
    /// </summary>
    private void _ButAddRecenti_Click(object sender, EventArgs e)
    {
        if (!Directory.Exists(ComPercorsoFile.Text))
        {
            return;
        }
        if (Program.PR.Salva_Lista_Directory == 2)
        {
            int i = 0;
            while (i < ComPercorsoFile.Items.Count)
            {
                if (ComPercorsoFile.Text == ComPercorsoFile.Items[i].ToString())
                {
                    break;
                }
                i++;
            }
            if (i >= ComPercorsoFile.Items.Count)
            {
                ComPercorsoFile.Items.Insert(0, ComPercorsoFile.Text);
                ComPercorsoFile.SelectedIndex = ((ComPercorsoFile.Items.Count > 0) ? 0 : (-1));
            }
            return;
        }
        int j = 0;
        while (j < Program.PR.Cerca_Dir_Rec.Count())
        {
            if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Rec[j])
            {
                break;
            }
            j++;
        }
        if (j >= Program.PR.Cerca_Dir_Rec.Count())
        {
            j = 0;
            while (j < Program.PR.Cerca_Dir_Rec.Count())
            {
                if (ComPercorsoFile.Text == Program.PR.Cerca_Dir_Rec[j])
                {
                    break;
                }
                j++;
            }
            if (j < Program.PR.Cerca_Dir_Rec.Count())
            {
                return;
            }
            Array.Resize(ref Program.PR.Cerca_Dir_Rec, Program.PR.Cerca_Dir_Rec.Count() + 1);
            for (j = Program.PR.Cerca_Dir_Rec.Count() - 1; j > 0; j += -1)
            {
                Program.PR.Cerca_Dir_Rec[j] = Program.PR.Cerca_Dir_Rec[j - 1];
            }
            Program.PR.Cerca_Dir_Rec[0] = ComPercorsoFile.Text;
            RadRecenti.Checked = true;
        }
    }

    /// <summary>
    /// Handles the lock toggle with radio events suppressed. Locking with a non-empty folder
    /// remembers the previous mode and index (only when set is true) and shows only the locked
    /// path; locking an empty folder is undone. Unlocking restores the remembered mode, its radio,
    /// its list and, when it still fits, its index.
    /// </summary>
    private void SetPercorsoBloccato(bool set)
    {
        noEventi = true;
        if (CheLucchetto.Checked)
        {
            if (Convert.ToString(ComPercorsoFile.Text).Trim() != "")
            {
                if (set)
                {
                    preListaLockInd = ComPercorsoFile.SelectedIndex;
                    if (RadNativo.Checked)
                    {
                        preListaLock = 0;
                    }
                    else if (RadUltimo.Checked)
                    {
                        preListaLock = 1;
                    }
                    else if (RadRecenti.Checked)
                    {
                        preListaLock = 2;
                    }
                    else if (RadSalvati.Checked)
                    {
                        preListaLock = 3;
                    }
                    Program.FrPrincipale.PercorsoBloccato = ComPercorsoFile.Text;
                }
                // AssegnaListaDirectory(1) checks the stored mode's radio and then, because the
                // lock is on, unchecks all radios and colours the combo, so the reload shows only
                // the locked folder.
                AssegnaListaDirectory(1);
                CaricaListaDirectory();
            }
            else
            {
                CheLucchetto.Checked = false;
            }
        }
        else
        {
            // With the lock off, this restores the normal combo colour and the relock button
            // before the previous mode is brought back.
            AssegnaListaDirectory(0);
            Program.PR.Salva_Lista_Directory = preListaLock;
            switch (preListaLock)
            {
                case 0:
                    RadNativo.Checked = true;
                    break;
                case 1:
                    RadUltimo.Checked = true;
                    break;
                case 2:
                    RadRecenti.Checked = true;
                    break;
                case 3:
                    RadSalvati.Checked = true;
                    break;
            }
            CaricaListaDirectory();
            // Example: a remembered index of 4 with a reloaded list of 3 entries selects index 0,
            // as does -1.
            if (ComPercorsoFile.Items.Count > 0)
            {
                ComPercorsoFile.SelectedIndex = ((preListaLockInd == -1) | (preListaLockInd >= ComPercorsoFile.Items.Count)) ? 0 : preListaLockInd;
            }
        }
        noEventi = false;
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
    /// Builds the designer layout: the folder panel at the top, the name or suffix panel, the
    /// multi-file panel, the format row and the action buttons. It wires all event handlers. The
    /// four ComFormato entries and the fixed captions are placeholders that the constructor and
    /// SetAzione replace, and ImlAzione holds the icons for the active-file (0) and selected-file
    /// (1) targets.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmSaveCopy));
        ButTopPercorso = new Button();
        RadSalvati = new RadioButton();
        RadRecenti = new RadioButton();
        ButAddPercorso = new Button();
        ButCopia = new Button();
        lblDirectory = new Label();
        ComPercorsoFile = new ComboBox();
        ButSalva = new Button();
        RadNativo = new RadioButton();
        CheSalvaNome = new CheckBox();
        PanSalvaNome = new Panel();
        ButSelDirectory = new Button();
        ButReLucchetto = new Button();
        CheLucchetto = new CheckBox();
        RadUltimo = new RadioButton();
        PicCartelle = new PictureBox();
        SaveFileDialog1 = new SaveFileDialog();
        CheCercaPercorso = new CheckBox();
        LabFile = new Label();
        TexNomeFile = new TextBox();
        LabEstensione = new Label();
        PanFinder = new Panel();
        TextAdd = new TextBox();
        ButSelAzione = new Button();
        LabAdTesto = new Label();
        LabInterrompi = new Label();
        ComFormato = new ComboBox();
        ImlAzione = new ImageList(components);
        CheAperto = new CheckBox();
        RadInizia = new RadioButton();
        LabMulti = new Label();
        RadFinisce = new RadioButton();
        PanMulti = new Panel();
        LabFormato = new Label();
        FolderBrowserDialog1 = new FolderBrowserDialog();
        ButRicarica = new Button();
        LabInfo = new Label();
        CheIncludiDraft = new CheckBox();
        PanSalvaNome.SuspendLayout();
        ((ISupportInitialize)PicCartelle).BeginInit();
        PanFinder.SuspendLayout();
        PanMulti.SuspendLayout();
        SuspendLayout();
        ButTopPercorso.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButTopPercorso.ImageAlign = ContentAlignment.MiddleLeft;
        ButTopPercorso.Location = new Point(468, 2);
        ButTopPercorso.Name = "ButTopPercorso";
        ButTopPercorso.Size = new Size(24, 24);
        ButTopPercorso.TabIndex = 6;
        ButTopPercorso.Text = "↑";
        ButTopPercorso.TextAlign = ContentAlignment.TopCenter;
        ButTopPercorso.Click += ButTopPercorso_Click;
        RadSalvati.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        RadSalvati.AutoSize = true;
        RadSalvati.Location = new Point(387, 5);
        RadSalvati.Name = "RadSalvati";
        RadSalvati.Size = new Size(57, 17);
        RadSalvati.TabIndex = 4;
        RadSalvati.Text = "Salvati";
        RadSalvati.UseVisualStyleBackColor = true;
        RadSalvati.CheckedChanged += RadSalvati_CheckedChanged;
        RadSalvati.Click += RadSalvati_Click;
        RadRecenti.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        RadRecenti.AutoSize = true;
        RadRecenti.Location = new Point(319, 5);
        RadRecenti.Name = "RadRecenti";
        RadRecenti.Size = new Size(62, 17);
        RadRecenti.TabIndex = 3;
        RadRecenti.Text = "Recenti";
        RadRecenti.UseVisualStyleBackColor = true;
        RadRecenti.CheckedChanged += RadRecenti_CheckedChanged;
        RadRecenti.Click += RadRecenti_Click;
        ButAddPercorso.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButAddPercorso.ImageAlign = ContentAlignment.MiddleLeft;
        ButAddPercorso.Location = new Point(443, 2);
        ButAddPercorso.Name = "ButAddPercorso";
        ButAddPercorso.Size = new Size(24, 24);
        ButAddPercorso.TabIndex = 5;
        ButAddPercorso.Text = "+";
        ButAddPercorso.TextAlign = ContentAlignment.TopCenter;
        ButAddPercorso.Click += ButAddPercorso_Click;
        ButCopia.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButCopia.Image = (Image)resources.GetObject("ButCopia.Image");
        ButCopia.ImageAlign = ContentAlignment.MiddleLeft;
        ButCopia.Location = new Point(406, 162);
        ButCopia.Name = "ButCopia";
        ButCopia.Size = new Size(110, 25);
        ButCopia.TabIndex = 26;
        ButCopia.Text = "    Salva copia...";
        ButCopia.Click += ButCopia_Click;
        lblDirectory.AutoSize = true;
        lblDirectory.Location = new Point(8, 7);
        lblDirectory.Name = "lblDirectory";
        lblDirectory.Size = new Size(84, 13);
        lblDirectory.TabIndex = 26;
        lblDirectory.Text = "Percorso attivo :";
        ComPercorsoFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ComPercorsoFile.DropDownWidth = 112;
        ComPercorsoFile.ItemHeight = 13;
        ComPercorsoFile.Location = new Point(9, 29);
        ComPercorsoFile.Name = "ComPercorsoFile";
        ComPercorsoFile.Size = new Size(457, 21);
        ComPercorsoFile.TabIndex = 8;
        ComPercorsoFile.SelectedIndexChanged += ComPercorsoFile_SelectedIndexChanged;
        ComPercorsoFile.TextChanged += ComPercorsoFile_TextChanged;
        ButSalva.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButSalva.Image = (Image)resources.GetObject("ButSalva.Image");
        ButSalva.ImageAlign = ContentAlignment.MiddleLeft;
        ButSalva.Location = new Point(289, 162);
        ButSalva.Name = "ButSalva";
        ButSalva.Size = new Size(110, 25);
        ButSalva.TabIndex = 25;
        ButSalva.Text = "     Salva in attivo...";
        ButSalva.Click += ButSalva_Click;
        RadNativo.AutoSize = true;
        RadNativo.Checked = true;
        RadNativo.Location = new Point(98, 5);
        RadNativo.Name = "RadNativo";
        RadNativo.Size = new Size(56, 17);
        RadNativo.TabIndex = 1;
        RadNativo.TabStop = true;
        RadNativo.Text = "Nativo";
        RadNativo.UseVisualStyleBackColor = true;
        RadNativo.CheckedChanged += RadNativo_CheckedChanged;
        RadNativo.Click += RadNativo_Click;
        CheSalvaNome.AutoSize = true;
        CheSalvaNome.Checked = true;
        CheSalvaNome.CheckState = CheckState.Checked;
        CheSalvaNome.Location = new Point(9, 167);
        CheSalvaNome.Name = "CheSalvaNome";
        CheSalvaNome.Size = new Size(103, 17);
        CheSalvaNome.TabIndex = 22;
        CheSalvaNome.Text = "Salva con nome";
        CheSalvaNome.UseVisualStyleBackColor = true;
        CheSalvaNome.CheckedChanged += CheSalvaNome_CheckedChanged;
        PanSalvaNome.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        PanSalvaNome.Controls.Add(ButSelDirectory);
        PanSalvaNome.Controls.Add(ButReLucchetto);
        PanSalvaNome.Controls.Add(CheLucchetto);
        PanSalvaNome.Controls.Add(RadUltimo);
        PanSalvaNome.Controls.Add(ComPercorsoFile);
        PanSalvaNome.Controls.Add(lblDirectory);
        PanSalvaNome.Controls.Add(RadNativo);
        PanSalvaNome.Controls.Add(ButAddPercorso);
        PanSalvaNome.Controls.Add(RadRecenti);
        PanSalvaNome.Controls.Add(ButTopPercorso);
        PanSalvaNome.Controls.Add(RadSalvati);
        PanSalvaNome.Location = new Point(0, 4);
        PanSalvaNome.Name = "PanSalvaNome";
        PanSalvaNome.Size = new Size(520, 53);
        PanSalvaNome.TabIndex = 0;
        ButSelDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButSelDirectory.AutoSize = true;
        ButSelDirectory.Image = (Image)resources.GetObject("ButSelDirectory.Image");
        ButSelDirectory.Location = new Point(493, 2);
        ButSelDirectory.Name = "ButSelDirectory";
        ButSelDirectory.Size = new Size(24, 24);
        ButSelDirectory.TabIndex = 7;
        ButSelDirectory.UseVisualStyleBackColor = true;
        ButSelDirectory.Click += ButSelDirectory_Click;
        ButReLucchetto.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButReLucchetto.Enabled = false;
        ButReLucchetto.Image = (Image)resources.GetObject("ButReLucchetto.Image");
        ButReLucchetto.ImageAlign = ContentAlignment.MiddleLeft;
        ButReLucchetto.Location = new Point(493, 28);
        ButReLucchetto.Name = "ButReLucchetto";
        ButReLucchetto.Size = new Size(24, 24);
        ButReLucchetto.TabIndex = 10;
        ButReLucchetto.Click += ButReLucchetto_Click;
        CheLucchetto.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        CheLucchetto.Appearance = Appearance.Button;
        CheLucchetto.AutoSize = true;
        CheLucchetto.Image = (Image)resources.GetObject("CheLucchetto.Image");
        CheLucchetto.Location = new Point(468, 28);
        CheLucchetto.Name = "CheLucchetto";
        CheLucchetto.Size = new Size(24, 24);
        CheLucchetto.TabIndex = 9;
        CheLucchetto.UseVisualStyleBackColor = true;
        CheLucchetto.Click += CheLucchetto_Click;
        RadUltimo.AutoSize = true;
        RadUltimo.Location = new Point(160, 5);
        RadUltimo.Name = "RadUltimo";
        RadUltimo.Size = new Size(132, 17);
        RadUltimo.TabIndex = 2;
        RadUltimo.Text = "Ultimo salva con nome";
        RadUltimo.UseVisualStyleBackColor = true;
        RadUltimo.CheckedChanged += RadUltimo_CheckedChanged;
        RadUltimo.Click += RadUltimo_Click;
        PicCartelle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        PicCartelle.Image = (Image)resources.GetObject("PicCartelle.Image");
        PicCartelle.Location = new Point(493, 114);
        PicCartelle.Name = "PicCartelle";
        PicCartelle.Size = new Size(26, 21);
        PicCartelle.SizeMode = PictureBoxSizeMode.CenterImage;
        PicCartelle.TabIndex = 28;
        PicCartelle.TabStop = false;
        PicCartelle.Visible = false;
        CheCercaPercorso.AutoSize = true;
        CheCercaPercorso.Checked = true;
        CheCercaPercorso.CheckState = CheckState.Checked;
        CheCercaPercorso.Location = new Point(117, 167);
        CheCercaPercorso.Name = "CheCercaPercorso";
        CheCercaPercorso.Size = new Size(98, 17);
        CheCercaPercorso.TabIndex = 23;
        CheCercaPercorso.Text = "Cerca percorso";
        CheCercaPercorso.UseVisualStyleBackColor = true;
        CheCercaPercorso.CheckedChanged += CheCercaPercorso_CheckedChanged;
        LabFile.AutoSize = true;
        LabFile.BackColor = Color.Transparent;
        LabFile.Location = new Point(33, 5);
        LabFile.Name = "LabFile";
        LabFile.Size = new Size(57, 13);
        LabFile.TabIndex = 27;
        LabFile.Text = "Nome file :";
        TexNomeFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        TexNomeFile.Location = new Point(91, 2);
        TexNomeFile.Name = "TexNomeFile";
        TexNomeFile.Size = new Size(177, 20);
        TexNomeFile.TabIndex = 13;
        LabEstensione.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        LabEstensione.AutoSize = true;
        LabEstensione.BackColor = Color.Transparent;
        LabEstensione.Location = new Point(268, 5);
        LabEstensione.Name = "LabEstensione";
        LabEstensione.Size = new Size(28, 13);
        LabEstensione.TabIndex = 30;
        LabEstensione.Text = "Est :";
        PanFinder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        PanFinder.BackColor = SystemColors.Control;
        PanFinder.Controls.Add(TextAdd);
        PanFinder.Controls.Add(ButSelAzione);
        PanFinder.Controls.Add(TexNomeFile);
        PanFinder.Controls.Add(LabEstensione);
        PanFinder.Controls.Add(LabAdTesto);
        PanFinder.Controls.Add(LabInterrompi);
        PanFinder.Controls.Add(LabFile);
        PanFinder.Location = new Point(0, 62);
        PanFinder.Name = "PanFinder";
        PanFinder.Size = new Size(529, 23);
        PanFinder.TabIndex = 11;
        TextAdd.Location = new Point(177, 2);
        TextAdd.Name = "TextAdd";
        TextAdd.Size = new Size(80, 20);
        TextAdd.TabIndex = 14;
        ButSelAzione.BackgroundImageLayout = ImageLayout.Center;
        ButSelAzione.Image = (Image)resources.GetObject("ButSelAzione.Image");
        ButSelAzione.Location = new Point(8, 0);
        ButSelAzione.Name = "ButSelAzione";
        ButSelAzione.Size = new Size(23, 23);
        ButSelAzione.TabIndex = 12;
        ButSelAzione.UseVisualStyleBackColor = true;
        ButSelAzione.Click += ButSelAzione_Click;
        LabAdTesto.AutoSize = true;
        LabAdTesto.BackColor = Color.Transparent;
        LabAdTesto.Location = new Point(85, 5);
        LabAdTesto.Name = "LabAdTesto";
        LabAdTesto.Size = new Size(92, 13);
        LabAdTesto.TabIndex = 29;
        LabAdTesto.Text = "Testo aggiuntivo ;";
        LabInterrompi.AutoSize = true;
        LabInterrompi.BackColor = Color.Transparent;
        LabInterrompi.Location = new Point(265, 5);
        LabInterrompi.Name = "LabInterrompi";
        LabInterrompi.Size = new Size(82, 13);
        LabInterrompi.TabIndex = 28;
        LabInterrompi.Text = "Tasto interrompi";
        ComFormato.DropDownStyle = ComboBoxStyle.DropDownList;
        ComFormato.FormattingEnabled = true;
        ComFormato.Items.AddRange(new object[] { "Completo", "Inizia", "Finisce", "Contiene" });
        ComFormato.Location = new Point(66, 114);
        ComFormato.Name = "ComFormato";
        ComFormato.Size = new Size(220, 21);
        ComFormato.TabIndex = 19;
        ComFormato.SelectedIndexChanged += ComFormato_SelectedIndexChanged;
        ImlAzione.ColorDepth = ColorDepth.Depth8Bit;
        ImlAzione.ImageStream = (ImageListStreamer)resources.GetObject("ImlAzione.ImageStream");
        ImlAzione.TransparentColor = Color.Transparent;
        ImlAzione.Images.SetKeyName(0, "0_FileAttivo");
        ImlAzione.Images.SetKeyName(1, "1_FileSelezionato");
        CheAperto.AllowDrop = true;
        CheAperto.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        CheAperto.AutoSize = true;
        CheAperto.CheckAlign = ContentAlignment.MiddleRight;
        CheAperto.Location = new Point(416, 140);
        CheAperto.Name = "CheAperto";
        CheAperto.Size = new Size(99, 17);
        CheAperto.TabIndex = 21;
        CheAperto.Text = "Mantieni aperto";
        CheAperto.UseVisualStyleBackColor = true;
        RadInizia.AutoSize = true;
        RadInizia.BackColor = Color.Transparent;
        RadInizia.Checked = true;
        RadInizia.Location = new Point(267, 3);
        RadInizia.Name = "RadInizia";
        RadInizia.Size = new Size(49, 17);
        RadInizia.TabIndex = 17;
        RadInizia.TabStop = true;
        RadInizia.Text = "Inizio";
        RadInizia.UseVisualStyleBackColor = false;
        LabMulti.AutoSize = true;
        LabMulti.BackColor = Color.Transparent;
        LabMulti.Location = new Point(8, 5);
        LabMulti.Name = "LabMulti";
        LabMulti.Size = new Size(256, 13);
        LabMulti.TabIndex = 33;
        LabMulti.Text = "Salvataggio multiplo : Posizione del testo aggiuntivo :";
        RadFinisce.AutoSize = true;
        RadFinisce.BackColor = Color.Transparent;
        RadFinisce.Location = new Point(322, 3);
        RadFinisce.Name = "RadFinisce";
        RadFinisce.Size = new Size(45, 17);
        RadFinisce.TabIndex = 18;
        RadFinisce.Text = "Fine";
        RadFinisce.UseVisualStyleBackColor = false;
        PanMulti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        PanMulti.BackColor = SystemColors.Control;
        PanMulti.Controls.Add(RadFinisce);
        PanMulti.Controls.Add(RadInizia);
        PanMulti.Controls.Add(LabMulti);
        PanMulti.Location = new Point(0, 85);
        PanMulti.Name = "PanMulti";
        PanMulti.Size = new Size(529, 23);
        PanMulti.TabIndex = 16;
        LabFormato.AutoSize = true;
        LabFormato.Location = new Point(9, 118);
        LabFormato.Name = "LabFormato";
        LabFormato.Size = new Size(51, 13);
        LabFormato.TabIndex = 30;
        LabFormato.Text = "Formato :";
        ButRicarica.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        ButRicarica.BackgroundImageLayout = ImageLayout.Center;
        ButRicarica.Image = (Image)resources.GetObject("ButRicarica.Image");
        ButRicarica.Location = new Point(260, 162);
        ButRicarica.Name = "ButRicarica";
        ButRicarica.Size = new Size(25, 25);
        ButRicarica.TabIndex = 24;
        ButRicarica.UseVisualStyleBackColor = true;
        ButRicarica.Click += ButRicarica_Click;
        LabInfo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        LabInfo.BackColor = Color.Transparent;
        LabInfo.ForeColor = Color.Teal;
        LabInfo.Location = new Point(9, 141);
        LabInfo.Name = "LabInfo";
        LabInfo.Size = new Size(404, 13);
        LabInfo.TabIndex = 31;
        LabInfo.Text = "N. B. Eventuali collegamenti esterni continueranno a fare riferimento ai file originali.";
        CheIncludiDraft.AllowDrop = true;
        CheIncludiDraft.AutoSize = true;
        CheIncludiDraft.CheckAlign = ContentAlignment.TopLeft;
        CheIncludiDraft.Location = new Point(294, 117);
        CheIncludiDraft.Name = "CheIncludiDraft";
        CheIncludiDraft.Size = new Size(83, 17);
        CheIncludiDraft.TabIndex = 20;
        CheIncludiDraft.Text = "Includi Draft";
        CheIncludiDraft.UseVisualStyleBackColor = true;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(529, 195);
        Controls.Add(CheIncludiDraft);
        Controls.Add(LabInfo);
        Controls.Add(ButRicarica);
        Controls.Add(LabFormato);
        Controls.Add(ComFormato);
        Controls.Add(PanMulti);
        Controls.Add(CheAperto);
        Controls.Add(PicCartelle);
        Controls.Add(CheCercaPercorso);
        Controls.Add(PanSalvaNome);
        Controls.Add(CheSalvaNome);
        Controls.Add(ButSalva);
        Controls.Add(ButCopia);
        Controls.Add(PanFinder);
        Font = new Font("Microsoft Sans Serif", 8.25f);
        Icon = (Icon)resources.GetObject("$this.Icon");
        MaximizeBox = false;
        MaximumSize = new Size(1500, 234);
        MinimumSize = new Size(545, 234);
        Name = "FrmSaveCopy";
        Text = " Salva / Copia il file attivo";
        TopMost = true;
        FormClosing += FrmSaveCopy_FormClosing;
        Load += FrmSaveCopy_Load;
        Shown += FrmSaveCopy_Shown;
        Resize += FrmSaveCopy_Resize;
        PanSalvaNome.ResumeLayout(false);
        PanSalvaNome.PerformLayout();
        ((ISupportInitialize)PicCartelle).EndInit();
        PanFinder.ResumeLayout(false);
        PanFinder.PerformLayout();
        PanMulti.ResumeLayout(false);
        PanMulti.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
