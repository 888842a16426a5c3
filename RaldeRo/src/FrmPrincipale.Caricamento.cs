/*
 * Runs the toolbar's main form: on load it reads local settings, then optional global settings,
 * paths, custom property lists and the saved form, bar and list layouts, falling back to defaults
 * when a saved file cannot be read. It then sizes the column tables from the custom property
 * count, loads the icons, clamps stored positions to the active screen, checks the time period,
 * registers the OLE message filter and only then starts TimerAttesa. Mouse, wheel and key handlers
 * either drag the bar or step through the assembly selection with SetDocumentoPathFinder, which
 * only happens while FiltroFileAttivo is false. Closing stores position, width and layouts for the
 * next start.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using MsgFormSelect;
using SolidEdgeFramework;
using Application = System.Windows.Forms.Application;
#nullable disable
namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        /// <summary>
        /// All setup steps sit inside one try block, and any exception in them calls
        /// Application.Exit. The opacity and archive-save steps after the block run in either case.
        /// </summary>
        private void FrmPrincipale_Load(object sender, EventArgs e)
        {
            int w = Screen.PrimaryScreen.Bounds.Width, h = Screen.PrimaryScreen.Bounds.Height;
            TimerRand.Enabled = false;
            // Imposta il contesto di sincronizzazione del thread corrente per elaborare messaggi da altri thread
            uiContext = SynchronizationContext.Current;
            var processo = default(Process);
            processo = Process.GetCurrentProcess();
            Program.PR.ProcessID_CS = processo.Id;
            // The keyboard hooks installed here are released in FrmPrincipale_FormClosing through
            // gKeyboard.Dispose.
            gKeyboard.SetupKeyboardHooks();

            try
            {
                SetButtonUndoRedo();
                MsgSelect.SetDefault();
                MsgSelect.Utente.Image = Program.PR.ImgLogo;
                // TimerAttesa stays off for the whole setup and is switched on only as the last
                // step of the try block, so its handler cannot run against half-loaded settings.
                TimerAttesa.Enabled = false;
                // LoadINI is the one required read: when it returns false the user gets an exit
                // message and the application closes.
                if (!Program.CS.LoadINI(false, false))
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_037), 6, 1, Program.LI.Esci);
                    Application.Exit();
                }

                Program.CS.LoadPdfImpostazioni();
                // The flag starts as ImpostaGlobal, so LoadPercorsi gets true only when global
                // settings are enabled and LoadINI_Global also succeeds. For example,
                // ImpostaGlobal false gives false, and ImpostaGlobal true with a failed global
                // read also gives false.
                bool EsitoLoadIniGlobal = Program.CS.SEst.ImpostaGlobal;
                if (Program.CS.SEst.ImpostaGlobal)
                {
                    EsitoLoadIniGlobal = Program.CS.LoadINI_Global(true);
                    if (EsitoLoadIniGlobal)
                    {
                        Program.CS.LoadPdfImpostazioni_Globali();
                    }
                    else
                    {
                        // A failed global read only warns the user. Startup continues with the
                        // local settings already loaded.
                        MsgSelect.Msg(Program.LI.Msg_Titolo_107, Program.NewLine(Program.LI.Msg_Text_124), 3, 1, Program.LI.Ok);
                    }
                }

                Program.CS.LoadPercorsi(EsitoLoadIniGlobal);
                // Bar mode 2 needs more than one screen. On a single screen the mode is lowered to
                // 1 for this session.
                if (!Program.PR._allScreen.Multi & Program.CS.BarraModalita == 2)
                {
                    Program.CS.BarraModalita = 1;
                }

                // The logo shows whether Flag_TimerSE is set, and the PicLogo handlers below use
                // the same flag to decide when the connection tooltip appears.
                PicLogo.Image = (Image)(Program.CS.Flag_TimerSE ? Program.PR.ImgLogo : Program.PR.ImgLogoNoTimer);
                Program.CS.ReadPercorsiFiltro(false);

                // ========   Struttura Delle liste  ==========
                Program.CS.LoadCUSTOM();
                Program.PR.LoadMultiDIR();
                // ToDictionary builds a new dictionary, so later changes to PropCustomList do not
                // touch SEst.PropCustom.
                PropCustomList = Program.CS.SEst.PropCustom.ToDictionary(entry => entry.Key, entry => entry.Value);
                BomItem.NumCustom = PropCustomList.Count;
                BomItem.IndRevisione3D = Program.PR.EstraeIndRevisione(PropCustomList);
                // The table has 17 fixed columns followed by one per custom property. With 3
                // custom properties, Col_Visualizzabili and Col_ImmagineOrd are 20, Col_NativoOrd
                // is 21, and DatiColonne is sized [22, 2]. The extra row means index Col_NativoOrd
                // is valid.
                Program.PR.Col_Visualizzabili = 17 + PropCustomList.Count;
                Program.PR.Col_ImmagineOrd = 17 + PropCustomList.Count;
                Program.PR.Col_NativoOrd = 17 + PropCustomList.Count + 1;//1> bordo
                Program.PR.DatiColonne = new Principale.Proprieta[Program.PR.Col_NativoOrd + 1, 2];
                // =======================
                Undo.Attivo = Program.CS.FileUndoMax > 0;
                // The Tmp_ send-filter values are working copies. They are reset from the stored
                // SEst settings at every start.
                Program.PR.Tmp_InvioFiltro_Active = Program.CS.SEst.InvioFiltro_Active;
                Program.PR.Tmp_InvioFiltro_Gr_Modalita = Program.CS.SEst.InvioFiltro_Gr_Modalita;
                Program.PR.Tmp_InvioFiltro_Gr_Assenti = Program.CS.SEst.InvioFiltro_Gr_Assenti;
                Program.PR.Tmp_InvioFiltro_Fi_Modalita = Program.CS.SEst.InvioFiltro_Fi_Modalita;
                Program.PR.Tmp_InvioFiltro_Fi_Assenti = Program.CS.SEst.InvioFiltro_Fi_Assenti;
                Program.PR.SetAzTemporanee();
                // Group and filter selection always starts cleared, whatever the last session
                // used.
                Program.PR.FiltroProprieta_Gr = false;
                Program.PR.FiltroPorzione_Gr = 0;
                Program.PR.FiltroProprieta_Fi = false;
                Program.PR.FiltroPorzione_Fi = 0;
                Program.PR.MascheraGruppi = Program.PR.SepMaschera; // "-"
                Program.PR.MascheraFiltro = Program.PR.SepMaschera; // "-"
                Program.CS.CodificaLista();
                // Each saved layout is read separately. When a read returns false, only that part
                // falls back to its defaults, so one damaged file does not reset the others.
                if (!Program.PR.LoadFormINI())
                {
                    Program.PR.LoadFormINI_Default();
                }

                if (!Program.PR.LoadSetBARRA())
                {
                    Program.PR.LoadSetBARRA_Default();
                }

                if (!Program.PR.LoadSetBARRALIST())
                {
                    Program.PR.LoadSetBARRALIST_Default();
                }

                LoadLinguaSE_Assente();             // ********** IMPOSTA LA LINGUA SOLID PRIMA DELLA ROUTINE 
                Program.PR.SchermoSolidEdge();
                // The result of the print-settings read is kept because the printer button below
                // is checked only when this load succeeded and AzTempoPrinter also agrees.
                Program.PR.FileSetStampa = Program.PR.LoadSetSTAMPA();
                Program.PR.SettaOpzioniStampa(true);
                frAvviso.LabTitolo.Text = "";
                Visible = false;

                // ======  ICONE
                icoControlSave = new Icon(Program.CS.DirMastePRG + @"Icone\ControlSave.ico");
                icoControlSave_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\ControlSave_Hide.ico");
                icoControl = new Icon(Program.CS.DirMastePRG + @"Icone\Control.ico");
                icoControl_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\Control_Hide.ico");
                icoSave = new Icon(Program.CS.DirMastePRG + @"Icone\Save.ico");
                icoSave_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\Save_Hide.ico");
                icoRsControlSave = new Icon(Program.CS.DirMastePRG + @"Icone\ControlSaveRs.ico");
                icoRsControlSave_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\ControlSaveRs_Hide.ico");
                icoRsControl = new Icon(Program.CS.DirMastePRG + @"Icone\ControlRs.ico");
                icoRsControl_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\ControlRs_Hide.ico");
                icoRsSave = new Icon(Program.CS.DirMastePRG + @"Icone\SaveRs.ico");
                icoRsSave_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\SaveRs_Hide.ico");
                icoPausa = new Icon(Program.CS.DirMastePRG + @"Icone\Pausa.ico");
                icoPausa_Hide = new Icon(Program.CS.DirMastePRG + @"Icone\Pausa_Hide.ico");
                // A sand-coloured action box signals that OggStampa is set.
                TolStrAzione.BackColor = Program.PR.OggStampa ? Color.SandyBrown : SystemColors.Window;
                // AzioneAttiva indexes both TolStrAzione and TolDropImmageAzione.DropDownItems.
                // The two lists must therefore have the same order and length, or the tooltip and
                // image will not match.
                TolStrAzione.SelectedIndex = Program.PR.AzioneAttiva;
                TolButSalvaInvio.ToolTipText = TolStrAzione.SelectedItem.ToString() + Lingue.Lingua.In_Modalita_Invio; ;
                TolButSalvaInvio.Image = TolDropImmageAzione.DropDownItems[Program.PR.AzioneAttiva].Image;
                TempPrincipaleBar_Vedi = Program.PR.PrincipaleBar_Vedi;
                Program.PR.FrmMultiAperta = false;
                Visible = false;
                PosizionaFormPrincipale(Program.PR.PrincipaleLeft, Program.PR.PrincipaleTop, 0, 0, 0);
                applicationBarraW = Program.PR.PrincipaleWidth;
                // The value passed places the bar fully above the top of the combined screen area.
                // For example, with a screen top of 0 and a form height of 30, it is 0 - (10 + 30)
                // = -40. Top is then set to that hidden position.
                PrincipaleBar = new PrincipaleBar_(Program.PR._allScreen.Top - (10 + Height));
                Top = PrincipaleBar.NASCOSTA;
                Width = Program.PR.PrincipaleWidth;
                Left = Program.PR.PrincipaleLeft;
                Program.PR.PrincipaleLeft_PosMove = 0;
                Program.PR.PrincipaleTop_PosMove = 0;
                // These two steps keep the paused code form's Y inside the active screen. A value
                // above the screen top is raised to Screen_Attivo.Y. A value too low is moved up.
                // For example, with Y=0, H=1080 and Height=30, a stored 1060 becomes 1080 - 30 =
                // 1050.
                Program.PR.CodForm_PausaPoY = Program.PR.CodForm_PausaPoY >= Program.PR.Screen_Attivo.Y ? Program.PR.CodForm_PausaPoY : Program.PR.Screen_Attivo.Y;
                Program.PR.CodForm_PausaPoY = Program.PR.CodForm_PausaPoY + Height <= Program.PR.Screen_Attivo.Y + Program.PR.Screen_Attivo.H - Height ? Program.PR.CodForm_PausaPoY : Program.PR.Screen_Attivo.Y + Program.PR.Screen_Attivo.H - Height;
                // The same vertical clamp is applied to the normal code form position.
                Program.PR.CodForm_PoY = Program.PR.CodForm_PoY >= Program.PR.Screen_Attivo.Y ? Program.PR.CodForm_PoY : Program.PR.Screen_Attivo.Y;
                Program.PR.CodForm_PoY = Program.PR.CodForm_PoY + Height <= Program.PR.Screen_Attivo.Y + Program.PR.Screen_Attivo.H - Height ? Program.PR.CodForm_PoY : Program.PR.Screen_Attivo.Y + Program.PR.Screen_Attivo.H - Height;
                // The width is limited to the screen width first, so the X clamp that follows can
                // always fit the form. For example, with X=0, W=1920 and width 400, a PoX of 1700
                // becomes 1920 - 400 = 1520.
                Program.PR.CodForm_Lung = Program.PR.CodForm_Lung <= Program.PR.Screen_Attivo.W ? Program.PR.CodForm_Lung : Program.PR.Screen_Attivo.W;
                Program.PR.CodForm_PoX = Program.PR.CodForm_PoX >= Program.PR.Screen_Attivo.X ? Program.PR.CodForm_PoX : Program.PR.Screen_Attivo.X;
                Program.PR.CodForm_PoX = Program.PR.CodForm_PoX + Program.PR.CodForm_Lung <= Program.PR.Screen_Attivo.X + Program.PR.Screen_Attivo.W ? Program.PR.CodForm_PoX : Program.PR.Screen_Attivo.X + Program.PR.Screen_Attivo.W - Program.PR.CodForm_Lung;
                frAvviso.SetAvviso();
                TolButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
                TolButStampante.Checked = Program.PR.FileSetStampa & Program.PR.AzTempoPrinter();
                // Groups and filters must be read before SettBarra and SettFiltriBarra, because
                // those calls fill the bar's lists from them.
                Program.CS.ReadGruppiFiltri();
                Program.CS.ReadFiltri();
                SettBarra();
                SizeBarra();
                SettFiltriBarra();
                ImpostaIconeMenu();
                // ***** SET tabPageFormati3D 
                Program.CS.FSave3D[4] = Program.CS.FormatiSave3D.GetLength(0) - 1;
                // =====
                // ******* Check Time
                string r = "";
                string msgTime = "\n\n\n" + Program.LI.Tx_info_1 + "\n" + r + Program.LI.Tx_Info_2 + "\n" + r + Program.LI.Tx_Info_3;
                if (Program.CS.CodeGiorni == 1)
                {
                    Program.NewLine(Program.LI.Msg_Text_040_2b);
                }
                else
                {
                    Program.NewLine(Program.LI.Msg_Text_040_2a);
                }

                // LoadTIME results 1 and 2 show a message, close the application and end the load
                // (on Mono a later message window would take the exit). Any other result lets startup go on.
                switch (Program.CS.LoadTIME(Program.CS.DirMastePRG))
                {
                    case 1:
                        {
                            MsgSelect.Msg(Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_038) + msgTime, 6, 1, Program.LI.Esci); // Scaduto
                            Application.Exit();
                            return;
                        }
                    case 2:
                        {
                            MsgSelect.Msg(Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_039) + msgTime, 6, 1, Program.LI.Esci); //  Manomesso
                            Application.Exit();
                            return;
                        }
                }
                // ===
                MsgSelect.SetDefault();
                // The next message uses a fading close with a delay. SetDefault afterwards
                // restores the normal settings, so later messages do not inherit them.
                MsgSelect.MaxImmagine.H = 50;
                MsgSelect.MaxImmagine.W = 50;
                MsgSelect.Utente.Image = Program.PR.ImgLogo;
                MsgSelect.Chiusura.Dissolvenza = true;
                MsgSelect.Chiusura.Ritardo = 20;
                MsgSelect.Msg(Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_122), 6, 0); // Finestre Telecomandibili
                MsgSelect.SetDefault();

                // =======
                OleMessageFilter.Register();
                StatoApplicazione = 0;
                TimerAttesa.Enabled = true;
            }

            catch
            {
                Application.Exit();
            }

            // CodForm_Trasp is a percentage. For example, 80 gives an opacity of 0.8.
            frAvviso.Opacity = Convert.ToDouble(Program.CS.C3D.CodForm_Trasp) / 100d;
            // Archive saving is switched on only when the SEst settings are active, saved files
            // are enabled, and send mode is off, all three together.
            if (Program.CS.SEst.Active & Program.CS.SEst.FileSalvati & !Program.CS.SEst.ModeInvio)
            {
                Program.PR.DatiBarra.SalvaArchivio = true;
            }
        }

        /// <summary>
        /// When first shown, the form is hidden again and moved from its hidden position to the
        /// saved PrincipaleTop.
        /// </summary>
        private void FrmPrincipale_Shown(object sender, EventArgs e)
        {
            Visible = false;
            Top = Program.PR.PrincipaleTop;
        }

        private void FrmPrincipale_MouseEnter(object sender, EventArgs e)
        {
            Focus();
            TolStrip.Focus();
        }

        /// <summary>
        /// The three mouse handlers hand the press, move and release to the shared drag helpers
        /// that PicLogo also uses.
        /// </summary>
        private void FrmPrincipale_MouseDown(object sender, MouseEventArgs e)
        {
            XmousePres();
        }

        private void FrmPrincipale_MouseMove(object sender, MouseEventArgs e)
        {
            XMouseMove();
        }

        private void FrmPrincipale_MouseUp(object sender, MouseEventArgs e)
        {
            XmouseUp();
        }

        private void FrmPrincipale_MouseWheel(object sender, MouseEventArgs e)
        {
            // The wheel steps through the assembly only in path-finder mode, which is when
            // FiltroFileAttivo is false.
            if (FiltroFileAttivo)
            {
                return;
            }

            // A normal wheel notch is ±120. Rolling up (+120) steps with -1 and rolling down
            // (-120) steps with +1, the same as the Up and Down keys in TexScroll_KeyDown.
            if (e.Delta > 1)
            {
                SetDocumentoPathFinder(-1);
            }
            else if (e.Delta < 1)
            {
                SetDocumentoPathFinder(1);
            }

            // Focus goes back to TexScroll so the arrow keys keep reaching TexScroll_KeyDown.
            TexScroll.Focus();
        }

        private void FrmPrincipale_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.CS.AutoNascondi)
            {
                TopLevel = false;
            }

            // Hooks and the OLE filter are released before positions are stored.
            RemoveApplicazione();
            gKeyboard.Dispose();
            OleMessageFilter.Unregister();
            // TempTop takes the current Top only when the bar is not in its hidden position and is
            // set to be visible. Otherwise the previous value is kept, so the hidden position is
            // never saved as the bar's place.
            PrincipaleBar.TempTop = Top != PrincipaleBar.NASCOSTA & Program.PR.PrincipaleBar_Vedi ? Top : PrincipaleBar.TempTop;
            // In modes 1 and 2 the offsets are stored relative to Screen_Se. For example,
            // Screen_Se.Y=1080 with TempTop=1100 gives a top offset of 20. In other modes the
            // offsets equal the absolute coordinates.
            if (Program.CS.BarraModalita == 1 | Program.CS.BarraModalita == 2)
            {
                Program.PR.PrincipaleTop = PrincipaleBar.TempTop;
                Program.PR.PrincipaleTop_Offset = PrincipaleBar.TempTop - Program.PR.Screen_Se.Y;
                Program.PR.PrincipaleLeft = Left;
                Program.PR.PrincipaleLeft_Offset = Left - Program.PR.Screen_Se.X;
            }
            else
            {
                Program.PR.PrincipaleTop = PrincipaleBar.TempTop;
                Program.PR.PrincipaleTop_Offset = PrincipaleBar.TempTop;
                Program.PR.PrincipaleLeft = Left;
                Program.PR.PrincipaleLeft_Offset = Left;
            }

            PosizionaFormPrincipale(Program.PR.PrincipaleLeft, Program.PR.PrincipaleTop, 0, 0, 0);
            applicationBarraW = Program.PR.PrincipaleWidth;
            // The width saved for the next start is the form's current Width.
            Program.PR.PrincipaleWidth = Width;
            Program.PR.PrincipaleBar_Vedi = TempPrincipaleBar_Vedi;
            // Any failure while saving is ignored, so closing always continues to
            // frControlSave.Close(). The form settings are written only when SaveExit is set.
            try
            {
                Program.PR.SalvaSetBARRA();
                Program.PR.SalvaSetBARRALIST();
                if (Program.CS.SaveExit)
                {
                    Program.PR.SalvaFormINI();
                }

                Program.PR.SalvaMultiDIR();
            }
            catch
            {
            }

            frControlSave.Close();
        }

        private void FrmActivate_MouseEnter(object sender, EventArgs e)
        {
            Activate();
            if (CanFocus)
            {
                Focus();
            }

            if (TolStrip.CanFocus)
            {
                TolStrip.Focus();
            }

            TolStrip.Select();
            DoMouseClick();
        }

        /// <summary>
        /// While not connected, the connection tooltip shown on MouseEnter is removed before
        /// anything else.
        /// </summary>
        private void PicLogo_MouseDown(object sender, MouseEventArgs e)
        {
            if (!Program.CS.Flag_TimerSE)
            {
                toolTip.Hide(this);
            }

            if (e.Button == MouseButtons.Left)
            {
                // ModalitàNomeFile 0 shows no name, 1 shows only the file name, and higher values
                // show the full filtered path. Any failure, such as having no active document,
                // just means no tooltip, and the drag still starts.
                if (Program.PR.DatiBarra.ModalitàNomeFile > 0)
                {
                    try
                    {
                        string NomeFile;
                        NomeFile = Program.PR.FILTRANOMEFILE(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
                        if (Program.PR.DatiBarra.ModalitàNomeFile == 1)
                        {
                            NomeFile = Path.GetFileName(NomeFile);
                        }

                        toolTip.Show(NomeFile, this, Cursor.Position.X - Location.X, PicLogo.Top + PicLogo.Height + 25);
                    }
                    catch
                    {
                    }
                }

                XmousePres();
            }
            else
            {
                // Right and middle buttons open the application menu, and the second argument is
                // true only for the middle button.
                VisualizzazioneMenuApp(false, e.Button == MouseButtons.Middle);
            }
        }

        private void PicLogo_MouseMove(object sender, MouseEventArgs e)
        {
            XMouseMove();
        }

        private void PicLogo_MouseUp(object sender, MouseEventArgs e)
        {
            toolTip.Hide(this);
            // A middle-button release calls NotifyIcon's non-public ShowContextMenu through
            // reflection, so the tray menu opens at the cursor.
            if (e.Button == MouseButtons.Middle)
            {
                var t = typeof(NotifyIcon);
                var mi = t.GetMethod("ShowContextMenu", BindingFlags.Instance | BindingFlags.NonPublic);
                mi.Invoke(NotifyIcon, null);
            }

            XmouseUp();
        }

        private void PicLogo_MouseEnter(object sender, EventArgs e)
        {
            Activate();
            // The tooltip only appears while Flag_TimerSE is false.
            if (!Program.CS.Flag_TimerSE)
            {
                toolTip.Show(Program.LI.Verifica_Collegamento_SE, this, Cursor.Position.X - Location.X, PicLogo.Top + PicLogo.Height + 25);
            }
        }

        private void PicLogo_MouseLeave(object sender, EventArgs e)
        {
            if (!Program.CS.Flag_TimerSE)
            {
                toolTip.Hide(this);
            }
        }

        private void PicLogo_Click(object sender, EventArgs e)
        {
            // The connection check is skipped only when Flag_TimerSE is set and neither C3D nor
            // SEst is active.
            if (Program.CS.Flag_TimerSE & !Program.CS.C3D.Active & !Program.CS.SEst.Active)
            {
                return;
            }

            VerificaCollegamentoSE(false, Program.CS.Flag_TimerSE);
        }

        private void TolStrip_MouseEnter(object sender, EventArgs e)
        {
            Activate();
            // This clears the SizeWE resize cursor left over from the form edge once the pointer
            // is over the toolstrip.
            if (Cursor == Cursors.SizeWE)
            {
                Cursor = Cursors.Default;
            }
        }

        private void TolButSalvaCopia_Click(object sender, EventArgs e)
        {
            ApreSalvaCopia();
        }

        private void TolButPathFinder_Click(object sender, EventArgs e)
        {
            // In normal mode the click enters path-finder mode. The document must be an assembly,
            // and a single selected item turns on the SizeNS cursor as a hint that the wheel and
            // arrows step through it.
            if (FiltroFileAttivo)
            {
                bool documentoAssieme = true;
                try
                {
                    Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    if (Program.FrProprieta.proprietaDocument.Type != DocumentTypeConstants.igAssemblyDocument)
                    {
                        documentoAssieme = false;
                    }
                    else
                    {
                        Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
                        if (Program.FrPrincipale.Se_SelectSet is object)
                        {
                            if (Program.FrPrincipale.Se_SelectSet.Count == 1)
                            {
                                Cursor = Cursors.SizeNS;
                            }
                        }
                    }
                }
                catch
                {
                    // On a failure the group and filter tags and the cursor are cleared.
                    // documentoAssieme is still true, so SetDocumentoPathFinder(0) runs.
                    TolStrPropGruppo.Tag = "";
                    TolStrPropFiltro.Tag = "";
                    Cursor = Cursors.Default;
                }

                if (documentoAssieme)
                {
                    SetDocumentoPathFinder(0);
                }
            }
            else
            {
                // In path-finder mode the click returns to normal mode. The bar is refreshed, and
                // a null document is used when the active document cannot be read.
                try
                {
                    AggiornaBarra(false, Se_Application.ActiveDocument, true); // aggiorna gruppo filtro asm
                }
                catch
                {
                    AggiornaBarra(false, null, true); // aggiorna gruppo filtro asm
                }

                TolStrPropGruppo.Tag = "";
                TolStrPropFiltro.Tag = "";
                // A coloured filter box means a path-finder selection was showing. The colours are
                // reset, the open button is disabled with NO_FILE, the same change is made on
                // FrMultiSP when it is open, and Verifica3D is cleared.
                if (TolStrPropFiltro.BackColor != SystemColors.Window)
                {
                    TolStrPropGruppo.BackColor = SystemColors.Window;
                    TolStrPropFiltro.BackColor = SystemColors.Window;
                    TolButApri.BackColor = SystemColors.Window;
                    TolButApri.Tag = "";
                    TolButApri.Text = AzioneFile.NO_FILE;
                    TolButApri.Enabled = false;
                    if (Program.PR.FrmMultiAperta)
                    {
                        FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
                        FrMultiSP.TolButApri.Enabled = false;
                    }

                    Verifica3D("");
                }

                TolButPathFinder.Checked = false;
                // Setting FiltroFileAttivo and ProprietaAttivo back to true makes the wheel and
                // arrow keys inactive again.
                FiltroFileAttivo = true;
                Program.PR.Salva_FileAttivo = true;
                ProprietaAttivo = true;
                Cursor = Cursors.Default;
            }

            Focus();
            TexScroll.Focus();
        }

        private void TolButPathFinder_MouseEnter(object sender, EventArgs e)
        {
            Activate();
            // The SizeNS hint appears only in path-finder mode and only when the cursor is still
            // the default. COM errors while reading the selection are ignored.
            if (Cursor == Cursors.Default & !FiltroFileAttivo)
            {
                try
                {
                    if (Program.FrPrincipale.Se_SelectSet is object)
                    {
                        if (Program.FrPrincipale.Se_SelectSet.Count == 1)
                        {
                            Cursor = Cursors.SizeNS;
                        }
                    }
                }
                catch
                {
                }
            }

            Focus();
            TexScroll.Focus();
        }

        private void TolButPathFinder_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-button press in path-finder mode re-applies the current item with step 0.
            if (e.Button == MouseButtons.Right & !FiltroFileAttivo)
            {
                SetDocumentoPathFinder(0);
            }

            Focus();
            TexScroll.Focus();
        }

        private void TolButPathFinder_MouseUp(object sender, MouseEventArgs e)
        {
            Focus();
            TexScroll.Focus();
        }

        private void TolButPathFinder_MouseMove(object sender, MouseEventArgs e)
        {
            Focus();
            TexScroll.Focus();
        }

        private void TolButPathFinder_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void TolButPathFinderDoctor_Click(object sender, EventArgs e)
        {
            // formDoctorEsito is passed by reference, so asmRelDoctor.Start can replace it.
            asmRelDoctor.Start(ref formDoctorEsito);
        }

        private void TexScroll_KeyDown(object sender, KeyEventArgs e)
        {
            if (FiltroFileAttivo)
            {
                return;
            }

            // Up steps with -1 and Down with +1, like the mouse wheel. Other keys are ignored.
            if (e.KeyCode == Keys.Up)
            {
                SetDocumentoPathFinder(-1);
            }
            else if (e.KeyCode == Keys.Down)
            {
                SetDocumentoPathFinder(1);
            }

            TexScroll.Focus();
        }

        private void TolStrPropGruppo_Click(object sender, EventArgs e)
        {
            // The group box reacts only when neither SEst nor C3D is active. In path-finder mode
            // it re-applies the current item; otherwise it refreshes the bar from the active
            // document, or from null if that cannot be read.
            if (!Program.CS.SEst.Active & !Program.CS.C3D.Active)
            {
                if (!TolButPathFinder.Checked)
                {
                    try
                    {
                        AggiornaBarra(true, Se_Application.ActiveDocument, false); // aggiorna gruppo filtro asm
                    }
                    catch
                    {
                        AggiornaBarra(true, null, false); // aggiorna gruppo filtro asm
                    }
                }
                else
                {
                    SetDocumentoPathFinder(0);
                }
            }
        }

        private void TolStrPropGruppo_DropDownClosed(object sender, EventArgs e)
        {
            // The first argument picks the group box (true) or the filter box (false). The second
            // is true only when Enter confirms the choice.
            SetFiltroBarra(true, false);
        }

        private void TolStrPropGruppo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetFiltroBarra(true, true);
            }
        }

        private void TolStrPropFiltro_Click(object sender, EventArgs e)
        {
            if (!Program.CS.SEst.Active & !Program.CS.C3D.Active)
            {
                if (!TolButPathFinder.Checked)
                {
                    try
                    {
                        AggiornaBarra(true, Se_Application.ActiveDocument, false); // aggiorna gruppo filtro asm
                    }
                    catch
                    {
                        AggiornaBarra(true, null, false); // aggiorna gruppo filtro asm
                    }
                }
                else
                {
                    SetDocumentoPathFinder(0);
                }
            }
        }

        private void TolStrPropFiltro_DropDownClosed(object sender, EventArgs e)
        {
            SetFiltroBarra(false, false);
        }

        private void TolStrPropFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetFiltroBarra(false, true);
            }
        }

        private void TolButSelGuppoFiltro_Click(object sender, EventArgs e)
        {
            // FiltriTipoAtVedi switches between 0 and 1, and the bar is rebuilt to match.
            Program.PR.DatiBarra.FiltriTipoAtVedi = Program.PR.DatiBarra.FiltriTipoAtVedi == 0 ? 1 : 0;
            SettBarra();
        }

        /// <summary>
        /// The bar is hidden while the property dialog is modal. The Tag is null in normal mode and
        /// "PathFinder" in path-finder mode, and it is set again after the dialog closes so it
        /// keeps that value.
        /// </summary>
        private void TolButProprieta_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            Hide();
            if (ProprietaAttivo)
            {
                Program.FrProprieta.Tag = null;
                Program.FrProprieta.ShowDialog(this);
                Program.FrProprieta.Tag = null;
            }
            else
            {
                Program.FrProprieta.Tag = "PathFinder";
                Program.FrProprieta.ShowDialog(this);
                Program.FrProprieta.Tag = "PathFinder";
            }

            Cursor = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        private void TolStripSalvaLeggiAttr_Click(object sender, EventArgs e)
        {
            ApreFormAttrAppunti();
        }

        private void TolStripListaAttr_Click(object sender, EventArgs e)
        {
            ApreFormAttrAppuntiLista();
        }

        private void TolButDraftSel_Click(object sender, EventArgs e)
        {
            try
            {
                Program.FrProprieta.proprietaDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
            }
            catch
            {
                return;
            }

            // Draft creation needs an assembly document with exactly one selected item. In any
            // other case it returns without a message.
            if (Program.FrProprieta.proprietaDocument.Type != DocumentTypeConstants.igAssemblyDocument)
            {
                return;
            }

            Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
            if (Program.FrPrincipale.Se_SelectSet is null)
            {
                return;
            }
            else if (Program.FrPrincipale.Se_SelectSet.Count != 1)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
            // The toolstrip is disabled while ApreDraftPathFinder runs, so no second click can
            // start another run at the same time.
            TolStrip.Enabled = false;
            ApreDraftPathFinder();
            TolStrip.Enabled = true;
            Cursor = Cursors.Default;
            Application.UseWaitCursor = false;
        }

        private void TolDropPercorso_Click(object sender, EventArgs e)
        {
            // Each time the dropdown is clicked, its path items are enabled only when
            // DocumentoAttivo returns a document.
            bool documentoSolidEdgeAperto = DocumentoAttivo() is object;
            TolStripAprePercorso.Enabled = documentoSolidEdgeAperto;
            TolStripCopiaPercorso.Enabled = documentoSolidEdgeAperto;
        }

        private void TolStripAprePercorso_Click(object sender, EventArgs e)
        {
            // Any failure, such as having no active document, is ignored and no folder opens.
            try
            {
                if (Program.FrPrincipale.Se_Application is null)
                {
                    return;
                }

                OpenFolder(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
            }
            catch
            {
            }
        }

        private void TolStripCopiaPercorso_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.FrPrincipale.Se_Application is null)
                {
                    return;
                }

                // The clipboard is cleared before the active document's full path is written. If
                // that fails, the clipboard may be left empty.
                Clipboard.Clear();
                Clipboard.SetText(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
            }
            catch
            {
            }
        }

        private void TolButUndo_Click(object sender, EventArgs e)
        {
            // The toolstrip is disabled during the undo step so its buttons cannot start another
            // action.
            TolStrip.Enabled = false;
            Undo.FileUndo_Undo();
            TolStrip.Enabled = true;
            TestPrint();
        }

        private void TolButUndo_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-button press shows the undo preview at the press point. Leaving the button,
            // releasing the mouse or closing the dropdown clears it with 0.
            if (e.Button == MouseButtons.Right)
            {
                AnteprimaUndo(-1, e.X, e.Y);
            }
        }

        private void TolButUndo_MouseLeave(object sender, EventArgs e)
        {
            AnteprimaUndo(0, 0, 0);
        }

        private void TolButUndo_MouseUp(object sender, MouseEventArgs e)
        {
            AnteprimaUndo(0, 0, 0);
        }

        private void TolStrUndo_DropDownClosed(object sender, EventArgs e)
        {
            AnteprimaUndo(0, 0, 0);
        }
    }
}
