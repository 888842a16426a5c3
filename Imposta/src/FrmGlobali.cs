/*
 * Lets the user edit the global archiving rules and writes them back to the shared settings held
 * in Program.CS. On load, the stored values are copied into the controls. The labels of the three
 * 2D format check boxes are built from the format table, and the action-filter list is filled. One
 * combo box is shared by two lists, filter values and groups. The field gruppo_Filtri records
 * which list the combo box currently holds, so the other list lives only in the Program.CS arrays
 * until the user switches. Ok copies the controls back into the settings, flushes the visible list
 * into its array, and writes the settings file and both lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Imposta;

/// <summary>
/// Modal settings form that the caller shows and hides. Ok and Annulla call Hide, not Close, so the
/// instance survives until the caller disposes of it.
/// </summary>
public class FrmGlobali : Form
{
    /// <summary>
    /// True while the combo box shows the groups list (FiltriAzioneGlo_Gr), false while it shows
    /// the filters list (FiltriAzioneGlo_Fi). It starts false, which matches RadFiltri being
    /// checked by default.
    /// </summary>
    private bool gruppo_Filtri;

    /// <summary>
    /// Maximum number of group values. It is kept here while the filters list is on screen, because
    /// TexMaxValori shows only one maximum at a time.
    /// </summary>
    private int gr_TexMaxValori;

    /// <summary>
    /// Maximum number of filter values. It is kept here while the groups list is on screen.
    /// </summary>
    private int fi_TexMaxValori;

    private IContainer components;

    private GroupBox groupBox1;

    internal System.Windows.Forms.CheckBox CheMsgFile;

    internal GroupBox GroMsgFile;

    internal Panel PanPosMsgArchivio;

    private RadioButton RadMsgEntrambi;

    private System.Windows.Forms.RadioButton RadMsgSfondo;

    private System.Windows.Forms.RadioButton RadMsgFoglio;

    private System.Windows.Forms.RadioButton RadMsgNota;

    private Panel PanProprietaNota;

    internal System.Windows.Forms.TextBox TexAngoloNota;

    internal System.Windows.Forms.Label label21;

    internal System.Windows.Forms.Label label22;

    internal System.Windows.Forms.Label label9;

    internal System.Windows.Forms.TextBox TexOrYNota;

    internal System.Windows.Forms.Label label12;

    internal System.Windows.Forms.TextBox TexOrXNota;

    internal System.Windows.Forms.TextBox TexScalaNota;

    internal System.Windows.Forms.Label label19;

    internal System.Windows.Forms.CheckBox CheCustomMsg;

    internal System.Windows.Forms.Label LabProprietaMsg;

    internal System.Windows.Forms.CheckBox CheUtilizzatoMArc;

    internal System.Windows.Forms.Label LabPosMsgArchivio;

    internal System.Windows.Forms.Label label15;

    private RadioButton RadMsgLivello;

    internal System.Windows.Forms.TextBox TexMsg;

    private RadioButton RadMsgProprieta;

    internal System.Windows.Forms.Label LabTipMsg;

    internal System.Windows.Forms.ComboBox ComCampoMsg;

    internal System.Windows.Forms.Label LabCampoMsg;

    internal GroupBox GroFormati;

    internal System.Windows.Forms.CheckBox CheArchivio2D_03;

    internal System.Windows.Forms.CheckBox CheArchivio2D_02;

    internal System.Windows.Forms.CheckBox CheArchivio2D_01;

    internal GroupBox GroFiltroAzione;

    internal System.Windows.Forms.CheckBox CheRinominaFiltroAz;

    internal System.Windows.Forms.Label label5;

    internal System.Windows.Forms.Label LabNumFiltroAz;

    internal System.Windows.Forms.Label label26;

    internal System.Windows.Forms.ComboBox ComCValoreFiltroAz;

    internal Button ButAggiungiFiltro;

    internal Button ButEliminaFiltro;

    internal System.Windows.Forms.Label label23;

    internal System.Windows.Forms.CheckBox CheFileSalvati;

    internal Button ButPercorsiFiltro;

    internal Button ButAnnulla;

    public System.Windows.Forms.Button ButOk;

    internal System.Windows.Forms.TextBox TexIndValori;

    internal System.Windows.Forms.Label label1;

    internal System.Windows.Forms.Button ButIndValori;

    private System.Windows.Forms.ImageList ImageList1;

    private System.Windows.Forms.RadioButton RadFiltri;

    private System.Windows.Forms.RadioButton RadGruppi;

    internal Button ButImpostaPDF;

    internal Button ButFormati;

    internal System.Windows.Forms.CheckBox CheFilePercorso3Dx;

    internal System.Windows.Forms.CheckBox CheFilePercorsoDir3D;

    private System.Windows.Forms.TextBox TexMaxValori;

    internal System.Windows.Forms.CheckBox CheBloccaImpLoc;

    /// <summary>
    /// The localized texts are assigned after InitializeComponent because the controls only exist
    /// once it has run.
    /// </summary>
    public FrmGlobali()
    {
        InitializeComponent();
        groupBox1.Text = Lingue.Lingua.Salvataggi_Archivio;
        CheFileSalvati.Text = Lingue.Lingua.Solo_File_Salvato;
        CheFilePercorso3Dx.Text = Lingue.Lingua.File_Percorso_3D;
        CheFilePercorsoDir3D.Text = Lingue.Lingua.Sottodirectory_P_File_Perc_3D;
        CheMsgFile.Text = Lingue.Lingua.Messaggio_File_2D;
        RadMsgEntrambi.Text = Lingue.Lingua.Entrambi;
        RadMsgSfondo.Text = Lingue.Lingua.Sfondo;
        RadMsgFoglio.Text = Lingue.Lingua.Foglio;
        RadMsgNota.Text = Lingue.Lingua.Nota;
        label21.Text = Lingue.Lingua.Angolo;
        label22.Text = Lingue.Lingua.Scala_Testo;
        label19.Text = Lingue.Lingua.Origine;
        CheCustomMsg.Text = Lingue.Lingua.Custom;
        LabProprietaMsg.Text = Lingue.Lingua.Proprietà_File_2D;
        CheUtilizzatoMArc.Text = Lingue.Lingua.Se_No_Utilizzata;
        LabPosMsgArchivio.Text = Lingue.Lingua.Posizionato;
        label15.Text = Lingue.Lingua.Origine;
        RadMsgLivello.Text = Lingue.Lingua.Livello;
        RadMsgProprieta.Text = Lingue.Lingua.Proprieta;
        LabTipMsg.Text = Lingue.Lingua.Testo;
        LabCampoMsg.Text = Lingue.Lingua.Nome;
        GroFormati.Text = Lingue.Lingua.Da_File_2D;
        GroFiltroAzione.Text = Lingue.Lingua.Filtro_Az_Prop_3D;
        RadFiltri.Text = Lingue.Lingua.Filtri;
        RadGruppi.Text = Lingue.Lingua.Gruppi;
        label1.Text = Lingue.Lingua.Posizione;
        CheRinominaFiltroAz.Text = Lingue.Lingua.Rinomina;
        label26.Text = Lingue.Lingua.Max_Valori;
        ButAggiungiFiltro.Text = Lingue.Lingua.Aggiungi;
        ButEliminaFiltro.Text = Lingue.Lingua.Elimina;
        label23.Text = Lingue.Lingua.Valori;
        ButFormati.Text = Lingue.Lingua.Imposta_Formati_;
        ButPercorsiFiltro.Text = Lingue.Lingua.Imposta_Percorsi;
        CheBloccaImpLoc.Text = Lingue.Lingua.Blocca_P_passaggio_A_Imp_Locali;
        ButOk.Text = Lingue.Lingua.Ok;
        ButAnnulla.Text = Lingue.Lingua.Annulla;
        Text = Lingue.Lingua.Impostazioni_Globali;
    }

    /// <summary>
    /// The order matters. Settings must be loaded before DefinizioneFormati reads FSave2D_Arc, and
    /// the filter buttons are refreshed once the list is filled.
    /// </summary>
    private void FrmGlobali_Load(object sender, EventArgs e)
    {
        CaricaImpostazioniGlobali();
        DefinizioneFormati();
        AggiornaAzioniFiltro();
        CheBloccaImpLoc.Enabled = ControlSaveDL.ControlSave.ChiaveGLOBALI != "";
        ButImpostaPDF.Enabled = Program.RegistroPdf;
    }

    /// <summary>
    /// The sub-directory option is editable only while the 3D path option is on. Its checked state
    /// is kept, not cleared.
    /// </summary>
    private void CheFilePercorso3D_CheckedChanged(object sender, EventArgs e)
    {
        CheFilePercorsoDir3D.Enabled = CheFilePercorso3Dx.Checked;
    }

    /// <summary>
    /// Opens the PDF options dialog modally near the mouse and disposes of it after it closes. Tag
    /// 2 is passed through to that form.
    /// </summary>
    private void ButImpostaPDF_Click(object sender, EventArgs e)
    {
        FrmImpostaPdf frmImpostaPdf = new FrmImpostaPdf();
        Program.FrImposta.PosizionaFormMouse(frmImpostaPdf, 200, frmImpostaPdf.Height + 20);
        frmImpostaPdf.TopMost = Program.PrimoPiano;
        frmImpostaPdf.Tag = 2;
        frmImpostaPdf.ShowDialog();
        frmImpostaPdf.Dispose();
    }

    /// <summary>
    /// Turning the message off disables the whole message group. SetCampiMsgArchivio then realigns
    /// the controls inside it.
    /// </summary>
    private void CheMsgFile_CheckedChanged(object sender, EventArgs e)
    {
        GroMsgFile.Enabled = CheMsgFile.Checked;
        SetCampiMsgArchivio();
    }

    /// <summary>
    /// CheckedChanged fires both for the button that becomes checked and for the one that is
    /// unchecked, so the layout is recomputed twice per switch. The result is the same either way.
    /// </summary>
    private void RadMsgNota_CheckedChanged(object sender, EventArgs e)
    {
        SetCampiMsgArchivio();
    }

    private void RadMsgProprieta_CheckedChanged(object sender, EventArgs e)
    {
        SetCampiMsgArchivio();
    }

    private void RadMsgLivello_CheckedChanged(object sender, EventArgs e)
    {
        SetCampiMsgArchivio();
    }

    /// <summary>
    /// Refills the property name list with either the custom property names or the standard file
    /// property names.
    /// </summary>
    private void CheCustomMsg_CheckedChanged(object sender, EventArgs e)
    {
        Set_Proprieta(ComCampoMsg, CheCustomMsg);
    }

    /// <summary>
    /// Accepts only backspace and characters that char.IsNumber treats as digits. Blocking the
    /// minus sign means the note values can only be typed as non-negative.
    /// </summary>
    private void TexScalaNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != '\b' & !char.IsNumber(e.KeyChar.ToString(), 0))
        {
            e.Handled = true;
        }
    }

    private void TexAngoloNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != '\b' & !char.IsNumber(e.KeyChar.ToString(), 0))
        {
            e.Handled = true;
        }
    }

    private void TexOrXNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != '\b' & !char.IsNumber(e.KeyChar.ToString(), 0))
        {
            e.Handled = true;
        }
    }

    private void TexOrYNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != '\b' & !char.IsNumber(e.KeyChar.ToString(), 0))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Fires on both transitions of RadGruppi. First, gruppo_Filtri is set to the mode that is
    /// being left, and the combo box contents are flushed into that mode's array. Then the flag is
    /// flipped and the new mode's array is loaded. For example, choosing Gruppi makes the flag
    /// false, saves the filters, sets the flag to true, and loads the groups.
    /// </summary>
    private void RadGruppi_CheckedChanged(object sender, EventArgs e)
    {
        gruppo_Filtri = !RadGruppi.Checked;
        ImpostaDatiFiltriGl(set: false, gruppo_Filtri);
        gruppo_Filtri = !gruppo_Filtri;
        ImpostaDatiFiltriGl(set: true, gruppo_Filtri);
    }

    /// <summary>
    /// In rename mode, the Add button becomes the confirm button. It is enabled only when a value
    /// is selected, because the rename replaces the item whose old text is stored in the combo box
    /// Tag.
    /// </summary>
    private void CheRinominaFiltroAz_CheckedChanged(object sender, EventArgs e)
    {
        if (CheRinominaFiltroAz.Checked)
        {
            ButAggiungiFiltro.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
            ButAggiungiFiltro.Text = Lingue.Lingua.Ok;
            ComCValoreFiltroAz.Focus();
        }
        else
        {
            ButAggiungiFiltro.Text = Lingue.Lingua.Aggiungi;
        }
        AggiornaAzioniFiltro();
    }

    private void TexMaxValori_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != '\b' & !char.IsNumber(e.KeyChar.ToString(), 0))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// A new maximum changes whether another value may be added.
    /// </summary>
    private void TexMaxValori_TextChanged(object sender, EventArgs e)
    {
        AggiornaAzioniFiltro();
    }

    private void TexIndValori_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != '\b' & !char.IsNumber(e.KeyChar.ToString(), 0))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Enables the move arrow only when the typed position differs from the selected item's 1-based
    /// position. The "0" prefix turns an empty box into 0, and the position is capped at the item
    /// count. For example, with 4 items and the second one selected, typing 9 caps to 4 and enables
    /// the arrow. Typing 2 disables it.
    /// </summary>
    private void TexIndValori_TextChanged(object sender, EventArgs e)
    {
        if (ComCValoreFiltroAz.SelectedIndex == -1)
        {
            return;
        }
        int num = Convert.ToInt32("0" + TexIndValori.Text);
        if (num > ComCValoreFiltroAz.Items.Count)
        {
            num = ComCValoreFiltroAz.Items.Count;
        }
        ButIndValori.Enabled = num > 0 & num != ComCValoreFiltroAz.SelectedIndex + 1;
        // Image 0 is the passive arrow and image 1 is the active arrow, matching the enabled state
        // just set.
        ButIndValori.Image = ImageList1.Images[(num > 0 & num != ComCValoreFiltroAz.SelectedIndex + 1) ? 1 : 0];
    }

    /// <summary>
    /// Swaps the selected value with the value at the typed position. It does not shift the values
    /// in between. For example, with A,B,C,D, B selected and position 4 typed, the list becomes
    /// A,D,C,B and the selection follows B to index 3.
    /// </summary>
    private void ButIndValori_Click(object sender, EventArgs e)
    {
        string[] array = new string[ComCValoreFiltroAz.Items.Count];
        int num = Convert.ToInt32("0" + TexIndValori.Text);
        int selectedIndex = ComCValoreFiltroAz.SelectedIndex;
        // The position is clamped again to the range 1 to Count, and the clamped number is written
        // back into the box, which raises its TextChanged.
        if (num < 1)
        {
            num = 1;
        }
        else if (num > ComCValoreFiltroAz.Items.Count)
        {
            num = ComCValoreFiltroAz.Items.Count;
        }
        TexIndValori.Text = Convert.ToString(num);
        int num2 = 0;
        while (ComCValoreFiltroAz.Items.Count > num2)
        {
            array[num2] = ComCValoreFiltroAz.Items[num2].ToString();
            num2++;
        }
        // Both sides of the swap read from the untouched combo box items, so the order of these
        // two assignments does not matter.
        array[num - 1] = ComCValoreFiltroAz.Items[selectedIndex].ToString();
        array[selectedIndex] = ComCValoreFiltroAz.Items[num - 1].ToString();
        ComCValoreFiltroAz.Items.Clear();
        for (num2 = 0; array.Count() > num2; num2++)
        {
            ComCValoreFiltroAz.Items.Insert(num2, array[num2]);
        }
        ButIndValori.Enabled = false;
        ButIndValori.Image = ImageList1.Images[0];
        // Clear has removed the selection, so the moved value is reselected at its new place. This
        // also raises SelectedIndexChanged, which resets the position box.
        ComCValoreFiltroAz.SelectedIndex = num - 1;
    }

    /// <summary>
    /// Enter adds or renames only when the Add/Ok button would itself be clickable.
    /// </summary>
    private void ComCValoreFiltroAz_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar == '\r' & ButAggiungiFiltro.Enabled)
        {
            AggiungiRinominaFiltro();
        }
    }

    private void ComCValoreFiltroAz_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Stores the selected text as the old value, so a later rename can find and replace that
        // exact item even after the typed text changes.
        ComCValoreFiltroAz.Tag = ComCValoreFiltroAz.Text;
        CheRinominaFiltroAz.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
        ButEliminaFiltro.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
        ButIndValori.Enabled = false;
        ButIndValori.Image = ImageList1.Images[0];
        TexIndValori.Enabled = ComCValoreFiltroAz.SelectedIndex != -1 & ComCValoreFiltroAz.Items.Count > 1;
        // The position box shows the 1-based position, or "-" when nothing is selected.
        TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
    }

    private void ComCValoreFiltroAz_TextChanged(object sender, EventArgs e)
    {
        AggiornaAzioniFiltro();
    }

    private void ButAggiungiFiltro_Click(object sender, EventArgs e)
    {
        AggiungiRinominaFiltro();
    }

    /// <summary>
    /// Removes the first item equal to the current text. The same index is then reselected, so the
    /// next value slides into place. For example, deleting index 0 of A,B,C selects B. Deleting the
    /// last item leaves no selection and clears the text.
    /// </summary>
    private void ButEliminaFiltro_Click(object sender, EventArgs e)
    {
        int selectedIndex = ComCValoreFiltroAz.SelectedIndex;
        ComCValoreFiltroAz.Items.Remove(ComCValoreFiltroAz.Text);
        ButEliminaFiltro.Enabled = ComCValoreFiltroAz.Items.Count > 0;
        ButIndValori.Enabled = false;
        ButIndValori.Image = ImageList1.Images[0];
        TexIndValori.Enabled = ComCValoreFiltroAz.SelectedIndex != -1 & ComCValoreFiltroAz.Items.Count > 1;
        TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
        CheRinominaFiltroAz.Enabled = ComCValoreFiltroAz.Items.Count > 0;
        // The "0" prefix makes an empty maximum read as 0, which keeps Add disabled.
        ButAggiungiFiltro.Enabled = ComCValoreFiltroAz.Items.Count < Convert.ToInt32("0" + TexMaxValori.Text);
        LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count.ToString() ?? "";
        // Because selectedIndex is below Count here, the inner conditional always picks
        // selectedIndex.
        if (ComCValoreFiltroAz.Items.Count > 0 & selectedIndex < ComCValoreFiltroAz.Items.Count)
        {
            ComCValoreFiltroAz.SelectedIndex = ((selectedIndex < ComCValoreFiltroAz.Items.Count - 1) ? selectedIndex : (ComCValoreFiltroAz.Items.Count - 1));
        }
        else
        {
            ComCValoreFiltroAz.Text = "";
            CheRinominaFiltroAz.Enabled = false;
            CheRinominaFiltroAz.Checked = false;
            ButEliminaFiltro.Enabled = false;
            ButIndValori.Enabled = false;
            ButIndValori.Image = ImageList1.Images[0];
            TexIndValori.Enabled = false;
            TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
        }
        if (ComCValoreFiltroAz.Items.Count == 0)
        {
            ComCValoreFiltroAz.Items.Add("");
            ComCValoreFiltroAz.Items.Remove("");
        }
        AggiornaAzioniFiltro();
    }

    /// <summary>
    /// Written straight into the settings on every toggle, including the toggle caused by loading,
    /// so Annulla does not undo it.
    /// </summary>
    private void CheBloccaImpLoc_CheckedChanged(object sender, EventArgs e)
    {
        Program.CS.SEst.ImpostaGlobalBlock = CheBloccaImpLoc.Checked;
    }

    /// <summary>
    /// Shows the format dialog reduced to its 2D part. The width is rebuilt as the window border
    /// plus the 2D group with equal margins. For example, a 16-pixel border, Left 6 and width 300
    /// give 328. After the dialog closes, the check box labels are rebuilt because the chosen
    /// formats may have changed.
    /// </summary>
    private void ButFormati_Click(object sender, EventArgs e)
    {
        FrmSetSalvataggi frmSetSalvataggi = new FrmSetSalvataggi();
        int num = frmSetSalvataggi.Width - frmSetSalvataggi.ClientRectangle.Width;
        frmSetSalvataggi.Tag = "GLOBALI";
        frmSetSalvataggi.LabTxCoda_2D.Visible = false;
        frmSetSalvataggi.TexCodaComuni_2D.Visible = false;
        frmSetSalvataggi.LabNote.Visible = false;
        frmSetSalvataggi.GroFormati3D.Visible = false;
        frmSetSalvataggi.Width = num + frmSetSalvataggi.GroFormati2D.Left * 2 + frmSetSalvataggi.GroFormati2D.Width;
        frmSetSalvataggi.Height -= 20;
        frmSetSalvataggi.GroFormati2D.Text = Lingue.Lingua.Formati_Da_File_2D;
        Program.FrImposta.PosizionaFormMouse(frmSetSalvataggi, 120, frmSetSalvataggi.Height + 20);
        frmSetSalvataggi.TopMost = Program.PrimoPiano;
        frmSetSalvataggi.ShowDialog();
        frmSetSalvataggi.Dispose();
        DefinizioneFormati();
    }

    private void ButPercorsiFiltro_Click(object sender, EventArgs e)
    {
        FrmPercorsi frmPercorsi = new FrmPercorsi();
        // The stored position is passed by ref, so the call can update the saved left and top
        // values.
        Program.PosizionaForm(frmPercorsi, ref Program.CS.PercorsiLeft, ref Program.CS.PercorsiTop, Program.CS.PercorsiWidth, Program.CS.PercorsiHeight);
        frmPercorsi.TopMost = Program.PrimoPiano;
        frmPercorsi.Tag = "GLOBALI";
        frmPercorsi.ShowDialog();
        frmPercorsi.Dispose();
    }

    /// <summary>
    /// Close does not dispose a modal form, so the caller can still read it after the dialog returns.
    /// </summary>
    private void ButOk_Click(object sender, EventArgs e)
    {
        SalvaImpostazioniGlobali();
        Program.CS.SalvaINI_Global();
        Close();
    }

    /// <summary>
    /// Writes nothing to the file. Any filter array already flushed by switching between Filtri and
    /// Gruppi stays changed in memory, and so does the block flag.
    /// </summary>
    private void ButAnnulla_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Clears and refills ComBox. With CheBox checked, it lists the PropCustom keys and selects the
    /// first one if any exist. Otherwise it lists the PropFileName_SE_Imposta keys, preceded by an
    /// empty entry when nullo is true, and selects index 0.
    /// </summary>
    private void Set_Proprieta(System.Windows.Forms.ComboBox ComBox, System.Windows.Forms.CheckBox CheBox, bool nullo = false)
    {
        ComBox.Items.Clear();
        ComBox.Items.Add("");
        ComBox.Items.Remove("");
        if (CheBox.Checked)
        {
            for (int i = 0; i < Program.CS.SEst.PropCustom.Count; i++)
            {
                ComBox.Items.Add(Program.CS.SEst.PropCustom.ElementAt(i).Key);
            }
            if (Program.CS.SEst.PropCustom.Count > 0)
            {
                ComBox.SelectedIndex = 0;
            }
            return;
        }
        if (nullo)
        {
            ComBox.Items.Add("");
        }
        foreach (KeyValuePair<string, string> item in Program.PropFileName_SE_Imposta)
        {
            ComBox.Items.Add(item.Key);
        }
        ComBox.SelectedIndex = 0;
    }

    /// <summary>
    /// The note panel, the placement panel and the "if not used" box share the same area of the
    /// group. Each one is visible only in its own mode: Nota, Livello or Proprietà. The text label
    /// changes to the level caption in Livello mode.
    /// </summary>
    private void SetCampiMsgArchivio()
    {
        LabProprietaMsg.Enabled = RadMsgProprieta.Checked;
        CheCustomMsg.Enabled = RadMsgProprieta.Checked;
        LabCampoMsg.Enabled = RadMsgProprieta.Checked;
        ComCampoMsg.Enabled = RadMsgProprieta.Checked;
        LabTipMsg.Text = ((!RadMsgLivello.Checked) ? Lingue.Lingua.Testo : Lingue.Lingua.Livello_01);
        PanProprietaNota.Visible = RadMsgNota.Checked;
        LabPosMsgArchivio.Visible = RadMsgLivello.Checked;
        PanPosMsgArchivio.Visible = RadMsgLivello.Checked;
        CheUtilizzatoMArc.Visible = RadMsgProprieta.Checked;
    }

    /// <summary>
    /// Parks the PDF button above the client area as a "no PDF slot" marker. Each of the three
    /// slots is then labelled from column 2 of the FormatiSave2D row chosen by FSave2D_Arc. The
    /// button moves beside the slot whose label is "Pdf", and the last match wins. For example, a
    /// 25-pixel button sits at -25, and a Pdf label at Top 100 moves it to 95. It becomes visible
    /// only if it moved.
    /// </summary>
    private void DefinizioneFormati()
    {
        ButImpostaPDF.Top = -ButImpostaPDF.Height;
        ButImpostaPDF.Visible = false;
        CheArchivio2D_01.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D_Arc[0], 2];
        if (CheArchivio2D_01.Text == "Pdf")
        {
            ButImpostaPDF.Top = CheArchivio2D_01.Top - 5;
        }
        CheArchivio2D_02.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D_Arc[1], 2];
        if (CheArchivio2D_02.Text == "Pdf")
        {
            ButImpostaPDF.Top = CheArchivio2D_02.Top - 5;
        }
        CheArchivio2D_03.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D_Arc[2], 2];
        if (CheArchivio2D_03.Text == "Pdf")
        {
            ButImpostaPDF.Top = CheArchivio2D_03.Top - 5;
        }
        if (ButImpostaPDF.Top != -ButImpostaPDF.Height)
        {
            ButImpostaPDF.Visible = true;
        }
    }

    /// <summary>
    /// Sets the buttons from three cases. In the first case, the trimmed text already exists in the
    /// list: Add is disabled, and Delete is enabled unless rename mode is on. In the second case,
    /// the text is new and rename mode is off: Add is enabled while the count is below the maximum.
    /// In the third case, the text is new and rename mode is on: the confirm button is enabled and
    /// Delete and move are disabled.
    /// </summary>
    private void AggiornaAzioniFiltro()
    {
        string text = ComCValoreFiltroAz.Text.Trim();
        if (ComCValoreFiltroAz.Items.Contains(text))
        {
            ButAggiungiFiltro.Enabled = false;
            if (!CheRinominaFiltroAz.Checked)
            {
                ButEliminaFiltro.Enabled = true;
                ButIndValori.Enabled = false;
                ButIndValori.Image = ImageList1.Images[0];
                TexIndValori.Enabled = ComCValoreFiltroAz.SelectedIndex != -1 & ComCValoreFiltroAz.Items.Count > 1;
                TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
            }
            else
            {
                ButEliminaFiltro.Enabled = false;
                ButIndValori.Enabled = false;
                ButIndValori.Image = ImageList1.Images[0];
                TexIndValori.Enabled = false;
                TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
            }
        }
        else if (!CheRinominaFiltroAz.Checked)
        {
            ButAggiungiFiltro.Enabled = ComCValoreFiltroAz.Items.Count < Convert.ToInt32("0" + TexMaxValori.Text);
            ButEliminaFiltro.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
            ButIndValori.Enabled = false;
            ButIndValori.Image = ImageList1.Images[0];
            TexIndValori.Enabled = ComCValoreFiltroAz.SelectedIndex != -1 & ComCValoreFiltroAz.Items.Count > 1;
            TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
        }
        else
        {
            ButAggiungiFiltro.Enabled = true;
            ButEliminaFiltro.Enabled = false;
            ButIndValori.Enabled = false;
            ButIndValori.Image = ImageList1.Images[0];
            TexIndValori.Enabled = false;
            TexIndValori.Text = ((ComCValoreFiltroAz.SelectedIndex != -1) ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1) : "-");
        }
    }

    /// <summary>
    /// Looks for the trimmed text among the trimmed items. If the search runs past the end, num
    /// equals Count, which means the text was not found.
    /// </summary>
    private void AggiungiRinominaFiltro()
    {
        string text = ComCValoreFiltroAz.Text.Trim();
        int num = 0;
        while (num < ComCValoreFiltroAz.Items.Count && text != ComCValoreFiltroAz.Items[num].ToString().Trim())
        {
            num++;
        }
        if (!CheRinominaFiltroAz.Checked)
        {
            // Adds only text that is not already present, then clears the box and leaves rename
            // mode. The count label is refreshed in every case.
            if (num == ComCValoreFiltroAz.Items.Count | ComCValoreFiltroAz.Items.Count == 0)
            {
                ComCValoreFiltroAz.Items.Add(text);
                ComCValoreFiltroAz.Text = "";
                CheRinominaFiltroAz.Enabled = false;
                CheRinominaFiltroAz.Checked = false;
                ComCValoreFiltroAz.Focus();
            }
            LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count.ToString() ?? "";
        }
        else if (num == ComCValoreFiltroAz.Items.Count & ComCValoreFiltroAz.Items.Count > 0)
        {
            num = 0;
            while (num < ComCValoreFiltroAz.Items.Count)
            {
                if ((string)ComCValoreFiltroAz.Tag == (string)ComCValoreFiltroAz.Items[num])
                {
                    ComCValoreFiltroAz.Items.RemoveAt(num);
                    ComCValoreFiltroAz.Items.Insert(num, text);
                    ComCValoreFiltroAz.Text = "";
                    CheRinominaFiltroAz.Enabled = false;
                    CheRinominaFiltroAz.Checked = false;
                    ComCValoreFiltroAz.Focus();
                    break;
                }
                num++;
            }
        }
        AggiornaAzioniFiltro();
    }

    /// <summary>
    /// Copies the controls into Program.CS.SEst and then writes the settings file and both filter
    /// lists. If no mode button or no placement button is checked, the stored mode or placement
    /// keeps its old value.
    /// </summary>
    public void SalvaImpostazioniGlobali()
    {
        Program.CS.SEst.FileSalvati = CheFileSalvati.Checked;
        Program.CS.SEst.PercorsoFile3D = CheFilePercorso3Dx.Checked;
        Program.CS.SEst.PercorsoFile_Dir3D = CheFilePercorsoDir3D.Checked;
        Program.CS.SEst.Est2D_01 = CheArchivio2D_01.Checked;
        Program.CS.SEst.Est2D_02 = CheArchivio2D_02.Checked;
        Program.CS.SEst.Est2D_03 = CheArchivio2D_03.Checked;
        Program.CS.SEst.MsgFile_Active = CheMsgFile.Checked;
        if (RadMsgNota.Checked)
        {
            Program.CS.SEst.MsgFile_Modalita = 0;
        }
        else if (RadMsgProprieta.Checked)
        {
            Program.CS.SEst.MsgFile_Modalita = 1;
        }
        else if (RadMsgLivello.Checked)
        {
            Program.CS.SEst.MsgFile_Modalita = 2;
        }
        Program.CS.SEst.MsgFile_PropUtil = CheUtilizzatoMArc.Checked;
        // Custom properties are stored with the type "Custom". Standard names are looked up in
        // PropFileType. If a name is missing, TryGetValue leaves the type null.
        string value = "Custom";
        string text = ComCampoMsg.Text;
        if (!CheCustomMsg.Checked)
        {
            Program.PropFileType.TryGetValue(text, out value);
        }
        Program.CS.SEst.MsgFile_Type = value;
        // MsgFile_IndPr_Name is passed by ref, so the call can update the stored property index
        // together with the name.
        Program.CS.SEst.MsgFile_Name = Program.CS.ProprietadGetCompoIndex(vuoto: false, Program.CS.SEst.MsgFile_Type, text, ref Program.CS.SEst.MsgFile_IndPr_Name);
        Program.CS.SEst.MsgFile_Testo = TexMsg.Text;
        if (RadMsgFoglio.Checked)
        {
            Program.CS.SEst.MsgFile_Ambito = 0;
        }
        else if (RadMsgSfondo.Checked)
        {
            Program.CS.SEst.MsgFile_Ambito = 1;
        }
        else if (RadMsgEntrambi.Checked)
        {
            Program.CS.SEst.MsgFile_Ambito = 2;
        }
        // An empty box is parsed as 0. A scale of 0 is replaced by 1. For example, an
        // empty box gives "0", then 0, then 1, and "05" gives 5.
        int num = Convert.ToInt16((TexScalaNota.Text == "") ? "0" : TexScalaNota.Text);
        Program.CS.SEst.MsgFile_Nota.Scala = ((num > 0) ? num : 1);
        Program.CS.SEst.MsgFile_Nota.Angolo = Convert.ToInt16((TexAngoloNota.Text == "") ? "0" : TexAngoloNota.Text);
        Program.CS.SEst.MsgFile_Nota.OrX = Convert.ToInt16((TexOrXNota.Text == "") ? "0" : TexOrXNota.Text);
        Program.CS.SEst.MsgFile_Nota.OrY = Convert.ToInt16((TexOrYNota.Text == "") ? "0" : TexOrYNota.Text);
        // The list on screen has not yet been copied to its array, so it is flushed first. Its
        // maximum is captured at the same time, before both maxima are stored.
        ImpostaDatiFiltriGl(set: false, gruppo_Filtri);
        Program.CS.SEst.InvioFiltro_Gr_Max = gr_TexMaxValori;
        Program.CS.SEst.InvioFiltro_Fi_Max = fi_TexMaxValori;
        Program.CS.SalvaINI_Global();
        Program.CS.WriteGruppiFiltri(globali: true);
        Program.CS.WriteFiltri(globali: true);
    }

    /// <summary>
    /// If the global settings cannot be read, the user is told, the defaults are loaded, and the
    /// defaults are saved right away so later loads find a file.
    /// </summary>
    public void CaricaImpostazioniGlobali()
    {
        if (!Program.CS.LoadINI_Global(true))
        {
            MsgFormSelect.MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_001, Program.NewLine(Lingue.Lingua.Msg_Text_001), 1, 1, Lingue.Lingua.Ok, "", "", "");
            Program.CS.LoadINI_Global_Default();
            Program.CS.SalvaINI_Global();
        }
        // Assigning Checked raises CheckedChanged only when the value changes. That is why the
        // mode-dependent visibility is also set directly below.
        CheBloccaImpLoc.Checked = Program.CS.SEst.ImpostaGlobalBlock;
        CheFileSalvati.Checked = Program.CS.SEst.FileSalvati;
        CheFilePercorso3Dx.Checked = Program.CS.SEst.PercorsoFile3D;
        CheFilePercorsoDir3D.Enabled = CheFilePercorso3Dx.Checked;
        CheFilePercorsoDir3D.Checked = Program.CS.SEst.PercorsoFile_Dir3D;
        CheArchivio2D_01.Checked = Program.CS.SEst.Est2D_01;
        CheArchivio2D_02.Checked = Program.CS.SEst.Est2D_02;
        CheArchivio2D_03.Checked = Program.CS.SEst.Est2D_03;
        CheMsgFile.Checked = Program.CS.SEst.MsgFile_Active;
        int msgFile_Modalita = Program.CS.SEst.MsgFile_Modalita;
        // RadMsgNota, RadMsgProprieta and RadMsgLivello share one container, separate from the
        // placement buttons. A stored value outside 0 to 2 leaves all three unchecked.
        RadMsgNota.Checked = msgFile_Modalita == 0;
        RadMsgProprieta.Checked = msgFile_Modalita == 1;
        RadMsgLivello.Checked = msgFile_Modalita == 2;
        SetCampiMsgArchivio();
        CheUtilizzatoMArc.Checked = Program.CS.SEst.MsgFile_PropUtil;
        LabPosMsgArchivio.Visible = Program.CS.SEst.MsgFile_Modalita == 2;
        PanPosMsgArchivio.Visible = Program.CS.SEst.MsgFile_Modalita == 2;
        CheUtilizzatoMArc.Visible = Program.CS.SEst.MsgFile_Modalita == 1;
        CheCustomMsg.Checked = Program.CS.SEst.MsgFile_Type == "Custom";
        // This is called explicitly because setting CheCustomMsg raises its handler only when the
        // value actually changes. After the list is filled, the stored property is selected.
        Set_Proprieta(ComCampoMsg, CheCustomMsg);
        Program.CS.ProprietadSetCompoIndex(vuoto: false, ComCampoMsg, Program.CS.SEst.MsgFile_Type, Program.CS.SEst.MsgFile_IndPr_Name);
        TexMsg.Text = Program.CS.SEst.MsgFile_Testo;
        RadMsgFoglio.Checked = Program.CS.SEst.MsgFile_Ambito == 0;
        RadMsgSfondo.Checked = Program.CS.SEst.MsgFile_Ambito == 1;
        RadMsgEntrambi.Checked = Program.CS.SEst.MsgFile_Ambito == 2;
        TexScalaNota.Text = Convert.ToString(Program.CS.SEst.MsgFile_Nota.Scala);
        TexAngoloNota.Text = Convert.ToString(Program.CS.SEst.MsgFile_Nota.Angolo);
        TexOrXNota.Text = Convert.ToString(Program.CS.SEst.MsgFile_Nota.OrX);
        TexOrYNota.Text = Convert.ToString(Program.CS.SEst.MsgFile_Nota.OrY);
        gr_TexMaxValori = Program.CS.SEst.InvioFiltro_Gr_Max;
        fi_TexMaxValori = Program.CS.SEst.InvioFiltro_Fi_Max;
        // The filter arrays are read from the settings before the combo box is filled.
        // gruppo_Filtri picks which list is shown, and it is the filters list on first load.
        Program.CS.ReadGruppiFiltri(globali: true);
        Program.CS.ReadFiltri(globali: true);
        ImpostaDatiFiltriGl(set: true, gruppo_Filtri);
        // Ok stays disabled when the program is in read-only mode, so nothing can be saved from
        // here.
        ButOk.Enabled = !Program.ChiaveSoloLetura;
    }

    /// <summary>
    /// When set is false, the combo box items and a maximum of at least 1 are copied into the
    /// arrays and the field of the chosen mode. When set is true, the reverse happens. For example,
    /// an empty maximum box reads as 0 and is stored as 1.
    /// </summary>
    private void ImpostaDatiFiltriGl(bool set, bool gruppo)
    {
        if (!set)
        {
            if (gruppo)
            {
                gr_TexMaxValori = Convert.ToInt16("0" + TexMaxValori.Text);
                gr_TexMaxValori = ((gr_TexMaxValori > 0) ? gr_TexMaxValori : 1);
                // Array.Resize replaces the referenced array with one sized to the item count, so
                // removed values do not survive in the array.
                Array.Resize(ref Program.CS.FiltriAzioneGlo_Gr, ComCValoreFiltroAz.Items.Count);
                for (int i = 0; i < ComCValoreFiltroAz.Items.Count; i++)
                {
                    Program.CS.FiltriAzioneGlo_Gr[i] = ComCValoreFiltroAz.Items[i].ToString();
                }
            }
            else
            {
                fi_TexMaxValori = Convert.ToInt16("0" + TexMaxValori.Text);
                fi_TexMaxValori = ((fi_TexMaxValori > 0) ? fi_TexMaxValori : 1);
                Array.Resize(ref Program.CS.FiltriAzioneGlo_Fi, ComCValoreFiltroAz.Items.Count);
                for (int j = 0; j < ComCValoreFiltroAz.Items.Count; j++)
                {
                    Program.CS.FiltriAzioneGlo_Fi[j] = ComCValoreFiltroAz.Items[j].ToString();
                }
            }
        }
        else if (gruppo)
        {
            // Setting the maximum text raises TexMaxValori_TextChanged before the list is
            // refilled. The final AggiornaAzioniFiltro call brings the buttons in line with the
            // new list.
            TexMaxValori.Text = Convert.ToString(gr_TexMaxValori);
            ComCValoreFiltroAz.Items.Clear();
            ComCValoreFiltroAz.Items.Add("");
            ComCValoreFiltroAz.Items.Remove("");
            for (int k = 0; k < Program.CS.FiltriAzioneGlo_Gr.Length; k++)
            {
                ComCValoreFiltroAz.Items.Add(Program.CS.FiltriAzioneGlo_Gr[k]);
            }
        }
        else
        {
            TexMaxValori.Text = Convert.ToString(fi_TexMaxValori);
            ComCValoreFiltroAz.Items.Clear();
            ComCValoreFiltroAz.Items.Add("");
            ComCValoreFiltroAz.Items.Remove("");
            for (int l = 0; l < Program.CS.FiltriAzioneGlo_Fi.Length; l++)
            {
                ComCValoreFiltroAz.Items.Add(Program.CS.FiltriAzioneGlo_Fi[l]);
            }
        }
        LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count.ToString() ?? "";
        AggiornaAzioniFiltro();
    }

    /// <summary>
    /// Disposes of the designer components, such as the image list, together with the form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The defaults, such as RadFiltri checked, RadMsgNota checked and
    /// RadMsgFoglio checked, apply until CaricaImpostazioniGlobali overwrites them. The ImageList1
    /// entries are indexed 0 for the passive arrow and 1 for the active arrow.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Imposta.FrmGlobali));
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.CheFilePercorsoDir3D = new System.Windows.Forms.CheckBox();
        this.CheFilePercorso3Dx = new System.Windows.Forms.CheckBox();
        this.CheFileSalvati = new System.Windows.Forms.CheckBox();
        this.CheMsgFile = new System.Windows.Forms.CheckBox();
        this.GroMsgFile = new System.Windows.Forms.GroupBox();
        this.PanProprietaNota = new System.Windows.Forms.Panel();
        this.TexAngoloNota = new System.Windows.Forms.TextBox();
        this.label21 = new System.Windows.Forms.Label();
        this.label22 = new System.Windows.Forms.Label();
        this.label9 = new System.Windows.Forms.Label();
        this.TexOrYNota = new System.Windows.Forms.TextBox();
        this.label12 = new System.Windows.Forms.Label();
        this.TexOrXNota = new System.Windows.Forms.TextBox();
        this.TexScalaNota = new System.Windows.Forms.TextBox();
        this.label19 = new System.Windows.Forms.Label();
        this.PanPosMsgArchivio = new System.Windows.Forms.Panel();
        this.RadMsgEntrambi = new System.Windows.Forms.RadioButton();
        this.RadMsgSfondo = new System.Windows.Forms.RadioButton();
        this.RadMsgFoglio = new System.Windows.Forms.RadioButton();
        this.RadMsgNota = new System.Windows.Forms.RadioButton();
        this.CheCustomMsg = new System.Windows.Forms.CheckBox();
        this.LabProprietaMsg = new System.Windows.Forms.Label();
        this.CheUtilizzatoMArc = new System.Windows.Forms.CheckBox();
        this.LabPosMsgArchivio = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.RadMsgLivello = new System.Windows.Forms.RadioButton();
        this.TexMsg = new System.Windows.Forms.TextBox();
        this.RadMsgProprieta = new System.Windows.Forms.RadioButton();
        this.LabTipMsg = new System.Windows.Forms.Label();
        this.ComCampoMsg = new System.Windows.Forms.ComboBox();
        this.LabCampoMsg = new System.Windows.Forms.Label();
        this.GroFormati = new System.Windows.Forms.GroupBox();
        this.ButImpostaPDF = new System.Windows.Forms.Button();
        this.CheArchivio2D_03 = new System.Windows.Forms.CheckBox();
        this.CheArchivio2D_02 = new System.Windows.Forms.CheckBox();
        this.CheArchivio2D_01 = new System.Windows.Forms.CheckBox();
        this.GroFiltroAzione = new System.Windows.Forms.GroupBox();
        this.TexMaxValori = new System.Windows.Forms.TextBox();
        this.RadFiltri = new System.Windows.Forms.RadioButton();
        this.RadGruppi = new System.Windows.Forms.RadioButton();
        this.TexIndValori = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.ButIndValori = new System.Windows.Forms.Button();
        this.CheRinominaFiltroAz = new System.Windows.Forms.CheckBox();
        this.label5 = new System.Windows.Forms.Label();
        this.LabNumFiltroAz = new System.Windows.Forms.Label();
        this.label26 = new System.Windows.Forms.Label();
        this.ComCValoreFiltroAz = new System.Windows.Forms.ComboBox();
        this.ButAggiungiFiltro = new System.Windows.Forms.Button();
        this.ButEliminaFiltro = new System.Windows.Forms.Button();
        this.label23 = new System.Windows.Forms.Label();
        this.ButPercorsiFiltro = new System.Windows.Forms.Button();
        this.ButOk = new System.Windows.Forms.Button();
        this.ButAnnulla = new System.Windows.Forms.Button();
        this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
        this.ButFormati = new System.Windows.Forms.Button();
        this.CheBloccaImpLoc = new System.Windows.Forms.CheckBox();
        this.groupBox1.SuspendLayout();
        this.GroMsgFile.SuspendLayout();
        this.PanProprietaNota.SuspendLayout();
        this.PanPosMsgArchivio.SuspendLayout();
        this.GroFormati.SuspendLayout();
        this.GroFiltroAzione.SuspendLayout();
        base.SuspendLayout();
        this.groupBox1.Controls.Add(this.CheFilePercorsoDir3D);
        this.groupBox1.Controls.Add(this.CheFilePercorso3Dx);
        this.groupBox1.Controls.Add(this.CheFileSalvati);
        this.groupBox1.Controls.Add(this.CheMsgFile);
        this.groupBox1.Controls.Add(this.GroMsgFile);
        this.groupBox1.Controls.Add(this.GroFormati);
        this.groupBox1.Location = new System.Drawing.Point(6, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(474, 236);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Salvataggi Archivio ";
        this.CheFilePercorsoDir3D.AutoSize = true;
        this.CheFilePercorsoDir3D.Checked = true;
        this.CheFilePercorsoDir3D.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheFilePercorsoDir3D.Location = new System.Drawing.Point(246, 43);
        this.CheFilePercorsoDir3D.Name = "CheFilePercorsoDir3D";
        this.CheFilePercorsoDir3D.Size = new System.Drawing.Size(195, 17);
        this.CheFilePercorsoDir3D.TabIndex = 3;
        this.CheFilePercorsoDir3D.Text = "Sotto directory per File percorso 3D ";
        this.CheFilePercorsoDir3D.UseVisualStyleBackColor = true;
        this.CheFilePercorso3Dx.AutoSize = true;
        this.CheFilePercorso3Dx.Checked = true;
        this.CheFilePercorso3Dx.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheFilePercorso3Dx.Location = new System.Drawing.Point(131, 43);
        this.CheFilePercorso3Dx.Name = "CheFilePercorso3Dx";
        this.CheFilePercorso3Dx.Size = new System.Drawing.Size(103, 17);
        this.CheFilePercorso3Dx.TabIndex = 2;
        this.CheFilePercorso3Dx.Text = "File percorso 3D";
        this.CheFilePercorso3Dx.UseVisualStyleBackColor = true;
        this.CheFilePercorso3Dx.CheckedChanged += new System.EventHandler(CheFilePercorso3D_CheckedChanged);
        this.CheFileSalvati.AutoSize = true;
        this.CheFileSalvati.Checked = true;
        this.CheFileSalvati.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheFileSalvati.Location = new System.Drawing.Point(131, 20);
        this.CheFileSalvati.Name = "CheFileSalvati";
        this.CheFileSalvati.Size = new System.Drawing.Size(114, 17);
        this.CheFileSalvati.TabIndex = 1;
        this.CheFileSalvati.Text = "Solo se file salvato";
        this.CheFileSalvati.UseVisualStyleBackColor = true;
        this.CheMsgFile.AutoSize = true;
        this.CheMsgFile.Checked = true;
        this.CheMsgFile.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheMsgFile.Location = new System.Drawing.Point(131, 75);
        this.CheMsgFile.MinimumSize = new System.Drawing.Size(0, 6);
        this.CheMsgFile.Name = "CheMsgFile";
        this.CheMsgFile.Size = new System.Drawing.Size(127, 17);
        this.CheMsgFile.TabIndex = 9;
        this.CheMsgFile.Text = "Messaggio su file 2D ";
        this.CheMsgFile.UseVisualStyleBackColor = true;
        this.CheMsgFile.CheckedChanged += new System.EventHandler(CheMsgFile_CheckedChanged);
        this.GroMsgFile.Controls.Add(this.PanProprietaNota);
        this.GroMsgFile.Controls.Add(this.PanPosMsgArchivio);
        this.GroMsgFile.Controls.Add(this.RadMsgNota);
        this.GroMsgFile.Controls.Add(this.CheCustomMsg);
        this.GroMsgFile.Controls.Add(this.LabProprietaMsg);
        this.GroMsgFile.Controls.Add(this.CheUtilizzatoMArc);
        this.GroMsgFile.Controls.Add(this.LabPosMsgArchivio);
        this.GroMsgFile.Controls.Add(this.label15);
        this.GroMsgFile.Controls.Add(this.RadMsgLivello);
        this.GroMsgFile.Controls.Add(this.TexMsg);
        this.GroMsgFile.Controls.Add(this.RadMsgProprieta);
        this.GroMsgFile.Controls.Add(this.LabTipMsg);
        this.GroMsgFile.Controls.Add(this.ComCampoMsg);
        this.GroMsgFile.Controls.Add(this.LabCampoMsg);
        this.GroMsgFile.Location = new System.Drawing.Point(120, 77);
        this.GroMsgFile.Name = "GroMsgFile";
        this.GroMsgFile.Size = new System.Drawing.Size(344, 151);
        this.GroMsgFile.TabIndex = 10;
        this.GroMsgFile.TabStop = false;
        this.PanProprietaNota.Controls.Add(this.TexAngoloNota);
        this.PanProprietaNota.Controls.Add(this.label21);
        this.PanProprietaNota.Controls.Add(this.label22);
        this.PanProprietaNota.Controls.Add(this.label9);
        this.PanProprietaNota.Controls.Add(this.TexOrYNota);
        this.PanProprietaNota.Controls.Add(this.label12);
        this.PanProprietaNota.Controls.Add(this.TexOrXNota);
        this.PanProprietaNota.Controls.Add(this.TexScalaNota);
        this.PanProprietaNota.Controls.Add(this.label19);
        this.PanProprietaNota.Location = new System.Drawing.Point(11, 123);
        this.PanProprietaNota.Name = "PanProprietaNota";
        this.PanProprietaNota.Size = new System.Drawing.Size(333, 23);
        this.PanProprietaNota.TabIndex = 17;
        this.TexAngoloNota.Location = new System.Drawing.Point(150, 1);
        this.TexAngoloNota.MaxLength = 4;
        this.TexAngoloNota.Name = "TexAngoloNota";
        this.TexAngoloNota.Size = new System.Drawing.Size(35, 20);
        this.TexAngoloNota.TabIndex = 19;
        this.TexAngoloNota.Text = "-000";
        this.TexAngoloNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexAngoloNota_KeyPress);
        this.label21.AutoSize = true;
        this.label21.Location = new System.Drawing.Point(109, 5);
        this.label21.Name = "label21";
        this.label21.Size = new System.Drawing.Size(40, 13);
        this.label21.TabIndex = 155;
        this.label21.Text = "Angolo";
        this.label21.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.label22.AutoSize = true;
        this.label22.Location = new System.Drawing.Point(18, 5);
        this.label22.Name = "label22";
        this.label22.Size = new System.Drawing.Size(60, 13);
        this.label22.TabIndex = 158;
        this.label22.Text = "Scala testo";
        this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.label9.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label9.AutoSize = true;
        this.label9.Location = new System.Drawing.Point(242, 5);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(14, 13);
        this.label9.TabIndex = 78;
        this.label9.Text = "X";
        this.TexOrYNota.Location = new System.Drawing.Point(303, 1);
        this.TexOrYNota.MaxLength = 2;
        this.TexOrYNota.Name = "TexOrYNota";
        this.TexOrYNota.Size = new System.Drawing.Size(25, 20);
        this.TexOrYNota.TabIndex = 21;
        this.TexOrYNota.Text = "00";
        this.TexOrYNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexOrYNota_KeyPress);
        this.label12.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.label12.AutoSize = true;
        this.label12.Location = new System.Drawing.Point(288, 5);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(14, 13);
        this.label12.TabIndex = 151;
        this.label12.Text = "Y";
        this.TexOrXNota.Location = new System.Drawing.Point(257, 1);
        this.TexOrXNota.MaxLength = 2;
        this.TexOrXNota.Name = "TexOrXNota";
        this.TexOrXNota.Size = new System.Drawing.Size(25, 20);
        this.TexOrXNota.TabIndex = 20;
        this.TexOrXNota.Text = "00";
        this.TexOrXNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexOrXNota_KeyPress);
        this.TexScalaNota.Location = new System.Drawing.Point(78, 1);
        this.TexScalaNota.MaxLength = 2;
        this.TexScalaNota.Name = "TexScalaNota";
        this.TexScalaNota.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.TexScalaNota.Size = new System.Drawing.Size(25, 20);
        this.TexScalaNota.TabIndex = 18;
        this.TexScalaNota.Text = "00";
        this.TexScalaNota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexScalaNota_KeyPress);
        this.label19.AutoSize = true;
        this.label19.Location = new System.Drawing.Point(196, 5);
        this.label19.Name = "label19";
        this.label19.Size = new System.Drawing.Size(46, 13);
        this.label19.TabIndex = 154;
        this.label19.Text = "Origine :";
        this.label19.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.PanPosMsgArchivio.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.PanPosMsgArchivio.Controls.Add(this.RadMsgEntrambi);
        this.PanPosMsgArchivio.Controls.Add(this.RadMsgSfondo);
        this.PanPosMsgArchivio.Controls.Add(this.RadMsgFoglio);
        this.PanPosMsgArchivio.Location = new System.Drawing.Point(122, 117);
        this.PanPosMsgArchivio.Name = "PanPosMsgArchivio";
        this.PanPosMsgArchivio.Size = new System.Drawing.Size(219, 28);
        this.PanPosMsgArchivio.TabIndex = 23;
        this.RadMsgEntrambi.AutoSize = true;
        this.RadMsgEntrambi.Location = new System.Drawing.Point(127, 8);
        this.RadMsgEntrambi.Name = "RadMsgEntrambi";
        this.RadMsgEntrambi.Size = new System.Drawing.Size(66, 17);
        this.RadMsgEntrambi.TabIndex = 26;
        this.RadMsgEntrambi.Text = "Entrambi";
        this.RadMsgEntrambi.UseVisualStyleBackColor = true;
        this.RadMsgSfondo.AutoSize = true;
        this.RadMsgSfondo.Location = new System.Drawing.Point(62, 8);
        this.RadMsgSfondo.Name = "RadMsgSfondo";
        this.RadMsgSfondo.Size = new System.Drawing.Size(59, 17);
        this.RadMsgSfondo.TabIndex = 25;
        this.RadMsgSfondo.Text = "Sfondo";
        this.RadMsgSfondo.UseVisualStyleBackColor = true;
        this.RadMsgFoglio.AutoSize = true;
        this.RadMsgFoglio.Checked = true;
        this.RadMsgFoglio.Location = new System.Drawing.Point(3, 8);
        this.RadMsgFoglio.Name = "RadMsgFoglio";
        this.RadMsgFoglio.Size = new System.Drawing.Size(53, 17);
        this.RadMsgFoglio.TabIndex = 24;
        this.RadMsgFoglio.TabStop = true;
        this.RadMsgFoglio.Text = "Foglio";
        this.RadMsgFoglio.UseVisualStyleBackColor = true;
        this.RadMsgNota.AutoSize = true;
        this.RadMsgNota.Checked = true;
        this.RadMsgNota.Location = new System.Drawing.Point(125, 22);
        this.RadMsgNota.Name = "RadMsgNota";
        this.RadMsgNota.Size = new System.Drawing.Size(48, 17);
        this.RadMsgNota.TabIndex = 11;
        this.RadMsgNota.TabStop = true;
        this.RadMsgNota.Text = "Nota";
        this.RadMsgNota.UseVisualStyleBackColor = true;
        this.RadMsgNota.CheckedChanged += new System.EventHandler(RadMsgNota_CheckedChanged);
        this.CheCustomMsg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.CheCustomMsg.AutoSize = true;
        this.CheCustomMsg.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.CheCustomMsg.Location = new System.Drawing.Point(277, 49);
        this.CheCustomMsg.Name = "CheCustomMsg";
        this.CheCustomMsg.Size = new System.Drawing.Size(61, 17);
        this.CheCustomMsg.TabIndex = 14;
        this.CheCustomMsg.Text = "Custom";
        this.CheCustomMsg.UseVisualStyleBackColor = true;
        this.CheCustomMsg.CheckedChanged += new System.EventHandler(CheCustomMsg_CheckedChanged);
        this.LabProprietaMsg.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.LabProprietaMsg.AutoSize = true;
        this.LabProprietaMsg.Location = new System.Drawing.Point(29, 51);
        this.LabProprietaMsg.Name = "LabProprietaMsg";
        this.LabProprietaMsg.Size = new System.Drawing.Size(88, 13);
        this.LabProprietaMsg.TabIndex = 83;
        this.LabProprietaMsg.Text = "Proprietà file 2D :";
        this.CheUtilizzatoMArc.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.CheUtilizzatoMArc.AutoSize = true;
        this.CheUtilizzatoMArc.Location = new System.Drawing.Point(125, 126);
        this.CheUtilizzatoMArc.MinimumSize = new System.Drawing.Size(0, 6);
        this.CheUtilizzatoMArc.Name = "CheUtilizzatoMArc";
        this.CheUtilizzatoMArc.Size = new System.Drawing.Size(103, 17);
        this.CheUtilizzatoMArc.TabIndex = 22;
        this.CheUtilizzatoMArc.Text = "Se non utilizzata";
        this.CheUtilizzatoMArc.UseVisualStyleBackColor = true;
        this.LabPosMsgArchivio.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        this.LabPosMsgArchivio.AutoSize = true;
        this.LabPosMsgArchivio.Location = new System.Drawing.Point(29, 127);
        this.LabPosMsgArchivio.Name = "LabPosMsgArchivio";
        this.LabPosMsgArchivio.Size = new System.Drawing.Size(81, 13);
        this.LabPosMsgArchivio.TabIndex = 82;
        this.LabPosMsgArchivio.Text = "Posizionato su :";
        this.label15.AutoSize = true;
        this.label15.Location = new System.Drawing.Point(29, 24);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(46, 13);
        this.label15.TabIndex = 59;
        this.label15.Text = "Origine :";
        this.RadMsgLivello.AutoSize = true;
        this.RadMsgLivello.Location = new System.Drawing.Point(253, 22);
        this.RadMsgLivello.Name = "RadMsgLivello";
        this.RadMsgLivello.Size = new System.Drawing.Size(55, 17);
        this.RadMsgLivello.TabIndex = 13;
        this.RadMsgLivello.Text = "Livello";
        this.RadMsgLivello.UseVisualStyleBackColor = true;
        this.RadMsgLivello.CheckedChanged += new System.EventHandler(RadMsgLivello_CheckedChanged);
        this.TexMsg.Location = new System.Drawing.Point(125, 97);
        this.TexMsg.Name = "TexMsg";
        this.TexMsg.Size = new System.Drawing.Size(213, 20);
        this.TexMsg.TabIndex = 16;
        this.RadMsgProprieta.AutoSize = true;
        this.RadMsgProprieta.Location = new System.Drawing.Point(180, 22);
        this.RadMsgProprieta.Name = "RadMsgProprieta";
        this.RadMsgProprieta.Size = new System.Drawing.Size(67, 17);
        this.RadMsgProprieta.TabIndex = 12;
        this.RadMsgProprieta.Text = "Proprietà";
        this.RadMsgProprieta.UseVisualStyleBackColor = true;
        this.RadMsgProprieta.CheckedChanged += new System.EventHandler(RadMsgProprieta_CheckedChanged);
        this.LabTipMsg.AutoSize = true;
        this.LabTipMsg.Location = new System.Drawing.Point(29, 100);
        this.LabTipMsg.Name = "LabTipMsg";
        this.LabTipMsg.Size = new System.Drawing.Size(40, 13);
        this.LabTipMsg.TabIndex = 24;
        this.LabTipMsg.Text = "Testo :";
        this.LabTipMsg.TextAlign = System.Drawing.ContentAlignment.TopRight;
        this.ComCampoMsg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.ComCampoMsg.FormattingEnabled = true;
        this.ComCampoMsg.ItemHeight = 13;
        this.ComCampoMsg.Location = new System.Drawing.Point(125, 70);
        this.ComCampoMsg.Name = "ComCampoMsg";
        this.ComCampoMsg.Size = new System.Drawing.Size(213, 21);
        this.ComCampoMsg.TabIndex = 15;
        this.LabCampoMsg.AutoSize = true;
        this.LabCampoMsg.Location = new System.Drawing.Point(29, 73);
        this.LabCampoMsg.Name = "LabCampoMsg";
        this.LabCampoMsg.Size = new System.Drawing.Size(41, 13);
        this.LabCampoMsg.TabIndex = 23;
        this.LabCampoMsg.Text = "Nome :";
        this.GroFormati.Controls.Add(this.ButImpostaPDF);
        this.GroFormati.Controls.Add(this.CheArchivio2D_03);
        this.GroFormati.Controls.Add(this.CheArchivio2D_02);
        this.GroFormati.Controls.Add(this.CheArchivio2D_01);
        this.GroFormati.Location = new System.Drawing.Point(6, 77);
        this.GroFormati.Name = "GroFormati";
        this.GroFormati.Size = new System.Drawing.Size(108, 151);
        this.GroFormati.TabIndex = 4;
        this.GroFormati.TabStop = false;
        this.GroFormati.Text = "Da file 2D";
        this.ButImpostaPDF.Image = (System.Drawing.Image)componentResourceManager.GetObject("ButImpostaPDF.Image");
        this.ButImpostaPDF.Location = new System.Drawing.Point(57, 73);
        this.ButImpostaPDF.Name = "ButImpostaPDF";
        this.ButImpostaPDF.Size = new System.Drawing.Size(35, 25);
        this.ButImpostaPDF.TabIndex = 8;
        this.ButImpostaPDF.UseVisualStyleBackColor = true;
        this.ButImpostaPDF.Click += new System.EventHandler(ButImpostaPDF_Click);
        this.CheArchivio2D_03.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.CheArchivio2D_03.AutoSize = true;
        this.CheArchivio2D_03.Checked = true;
        this.CheArchivio2D_03.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheArchivio2D_03.Location = new System.Drawing.Point(15, 123);
        this.CheArchivio2D_03.Name = "CheArchivio2D_03";
        this.CheArchivio2D_03.Size = new System.Drawing.Size(42, 17);
        this.CheArchivio2D_03.TabIndex = 7;
        this.CheArchivio2D_03.Text = "Dxf";
        this.CheArchivio2D_03.UseVisualStyleBackColor = true;
        this.CheArchivio2D_02.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.CheArchivio2D_02.AutoSize = true;
        this.CheArchivio2D_02.Checked = true;
        this.CheArchivio2D_02.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheArchivio2D_02.Location = new System.Drawing.Point(15, 100);
        this.CheArchivio2D_02.Name = "CheArchivio2D_02";
        this.CheArchivio2D_02.Size = new System.Drawing.Size(48, 17);
        this.CheArchivio2D_02.TabIndex = 6;
        this.CheArchivio2D_02.Text = "Dwg";
        this.CheArchivio2D_02.UseVisualStyleBackColor = true;
        this.CheArchivio2D_01.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        this.CheArchivio2D_01.AutoSize = true;
        this.CheArchivio2D_01.Checked = true;
        this.CheArchivio2D_01.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheArchivio2D_01.Location = new System.Drawing.Point(15, 78);
        this.CheArchivio2D_01.Name = "CheArchivio2D_01";
        this.CheArchivio2D_01.Size = new System.Drawing.Size(42, 17);
        this.CheArchivio2D_01.TabIndex = 5;
        this.CheArchivio2D_01.Text = "Pdf";
        this.CheArchivio2D_01.UseVisualStyleBackColor = true;
        this.GroFiltroAzione.Controls.Add(this.TexMaxValori);
        this.GroFiltroAzione.Controls.Add(this.RadFiltri);
        this.GroFiltroAzione.Controls.Add(this.RadGruppi);
        this.GroFiltroAzione.Controls.Add(this.TexIndValori);
        this.GroFiltroAzione.Controls.Add(this.label1);
        this.GroFiltroAzione.Controls.Add(this.ButIndValori);
        this.GroFiltroAzione.Controls.Add(this.CheRinominaFiltroAz);
        this.GroFiltroAzione.Controls.Add(this.label5);
        this.GroFiltroAzione.Controls.Add(this.LabNumFiltroAz);
        this.GroFiltroAzione.Controls.Add(this.label26);
        this.GroFiltroAzione.Controls.Add(this.ComCValoreFiltroAz);
        this.GroFiltroAzione.Controls.Add(this.ButAggiungiFiltro);
        this.GroFiltroAzione.Controls.Add(this.ButEliminaFiltro);
        this.GroFiltroAzione.Controls.Add(this.label23);
        this.GroFiltroAzione.Location = new System.Drawing.Point(6, 254);
        this.GroFiltroAzione.Name = "GroFiltroAzione";
        this.GroFiltroAzione.Size = new System.Drawing.Size(473, 101);
        this.GroFiltroAzione.TabIndex = 27;
        this.GroFiltroAzione.TabStop = false;
        this.GroFiltroAzione.Text = "Filtro azione da proprietà file 3D ";
        this.TexMaxValori.Location = new System.Drawing.Point(77, 37);
        this.TexMaxValori.MaxLength = 2;
        this.TexMaxValori.Name = "TexMaxValori";
        this.TexMaxValori.Size = new System.Drawing.Size(25, 20);
        this.TexMaxValori.TabIndex = 30;
        this.TexMaxValori.TextChanged += new System.EventHandler(TexMaxValori_TextChanged);
        this.TexMaxValori.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexMaxValori_KeyPress);
        this.RadFiltri.Appearance = System.Windows.Forms.Appearance.Button;
        this.RadFiltri.Checked = true;
        this.RadFiltri.Location = new System.Drawing.Point(317, 0);
        this.RadFiltri.Name = "RadFiltri";
        this.RadFiltri.Size = new System.Drawing.Size(75, 23);
        this.RadFiltri.TabIndex = 29;
        this.RadFiltri.TabStop = true;
        this.RadFiltri.Text = "Filtri";
        this.RadFiltri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.RadFiltri.UseVisualStyleBackColor = true;
        this.RadGruppi.Appearance = System.Windows.Forms.Appearance.Button;
        this.RadGruppi.Location = new System.Drawing.Point(242, 0);
        this.RadGruppi.Name = "RadGruppi";
        this.RadGruppi.Size = new System.Drawing.Size(75, 23);
        this.RadGruppi.TabIndex = 28;
        this.RadGruppi.Text = "Gruppi";
        this.RadGruppi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.RadGruppi.UseVisualStyleBackColor = true;
        this.RadGruppi.CheckedChanged += new System.EventHandler(RadGruppi_CheckedChanged);
        this.TexIndValori.Location = new System.Drawing.Point(383, 37);
        this.TexIndValori.MaxLength = 2;
        this.TexIndValori.Name = "TexIndValori";
        this.TexIndValori.Size = new System.Drawing.Size(25, 20);
        this.TexIndValori.TabIndex = 32;
        this.TexIndValori.Text = "10";
        this.TexIndValori.TextChanged += new System.EventHandler(TexIndValori_TextChanged);
        this.TexIndValori.KeyPress += new System.Windows.Forms.KeyPressEventHandler(TexIndValori_KeyPress);
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(322, 40);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(58, 13);
        this.label1.TabIndex = 155;
        this.label1.Text = "Posizione :";
        this.ButIndValori.Image = (System.Drawing.Image)componentResourceManager.GetObject("ButIndValori.Image");
        this.ButIndValori.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.ButIndValori.Location = new System.Drawing.Point(410, 36);
        this.ButIndValori.Name = "ButIndValori";
        this.ButIndValori.Size = new System.Drawing.Size(24, 22);
        this.ButIndValori.TabIndex = 33;
        this.ButIndValori.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.ButIndValori.Click += new System.EventHandler(ButIndValori_Click);
        this.CheRinominaFiltroAz.AutoSize = true;
        this.CheRinominaFiltroAz.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.CheRinominaFiltroAz.Location = new System.Drawing.Point(220, 39);
        this.CheRinominaFiltroAz.Name = "CheRinominaFiltroAz";
        this.CheRinominaFiltroAz.Size = new System.Drawing.Size(70, 17);
        this.CheRinominaFiltroAz.TabIndex = 31;
        this.CheRinominaFiltroAz.Text = "Rinomina";
        this.CheRinominaFiltroAz.UseVisualStyleBackColor = true;
        this.CheRinominaFiltroAz.CheckedChanged += new System.EventHandler(CheRinominaFiltroAz_CheckedChanged);
        this.label5.AutoSize = true;
        this.label5.Location = new System.Drawing.Point(103, 40);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(12, 13);
        this.label5.TabIndex = 148;
        this.label5.Text = "/";
        this.LabNumFiltroAz.AutoSize = true;
        this.LabNumFiltroAz.Location = new System.Drawing.Point(122, 40);
        this.LabNumFiltroAz.Name = "LabNumFiltroAz";
        this.LabNumFiltroAz.Size = new System.Drawing.Size(13, 13);
        this.LabNumFiltroAz.TabIndex = 147;
        this.LabNumFiltroAz.Text = "0";
        this.label26.AutoSize = true;
        this.label26.Location = new System.Drawing.Point(6, 40);
        this.label26.Name = "label26";
        this.label26.Size = new System.Drawing.Size(62, 13);
        this.label26.TabIndex = 123;
        this.label26.Text = "Max Valori :";
        this.ComCValoreFiltroAz.DropDownWidth = 243;
        this.ComCValoreFiltroAz.FormattingEnabled = true;
        this.ComCValoreFiltroAz.Location = new System.Drawing.Point(77, 63);
        this.ComCValoreFiltroAz.Name = "ComCValoreFiltroAz";
        this.ComCValoreFiltroAz.Size = new System.Drawing.Size(213, 21);
        this.ComCValoreFiltroAz.TabIndex = 34;
        this.ComCValoreFiltroAz.SelectedIndexChanged += new System.EventHandler(ComCValoreFiltroAz_SelectedIndexChanged);
        this.ComCValoreFiltroAz.TextChanged += new System.EventHandler(ComCValoreFiltroAz_TextChanged);
        this.ComCValoreFiltroAz.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ComCValoreFiltroAz_KeyPress);
        this.ButAggiungiFiltro.Location = new System.Drawing.Point(296, 62);
        this.ButAggiungiFiltro.Name = "ButAggiungiFiltro";
        this.ButAggiungiFiltro.Size = new System.Drawing.Size(81, 23);
        this.ButAggiungiFiltro.TabIndex = 35;
        this.ButAggiungiFiltro.Text = "Aggiungi";
        this.ButAggiungiFiltro.UseVisualStyleBackColor = true;
        this.ButAggiungiFiltro.Click += new System.EventHandler(ButAggiungiFiltro_Click);
        this.ButEliminaFiltro.Location = new System.Drawing.Point(383, 62);
        this.ButEliminaFiltro.Name = "ButEliminaFiltro";
        this.ButEliminaFiltro.Size = new System.Drawing.Size(81, 23);
        this.ButEliminaFiltro.TabIndex = 36;
        this.ButEliminaFiltro.Text = "Elimina";
        this.ButEliminaFiltro.UseVisualStyleBackColor = true;
        this.ButEliminaFiltro.Click += new System.EventHandler(ButEliminaFiltro_Click);
        this.label23.AutoSize = true;
        this.label23.Location = new System.Drawing.Point(6, 70);
        this.label23.Name = "label23";
        this.label23.Size = new System.Drawing.Size(39, 13);
        this.label23.TabIndex = 24;
        this.label23.Text = "Valori :";
        this.ButPercorsiFiltro.Location = new System.Drawing.Point(135, 389);
        this.ButPercorsiFiltro.Name = "ButPercorsiFiltro";
        this.ButPercorsiFiltro.Size = new System.Drawing.Size(121, 23);
        this.ButPercorsiFiltro.TabIndex = 39;
        this.ButPercorsiFiltro.Text = "Imposta percorsi...";
        this.ButPercorsiFiltro.UseVisualStyleBackColor = true;
        this.ButPercorsiFiltro.Click += new System.EventHandler(ButPercorsiFiltro_Click);
        this.ButOk.Location = new System.Drawing.Point(300, 389);
        this.ButOk.Name = "ButOk";
        this.ButOk.Size = new System.Drawing.Size(81, 23);
        this.ButOk.TabIndex = 40;
        this.ButOk.Text = "Ok";
        this.ButOk.UseVisualStyleBackColor = true;
        this.ButOk.Click += new System.EventHandler(ButOk_Click);
        this.ButAnnulla.Location = new System.Drawing.Point(388, 389);
        this.ButAnnulla.Name = "ButAnnulla";
        this.ButAnnulla.Size = new System.Drawing.Size(81, 23);
        this.ButAnnulla.TabIndex = 41;
        this.ButAnnulla.Text = "Annulla";
        this.ButAnnulla.UseVisualStyleBackColor = true;
        this.ButAnnulla.Click += new System.EventHandler(ButAnnulla_Click);
        this.ImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
        this.ImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("ImageList1.ImageStream");
        this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.ImageList1.Images.SetKeyName(0, "FrecciaPassiva.png");
        this.ImageList1.Images.SetKeyName(1, "FrecciaAttiva.png");
        this.ButFormati.Location = new System.Drawing.Point(6, 389);
        this.ButFormati.Name = "ButFormati";
        this.ButFormati.Size = new System.Drawing.Size(121, 23);
        this.ButFormati.TabIndex = 38;
        this.ButFormati.Text = "Imposta formati...";
        this.ButFormati.UseVisualStyleBackColor = true;
        this.ButFormati.Click += new System.EventHandler(ButFormati_Click);
        this.CheBloccaImpLoc.AutoSize = true;
        this.CheBloccaImpLoc.Checked = true;
        this.CheBloccaImpLoc.CheckState = System.Windows.Forms.CheckState.Checked;
        this.CheBloccaImpLoc.Location = new System.Drawing.Point(9, 363);
        this.CheBloccaImpLoc.Name = "CheBloccaImpLoc";
        this.CheBloccaImpLoc.Size = new System.Drawing.Size(210, 17);
        this.CheBloccaImpLoc.TabIndex = 37;
        this.CheBloccaImpLoc.Text = "Blocca passaggio a impostazioni Locali";
        this.CheBloccaImpLoc.UseVisualStyleBackColor = true;
        this.CheBloccaImpLoc.CheckedChanged += new System.EventHandler(CheBloccaImpLoc_CheckedChanged);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.ClientSize = new System.Drawing.Size(486, 421);
        base.Controls.Add(this.CheBloccaImpLoc);
        base.Controls.Add(this.ButFormati);
        base.Controls.Add(this.ButOk);
        base.Controls.Add(this.ButAnnulla);
        base.Controls.Add(this.ButPercorsiFiltro);
        base.Controls.Add(this.GroFiltroAzione);
        base.Controls.Add(this.groupBox1);
        this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "FrmGlobali";
        base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Impostazioni Globali";
        base.Load += new System.EventHandler(FrmGlobali_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.GroMsgFile.ResumeLayout(false);
        this.GroMsgFile.PerformLayout();
        this.PanProprietaNota.ResumeLayout(false);
        this.PanProprietaNota.PerformLayout();
        this.PanPosMsgArchivio.ResumeLayout(false);
        this.PanPosMsgArchivio.PerformLayout();
        this.GroFormati.ResumeLayout(false);
        this.GroFormati.PerformLayout();
        this.GroFiltroAzione.ResumeLayout(false);
        this.GroFiltroAzione.PerformLayout();
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
