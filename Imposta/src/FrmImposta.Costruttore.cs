/*
 * Sets up the add-in's settings dialog. The constructor first builds the controls, then connects
 * seven shortcut text boxes to one key handler, then fills every caption, tab title and button
 * label from the current `Lingue.Lingua` strings. `KeyDownWork` turns a key press in any of those
 * boxes into that key's name, so each box holds one key name instead of typed text. Pressing
 * Delete empties the box. Reading or saving the settings, and what `applicationValoreExit` and
 * `allScreen` drive, is not handled in this part of the form.
 */
using System.Windows.Forms;

namespace Imposta
{
    public partial class FrmImposta : Form
    {
        private int applicationValoreExit = 1;
        /// <summary>
        /// Public and created with four zero arguments when the form is constructed, so code
        /// holding the form can read or replace it before or after the dialog is shown.
        /// </summary>
        public AllScreen allScreen = new AllScreen(0, 0, 0, 0);

        /// <summary>
        /// Builds the dialog in a fixed order: controls, then key handlers, then captions. Each
        /// step needs the controls that `InitializeComponent` creates, so nothing here can move
        /// above that call.
        /// </summary>
        public FrmImposta()
        {
            // Must stay first: the `Tex*`, `Che*`, `Lab*` and other control fields are null until
            // this call creates them. Subscribing to events or setting any `.Text` earlier would
            // throw `NullReferenceException`.
            InitializeComponent();
            // All seven shortcut boxes share `KeyDownWork`, which finds the box to update through
            // `sender`. A new shortcut box therefore captures key names only if it gets its own
            // `KeyDown += KeyDownWork` line here. The handler assumes every subscriber is a
            // `TextBox`.
            this.TexKey.KeyDown += KeyDownWork;
            this.TexKeyTutti.KeyDown += KeyDownWork;
            this.TexKey3DInvio.KeyDown += KeyDownWork;
            this.TexTuttiInvio.KeyDown += KeyDownWork;
            this.TexOpLunga.KeyDown += KeyDownWork;
            this.TexVediListaControl.KeyDown += KeyDownWork;
            this.TexVediBarraControl.KeyDown += KeyDownWork;

            // Every caption from here on is copied once from the current `Lingue.Lingua` value.
            // This instance keeps the language that was active when it was created unless these
            // assignments run again. The order of the assignments doesn't matter, because each one
            // touches only its own control.
            CheSalvaUscita.Text = Lingue.Lingua.Salva_Finestre_Esci;
            this.TabGenerale.Text=Lingue.Lingua.Generale;
            this.LabLatenza.Text=Lingue.Lingua.Op_Latenza;


            this.ButProprietaPDF.Text=Lingue.Lingua.Imposta_Pdf;

            // The hidden-layer group has one caption for the archive side (`LablivHideArchivio`)
            // and one for the send side (`LablivHideInvio`). They match the `ChelivHideArchivio`
            // and `ChelivHideInvio` check boxes set further down.
            this.groupBox4.Text=Lingue.Lingua.livello_Nascondibile;
            this.LablivHideArchivio.Text=Lingue.Lingua.Arch_;
            this.LablivHideInvio.Text=Lingue.Lingua.Invio;

            this.ButPropCustom.Text=Lingue.Lingua.Proprieta_Custom_01;

            this.GroUndoRedo.Text=Lingue.Lingua.Undo_Redo_File;
            this.CheUndoInChiusura.Text=Lingue.Lingua.File_In_Chusura;
            this.CheUndoRedoDuplicati.Text=Lingue.Lingua.Scarta_Duplicati;
            this.CheUndoRedoChiusi.Text=Lingue.Lingua.Mant_File_Chiusi;
            this.LabUndoRedo.Text=Lingue.Lingua.Az_Memorizzabili;
            this.ButImpostaSalvataggi.Text=Lingue.Lingua.Impost_Salvataggio;

            this.groupBox3.Text=Lingue.Lingua.Percorsi_Memoria;
            this.LabMaxPercorsiSave.Text=Lingue.Lingua.Max_Salvati;
            this.LabMaxPercorsiRec.Text=Lingue.Lingua.Max_Recenti;
            this.CheUsaRev.Text=Lingue.Lingua.Cod_C_Revisione;
            this.LabFineCodice.Text=Lingue.Lingua.Fine_Codice;
            this.LabNoteFineCodice.Text=Lingue.Lingua.Car_Fine_Codice;

            this.groupBox2.Text=Lingue.Lingua.Opzioni;
            this.CheFormSchermoSE.Text=Lingue.Lingua.Finestre_Schermo_SE;
            this.CheAutoNascondi.Text=Lingue.Lingua.Nascondi_Auto_SE;
            // Designer-named controls such as `label1`, `groupBox1` to `groupBox4` and `Label2`
            // are still assigned by their field names. Renaming them in the designer means
            // updating these lines too.
            this.label1.Text=Lingue.Lingua.Lingua_01;
            this.CheBarraSE.Text=Lingue.Lingua.SE;
            this.CheBarraSchermo.Text=Lingue.Lingua.Schermo;
            this.label16.Text=Lingue.Lingua.Barra;
            this.CheTimerSE.Text=Lingue.Lingua.Timer_Coll_Solid_Edge;
            this.CheSviluppaTuttiItem.Text=Lingue.Lingua.Abilita_Sviluppi_Indici;
            this.CheBarraBordo.Text=Lingue.Lingua.Bordo;
            this.CheAggiornaPropFile.Text=Lingue.Lingua.Aggiorna_Prop_Attivo;
            this.CheAvvisoApertura.Text=Lingue.Lingua.Rip_Flags_No_Seguito;
            this.CheSchermata.Text=Lingue.Lingua.Schermata_Avvio;
            this.CheBarraRidotta.Text=Lingue.Lingua.Ridotta;

            // `groupBox1` and `GroTastoOpLunghe` both take `Tasti_Azione`, and the shortcut boxes
            // wired above sit under captions such as `label28` and `LabKeyOpLunga`.
            this.groupBox1.Text=Lingue.Lingua.Tasti_Azione;
            this.label28.Text=Lingue.Lingua.Nasconde_Vede_Barra;
            this.LabKeyOpLunga.Text=Lingue.Lingua.Sospende_Elaborazione;

            this.CheTrimRev.Text=Lingue.Lingua.Scarta_Spazi;
            this.CheSeparatoreInSide.Text=Lingue.Lingua.Separatore_Nel_Codice;
            this.CheUsaSeparatore.Text=Lingue.Lingua.Usa_Separatore_Rev;
            // The `Custom` string is reused for every "custom property" check box: `CheCustomRev`,
            // `CheCustomCod`, `CheCustomMsg`, `CheCustomMsgInv` and `CheCustomFiltroAz`. `Nome`
            // and `Origine` are likewise shared. Changing one of these texts changes every caption
            // that uses it.
            this.CheCustomRev.Text=Lingue.Lingua.Custom;
            this.label7.Text=Lingue.Lingua.Proprietà_File_3D;
            this.LabSepRevisione.Text=Lingue.Lingua.Carattere_Separatore;
            this.Label10.Text=Lingue.Lingua.Nome;

            // Tab pages get their titles here and further down: `TabGenerale`, `TabControllo3D`,
            // `TabSaveEst`, `TabSaveInvio` and `TabSaveLista`.
            this.TabControllo3D.Text=Lingue.Lingua.Controllo_3D;
            this.CheTavoleNoSave.Text=Lingue.Lingua.Abilita_Az_Tavole_No_Save;


            this.CheUseProprieta.Text=Lingue.Lingua.Usa_Proprieta;
            this.CheAttivo3D.Text=Lingue.Lingua.Eventi_Controllo_Attivi;
            this.LabContrCodice.Text=Lingue.Lingua.Controllo_Codice;
            this.CheMsgForm.Text=Lingue.Lingua.Usa_Messaggio_Form;

            this.CheAttivaRev.Text=Lingue.Lingua.Controllo_Revisione;
            this.CheUtilizzatoContr.Text=Lingue.Lingua.Se_Proprieta_No_Usa;

            this.CheCustomCod.Text=Lingue.Lingua.Custom;
            this.label3.Text=Lingue.Lingua.Proprietà_File_2D;
            this.Label6.Text=Lingue.Lingua.Nome;

            this.CheSchermoSE.Text=Lingue.Lingua.Schermo_SE;
            this.CheRidotto.Text=Lingue.Lingua.Ridotto;
            this.label8.Text=Lingue.Lingua.Imposta_Colori_Errore;



            // The two radio buttons `RadColRevisione` and `RadColCodice` sit beside the
            // error-colour controls (`label8`, `label18`, `ButColNote`, `ButColTitolo`,
            // `ButColFondo`) on the 3D-check page.
            this.RadColRevisione.Text=Lingue.Lingua.Revisione;
            this.RadColCodice.Text=Lingue.Lingua.Codice;

            this.label18.Text=Lingue.Lingua.Anteprima_Colori;
            this.CheNoRipeti.Text=Lingue.Lingua.Non_Ripetere;

            this.ButColNote.Text=Lingue.Lingua.Note;
            this.label14.Text=Lingue.Lingua.Colori;
            this.labColNote.Text=Lingue.Lingua.Note;
            this.labColTitolo.Text=Lingue.Lingua.Messaggio;
            this.ButColTitolo.Text=Lingue.Lingua.Titolo;
            this.ButColFondo.Text=Lingue.Lingua.Fondo;

            this.CheAuto.Text=Lingue.Lingua.Auto_Dimensiona;
            this.CheCentro.Text=Lingue.Lingua.Centro;
            this.CheOrigineDx.Text=Lingue.Lingua.Origine_Destra;
            this.label13.Text=Lingue.Lingua.Opacita;
            this.LabMessaggi.Text=Lingue.Lingua.Messaggi;
            this.LabTitolo3D.Text=Lingue.Lingua.Testo_Titolo;

            // The archive-save page mirrors the send page set from `TabSaveInvio` onward. Both
            // have a message type, a position, a custom-property name and key-action captions, and
            // the send-page controls carry an `Inv` or `Invio` suffix.
            this.TabSaveEst.Text=Lingue.Lingua.Salva_Archivio;
            this.CheFileSalvati.Text=Lingue.Lingua.Solo_File_Salvato;
            this.CheFilePercorso3D.Text=Lingue.Lingua.File_Percorso_3D;
            this.CheFilePercorsoDir3D.Text=Lingue.Lingua.Sottodirectory_P_File_Perc_3D;


            this.ChelivHideArchivio.Text=Lingue.Lingua.Abilita_Livello_No_vedi;
            this.CheControlloData.Text=Lingue.Lingua.Controllo_Data_Save;


            this.CheMsgFile.Text=Lingue.Lingua.Messaggio_File_2D;
            this.CheGlobale.Text=Lingue.Lingua.Impostazioni_Globali;

            this.CheModalitaInvio.Text=Lingue.Lingua.Utilizza_Salva_Invio;

            // On the archive page the message placement choices are `RadMsgEntrambi`,
            // `RadMsgSfondo`, `RadMsgFoglio` and `RadMsgNota`. The send page repeats them at
            // `RadMsgEntrambiInv` onward.
            this.RadMsgEntrambi.Text=Lingue.Lingua.Entrambi;
            this.RadMsgSfondo.Text=Lingue.Lingua.Sfondo;
            this.RadMsgFoglio.Text=Lingue.Lingua.Foglio;
            this.RadMsgNota.Text=Lingue.Lingua.Nota;
            this.label21.Text=Lingue.Lingua.Angolo;
            this.label22.Text=Lingue.Lingua.Scala_Testo;
            this.label19.Text=Lingue.Lingua.Origine;
            this.CheCustomMsg.Text=Lingue.Lingua.Custom;
            this.LabProprietaMsg.Text=Lingue.Lingua.Proprietà_File_2D;
            this.CheUtilizzatoMArc.Text=Lingue.Lingua.Se_Proprieta_No_Usa;
            this.LabPosMsgArchivio.Text=Lingue.Lingua.Posizionato;
            this.label15.Text=Lingue.Lingua.Origine;
            this.RadMsgLivello.Text=Lingue.Lingua.Livello;
            this.RadMsgProprieta.Text=Lingue.Lingua.Proprieta;
            this.LabTipMsg.Text=Lingue.Lingua.Testo;
            this.LabCampoMsg.Text=Lingue.Lingua.Nome;
            this.LabTitoloSave.Text=Lingue.Lingua.Testo_Titolo;

            // `GroFormati` and `GroFormatiInv2D` both take `Da_File_2D`, and `GroAzione` and
            // `GroAzioneInvio` both take `Tasti_Corregge_Azione`, so each pair always shows the
            // same text.
            this.GroFormati.Text=Lingue.Lingua.Da_File_2D;
            this.GroAzione.Text=Lingue.Lingua.Tasti_Corregge_Azione;
            this.RadKeyMessaggio.Text=Lingue.Lingua.Con_Messaggio_Inv;
            this.LabKeyTutti.Text=Lingue.Lingua.Salva_Tavole_Aperte;
            this.RadKeyAnnulla.Text=Lingue.Lingua.Non_Salva;
            this.RadKeySalva.Text=Lingue.Lingua.Salva;
            this.CheAttivoSaveEst.Text=Lingue.Lingua.Eventi_Salva_Attivi;
            this.GroTesti.Text=Lingue.Lingua.Maschere_Annulla_Azione;
            this.LabFiltroUguale.Text=Lingue.Lingua.Se_Uguale;
            this.LabFiltroDiverso.Text=Lingue.Lingua.Se_Diverso;
            this.ButImpostaSave.Text=Lingue.Lingua.Imposta_Percorsi;
            this.ButImpGlobali.Text=Lingue.Lingua.Impostazioni;
            this.LabPercorso.Text=Lingue.Lingua.Percorso;
            this.ButBrowseGlob.Text=Lingue.Lingua.Cerca;

            this.TabSaveInvio.Text=Lingue.Lingua.Salva_Per_Invio;

            this.CheDirNativa.Text=Lingue.Lingua.Percorso_Nativo;
            this.label33.Text=Lingue.Lingua.Suddividi_Sottocartelle;
            this.CheFileSviluppi.Text=Lingue.Lingua.Sviluppi;
            this.CheFileEstensione.Text=Lingue.Lingua.Estensione;
            this.label17.Text=Lingue.Lingua.Percorso;

            this.ChelivHideInvio.Text=Lingue.Lingua.Abilita_Livello_No_vedi;
            this.CheAggiornaAvvisa.Text=Lingue.Lingua.Avvisa_File_Aggiorna;
            this.CheMsgFileInvio.Text=Lingue.Lingua.Messaggio_File_2D;
            this.GroAttivo3D.Text=Lingue.Lingua.File_Attivo_3D;
            this.CheSviluppiAttivi3D.Text=Lingue.Lingua.Salva_Sviluppo_Lam;
            this.GroAttivo2D.Text=Lingue.Lingua.File_Attivo_2D;
            this.Che3DAperti.Text=Lingue.Lingua.Salva_Formati_3D_Aperti;
            this.CheSviluppiAttivi2D.Text=Lingue.Lingua.Salva_Sviluppo_Lam;
            this.CheSviluppi3DAperti.Text=Lingue.Lingua.Sviluppo_Lmiere_Aperti;
            this.Che3DRevisione.Text=Lingue.Lingua.Sviluppi_3D_C_Revisione;
            this.CheSviluppiMsg.Text=Lingue.Lingua.Avviso_No_Sviluppo;


            this.RadMsgNotaInvio.Text=Lingue.Lingua.Nota;
            this.label24.Text=Lingue.Lingua.Angolo;
            this.label27.Text=Lingue.Lingua.Scala_Testo;
            this.label31.Text=Lingue.Lingua.Origine;
            this.CheCustomMsgInv.Text=Lingue.Lingua.Custom;
            this.LabProprietaMsgInvio.Text=Lingue.Lingua.Proprietà_File_2D;
            // The send page uses `Se_No_Utilizzata`, while the archive page (`CheUtilizzatoMArc`)
            // and the 3D page (`CheUtilizzatoContr`) use `Se_Proprieta_No_Usa`. The captions
            // differ even though the controls sit in the same place.
            this.CheUtilizzatoMInv.Text=Lingue.Lingua.Se_No_Utilizzata;
            this.LabPosMsgInvio.Text=Lingue.Lingua.Posizionato;
            this.label20.Text=Lingue.Lingua.Origine;
            this.RadMsgEntrambiInv.Text=Lingue.Lingua.Entrambi;
            this.RadMsgSfondoInv.Text=Lingue.Lingua.Sfondo;
            this.RadMsgFoglioInv.Text=Lingue.Lingua.Foglio;
            this.RadMsgLivInvio.Text=Lingue.Lingua.Livello;
            this.RadMsgPropInvio.Text=Lingue.Lingua.Proprieta;
            this.LabTipMsgInvio.Text=Lingue.Lingua.Testo;
            this.LabCampoMsgInvio.Text=Lingue.Lingua.Nome;

            this.GroFormatiInv3D.Text=Lingue.Lingua.Da_File_3D;
            this.GroFormatiInv2D.Text=Lingue.Lingua.Da_File_2D;
            this.GroAzioneInvio.Text=Lingue.Lingua.Tasti_Corregge_Azione;
            this.label11.Text=Lingue.Lingua.Correzioni_No_Valide_Lista;

            this.RadKeyAnnullaInvio3D.Text=Lingue.Lingua.Da_2D_No_3D_Se_Premuto;

            this.RadKeySalvaInvio3D.Text=Lingue.Lingua.Da_2D_Si_3D_Se_Premuto;
            this.LabKeyTuttiInvio.Text=Lingue.Lingua.Salva_Tutte_Tavole_3D_Aperti;
            this.ButBrowseInvio.Text=Lingue.Lingua.Cerca;

            // The list page combines the 3D-property filter group, path filters with allowed or
            // denied modes, and the 3D/2D extension options. These are followed by the
            // long-operation key captions.
            this.TabSaveLista.Text=Lingue.Lingua.Salva_Invio_Liste;
            this.CheFiltroPercorsi.Text=Lingue.Lingua.Filtri_Percorsi_Ricezione;

            this.GroFiltroAzione.Text=Lingue.Lingua.Filtro_Az_Prop_3D;
            this.CheFiltriNoDraft.Text=Lingue.Lingua.Disabilita_Vedi_Filtri_File_Draft;
            this.CheTrimFiltro.Text=Lingue.Lingua.Scarta_Spazi_Proprietà_3D;
            this.RadGruppi.Text=Lingue.Lingua.Gruppi;
            this.RadFiltri.Text=Lingue.Lingua.Filtri;
            this.label34.Text=Lingue.Lingua.Posizione;
            this.CheFiltriLocali.Text=Lingue.Lingua.Solo_Filtri_Locali;
            this.CheColoreFiltro.Text=Lingue.Lingua.Colore_Testo;
            this.CheRinominaFiltroAz.Text=Lingue.Lingua.Rinomina;
            this.CheCaseOpzione.Text=Lingue.Lingua.Aa;
            this.CheCustomFiltroAz.Text=Lingue.Lingua.Custom;
            this.label4.Text=Lingue.Lingua.Nome;
            this.LabTxFiltro.Text=Lingue.Lingua.Lista_Non_Filtrabile;
            this.CheAssenti.Text=Lingue.Lingua.Attiva_Assenti;
            this.label26.Text=Lingue.Lingua.Max_Valori;

            this.ButAggiungiFiltro.Text=Lingue.Lingua.Aggiungi;
            this.ButEliminaFiltro.Text=Lingue.Lingua.Elimina;
            this.label25.Text=Lingue.Lingua.Azione;
            this.RadFiltroAzDiverso.Text=Lingue.Lingua.Se_No_Contiene;
            this.RadFiltroAzUguale.Text=Lingue.Lingua.Se_Contiene;
            this.label23.Text=Lingue.Lingua.Valori;
            this.CheScambiaCollegati.Text=Lingue.Lingua.Scambia_Collegato;
            this.CheAnteprimaLocked.Text=Lingue.Lingua.Anteprima_Inglobata;
            this.CheLineeGriglia.Text=Lingue.Lingua.Visualizza_Griglia;

            this.CheSalvaPulito.Text=Lingue.Lingua.Salva_Pulisci;
            this.CheAggiornaDraft.Text=Lingue.Lingua.Aggiorna_Draft;
            this.CheAggiornaVedi.Text=Lingue.Lingua.Vedi_Da_Aggiornare;

            this.ButPercorsiFiltro.Text=Lingue.Lingua.Imposta_Percorsi;

            this.RadFiltroPercorsoOut.Text=Lingue.Lingua.Negati;
            this.RadFiltroPercorsoIn.Text=Lingue.Lingua.Consentiti;

            this.CheNascondiElab.Text=Lingue.Lingua.Nascondi_Elaborazione;
            this.GroEstensioniLista3D.Text=Lingue.Lingua.Opzioni_File_3D;
            this.CheNo3DdaLista3D.Text=Lingue.Lingua.Non_Salvare_3D;
            this.CheSviluppiLista3D.Text=Lingue.Lingua.Salva_Sviluppi;
            this.Che2DdaLista3D.Text=Lingue.Lingua.Salva_2D;

            this.CheMantieniAperti.Text=Lingue.Lingua.Mantieni_Aperti_File;

            this.CheAttivaAperti.Text=Lingue.Lingua.Attiva_Aperti_Passaggio;

            this.GroTastoOpLunghe.Text=Lingue.Lingua.Tasti_Azione;

            this.LabInvertApriPas.Text=Lingue.Lingua.Inverte_Flag_Aperti_Passaggio;
            this.LabKeyVediLista.Text=Lingue.Lingua.Minimizza_Ripristina;
            this.GroEstensioniLista2D.Text=Lingue.Lingua.Opzioni_File_2D;
            this.CheSviluppiLista2D.Text=Lingue.Lingua.Salva_Sviluppi;
            this.Che3DdaLista2D.Text=Lingue.Lingua.Salva_3D;

            // The expiry and user-code controls get their captions here, from `CheCompleto`
            // through `LabTxStartScadenza`. `Label2` and `LabCode` both show `Codice_01`.
            this.CheCompleto.Text=Lingue.Lingua.Codice_Completo;
            this.LabGiorni.Text=Lingue.Lingua.Piu_Giorni;
            this.LabTxScadenza.Text=Lingue.Lingua.Scadenza;
            this.LabMesi.Text=Lingue.Lingua.Mesi_Validita;
            this.CheAnnuale.Text=Lingue.Lingua.Abilita_Scadenza;
            this.BuGeneraCod.Text=Lingue.Lingua.Carica_Utente;
            this.Label2.Text=Lingue.Lingua.Codice_01;
            this.LabCode.Text=Lingue.Lingua.Codice_01;
            this.CheCode.Text=Lingue.Lingua.Mostra;
            this.LabTxStartScadenza.Text=Lingue.Lingua.Inizio_Periodo;

            // `ButOk` and `ButAnnulla` get only their text here. What each button does when
            // clicked is not set in this constructor.
            this.ButOk.Text=Lingue.Lingua.Ok;
            this.ButAnnulla.Text=Lingue.Lingua.Annulla;

            // The window title is set last. It uses `Impostazioni_01`, which is a different string
            // from the `Impostazioni` used on `ButImpGlobali`.
            this.Text=Lingue.Lingua.Impostazioni_01;
        }

        /// <summary>
        /// Shared `KeyDown` handler for the seven shortcut boxes. It replaces the box's whole text
        /// with the pressed key's `Keys` name, so a box holds at most one key name and never a
        /// sequence.
        /// </summary>
        private void KeyDownWork(object sender, KeyEventArgs e)
        {
            // The `as` cast gives null if the sender isn't a `TextBox`, and the assignment below
            // would then throw. That is why only text boxes should be subscribed to this handler.
            TextBox tb = sender as TextBox;
            // `KeyCode` holds only the key itself, without the Shift/Ctrl/Alt flags. For example,
            // Ctrl+F5 gives `Keys.F5` and is stored as "F5", the top-row 5 key gives "D5", and the
            // keypad 5 gives "NumPad5". Pressing Ctrl on its own gives its own key name,
            // "ControlKey".
            string name = e.KeyCode.ToString();
            // Delete is the only key that clears the box, and the resulting empty string is how a
            // cleared shortcut is stored. Every other key, Backspace included, is written as its
            // name; Backspace becomes "Back". Each press overwrites the previous value rather than
            // adding to it.
            tb.Text = e.KeyCode == Keys.Delete ? "" : name;
        }
    }
}
