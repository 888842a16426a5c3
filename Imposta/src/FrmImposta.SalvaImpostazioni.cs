/*
 * Copies every option shown in the settings window into the shared settings object Program.CS
 * (with its C3D and SEst sub-objects) and then writes that object to disk. SalvaImpostazioni first
 * reads the four property-name combo boxes into locals and hands them to VerificaCambioLingua,
 * which may rewrite them into the newly chosen language before they are used to look up property
 * types and indexes. It then assigns the 3D, 2D→3D and 3D→2D groups in turn and finally calls
 * SalvaINI, WriteGruppiFiltri and WriteFiltri. On a language change VerificaCambioLingua also
 * updates the global settings file and the filter names held in the form's gr_ and fi_ fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ControlSaveDL;

namespace Imposta;

public partial class FrmImposta : Form
{
  public void SalvaImpostazioni()
  {
    // The four names are copied into locals so that VerificaCambioLingua can replace them by ref;
    // the rest of the method uses these locals and never rereads the combo boxes.
    string comCampoRev_Tx = Convert.ToString(ComCampoRev.Text);
    string comCampoCod_Tx = Convert.ToString(ComCampoCod.Text);
    string comCampoMsg_Tx = Convert.ToString(ComCampoMsg.Text);
    string comCampoMsgInv_Tx = Convert.ToString(ComCampoMsgInv.Text);

    // This must run before the REVISIONE, MESSAGGIO CONTROLLO and NOTA blocks, because those
    // blocks look up types and indexes from the possibly translated names.
    VerificaCambioLingua(ref comCampoRev_Tx, ref comCampoCod_Tx, ref comCampoMsg_Tx, ref comCampoMsgInv_Tx);

    Program.CS.Code = LabCode.Text;

    // **3D**

    // 3D - GENERALE
    Program.CS.Flag_TimerSE = CheTimerSE.Checked;
    Program.CS.Flag_Schermata = CheSchermata.Checked;
    Program.CS.Flag_FormSchermoSE = CheFormSchermoSE.Checked;
    Program.CS.BarraRidotta = CheBarraRidotta.Checked;
    Program.CS.BarraBordo = CheBarraBordo.Checked;
    // A checked CheBarraSE wins and stores 3; otherwise the CheckState enum value is stored
    // (Unchecked 0, Checked 1, Indeterminate 2).
    Program.CS.BarraModalita = CheBarraSE.Checked ? 3 : Convert.ToInt32(CheBarraSchermo.CheckState);
    Program.CS.SaveExit = CheSalvaUscita.Checked;
    Program.CS.AutoNascondi = CheAutoNascondi.Checked;
    Program.CS.AggiornaProprieta = CheAggiornaPropFile.Checked;
    Program.CS.SviluppiTuttiItem = CheSviluppaTuttiItem.Checked;
    // Unchecked stores 0 and Checked stores 15; Indeterminate keeps whatever value is already
    // stored.
    Program.CS.MsgSicurezzaAllert = CheAvvisoApertura.CheckState switch { CheckState.Unchecked => 0, CheckState.Checked => 15, _ => Program.CS.MsgSicurezzaAllert };
    // The stored value is one less than the shown one, e.g. a spinner showing 1 is saved as 0.
    Program.CS.Latenza = Convert.ToInt32(NumLatenza.Value - 1);
    // Prefixing "0" lets an empty box parse as 0 ("" → "0" → 0, "12" → "012" → 12); non-numeric
    // text or a value above 32767 makes Convert throw.
    Program.CS.MaxDirectoryRec = Convert.ToInt16("0" + TexMaxPercorsiRec.Text);
    Program.CS.MaxDirectorySav = Convert.ToInt16("0" + TexMaxPercorsiSave.Text);

    // 3D - REVISIONE
    Program.CS.RevisionUse_Flag = CheUsaRev.Checked;
    Program.CS.RevisionUse_Trim = CheTrimRev.Checked;
    // The type is "Custom" when the user entered a free name; otherwise it comes from the
    // PropFileType table, and a name missing there leaves tipo null, which the next step stores as
    // "".
    string tipo = "Custom";
    if (!CheCustomRev.Checked)
    {
      Program.PropFileType.TryGetValue(comCampoRev_Tx, out tipo);
    }
    Program.CS.Revision_Type = tipo ?? "";
    // The returned value becomes the stored name, and Revision_IndPr_Name is passed by ref so the
    // call can update the matching index in the same step; the same pattern repeats for each
    // property-backed field below.
    Program.CS.Revision_Name = Program.CS.ProprietadGetCompoIndex(false, Program.CS.Revision_Type, comCampoRev_Tx, ref Program.CS.Revision_IndPr_Name);
    Program.CS.Revision_SepUse = CheUsaSeparatore.Checked;
    Program.CS.Revision_SepInSide = CheSeparatoreInSide.Checked;
    Program.CS.Revision_Sep = TexSepRevisione.Text;
    Program.CS.Revision_Testo = TexRevisione.Text;

    // 3D - CODICE
    Program.CS.FineCodice = TexFineCodice.Text;
    Program.CS.NomeHideLivello = TexHideLivello.Text;
    Program.CS.FileUndoMax = Convert.ToInt16("0" + TexUndoRedo.Text);
    Program.CS.FileUndoInChiusura = CheUndoInChiusura.Checked;
    Program.CS.FileUndoChiusi = CheUndoRedoChiusi.Checked;
    Program.CS.FileUndoDuplicati = CheUndoRedoDuplicati.Checked;

    // 3D - TASTO
    Program.CS.TastoKeyVediBarraControl = TexVediBarraControl.Text;
    Program.CS.TastoKeyVediBarraCar = TexVediBarraCar.Text;
    Program.CS.TastoKeyOpLunga = TexOpLunga.Text;

    // 3D - CONTROLLO 3D
    Program.CS.C3D.Active = CheAttivo3D.Checked;
    Program.CS.C3D.Titolo = TexTitolo3D.Text;
    Program.CS.C3D.ContrTavoleNoSave = CheTavoleNoSave.Checked;

    // 3D FORMAZIONE
    Program.CS.C3D.CodForm_Active = CheMsgForm.Checked;
    Program.CS.C3D.CodForm_Trasp = Convert.ToInt16(NumTraspForm.Value);
    Program.CS.C3D.CodForm_NoRipeti = CheNoRipeti.Checked;
    Program.CS.C3D.CodForm_Auto = CheAuto.Checked;
    Program.CS.C3D.CodForm_Center = CheCentro.Checked;
    Program.CS.C3D.CodForm_Ridotto = CheRidotto.Checked;
    Program.CS.C3D.CodForm_OrigineDx = CheOrigineDx.Checked;
    Program.CS.C3D.CodForm_SchermoSE = CheSchermoSE.Checked;
    Program.CS.C3D.CodForm_ColorCodice = RadColCodice.Checked;
    // The six colours are taken from form fields, not from controls, so they hold whatever was
    // last assigned to those fields while the window was open.
    Program.CS.C3D.CodForm_CodColFondo = tempCodForm_CodColFondo;
    Program.CS.C3D.CodForm_CodColTitolo = tempCodForm_CodColTitolo;
    Program.CS.C3D.CodForm_CodColNote = tempCodForm_CodColNote;
    Program.CS.C3D.CodForm_RevColFondo = tempCodForm_RevColFondo;
    Program.CS.C3D.CodForm_RevColTitolo = tempCodForm_RevColTitolo;
    Program.CS.C3D.CodForm_RevColNote = tempCodForm_RevColNote;

    // 3D - MESSAGGIO CONTROLLO
    Program.CS.C3D.Contr3D_Util = CheUtilizzatoContr.Checked;
    tipo = "Custom";
    if (!CheCustomCod.Checked)
    {
      Program.PropFileType.TryGetValue(comCampoCod_Tx, out tipo);
    }
    Program.CS.C3D.Contr3D_Type = tipo ?? "";
    Program.CS.C3D.Contr3D_Name = Program.CS.ProprietadGetCompoIndex(false, Program.CS.C3D.Contr3D_Type, comCampoCod_Tx, ref Program.CS.C3D.Contr3D_IndPr_Name);
    Program.CS.C3D.Contr3D_Testo = TexCodice.Text;

    // 3D - Revisione 2D
    Program.CS.C3D.Revision2D_Flag = CheAttivaRev.Checked;

    // **2D->3D**

    // 2D>3D - ARCHIVIO TAVOLE
    Program.CS.SEst.UseHideLivello = ChelivHideArchivio.Checked;
    Program.CS.SEst.UseInvioHideLivello = ChelivHideInvio.Checked;

    // 2D>3D - ATTIVO
    Program.CS.SEst.Active = CheAttivoSaveEst.Checked;
    Program.CS.SEst.FileSalvati = CheFileSalvati.Checked;
    Program.CS.SEst.PercorsoFile3D = CheFilePercorso3D.Checked;
    Program.CS.SEst.PercorsoFile_Dir3D = CheFilePercorsoDir3D.Checked;
    Program.CS.SEst.ModeInvio = CheModalitaInvio.Checked;

    // 2D>3D - Selezione Estensione File
    Program.CS.SEst.Titolo = TexTitoloSaveEst.Text;
    Program.CS.SEst.ImpostaGlobal = CheGlobale.Checked;
    Program.CS.SEst.PercorsoImpGlobal = TexPercorsoGlobal.Text;
    Program.CS.SEst.FiltroUguale = TexFiltroUguale.Text;
    Program.CS.SEst.FiltroDiverso = TexFiltroDiverso.Text;

    // 2D>3D - Tasto
    Program.CS.SEst.TastoKey = TexKey.Text;
    // The first checked radio button decides the value (Salva 0, Annulla 1, Messaggio 2); if none
    // is checked the previous setting is kept, and the other radio chains below follow the same
    // rule.
    Program.CS.SEst.TastoAzione = RadKeySalva.Checked ? 0 : RadKeyAnnulla.Checked ? 1 : RadKeyMessaggio.Checked ? 2 : Program.CS.SEst.TastoAzione;
    Program.CS.SEst.TastoKeyMulti = TexKeyTutti.Text;
    Program.CS.SEst.ControlloData = CheControlloData.Checked;

    // 2D>3D - Preferenze
    Program.CS.SEst.Est2D_01 = CheArchivio2D_01.Checked;    // Apri il 3D in non aperto
    Program.CS.SEst.Est2D_02 = CheArchivio2D_02.Checked;    // Elimina il 2D in chiusura
    Program.CS.SEst.Est2D_03 = CheArchivio2D_03.Checked;    // Mantieni aperto il file di controllo

    // 2D>3D - Messaggio Nota
    Program.CS.SEst.MsgFile_Active = CheMsgFile.Checked;
    Program.CS.SEst.MsgFile_Modalita = RadMsgNota.Checked ? 0 : RadMsgProprieta.Checked ? 1 : RadMsgLivello.Checked ? 2 : Program.CS.SEst.MsgFile_Modalita;
    Program.CS.SEst.MsgFile_PropUtil = CheUtilizzatoMArc.Checked;
    tipo = "Custom";
    if (!CheCustomMsg.Checked)
    {
      Program.PropFileType.TryGetValue(comCampoMsg_Tx, out tipo);
    }
    Program.CS.SEst.MsgFile_Type = tipo ?? "";
    Program.CS.SEst.MsgFile_Name = Program.CS.ProprietadGetCompoIndex(false, Program.CS.SEst.MsgFile_Type, comCampoMsg_Tx, ref Program.CS.SEst.MsgFile_IndPr_Name);
    Program.CS.SEst.MsgFile_Testo = TexMsg.Text;
    Program.CS.SEst.MsgFile_Ambito = RadMsgFoglio.Checked ? 0 : RadMsgSfondo.Checked ? 1 : RadMsgEntrambi.Checked ? 2 : Program.CS.SEst.MsgFile_Ambito;
    // An empty or zero scale is saved as 1, e.g. "" → 0 → 1, while "3" stays 3; a negative angle
    // or origin keeps its sign.
    short temp = Convert.ToInt16((TexScalaNota.Text == "") ? "0" : TexScalaNota.Text);
    Program.CS.SEst.MsgFile_Nota.Scala = temp > 0 ? temp : (short)1;
    Program.CS.SEst.MsgFile_Nota.Angolo = Convert.ToInt16((TexAngoloNota.Text == "") ? "0" : TexAngoloNota.Text);
    Program.CS.SEst.MsgFile_Nota.OrX = Convert.ToInt16((TexOrXNota.Text == "") ? "0" : TexOrXNota.Text);
    Program.CS.SEst.MsgFile_Nota.OrY = Convert.ToInt16((TexOrYNota.Text == "") ? "0" : TexOrYNota.Text);

    // **3D->2D**

    // 3D>2D - INVIO 2D
    Program.CS.SEst.PercorsoInvio = TexPercorsoInvio.Text;
    Program.CS.SEst.PercorsoNativo = CheDirNativa.Checked;
    Program.CS.SEst.CartellaInvio3d2d = CheFile3d2d.Checked;
    Program.CS.SEst.CartellaInvioEstensione = CheFileEstensione.Checked;
    Program.CS.SEst.CartellaInvioSviluppo = CheFileSviluppi.Checked;
    Program.CS.SEst.Invio2DdaLista3D = Che2DdaLista3D.Checked;
    Program.CS.SEst.Invio3DdaLista2D = Che3DdaLista2D.Checked;
    Program.CS.SEst.InvioNo3DdaLista3D = CheNo3DdaLista3D.Checked;
    Program.CS.SEst.Invio3DSvRevisioni = Che3DRevisione.Checked;
    Program.CS.SEst.Invio3DAperti = Che3DAperti.Checked;

    // 3D>2D - INVIO SVILUPPO ITEM
    Program.CS.SEst.InvioSviluppoAttivi2D = CheSviluppiAttivi2D.Checked;
    Program.CS.SEst.InvioSviluppoAttivi3D = CheSviluppiAttivi3D.Checked;
    Program.CS.SEst.InvioSviluppoLista2D = CheSviluppiLista2D.Checked;
    Program.CS.SEst.InvioSviluppoLista3D = CheSviluppiLista3D.Checked;
    Program.CS.SEst.InvioSviluppo3DAperti = CheSviluppi3DAperti.Checked;
    Program.CS.SEst.InvioSviluppoAllert = CheSviluppiMsg.Checked;

    // 3D>2D - TASTO
    Program.CS.SEst.TastoKey3DInvio = TexKey3DInvio.Text;
    Program.CS.SEst.TastoAzione3DInvio = RadKeySalvaInvio3D.Checked;
    Program.CS.SEst.TastoKeyMultiInvio = TexTuttiInvio.Text;
    Program.CS.SEst.TastoKeyVediListaControl = TexVediListaControl.Text;
    Program.CS.SEst.TastoKeyVediListaCar = TexVediListaCar.Text;
    Program.CS.SEst.TastoKeyInvertApriPas = TexInvertApriPas.Text;

    // 3D>2D - PREFERENZE
    Program.CS.SEst.EstInvio2D_01 = CheInvio2D_01.Checked; // Informa prima di salvare
    Program.CS.SEst.EstInvio2D_02 = CheInvio2D_02.Checked; // Informa prima di aprire
    Program.CS.SEst.EstInvio2D_03 = CheInvio2D_03.Checked; // Chiudi tutti i file prima se necessario

    // 3D>2D - NOTA
    Program.CS.SEst.MsgFileInvio_Active = CheMsgFileInvio.Checked;
    Program.CS.SEst.MsgFileInvio_Modalita = RadMsgNotaInvio.Checked ? 0 : RadMsgPropInvio.Checked ? 1 : RadMsgLivInvio.Checked ? 2 : Program.CS.SEst.MsgFileInvio_Modalita;
    Program.CS.SEst.MsgFileInvio_PropUtil = CheUtilizzatoMInv.Checked;
    tipo = "Custom";
    if (!CheCustomMsgInv.Checked)
    {
      Program.PropFileType.TryGetValue(comCampoMsgInv_Tx, out tipo);
    }
    Program.CS.SEst.MsgFileInvio_Type = tipo ?? "";
    Program.CS.SEst.MsgFileInvio_Name = Program.CS.ProprietadGetCompoIndex(false, Program.CS.SEst.MsgFileInvio_Type, comCampoMsgInv_Tx, ref Program.CS.SEst.MsgFileInvio_IndPr_Name);
    Program.CS.SEst.MsgFileInvio_Testo = TexMsgInvio.Text;
    Program.CS.SEst.MsgFileInvio_Ambito = RadMsgFoglioInv.Checked ? 0 : RadMsgSfondoInv.Checked ? 1 : RadMsgEntrambiInv.Checked ? 2 : Program.CS.SEst.MsgFileInvio_Ambito;
    // Same rules as the archive note: empty fields become 0 and a scale of 0 becomes 1.
    temp = Convert.ToInt16((TexScalaNotaInv.Text == "") ? "0" : TexScalaNotaInv.Text);
    Program.CS.SEst.MsgFileInvio_Nota.Scala = temp > 0 ? temp : (short)1;
    Program.CS.SEst.MsgFileInvio_Nota.Angolo = Convert.ToInt16((TexAngoloNotaInv.Text == "") ? "0" : TexAngoloNotaInv.Text);
    Program.CS.SEst.MsgFileInvio_Nota.OrX = Convert.ToInt16((TexOrXNotaInv.Text == "") ? "0" : TexOrXNotaInv.Text);
    Program.CS.SEst.MsgFileInvio_Nota.OrY = Convert.ToInt16((TexOrYNotaInv.Text == "") ? "0" : TexOrYNotaInv.Text);

    // 3D>2D - Selezione File 3D (Opzioni)
    Program.CS.SEst.EstInvio3D_01 = CheInvio3D_01.Checked;        // Elimina prima i precedenti 2D associati
    Program.CS.SEst.EstInvio3D_02 = CheInvio3D_02.Checked;        // Rimuove tutti i 2D se non spuntati... se spuntato solo il non tutti
    Program.CS.SEst.EstInvio3D_03 = CheInvio3D_03.Checked;        // Elimina i 2D associati al file se invi di uno più revisioni
    Program.CS.SEst.EstInvio3D_04 = CheInvio3D_04.Checked;        // Rimuovi la 3a parte dal Nome file prima dell'invio

    // 3D>2D - Invia 3D Filtro
    Program.CS.SEst.InvioFiltro_Locali = CheFiltriLocali.Checked;
    Program.CS.SEst.InvioFiltro_Trim = CheTrimFiltro.Checked;
    Program.CS.SEst.InvioFiltro_UseColor = CheColoreFiltro.Checked;
    Program.CS.SEst.InvioFiltro_NoDraft = CheFiltriNoDraft.Checked;
    // The filter group and filter values come from form fields rather than controls; gr_Nome and
    // fi_Nome may already have been translated by VerificaCambioLingua when the language changed.
    Program.CS.SEst.InvioFiltro_Gr_Type = gr_Tipo;
    Program.CS.SEst.InvioFiltro_Gr_Name = Program.CS.ProprietadGetCompoIndex(true, Program.CS.SEst.InvioFiltro_Gr_Type, gr_Nome, ref Program.CS.SEst.InvioFiltro_Gr_IndPr_Name);
    Program.CS.SEst.InvioFiltro_Gr_Max = gr_TexMaxValori;
    Program.CS.SEst.InvioFiltro_Gr_Modalita = gr_RadFiltroAz;
    Program.CS.SEst.InvioFiltro_Gr_Assenti = gr_CheAssenti;
    Program.CS.SEst.InvioFiltro_Gr_NoCase = gr_CheCaseOpzione;
    Program.CS.SEst.InvioFiltro_Fi_Type = fi_Tipo;
    Program.CS.SEst.InvioFiltro_Fi_Name = Program.CS.ProprietadGetCompoIndex(true, Program.CS.SEst.InvioFiltro_Fi_Type, fi_Nome, ref Program.CS.SEst.InvioFiltro_Fi_IndPr_Name);
    Program.CS.SEst.InvioFiltro_Fi_Max = fi_TexMaxValori;
    Program.CS.SEst.InvioFiltro_Fi_Modalita = fi_RadFiltroAz;
    Program.CS.SEst.InvioFiltro_Fi_Assenti = fi_CheAssenti;
    Program.CS.SEst.InvioFiltro_Fi_NoCase = fi_CheCaseOpzione;
    Program.CS.SEst.InvioFiltro_Percorso = CheFiltroPercorsi.Checked;
    Program.CS.SEst.InvioFiltro_ModPercorso = RadFiltroPercorsoIn.Checked ? 0 : RadFiltroPercorsoOut.Checked ? 1 : Program.CS.SEst.InvioFiltro_ModPercorso;

    // 3D>2D - INVIA 2D OPZIONI
    Program.CS.SEst.LineeGriglia = CheLineeGriglia.Checked;
    Program.CS.SEst.AnteprimaLocked = CheAnteprimaLocked.Checked;
    Program.CS.SEst.AttivaAperti = CheAttivaAperti.Checked;
    Program.CS.SEst.MantieniAperti = CheMantieniAperti.Checked;
    Program.CS.SEst.ScambiaCollegati = CheScambiaCollegati.Checked;
    Program.CS.SEst.NascondiElaborazione = CheNascondiElab.Checked;
    Program.CS.SEst.AggiornaAvvisa = CheAggiornaAvvisa.Checked;
    Program.CS.SEst.AggiornaDraft = CheAggiornaDraft.Checked;
    Program.CS.SEst.AggiornaVedi = CheAggiornaVedi.Checked;
    Program.CS.SEst.SalvaPulito = CheSalvaPulito.Checked;

    // ** ALTRI COMANDI **

    if (Program.CS.SaveExit)
    {
      Program.CS.ImpostaLeft = Left;
      Program.CS.ImpostaTop = Top;
    }

    // Every field is assigned before these writes, so the files are written from a complete
    // settings object.
    Program.CS.SalvaINI();
    Program.CS.WriteGruppiFiltri(false);
    Program.CS.WriteFiltri(false);
  }

  /// <summary>
  /// Stores the language chosen in ComLingua and, when it differs from the stored settings
  /// language, translates the selected standard property names from the old language to the new
  /// one, rewriting the four ref arguments and the gr_Nome and fi_Nome fields.
  /// </summary>
  private void VerificaCambioLingua(ref string comCampoRev_Tx, ref string comCampoCod_Tx, ref string comCampoMsg_Tx, ref string comCampoMsgInv_Tx)
  {
    Program.LinguaApp = ComLingua.Text;
    // The single | evaluates both comparisons; the block runs if the chosen language differs from
    // either the start-up language or the language saved in the settings, e.g. start "it", saved
    // "it", chosen "en" → true.
    if (Program.LinguaApp != Program.LinguaStart | Program.LinguaApp != Program.LinguaCS)
    {
      if (Program.LinguaStart != Program.LinguaApp)
      {
        // The notice appears only when the choice differs from the start-up language; the Italian
        // target gets text variant a and any other language gets variant b.
        MsgFormSelect.MsgSelect.Msg(this, Lingue.Lingua.Msg_Titolo_016, Program.NewLine((Program.LinguaApp == "it") ? Lingue.Lingua.Msg_Text_017_a : Lingue.Lingua.Msg_Text_017_b), 3, 1, Lingue.Lingua.Ok, "", "", "");
      }

      if (Program.LinguaCS != Program.LinguaApp)
      {
        // The group and filter indexes are recomputed while the old language is still active,
        // before StartLingua below switches the names.
        Program.CS.ProprietadGetCompoIndex(true, gr_Tipo, gr_Nome, ref gr_IndPr_Nome);
        Program.CS.ProprietadGetCompoIndex(true, fi_Tipo, fi_Nome, ref fi_IndPr_Nome);
      }
      // The language is saved before the early return, so it is stored even when only the start-up
      // language differed.
      Program.CS.SalvaLingua(Program.LinguaApp);

      // When the saved language already matches, the names are already in that language and
      // nothing needs translating.
      if (Program.LinguaCS == Program.LinguaApp)
      {
        return;
      }


      // Aggiorno file Esterno in uso
      string Titolo = ControlSave.PropertyLinguaSet.Titolo;
      string Oggetto = ControlSave.PropertyLinguaSet.Oggetto;
      string Autore = ControlSave.PropertyLinguaSet.Autore;
      string ParoleChiave = ControlSave.PropertyLinguaSet.ParoleChiave;
      string Commenti = ControlSave.PropertyLinguaSet.Commenti;
      string Categoria = ControlSave.PropertyLinguaSet.Categoria;
      string Manager = ControlSave.PropertyLinguaSet.Manager;
      string Azienda = ControlSave.PropertyLinguaSet.Azienda;
      string DocumentNumber = ControlSave.PropertyLinguaSet.DocumentNumber;
      string Revision = ControlSave.PropertyLinguaSet.Revision;
      string ProjectName = ControlSave.PropertyLinguaSet.ProjectName;
      // The result decides whether the global message-file name is translated and the global file
      // saved again at the end.
      bool RisultatoSe = Program.CS.LoadINI_Global(true);
      if (RisultatoSe && Program.CS.SEst.MsgFile_Type != "Custom")
      {
        // This recomputes the stored name and its index from the loaded type while the old
        // language is still active.
        Program.CS.SEst.MsgFile_Name = Program.CS.ProprietadGetCompoIndex(false, Program.CS.SEst.MsgFile_Type, Program.CS.SEst.MsgFile_Name, ref Program.CS.SEst.MsgFile_IndPr_Name);
      }


      Program.StartLingua(Program.LinguaApp);


      // After StartLingua the same fields are read again, so each old name maps to its
      // new-language name. The old names must all differ, because the initializer adds each key
      // and a repeated key throws.
      Dictionary<string, string> MyUpdates = new()
      {
        { Titolo, ControlSave.PropertyLinguaSet.Titolo },
        { Oggetto, ControlSave.PropertyLinguaSet.Oggetto },
        { Autore, ControlSave.PropertyLinguaSet.Autore },
        { ParoleChiave, ControlSave.PropertyLinguaSet.ParoleChiave },
        { Commenti, ControlSave.PropertyLinguaSet.Commenti },
        { Categoria, ControlSave.PropertyLinguaSet.Categoria },
        { Manager, ControlSave.PropertyLinguaSet.Manager },
        { Azienda, ControlSave.PropertyLinguaSet.Azienda },
        { DocumentNumber, ControlSave.PropertyLinguaSet.DocumentNumber },
        { Revision, ControlSave.PropertyLinguaSet.Revision },
        { ProjectName, ControlSave.PropertyLinguaSet.ProjectName }
      };

      // Only names picked from the standard list are translated; custom names typed by the user
      // are kept as they are. A name not found in the map becomes null here and is turned into an
      // empty string below.
      if (!CheCustomRev.Checked)
      {
        MyUpdates.TryGetValue(comCampoRev_Tx, out comCampoRev_Tx);
      }

      if (!CheCustomCod.Checked)
      {
        MyUpdates.TryGetValue(comCampoCod_Tx, out comCampoCod_Tx);
      }

      if (!CheCustomMsg.Checked)
      {
        MyUpdates.TryGetValue(comCampoMsg_Tx, out comCampoMsg_Tx);
      }

      if (!CheCustomMsgInv.Checked)
      {
        MyUpdates.TryGetValue(comCampoMsgInv_Tx, out comCampoMsgInv_Tx);
      }

      // The null check is needed because TryGetValue throws on a null key; the single & evaluates
      // both conditions.
      if (gr_Nome is not null & gr_Tipo != "Custom")
      {
        MyUpdates.TryGetValue(gr_Nome, out gr_Nome);
      }

      if (fi_Nome is not null & fi_Tipo != "Custom")
      {
        MyUpdates.TryGetValue(fi_Nome, out fi_Nome);
      }

      // These resets give the caller non-null names after any lookup that missed.
      comCampoRev_Tx ??= "";
      comCampoCod_Tx ??= "";
      comCampoMsg_Tx ??= "";
      comCampoMsgInv_Tx ??= "";

      // The global message-file name goes through two lookups, first the language map and then
      // PropFileName_SE_Imposta, with each miss reset to an empty string before the global file is
      // written again.
      if (RisultatoSe && Program.CS.SEst.MsgFile_Type != "Custom")
      {
        MyUpdates.TryGetValue(Program.CS.SEst.MsgFile_Name, out Program.CS.SEst.MsgFile_Name);
        Program.CS.SEst.MsgFile_Name ??= "";
        Program.PropFileName_SE_Imposta.TryGetValue(Program.CS.SEst.MsgFile_Name, out Program.CS.SEst.MsgFile_Name);
        Program.CS.SEst.MsgFile_Name ??= "";
        Program.CS.SEst.MsgFile_Name ??= "";

        Program.CS.SalvaINI_Global();
      }

    }

  }

}
