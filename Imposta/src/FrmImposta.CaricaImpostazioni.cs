/*
 * Fills the settings form's controls from the stored options, then derives which controls are
 * enabled or visible, the message colour preview and the state of the filter-value buttons.
 * CaricaImpostazioni is the entry point and works in a fixed order. DefinizioneFormati labels the
 * format check boxes before their Checked states are set. ColoriMessaggio runs only after the six
 * tempCodForm_* colour fields have been copied. Filter groups and filters are read before
 * ImpostaDatiFiltri receives gruppo_Filtri. AggiornaAzioniFiltro stands apart and recomputes the
 * add, delete and index controls from the filter combo's text, its selection and the rename check
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;


namespace Imposta
{
  public partial class FrmImposta
  {

    // Carica tutti i valori del file impostazioni
    public void CaricaImpostazioni()
    {
      // In caso di file guasto
      if (!Program.CS.LoadINI(false, false))
      {
        // Runs only when LoadINI(false, false) returns false; the user gets a single-button
        // message whose button text is Lingue.Lingua.Esci.
        MsgFormSelect.MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_008, Program.NewLine(Lingue.Lingua.Msg_Text_008),
                                    1, 1, Lingue.Lingua.Esci, "", "", "");
        Application.Exit();
        return;
      }

      // Runs after the LoadINI check, so the global values are loaded on top of the ones just
      // read.
      Program.CS.LoadINI_Global(false);
      LabCode.Text = Program.CS.Code;

      CheTimerSE.Checked      = Program.CS.Flag_TimerSE;
      CheSchermata.Checked    = Program.CS.Flag_Schermata;
      CheFormSchermoSE.Checked= Program.CS.Flag_FormSchermoSE;

      CheBarraRidotta.Checked     = Program.CS.BarraRidotta;
      CheBarraBordo.Checked       = Program.CS.BarraBordo;
      // Mode 2 is the only one shown as Indeterminate, so without multiple screens it is
      // downgraded to 1 before display; a stored 2 then shows as Checked and is saved back as 1 if
      // the settings are written again.
      if(!Program.MultiSchermi && Program.CS.BarraModalita == 2) Program.CS.BarraModalita = 1;
      // Modes 0 and 3 both leave the box unchecked; 3 is told apart by CheBarraSE below. A value
      // outside 0 to 3 leaves CheckState as it already was.
      switch (Program.CS.BarraModalita)
      {
        case 0: case 3: CheBarraSchermo.CheckState = CheckState.Unchecked;
          break;
        case 1: CheBarraSchermo.CheckState = CheckState.Checked;
          break;
        case 2: CheBarraSchermo.CheckState = CheckState.Indeterminate;
          break;
      }
      // Checked only for mode 3, so the two boxes together encode the four modes, e.g. 3 gives
      // CheBarraSchermo unchecked plus CheBarraSE checked.
      CheBarraSE.Checked          = (Program.CS.BarraModalita==3);

      CheSalvaUscita.Checked   = Program.CS.SaveExit;

      CheAutoNascondi.Checked   = Program.CS.AutoNascondi;
      CheAggiornaPropFile.Checked= Program.CS.AggiornaProprieta;
      CheSviluppaTuttiItem.Checked   = Program.CS.SviluppiTuttiItem;

      // Three-way mapping: 0 gives unchecked and editable, exactly 15 gives checked and locked,
      // and any other value, e.g. 4, gives the indeterminate state and stays editable.
      switch (Program.CS.MsgSicurezzaAllert)
      {
        case 0:
            CheAvvisoApertura.CheckState = CheckState.Unchecked;
            CheAvvisoApertura.Enabled    = true;
          break;
        case 15:
            CheAvvisoApertura.CheckState = CheckState.Checked;
            CheAvvisoApertura.Enabled    = false;
          break;
        default:
            CheAvvisoApertura.CheckState = CheckState.Indeterminate;
            CheAvvisoApertura.Enabled    = true;
          break;
      }

      // The control shows the stored value plus one, e.g. a stored 0 appears as 1. NumericUpDown
      // throws ArgumentOutOfRangeException if the result falls outside its Minimum..Maximum.
      NumLatenza.Value  = Program.CS.Latenza + 1;

      TexMaxPercorsiRec.Text = Convert.ToString(Program.CS.MaxDirectoryRec);
      TexMaxPercorsiSave.Text= Convert.ToString(Program.CS.MaxDirectorySav);

      CheUsaRev.Checked = Program.CS.RevisionUse_Flag;
      CheTrimRev.Checked= Program.CS.RevisionUse_Trim;
      // The comparison is exact and case-sensitive, so only "Custom" checks the box. The check box
      // is set before Set_Proprieta receives it, and the combo index is chosen afterwards from the
      // stored type and name. The same order is repeated for the 3D code, the messages and the
      // filter below.
      CheCustomRev.Checked = Program.CS.Revision_Type == "Custom";
      Set_Proprieta(ComCampoRev, CheCustomRev, false);
      Program.CS.ProprietadSetCompoIndex(false, ComCampoRev, Program.CS.Revision_Type, Program.CS.Revision_IndPr_Name);
      CheUsaSeparatore.Checked      = Program.CS.Revision_SepUse;
      CheSeparatoreInSide.Checked   = Program.CS.Revision_SepInSide;
      TexSepRevisione.Text  = Program.CS.Revision_Sep;
      TexRevisione.Text = Program.CS.Revision_Testo;
      TexFineCodice.Text = Program.CS.FineCodice;

      TexHideLivello.Text = Program.CS.NomeHideLivello;
      // Both hide-level check boxes stay disabled when the name is empty or only spaces; their
      // Checked values are loaded further down from the SEst settings.
      ChelivHideArchivio.Enabled = TexHideLivello.Text.Trim() != "";
      ChelivHideInvio.Enabled = TexHideLivello.Text.Trim() != "";

      TexUndoRedo.Text = Convert.ToString(Program.CS.FileUndoMax);
      CheUndoInChiusura.Checked = Program.CS.FileUndoInChiusura;
      CheUndoRedoChiusi.Checked = Program.CS.FileUndoChiusi;
      CheUndoRedoDuplicati.Checked = Program.CS.FileUndoDuplicati;

      TexVediBarraControl.Text = Program.CS.TastoKeyVediBarraControl;
      TexVediBarraCar.Text= Program.CS.TastoKeyVediBarraCar;
      TexOpLunga.Text = Program.CS.TastoKeyOpLunga;


      // Sets the Text of the archive and send format check boxes; their Checked values are
      // assigned afterwards.
      DefinizioneFormati();

      CheAttivo3D.Checked       = Program.CS.C3D.Active;
      TexTitolo3D.Text      = Program.CS.C3D.Titolo;
      CheTavoleNoSave.Checked = Program.CS.C3D.ContrTavoleNoSave;

      CheMsgForm.Checked    = Program.CS.C3D.CodForm_Active;
      // NumericUpDown.Value is decimal, hence the cast.
      NumTraspForm.Value    = (decimal)Program.CS.C3D.CodForm_Trasp;
      CheNoRipeti.Checked   = Program.CS.C3D.CodForm_NoRipeti;
      CheAuto.Checked       = Program.CS.C3D.CodForm_Auto;
      CheCentro.Checked     = Program.CS.C3D.CodForm_Center;
      CheRidotto.Checked    = Program.CS.C3D.CodForm_Ridotto;
      CheOrigineDx.Checked  = Program.CS.C3D.CodForm_OrigineDx;
      CheSchermoSE.Checked  = Program.CS.C3D.CodForm_SchermoSE;

      RadColCodice.Checked  = Program.CS.C3D.CodForm_ColorCodice;
      // The two radios are always set as opposites; ColoriMessaggio may later force RadColCodice
      // on.
      RadColRevisione.Checked = !RadColCodice.Checked;

      // ColoriMessaggio paints the preview from these six fields, not directly from the stored
      // values, so they must be filled before it is called.
      tempCodForm_CodColFondo = Program.CS.C3D.CodForm_CodColFondo;
      tempCodForm_CodColTitolo= Program.CS.C3D.CodForm_CodColTitolo;
      tempCodForm_CodColNote  = Program.CS.C3D.CodForm_CodColNote;
      tempCodForm_RevColFondo = Program.CS.C3D.CodForm_RevColFondo;
      tempCodForm_RevColTitolo= Program.CS.C3D.CodForm_RevColTitolo;
      tempCodForm_RevColNote  = Program.CS.C3D.CodForm_RevColNote;


      CheUtilizzatoContr.Checked= Program.CS.C3D.Contr3D_Util;
      CheCustomCod.Checked  = Program.CS.C3D.Contr3D_Type == "Custom";
      Set_Proprieta(ComCampoCod, CheCustomCod, false);
      Program.CS.ProprietadSetCompoIndex(false, ComCampoCod, Program.CS.C3D.Contr3D_Type, Program.CS.C3D.Contr3D_IndPr_Name);
      TexCodice.Text        = Program.CS.C3D.Contr3D_Testo;

      CheAttivaRev.Checked  = Program.CS.C3D.Revision2D_Flag;


      ChelivHideArchivio.Checked = Program.CS.SEst.UseHideLivello;
      ChelivHideInvio.Checked= Program.CS.SEst.UseInvioHideLivello;

      CheAttivoSaveEst.Checked  = Program.CS.SEst.Active;
      CheFileSalvati.Checked    = Program.CS.SEst.FileSalvati;
      CheFilePercorso3D.Checked = Program.CS.SEst.PercorsoFile3D;
      CheFilePercorsoDir3D.Checked = Program.CS.SEst.PercorsoFile_Dir3D;
      // The directory option can only be changed while the 3D-path option is stored as true.
      CheFilePercorsoDir3D.Enabled = Program.CS.SEst.PercorsoFile3D;

      CheModalitaInvio.Checked  = Program.CS.SEst.ModeInvio;

      TexTitoloSaveEst.Text = Program.CS.SEst.Titolo;
      CheGlobale.Checked    = Program.CS.SEst.ImpostaGlobal;
      TexPercorsoGlobal.Text= Program.CS.SEst.PercorsoImpGlobal;
      TexFiltroUguale.Text  = Program.CS.SEst.FiltroUguale;
      TexFiltroDiverso.Text = Program.CS.SEst.FiltroDiverso;
      TexKey.Text   = Program.CS.SEst.TastoKey;
      // Action 0, 1 and 2 select one radio each; any other value leaves all three unchecked.
      RadKeySalva.Checked   = (Program.CS.SEst.TastoAzione == 0);
      RadKeyAnnulla.Checked = (Program.CS.SEst.TastoAzione == 1);
      RadKeyMessaggio.Checked=(Program.CS.SEst.TastoAzione == 2);
      TexKeyTutti.Text      = Program.CS.SEst.TastoKeyMulti;
      CheControlloData.Checked      = Program.CS.SEst.ControlloData;

      CheArchivio2D_01.Checked = Program.CS.SEst.Est2D_01;
      CheArchivio2D_02.Checked = Program.CS.SEst.Est2D_02;
      CheArchivio2D_03.Checked = Program.CS.SEst.Est2D_03;

      CheMsgFile.Checked    = Program.CS.SEst.MsgFile_Active;
      // Mode 0, 1 and 2 select note, property or level. The position label and panel are visible
      // only for mode 2, and the property-use box only for mode 1, e.g. mode 0 hides all three.
      int temp = Program.CS.SEst.MsgFile_Modalita; RadMsgNota.Checked = (temp == 0); RadMsgProprieta.Checked = (temp == 1); RadMsgLivello.Checked = (temp == 2);
      SetCampiMsgArchivio();
      CheUtilizzatoMArc.Checked  = Program.CS.SEst.MsgFile_PropUtil;
      LabPosMsgArchivio.Visible  = Program.CS.SEst.MsgFile_Modalita == 2;
      PanPosMsgArchivio.Visible  = Program.CS.SEst.MsgFile_Modalita == 2;
      CheUtilizzatoMArc.Visible = Program.CS.SEst.MsgFile_Modalita == 1;
      CheCustomMsg.Checked      = Program.CS.SEst.MsgFile_Type == "Custom";
      Set_Proprieta(ComCampoMsg, CheCustomMsg, false);
      Program.CS.ProprietadSetCompoIndex(false, ComCampoMsg, Program.CS.SEst.MsgFile_Type, Program.CS.SEst.MsgFile_IndPr_Name);
      TexMsg.Text           = Program.CS.SEst.MsgFile_Testo;
      // Scope 0 is sheet, 1 background and 2 both; any other value checks none of them.
      RadMsgFoglio.Checked  = (Program.CS.SEst.MsgFile_Ambito == 0);
      RadMsgSfondo.Checked  = (Program.CS.SEst.MsgFile_Ambito == 1);
      RadMsgEntrambi.Checked= (Program.CS.SEst.MsgFile_Ambito == 2);
      TexScalaNota.Text     = Convert.ToString(Program.CS.SEst.MsgFile_Nota.Scala);
      TexAngoloNota.Text    = Convert.ToString(Program.CS.SEst.MsgFile_Nota.Angolo);
      TexOrXNota.Text       = Convert.ToString(Program.CS.SEst.MsgFile_Nota.OrX);
      TexOrYNota.Text       = Convert.ToString(Program.CS.SEst.MsgFile_Nota.OrY);



      TexPercorsoInvio.Text     = Program.CS.SEst.PercorsoInvio;

      CheDirNativa.Checked      = Program.CS.SEst.PercorsoNativo;

      CheFile3d2d.Checked       = Program.CS.SEst.CartellaInvio3d2d;
      CheFileEstensione.Checked = Program.CS.SEst.CartellaInvioEstensione;
      CheFileSviluppi.Checked   = Program.CS.SEst.CartellaInvioSviluppo;
      Che2DdaLista3D.Checked    = Program.CS.SEst.Invio2DdaLista3D;
      Che3DdaLista2D.Checked    = Program.CS.SEst.Invio3DdaLista2D;
      CheNo3DdaLista3D.Checked  = Program.CS.SEst.InvioNo3DdaLista3D;
      Che3DRevisione.Checked    = Program.CS.SEst.Invio3DSvRevisioni;
      Che3DAperti.Checked       = Program.CS.SEst.Invio3DAperti;

      CheSviluppiAttivi2D.Checked   = Program.CS.SEst.InvioSviluppoAttivi2D;
      CheSviluppiAttivi3D.Checked   = Program.CS.SEst.InvioSviluppoAttivi3D;
      CheSviluppiLista2D.Checked    = Program.CS.SEst.InvioSviluppoLista2D;
      CheSviluppiLista3D.Checked    = Program.CS.SEst.InvioSviluppoLista3D;
      CheSviluppi3DAperti.Checked   = Program.CS.SEst.InvioSviluppo3DAperti;
      CheSviluppiMsg.Checked    = Program.CS.SEst.InvioSviluppoAllert;

      TexKey3DInvio.Text   = Program.CS.SEst.TastoKey3DInvio;
      // A true flag selects save, a false one selects cancel, so exactly one of the pair is always
      // checked.
      RadKeySalvaInvio3D.Checked= Program.CS.SEst.TastoAzione3DInvio;
      RadKeyAnnullaInvio3D.Checked = !RadKeySalvaInvio3D.Checked;
      TexTuttiInvio.Text        = Program.CS.SEst.TastoKeyMultiInvio;

      TexVediListaControl.Text = Program.CS.SEst.TastoKeyVediListaControl;
      TexVediListaCar.Text     = Program.CS.SEst.TastoKeyVediListaCar;
      TexInvertApriPas.Text    = Program.CS.SEst.TastoKeyInvertApriPas;

      CheInvio2D_01.Checked = Program.CS.SEst.EstInvio2D_01;
      CheInvio2D_02.Checked = Program.CS.SEst.EstInvio2D_02;
      CheInvio2D_03.Checked = Program.CS.SEst.EstInvio2D_03;

      CheMsgFileInvio.Checked   = Program.CS.SEst.MsgFileInvio_Active;
      // The same mapping as the archive message above, reusing temp, with the same visibility
      // rules for the send-side label, panel and property-use box.
      temp = Program.CS.SEst.MsgFileInvio_Modalita; RadMsgNotaInvio.Checked = (temp == 0); RadMsgPropInvio.Checked = (temp == 1); RadMsgLivInvio.Checked = (temp == 2);
      SetCampiMsgInvio();
      CheUtilizzatoMInv.Checked = Program.CS.SEst.MsgFileInvio_PropUtil;
      LabPosMsgInvio.Visible = Program.CS.SEst.MsgFileInvio_Modalita == 2;
      PanPosMsgInvio.Visible = Program.CS.SEst.MsgFileInvio_Modalita == 2;
      CheUtilizzatoMInv.Visible = Program.CS.SEst.MsgFileInvio_Modalita == 1;
      CheCustomMsgInv.Checked   = Program.CS.SEst.MsgFileInvio_Type == "Custom";
      Set_Proprieta(ComCampoMsgInv, CheCustomMsgInv, false);
      Program.CS.ProprietadSetCompoIndex(false, ComCampoMsgInv, Program.CS.SEst.MsgFileInvio_Type, Program.CS.SEst.MsgFileInvio_IndPr_Name );
      TexMsgInvio.Text      = Program.CS.SEst.MsgFileInvio_Testo;
      RadMsgFoglioInv.Checked  = (Program.CS.SEst.MsgFileInvio_Ambito == 0);
      RadMsgSfondoInv.Checked  = (Program.CS.SEst.MsgFileInvio_Ambito == 1);
      RadMsgEntrambiInv.Checked= (Program.CS.SEst.MsgFileInvio_Ambito == 2);
      TexScalaNotaInv.Text     = Convert.ToString(Program.CS.SEst.MsgFileInvio_Nota.Scala);
      TexAngoloNotaInv.Text    = Convert.ToString(Program.CS.SEst.MsgFileInvio_Nota.Angolo);
      TexOrXNotaInv.Text       = Convert.ToString(Program.CS.SEst.MsgFileInvio_Nota.OrX);
      TexOrYNotaInv.Text       = Convert.ToString(Program.CS.SEst.MsgFileInvio_Nota.OrY);

      CheInvio3D_01.Checked = Program.CS.SEst.EstInvio3D_01;
      CheInvio3D_02.Checked = Program.CS.SEst.EstInvio3D_02;
      CheInvio3D_03.Checked = Program.CS.SEst.EstInvio3D_03;
      CheInvio3D_04.Checked = Program.CS.SEst.EstInvio3D_04;

      CheFiltriLocali.Checked  = Program.CS.SEst.InvioFiltro_Locali;
      CheTrimFiltro.Checked    = Program.CS.SEst.InvioFiltro_Trim;
      CheColoreFiltro.Checked  = Program.CS.SEst.InvioFiltro_UseColor;
      CheFiltriNoDraft.Checked = Program.CS.SEst.InvioFiltro_NoDraft;
      // The colour button follows the stored flag. The check box text takes the stored colour only
      // while the flag is on; otherwise it takes the system window text colour.
      ButColoreFiltro.Enabled  = Program.CS.SEst.InvioFiltro_UseColor;
      CheColoreFiltro.ForeColor= (Program.CS.SEst.InvioFiltro_UseColor) ? Program.CS.SEst.InvioFiltro_ColTesto : SystemColors.WindowText;

      // Group-filter settings go into gr_* form fields rather than controls; gr_CheCustomFiltroAz
      // is true only for a type of exactly "Custom".
      gr_Tipo = Program.CS.SEst.InvioFiltro_Gr_Type;
      gr_CheCustomFiltroAz = (gr_Tipo == "Custom");
      gr_IndPr_Nome = Program.CS.SEst.InvioFiltro_Gr_IndPr_Name;
      gr_Nome = Program.CS.SEst.InvioFiltro_Gr_Name;
      gr_TexMaxValori = Program.CS.SEst.InvioFiltro_Gr_Max;
      gr_RadFiltroAz = Program.CS.SEst.InvioFiltro_Gr_Modalita;
      gr_CheAssenti = Program.CS.SEst.InvioFiltro_Gr_Assenti;
      gr_CheCaseOpzione = Program.CS.SEst.InvioFiltro_Gr_NoCase;

      // The fi_* fields mirror the gr_* ones for the other filter set, with the same exact
      // "Custom" test.
      fi_Tipo = Program.CS.SEst.InvioFiltro_Fi_Type;
      fi_CheCustomFiltroAz = (Program.CS.SEst.InvioFiltro_Fi_Type == "Custom");
      fi_IndPr_Nome = Program.CS.SEst.InvioFiltro_Fi_IndPr_Name;
      fi_Nome = Program.CS.SEst.InvioFiltro_Fi_Name;
      fi_TexMaxValori = Program.CS.SEst.InvioFiltro_Fi_Max;
      fi_RadFiltroAz = Program.CS.SEst.InvioFiltro_Fi_Modalita;
      fi_CheAssenti = Program.CS.SEst.InvioFiltro_Fi_Assenti;
      fi_CheCaseOpzione = Program.CS.SEst.InvioFiltro_Fi_NoCase;

      // Called with true, unlike the other Set_Proprieta calls, after both gr_* and fi_* fields
      // have been filled; VisibilitaNotaFiltrLista follows immediately.
      Set_Proprieta(ComCampoFiltroAz, CheCustomFiltroAz,true);
      VisibilitaNotaFiltrLista();
      CheFiltroPercorsi.Checked  = Program.CS.SEst.InvioFiltro_Percorso;
      // Path mode 0 checks the In radio and 1 the Out radio; other values check neither.
      RadFiltroPercorsoIn.Checked= Program.CS.SEst.InvioFiltro_ModPercorso == 0;
      RadFiltroPercorsoOut.Checked=Program.CS.SEst.InvioFiltro_ModPercorso == 1;

      CheLineeGriglia.Checked = Program.CS.SEst.LineeGriglia;
      CheAnteprimaLocked.Checked = Program.CS.SEst.AnteprimaLocked;

      CheAttivaAperti.Checked    = Program.CS.SEst.AttivaAperti;
      CheMantieniAperti.Checked  = Program.CS.SEst.MantieniAperti;
      CheScambiaCollegati.Checked= Program.CS.SEst.ScambiaCollegati;

      CheNascondiElab.Checked    = Program.CS.SEst.NascondiElaborazione;
      CheAggiornaAvvisa.Checked  = Program.CS.SEst.AggiornaAvvisa;
      CheAggiornaDraft.Checked   = Program.CS.SEst.AggiornaDraft;
      CheAggiornaVedi.Checked    = Program.CS.SEst.AggiornaVedi;
      CheSalvaPulito.Checked     = Program.CS.SEst.SalvaPulito;

      // Called here, after CheUsaRev, the colour radios and the temp colour fields have all been
      // loaded.
      ColoriMessaggio();


      // Groups are read before filters, and both before ImpostaDatiFiltri, which is passed
      // gruppo_Filtri with true.
      Program.CS.ReadGruppiFiltri(false);
      Program.CS.ReadFiltri(false);

      ImpostaDatiFiltri(true, gruppo_Filtri);
    }


    /// <summary>
    /// Locks the colour choice to the code colours when revisions are off, then paints the preview
    /// panel and its two labels.
    /// </summary>
    private void ColoriMessaggio()
    {
      if(CheUsaRev.Checked)
      {
        RadColCodice.Enabled     = true;
        RadColRevisione.Enabled  = true;
      }
      else
      {
        // With revisions off only the code colours apply, so the radio is forced on and both
        // radios are locked.
        RadColCodice.Checked     = true;
        RadColCodice.Enabled     = false;
        RadColRevisione.Enabled  = false;
      }

      // The branch follows the stored CodForm_ColorCodice flag, not the radio state. Forcing
      // RadColCodice above does not by itself switch the colours shown here.
      if(Program.CS.C3D.CodForm_ColorCodice)
      {
        PanColForm.BackColor  = tempCodForm_CodColFondo;
        labColTitolo.ForeColor= tempCodForm_CodColTitolo;
        labColNote.ForeColor  = tempCodForm_CodColNote;
        return;
      }

      PanColForm.BackColor  = tempCodForm_RevColFondo;
      labColTitolo.ForeColor= tempCodForm_RevColTitolo;
      labColNote.ForeColor  = tempCodForm_RevColNote;
    }


    /// <summary>
    /// Labels the format check boxes from column 2 of the format tables and places the PDF settings
    /// button next to whichever archive format is "Pdf".
    /// </summary>
    private void DefinizioneFormati()
    {
      // Parking the button at -Height marks it as unplaced; the test at 331 relies on this value.
      ButImpostaPDF.Top = -ButImpostaPDF.Height;
      ButImpostaPDF.Visible = false;

      CheArchivio2D_01.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[0], 2];
      // Each match moves the button 5 pixels above that check box, so if several slots are "Pdf"
      // the last one wins. For example, if slot 02 has Top 60, the button gets Top 55.
      if (CheArchivio2D_01.Text == "Pdf") ButImpostaPDF.Top = CheArchivio2D_01.Top - 5;
      CheArchivio2D_02.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[1], 2];
      if (CheArchivio2D_02.Text == "Pdf") ButImpostaPDF.Top = CheArchivio2D_02.Top - 5;
      CheArchivio2D_03.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[2], 2];
      if (CheArchivio2D_03.Text == "Pdf") ButImpostaPDF.Top = CheArchivio2D_03.Top - 5;
      // Shown only if some slot moved it away from -Height; with no "Pdf" format it stays hidden
      // above the form.
      if (ButImpostaPDF.Top != -ButImpostaPDF.Height ) ButImpostaPDF.Visible = true;

      // The three 2D send boxes reuse the same FSave2D slots as the archive boxes, so both rows
      // always show the same format names.
      CheInvio2D_01.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[0], 2];
      CheInvio2D_02.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[1], 2];
      CheInvio2D_03.Text = Program.CS.FormatiSave2D[Program.CS.FSave2D[2], 2];

      // The 3D send boxes use four slots, FSave3D[0] to [3], indexing FormatiSave3D.
      CheInvio3D_01.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[0], 2];
      CheInvio3D_02.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[1], 2];
      CheInvio3D_03.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[2], 2];
      CheInvio3D_04.Text = Program.CS.FormatiSave3D[Program.CS.FSave3D[3], 2];
    }


    /// <summary>
    /// Recomputes the filter-value buttons from the trimmed combo text, whether that text is
    /// already in the list, the current selection and rename mode.
    /// </summary>
    private void AggiornaAzioniFiltro()
    {
      string temp = ComCValoreFiltroAz.Text.Trim();

      // Contains uses exact, case-sensitive string equality, so "abc" does not match an existing
      // "ABC" and counts as new text.
      if (ComCValoreFiltroAz.Items.Contains(temp))
      {
        // Text already in the list can never be added again.
        ButAggiungiFiltro.Enabled = false;
        if (!CheRinominaFiltroAz.Checked)
        {
          ButEliminaFiltro.Enabled = true;
          ButIndValori.Enabled = false;
          ButIndValori.Image = ImageList1.Images[0];
          // The index box is editable only with a selection and at least two items. Its text shows
          // the 1-based position, e.g. SelectedIndex 2 shows "3", or "-" with no selection.
          // ButIndValori is disabled with image 0 in every branch.
          TexIndValori.Enabled =  ComCValoreFiltroAz.SelectedIndex != -1 && ComCValoreFiltroAz.Items.Count > 1;
          TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1 ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex+1): "-";
        }
        else
        {
          // In rename mode with existing text, deletion and index editing are both locked.
          ButEliminaFiltro.Enabled = false;
          ButIndValori.Enabled = false;
          ButIndValori.Image = ImageList1.Images[0];
          TexIndValori.Enabled = false;
          TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1 ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex+1): "-";
        }

      }
      else
      {
        if (!CheRinominaFiltroAz.Checked)
        {
          // Prefixing "0" turns an empty maximum into 0, which keeps adding disabled; "5" becomes
          // "05", so with 3 items adding is enabled. Text that is not a plain integer makes
          // Convert.ToInt32 throw FormatException.
          ButAggiungiFiltro.Enabled =  ComCValoreFiltroAz.Items.Count < Convert.ToInt32("0" +  TexMaxValori.Text );
          // With new text, delete still follows the selection, e.g. a selected item with edited
          // text can be deleted.
          ButEliminaFiltro.Enabled = ComCValoreFiltroAz.SelectedIndex >= 0;
          ButIndValori.Enabled = false;
          ButIndValori.Image = ImageList1.Images[0];
          TexIndValori.Enabled =  (ComCValoreFiltroAz.SelectedIndex != -1 && ComCValoreFiltroAz.Items.Count > 1);
          TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1 ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex+1): "-";
        }
        else
        {
          // In rename mode with new text, adding is enabled without checking the maximum count,
          // while delete and index editing stay locked.
          ButAggiungiFiltro.Enabled = true;
          ButEliminaFiltro.Enabled = false;
          ButIndValori.Enabled = false;
          ButIndValori.Image = ImageList1.Images[0];
          TexIndValori.Enabled = false;
          TexIndValori.Text = ComCValoreFiltroAz.SelectedIndex != -1 ? Convert.ToString(ComCValoreFiltroAz.SelectedIndex+1): "-";
        }
      }
    }


  }
}
