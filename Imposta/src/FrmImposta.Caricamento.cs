/*
 * Drives the settings window: on load it reads the stored configuration and the global settings
 * key, places the form, and then greys or enables controls to match the loaded values. The event
 * handlers then keep those enable and colour rules in step as the user edits, so most rules appear
 * twice: once in FrmImposta_Load and once in the handler of the control they depend on. Some
 * handlers write straight into the shared Program.CS object. The message colours are held in temp
 * fields and shown in a preview panel. Closing the window ends the whole process.
 */
using Imposta.Lingue;
using System;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using ControlSaveDL;
using System.Diagnostics.Tracing;
using System.Drawing.Text;
using System.Security.Cryptography;
using System.Diagnostics.CodeAnalysis;

namespace Imposta
{
  public partial class FrmImposta : Form
  {

    #region "Eventi Caricamento ,ridimensionamento o cambio testi"

    /// <summary>
    /// Order matters: StartGlobali is true while settings are loaded, so CheGlobale_CheckedChanged,
    /// if fired during loading, skips its lock check. It is cleared only as the last step.
    /// </summary>
    private void FrmImposta_Load(Object sender, EventArgs e)
    {
      TopMost = Program.PrimoPiano;
      MsgFormSelect.MsgSelect.SetDefault();

      StartGlobali = true;
      PanCode.Visible = false;
      // The code panel starts hidden, and its height and the rest of the form height are recorded
      // in fields so the two are known separately.
      this_HeightCode = PanCode.Height;
      this_HeightDati = Height - this_HeightCode;

      Program.CS.LoadCUSTOM();

      gruppo_Filtri = RadGruppi.Checked;

      CaricaImpostazioni();
      // A trailing backslash is added to the global folder path before the key is read, so C:\Imp
      // becomes C:\Imp\.
      ReadChiaveGlobale(Program.CS.SEst.PercorsoImpGlobal + @"\");
      TacSelettore.SelectedIndex = Program.StatSelettore;

      // The stored left and top are passed by reference, so PosizionaForm can write an adjusted
      // position back into Program.CS.
      Program.PosizionaForm(this, ref Program.CS.ImpostaLeft, ref Program.CS.ImpostaTop, base.Width, base.Height);

      string sDisability = "";
      string sCheck = "";

      Program.GestioneEvento = true;
      Program.GestioneInvio = true;

      if (!Program.GestioneEvento | !Program.GestioneInvio)
      {
        if (!Program.GestioneEvento)
          sDisability = Imposta.Lingue.Lingua.Disabilitare_ControlSave;
        if (!Program.GestioneInvio)
          sCheck = Imposta.Lingue.Lingua.Chiudere_SalvaStampaMulti;
        if (sDisability != "" & sCheck != "")
          sDisability = "\n1 ) " + sDisability + "\n2 ) ";
        MsgFormSelect.MsgSelect.Msg(Lingua.Msg_Titolo_002, Program.NewLine(Lingua.Msg_Text_002) + sDisability + sCheck + "\n " , 3, 1, Lingua.Ok);
      }

      ComLingua.Text = Program.LinguaCS;
      CheFormSchermoSE.Visible = Program.MultiSchermi;
      TabControllo3D.Enabled = Program.GestioneEvento;
      TabSaveEst.Enabled = Program.GestioneEvento;
      TabSaveInvio.Enabled = Program.GestioneInvio;
      CheBarraSE.Enabled = Program.CS.Flag_TimerSE;
      NumLatenza.Enabled = Program.CS.Flag_TimerSE;
      CheAutoNascondi.Enabled = Program.CS.Flag_TimerSE;
      ButProprietaPDF.Enabled = Program.RegistroPdf;
      ButImpostaPDF.Enabled = Program.RegistroPdf;

      // From here the enable rules of the CheckedChanged handlers are applied once by hand,
      // because loading a value equal to the control's current state raises no change event.
      GroRevisione.Enabled = CheUsaRev.Checked;
      CheSeparatoreInSide.Enabled = CheUsaSeparatore.Checked;
      LabSepRevisione.Enabled = CheUsaSeparatore.Checked;
      TexSepRevisione.Enabled = CheUsaSeparatore.Checked;
      // The revision text needs all three boxes checked: revision use, 3D control and revision
      // activation.
      CheAttivaRev.Enabled = CheUsaRev.Checked & CheAttivo3D.Checked;
      TexRevisione.Enabled = CheUsaRev.Checked & CheAttivo3D.Checked & CheAttivaRev.Checked;
      CheBarraSchermo.ThreeState = Program.MultiSchermi;
      CheSchermoSE.Visible = Program.MultiSchermi;

      CheMsgForm.Enabled = CheAttivo3D.Checked;
      GroMsgForm.Enabled = CheAttivo3D.Checked & CheMsgForm.Checked;
      // == binds tighter than &, so this reads as "3D active and message form off". Here the
      // message group and the property group are therefore never enabled together.
      GroUseProprieta.Enabled = CheAttivo3D.Checked & CheMsgForm.Checked == false;
      TexFineCodice.Enabled = CheAttivo3D.Checked;
      LabNoteFineCodice.Enabled = CheAttivo3D.Checked;
      // File property update and undo/redo are available when either CheAttivo3D or
      // CheAttivoSaveEst is checked.
      CheAggiornaPropFile.Enabled = CheAttivo3D.Checked | CheAttivoSaveEst.Checked;

      // A label whose field is empty is drawn in Program.NoUseColor to mark the option as unused;
      // a filled field gives the normal text colour.
      LabSepRevisione.ForeColor = (TexSepRevisione.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabNoteFineCodice.ForeColor = (TexFineCodice.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;

      GroUndoRedo.Enabled = CheAttivo3D.Checked | CheAttivoSaveEst.Checked;
      LabKeyOpLunga.ForeColor = (TexOpLunga.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabFiltroUguale.ForeColor = (TexFiltroUguale.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabFiltroDiverso.ForeColor = (TexFiltroDiverso.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;

      CheSviluppi3DAperti.Enabled = CheSviluppiAttivi2D.Checked;
      RadKeySalva.ForeColor = TexKey.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      RadKeyAnnulla.ForeColor = TexKey.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      RadKeyMessaggio.ForeColor = TexKey.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabKeyTutti.ForeColor = TexKeyTutti.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;

      RadKeySalvaInvio3D.ForeColor = TexKey3DInvio.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      RadKeyAnnullaInvio3D.ForeColor = TexKey3DInvio.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      Che3DAperti.Enabled = TexKey3DInvio.Text != "";
      LabKeyTuttiInvio.ForeColor = TexTuttiInvio.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabKeyVediLista.ForeColor = TexVediListaControl.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabInvertApriPas.ForeColor = TexInvertApriPas.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      LabNote.Text = "";

      CheRinominaFiltroAz.Enabled = false;
      ButEliminaFiltro.Enabled = false;
      ButIndValori.Enabled = false;
      ButIndValori.Image = ImageList1.Images[0];
      TexIndValori.Enabled = false;
      // Shows the one-based position of the selected filter value: index 2 shows "3", and no
      // selection (-1) shows a dash.
      TexIndValori.Text = (ComCValoreFiltroAz.SelectedIndex != -1) ? (Convert.ToString(ComCValoreFiltroAz.SelectedIndex + 1)) : "-";
      ButAggiungiFiltro.Enabled = false;
      LabNumFiltroAz.Text = ComCValoreFiltroAz.Items.Count.ToString() ?? "";
      AggiornaAzioniFiltro();

      SetAzioneSave();

      // Selector layout and expiry data are refreshed last, once every control holds its loaded
      // value.
      CambioSelettore();
      VediDatiScadenza();
      StartGlobali = false;
    }

    private void FrmImposta_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Environment.Exit ends the whole process with applicationValoreExit as its exit code, so
      // closing this window shuts the program down, not just the form.
      Environment.Exit(applicationValoreExit);
    }

    private void TexCode_TextChanged(Object sender, EventArgs e)
    {
      PrintCode();
    }

    private void CheAnnuale_CheckedChanged(Object sender, EventArgs e)
    {
      // Besides rebuilding the code, the annual option also changes the expiry data shown.
      PrintCode();
      VediDatiScadenza();
    }

    private void BuGeneraCod_Click(Object sender, EventArgs e)
    {

    }

    private void CheCode_CheckedChanged(Object sender, EventArgs e)
    {
      // Unchecked masks both code fields with asterisks; checked removes the mask, since '\0'
      // means no password character.
      if (CheCode.Checked == false)
      {
        TexCode_A.PasswordChar = Convert.ToChar("*");
        TexCode_B.PasswordChar = Convert.ToChar("*");
      }
      else
      {
        TexCode_A.PasswordChar = '\0';
        TexCode_B.PasswordChar = '\0';
      }
    }

    private void TexAnno_Click(Object sender, EventArgs e)
    {
      TexAnno.SelectAll();
    }

    private void TexAnno_KeyPress(Object sender, KeyPressEventArgs e)
    {
      // Only backspace (character 8) and digits get through; any other key is marked handled and
      // dropped. char.IsNumber also accepts other Unicode number characters, such as superscript
      // digits.
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexAnno_TextChanged(Object sender, EventArgs e)
    {
      PrintCode();
    }

    private void TexMese_Click(Object sender, EventArgs e)
    {
      TexMese.SelectAll();
    }

    private void TexMese_KeyPress(Object sender, KeyPressEventArgs e)
    {
      // Same digit-or-backspace filter as the year field.
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexMese_TextChanged(Object sender, EventArgs e)
    {
      PrintCode();
    }

    private void TexGiorno_Click(Object sender, EventArgs e)
    {
      TexGiorno.SelectAll();
    }

    private void TexGiorno_KeyPress(Object sender, KeyPressEventArgs e)
    {
      // Same digit-or-backspace filter as the year field.
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexGiorno_TextChanged(Object sender, EventArgs e)
    {
      PrintCode();
    }

    private void TexMesiVal_KeyPress(Object sender, KeyPressEventArgs e)
    {
      // Same digit-or-backspace filter; each accepted change rebuilds the code through PrintCode.
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexMesiVal_TextChanged(Object sender, EventArgs e)
    {
      PrintCode();
    }

    private void TexGiorniVal_KeyPress(Object sender, KeyPressEventArgs e)
    {
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexGiorniVal_TextChanged(Object sender, EventArgs e)
    {
      PrintCode();
    }

    #endregion

    #region "Eventi Selettore di scelta"

    private void TacSelettore_SelectedIndexChanged(Object sender, EventArgs e)
    {
      CambioSelettore();
    }

    #endregion

    #region "Eventi Parametri Controllo"

    //Revisione
    private void CheUsaRev_CheckedChanged(Object sender, EventArgs e)
    {
      // Turning revision use on or off changes which message colours apply, so ColoriMessaggio is
      // run again.
      GroRevisione.Enabled = CheUsaRev.Checked;
      CheAttivaRev.Enabled = CheUsaRev.Checked & CheAttivo3D.Checked;
      TexRevisione.Enabled = CheUsaRev.Checked & CheAttivo3D.Checked & CheAttivaRev.Checked;
      ColoriMessaggio();
    }

    private void CheCustomRev_CheckedChanged(Object sender, EventArgs e)
    {
      Set_Proprieta(ComCampoRev, CheCustomRev);
    }

    private void CheUsaSeparatore_CheckedChanged(Object sender, EventArgs e)
    {
      CheSeparatoreInSide.Enabled = CheUsaSeparatore.Checked;
      LabSepRevisione.Enabled = CheUsaSeparatore.Checked;
      TexSepRevisione.Enabled = CheUsaSeparatore.Checked;
    }

    private void TexSepRevisione_KeyPress(Object sender, KeyPressEventArgs e)
    {
      // Each key replaces the whole text, so the separator always holds only the last character
      // typed. The caret goes to the end and the key itself is consumed.
      TexSepRevisione.Text = System.Convert.ToString(e.KeyChar);
      TexSepRevisione.SelectionStart = TexSepRevisione.Text.Length;
      e.Handled = true;
    }

    private void TexSepRevisione_TextChanged(Object sender, EventArgs e)
    {
      LabSepRevisione.ForeColor = (TexSepRevisione.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
    }

    //Visualizzazione
    private void TexHideLivello_TextChanged(object sender, EventArgs e)
    {
      // A blank or whitespace-only level name disables both hide options, and each label also
      // needs its own box checked.
      ChelivHideArchivio.Enabled = (TexHideLivello.Text.Trim() != "");
      ChelivHideInvio.Enabled = (TexHideLivello.Text.Trim() != "");

      LablivHideArchivio.Enabled = (TexHideLivello.Text.Trim() != "") & ChelivHideArchivio.Checked;
      LablivHideInvio.Enabled = (TexHideLivello.Text.Trim() != "") & ChelivHideInvio.Checked;
    }

    private void CheTimerSE_CheckedChanged(object sender, EventArgs e)
    {
      // Same three controls that the load step enables from Program.CS.Flag_TimerSE, now following
      // the checkbox.
      CheBarraSE.Enabled = CheTimerSE.Checked;
      NumLatenza.Enabled = CheTimerSE.Checked;
      CheAutoNascondi.Enabled = CheTimerSE.Checked;
    }

    private void CheBarraSchermo_CheckedChanged(object sender, EventArgs e)
    {
      // CheBarraSchermo and CheBarraSE exclude each other: checking one clears the other. The
      // cleared box's handler acts only on true, so there is no loop. With ThreeState on, Checked
      // is also true in the indeterminate state.
      if (CheBarraSchermo.Checked == true)
        CheBarraSE.Checked = false;
    }

    private void CheBarraSE_CheckedChanged(object sender, EventArgs e)
    {
      if (CheBarraSE.Checked == true)
        CheBarraSchermo.Checked = false;
    }

    private void CheSalvaUscita_CheckedChanged(object sender, EventArgs e)
    {
      // Written straight into Program.CS the moment the box changes, not when the window closes.
      Program.CS.SaveExit = CheSalvaUscita.Checked;
    }

    #endregion

    #region "Eventi Impostazioni Varie"

    private void CheAvvisoApertura_Click(object sender, EventArgs e)
    {
      // After one click the box is forced on and locked, so it cannot be switched off again while
      // this window is open.
      CheAvvisoApertura.Checked = true;
      CheAvvisoApertura.Enabled = false;
    }

    private void TexUndoRedo_TextChanged(object sender, EventArgs e)
    {
      // Prefixing "0" lets an empty box parse as 0, and "25" becomes "025", which is 25. A value
      // of zero greys the label.
      LabUndoRedo.ForeColor = Convert.ToInt16("0" + TexUndoRedo.Text) != 0 ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexUndoRedo_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexVediBarraControl_TextChanged(object sender, EventArgs e)
    {
      TexVediBarraControl.ForeColor = TexVediBarraControl.Text != "" ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexVediBarraControl_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Every typed character is discarded, so the text of this box does not change through
      // typing.
      e.Handled = true;
    }

    private void TexVediBarraCar_KeyPress(object sender, KeyPressEventArgs e)
    {
      // The typed character is upper-cased and kept only if it names a Keys value: 'a' becomes "A"
      // and is kept, while '?' empties the box. Enum.TryParse also accepts numeric text, so digits
      // pass as well.
      string sTasto = Convert.ToString(e.KeyChar).ToUpper();
      Keys key;
      if (!Enum.TryParse(sTasto, out key)) sTasto = "";
      TexVediBarraCar.Text = sTasto;
      TexVediBarraCar.SelectionStart = TexVediBarraCar.Text.Length;
      e.Handled = true;
    }

    private void TexOpLunga_TextChanged(object sender, EventArgs e)
    {
      LabKeyOpLunga.ForeColor = (TexOpLunga.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexOpLunga_KeyPress(object sender, KeyPressEventArgs e)
    {
      e.Handled = true;
    }

    private void TexMaxPercorsi_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (!(e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0)))
        e.Handled = true;
    }

    private void TexMaxPercorsiRec_TextChanged(object sender, EventArgs e)
    {
      // Same "0"-prefix parse as the undo field: an empty box or zero greys the label.
      LabMaxPercorsiRec.ForeColor = Convert.ToInt16("0" + TexMaxPercorsiRec.Text) != 0 ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
    }

    private void TexMaxPercorsiSave_TextChanged(object sender, EventArgs e)
    {
      {
        LabMaxPercorsiSave.ForeColor = Convert.ToInt16("0" + TexMaxPercorsiSave.Text) != 0 ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
      }
    }

    #endregion

    #region "Eventi Punzonatura 3D "

    private void TexFineCodice_TextChanged(object sender, EventArgs e)
    {
      LabNoteFineCodice.ForeColor = (TexFineCodice.Text != "") ? System.Drawing.SystemColors.ControlText : Program.NoUseColor;
    }

    private void ButProprietaPDF_Click(object sender, EventArgs e)
    {
      FrmImpostaPdf f = new FrmImpostaPdf();
      PosizionaFormMouse(f, 200, f.Height + 20);
      // Tag 0 is handed to FrmImpostaPdf for this call. The dialog is modal and is disposed as
      // soon as it closes.
      f.Tag = 0;
      f.TopMost = Program.PrimoPiano;
      f.ShowDialog();
      f.Dispose();
    }

    private void ButPropCustom_Click(object sender, EventArgs e)
    {
      // The selected field name is saved before the dialog and restored at the end, so the refresh
      // through Set_Proprieta does not lose the user's choice.
      string sCampo = ComCampoFiltroAz.Text;
      FrmCustom f = new FrmCustom();
      PosizionaFormMouse(f, 250, f.Height + 20);
      f.TopMost = Program.PrimoPiano;
      f.ShowDialog();
      f.Dispose();
      Set_Proprieta(ComCampoFiltroAz, CheCustomFiltroAz, true);
      VisibilitaNotaFiltrLista();
      ComCampoFiltroAz.Text = sCampo;
    }

    private void ButImpostaSalvataggi_Click(object sender, EventArgs e)
    {
      FrmSetSalvataggi f = new FrmSetSalvataggi();
      PosizionaFormMouse(f, 300, f.Height + 20);
      f.TopMost = Program.PrimoPiano;
      f.ShowDialog();
      f.Dispose();
      // DefinizioneFormati runs only after the modal dialog has closed, so any changes made there
      // show in this window.
      DefinizioneFormati();
    }

    private void CheAttivo3D_CheckedChanged(object sender, EventArgs e)
    {
      // Applies the same 3D-dependent rules as the load step, so the form looks the same whether a
      // value was loaded or changed by hand.
      LabTitolo3D.Enabled = CheAttivo3D.Checked;
      TexTitolo3D.Enabled = CheAttivo3D.Checked;
      LabContrCodice.Enabled = CheAttivo3D.Checked;
      LabMessaggi.Enabled = CheAttivo3D.Checked;
      TexCodice.Enabled = CheAttivo3D.Checked;

      CheUseProprieta.Enabled = CheAttivo3D.Checked;
      CheMsgForm.Enabled = CheAttivo3D.Checked;
      GroMsgForm.Enabled = CheAttivo3D.Checked & CheMsgForm.Checked;
      GroUseProprieta.Enabled = CheAttivo3D.Checked & CheMsgForm.Checked == false;
      CheAttivaRev.Enabled = CheUsaRev.Checked & CheAttivo3D.Checked;
      TexRevisione.Enabled = CheUsaRev.Checked & CheAttivo3D.Checked & CheAttivaRev.Checked;
      TexFineCodice.Enabled = CheAttivo3D.Checked;
      LabFineCodice.Enabled = CheAttivo3D.Checked;
      LabNoteFineCodice.Enabled = CheAttivo3D.Checked;
      CheAggiornaPropFile.Enabled = CheAttivo3D.Checked | CheAttivoSaveEst.Checked;
      GroUndoRedo.Enabled = CheAttivo3D.Checked | CheAttivoSaveEst.Checked;
    }

    private void CheAttivaRev_CheckedChanged(object sender, EventArgs e)
    {
      TexRevisione.Enabled = CheAttivaRev.Checked;
    }

    private void CheUseProprieta_CheckedChanged(object sender, EventArgs e)
    {
      // CheUseProprieta and CheMsgForm are kept as opposites. This sets the other box, whose
      // handler sets this one to the value it already has. Since CheckedChanged fires only on a
      // real change, the pair settles after one round.
      CheMsgForm.Checked = CheUseProprieta.Checked == false;
      GroUseProprieta.Enabled = CheMsgForm.Checked == false;
      GroMsgForm.Enabled = CheMsgForm.Checked;
    }

    private void CheCustomCod_CheckedChanged(object sender, EventArgs e)
    {
      Set_Proprieta(ComCampoCod, CheCustomCod);
    }

    private void CheMsgForm_CheckedChanged(object sender, EventArgs e)
    {
      CheUseProprieta.Checked = CheMsgForm.Checked == false;
      GroUseProprieta.Enabled = CheMsgForm.Checked == false;
      GroMsgForm.Enabled = CheMsgForm.Checked;
    }

    private void RadColCodice_CheckedChanged(object sender, EventArgs e)
    {
      // Both radio handlers run the same code and each reads RadColCodice, so the outcome depends
      // only on the final choice. The preview then switches between the code colour set and the
      // revision colour set kept in the temp fields.
      Program.CS.C3D.CodForm_ColorCodice = RadColCodice.Checked;
      if (Program.CS.C3D.CodForm_ColorCodice)
      {
        PanColForm.BackColor = tempCodForm_CodColFondo;
        labColTitolo.ForeColor = tempCodForm_CodColTitolo;
        labColNote.ForeColor = tempCodForm_CodColNote;
      }
      else
      {
        PanColForm.BackColor = tempCodForm_RevColFondo;
        labColTitolo.ForeColor = tempCodForm_RevColTitolo;
        labColNote.ForeColor = tempCodForm_RevColNote;
      }
    }

    private void RadColRevisione_CheckedChanged(object sender, EventArgs e)
    {
      // Same body as RadColCodice_CheckedChanged, kept so either radio refreshes the preview.
      Program.CS.C3D.CodForm_ColorCodice = RadColCodice.Checked;
      if (Program.CS.C3D.CodForm_ColorCodice)
      {
        PanColForm.BackColor = tempCodForm_CodColFondo;
        labColTitolo.ForeColor = tempCodForm_CodColTitolo;
        labColNote.ForeColor = tempCodForm_CodColNote;
      }
      else
      {
        PanColForm.BackColor = tempCodForm_RevColFondo;
        labColTitolo.ForeColor = tempCodForm_RevColTitolo;
        labColNote.ForeColor = tempCodForm_RevColNote;
      }
    }

    private void ButColFondo_Click(object sender, EventArgs e)
    {
      // The dialog starts from the current colour and its result is not checked, so cancelling
      // writes the same colour back. The new colour goes into whichever set, code or revision, the
      // radios have selected.
      ColorDialog1.Color = PanColForm.BackColor;
      // A new form is passed as owner with TopMost set from Program.PrimoPiano, so the dialog can
      // appear above this window when it is kept in front.
      using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
        ColorDialog1.ShowDialog(proprietario);
      PanColForm.BackColor = ColorDialog1.Color;
      if (Program.CS.C3D.CodForm_ColorCodice)
      {
        tempCodForm_CodColFondo = ColorDialog1.Color;
      }
      else { tempCodForm_RevColFondo = ColorDialog1.Color; }
    }

    private void ButColTitolo_Click(object sender, EventArgs e)
    {
      ColorDialog1.Color = labColTitolo.ForeColor;
      using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
        ColorDialog1.ShowDialog(proprietario);
      labColTitolo.ForeColor = ColorDialog1.Color;
      if (Program.CS.C3D.CodForm_ColorCodice)
      {
        tempCodForm_CodColTitolo = ColorDialog1.Color;
      }
      else { tempCodForm_RevColTitolo = ColorDialog1.Color; }
    }

    private void ButColNote_Click(object sender, EventArgs e)
    {
      ColorDialog1.Color = labColNote.ForeColor;
      using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
        ColorDialog1.ShowDialog(proprietario);
      labColNote.ForeColor = ColorDialog1.Color;
      if (Program.CS.C3D.CodForm_ColorCodice)
      {
        tempCodForm_CodColNote = ColorDialog1.Color;
      }
      else { tempCodForm_RevColNote = ColorDialog1.Color; }
    }

    #endregion

    #region "Eventi Control Save"


    private void CheAttivoSaveEst_CheckedChanged(Object sender, EventArgs e)
    {
      // Both this box and CheModalitaInvio feed SetAzioneSave, which re-evaluates the save options
      // from their combined state.
      SetAzioneSave();
    }

    private void CheModalitaInvio_CheckedChanged(object sender, EventArgs e)
    {
      SetAzioneSave();
    }

    private void CheFilePercorso3D_CheckedChanged(Object sender, EventArgs e)
    {
      // The directory option needs its parent option both enabled and checked;
      // CheGlobale_CheckedChanged disables the parent whenever a global path is in use.
      CheFilePercorsoDir3D.Enabled = CheFilePercorso3D.Enabled & CheFilePercorso3D.Checked;
    }

    //Percorso globale

    private void CheGlobale_CheckedChanged(Object sender, EventArgs e)
    {
      // During loading the lock check is skipped. After loading, if the global settings are locked
      // and a global key exists, unchecking is undone. Setting Checked back to true reruns this
      // handler, which applies the global layout, and this call then returns after the message.
      if (StartGlobali == false)
      {
        if (Program.CS.SEst.ImpostaGlobalBlock & CheGlobale.Checked == false & ControlSaveDL.ControlSave.ChiaveGLOBALI != "")
        {
          CheGlobale.Checked = true;
          MsgFormSelect.MsgSelect.Msg(Lingua.Msg_Titolo_017, Program.NewLine(Lingua.Msg_Text_019), 3, 1, Lingua.Ok);
          return;
        }
      }

      CambioSelettore();   //Messo anche altrove ma qua serve perchè cambia il percorso globale e quindi va aggiornato il nome della chiave CheChiaveFile
      // A global path turns off the local save options, formats and file messages. It turns on the
      // path, browse and global settings controls and CheFiltriLocali.
      CheFileSalvati.Enabled = !CheGlobale.Checked;
      CheFilePercorso3D.Enabled = !CheGlobale.Checked;
      CheFilePercorsoDir3D.Enabled = CheFilePercorso3D.Enabled & CheFilePercorso3D.Checked;

      LabPercorso.Enabled = CheGlobale.Checked;
      TexPercorsoGlobal.Enabled = CheGlobale.Checked;
      ButBrowseGlob.Enabled = CheGlobale.Checked;
      ButImpGlobali.Enabled = CheGlobale.Checked;
      RadKeyMessaggio.Enabled = !CheGlobale.Checked;
      GroFormati.Enabled = !CheGlobale.Checked;
      CheMsgFile.Enabled = !CheGlobale.Checked;
      GroMsgFile.Enabled = !CheGlobale.Checked;
      ButImpostaSave.Enabled = !CheGlobale.Checked;

      CheFiltriLocali.Enabled = CheGlobale.Checked;
    }

    private void TexPercorsoGlobal_MouseDoubleClick(Object sender, MouseEventArgs e)
    {
      // Only a non-empty path chosen with Ok replaces the current text, so a cancelled dialog or
      // an empty selection leaves the field unchanged.
      using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
      {
        if (FolderBrowserDialog1.ShowDialog(proprietario) != DialogResult.OK) return;
      }
      string sNuovoPercorso = FolderBrowserDialog1.SelectedPath;
      if (sNuovoPercorso != "")
      {
        TexPercorsoGlobal.Text = sNuovoPercorso;
      }
    }

    private void ButBrowseGlob_Click(Object sender, EventArgs e)
    {
      // Same folder choice as double-clicking the path field.
      using (var proprietario = new Form() { TopMost = Program.PrimoPiano, TopLevel = Program.PrimoPiano })
      {
        if (FolderBrowserDialog1.ShowDialog(proprietario) != DialogResult.OK) return;
      }
      string sNuovoPercorso = FolderBrowserDialog1.SelectedPath;
      if (sNuovoPercorso != "")
      {
        TexPercorsoGlobal.Text = sNuovoPercorso;
      }
    }

    #endregion

  }
}
