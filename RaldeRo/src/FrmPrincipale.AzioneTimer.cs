/*
 * Runs a polling state machine that links this toolbar to a running Solid Edge session and keeps
 * its windows in step with it. AzioneTimer advances StatoApplicazione on each call: state 0
 * prepares the bar and picks the first wait, state 1 tries to link and places the bar and notice
 * window, state 2 does one-time setup after a link, and any other value watches the linked session
 * for loss, moves, focus and window-state changes. Across calls it keeps windowStateApp, the
 * applicationSeLeft/applicationSeTop snapshot, and the int.MinValue sentinels in
 * LeftToApplication/TopToApplication. SetVedi hides or restores the bar and notice window
 * according to the foreground process. AggiornaFiltroPatfinder keeps the property filter fields
 * tied to the current selection.
 */
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {

        /// <summary>
        /// Runs one step of the state machine. Each call does the work of the current state and
        /// sets the next state and the next TimerAttesa.Interval. The interval arrays are indexed
        /// by Program.CS.Latenza, so that value must be a valid index into every one of them.
        /// </summary>
        public void AzioneTimer()
        {

            // This call comes before the pause check, so it runs on every call.
            InfoTest();

            // The call stops here only when PausaTimer is set and the application is not
            // suspended; while suspended, the state machine keeps running even when paused.
            if (PausaTimer & !Program.CS.SospendiApplicazione) return;

                // A pending TimerAzioneSE request takes the whole call: the flag is cleared, the
                // menu icons are checked, and no state work is done until the next call.
                if (TimerAzioneSE == 1)
                {
                    TimerAzioneSE = 0;
                    VerificaIconeMenu();
                }
                else
                {
                    switch (StatoApplicazione)
                    {

                        case 0:
                            // The wait timer stays on only if at least one of these is true; if
                            // none is, the machine skips searching and goes straight to state 3.
                            TimerAttesa.Enabled = Program.CS.C3D.Active | Program.CS.SEst.Active | TempPrincipaleBar_Vedi;
                            StatoApplicazione = TimerAttesa.Enabled ? 1 : 3;
                            TimerAttesa.Interval = ATTESA_CERCA[Program.CS.Latenza];

                            // The bar starts hidden at the stored top position, and later states
                            // decide when to show it.
                            Visible = false;
                            Top = Program.PR.PrincipaleTop;

                            break;

                        case 1:

                            int posA;

                            // SetApplicazione(false) picks the branch: true means a session is
                            // linked, and the machine moves to state 2 for one-time setup on the
                            // next call.
                            if (SetApplicazione(false))
                            {

                                TimerAttesa.Interval = ATTESA_TROVATA[Program.CS.Latenza];
                                StatoApplicazione = 2;

                                try
                                {

                                    // The bar is placed only when SchermoSolidEdge returns true.
                                    // Any exception in this block is discarded, so the remaining
                                    // link steps still run.
                                    if (Program.PR.SchermoSolidEdge())
                                    {

                                        if (Program.CS.BarraModalita == 1 | Program.CS.BarraModalita == 2)
                                        {
                                            // Modes 1 and 2 pin the bar at fixed offsets from the
                                            // screen that holds Solid Edge. When the bar is at the
                                            // hidden position, or is not meant to be shown, only
                                            // the left coordinate is refreshed, so a later restore
                                            // lands on the right screen.
                                            if (!(Top == PrincipaleBar.NASCOSTA) & Program.PR.PrincipaleBar_Vedi)
                                            {
                                                Program.PR.PrincipaleLeft = Program.PR.Screen_Se.X + Program.PR.PrincipaleLeft_Offset;
                                                Program.PR.PrincipaleTop = Program.PR.Screen_Se.Y + Program.PR.PrincipaleTop_Offset;
                                                PosizionaFormPrincipale(Program.PR.PrincipaleLeft, Program.PR.PrincipaleTop, 0, 0, 0);
                                            }
                                            else
                                            {
                                                Program.PR.PrincipaleLeft = Program.PR.Screen_Se.X + Program.PR.PrincipaleLeft_Offset;
                                            }
                                        }
                                        

                                        // The notice window coordinates are the active screen
                                        // origin plus stored offsets, with a separate Y for the
                                        // paused layout.
                                        Program.PR.CodForm_PausaPoY = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_PausaOffsetY;
                                        Program.PR.CodForm_PoY = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_OffsetY;
                                        Program.PR.CodForm_PoX = Program.PR.Screen_Attivo.X + Program.PR.CodForm_OffsetX;
                                        Program.PR.RiassegnaValoriFormAvviso();

                                    }

                                }
                                catch { }

                                if (Program.CS.Flag_Schermata & !frControlSave.Visible) frControlSave.Show();


                                // Takes a snapshot of the session's window state and position;
                                // later calls compare against it to detect a state change or a
                                // move.
                                windowStateApp = Se_Application.WindowState;
                                applicationSeLeft = Se_Application.Left;
                                applicationSeTop = Se_Application.Top;

                                // In mode 3 the bar follows the session window. Its offsets are
                                // worked out only while both still hold the int.MinValue sentinel.
                                if (!(Se_Application.WindowState == 1) & Program.CS.BarraModalita == 3)
                                {
                                    if ( Program.PR.LeftToApplication == int.MinValue &  Program.PR.TopToApplication == int.MinValue)
                                    {
                                        posA = Se_Application.WindowState == 2 ? 4 : -4;
                                         // Example: with PrincipaleLeft_PosMove 500, window state
                                         // 2 so posA 4, and Left 300, the scaled left 300 *
                                         // 1.333333333333333 rounds to 400, and 500 - 4 - 400
                                         // gives 96.
                                         Program.PR.LeftToApplication = (Program.PR.PrincipaleLeft_PosMove - posA) - Convert.ToInt32(Se_Application.Left * 1.333333333333333);
                                         Program.PR.TopToApplication = (Program.PR.PrincipaleTop_PosMove - posA) - Convert.ToInt32(Se_Application.Top * 1.333333333333333);
                                    }
                                    PosizionaFormPrincipale(0, 0, 0, 0, 0);
                                }


                                if (Program.CS.Flag_TimerSE & windowStateApp == 1) SetVediBarra();

                                // These are recomputed outside the try, so the notice coordinates
                                // are set even when SchermoSolidEdge returned false or the block
                                // above threw.
                                Program.PR.CodForm_PausaPoY = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_PausaOffsetY;
                                Program.PR.CodForm_PoY = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_OffsetY;
                                Program.PR.CodForm_PoX = Program.PR.Screen_Attivo.X + Program.PR.CodForm_OffsetX;

                                // While suspended, only the paused Y is applied; left and width
                                // keep their earlier values.
                                if (!Program.CS.SospendiApplicazione)
                                {
                                    frAvviso.Top = Program.PR.CodForm_PoY;
                                    frAvviso.Left = Program.PR.CodForm_PoX;
                                    frAvviso.Width = Program.PR.CodForm_Lung;
                                }
                                else
                                {   frAvviso.Top = Program.PR.CodForm_PausaPoY; }

                                VerificaPropertySets();
                                Avviso(false, false);
                                Titolo();
                            }
                            else
                            {

                                // A failed link is recorded as window state 1, so the first call
                                // after a later link sees a change of state.
                                windowStateApp = 1;

                                if (frControlSave.Visible & !FControlInfo) frControlSave.Hide();

                                if (Program.CS.C3D.Active)
                                {
                                    // With the multi list open on list type 2 and C3D active, the
                                    // global BOM items are cleared when there are any.
                                    if (Program.PR.FrmMultiAperta & Program.PR.TipoLista == 2)
                                    {
                                        if (Program.PR.BomItemsGlobal != null)
                                        {
                                            Delegate_ClearItemGlobal();
                                        }
                                    }
                                }

                            }

                            // This applies whether or not the link succeeded, and it overrides
                            // either interval chosen above.
                            if (!SolidEdgeUtils.LicenseSE) TimerAttesa.Interval = ATTESA_NO_LICENZA;

                            break;

                        case 2:

                            if (!FControlInfo) frControlSave.Hide();

                            // The major version is the text before the first '.'. For example,
                            // Version "110.00.00" gives "110", which is at most 110, so the first
                            // registry path is used. Version must contain a '.' for Substring to
                            // succeed.
                            string CVersione = Se_Application.Version.Substring(0, Se_Application.Version.IndexOf('.'));
                            if (Convert.ToInt32(Se_Application.Version.Substring(0, Se_Application.Version.IndexOf('.'))) <= 110)
                            { RegPdfPercorso = @"HKEY_CURRENT_USER\Software\Unigraphics Solutions\Solid Edge\Version " + CVersione + @"\Global"; }
                            else
                            { RegPdfPercorso = @"HKEY_CURRENT_USER\Software\Siemens\Solid Edge\Version " + CVersione + @"\Global"; }

                            // Registry.GetValue returns null both when the key is missing and when
                            // the value name is missing, so each of these settings is null when it
                            // is not stored.
                            RegPdfValoreAllSheets = Microsoft.Win32.Registry.GetValue(RegPdfPercorso, @"PDF_PRINT_ALL_SHEETS", null);
                            RegPdfValoreDpi = Microsoft.Win32.Registry.GetValue(RegPdfPercorso, @"PDF_PRINT_QUALITY_DPI", null);
                            RegPdfValoreAllColBlack = Microsoft.Win32.Registry.GetValue(RegPdfPercorso, @"PDF_SAVE_ALL_COLORS_BLACK", null);
                            RegPdfTrasparentDv = Microsoft.Win32.Registry.GetValue(RegPdfPercorso, @"PDF_TRANSPARENT_DV", null);

                            // Without Flag_TimerSE, the wait timer is turned off once the link is
                            // set up.
                            if (!Program.CS.Flag_TimerSE) TimerAttesa.Enabled = false;

                            // The state is set before the remaining setup, so the next call enters
                            // the monitoring branch.
                            StatoApplicazione = 3;
                            ImpostaIconeMenu();

                            Se_Application.DisplayAlerts = true;

                            // The open button is cleared and disabled, showing NO_FILE when C3D is
                            // active and NO_CONTROLLO otherwise. The multi list window mirrors it
                            // when it is open.
                            if (Program.CS.C3D.Active)
                            {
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

                            Program.FrPrincipale.UltimoPercorso = "";

                            // FullNameActive holds the filtered name of the active document, or
                            // null when reading that name throws.
                            if (Se_ActiveDocument != null)
                            {
                                try
                                {
                                    Undo.FullNameActive = Program.PR.FILTRANOMEFILE(Se_ActiveDocument.FullName);
                                }
                                catch
                                {
                                    Undo.FullNameActive = null;
                                }
                            }

                            RefreshWindowsAp();
                            frAvviso.AutoDimensionaAvviso();

                            TopMost = true;

                            // A bar left at the hidden position is moved back to the top stored in
                            // TempTop before its visibility is recomputed.
                            if (Top == PrincipaleBar.NASCOSTA) Top = PrincipaleBar.TempTop;
                            SetVediBarra();

                            if (Program.PR.FrmMultiAperta)
                            {
                                if (Program.PR.TipoLista == 2)
                                {
                                    Program.FrPrincipale.FrMultiSP.SetlistaAperti();
                                    Program.FrPrincipale.FrMultiSP.ApertoAttivo();
                                }

                                FrMultiSP.TopMost = Program.PR.PrimoPiano;
                                FrMultiSP.LisElementi.Focus();
                            }

                            Undo.FileUndo_Reset();

                            // With the file filter on, the bar is refreshed from the active
                            // document. If reading ActiveDocument throws, it is refreshed with
                            // null instead.
                            if (FiltroFileAttivo)
                            {
                                try
                                {
                                    AggiornaBarra(true, Se_Application.ActiveDocument, true);
                                }
                                catch
                                {
                                    AggiornaBarra(true, null, true);
                                }
                            }
                            else
                            {
                                SetDocumentoPathFinder(0);
                            }

                            // The properties window is refreshed only when its Tag is null or
                            // "PathFinder". The Tag is then cleared, so later checks treat the
                            // window as untagged.
                            if (Program.FrProprieta.Visible & (Program.FrProprieta.Tag == null || (string)Program.FrProprieta.Tag == "PathFinder"))
                            {
                                Program.FrProprieta.Tag = null;
                                Program.FrProprieta.ProprietaAttVerifica(true);
                                Program.FrProprieta.ButtonAggiornaProprieta();
                            }

                            if (Program.FrAttAppunti != null && Program.FrAttAppunti.Visible)
                            {
                                Program.FrAttAppunti.AggiornaForm();
                                // Because & binds tighter than |, the reload button is visible
                                // when the application is suspended, or when neither C3D nor SEst
                                // is globally active. For example, not suspended with
                                // C3D.ActiveGlobal true keeps it hidden.
                                Program.FrAttAppunti.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
                            }

                            if (Program.FrAttAppuntiLista != null && Program.FrAttAppuntiLista.Visible)
                            {
                                Program.FrAttAppuntiLista.AggiornaForm();
                                Program.FrAttAppuntiLista.ButtonAggiorna();
                            }

                            if (Program.PR.FrmSaveSerieAperta)
                            {
                                Program.FrSerie.CaricaImpostazioniForm(true);
                                // Same visibility rule as the reload button on the notes window.
                                Program.FrSerie.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
                            }

                       

                            if (Program.CS.RAND_Timer == 0)
                            {
                                Random rand = new Random();
                                // rand.Next(1, 7) yields 1 to 6, so half the draws give a value
                                // from 120 to 599, a third from 240 to 899, and a sixth from 480
                                // to 1199, since the upper bounds are exclusive. RAND_Start then
                                // records when the value was drawn.
                                switch (rand.Next(1, 7))
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                        Program.CS.RAND_Timer = rand.Next(120, 600);
                                        break;
                                    case 4:
                                    case 5:
                                        Program.CS.RAND_Timer = rand.Next(240, 900);
                                        break;
                                    case 6:
                                        Program.CS.RAND_Timer = rand.Next(480, 1200);
                                        break;
                                    case 7:
                                        Program.CS.RAND_Timer = rand.Next(600, 2100);
                                        break;
                                    default:
                                        Program.CS.RAND_Timer = rand.Next(120, 600);
                                        break;
                                }
                                Program.CS.RAND_Start = DateTime.Now;
                                TimerRand.Enabled = true;
                            }

                            break;

                        // Any other state, in practice 3, monitors the linked session.
                        default:

                            // With AutoNascondi on, SetVedi receives the process ID from
                            // ApplicationIsActivated and hides or restores the bar accordingly.
                            if (Visible & Program.CS.AutoNascondi) SetVedi(ApplicationIsActivated());

                            // A session that was flagged active but fails ApplicazioneAttiva is
                            // dropped: the link is removed, the lost-session interval is used, and
                            // state 1 starts searching again.
                            if ((Program.CS.C3D.Active | Program.CS.SEst.Active | TempPrincipaleBar_Vedi) & !ApplicazioneAttiva())
                            {

                                RemoveApplicazione();
                                TimerAttesa.Interval = ATTESA_PERSA[Program.CS.Latenza];
                                StatoApplicazione = 1;
                                ImpostaIconeMenu();
                                SetVediBarra();

                                // Unlike case 2, only an untagged properties window is reloaded
                                // here.
                                if (Program.FrProprieta.Visible & Program.FrProprieta.Tag == null) Program.FrProprieta.RicaricaProprieta(true);

                                if (Program.FrAttAppunti != null && Program.FrAttAppunti.Visible)
                                {
                                    Program.FrAttAppunti.AggiornaForm();
                                    Program.FrAttAppunti.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
                                }

                                if (Program.FrAttAppuntiLista != null && Program.FrAttAppuntiLista.Visible)
                                {
                                    Program.FrAttAppuntiLista.AggiornaForm();
                                    Program.FrAttAppuntiLista.ButtonAggiorna();
                                }


                                if (Program.PR.FrmSaveSerieAperta)
                                {
                                    Program.FrSerie.CaricaImpostazioniForm(true);
                                    Program.FrSerie.ButRicarica.Visible = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
                                }

                                frAvviso.Visible = false;

                            }
                            else
                            {

                                try
                                {

                                    // This repeats the screen placement from state 1, with one
                                    // addition: other modes place the bar relative to the session
                                    // window and the stored mouse offsets xPosMouseSxF and
                                    // yPosMouseSxF.
                                    if (Program.PR.SchermoSolidEdge())
                                    {

                                        if (Program.CS.BarraModalita == 1 | Program.CS.BarraModalita == 2)
                                        {
                                            if (!(Top == PrincipaleBar.NASCOSTA) & Program.PR.PrincipaleBar_Vedi)
                                            {
                                                Program.PR.PrincipaleLeft = Program.PR.Screen_Se.X + Program.PR.PrincipaleLeft_Offset;
                                                Program.PR.PrincipaleTop = Program.PR.Screen_Se.Y + Program.PR.PrincipaleTop_Offset;
                                                PosizionaFormPrincipale(Program.PR.PrincipaleLeft, Program.PR.PrincipaleTop, 0, 0, 0);
                                            }
                                            else
                                            {
                                                Program.PR.PrincipaleLeft = Program.PR.Screen_Se.X + Program.PR.PrincipaleLeft_Offset;
                                            }
                                        }
                                        else
                                        {
                                            PosizionaFormPrincipale(Se_Application.Left, Se_Application.Top, 2, xPosMouseSxF, yPosMouseSxF );
                                        }

                                        Program.PR.CodForm_PausaPoY = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_PausaOffsetY;
                                        Program.PR.CodForm_PoY = Program.PR.Screen_Attivo.Y + Program.PR.CodForm_OffsetY;
                                        Program.PR.CodForm_PoX = Program.PR.Screen_Attivo.X + Program.PR.CodForm_OffsetX;
                                        Program.PR.RiassegnaValoriFormAvviso();

                                        // The notice window is hidden while it is resized and
                                        // moved, then given back its earlier visibility, so
                                        // placement never reveals a hidden notice.
                                        bool visA = frAvviso.Visible;
                                        frAvviso.Visible = false;
                                        if (!Program.CS.SospendiApplicazione)
                                        {
                                            frAvviso.Left = Program.PR.CodForm_PoX;
                                            frAvviso.Width = Program.PR.CodForm_Lung;
                                            frAvviso.AutoDimensionaAvviso();
                                            frAvviso.SetAvviso();
                                        }
                                        else
                                        {
                                            // When suspended, the notice spans the active screen
                                            // with a 1 pixel margin on each side; for example, X 0
                                            // and W 1920 give Left 1 and Width 1918.
                                            frAvviso.Left = Program.PR.Screen_Attivo.X + 1; 
                                            frAvviso.Top = Program.PR.CodForm_PausaPoY;
                                            frAvviso.Width = Program.PR.Screen_Attivo.W - 2;
                                        }
                                        frAvviso.PosizionaAvviso(frAvviso.Left, frAvviso.Top);
                                        frAvviso.Visible = visA;
                                    }

                                    // WindowStateASec keeps the old state, so a move into or out
                                    // of state 1 can still be detected after windowStateApp is
                                    // updated.
                                    int WindowStateASec = windowStateApp;
                                    if (windowStateApp != Se_Application.WindowState)
                                    {

                                        // Leaving state 1 outside mode 3 restores the bar at
                                        // TempTop. Entering state 1 stores the current Top in
                                        // TempTop for that later restore.
                                        if (windowStateApp == 1 & !(Program.CS.BarraModalita == 3))
                                        {
                                            PosizionaFormPrincipale(Left, PrincipaleBar.TempTop, 0, 0, 0);
                                        }
                                        else if (Se_Application.WindowState == 1)
                                        {
                                            PrincipaleBar.TempTop = Top;
                                        }

                                        windowStateApp = Se_Application.WindowState;

                                        if (WindowStateASec == 1 | windowStateApp == 1)
                                        {
                                            SetVediBarra();
                                            // The notice is shown only outside state 1, and only
                                            // when the application is suspended or the notice
                                            // title is not empty.
                                            frAvviso.Visible = !(windowStateApp == 1) & (Program.CS.SospendiApplicazione | frAvviso.LabTitolo.Text != "");
                                        }

                                    }

                                    // In mode 3 the offsets are computed once while they still
                                    // hold the sentinel. After that, the bar is repositioned
                                    // whenever the session window differs from the snapshot taken
                                    // at link time. Example: Left 300 in state 2 gives posA 3, so
                                    // 303 * 1.333333333333333 rounds to 404, and a PosMove of 500
                                    // gives 96.
                                    if (!(Se_Application.WindowState == 1) & Program.CS.BarraModalita == 3)
                                    {
                                        if (Program.PR.LeftToApplication == int.MinValue & Program.PR.TopToApplication == int.MinValue)
                                        {
                                            posA = Se_Application.WindowState == 2 ? 3 : -3;
                                            Program.PR.LeftToApplication = (Program.PR.PrincipaleLeft_PosMove) - Convert.ToInt32((Se_Application.Left + posA) * 1.333333333333333);
                                            Program.PR.TopToApplication = (Program.PR.PrincipaleTop_PosMove) - Convert.ToInt32((Se_Application.Top + posA) * 1.333333333333333);
                                        }
                                        else if (applicationSeLeft != Se_Application.Left | applicationSeTop != Se_Application.Top)
                                        {
                                            PosizionaFormPrincipale(0, 0, 0, 0, 0);
                                        }
                                    }

                                    // verificaClose asks for a single Verifica3D pass, which runs
                                    // only when C3D is active; the flag is cleared either way.
                                    if (verificaClose)
                                    {
                                        if (Program.CS.C3D.Active)
                                        {
                                            Verifica3D("");
                                        }
                                        verificaClose = false;
                                    }

                                }
                                catch
                                {
                                    // On any failure, the follow offsets go back to the sentinel
                                    // so they are recomputed. Window state 1 is assumed, so the
                                    // next successful call registers a change.
                                    Program.PR.LeftToApplication = int.MinValue;
                                    Program.PR.TopToApplication = int.MinValue;
                                    windowStateApp = 1;
                                }

                                // A visible multi list window selects the ATTESA_COLLEG_LISTA
                                // interval; otherwise ATTESA_COLLEGATA is used.
                                TimerAttesa.Interval = FrMultiSP == null || !FrMultiSP.Visible ? ATTESA_COLLEGATA[Program.CS.Latenza] : ATTESA_COLLEG_LISTA[Program.CS.Latenza];


                            }

                            break;

                    }
                }

        }

        /// <summary>
        /// Shows or hides the bar according to the process ID passed in. The Solid Edge process
        /// puts the bar back on top and, if this method had hidden the notice window, restores it.
        /// Any process other than Solid Edge and ProcessID_CS takes the bar out of top level and
        /// parks the notice above all screens. A process that matches ProcessID_CS changes nothing.
        /// </summary>
        private void SetVedi(int process)
        {

            int processOriginale = Convert.ToInt32(Program.PR.ProcessID_SE);

            if (process == processOriginale)
            {

                TopMost = true;

                if (!TopLevel) TopLevel = true;

                // CodForm_Hide marks that this method parked the notice, so the restore runs once
                // for each hide.
                if (Program.PR.CodForm_Hide)
                {
                    if (!Program.CS.SospendiApplicazione)
                    {
                        frAvviso.Top = Program.PR.CodForm_PoY;
                        // The notice is shown again only when CodForm_NoRipeti is off and its Tag
                        // is set.
                        if (!Program.CS.C3D.CodForm_NoRipeti & frAvviso.Tag != null) frAvviso.Visible = true;
                    }
                    else
                    {
                        frAvviso.Top = Program.PR.CodForm_PausaPoY;
                    }
                    Program.PR.CodForm_Hide = false;
                    frAvviso.TopMost = true;
                }
            }
            else
            {

                if (process != processOriginale && process != Convert.ToInt32(Program.PR.ProcessID_CS))
                {
                    if (TopLevel) TopLevel = false;

                    if ((!Program.PR.CodForm_Hide))
                    {
                        Program.PR.CodForm_Hide = true;
                        // The notice's Top is set to the top of _allScreen minus its height, so
                        // its bottom edge meets the top of the combined screens and it is out of
                        // view.
                        frAvviso.Top = Program.PR._allScreen.Top - frAvviso.Height;
                    }

                }
            }
        }

        /// <summary>
        /// Ties the property group and filter fields to the current selection. Exactly one selected
        /// item makes its document the property source. Any other count, a null SelectSet, or any
        /// exception clears the fields instead.
        /// </summary>
        private void AggiornaFiltroPatfinder()
        {

            // This local reset is shared by the wrong-selection path and the failure path. It
            // blanks and disables the group and filter fields, drops the property document and
            // PropertySets, and disables the open button.
            void AzzeraFiltro()
            {
                TolStrPropGruppo.Enabled = false;
                TolStrPropGruppo.Tag = "";
                TolStrPropGruppo.Text = "";
                TolStrPropFiltro.Enabled = false;
                TolStrPropFiltro.Tag = "";
                TolStrPropFiltro.Text = "";
                Program.FrProprieta.proprietaDocument = null;
                Program.PR.PropertySets = null;
                TolButApri.Enabled = false;
            }

            try
            {
                if (Program.FrPrincipale.Se_SelectSet != null && Program.FrPrincipale.Se_SelectSet.Count == 1)
                {
                    // proprietaDocument is first set to the active document, then replaced by the
                    // result of DocumentoPathFinder.
                    Se_ActiveDocument = (SolidEdgeFramework.SolidEdgeDocument)Se_Application.ActiveDocument;
                    Program.FrProprieta.proprietaDocument = Se_ActiveDocument;
                    Program.FrProprieta.proprietaDocument = DocumentoPathFinder();

                    // The filter is rebuilt only when its Tag differs from the document's full
                    // name. A null result from DocumentoPathFinder throws here and falls into the
                    // reset path.
                    if (Convert.ToString(TolStrPropFiltro.Tag) != Program.FrProprieta.proprietaDocument.FullName) SetDocumentoPathFinder(0);

                    TolButApri.Enabled = true;
                }
                else
                {
                    AzzeraFiltro();
                }
            }
            catch
            {
                AzzeraFiltro();
            }
        }
    }
}
