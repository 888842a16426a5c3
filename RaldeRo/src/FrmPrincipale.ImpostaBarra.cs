/*
 * Drives the companion toolbar from the state of the CAD session and the saved bar settings. It
 * resolves which document a secondary window belongs to, probes whether the CAD process still
 * answers, and decides whether the bar is shown at its last position or parked hidden. SettBarra
 * and SettFiltriBarra apply the per-button settings and fill the group and filter lists, and
 * SizeBarra then lays out the strip for the reduced or full height. ImpostaIconeMenu picks the
 * tray icon and texts for the active mode, VerificaIconeMenu calls it only when the icon no longer
 * matches, and SetButtonUndoRedo mirrors the undo and redo counts on every form that holds those
 * buttons.
 */
using ControlSaveDL;
using Microsoft.Win32;
using PLMPrinter;
using SolidEdgeAssembly;
using SolidEdgeConstants;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgePart;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Mail;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Timers;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Clipboard = System.Windows.Forms.Clipboard;
//
// dichiarazione per seguire automaticamente la stampato in non sicurezza
//
#pragma warning disable CS8600, CS8602, CS8604, CS0414


namespace RaldeRo
{
    public partial class FrmPrincipale
    {
        /// <summary>
        /// Cerca il file del profilo di default nello stesso percorso ma con estensione eml
        /// </summary>
        public string FULLNAME_MDIfile()
        {
            // se esiste più di una finestra
            if (Se_ActiveDocument.Windows.Count > 1)
                try
                {
                    // Titolo finestra principale
                    string win1 = ((SolidEdgeFramework.Window)Se_ActiveDocument.Windows.Item(1)).Caption;
                    // Titolo Finestra attiva
                    string winNow = ((SolidEdgeFramework.Window)Se_Application.ActiveWindow).Caption;
                    // se la prima finestra corrente è la finestra attiva
                    if (win1 == winNow)
                        return Se_ActiveDocument.FullName;
                    // finestre secondarie
                    else
                    {
                        // Keeps only the part of the active caption past the main window's caption
                        // length and closes it with "]", so it can be searched inside other
                        // captions; e.g. main "A" and active "AB" give "B]"; an active caption
                        // shorter than the main one makes Remove throw and the catch returns the
                        // active document's path.
                        win1 = winNow.Remove(0, win1.Length) + "]";

                        foreach (SolidEdgeFramework.Window Win in Se_Application.Windows)
                        {
                            // Appending "]" to each caption makes the suffix match only where it
                            // ends the caption, not somewhere in the middle.
                            if ((Win.Caption + "]").Contains(win1))
                            {
                                // Each parent type value is cast to its own document class to read
                                // FullName; a window whose type is none of these four is skipped
                                // and the search goes on.
                                switch (Win.Parent.Type)
                                {
                                    case 2: return ((DraftDocument)Win.Parent).FullName;
                                    case 1: return ((PartDocument)Win.Parent).FullName;
                                    case 4: return ((SheetMetalDocument)Win.Parent).FullName;
                                    case 3: return ((AssemblyDocument)Win.Parent).FullName;
                                }
                            }
                        }
                        // No window matched the suffix, so the active document is the best answer
                        // left.
                        return Se_ActiveDocument.FullName;
                    }

                }
                catch
                {
                    return Se_ActiveDocument.FullName;
                }
            else // se esiste solo la finestra principale
                return Se_ActiveDocument.FullName;
        }
        /// <summary>
        /// Verifica se l'applicazione non è stata chiusa
        /// </summary>
        public bool ApplicazioneAttiva()
        {
            // in caso di errore l'applicazione è stata chiusa
            try
            {
                if (Se_Application != null)
                {
                    // The value is discarded; reading a property is only a probe, since a closed
                    // CAD process makes the COM call throw and lands in the catch below.
                    _ = Se_Application.ProcessID;
                }
                else return false;
            }
            catch
            {
                return false;

            }
            return true;

        }
        /// <summary>
        /// Visualizza le voci del Menu principale
        /// </summary>
        /// <param name="avviso">se all'Avvio (abilita la voce verificare collegamenti SolidEdge)</param>
        /// <param name="ridotto">se modalità ridotta</param>
        private void VisualizzazioneMenuApp(bool avviso, bool ridotto)
        {
            // abilitazioni generali
            TolMenVerificaCollSE.Visible = avviso & !TimerAttesa.Enabled;

            // se la barra è in modalità ridotta
            if (ridotto)
            {
                // nascondere tutte le voci succesive
                TolMenImpostazioniBarra.Visible = TolMenStripSeparator2.Visible = TolMenSalvaModalita_A.Visible = TolMenSaveImpForm.Visible = TolMenResetForm.Visible = TolMenInfo.Visible = false;
            }
            else
            {
                // Saving the mode as default is offered only while saving is active.
                TolMenSalvaModalita_A.Enabled = Program.CS.SEst.Active;
                // visualizza Imamostra barra principale
                TolMenImpostazioniBarra.Visible = TolMenSalvaModalita_A.Visible = TolMenStripSeparator2.Visible = true;

                // Saving the form settings is disabled when SaveExit is already set.
                TolMenSaveImpForm.Enabled = !Program.CS.SaveExit;
                // Visualizza Impostazioni formulario
                TolMenSaveImpForm.Visible = TolMenResetForm.Visible = TolMenInfo.Visible = true;
            }

            TolMenAttivazione.Visible = (!Program.CS.CodeScaduto & Program.CS.CodeGiorni < 30) | true;

            // File properties need a live CAD connection, so the item stays disabled until the
            // application reference exists.
            TolMenProprietaFile.Enabled = Program.FrPrincipale.Se_Application != null;


            // seblocca visualizza tutti i comandi del formulario
            TolMenInfo.Enabled = !frControlSave.Visible;
            // abilitazioni generali
            TolMenVerificaCollSE.Visible = avviso & !TimerAttesa.Enabled;

        }
        /// <summary>
        /// Aggiorna modalità di appalcazione della barra territoriale.
        /// Se l'applicazione è visibile riposiziona la barra nella posizione Y dove era in precedenza
        /// Se l'appicazione non è visibile non viene modificata.
        /// </summary>
        public void SetVediBarra()
        {
            // spostare contenuti di accaparra principale
            if (Top != PrincipaleBar.NASCOSTA)
                PrincipaleBar.TempTop = Top;

            // se valore TempPrincipaleBar_Vedi = true
            try
            {
                // The bar is shown only when the user wants it, the CAD window is not minimized
                // while the timer flag is on, none of the save, multi, copy, directory, series or
                // clipboard forms is open, and no save is running; any one failing parks the bar
                // hidden.
                if (TempPrincipaleBar_Vedi &&
                    (!Program.CS.Flag_TimerSE || windowStateApp != (int)SolidEdgeConstants.SolidEditorWindowState.seWindowStateMinimize)
                    && !Program.PR.FrmMultiAperta
                    && !Program.PR.FrmSaveCopyAperta
                    && !Program.PR.FrmSaveDirectoryAperta
                    && !Program.PR.FrmSaveSerieAperta
                    && !Program.PR.FrmAttAppuntiAperta
                    && !Program.PR.FrmAttAppuntiListAperta
                    && StatoApplicazione != SEStato.Salvataggio
                    )
                // imposta in modalità visualizza
                {
                    // Without a CAD connection the bar is refreshed with no document so it still
                    // shows its empty state.
                    if (Se_Application != null)
                    {
                        // With the file filter on, the bar follows the active document; if reading
                        // it throws, the bar is refreshed as if no document were open.
                        if (FiltroFileAttivo)
                            try // prendi file attivo
                            {
                                AggiornaBarra(true, Se_Application.ActiveDocument, true);
                            }
                            catch
                            {
                                AggiornaBarra(true, null, true);
                            }
                        else SetDocumentoPathFinder(0);
                    }
                    else
                    {
                        AggiornaBarra(true, null, true);
                    }
                    // Top is restored from TempTop, saved above whenever the bar was not parked,
                    // so the bar comes back at its last visible height.
                    TopMost = true; Top = PrincipaleBar.TempTop; Visible = true;
                    // SizeBarra runs after Visible is set because it only changes the border style
                    // while the form is visible.
                    SizeBarra();
                }
                // Nascondi
                else
                {
                    // Parking at the hidden position also keeps TempTop from being overwritten on
                    // the next call, which skips the hidden value.
                    Top = PrincipaleBar.NASCOSTA;
                    Visible = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Verifica la barra precedente
        /// </summary>
        public bool VerificaSetVediBarra()
        {
            // The single & evaluates every operand; the set of open forms checked here differs
            // from SetVediBarra, adding the properties form and leaving out the copy and clipboard
            // forms.
            if (TempPrincipaleBar_Vedi &
                    (!Program.CS.Flag_TimerSE || windowStateApp != (int)SolidEdgeConstants.SolidEditorWindowState.seWindowStateMinimize) &
                    !Program.PR.FrmMultiAperta &
                    !Program.PR.FrmSaveDirectoryAperta &
                    !Program.PR.FrmSaveSerieAperta &
                    StatoApplicazione != SEStato.Salvataggio &
                    !Program.PR.FrmProprietaAperta
                    )
                // imposta in modalità visualizza
                return true;
            // When the conditions fail, the result still reports true whenever the CAD window is
            // not minimized.
            return windowStateApp != (int)SolidEdgeConstants.SolidEditorWindowState.seWindowStateMinimize;
        }
        /// <summary>
        /// Impostazioni oggetti contenuti nelle barre
        /// </summary>
        private void SettBarra()
        {

            // The separator follows the save-copy button so no stray divider remains when it is
            // hidden.
            TolButSalvaCopia.Visible =
                TolSeparator1.Visible = Program.PR.DatiBarra.SalvaCopiaFile;

            TolButPathFinder.Visible =
                Program.PR.DatiBarra.PathFinder;

            #region filtri attivi

            // visualizza solo se vera visualizzazione e messi filtri e propeità
            bool sepGruppi = Program.CS.SEst.InvioFiltro_Gr_Type != "" && Program.CS.FiltriAzione_Gr.Length != 0;

            // The group list needs groups to exist (a non-empty group type and at least one
            // group); when grouping is on, it shares its slot with the filter list and shows only
            // while the toggle is on value 0.
            TolStrPropGruppo.Visible = Program.PR.DatiBarra.FiltriVedi &&
                 sepGruppi && (!Program.PR.DatiBarra.FiltriRaggruppa || Program.PR.DatiBarra.FiltriTipoAtVedi == 0);
            TolStrPropGruppo.Width = Program.PR.DatiBarra.AmpiezzaFiltri;

            // The filter list shows whenever there are no groups or grouping is off; with grouping
            // on it needs toggle value 1. E.g. groups present, grouping on, toggle 0: group list
            // shown, filter list hidden.
            TolStrPropFiltro.Visible = Program.PR.DatiBarra.FiltriVedi && (!sepGruppi || !Program.PR.DatiBarra.FiltriRaggruppa || Program.PR.DatiBarra.FiltriTipoAtVedi == 1);
            TolStrPropFiltro.Width = Program.PR.DatiBarra.AmpiezzaFiltri;

            // The toggle button exists only when both lists would compete for one slot, i.e.
            // groups exist and grouping is on.
            TolButSelGuppoFiltro.Visible = Program.PR.DatiBarra.FiltriVedi && sepGruppi && Program.PR.DatiBarra.FiltriRaggruppa;
            // The caption shows F while the group list is displayed and G while the filter list
            // is, matching toggle values 0 and 1.
            TolButSelGuppoFiltro.Text = Program.PR.DatiBarra.FiltriTipoAtVedi == 0 ? Program.LI.F : Program.LI.G;
            #endregion

            // Each remaining button is shown or hidden straight from its own bar setting.
            TolButProprieta.Visible = Program.PR.DatiBarra.ProprietaFile;

            TolDropAttrAppunti.Visible = Program.PR.DatiBarra.AttributiAppunti;
            TolButPathFinderDoctor.Visible = Program.PR.DatiBarra.PathFinderDoctor;

            TolButDraftSel.Visible = Program.PR.DatiBarra.DraftFileSel;
            TolDropPercorso.Visible = Program.PR.DatiBarra.Percorso;

            TolButUndo.Visible = Program.PR.DatiBarra.FileUndo;
            TolStrUndo.Visible = Program.PR.DatiBarra.FileUndo;

            TolButRedo.Visible = Program.PR.DatiBarra.FileRedo;
            TolStrRedo.Visible = Program.PR.DatiBarra.FileRedo;


            // The divider after the path, filter, property, draft, route and undo group is shown
            // only if at least one button of that group is visible.
            TolSeparator2.Visible = Program.PR.DatiBarra.PathFinder
                                    || Program.PR.DatiBarra.PathFinderDoctor
                                    || Program.PR.DatiBarra.FiltriVedi
                                    || Program.PR.DatiBarra.ProprietaFile
                                    || Program.PR.DatiBarra.AttributiAppunti
                                    || Program.PR.DatiBarra.DraftFileSel
                                    || Program.PR.DatiBarra.Percorso
                                    || Program.PR.DatiBarra.FileUndo
                                    || Program.PR.DatiBarra.FileRedo;


            // The archive button and its separator are switched together.
            TolButSalvaArchivio.Visible = Program.PR.DatiBarra.SalvaArchivio;
            TolSeparator3.Visible = Program.PR.DatiBarra.SalvaArchivio;

            TolButSalvaInvio.Visible = Program.PR.DatiBarra.SalvaInvio;

            TolStrAzione.Visible = Program.PR.DatiBarra.Azione;
            TolButMultiSave.Visible = Program.PR.DatiBarra.MultiSave;
            TolButSalvaDirectory.Visible = Program.PR.DatiBarra.SalvaDirectory;
            TolButSalvaSerie.Visible = Program.PR.DatiBarra.SalvaSerie;
            // Same rule as the earlier divider: visible when any save action of this group is
            // visible.
            TolSeparator4.Visible = Program.PR.DatiBarra.SalvaInvio
                                    || Program.PR.DatiBarra.Azione
                                    || Program.PR.DatiBarra.MultiSave
                                    || Program.PR.DatiBarra.SalvaDirectory
                                    || Program.PR.DatiBarra.SalvaSerie;


            // Open and recent lists each carry their own separator, switched with them.
            TolButApri.Visible = Program.PR.DatiBarra.Apri;

            TolSeparator5.Visible = Program.PR.DatiBarra.Apri;

            TolDropRecenti.Visible = Program.PR.DatiBarra.Recenti;

            TolSeparator6.Visible = Program.PR.DatiBarra.Recenti;

            TolButSospensione.Visible = Program.PR.DatiBarra.Sospensione;
            TolButTemporanei.Visible = Program.PR.DatiBarra.Temporanei;
            TolButStampante.Visible = Program.PR.DatiBarra.Stampante;
            TolButOpzioni.Visible = Program.PR.DatiBarra.TolButOpzioni;

            // The last divider stands for the suspend, temp, printer and options buttons and shows
            // if any is visible.
            TolSeparator7.Visible = Program.PR.DatiBarra.Sospensione
                                    || Program.PR.DatiBarra.Temporanei
                                    || Program.PR.DatiBarra.Stampante
                                    || Program.PR.DatiBarra.TolButOpzioni;





            #region gestione impostazioni barra

            // The parent item is ticked for any file-name mode above 0; the three sub-items are
            // ticked for exactly one of the values 0, 1 and 2, so any other value leaves all three
            // clear.
            TolMenIbNomeFile.Checked = Program.PR.DatiBarra.ModalitàNomeFile > 0;

            TolMenIbFnNessuno.Checked = Program.PR.DatiBarra.ModalitàNomeFile == 0;
            TolMenIbFnNome.Checked = Program.PR.DatiBarra.ModalitàNomeFile == 1;
            TolMenIbFnFullNome.Checked = Program.PR.DatiBarra.ModalitàNomeFile == 2;

            TolMenIbPathFinder.Checked = Program.PR.DatiBarra.PathFinder;
            TolMenIbSalvaCopia.Checked = Program.PR.DatiBarra.SalvaCopiaFile;

            TolMenIbFiltri.Checked = Program.PR.DatiBarra.FiltriVedi;

            TolMenIbProprieta.Checked = Program.PR.DatiBarra.ProprietaFile;
            TolMenIbAttrAppunti.Checked = Program.PR.DatiBarra.AttributiAppunti;
            TolMenIbPathFinderDoctor.Checked = Program.PR.DatiBarra.PathFinderDoctor;
            TolMenIbDraftSel.Checked = Program.PR.DatiBarra.DraftFileSel;
            TolMenIbPercorso.Checked = Program.PR.DatiBarra.Percorso;
            TolMenIbUndo.Checked = Program.PR.DatiBarra.FileUndo;
            TolMenIbRedo.Checked = Program.PR.DatiBarra.FileRedo;

            // The archive-button setting is locked while saving is active, files have been saved
            // and the archive mode is in use.
            TolMenIbSalvaArchivio.Enabled = !(Program.CS.SEst.Active && Program.CS.SEst.FileSalvati && !Program.CS.SEst.ModeInvio);
            TolMenIbSalvaArchivio.Checked = Program.PR.DatiBarra.SalvaArchivio;
            TolMenIbSalvaInvio.Checked = Program.PR.DatiBarra.SalvaInvio;
            TolMenIbAzione.Checked = Program.PR.DatiBarra.Azione;
            TolMenIbLista.Checked = Program.PR.DatiBarra.MultiSave;

            TolMenIbDirectory.Checked = Program.PR.DatiBarra.SalvaDirectory;
            TolMenIbSerie.Checked = Program.PR.DatiBarra.SalvaSerie;
            TolMenIbFileCollegato.Checked = Program.PR.DatiBarra.Apri;

            TolMenIbListaRecenti.Checked = Program.PR.DatiBarra.Recenti;

            TolMenIbSospSalvaControlla.Checked = Program.PR.DatiBarra.Sospensione;
            TolMenIbImpTemporanee.Checked = Program.PR.DatiBarra.Temporanei;
            TolMenIbImpStampa.Checked = Program.PR.DatiBarra.Stampante;
            TolMenIbImpostazioni.Checked = Program.PR.DatiBarra.TolButOpzioni;


            #endregion

        }
        /// <summary>
        /// Impostazioni carcamento filtri Gruppi e Filtri
        /// </summary>
        private void SettFiltriBarra()
        {
            // imposta grupppi
            TolStrPropGruppo.Items.Clear();
            // The lists are cleared first so repeated calls do not duplicate entries; an empty
            // array leaves the list empty.
            for (int i = 0; i < Program.CS.FiltriAzione_Gr.Length; i++)
            {
                TolStrPropGruppo.Items.Add(Program.CS.FiltriAzione_Gr[i]);
            }

            // imposta filtri
            TolStrPropFiltro.Items.Clear();
            for (int i = 0; i < Program.CS.FiltriAzione_Fi.Length; i++)
            {
                TolStrPropFiltro.Items.Add(Program.CS.FiltriAzione_Fi[i]);
            }
        }
        /// <summary>
        /// Camia la dimensione della barra
        /// </summary>
        private void SizeBarra()
        {
            // per inizializzazione
            Padding pad = TolButSalvaArchivio.Margin;

            // The whole layout change runs as one delegate passed to UIThread.
            this.UIThread(delegate
            {
                // cambio BordoBarra
                if (Visible)
                    FormBorderStyle = Program.CS.BarraBordo ? Program.BordoStrumento : FormBorderStyle.None;

                // impostazioni = true
                if (Program.CS.BarraRidotta)
                {

                    // Reduced height is 26 and full height 33, each plus 2 when a border is drawn;
                    // the logo is sized to about the bar height.
                    Height = 26 + (Program.CS.BarraBordo ? 2 : 0);
                    // pad is a copy of the button margin, since Padding is a value type; the
                    // change takes effect only when it is assigned back below.
                    pad.Left = 0;
                    PicLogo.Size = new System.Drawing.Size(24, 24);
                    TolStrip.ImageScalingSize = new System.Drawing.Size(16, 16);
                    TolStrip.Height = 25;
                }
                else
                {
                    Height = 33 + (Program.CS.BarraBordo ? 2 : 0);
                    pad.Left = 8;
                    PicLogo.Size = new System.Drawing.Size(31, 31);
                    TolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
                    TolStrip.Height = 32;
                }
                // The strip starts just past the square logo; e.g. reduced with border gives
                // Height 28, Left 31 and Width equal to the form width minus 36.
                TolStrip.Left = Height + 3;
                TolStrip.Width = Width - TolStrip.Left - 5;
                // Writing the margin back applies the left gap set for the chosen height.
                TolButSalvaArchivio.Margin = pad;
            });
        }
        /// <summary>
        /// Ipostazione dei bottoni Annulla e Riesegui
        /// </summary>
        public void SetButtonUndoRedo()
        {

            // Undo is enabled only with at least one stored step and while the application is not
            // suspended; the same value feeds every copy of the button.
            bool isUndo = !Program.CS.SospendiApplicazione && Undo.FileUndo.Count >= 1;
            TolButUndo.Enabled = isUndo;
            TolStrUndo.Enabled = isUndo;

            // The multi-save form's copies are updated only when that form exists.
            if (Program.FrPrincipale.FrMultiSP != null)
            {
                Program.FrPrincipale.FrMultiSP.TolButUndo.Enabled = isUndo;
                Program.FrPrincipale.FrMultiSP.TolStrUndo.Enabled = isUndo;
            }

            // On the properties form the buttons are also hidden, not just disabled, when nothing
            // can be undone.
            Program.FrProprieta.ButUndo.Enabled = isUndo;
            Program.FrProprieta.ButUndo.Visible = isUndo;

            // Redo follows the same rule on its own stack.
            bool isRedo = !Program.CS.SospendiApplicazione && Undo.FileRedo.Count >= 1;
            TolButRedo.Enabled = isRedo;
            TolStrRedo.Enabled = isRedo;

            if (Program.FrPrincipale.FrMultiSP != null)
            {
                Program.FrPrincipale.FrMultiSP.TolButRedo.Enabled = isRedo;
                Program.FrPrincipale.FrMultiSP.TolStrRedo.Enabled = isRedo;
            }

            Program.FrProprieta.ButRedo.Enabled = isRedo;
            // The properties form is updated with no null check, so it must exist before this is
            // called.
            Program.FrProprieta.ButRedo.Visible = isRedo;

        }
        /// <summary>
        /// Imposta le icone delle notifiche e dei tasti all inizio di 
        /// </summary>
        public void ImpostaIconeMenu()
        {

            // The archive button looks pressed only while saving is active and files have been
            // saved.
            TolButSalvaArchivio.Checked = Program.CS.SEst.Active && Program.CS.SEst.FileSalvati;

            // in caso di aver chiuso SolidEdge
            try
            { // local icone per notifica 
                // Modes are checked from most to least specific: 3D check with saving, 3D only,
                // saving only, and otherwise the paused icon.
                if (Program.CS.C3D.Active & Program.CS.SEst.Active)
                {
                    // Shown or hidden bar picks the icon set; a CAD process that no longer answers
                    // picks the Rs variant.
                    if (TempPrincipaleBar_Vedi)
                        NotifyIcon.Icon = ApplicazioneAttiva() ? icoControlSave : icoRsControlSave;   //3D+Salva
                    else
                        NotifyIcon.Icon = ApplicazioneAttiva() ? icoControlSave_Hide : icoRsControlSave_Hide;   //3D+Salva
                    // The tooltip names the archive or send mode of saving.
                    NotifyIcon.Text = !Program.CS.SEst.ModeInvio ?
                        Testi_SE.Tx_Contr_3D_E_Salva_Tav_Mod_Archivio :
                        Testi_SE.Tx_Contr_3D_E_Salva_Tav_Mod_Invio;   //3D+Salva     
                }
                    
                else
                    if (Program.CS.C3D.Active)
                {
                    // 3D check only: same shown or hidden and answering or not choice, with a
                    // single tooltip.
                    if (TempPrincipaleBar_Vedi)
                        NotifyIcon.Icon = ApplicazioneAttiva() ? icoControl : icoRsControl;   //3D
                    else
                        NotifyIcon.Icon = ApplicazioneAttiva() ? icoControl_Hide : icoRsControl_Hide;   //3D

                    // The 3D-only tooltip does not depend on the send mode.
                    NotifyIcon.Text = Testi_SE.Tx_Controlla_3D;  //3D
                }
                else
                    if (Program.CS.SEst.Active)
                {
                    // Saving only: the same icon choice, with the tooltip again following the send
                    // mode.
                    if (TempPrincipaleBar_Vedi)
                        NotifyIcon.Icon = ApplicazioneAttiva() ? icoSave : icoRsSave;   //Salva
                    else
                        NotifyIcon.Icon = ApplicazioneAttiva() ? icoSave_Hide : icoRsSave_Hide;   //Salva

                    // The saving-only tooltip picks the archive or send text.
                    NotifyIcon.Text = !Program.CS.SEst.ModeInvio ? Testi_SE.Tx_Salva_Tav_Mod_Archivio : Testi_SE.Tx_Salva_Tav_Mod_Invio;  //Salva
                }
                else // Sospeso
                {
                    // The paused icon does not check the CAD process, only whether the bar is
                    // shown.
                    NotifyIcon.Icon = TempPrincipaleBar_Vedi ? icoPausa : icoPausa_Hide;  //Sospeso
                    NotifyIcon.Text = Testi_SE.Tx_Contr_E_Salva_Sospeso;    //Sospeso           
                }
            }
            catch { }

            // imposta icone
            #region gestione impostazioni barra

            TolMenMostraBarraPrincipale.Text = TempPrincipaleBar_Vedi ? Program.LI.Nascondi_Barra_Pr : Program.LI.Mostra_Barra_Pr;
            // Each menu text names the action that toggles the current state, e.g. Hide while the
            // filters are shown.
            TolMenIbFiltriAttiva.Text = Program.PR.DatiBarra.FiltriVedi ? Program.LI.Nascondi : Program.LI.Visualizza;
            TolMenIbFiltriRaggruppa.Text = Program.PR.DatiBarra.FiltriRaggruppa ? Program.LI.Separa : Program.LI.Raggruppa;

            // The global switches drive the disable or enable wording, independent of the
            // per-session Active flags used above.
            TolMenDisabilitaSave.Text = Program.CS.SEst.ActiveGlobal ? Program.LI.Disabilita_Salva_Tavole : Program.LI.Abilita_Salva_Tavole;
            TolMenDisabilita3D.Text = Program.CS.C3D.ActiveGlobal ? Program.LI.Disabilita_Controllo_3D : Program.LI.Abilita_Controllo_3D;
            TolMenSalvaModalita_A.Text = !Program.CS.SEst.ModeInvio ? Program.LI.Salva_I_Modalita_Arch : Program.LI.Salva_I_Modalita_Invio;

            // The two mode items are mutually exclusive ticks on the same flag.
            TolMenTsModArchivio_SM.Checked = !Program.CS.SEst.ModeInvio;
            TolMenTsModInvio_SM.Checked = Program.CS.SEst.ModeInvio;

            #endregion


        }
        /// <summary>
        /// Imposta le icone delle notifiche
        /// </summary>
        public void VerificaIconeMenu()
        {
            // in caso di essere nella modalità visione
            if (Program.CS.C3D.Active & Program.CS.SEst.Active)
            {
                // Compares against the same icon fields ImpostaIconeMenu assigns, so a match means
                // the icon is already current; only a mismatch triggers the full refresh,
                // including the menu texts.
                if (TempPrincipaleBar_Vedi)
                {
                    // ApplicazioneAttiva is evaluated again here, so a CAD process that stopped
                    // answering since the last refresh causes a mismatch and a redraw.
                    if (NotifyIcon.Icon != (ApplicazioneAttiva() ? icoControlSave : icoRsControlSave)) ImpostaIconeMenu();  //3D+Salva
                }
                else { if (NotifyIcon.Icon != (ApplicazioneAttiva() ? icoControlSave_Hide : icoRsControlSave_Hide)) ImpostaIconeMenu(); }   //3D+Salva
            }
            else
                if (Program.CS.C3D.Active)
            {
                if (TempPrincipaleBar_Vedi)
                {
                    // 3D-only branch, with the same compare-then-refresh rule.
                    if (NotifyIcon.Icon != (ApplicazioneAttiva() ? icoControl : icoRsControl)) ImpostaIconeMenu();  //3D
                }
                else { if (NotifyIcon.Icon != (ApplicazioneAttiva() ? icoControl_Hide : icoRsControl_Hide)) ImpostaIconeMenu(); }  //3D
            }
            else
                    if (Program.CS.SEst.Active)
            {
                if (TempPrincipaleBar_Vedi)
                {
                    // Saving-only branch, same rule.
                    if (NotifyIcon.Icon != (ApplicazioneAttiva() ? icoSave : icoRsSave)) ImpostaIconeMenu();  //Salva
                }
                else { if (NotifyIcon.Icon != (ApplicazioneAttiva() ? icoSave_Hide : icoRsSave_Hide)) ImpostaIconeMenu(); }  //Salva
            }
            else // Sospeso
            {
                // In the paused state only the bar visibility can make the icon differ.
                if (NotifyIcon.Icon != (TempPrincipaleBar_Vedi ? icoPausa : icoPausa_Hide)) ImpostaIconeMenu();  //Sospeso  
            }
        }
        /// <summary>
        /// Inserisce titolo in Titolo Applicazione
        /// </summary>
        private void Titolo()
        {
            // Any COM failure while reading or writing the caption is swallowed, so a closed CAD
            // session leaves the title untouched.
            try
            {
                // se la barra non inizializzata
                if (Se_Application == null) return;
                // aggiorna titolo in applicazione se cambiato
                if (Convert.ToString(Se_Application.Caption) != titoloAppicazioneSe + Program.CS.Titolo)
                {
                    // The caption is written only when it differs from the base title joined with
                    // the current suffix, so repeated calls do nothing while the title is
                    // unchanged.
                    Se_Application.Caption = titoloAppicazioneSe + Program.CS.Titolo;
                    // The value just written is copied onto the application reached through the
                    // Windows collection as well.
                    Se_Application.Windows.Application.Caption = Se_Application.Caption;
                }
            }
            catch
            {

            }

        }
    }
}
