/*
 * Handles the tray icon's context menu and the main form's timer. The toolbar items copy each
 * item's Checked state into a Program.PR.DatiBarra field and then call SettBarra. The two
 * activation toggles flip the saved-file or 3D flag in Program.CS and persist it with SalvaINI.
 * They then hook, unhook or remove the Solid Edge events, restart TimerAttesa and refresh every
 * open child window, so its reload button matches the new state. Command items call
 * ContextMenuStripAnnulla first and stop when it returns true. Checkbox items instead call
 * ContextMenuStripReShow, with 0 for the bar submenu and 1 for the saved-file submenu.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using System.Diagnostics;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        #region "Eventi"

        // *************** Menu Impostazioni *************** //

        private void TolMenIbAzione_Click(object sender, EventArgs e)
        {
            // Reads the item's Checked state as it stands when the handler runs. This handler and
            // the nine that follow differ only in which DatiBarra field receives the value.
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.Azione = TolMenIbAzione.Checked;
            SettBarra();
        }

        private void TolMenIbLista_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.MultiSave = TolMenIbLista.Checked;
            SettBarra();
        }

        private void TolMenIbDirectory_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.SalvaDirectory = TolMenIbDirectory.Checked;
            SettBarra();
        }

        private void TolMenIbSerie_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.SalvaSerie = TolMenIbSerie.Checked;
            SettBarra();
        }

        private void TolMenIbFileCollegato_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.Apri = TolMenIbFileCollegato.Checked;
            SettBarra();
        }

        private void TolMenIbListaRecenti_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.Recenti = TolMenIbListaRecenti.Checked;
            SettBarra();
        }

        private void TolMenIbSospSalvaControlla_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.Sospensione = TolMenIbSospSalvaControlla.Checked;
            SettBarra();
        }

        private void TolMenIbImpTemporanee_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.Temporanei = TolMenIbImpTemporanee.Checked;
            SettBarra();
        }

        private void TolMenIbImpStampa_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            Program.PR.DatiBarra.Stampante = TolMenIbImpStampa.Checked;
            SettBarra();
        }

        private void TolMenIbImpostazioni_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(0);
            // Unlike its neighbours, this item drives DatiBarra.TolButOpzioni, which is the flag
            // for the settings button on the bar.
            Program.PR.DatiBarra.TolButOpzioni = TolMenIbImpostazioni.Checked;
            SettBarra();
        }

        /// <summary>Menu principale. Sospende i Form aperti e
        /// chiama ApreImpostazioni</summary>
        private void TolMenImpostazione_Click(object sender, EventArgs e)
        {
            // A true result from ContextMenuStripAnnulla ends the handler before anything is
            // disabled, so nothing is left to restore.
            if (ContextMenuStripAnnulla())
                return;
            // Sospende tutti i Form
            Enabled = false;
            // Lets the main form repaint in its disabled state before the other windows are
            // suspended and the settings dialog opens.
            Application.DoEvents();
            // The menu stays detached for the whole time the settings window is open. It is
            // reattached only after every suspended window is re-enabled.
            NotifyIcon.ContextMenuStrip = null;      // Evita apertura involontaria di ContextMenuStrip
            // Each companion window is suspended only if its open flag in Program.PR is set. The
            // same three flags are tested again after the dialog, so the restore block mirrors
            // this one.
            if (Program.PR.FrmMultiAperta)
                Program.FrPrincipale.FrMultiSP.Enabled = false;
            if (Program.PR.FrmSaveDirectoryAperta)
            {
                Program.FrPrincipale.FrSaveFolder.Enabled = false;
                // Focus and Refresh after disabling make the folder window redraw at once in its
                // disabled state. The series window below gets the same treatment.
                Program.FrPrincipale.FrSaveFolder.Focus();
                Program.FrPrincipale.FrSaveFolder.Refresh();
            }
            if (Program.PR.FrmSaveSerieAperta)
            {
                Program.FrSerie.Enabled = false;
                Program.FrSerie.Focus();
                Program.FrSerie.Refresh();
            }
            // -----
            // Apre la videata impostazioni
            ApreImpostazioni("0 True" + (RegPdfValoreAllSheets != null ? " True" : " False") + " True False");
            // ------
            // Ripristino i Form sospesi
            if (Program.PR.FrmMultiAperta)
            {
                Program.FrPrincipale.FrMultiSP.Enabled = true;
                // After the multi-save window is re-enabled, TopMostRipristina is called on it.
                // The folder and series windows only get Focus and Refresh.
                Program.FrPrincipale.FrMultiSP.TopMostRipristina();
            }
            if (Program.PR.FrmSaveDirectoryAperta)
            {
                Program.FrPrincipale.FrSaveFolder.Enabled = true;
                Program.FrPrincipale.FrSaveFolder.Focus();
                Program.FrPrincipale.FrSaveFolder.Refresh();
            }
            if (Program.PR.FrmSaveSerieAperta)
            {
                Program.FrSerie.Enabled = true;
                Program.FrSerie.Focus();
                Program.FrSerie.Refresh();
            }
            // The menu is reattached before the main form is re-enabled, so the tray icon regains
            // its menu as the last step but one.
            NotifyIcon.ContextMenuStrip = ContextMenuStrip;
            Enabled = true;
        }

        private void TolMenSospendiEventi_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // Suspends or restores the event handling, then calls Titolo so the window title
            // matches the new state.
            SospendiRipristinaEventi();
            // --------------
            Titolo();
        }

        /// <summary>Abilita/disabilita la Gestione dei file salvati</summary>
        private void TolMenDisabilitaSave_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // -----------
            Cursor.Current = Cursors.WaitCursor;
            // Both the current cursor and the application-wide wait cursor are set here. Both are
            // cleared at the end of the handler.
            Application.UseWaitCursor = true;
            // -----------
            Program.CS.SEst.Active = !Program.CS.SEst.Active;
            // The new flag is written to the INI at once, before the icons, the bar, the title and
            // the event wiring are updated from it.
            Program.CS.SalvaINI("");
            ImpostaIconeMenu();
            SetVediBarra();
            Titolo();
            Ripristina3D();
            // Event wiring follows both flags. While either one is active, document events are
            // hooked only when TempPrincipaleBar_Vedi is true. With both off, the plugin is
            // removed when the bar is hidden; otherwise the undo history is reset and both event
            // sets are detached.
            if (Program.CS.SEst.Active | Program.CS.C3D.Active)
            {
                if (TempPrincipaleBar_Vedi)
                    SetEventiDocumento();
            }
            else
            {
                if (!TempPrincipaleBar_Vedi)
                {
                    // Rimuove il plugin da solidEdge
                    RemoveApplicazione();
                }
                else
                {
                    Undo.FileUndo_Reset();
                    // Sgancia gli eventi del documento
                    DisconnectDocumentEvents();
                    // Sgancia gli eventi di Solid Edge
                    DisconnectApplicationEvents();
                }
            }
            // A StatoApplicazione of 2 leaves the timer and its interval untouched. Any other
            // state recomputes them.
            if (StatoApplicazione != 2)
            {
                // Aggiorna lo stato di SE e StatoApplicazione
                if (Program.CS.Flag_TimerSE == true)
                    TimerAttesa.Enabled = Program.CS.C3D.Active | Program.CS.SEst.Active | TempPrincipaleBar_Vedi;
                else
                    TimerAttesa.Enabled = false;
                // & binds tighter than ?:, so the test is (timer enabled and Se_Application null).
                // For example, an enabled timer with no application gives 1. A disabled timer, or
                // a connected application, gives 3.
                StatoApplicazione = TimerAttesa.Enabled & Se_Application is null ? 1 : 3;    // 0 SE Chiuso, 1 Avvia timer, 2 Timer su SendMessage, 3 Timer 1000ms
                // Program.CS.Latenza indexes ATTESA_CERCA, so it must fall within that array's
                // bounds.
                TimerAttesa.Interval = ATTESA_CERCA[Program.CS.Latenza];
                ImpostaIconeMenu();
            }
            // --------------
            // Messa a punto delle form figlie
            // Form proprietà
            if (Program.FrProprieta.Visible & (Program.FrProprieta.Tag == null | (string)Program.FrProprieta.Tag == "PathFinder"))
            {
                // Reached only when the properties window is visible and its Tag is null or
                // "PathFinder". "PathFinder" is the value set after that dialog closes while
                // ProprietaAttivo is false.
                Program.FrProprieta.ProprietaAttVerifica(true);
                Program.FrProprieta.ButtonAggiornaProprieta();
            }
            // Form attributi appunti
            if (Program.FrAttAppunti is not null && Program.FrAttAppunti.Visible)
            {
                Program.FrAttAppunti.AggiornaForm();
                // & binds tighter than |, so the button shows when the application is suspended,
                // or when both global flags are off. For example, with SospendiApplicazione false
                // and C3D.ActiveGlobal true, the button is hidden.
                Program.FrAttAppunti.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
            }
            // Form attributi appunti lista
            if (Program.FrAttAppuntiLista is not null && Program.FrAttAppuntiLista.Visible)
            {
                Program.FrAttAppuntiLista.AggiornaForm();
                Program.FrAttAppuntiLista.ButtonAggiorna();
            }
            // Form Save Copy
            if (Program.PR.FrmSaveCopyAperta)
            {
                // Uses the same visibility rule as the clipboard attribute window. When the reload
                // button is hidden, SetAzione refreshes the save-copy window's action for the
                // active mode.
                if (Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal)
                    Program.FrPrincipale.FrSalva.ButRicarica.Visible = true;
                else
                {
                    Program.FrPrincipale.FrSalva.ButRicarica.Visible = false;
                    Program.FrPrincipale.FrSalva.SetAzione();
                }
            }
            // Form Save Serie
            if (Program.PR.FrmSaveSerieAperta)
            {
                // The series window reloads its settings first. Its reload button then follows the
                // same suspended-or-both-off rule.
                Program.FrSerie.CaricaImpostazioniForm(true, false);
                Program.FrSerie.ButRicarica.Visible = Program.CS.SospendiApplicazione| !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
            }
            // --------------
            // Aggiorna la modalità della finestra SolidEdge
            RefreshWindowsAp();
            // InfoTest runs after RefreshWindowsAp, so it sees the final window mode.
            InfoTest();
            // ---------
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Mirrors the saved-file toggle above but flips C3D.Active. Before the shared steps, it
        /// also resets the open-file button and the list type.
        /// </summary>
        private void TolMenDisabilita3D_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // -----------
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            // -----------
            Program.CS.C3D.Active = !Program.CS.C3D.Active;
            // The flag has already been flipped, so this branch is the switch-on path. The list is
            // rebuilt, the open button is cleared to NO_FILE and disabled on both bars, and
            // Verifica3D("") runs.
            if (Program.CS.C3D.Active)
            {
                if (Program.PR.FrmMultiAperta)
                    Program.FrPrincipale.FrMultiSP.ImpostazioniLista(true, true);
                // Gestione tasto apri File
                TolButApri.Tag = "";
                TolButApri.Text = AzioneFile.NO_FILE;
                TolButApri.Enabled = false;
                if (Program.PR.FrmMultiAperta)
                {
                    FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
                    FrMultiSP.TolButApri.Enabled = false;
                }
                // -----------
                Verifica3D("");
            }
            else
            {
                if (Program.PR.FrmMultiAperta)
                {
                    // On the switch-off path with the multi window open and list type 2, the user
                    // must confirm. A result of 0 unchecks the open-documents toggle and sets
                    // TipoLista to 0 when ListaDraft is true, or to 1 otherwise.
                    if (!Program.CS.C3D.Active & Program.PR.TipoLista == 2)
                    {
                        if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_033, Program.NewLine(Program.LI.Msg_Text_043), 4, 1, Program.LI.Ok, Program.LI.Annulla) == 0)
                        {
                            FrMultiSP.TolTopButAperti.Checked = false;
                            if (Program.PR.ListaDraft)
                                Program.PR.TipoLista = 0;
                            else
                                Program.PR.TipoLista = 1;
                        }
                        else
                        {
                            // On cancel, the flag is flipped back and the handler returns before
                            // SalvaINI. The INI, the icons and the event wiring therefore keep the
                            // previous state.
                            Program.CS.C3D.Active = !Program.CS.C3D.Active;
                            Cursor.Current = Cursors.Default;
                            Application.UseWaitCursor = false;
                            return;
                        }
                    }
                    Program.FrPrincipale.FrMultiSP.ImpostazioniLista(true, true);
                }
                // Gestione tasto apri File
                TolButApri.Tag = "";
                // When 3D checking is off, the open button shows NO_CONTROLLO and stays disabled.
                // The multi window's button gets the same text and state.
                TolButApri.Text = AzioneFile.NO_CONTROLLO;
                // Solo contollo file
                TolButApri.Enabled = false;
                if (Program.PR.FrmMultiAperta)
                {
                    FrMultiSP.TolButApri.Text = AzioneFile.NO_CONTROLLO;
                    FrMultiSP.TolButApri.Enabled = false;
                }
            }
            // From here on, the steps match the saved-file toggle: persist, refresh the UI, rewire
            // events, reset the timer and update the child windows.
            Program.CS.SalvaINI("");
            ImpostaIconeMenu();
            SetVediBarra();
            Titolo();
            Ripristina3D();
            if (Program.CS.SEst.Active | Program.CS.C3D.Active)
            {
                if (TempPrincipaleBar_Vedi)
                    SetEventiDocumento();
            }
            else
            {
                if (!TempPrincipaleBar_Vedi)
                {
                    // Rimuove il plugin da solidEdge
                    RemoveApplicazione();
                }
                else
                {
                    Undo.FileUndo_Reset();
                    // Sgancia gli eventi del documento
                    DisconnectDocumentEvents();
                    // Sgancia gli eventi di Solid Edge
                    DisconnectApplicationEvents();
                }
            }
            if (StatoApplicazione != 2)
            {
                // Aggiorna lo stato di SE e StatoApplicazione
                if (Program.CS.Flag_TimerSE == true)
                    TimerAttesa.Enabled = Program.CS.C3D.Active | Program.CS.SEst.Active | TempPrincipaleBar_Vedi;
                else
                    TimerAttesa.Enabled = false;
                // Uses the same state rule as the saved-file toggle. An enabled timer with no
                // Solid Edge application gives 1; anything else gives 3.
                StatoApplicazione = TimerAttesa.Enabled & Se_Application is null ? 1 : 3;    // 0 SE Chiuso, 1 Avvia timer, 2 Timer su SendMessage, 3 Timer 1000ms
                TimerAttesa.Interval = ATTESA_CERCA[Program.CS.Latenza];
                ImpostaIconeMenu();
            }
            // --------------
            // Messa a punto delle form figlie
            // Form proprietà
            if (Program.FrProprieta.Visible & (Program.FrProprieta.Tag == null || (string)Program.FrProprieta.Tag == "PathFinder"))
            {
                Program.FrProprieta.ProprietaAttVerifica(true);
                Program.FrProprieta.ButtonAggiornaProprieta();
            }
            // Form attributi appunti
            if (Program.FrAttAppunti is not null && Program.FrAttAppunti.Visible)
            {
                Program.FrAttAppunti.AggiornaForm();
                Program.FrAttAppunti.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
            }
            // Form attributi appunti lista
            if (Program.FrAttAppuntiLista is not null && Program.FrAttAppuntiLista.Visible)
            {
                Program.FrAttAppuntiLista.AggiornaForm();
                Program.FrAttAppuntiLista.ButtonAggiorna();
            }
            // Form Save Copy
            if (Program.PR.FrmSaveCopyAperta)
            {
                if (Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal)
                    Program.FrPrincipale.FrSalva.ButRicarica.Visible = true;
                else
                {
                    Program.FrPrincipale.FrSalva.ButRicarica.Visible = false;
                    Program.FrPrincipale.FrSalva.SetAzione();
                }
            }
            // Form Save Serie
            if (Program.PR.FrmSaveSerieAperta)
            {
                Program.FrSerie.CaricaImpostazioniForm(true, false);
                Program.FrSerie.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
            }
            // --------------
            // Aggiorna la modalità della finestra SolidEdge
            RefreshWindowsAp();
            InfoTest();
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        // *************** Menu file salvati *************** //

        private void TolMenTsModArchivio_Click(object sender, EventArgs e)
        {
            // Flips ModeInvio and saves it. The submenu is reshown with index 1, so it stays open
            // for further choices.
            ContextMenuStripReShow(1);
            Program.CS.SEst.ModeInvio = !Program.CS.SEst.ModeInvio;
            Program.CS.SalvaINI("");
            ImpostaIconeMenu();
        }

        /// <summary>
        /// Performs exactly the same toggle as the previous handler, so both menu items drive the
        /// one ModeInvio flag.
        /// </summary>
        private void TolStripMenuItemInvio_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(1);
            Program.CS.SEst.ModeInvio = !Program.CS.SEst.ModeInvio;
            Program.CS.SalvaINI("");
            ImpostaIconeMenu();
        }

        private void TolMenTsFIleSalvati_Click(object sender, EventArgs e)
        {
            ContextMenuStripReShow(1);
            // Here the item's Checked state is inverted in code before it is copied. The bar
            // handlers, by contrast, read Checked as it stands.
            TolMenTsFIleSalvati.Checked = !TolMenTsFIleSalvati.Checked;
            Program.CS.SEst.FileSalvati = TolMenTsFIleSalvati.Checked;
            Program.CS.SalvaINI("");
            ImpostaIconeMenu();
        }

        /// <summary>
        /// Public, unlike its neighbours, so code outside the menu can trigger the same open path,
        /// including the ContextMenuStripAnnulla check.
        /// </summary>
        public void TolMenAppSalvaStampa_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            ApreSalvaStampaLista();
        }

        private void TolMenSaveCopia_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            ApreSalvaCopia();
        }

        private void TolMenSerie_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            SalvaSerie();
        }

        private void TolMenSaveFullFolder_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            ApreSalvaStampaDirectory();
        }

        private void TolMenProprietaFile_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // Returns when the properties window is already visible, so the modal dialog is never
            // opened twice.
            if (Program.FrProprieta.Visible)
                return;
            Cursor = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            // The main form is hidden before the modal dialog. This handler never shows it again.
            Hide();
            // The Tag is cleared before the dialog, and afterwards set to "PathFinder" only when
            // ProprietaAttivo is false. That is the value the toggle handlers test before
            // refreshing this window.
            Program.FrProprieta.Tag = null;
            Program.FrProprieta.ShowDialog(this);
            if (Program.FrPrincipale.ProprietaAttivo == false)
                Program.FrProprieta.Tag = "PathFinder";
            Cursor = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Unlike most items, this handler and the next open their windows without calling
        /// ContextMenuStripAnnulla first.
        /// </summary>
        private void TolMenTsAttrAppunti_Click(object sender, EventArgs e)
        {
            ApreFormAttrAppunti();
        }
        
        private void TolMenTsAttrAppuntiLista_Click(object sender, EventArgs e)
        {
            ApreFormAttrAppuntiLista();
        }

        private void TolMenSaveImpForm_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // Saves the current window layout through Program.PR.
            Program.PR.SalvaFormINI();
        }

        private void TolMenResetForm_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // Result 1, the No button, cancels the reset and leaves the layout unchanged.
            if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_034, Program.NewLine(Program.LI.Msg_Text_044), 2, 1, Program.LI.Si, Program.LI.No) == 1)
                return;
            // -------
            // Ripristino la posizione del form
            Program.PR.LoadFormINI_Default();
            Top = Program.PR.PrincipaleTop;
            Left = Program.PR.PrincipaleLeft;
            Width = Program.PR.PrincipaleWidth;
            applicationBarraW = Program.PR.PrincipaleWidth;
            Program.PR.PrincipaleLeft_PosMove = 0;
            Program.PR.PrincipaleTop_PosMove = 0;
            // int.MinValue marks both offsets as unset. They are overwritten only in the branch
            // below.
            Program.PR.LeftToApplication = int.MinValue;
            Program.PR.TopToApplication = int.MinValue;
            // -------
            try
            {
                // Offsets are recomputed only when Se_Application.WindowState is not 1 and
                // BarraModalita is 3. Because the PosMove values were just zeroed, each offset
                // becomes the negated scaled coordinate. For example, a Left of 300 gives 300 *
                // 1.333333333333333 = 400, so LeftToApplication is -400.
                if (!(Se_Application.WindowState == 1) & Program.CS.BarraModalita == 3)
                {
                    // Any exception in this block is swallowed, for instance when Se_Application
                    // is null. The offsets then stay at int.MinValue.
                    applicationSeLeft = Se_Application.Left;
                    applicationSeTop = Se_Application.Top;
                    Program.PR.LeftToApplication = Program.PR.PrincipaleLeft_PosMove - Convert.ToInt32(Se_Application.Left * 1.333333333333333);
                    Program.PR.TopToApplication = Program.PR.PrincipaleTop_PosMove - Convert.ToInt32(Se_Application.Top * 1.333333333333333);
                    PosizionaFormPrincipale(0, 0, 0, 0, 0); // Riposiziona la form in base a applicationSeTop, applicationSeLeft e PrincipaleTopTB
                }
            }
            catch
            {

            }
        }

        private void TolMItVerCopyright_Click(object sender, EventArgs e)
        {
            // The shared info window is resized to a fixed height of 358 and switched to show only
            // the info label. It is then shown non-modally.
            Program.FrPrincipale.FControlInfo = true;
            frControlSave.Height = 358;
            frControlSave.FormBorderStyle = FormBorderStyle.FixedSingle;
            frControlSave.LabVersione.Visible = false;
            frControlSave.LabCopyright.Visible = false;
            frControlSave.LabInfo.Visible = true;
            frControlSave.Show();
        }

        private void TolMItInfo_Click(object sender, EventArgs e)
        {
            // The path is built by plain concatenation, so DirMastePRG must end with a separator
            // for the language folder to be joined correctly. Explorer then opens the PDF manual;
            // the separators are the platform's, since Mono's argument parsing drops backslashes.
            Process.Start("explorer", (Program.CS.DirMastePRG + Program.LinguaCS + "\\ControlSave_Ver 05.1.pdf").Replace('\\', Path.DirectorySeparatorChar));
        }

        private void TolMenAttivazione_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            RichiestaAttivazione();
        }

        private void TolMenChiudi_Click(object sender, EventArgs e)
        {
            if (ContextMenuStripAnnulla())
                return;
            // SetDefault resets the shared message box before it is given a 50 by 50 image limit
            // and the logo. Otherwise, settings from an earlier message would carry over.
            MsgFormSelect.MsgSelect.SetDefault();
            MsgFormSelect.MsgSelect.MaxImmagine.H = 50;
            MsgFormSelect.MsgSelect.MaxImmagine.W = 50;
            MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgLogo;
            // Only result 0, the Yes button, closes the main form.
            if (MsgFormSelect.MsgSelect.Msg(1, Program.LI.Msg_Titolo_018, "\n" + Program.LI.Msg_Titolo_063 + "\n ", 6, 1, Program.LI.Si, Program.LI.No) == 0)
                Close();
        }

        #endregion

        private void NotifyIcon_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu is prepared on every press. The second argument tells
            // VisualizzazioneMenuApp whether the press came from the left button.
            VisualizzazioneMenuApp(true, e.Button == MouseButtons.Left);
        }

        private void NotifyIcon_MouseUp(object sender, MouseEventArgs e)
        {
            // A NotifyIcon shows its ContextMenuStrip on its own only for the right button. Left
            // releases open the menu by invoking the non-public ShowContextMenu method through
            // reflection; Mono's NotifyIcon has none, and there the menu opens at the pointer.
            if (e.Button == MouseButtons.Left)
                if (typeof(NotifyIcon).GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic) is MethodInfo mostra)
                    mostra.Invoke(NotifyIcon, null);
                else
                    NotifyIcon.ContextMenuStrip.Show(Cursor.Position);
        }

        private void TolMenMdxCopiaPercorso_Click(object sender, EventArgs e)
        {
            // TolMenuDxMouse.Tag holds the path set before the menu opens. Convert.ToString turns
            // a null Tag into an empty string rather than throwing.
            Clipboard.SetText(Convert.ToString(TolMenuDxMouse.Tag));
        }

        private void TolMenMdxPercorsoFile_Click(object sender, EventArgs e)
        {
            // Opens the folder for the same Tag path that the copy item places on the clipboard.
            OpenFolder(Convert.ToString(TolMenuDxMouse.Tag));
        }

        private void TimerAttesa_Tick(object sender, EventArgs e)
        {
            // Each tick hands off to AzioneTimer. The toggle handlers set the interval from
            // ATTESA_CERCA and enable or disable the timer.
            AzioneTimer();
        }
    }
}
