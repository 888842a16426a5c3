/*
 * Opens the settings program and applies what it saved, and opens the save-copy, multi-file
 * save/print list and folder save dialogs from the main bar. ApreImpostazioni snapshots several
 * activation and property values, suspends keyboard hooks and blocks until the external program
 * exits. Only on exit code 0 does it reload settings, paths, filters and custom properties, then
 * refresh the open child forms, the bar position and the warning form. It then compares the
 * snapshot with the new values to attach or detach CAD events. The two list dialogs share a
 * one-time warning whose dismissal is stored as a bit in MsgSicurezzaAllert.
 */
#region Using directives

using RaldeRo;
using ControlSaveDL;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Printing;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;

#endregion
namespace RaldeRo
{
    public partial class FrmPrincipale: Form
    {
        /// <summary>
        /// Runs the external settings program with the given arguments plus screen and language,
        /// and after a successful exit reapplies every setting to the bar, the warning form and any
        /// open child forms; keyboard hooks are suspended for the whole run and set up again at the
        /// end.
        /// </summary>
        public void ApreImpostazioni(string parametri)
        {

            // Values before the reload: the activation flags decide later whether events are
            // connected or removed, and the property type, name and texts let a draft property
            // written under the old settings be blanked.
            bool vecchio_att3D    = Program.CS.C3D.Active;
            bool vecchio_attSaveS = Program.CS.SEst.Active;
            
            bool vecchio_codForm_att = Program.CS.C3D.CodForm_Active;
            bool vecchio_codForm_attPausa = Program.CS.C3D.CodForm_Active;

            string vecchio_revision_testo = Program.CS.Revision_Testo;
            string vecchio_contr3d_testo  = Program.CS.C3D.Contr3D_Testo;
            string vecchio_contr3d_tipo   = Program.CS.C3D.Contr3D_Type;
            string vecchio_contr3d_nome   = Program.CS.C3D.Contr3D_Name;

            Avviso(false, false, "", "", "");

            // SetScreen must run first because Multi is read from its result; for example "X"
            // becomes "X True " followed by Program.LinguaCS.
            Program.PR._allScreen.SetScreen();
            parametri += (Program.PR._allScreen.Multi ? " True " : " False ");
            parametri += Program.LinguaCS;

            gKeyboard.SospendKeyboardHooks();

            // Visualizza IMPOSTAZIONI
            Program.PR.SchermoSolidEdge();

            // The warning form's current geometry is saved so the settings program can show it;
            // offsets are measured from the active screen, e.g. Top 120 on a screen with Y 100
            // gives an offset of 20.
            if (!Program.CS.SospendiApplicazione)
            {
                Program.PR.CodForm_PoY      = frAvviso.Top;
                Program.PR.CodForm_PoX      = frAvviso.Left;
                Program.PR.CodForm_OffsetY  = frAvviso.Top  - Program.PR.Screen_Attivo.Y;
                Program.PR.CodForm_OffsetX  = frAvviso.Left - Program.PR.Screen_Attivo.X;
                Program.PR.CodForm_Lung     = frAvviso.Width;
            }
            else
            {
                Program.PR.CodForm_PausaOffsetY = frAvviso.Top  - Program.PR.Screen_Attivo.Y;
                Program.PR.CodForm_PausaPoY = frAvviso.Top;
            }

            // The program is named as it is built, by a path with the system's separator: Mono
            // starts a program only so.
            ProcessStartInfo info = new ProcessStartInfo(Path.Combine(System.Windows.Forms.Application.StartupPath, "Imposta.exe"));

            info.Arguments = parametri;

            bool impostazioniOk;
            
            try
            {
                // The flag and the disabled context menu cover the time the external program runs;
                // finally restores both even if the start fails.
                Program.PR.FrmImpostazioniTempAperta = true;
                ContextMenuStrip.Enabled = false;

                Process p = Process.Start(info);
                // The clicked control keeps the mouse until its click ends, and under Mono that
                // grabs the pointer of the whole display: the grab is let go, so that the settings
                // program takes clicks.
                if (Program.Mono) { Capture = true; Capture = false; }
                // Blocks the UI thread until the settings program closes; only exit code 0 counts
                // as confirmed settings.
                p.WaitForExit();

                impostazioniOk = (p.ExitCode == 0);
            }
            catch
            {
                // Reached when the process cannot be started or waited on; the reload below is
                // then skipped.
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_038, Program.NewLine(Program.LI.Msg_Text_055),
                                                      1, 1, Program.LI.Ok, "", "", "");
                
                impostazioniOk = false;
            }
            finally
            {
                Program.PR.FrmImpostazioniTempAperta = false;
                this.ContextMenuStrip.Enabled = true;
            }
            
            if (impostazioniOk)
            {
                // Local settings are always reread; global settings are loaded only when
                // ImpostaGlobal is set, and a failed global load shows a message and passes false
                // to LoadPercorsi.
                Program.CS.LoadINI(false, false);
                Program.CS.LoadPdfImpostazioni();

                bool impostazioniGlobaliOk = Program.CS.SEst.ImpostaGlobal;
                
                if (Program.CS.SEst.ImpostaGlobal)
                {
                    impostazioniGlobaliOk = Program.CS.LoadINI_Global(true);
                    if (impostazioniGlobaliOk)
                        Program.CS.LoadPdfImpostazioni_Globali();
                    else
                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_107, Program.NewLine(Program.LI.Msg_Text_124),
                                                    3, 1, Program.LI.Ok, "", "", "");
                }

                Program.CS.LoadPercorsi(impostazioniGlobaliOk);

                if (Program.CS.SospendiApplicazione)
                {
                    // While the application is paused, the reloaded activation flags are stored as
                    // the paused values; events are toggled only when neither global activation
                    // flag is set.
                    Program.CS.C3D.Active_Sospeso     = Program.CS.C3D.Active;
                    Program.CS.SEst.Active_Sospeso    = Program.CS.SEst.Active;

                    if (!Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal)
                        SospendiRipristinaEventi();
                }

                Program.CS.LoadPercorsi(impostazioniGlobaliOk);

                // When the polling timer is not running, one timer action is run directly so the
                // new settings take effect at once.
                if (!TimerAttesa.Enabled)
                    Program.FrPrincipale.AzioneTimer();

                Program.CS.ReadPercorsiFiltro(false);
                Program.CS.LoadCUSTOM();
                // The revision index is taken from the custom property list loaded just above.
                BomItem.IndRevisione3D = Program.PR.EstraeIndRevisione(PropCustomList);

                // Undo is active only when at least one undo file is allowed.
                Undo.Attivo = (Program.CS.FileUndoMax > 0);

                // The send-filter values are copied into the temporary fields before
                // SetAzTemporanee, which uses them to set up the temporary actions.
                Program.PR.Tmp_InvioFiltro_Gr_Modalita = Program.CS.SEst.InvioFiltro_Gr_Modalita;
                Program.PR.Tmp_InvioFiltro_Gr_Assenti  = Program.CS.SEst.InvioFiltro_Gr_Assenti;
                Program.PR.Tmp_InvioFiltro_Fi_Modalita = Program.CS.SEst.InvioFiltro_Fi_Modalita;
                Program.PR.Tmp_InvioFiltro_Fi_Assenti  = Program.CS.SEst.InvioFiltro_Fi_Assenti;
                
                Program.PR.SetAzTemporanee();
                
                // Groups are read before filters, and the list is coded only after both are
                // loaded.
                Program.CS.ReadGruppiFiltri();
                Program.CS.ReadFiltri();
                Program.CS.CodificaLista();
                
                TolButTemporanei.Checked     = Program.PR.AzTemporaneeAttive();
                // The bar's printer button also requires FileSetStampa, while the list form's
                // printer button below follows AzTempoPrinter alone.
                TolButStampante.Checked      = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();

                if (Program.FrPrincipale.FrMultiSP != null)
                {
                    Program.FrPrincipale.FrMultiSP.TolTopButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
                    Program.FrPrincipale.FrMultiSP.TolTopButStampante.Checked  = Program.PR.AzTempoPrinter();
                }

                // An active filter is dropped to 0 when FiltroInLista reports no filter in the
                // list.
                if (Program.PR.Tmp_InvioFiltro_Active != 0)
                    if (!Program.FrPrincipale.FiltroInLista)
                        Program.PR.Tmp_InvioFiltro_Active = 0;

                // Only the list form, if open, or otherwise the folder form is refreshed; the
                // filter drop-down image mirrors mode 0, 1 or 2.
                if (FrMultiSP != null && Program.PR.FrmMultiAperta)   // se è sempre aperta....
                {
                    FrMultiSP.LisElementi.GridLines = Program.CS.SEst.LineeGriglia;

                    switch (Program.PR.Tmp_InvioFiltro_Active)
                    {
                        case 0: FrMultiSP.TolTopDropFiltro.Image = FrMultiSP.TolTopMeFiltroNessuno.Image; break;
                        case 1: FrMultiSP.TolTopDropFiltro.Image = FrMultiSP.TolTopMeFiltroAttiva.Image; break;
                        case 2: FrMultiSP.TolTopDropFiltro.Image = FrMultiSP.TolTopMeFiltroAttivaVedi.Image; break;
                    }
                    
                    FrMultiSP.TolTopButAperti.Enabled = !Program.CS.SospendiApplicazione & Program.CS.C3D.Active;
                    
                    // List type 2 keeps its own background; otherwise mode 2 selects the
                    // filter-view colour.
                    if (Program.PR.TipoLista != 2)
                        FrMultiSP.LisElementi.BackColor = (Program.PR.Tmp_InvioFiltro_Active != 2 ? FrMultiSP.ColorBackDefault : FrMultiSP.ColorBackFiltroVedi);
                    
                    // Text uses the window colour when no filter is active or colouring is off,
                    // otherwise the configured filter text colour.
                    FrMultiSP.LisElementi.ForeColor = ((Program.PR.Tmp_InvioFiltro_Active == 0) | !Program.CS.SEst.InvioFiltro_UseColor ? SystemColors.WindowText : Program.CS.SEst.InvioFiltro_ColTesto);

                    FrMultiSP.ColonnaGruppi();
                    FrMultiSP.ColonnaFiltro();

                    FrMultiSP.CaricaLista(true, "", false);

                    // List type 2 needs 3D control; when it is now off the user is warned and the
                    // list falls back to type 0 if ListaDraft, else 1, and is reloaded.
                    if (!(Program.CS.C3D.Active) & Program.PR.TipoLista == 2)
                    {
                        MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_033, Program.NewLine(Program.LI.Msg_Text_043),
                                                        4, 1, Program.LI.Ok, "", "", "");
                        FrMultiSP.TolTopButAperti.Checked = false;
                        
                        if (Program.PR.ListaDraft)
                            Program.PR.TipoLista = 0; 
                        else
                            Program.PR.TipoLista = 1;
                        
                        Program.FrPrincipale.FrMultiSP.ImpostazioniLista(true, true);
                    }
                }
                else if (Program.PR.FrmSaveDirectoryAperta)
                {
                    switch (Program.PR.Tmp_InvioFiltro_Active)
                    {
                        case 0: FrSaveFolder.TolDropFiltro.Image = FrSaveFolder.TolMeFiltroNessuno.Image; break;
                        case 1: FrSaveFolder.TolDropFiltro.Image = FrSaveFolder.TolMeFiltroAttiva.Image; break;
                        case 2: FrSaveFolder.TolDropFiltro.Image = FrSaveFolder.TolMeFiltroAttivaVedi.Image; break;
                    }
                }

                // Properties form is refreshed only when visible and its Tag is null.
                if (Program.FrProprieta.Visible & Program.FrProprieta.Tag == null)
                {
                    Program.FrProprieta.ProprietaAttVerifica(true);
                    Program.FrProprieta.ButtonAggiornaProprieta();
                }

                if (Program.FrAttAppunti != null && Program.FrAttAppunti.Visible)
                {
                    Program.FrAttAppunti.AggiornaForm();
                    // & binds tighter than |, so reload is shown when paused, or when both global
                    // activation flags are off.
                    Program.FrAttAppunti.ButRicarica.Visible = (Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & 
                                                                                                  !Program.CS.SEst.ActiveGlobal);
                }

                if (Program.FrAttAppuntiLista != null && Program.FrAttAppuntiLista.Visible)
                {
                    Program.FrAttAppuntiLista.AggiornaForm();
                    Program.FrAttAppuntiLista.ButtonAggiorna();
                }

                if (Program.PR.FrmSaveSerieAperta)
                {
                    Program.FrSerie.CaricaImpostazioniForm(true, false);
                    Program.FrSerie.ButRicarica.Visible = (Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal &
                                                                                             !Program.CS.SEst.ActiveGlobal);
                }

                SizeBarra();

                try
                {
                    // int.MinValue marks the offsets to the CAD window as unset; a minimized CAD
                    // window, or any error from the COM calls, leaves them unset.
                    if (Se_Application != null)
                        if (Se_Application.WindowState == (int) SolidEdgeConstants.SolidEditorWindowState.seWindowStateMinimize)
                        {
                            Program.PR.LeftToApplication = int.MinValue;
                            Program.PR.TopToApplication = int.MinValue;
                        }
                        else if ((Program.CS.BarraModalita == 1) | (Program.CS.BarraModalita == 2))
                        {
                            // Modes 1 and 2 reposition the bar only when it is shown and not
                            // parked at the hidden position.
                            if (!(this.Top == PrincipaleBar.NASCOSTA) & Program.PR.PrincipaleBar_Vedi)
                                PosizionaFormPrincipale(this.Left, this.Top, 0, 0, 0);
                        }
                        else  if (Program.CS.BarraModalita == 3)
                        {
                            // Mode 3 stores the bar's offset from the CAD window: offsets are
                            // cleared, the bar placed, then recomputed and the bar placed again
                            // from them.
                            Program.PR.LeftToApplication = int.MinValue;
                            Program.PR.TopToApplication  = int.MinValue;

                            PosizionaFormPrincipale(this.Left, this.Top, 0, 0, 0);

                            applicationSeLeft = Se_Application.Left;
                            applicationSeTop  = Se_Application.Top;

                            // Example: maximized gives diff 4, so with PrincipaleLeft_PosMove 500
                            // and window Left 300, LeftToApplication = 500 - 4 - 400 = 96.
                            int diff = (Se_Application.WindowState == (int) SolidEdgeConstants.SolidEditorWindowState.seWindowStateMaximize ? 4 : -4);

                            Program.PR.LeftToApplication = Program.PR.PrincipaleLeft_PosMove - diff - Convert.ToInt32(Se_Application.Left * 1.333333333333333);
                            Program.PR.TopToApplication  = Program.PR.PrincipaleTop_PosMove  - diff - Convert.ToInt32(Se_Application.Top  * 1.333333333333333);
                            
                            PosizionaFormPrincipale(0, 0, 0, 0, 0);
                        }
                }
                catch
                {
                    Program.PR.LeftToApplication = int.MinValue;
                    Program.PR.TopToApplication = int.MinValue;
                }
                
                Program.PR.DimensioniSchermoAttivo();
                
                Program.PR.RiassegnaValoriFormAvviso();
                SettFiltriBarra();

                Titolo();

                // Not paused: the warning form takes back its saved left and width, resizes
                // itself, and opacity comes from a percentage, e.g. CodForm_Trasp 80 gives 0.8.
                if (!Program.CS.SospendiApplicazione)
                {
                    this.frAvviso.Left   = Program.PR.CodForm_PoX;
                    this.frAvviso.Width  = Program.PR.CodForm_Lung;
                    
                    this.frAvviso.Visible = false;
                    this.frAvviso.AutoDimensionaAvviso();
                    this.frAvviso.SetAvviso();

                    this.frAvviso.Opacity = Convert.ToDouble(Program.CS.C3D.CodForm_Trasp) / 100;

                    // Both activation flags going off removes the application when the bar is
                    // hidden, or else resets undo and disconnects events; going from off to on
                    // with the bar shown attaches document events instead.
                    if ((vecchio_att3D | vecchio_attSaveS) & !Program.CS.C3D.Active & !Program.CS.SEst.Active)
                    {
                        if (!TempPrincipaleBar_Vedi)
                            RemoveApplicazione();
                        else
                        {
                            Undo.FileUndo_Reset();

                            DisconnectDocumentEvents();
                            DisconnectApplicationEvents();
                        }
                    }
                    else if (!vecchio_att3D & !vecchio_attSaveS & (Program.CS.C3D.Active | Program.CS.SEst.Active) & TempPrincipaleBar_Vedi)
                    {
                        SetEventiDocumento();
                            
                        Undo.FileUndo_Reset();
                    }
             
                }
                else
                {
                    // Paused: a red, fully opaque banner spans the active screen, 1 pixel in from
                    // each side, at the saved pause height.
                    this.frAvviso.BackColor   = System.Drawing.Color.Red;

                    this.frAvviso.Left        = Program.PR.Screen_Attivo.X + 1;
                    this.frAvviso.Top         = Program.PR.CodForm_PausaPoY;
                    this.frAvviso.Width       = Program.PR.Screen_Attivo.W - 2;
                    this.frAvviso.Height      = Program.PR.CodForm_PausaH;
                    this.frAvviso.Opacity     = 1;
                    
                    this.frAvviso.PicLogo.Visible = false;
                }

                if (Se_Application != null)
                    if (Se_Application.WindowState != (int) SolidEdgeConstants.SolidEditorWindowState.seWindowStateMinimize)
                        PosizionaFormPrincipale(this.Left, this.Top, 0, 0, 0);

                // Marks the archive for saving when save is active with saved files and not in
                // send mode.
                if (Program.CS.SEst.Active & Program.CS.SEst.FileSalvati & !Program.CS.SEst.ModeInvio)
                        Program.PR.DatiBarra.SalvaArchivio = true;
            }

            PicLogo.Image = Program.CS.Flag_TimerSE ? Program.PR.ImgLogo : Program.PR.ImgLogoNoTimer;

            SettBarra();
            SetVediBarra();

            frAvviso.PosizionaAvviso(frAvviso.Left, frAvviso.Top);
            
            // Only a change of the warning form's activation matters: off clears its title, on
            // blanks a draft property that still holds the old revision or 3D control text.
            if (vecchio_codForm_att != Program.CS.C3D.CodForm_Active)
            {
                if (!Program.CS.C3D.CodForm_Active)
                {
                    frAvviso.LabTitolo.Text = "";
                }
                else
                {
                    if (Program.FrPrincipale.Se_Application != null && Program.FrPrincipale.Se_Application.Documents.Count != 0)
                    {
                        Se_ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument) Se_Application.ActiveDocument;

                        if (Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
                        {
                            try
                            {
                                SolidEdgeDraft.DraftDocument ddd = (SolidEdgeDraft.DraftDocument) Se_ActiveDocument;

                                // Uses the property type and name from before the reload; a
                                // missing property throws and is ignored by the empty catch.
                                string valore = ddd.Properties(vecchio_contr3d_tipo).Item(vecchio_contr3d_nome).Value;

                                if ((valore == vecchio_revision_testo) | (valore == vecchio_contr3d_testo))
                                {
                                    ddd.Properties(vecchio_contr3d_tipo).Item(vecchio_contr3d_nome).Value = " ";
                                }
                            }
                            catch
                            {
                                // ok
                            }
                        }
                    }
                }
            }

            // Warning form shows only when the CAD window is not minimized and either the
            // application is paused or there is a title to show.
            frAvviso.Visible = !(this.windowStateApp == (int) SolidEdgeConstants.SolidEditorWindowState.seWindowStateMinimize) &
                               (Program.CS.SospendiApplicazione | frAvviso.LabTitolo.Text != "");
                               
            // Without 3D control the open button is cleared and disabled, on the bar and on the
            // list form if open.
            if (Program.CS.C3D.Active)
                Verifica3D("");
            else
            {
                TolButApri.Tag = "";
                TolButApri.Text = AzioneFile.NO_CONTROLLO;
                TolButApri.Enabled = false;

                if (Program.PR.FrmMultiAperta)
                {
                    FrMultiSP.TolButApri.Text = AzioneFile.NO_CONTROLLO;
                    FrMultiSP.TolButApri.Enabled = false;
                }
            }

            // Ripristina lo stesso stato di prima
            Ripristina3D();

            // se desiderato attivo lo scanner
            if (Program.CS.Flag_TimerSE)
                TimerAttesa.Enabled = (Program.CS.C3D.Active | Program.CS.SEst.Active | TempPrincipaleBar_Vedi);
            else
                TimerAttesa.Enabled = false;

            // Reads as (timer enabled and no CAD application) ? 1 : 3, because == and & bind
            // tighter than ?:.
            StatoApplicazione   = TimerAttesa.Enabled & Se_Application == null ? 1 : 3;

            // Latenza indexes ATTESA_CERCA and must be within the array's bounds.
            TimerAttesa.Interval = ATTESA_CERCA[Program.CS.Latenza];
            
            ImpostaIconeMenu();

            // Re-enable key catching
            gKeyboard.SetupKeyboardHooks();

            RefreshWindowsAp();
            InfoTest();
         }
        
        /// <summary>
        /// Shows the save-copy dialog for the active file, passing the code returned by
        /// FileAttivoOrEstensione through the dialog's Tag; an empty code only shows a message.
        /// </summary>
        private void ApreSalvaCopia()
        {
            string codEstensioneFile = FileAttivoOrEstensione(true);

            if (codEstensioneFile != "")
            {
                //Salva Copia as
                Hide();
                
                FrSalva.Tag = codEstensioneFile;
                FrSalva.ShowDialog(this);
                
                // The bar is shown again after the modal dialog closes; errors while restoring its
                // visibility are ignored.
                Visible = true;
                
                try
                {
                    this.SetVediBarra();
                }
                catch {}
            }
            else
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_069,  Program.NewLine(Program.LI.Msg_Text_120), 4, 1, Program.LI.Ok);
        }
        
        /// <summary>
        /// Shows the multi-file save/print list as a modal dialog, first warning once when
        /// documents are open and bit 1 of MsgSicurezzaAllert is set.
        /// </summary>
        private void ApreSalvaStampaLista()
        {
            // Visualizza Lista Elementi e Salva le Revisioni 3D, Draft e Immagine
           
            try
            {
                if (Se_Application != null)
                    if (Se_Application.Documents.Count != 0 &  (Program.CS.MsgSicurezzaAllert & 1) == 1)
                    {
                        MsgFormSelect.MsgSelect.SetDefault();
                        
                        MsgFormSelect.MsgSelect.Check.Visible = true;
                        MsgFormSelect.MsgSelect.ContrlBox     = true;
                        
                        MsgFormSelect.MsgSelect.Check.Text [0] = Program.LI.Msg_Check_003;
                        
                        // A return of 255 cancels the whole call after resetting the message box.
                        if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_039, Program.NewLine(Program.LI.Msg_Text_057),
                                                        4, 1,
                                                        Program.LI.Ok) == 255)
                        {
                            MsgFormSelect.MsgSelect.SetDefault();
                            return;
                        }

                        // Ticking the check box clears only bit 1 and saves it, e.g. 9 becomes 8,
                        // so the folder warning in bit 8 stays on.
                        if (MsgFormSelect.MsgSelect.Check.Value[0] == 1)
                        {
                            Program.CS.MsgSicurezzaAllert = Program.CS.MsgSicurezzaAllert & ~1;
                            Program.CS.SalvaINI("");
                        }
                        
                        MsgFormSelect.MsgSelect.SetDefault();
                    }   
            }
            catch {}
            
            Hide();

            TopMost = true;

            ImpostaIconeMenu();

            // Form is reused across calls and disposed below only when BomItemsGlobal is null.
            if (FrMultiSP == null)
                FrMultiSP = new FrmMultiSaPr();

            Program.FrPrincipale.SetButtonUndoRedo();

            Program.PR.FrmMultiAperta = true;

            FrMultiSP.ShowDialog();
            
            if (Program.PR.BomItemsGlobal == null) 
            {
                FrMultiSP.Dispose();
                FrMultiSP = null;
            }
            
            try
            {
                // Action combo, tooltip and send button image all follow AzioneAttiva; an index
                // out of range in either collection throws and the empty catch skips the rest.
                TolStrAzione.BackColor = !Program.PR.OggStampa ? SystemColors.Window : Color.SandyBrown;
            
                TolStrAzione.SelectedIndex = Program.PR.AzioneAttiva;
                TolButSalvaInvio.ToolTipText = TolStrAzione.SelectedItem.ToString() + Program.LI.In_Modalita_Invio;
                TolButSalvaInvio.Image = TolDropImmageAzione.DropDownItems[Program.PR.AzioneAttiva].Image;

                frAvviso.TopMost = true;
            
                ImpostaIconeMenu();
                SetVediBarra();
            }
            catch {}

        }

        /// <summary>
        /// Shows the folder save dialog once at a time, with the same one-time warning as the list
        /// but on bit 8, and with application events suspended while it is open.
        /// </summary>
        private void ApreSalvaStampaDirectory()
        {
            if (FrSaveFolder != null && FrSaveFolder.Visible)
                return;

            // directory di destinazione
            try
            {
                if (Se_Application != null)
                    if (Se_Application.Documents.Count != 0 & (Program.CS.MsgSicurezzaAllert & 8) == 8)
                    {
                        MsgFormSelect.MsgSelect.SetDefault();
                        
                        MsgFormSelect.MsgSelect.Check.Visible = true;
                        MsgFormSelect.MsgSelect.ContrlBox     = true;
                        
                        MsgFormSelect.MsgSelect.Check.Text [0] = Program.LI.Msg_Check_003;
                        
                        if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_039, Program.NewLine(Program.LI.Msg_Text_056),
                                                        4, 1,
                                                        Program.LI.Ok) == 255)
                        {
                            MsgFormSelect.MsgSelect.SetDefault();
                            return;
                        }
                        
                        if (MsgFormSelect.MsgSelect.Check.Value[0] == 1)
                        {
                            // Clears only bit 8, e.g. 9 becomes 1, leaving the list warning on.
                            Program.CS.MsgSicurezzaAllert = Program.CS.MsgSicurezzaAllert & ~8;
                            Program.CS.SalvaINI("");
                        }
                        
                        MsgFormSelect.MsgSelect.SetDefault();
                    }
            }
            catch {}

            Hide();

            // Save Actions
            Program.PR.FrmSaveDirectoryAperta = true;
            
            // finally clears the open flag and restores application events even when the dialog
            // throws.
            try
            {
                SospendeEventiApplicazione();

                ImpostaIconeMenu();

                if (FrSaveFolder == null)
                    FrSaveFolder = new FrmSaveFolder();

                FrSaveFolder.ShowDialog(this);
            }
            finally
            {
                Program.PR.FrmSaveDirectoryAperta = false;
                
                RipristinaEventiApplicazione();
            }

            // Unlike the list form, the folder form is always disposed, so each call builds a new
            // one.
            FrSaveFolder.Dispose();
            FrSaveFolder = null;
            
            try
            {
                TolStrAzione.BackColor     = !Program.PR.OggStampa ? SystemColors.Window : Color.SandyBrown;
                TolStrAzione.SelectedIndex = Program.PR.AzioneAttiva;

                ImpostaIconeMenu();
                SetVediBarra();
            }
            catch {}

        }
       
    }
}
