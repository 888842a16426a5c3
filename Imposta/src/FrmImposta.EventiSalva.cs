/*
 * Event handlers for the settings form, all sharing the Program.CS settings object and
 * ControlSave.ChiaveGLOBALI as common state. The global settings button first normalizes and
 * checks the global folder. It then either sets up that folder with a new key or checks the
 * entered key before opening FrmGlobali. Filter values live in the ComCValoreFiltroAz combo, where
 * the user adds, renames, reorders and deletes them. Each view keeps its data in separate gr_ and
 * fi_ fields, swapped through ImpostaDatiFiltri when the view changes. OK runs any needed key
 * check, stores and validates the filters, saves and exits with code 0; Cancel exits with code 1.
 */
using ControlSaveDL;
using Imposta.Lingue;
using MsgFormSelect;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Imposta;

public partial class FrmImposta : Form
{
    private void ButImpGlobali_Click(object sender, EventArgs e)
    {
        // Richiesta della chiave
        TopMost = false;
        // The dialog is created before the try so that the finally can dispose it on every return
        // path.
        var fchiave = new FrmChiave();
        try
        {
            PosizionaFormMouse(fchiave, 200, -20);
            var percorsoGlob = TexPercorsoGlobal.Text;
            // Adds a trailing backslash when one is missing, e.g. "C:\Dati" becomes "C:\Dati\". An
            // empty box stays empty, because LastIndexOf returns -1 and Length - 1 is also -1.
            if (!percorsoGlob.LastIndexOf("\\").Equals(percorsoGlob.Length - 1)) percorsoGlob += "\\";
            // Rejects a missing folder, a blank box, or any path with a doubled backslash, such as
            // a UNC path "\\server\share\". The non-short-circuit | evaluates all three tests.
            if (!Directory.Exists(percorsoGlob) | TexPercorsoGlobal.Text.Trim() == "" | percorsoGlob.Contains(@"\\"))
            {
                MsgSelect.Msg(Lingua.Msg_Titolo_003, Program.NewLine(Lingua.Msg_Text_003), 3, 1, Lingua.Ok, "", "");
                return;
            }

            // When ReadChiaveGlobale returns false, the folder is set up from scratch. The path
            // list is emptied and saved with this folder as the global one, defaults are loaded
            // and written, and a new key is collected.
            if (!ReadChiaveGlobale(percorsoGlob))
            {
                Program.CS.listPercorsi.Clear();
                Program.CS.DirPercorsi_Global = percorsoGlob;
                var fdirlist = Program.CS.SalvaPercorsi(true, Program.CS.listPercorsi);
                // A failed save of the path list stops here, before any global INI is written.
                if (!fdirlist)
                {
                    MsgSelect.Msg(Lingua.Msg_Titolo_005, Program.NewLine(Lingua.Msg_Text_005), 3, 1, Lingua.Ok, "", "");
                    return;
                }

                Program.CS.LoadINI_Global_Default();
                Program.CS.SalvaINI_Global();
                // The in-memory key is emptied before the key dialog opens, so the store starts
                // unkeyed in memory.
                ControlSave.ChiaveGLOBALI = "";
                fchiave.TopMost = Program.PrimoPiano;
                // An empty Tag opens the key dialog in its normal mode; ButOk_Click passes
                // "Percorso" instead.
                fchiave.Tag = "";
                fchiave.ShowDialog();
                // A null key text means the dialog was left without a key; the return skips
                // FrmGlobali, and the finally still runs.
                if (Program.TestoChiaveGLOBALI == null) return;

                // Settings are reloaded before the encoded new key is set, so the following save
                // writes the reloaded settings together with that key.
                Program.CS.LoadINI_Global(true);
                ControlSave.ChiaveGLOBALI = Program.CS.ValoreCodeUtente(Program.TestoNewChiaveGLOBALI, false);
                Program.CS.SalvaINI_Global();
            }
            else
            {
                fchiave.TopMost = Program.PrimoPiano;
                fchiave.Tag = "";
                fchiave.ShowDialog();
                // When ChiaveSoloLetura is true, no case matches, and control goes straight to
                // FrmGlobali without any key comparison.
                switch (Program.ChiaveSoloLetura)
                {
                    case false when Program.TestoChiaveGLOBALI == null:
                        return;
                    case false:
                    {
                        string Testo;
                        // Different old and new key texts mean a key change. The entered old key,
                        // encoded with ValoreCodeUtente, must equal the stored key before the
                        // change is offered.
                        if (Program.TestoNewChiaveGLOBALI != Program.TestoChiaveGLOBALI)
                        {
                            Testo = Program.CS.ValoreCodeUtente(Program.TestoChiaveGLOBALI, false);
                            if (Testo == ControlSave.ChiaveGLOBALI)
                            {
                                // Testo equals the stored key at this point, so an empty Testo
                                // means the store had no key yet and selects the first message.
                                if (Testo == "")
                                    Testo = Lingua.Msg_Text_020_a;
                                else
                                    Testo = Lingua.Msg_Text_020_b;

                                // A result of 0 is the first button, Si. Answering No keeps the
                                // old key, but the flow still reaches FrmGlobali.
                                if (MsgSelect.Msg(Lingua.Msg_Titolo_006, Program.NewLine(Testo), 2, 0, Lingua.Si, Lingua.No, "", "") == 0)
                                {
                                    Program.CS.LoadINI_Global(true);
                                    ControlSave.ChiaveGLOBALI = Program.CS.ValoreCodeUtente(Program.TestoNewChiaveGLOBALI, false);
                                    Program.CS.SalvaINI_Global();
                                }
                            }
                            else
                            {
                                MsgSelect.Msg(Lingua.Msg_Titolo_006, Program.NewLine(Lingua.Msg_Text_006), 3, 1, Lingua.Ok, "", "");
                                return;
                            }
                        }
                        else
                        {
                            Testo = Program.CS.ValoreCodeUtente(Program.TestoChiaveGLOBALI, false);
                            // With equal texts the entered key must match the stored one, unless
                            // the stored key is empty. In that case any entry passes, e.g. stored
                            // "" and entered "abc" is accepted.
                            if (Testo != ControlSave.ChiaveGLOBALI & ControlSave.ChiaveGLOBALI != "")
                            {
                                MsgSelect.Msg(Lingua.Msg_Titolo_006, Program.NewLine(Lingua.Msg_Text_006), 3, 1, Lingua.Ok, "", "");
                                return;
                            }
                        }

                        break;
                    }
                }
            }

            // OK starts disabled, and Tag receives the box text as typed, not the normalized
            // percorsoGlob.
            var FImpGl = new FrmGlobali();
            FImpGl.ButOk.Enabled = false;
            FImpGl.Tag = TexPercorsoGlobal.Text;
            PosizionaFormMouse(FImpGl, 300, FImpGl.Height - 120);
            FImpGl.TopMost = Program.PrimoPiano;
            FImpGl.ShowDialog();
            FImpGl.Dispose();
        }
        finally
        {
            TopMost = Program.PrimoPiano;
            fchiave.Dispose();
        }
    }

    /// <summary>
    /// The label shows the normal text colour while the box has content and NoUseColor while it is
    /// empty. The same rule is used by the other TextChanged handlers below.
    /// </summary>
    private void TexFiltroUguale_TextChanged(object sender, EventArgs e)
    {
        LabFiltroUguale.ForeColor = TexFiltroUguale.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexFiltroDiverso_TextChanged(object sender, EventArgs e)
    {
        LabFiltroDiverso.ForeColor = TexFiltroDiverso.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    /// <summary>
    /// Every typed character is swallowed, so the text changes only when code assigns it.
    /// </summary>
    private void TexKey_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
    }

    private void TexKey_TextChanged(object sender, EventArgs e)
    {
        // All three key-action radio buttons share the greying rule of the hotkey box.
        RadKeySalva.ForeColor = TexKey.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
        RadKeyAnnulla.ForeColor = TexKey.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
        RadKeyMessaggio.ForeColor = TexKey.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexKeyTutti_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
    }

    private void TexKeyTutti_TextChanged(object sender, EventArgs e)
    {
        LabKeyTutti.ForeColor = TexKeyTutti.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    private void ButImpostaPDF_Click(object sender, EventArgs e)
    {
        // Tag 1 is passed to the PDF settings form, which is disposed once its dialog closes.
        var F = new FrmImpostaPdf();
        PosizionaFormMouse(F, 200, F.Height + 20);
        F.Tag = 1;
        F.TopMost = Program.PrimoPiano;
        F.ShowDialog();
        F.Dispose();
    }

    private void CheMsgFile_CheckedChanged(object sender, EventArgs e)
    {
        // The group is enabled by either the checkbox or RadKeyMessaggio.
        // RadKeyMessaggio_CheckedChanged uses the same expression, so whichever control changes
        // last leaves the group in the same state.
        GroMsgFile.Enabled = CheMsgFile.Checked | RadKeyMessaggio.Checked;
        SetCampiMsgArchivio();
    }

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

    private void CheCustomMsg_CheckedChanged(object sender, EventArgs e)
    {
        Set_Proprieta(ComCampoMsg, CheCustomMsg, false);
    }

    /// <summary>
    /// Code 8 is Backspace. Any other character that char.IsNumber rejects is blocked. Pasted text
    /// does not raise KeyPress and is not filtered.
    /// </summary>
    private void TexScalaNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    /// <summary>
    /// The minus sign is accepted for negative angles in any position, not only as the first
    /// character.
    /// </summary>
    private void TexAngoloNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8 | e.KeyChar == '-') return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    /// <summary>
    /// Same digit-only rule as the scale box.
    /// </summary>
    private void TexOrXNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    /// <summary>
    /// Same digit-only rule as the scale box.
    /// </summary>
    private void TexOrYNota_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    private void ButImpostaSave_Click(object sender, EventArgs e)
    {
        // Tag "LOCALE" selects the local path list in FrmPercorsi.
        var FDirList = new FrmPercorsi
        {
            Tag = "LOCALE"
        };
        // Left and top are passed by ref, so PosizionaForm can write an adjusted position back
        // into the stored settings.
        Program.PosizionaForm(FDirList, ref Program.CS.PercorsiLeft,
            ref Program.CS.PercorsiTop, Program.CS.PercorsiWidth, Program.CS.PercorsiHeight);
        FDirList.TopMost = Program.PrimoPiano;
        FDirList.ShowDialog();
        FDirList.Dispose();
    }

    private void TexPercorsoInvio_DoubleClick(object sender, EventArgs e)
    {
        var path = "";

        // A new owner form carries the PrimoPiano top-most state to the folder dialog.
        using var form = new Form { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano };
        if (FolderBrowserDialog1.ShowDialog(form) != DialogResult.OK) return;
        path = FolderBrowserDialog1.SelectedPath;
        // The box takes the path chosen with Ok and is left unchanged when the dialog is
        // cancelled or the path is empty.
        if (path != "")
            TexPercorsoInvio.Text = path;
    }

    private void ButBrowseInvio_Click(object sender, EventArgs e)
    {
        var path = "";

        // Same owner-form approach and SelectedPath handling as the double-click handler above.
        using var form = new Form { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano };
        if (FolderBrowserDialog1.ShowDialog(form) != DialogResult.OK) return;
        path = FolderBrowserDialog1.SelectedPath;
        if (path != "")
            TexPercorsoInvio.Text = path;
    }

    private void CheDirNativa_CheckedChanged(object sender, EventArgs e)
    {
        // Using the native directory disables both the path box and its browse button.
        TexPercorsoInvio.Enabled = !CheDirNativa.Checked;
        ButBrowseInvio.Enabled = !CheDirNativa.Checked;
    }

    private void TexKey3DInvio_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
    }

    private void TexKey3DInvio_TextChanged(object sender, EventArgs e)
    {
        RadKeySalvaInvio3D.ForeColor = TexKey3DInvio.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
        RadKeyAnnullaInvio3D.ForeColor = TexKey3DInvio.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
        // The option for open 3D documents is usable only while a hotkey is assigned.
        Che3DAperti.Enabled = TexKey3DInvio.Text != "";
    }

    private void TexTuttiInvio_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
    }

    private void TexTuttiInvio_TextChanged(object sender, EventArgs e)
    {
        LabKeyTuttiInvio.ForeColor = TexTuttiInvio.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    private void CheMsgFileInvio_CheckedChanged(object sender, EventArgs e)
    {
        // Unlike the archive group, this group depends only on its checkbox.
        GroMsgFileInvio.Enabled = CheMsgFileInvio.Checked;
        SetCampiMsgInvio();
    }

    private void RadMsgNotaInvio_CheckedChanged(object sender, EventArgs e)
    {
        SetCampiMsgInvio();
    }

    private void RadMsgPropInvio_CheckedChanged(object sender, EventArgs e)
    {
        SetCampiMsgInvio();
    }

    private void RadMsgLivInvio_CheckedChanged(object sender, EventArgs e)
    {
        SetCampiMsgInvio();
    }

    private void CheCustomMsgInv_CheckedChanged(object sender, EventArgs e)
    {
        Set_Proprieta(ComCampoMsgInv, CheCustomMsgInv, false);
    }

    /// <summary>
    /// Same digit-only rule as TexScalaNota_KeyPress.
    /// </summary>
    private void TexScalaNotaInv_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    /// <summary>
    /// Same as the angle box above: digits, Backspace and a minus sign in any position.
    /// </summary>
    private void TexAngoloNotaInv_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8 | e.KeyChar == '-') return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    private void TexOrXNotaInv_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    private void TexOrYNotaInv_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    private void RadKeyMessaggio_CheckedChanged(object sender, EventArgs e)
    {
        // Same expression as CheMsgFile_CheckedChanged, kept in step from the radio-button side.
        GroMsgFile.Enabled = CheMsgFile.Checked | RadKeyMessaggio.Checked;
    }

    private void CheSviluppiAttivi2D_CheckedChanged(object sender, EventArgs e)
    {
        CheSviluppi3DAperti.Enabled = CheSviluppiAttivi2D.Checked;
    }

    private void CheColoreFiltro_CheckedChanged(object sender, EventArgs e)
    {
        // While checked, the checkbox text is shown in the stored filter colour, as a preview.
        CheColoreFiltro.ForeColor = CheColoreFiltro.Checked
            ? Program.CS.SEst.InvioFiltro_ColTesto
            : SystemColors.WindowText;
        ButColoreFiltro.Enabled = CheColoreFiltro.Checked;
    }

    private void ButColoreFiltro_Click(object sender, EventArgs e)
    {
        // Scelta colore principale
        ColorDialog1.Color = Program.CS.SEst.InvioFiltro_ColTesto;
        // The dialog starts at the stored colour, so closing it without a choice writes the same
        // colour back.
        using var ownerForm = new Form { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano };
        ColorDialog1.ShowDialog(ownerForm);
        CheColoreFiltro.ForeColor = ColorDialog1.Color;
        Program.CS.SEst.InvioFiltro_ColTesto = ColorDialog1.Color;
    }

    private void RadGruppi_CheckedChanged(object sender, EventArgs e)
    {
        // Rinvia dati precedenti
        gruppo_Filtri = !RadGruppi.Checked;
        ImpostaDatiFiltri(false, gruppo_Filtri);

        // Chiama dati attuali
        gruppo_Filtri = !gruppo_Filtri;
        ImpostaDatiFiltri(true, gruppo_Filtri);
    }

    private void CheCustomFiltroAz_CheckedChanged(object sender, EventArgs e)
    {
        // Controllo chiamate da ImpostaDatiFiltri
        if (noEvento) return;

        // Memorizza stato precedente
        if (gruppo_Filtri)
            gr_CheCustomFiltroAz = CheCustomFiltroAz.Checked;
        else
            fi_CheCustomFiltroAz = CheCustomFiltroAz.Checked;

        // The third argument is true here, while the message combos pass false.
        Set_Proprieta(ComCampoFiltroAz, CheCustomFiltroAz, true);
        VisibilitaNotaFiltrLista();
    }

    /// <summary>
    /// Digits and Backspace only.
    /// </summary>
    private void TexMaxValori_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    private void TexMaxValori_TextChanged(object sender, EventArgs e)
    {
        // Any change to the maximum re-evaluates the filter action buttons.
        AggiornaAzioniFiltro();
    }

    private void CheRinominaFiltroAz_CheckedChanged(object sender, EventArgs e)
    {
        // In rename mode the add button becomes OK and needs a selected value, and focus moves to
        // the combo for editing.
        if (CheRinominaFiltroAz.Checked)
        {
            ButAggiungiFiltro.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
            ButAggiungiFiltro.Text = Lingua.Ok;
            ComCValoreFiltroAz.Focus();
        }
        else
        {
            ButAggiungiFiltro.Text = Lingua.Aggiungi;
        }

        AggiornaAzioniFiltro();
    }

    private void TexIndValori_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Controllo caratteri immessi
        if (e.KeyChar == 8) return;
        var keych = e.KeyChar.ToString();
        if (!char.IsNumber(keych, 0))
            e.Handled = true;
    }

    private void TexIndValori_TextChanged(object sender, EventArgs e)
    {
        // Reordering needs a selected value; with no selection the button state is left unchanged.
        if (ComCValoreFiltroAz.SelectedIndex == -1) return;
        // Prefixing "0" turns an empty box into 0 instead of an exception.
        var num = Convert.ToInt32("0" + TexIndValori.Text);
        // Example: "7" with 5 items and index 1 selected clamps to 5, and 5 differs from position
        // 2, so the button is enabled with image 1. A value of 0, or the current position,
        // disables it and shows image 0.
        if (num > ComCValoreFiltroAz.Items.Count) num = ComCValoreFiltroAz.Items.Count;
        ButIndValori.Enabled = num > 0 & num != ComCValoreFiltroAz.SelectedIndex + 1;
        ButIndValori.Image = num > 0 & num != ComCValoreFiltroAz.SelectedIndex + 1
            ? ImageList1.Images[1]
            : ImageList1.Images[0];
    }

    /// <summary>
    /// Swaps the selected value with the one at the typed 1-based position; it does not shift the
    /// values in between. Example: [A,B,C,D] with A selected and "3" typed gives [C,B,A,D], with
    /// index 2 selected. The button is enabled only through TexIndValori_TextChanged, which
    /// requires a selection, so ind is at least 0.
    /// </summary>
    private void ButIndValori_Click(object sender, EventArgs e)
    {
        var list = new string[ComCValoreFiltroAz.Items.Count];
        var num = Convert.ToInt32("0" + TexIndValori.Text);
        var ind = ComCValoreFiltroAz.SelectedIndex;
        switch (num)
        {
            case < 1:
                num = 1;
                break;
            default:
            {
                if (num > ComCValoreFiltroAz.Items.Count) num = ComCValoreFiltroAz.Items.Count;
                break;
            }
        }

        // Writing back the clamped value raises TexIndValori_TextChanged.
        TexIndValori.Text = Convert.ToString(num);
        var i = 0;
        for (; ComCValoreFiltroAz.Items.Count > i; i++)
            list[i] = ComCValoreFiltroAz.Items[i].ToString();
        // Both assignments read from the unchanged Items, so the two values are exchanged
        // correctly.
        list[num - 1] = ComCValoreFiltroAz.Items[ind].ToString();
        list[ind] = ComCValoreFiltroAz.Items[num - 1].ToString();
        ComCValoreFiltroAz.Items.Clear();
        i = 0;
        for (; list.Count() > i; i++)
            ComCValoreFiltroAz.Items.Insert(i, list[i]);
        ButIndValori.Enabled = false;
        ButIndValori.Image = ImageList1.Images[0];
        // Setting the selection raises SelectedIndexChanged, which rewrites the position box with
        // the new position.
        ComCValoreFiltroAz.SelectedIndex = num - 1;
    }

    private void ComCValoreFiltroAz_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Presenta VALORE FILTRO AZIONE
        ComCValoreFiltroAz.Tag = ComCValoreFiltroAz.Text;
        CheRinominaFiltroAz.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
        ButEliminaFiltro.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
        ButIndValori.Enabled = false;
        ButIndValori.Image = ImageList1.Images[0];
        // The position box is editable only with a selection and at least two values, because a
        // single value has nowhere to move. Without a selection it shows "-".
        TexIndValori.Enabled = ComCValoreFiltroAz.SelectedIndex != -1 & ComCValoreFiltroAz.Items.Count > 1;
        TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1
            ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1)
            : "-";
    }

    private void ComCValoreFiltroAz_TextChanged(object sender, EventArgs e)
    {
        AggiornaAzioniFiltro();
    }

    private void ComCValoreFiltroAz_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter acts as the add/OK button, but only while that button is enabled.
        if (e.KeyChar != '\r' | !ButAggiungiFiltro.Enabled) return;
        AggiungiRinominaFiltro();
    }

    private void ButAggiungiFiltro_Click(object sender, EventArgs e)
    {
        AggiungiRinominaFiltro();
    }

    private void ButEliminaFiltro_Click(object sender, EventArgs e)
    {
        // Removal is by trimmed text, so the first item equal to the text is removed. IndexOf is
        // taken before removal so the same position can be reselected.
        var IndAttivo = ComCValoreFiltroAz.SelectedIndex;
        var ItemAttivo = ComCValoreFiltroAz.Text.Trim();
        var IndexItem = ComCValoreFiltroAz.Items.IndexOf(ItemAttivo);

        ComCValoreFiltroAz.Items.Remove(ItemAttivo);
        ButEliminaFiltro.Enabled = ComCValoreFiltroAz.Items.Count > 0;
        ButIndValori.Enabled = false;
        ButIndValori.Image = ImageList1.Images[0];
        TexIndValori.Enabled = ComCValoreFiltroAz.SelectedIndex != -1 & ComCValoreFiltroAz.Items.Count > 1;
        TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1
            ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1)
            : "-";

        CheRinominaFiltroAz.Enabled = ComCValoreFiltroAz.Items.Count > 0;
        // Adding stays possible while the count is below the number in TexMaxValori.
        ButAggiungiFiltro.Enabled = ComCValoreFiltroAz.Items.Count < Convert.ToInt32("0" + TexMaxValori.Text);
        LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count.ToString();

        // The selection stays at the same index when one remains there. Example: deleting B from
        // [A,B,C] leaves [A,C] with index 1 (C) selected. Deleting C at index 2 leaves [A,B]; 2 is
        // not below 2, so the else branch clears the text and resets the controls.
        if (ComCValoreFiltroAz.Items.Count > 0 & IndAttivo < ComCValoreFiltroAz.Items.Count)
        {
            ComCValoreFiltroAz.SelectedIndex = IndAttivo < ComCValoreFiltroAz.Items.Count - 1
                ? IndAttivo
                : ComCValoreFiltroAz.Items.Count - 1;
        }
        else
        {
            ComCValoreFiltroAz.Text = "";
            CheRinominaFiltroAz.Enabled = false;
            CheRinominaFiltroAz.Checked = false;

            // Resetta indice
            ButEliminaFiltro.Enabled = false;
            ButIndValori.Enabled = false;
            ButIndValori.Image = ImageList1.Images[0];
            TexIndValori.Enabled = false;
            TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1
                ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1)
                : "-";
        }

        // With no selection, the deleted value was typed rather than selected. The item that now
        // sits at its old position is selected, e.g. typed "B" in [A,B,C] selects C in [A,C].
        if (IndAttivo == -1)
        {
            if (ComCValoreFiltroAz.Items.Count > IndexItem)
                ComCValoreFiltroAz.SelectedIndex = IndexItem;
            else
                ComCValoreFiltroAz.Text = "";
        }

        if (ComCValoreFiltroAz.Items.Count == 0)
        {
            ComCValoreFiltroAz.Items.Add("");
            ComCValoreFiltroAz.Items.Remove("");
        }

        AggiornaAzioniFiltro();
    }

    private void TexVediListaControl_TextChanged(object sender, EventArgs e)
    {
        LabKeyVediLista.ForeColor = TexVediListaControl.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexVediListaControl_KeyPress(object sender, KeyPressEventArgs e)
    {
        e.Handled = true;
    }

    private void TexVediListaCar_KeyPress(object sender, KeyPressEventArgs e)
    {
        // The uppercased character is kept only if it parses as a Keys value. For example, 'a'
        // becomes "A", and '#' empties the box. Digits are kept as well, because Enum.TryParse
        // accepts numeric text. The box always holds at most one character.
        var KeyConv = Convert.ToString(e.KeyChar).ToUpper();
        if (!Enum.TryParse(KeyConv, out Keys _))
            KeyConv = "";

        TexVediListaCar.Text = KeyConv;
        TexVediListaCar.SelectionStart = TexVediListaCar.Text.Length;
        e.Handled = true;
    }

    private void TexInvertApriPas_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same single-character Keys rule as TexVediListaCar_KeyPress.
        var KeyConv = Convert.ToString(e.KeyChar).ToUpper();
        if (!Enum.TryParse(KeyConv, out Keys _))
            KeyConv = "";

        TexInvertApriPas.Text = KeyConv;
        TexInvertApriPas.SelectionStart = TexInvertApriPas.Text.Length;
        e.Handled = true;
    }

    private void TexInvertApriPas_TextChanged(object sender, EventArgs e)
    {
        LabInvertApriPas.ForeColor = TexInvertApriPas.Text != "" ? SystemColors.ControlText : Program.NoUseColor;
    }

    private void CheFiltroPercorsi_CheckedChanged(object sender, EventArgs e)
    {
        GroFiltroPercorso.Enabled = CheFiltroPercorsi.Checked;
    }

    private void ButPercorsiFiltro_Click(object sender, EventArgs e)
    {
        var form = new FrmPercorsiFiltro();
        // Position fields are passed by ref so PosizionaForm can update the stored placement of
        // the path filter dialog.
        Program.PosizionaForm(form, ref Program.CS.PercorsiDirLeft, ref Program.CS.PercorsiDirTop,
            Program.CS.PercorsiDirWidth, Program.CS.PercorsiDirHeight);
        form.TopMost = Program.PrimoPiano;
        form.ShowDialog();
        form.Dispose();
    }

    private void ButOk_Click(object sender, EventArgs e)
    {
        // The key is asked for only when global settings are locked, a key exists, and the global
        // path was changed.
        if (Program.CS.SEst.ImpostaGlobalBlock & ControlSave.ChiaveGLOBALI != "" &&
            TexPercorsoGlobal.Text != Program.CS.SEst.PercorsoImpGlobal)
        {
            TopMost = false;
            var fchiave = new FrmChiave();
            PosizionaFormMouse(fchiave, 200, -20);
            fchiave.TopMost = Program.PrimoPiano;
            // Tag "Percorso" opens the key dialog in its path-change mode.
            fchiave.Tag = "Percorso";
            fchiave.ShowDialog();
            fchiave.Dispose();
            if (Program.TestoChiaveGLOBALI == null) return;

            if (Program.CS.ValoreCodeUtente(Program.TestoChiaveGLOBALI, false) != ControlSave.ChiaveGLOBALI &
                ControlSave.ChiaveGLOBALI != "")
            {
                MsgSelect.Msg(Lingua.Msg_Titolo_006, Program.NewLine(Lingua.Msg_Text_006), 3, 1, Lingua.Ok, "", "");
                return;
            }
        }

        // Filtri
        ImpostaDatiFiltri(false, gruppo_Filtri);
        if (ErroreFiltri())
        {
            // Button 0, Annulla, returns to the form without saving. Button 1, Continua, clears
            // the group filter fields and saves anyway.
            switch (MsgSelect.Msg(Lingua.Msg_Titolo_007, Program.NewLine(Lingua.Msg_Text_007), 3, 1,
                        Lingua.Annulla, Lingua.Continua, "", "")
                   )
            {
                case 0:
                {
                    return;
                }
                case 1:
                {
                    gr_Nome = "";
                    gr_IndPr_Nome = "";
                    gr_CheCustomFiltroAz = false;
                    gr_Tipo = null;
                    break;
                }
            }
        }

        SalvaImpostazioni();
        // Exit code 0 marks a confirmed save; ButAnnulla_Click sets 1 and exits without saving.
        // Close, not Application.Exit: on Mono Application.Exit skips FormClosed, which ends the
        // process with this code.
        applicationValoreExit = 0;
        Close();
    }

    private void ButAnnulla_Click(object sender, EventArgs e)
    {
        applicationValoreExit = 1;
        Close();
    }

    private void PrintCode()
    {
        // The code is built from parts: an optional encoded domain from TexCode_A followed by "*",
        // then either CodeAnno() or the encoded user code from TexCode_B. Example: with
        // CheCompleto off and CheAnnuale on, the label holds only CodeAnno().
        LabCode.Text = "";
        if (CheCompleto.Checked)
            LabCode.Text = Program.CS.ValoreCodeDomain(TexCode_A.Text) + "*";
        if (CheAnnuale.Checked)
            LabCode.Text += CodeAnno();
        else
            LabCode.Text += Program.CS.ValoreCodeUtente(TexCode_B.Text, true);
    }
}
