/*
 * Keeps an always-on-top notice bar sized, laid out and placed on the active screen, and lets the
 * user drag it, resize it by its side edges or dismiss it. When a visible label's text changes,
 * its hidden AutoSize twin gets the same text. AutoDimensionaAvviso reads the twins' widths to
 * place the labels and, in auto mode, to set the form width. Every size change raises SizeChanged,
 * which calls PosizionaAvviso to clamp the bar onto the screen. Menu toggles flip a flag in
 * Program.CS.C3D, save it with SalvaINI, then rerun layout, sizing and placement in that order.
 */
using RaldeRo.Lingue;
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmAvviso : Form
    {
        public FrmAvviso()
        {
            // Creates the menu items, so their localized texts can only be assigned after this
            // call.
            InitializeComponent();
            //
            TolMenNonRipetere.Text = Lingua.Non_Ripetere;
            TolMenAutoDimensiona.Text = Lingua.Auto_Dimensiona;
            TolMenSchermoSE.Text = Lingua.Schermo_SE;
            TolMenRidotto.Text = Lingua.Ridotto;
            TolMenOrigineDx.Text = Lingua.Origine_A_Destra;
            TolMenCentro.Text = Lingua.Centro;
            //
            ContextMenuStrip1.MouseClick += new MouseEventHandler(MouseDownWork);
        }

        /// <summary>
        /// True from a press until its release; while it is set, MouseMove either drags or resizes
        /// the form, depending on the cursor.
        /// </summary>
        private bool flagPresMouse = false;
        /// <summary>
        /// The edge-hover flags are only recomputed while no button is held, so a resize keeps the
        /// edge it started on.
        /// </summary>
        private bool flagPresMouseSxF = false;
        private bool flagPresMouseDxF = false;
        /// <summary>
        /// Horizontal offset of the cursor from Left at press time; dragging and left-edge resizing
        /// subtract it from the live mouse X.
        /// </summary>
        private int xPosMouseSxF = 0;
        /// <summary>
        /// Last screen X used for right-edge resizing; it advances only when a new width is
        /// accepted, so each move adds just the latest delta.
        /// </summary>
        private int xPosMouseDxF = 0;
        private int yPosMouseSxF = 0;

        /// <summary>
        /// Button last clicked inside the context menu, read by ContextMenuStripAnnulla; it starts
        /// as None.
        /// </summary>
        private MouseButtons tastoMouse = new MouseButtons();
        private void MouseDownWork(object sender, MouseEventArgs e)
        {
            tastoMouse = e.Button;
        }

        private void FrmAvviso_Load(object sender, EventArgs e)
        {
            // In the suspended state the bar spans the whole desktop width less 2 pixels and uses
            // the pause height.
            if (!Program.CS.SospendiApplicazione)
            {
                Width = Program.PR.CodForm_Lung;
                Height = Program.PR.CodForm_AttivaH;
            }
            else
            {
                Width = Program.PR._allScreen.Width - 2;
                Height = Program.PR.CodForm_PausaH;
            }
        }

        private void FrmAvviso_SizeChanged(object sender, EventArgs e)
        {  //Ridimensiona il Form
            // Width set by AutoDimensionaAvviso or RidimensionaAvviso ends up here, so every
            // resize is followed by re-clamping the position.
            PosizionaAvviso(Left, Top);
        }

        private void FrmAvviso_Lab_MouseDown(object sender, MouseEventArgs e)
        {
            // Only labels and the form reach this handler, and they have no context menu, so a
            // non-left click dismisses the bar; a sizing cursor blocks dismissal while an edge is
            // hovered.
            if (!Program.CS.SospendiApplicazione && e.Button != MouseButtons.Left
                && this.Cursor == Cursors.Default) //con Cursorde mouse modidica l'aspetto
            {
                flagPresMouse = false;
                // Copies the current 2D and 3D names into the Old fields before hiding, with Tag
                // set to "ERRORE".
                Program.CS.C3D.NameFileOld2D = Program.CS.C3D.NameFileNew2D;
                Program.CS.C3D.NameFileOld3D = Program.CS.C3D.NameFileNew3D;

                Tag = "ERRORE";
                Hide();
            }
            else
            {
                XmousePres();
            }
        }

        private void FrmAvviso_Lab_MouseMove(object sender, MouseEventArgs e)
        {
            XMouseMove();
        }

        private void FrmAvviso_Lab_MouseUp(object sender, MouseEventArgs e)
        {
            XmouseUp();
        }

        private void PicLogo_MouseDown(object sender, MouseEventArgs e)
        {
            // Right clicks on the logo open its context menu, so they must not start a drag.
            if (e.Button != MouseButtons.Right) //no click destro
            {
                XmousePres();
            }
        }

        private void PicLogo_MouseMove(object sender, MouseEventArgs e)
        {
            XMouseMove();
        }

        private void PicLogo_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) //no click destro
            {
                XmouseUp();
            }
        }

        private void LabTitolo_TextChanged(object sender, EventArgs e)
        {
            // The hidden AutoSize twin takes the same text so its Width measures the text; sizing
            // then runs on the new width.
            LabTitoloHide.Text = LabTitolo.Text;
            AutoDimensionaAvviso();
        }

        private void LabInfo2D_TextChanged(object sender, EventArgs e)
        {
            LabInfo2DHide.Text = LabInfo2D.Text;
            AutoDimensionaAvviso();
        }

        private void LabInfo3D_TextChanged(object sender, EventArgs e)
        {
            LabInfo3DHide.Text = LabInfo3D.Text;
            AutoDimensionaAvviso();
        }

        private void LabTitoloR_TextChanged(object sender, EventArgs e)
        {
            LabTitoloRHide.Text = LabTitoloR.Text;
            AutoDimensionaAvviso();
        }

        private void LabInfoR_TextChanged(object sender, EventArgs e)
        {
            LabInfoRHide.Text = LabInfoR.Text;
            AutoDimensionaAvviso();
        }

        private void ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu does not open while the bar is hidden or suspended; the checks below are
            // still refreshed from the saved flags on every opening.
            if (!Visible || Program.CS.SospendiApplicazione)
            {
                e.Cancel = true;
            }
            TolMenNonRipetere.Checked = Program.CS.C3D.CodForm_NoRipeti;
            TolMenAutoDimensiona.Checked = Program.CS.C3D.CodForm_Auto;
            // The screen item is offered only when _allScreen.Multi is true.
            TolMenSchermoSE.Visible = Program.PR._allScreen.Multi;
            TolMenSchermoSE.Checked = Program.CS.C3D.CodForm_SchermoSE;
            TolMenRidotto.Checked = Program.CS.C3D.CodForm_Ridotto;
            TolMenOrigineDx.Checked = Program.CS.C3D.CodForm_OrigineDx;
            TolMenCentro.Checked = Program.CS.C3D.CodForm_Center;
        }

        private void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {  //Non chiudere il menu al click
            // A click on an item leaves the menu open; ContextMenuStripAnnulla closes it
            // explicitly for left clicks.
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        private bool ContextMenuStripAnnulla()
        {
            bool rtn = false;
            // A click with any other button, including the initial None, makes the caller skip its
            // toggle.
            if (tastoMouse != MouseButtons.Left)
            {
                rtn = true;
            }
            else
            {
                //Chiude il Menu perchÃ¨ non viene chiuso automaticamente
                //dall'esclusione del Closing se viene premuto effettivamente il tasto sx
                ContextMenuStrip1.Close();
            }
            return rtn;
        }

        private void TolMenNonRipetere_Click(object sender, EventArgs e)
        {  //Attiva non ripetere
            // Each toggle handler follows the same order: flip the flag, save the settings file,
            // then refresh layout, size and position so they read the new flag.
            if (ContextMenuStripAnnulla()) return;

            Program.CS.C3D.CodForm_NoRipeti = !Program.CS.C3D.CodForm_NoRipeti;
            Program.CS.SalvaINI("");

            AutoDimensionaAvviso();
            PosizionaAvviso(Left, Top);
        }

        private void TolMenAutoDimensiona_Click(object sender, EventArgs e)
        {  //Attiva autodimensiona
            if (ContextMenuStripAnnulla()) return;

            Program.CS.C3D.CodForm_Auto = !Program.CS.C3D.CodForm_Auto;
            // Auto mode skips edge detection in XMouseMove, so a sizing cursor left over here
            // would keep the bar resizing on drag and would block right-click dismissal.
            this.Cursor = Cursors.Default;
            Program.CS.SalvaINI("");

            AutoDimensionaAvviso();
            PosizionaAvviso(Left, Top);
        }

        private void TolMenSchermoSE_Click(object sender, EventArgs e)
        {  //Fa Apparire nello screen di SE
            if (ContextMenuStripAnnulla()) return;

            Program.CS.C3D.CodForm_SchermoSE = !Program.CS.C3D.CodForm_SchermoSE;
            Program.CS.SalvaINI("");

            // Runs after the flag is saved and before the layout passes, so SetAvviso and the
            // sizing see the screen state it leaves.
            Program.PR.SchermoSolidEdge();

            SetAvviso();
            RidimensionaAvviso();
            AutoDimensionaAvviso();
            PosizionaAvviso(Left, Top);
        }

        private void TolMenRidotto_Click(object sender, EventArgs e)
        {    //Attiva avviso ridotto
            if (ContextMenuStripAnnulla()) return;

            Program.CS.C3D.CodForm_Ridotto = !Program.CS.C3D.CodForm_Ridotto;
            Program.CS.SalvaINI("");
            // The flag is already flipped here, so the TextChanged handlers fired by these
            // assignments size the bar for the new layout.
            if (!Program.CS.C3D.CodForm_Ridotto)
            {
                LabTitolo.ForeColor = LabTitoloR.ForeColor;
                LabTitolo.Text = LabTitoloR.Text;
                string myInfo = LabInfoR.Text;
                //Solo almeno un Control Attivo
                LabInfo2D.ForeColor = LabInfoR.ForeColor;
                LabInfo3D.ForeColor = LabInfoR.ForeColor;
                // The compact info line is built in the else branch as 2D text, separator, 3D
                // text, and here it is split at that separator back into the two full-layout
                // lines.
                LabInfo2D.Text = Program.Left(myInfo, myInfo.IndexOf("   │   "));
                LabInfo3D.Text = Program.Right(myInfo, myInfo.Length - (myInfo.IndexOf("   │   ") + "   │   ".Length));
            }
            else
            {
                LabTitoloR.ForeColor = LabTitolo.ForeColor;
                LabTitoloR.Text = LabTitolo.Text;
                LabInfoR.ForeColor = LabInfo2D.ForeColor;
                // Joining both lines into one keeps the compact layout showing the same content.
                LabInfoR.Text = LabInfo2D.Text + "   │   " + LabInfo3D.Text;
            }

            SetAvviso();
            AutoDimensionaAvviso();
            PosizionaAvviso(Left, Top);
        }

        private void TolMenOrigineDx_Click(object sender, EventArgs e)
        {    //Modifica lâorigine nella posizione
            if (ContextMenuStripAnnulla()) return;

            Program.CS.C3D.CodForm_OrigineDx = !Program.CS.C3D.CodForm_OrigineDx;
            Program.CS.SalvaINI("");

            SetAvviso();
            AutoDimensionaAvviso();
            PosizionaAvviso(Left, Top);
        }

        private void TolMenCentro_Click(object sender, EventArgs e)
        {    //Centra la posizione
            if (ContextMenuStripAnnulla()) return;

            Program.CS.C3D.CodForm_Center = !Program.CS.C3D.CodForm_Center;
            Program.CS.SalvaINI("");

            SetAvviso();
            AutoDimensionaAvviso();
            PosizionaAvviso(Left, Top);
        }

        public void SetAvviso()
        {
            this.UIThread(() =>
            {
                //Se Ridotto
                if (!Program.CS.C3D.CodForm_Ridotto)
                {
                    // CodForm_AttivaH is shared with Program.PR and used as the active height by
                    // Load as well as the line below.
                    Program.PR.CodForm_AttivaH = Program.PR.CodForm_H;
                    PicLogo.Width = 31;
                    PicLogo.Height = 31;
                    LabTitolo.Visible = true;
                    LabInfo2D.Visible = true;
                    LabInfo3D.Visible = true;
                    LabTitoloR.Visible = false;
                    LabInfoR.Visible = false;
                }
                else
                {
                    Program.PR.CodForm_AttivaH = Program.PR.CodForm_HRid;
                    PicLogo.Width = 18;
                    PicLogo.Height = 18;
                    LabTitolo.Visible = false;
                    LabInfo2D.Visible = false;
                    LabInfo3D.Visible = false;
                    LabTitoloR.Visible = true;
                    LabInfoR.Visible = true;
                }
                Height = Program.PR.CodForm_AttivaH;
                //Se Origine Dx
                if (!Program.CS.C3D.CodForm_OrigineDx)
                {
                    PicLogo.Left = 0;
                    PicLogo.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                }
                else
                {
                    // With right origin, the logo sits at the right edge and is anchored there so
                    // it stays in place when the width changes.
                    PicLogo.Left = ClientSize.Width - PicLogo.Width;
                    PicLogo.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                }
            });
        }

        public void AutoDimensionaAvviso()
        {
            if (Program.CS.SospendiApplicazione) return;

            int appW = Width;
            int offsetGap;
            int offsetRip;
            if (!Program.CS.C3D.CodForm_Ridotto)
            {
                offsetGap = 30;
                offsetRip = 20;
                // The wider of the two info lines sets the text column width.
                int scrittaLen = LabInfo2DHide.Width < LabInfo3DHide.Width ? LabInfo3DHide.Width : LabInfo2DHide.Width;
                if (Program.CS.C3D.CodForm_Auto) appW = scrittaLen + (PicLogo.Width + offsetGap) * 2 + LabTitoloHide.Width;
                int posLeft;
                if (!Program.CS.C3D.CodForm_OrigineDx)
                {
                    // Left origin with the same numbers puts the title at 61 and the info lines at
                    // 61 + 20 + 136 = 217.
                    posLeft = PicLogo.Width + offsetGap;
                    LabTitolo.Left = posLeft;
                    posLeft += offsetRip + LabTitoloHide.Width;
                }
                else
                {
                    // Right origin mirrors this from appW: the title goes at 326 - (31 + 30 + 136)
                    // = 129 and the info lines at 129 - (68 + 20) = 41.
                    posLeft = appW - (PicLogo.Width + offsetGap + LabTitoloHide.Width);
                    LabTitolo.Left = posLeft;
                    posLeft -= scrittaLen + offsetRip;
                }
                LabInfo2D.Left = posLeft;
                LabInfo3D.Left = posLeft;
            }
            else
            {
                offsetGap = 15;
                offsetRip = 12;
                int scrittaLen = LabInfoRHide.Width;
                // Compact example, logo 18, title 91, info 66: appW = 66 + (18 + 15) * 2 + 91 =
                // 223, with the title at 33 and the info at 33 + 12 + 91 = 136 for left origin.
                if (Program.CS.C3D.CodForm_Auto) appW = scrittaLen + (PicLogo.Width + offsetGap) * 2 + LabTitoloRHide.Width;
                int posLeft;
                if (!Program.CS.C3D.CodForm_OrigineDx)
                {
                    posLeft = PicLogo.Width + offsetGap;
                    LabTitoloR.Left = posLeft;
                    posLeft += offsetRip + LabTitoloRHide.Width;
                }
                else
                {
                    posLeft = appW - (PicLogo.Width + offsetGap + LabTitoloRHide.Width);
                    LabTitoloR.Left = posLeft;
                    posLeft -= scrittaLen + offsetRip;
                }
                LabInfoR.Left = posLeft;
            }

            if (Program.CS.C3D.CodForm_Auto) Width = appW;
            // The width is capped at the active screen width whether or not auto mode set it.
            if (Width > Program.PR.Screen_Attivo.W) Width = Program.PR.Screen_Attivo.W;
        }

        private void RidimensionaAvviso()
        {
            if (Program.CS.SospendiApplicazione) return;
            if (Width > Program.PR.Screen_Attivo.W) Width = Program.PR.Screen_Attivo.W;

            int newW = Width;
            if (flagPresMouseSxF)
            {  //Ridimensiona il Form SX
                int newLeft = Control.MousePosition.X - xPosMouseSxF;
                // In centred mode the width grows by twice the move, because PosizionaAvviso
                // recentres the bar and both sides widen. Example: Left 100, Width 300, new left
                // 80 gives 320, or 340 when centred.
                if (!Program.CS.C3D.CodForm_Center) newW = newW + Left - newLeft; else newW = newW + (Left - newLeft) * 2;
                // A move is refused if the left edge would leave the screen or the bar would
                // become narrower than the logo plus 2 pixels.
                if (newLeft >= Program.PR.Screen_Attivo.X && newW >= (PicLogo.Width + 2))
                {
                    Width = newW;
                    Left = newLeft;
                }
            }
            else if (flagPresMouseDxF)
            {    //Ridimensiona il Form DX
                if (!Program.CS.C3D.CodForm_Center) newW = newW + (Control.MousePosition.X - xPosMouseDxF); else newW = newW + (Control.MousePosition.X - xPosMouseDxF) * 2;
                if (newW >= PicLogo.Width + 2 && newW <= Program.PR.Screen_Attivo.W)
                {
                    xPosMouseDxF = Control.MousePosition.X;
                    Width = newW;
                }
            }
            // The result goes through AutoDimensionaAvviso, so label positions follow the new
            // width.
            AutoDimensionaAvviso();
        }

        public void PosizionaAvviso(int x, int y)
        {
            if (Program.FrPrincipale == null) return;
            if (!Program.CS.SospendiApplicazione)
            {
                if (Program.CS.C3D.CodForm_Center)
                {
                    // A bar wider than the screen is first capped by RidimensionaAvviso so the
                    // centring math stays within the screen.
                    if (Width > Program.PR.Screen_Attivo.W) RidimensionaAvviso();
                    // Example: screen X 1920, W 1920, width 326 gives Left = 1920 + 797 = 2717.
                    Left = Program.PR.Screen_Attivo.X + (Program.PR.Screen_Attivo.W - Width) / 2;
                }
                else if (!Program.CS.C3D.CodForm_OrigineDx)
                {
                    if (x < Program.PR.Screen_Attivo.X) x = Program.PR.Screen_Attivo.X;
                    // Left origin keeps at least the logo plus 3 pixels on screen: with X 0, W
                    // 1920 and logo 31, x stops at 1886.
                    if (x + PicLogo.Width + 3 > Program.PR.Screen_Attivo.X + Program.PR.Screen_Attivo.W) x = Program.PR.Screen_Attivo.X + Program.PR.Screen_Attivo.W - (PicLogo.Width + 3);
                    Left = x;
                }
                else
                {
                    // Right origin lets the bar slide off the left side until only the logo plus 3
                    // pixels remain: with X 0 and width 326, x stops at -292. It is also kept from
                    // passing the right edge.
                    if (x < -(Width - (Program.PR.Screen_Attivo.X + PicLogo.Width + 3))) x = -(Width - (Program.PR.Screen_Attivo.X + PicLogo.Width + 3));
                    if (x + Width > Program.PR.Screen_Attivo.X + Program.PR.Screen_Attivo.W) x = Program.PR.Screen_Attivo.X + Program.PR.Screen_Attivo.W - Width;
                    Left = x;
                }
            }
            // Vertical clamping keeps the whole height inside the active screen and is skipped
            // when CodForm_Hide is set.
            if (!Program.PR.CodForm_Hide)
            {
                if (y < Program.PR.Screen_Attivo.Y) y = Program.PR.Screen_Attivo.Y;
                if (y + Height > Program.PR.Screen_Attivo.Y + Program.PR.Screen_Attivo.H) y = Program.PR.Screen_Attivo.Y + Program.PR.Screen_Attivo.H - Height;
                Top = y;
            }
        }

        private void XmousePres()
        {
            flagPresMouse = true;
            // The press records absolute X for right-edge resizing and offsets from Left and Top
            // for dragging and left-edge resizing.
            xPosMouseDxF = Control.MousePosition.X;
            xPosMouseSxF = Control.MousePosition.X - Left;
            yPosMouseSxF = Control.MousePosition.Y - Top;
        }

        private void XMouseMove()
        {
            if (flagPresMouse)
            {  //Se sposto con il mouse il Form
                // The cursor chosen while hovering decides the gesture: Default moves the bar,
                // SizeWE resizes it.
                if (Cursor == Cursors.Default)
                {
                    PosizionaAvviso(Control.MousePosition.X - xPosMouseSxF, Control.MousePosition.Y - yPosMouseSxF);
                }
                else
                {
                    RidimensionaAvviso();
                }
            }
            else
            {
                if (!Program.CS.C3D.CodForm_Auto)
                {
                    // Edge zones are 6 pixels wide on each side, measured in screen coordinates,
                    // and only checked when auto sizing is off.
                    flagPresMouseSxF = Control.MousePosition.X - Left < 6;
                    flagPresMouseDxF = Control.MousePosition.X - (Left + Width - 6) > 0;
                    //SE il mouse Ã¨ sopra il bordo allora seleziona il cursore
                    if (!Program.CS.SospendiApplicazione && (flagPresMouseSxF || flagPresMouseDxF))
                    { //Cambio il cursore
                        Cursor = Cursors.SizeWE;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                    }
                }
            }
        }

        private void XmouseUp()
        {
            flagPresMouse = false;
            flagPresMouseSxF = false;
            flagPresMouseDxF = false;
            if (!Program.CS.SospendiApplicazione)
            {   //Salvo la posizione
                // The position is saved both in absolute terms and as an offset from the active
                // screen origin, together with the current width.
                Program.PR.CodForm_PoY = Top;
                Program.PR.CodForm_OffsetY = Top - Program.PR.Screen_Attivo.Y;
                Program.PR.CodForm_PoX = Left;
                Program.PR.CodForm_OffsetX = Left - Program.PR.Screen_Attivo.X;
                Program.PR.CodForm_Lung = Width;
            }
            else
            {
                // While suspended only the vertical place is kept, as the pause position and its
                // offset from the screen origin.
                Program.PR.CodForm_PausaPoY = Top;
                Program.PR.CodForm_PausaOffsetY = Top - Program.PR.Screen_Attivo.Y;
            }
        }
    }
}
