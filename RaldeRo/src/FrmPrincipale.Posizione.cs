/*
 * Places forms on screen around the main toolbar form. PosizionaFormPrincipale takes a requested
 * top-left corner and clamps it according to the bar mode in Program.CS.BarraModalita. It uses the
 * desktop and host-screen bounds held in Program.PR, plus the BARRA_OFF_* overhang tables. It then
 * applies Left, Top and Width and saves the resulting offsets and last position back into
 * Program.PR. In the application-following mode the position comes from the host window's Left and
 * Top plus stored distances, and a drag updates those distances so later host moves keep the same
 * relation. PosizionaFormMouse puts any form beside the mouse pointer, and PosizionaFormSchermoSE
 * pulls a form back onto the host screen when several screens exist.
 */
using System;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;
using SolidEdgeFramework;
using ControlSaveDL;
using Process = System.Diagnostics.Process;
using System.Drawing.Imaging;
using System.Runtime;
using System.Printing;
using System.Diagnostics.Eventing.Reader;
using static System.Net.Mime.MediaTypeNames;
using System.Runtime.CompilerServices;


namespace RaldeRo
{
    public partial class FrmPrincipale

    {
        /// <summary>
        /// Clamps (x, y) for the current bar mode and applies it to this form. In application mode
        /// azione sets how x and y are read: Move treats them as deltas added to ox and oy,
        /// Position rebuilds them from the host window, and Sposta also shifts the stored distances
        /// by the real movement from (ox, oy). Nothing moves when no host application object is
        /// held.
        /// </summary>
        public void PosizionaFormPrincipale(int x, int y, int azione = 0, int ox = 0, int oy = 0)
        {
            if (Se_Application == null)
                return;

            // The screen size is the host screen only in BarraModalita_Se; every other mode uses
            // the whole desktop.
            int SCREEN_W = Program.CS.BarraModalita == CostCS.BarraModalita_Se ? Program.PR.Screen_Se.W : Program.PR._allScreen.Width;
            int SCREEN_H = Program.CS.BarraModalita == CostCS.BarraModalita_Se ? Program.PR.Screen_Se.H : Program.PR._allScreen.Height;
            int BARRA_W = applicationBarraW;
            // The bar never gets wider than the screen. For example, a bar 1200 wide on a screen
            // 1024 wide gets a width of 1024.
            BARRA_W = SCREEN_W > BARRA_W ? BARRA_W : SCREEN_W;
            // i picks the entry of the BARRA_OFF_* tables that matches the reduced or normal bar,
            // so each bar size can overhang the edges by a different amount.
            int i = Program.CS.BarraRidotta ? (int)CostCS.FrmPrincipale.Ridotta : (int)CostCS.FrmPrincipale.NonRidotta;

            switch (Program.CS.BarraModalita)
            {
                // The form may leave the desktop by the table offsets, but at the right edge
                // PicLogo plus 3 pixels always stays visible.
                case CostCS.BarraModalita_Tutti:
                    // Contiene il FORM entro lo schermo di lavoro
                    if (x < -(Program.PR._allScreen.Left + BARRA_OFF_LEFT[i]))
                        x = -(Program.PR._allScreen.Left + BARRA_OFF_LEFT[i]);
                    if (x > Program.PR._allScreen.Width - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i])
                        x = Program.PR._allScreen.Width - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i];

                    if (y < -(Program.PR._allScreen.Top + BARRA_OFF_TOP[i]))
                        y = -(Program.PR._allScreen.Top + BARRA_OFF_TOP[i]);
                    if (y > Program.PR._allScreen.Height + Height - BARRA_OFF_BOTTOM[i])
                        y = Program.PR._allScreen.Height + Height - BARRA_OFF_BOTTOM[i];
                    break;

                // Keeps the whole bar inside the host screen. With Screen_Se.X = 1920, W = 1920
                // and a bar 800 wide, x stays between 1920 and 3040.
                case CostCS.BarraModalita_Se:
                    x = x > Program.PR.Screen_Se.X ? x : Program.PR.Screen_Se.X;
                    x = x < Program.PR.Screen_Se.X + SCREEN_W - BARRA_W ? x : Program.PR.Screen_Se.X + SCREEN_W - BARRA_W;
                    y = y > Program.PR.Screen_Se.Y ? y : Program.PR.Screen_Se.Y;
                    y = y < Program.PR.Screen_Se.Y + SCREEN_H - Height ? y : Program.PR.Screen_Se.Y + SCREEN_H - Height;
                    break;

                // Same containment against the desktop. The upper limits are the desktop Width and
                // Height minus the bar size.
                case CostCS.BarraModalita_All:
                    x = x > Program.PR._allScreen.Left ? x : Program.PR._allScreen.Left;
                    x = x < Program.PR._allScreen.Width - BARRA_W ? x : Program.PR._allScreen.Width - BARRA_W;
                    y = y > Program.PR._allScreen.Top ? y : Program.PR._allScreen.Top;
                    y = y < Program.PR._allScreen.Height - Height ? y : Program.PR._allScreen.Height - Height;
                    break;

                // Same overhang rules as BarraModalita_Tutti, but the left and right limits are
                // measured from the host screen.
                case CostCS.BarraModalita_1Scherm:
                    // Contiene il FORM entro lo schermo di lavoro
                    if (x < Program.PR.Screen_Se.X - BARRA_OFF_LEFT[i])
                        x = Program.PR.Screen_Se.X - BARRA_OFF_LEFT[i];
                    if (x > Program.PR.Screen_Se.X + Program.PR.Screen_Se.W - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i])
                        x = Program.PR.Screen_Se.X + Program.PR.Screen_Se.W - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i];

                    if (y < -(Program.PR.Screen_Se.Y + BARRA_OFF_TOP[i]))
                        y = -(Program.PR.Screen_Se.Y + BARRA_OFF_TOP[i]);
                    if (y > Program.PR.Screen_Se.Y + Program.PR.Screen_Se.H + Height - BARRA_OFF_BOTTOM[i])
                        y = Program.PR.Screen_Se.Y + Program.PR.Screen_Se.H + Height - BARRA_OFF_BOTTOM[i];
                    break;

                case CostCS.BarraModalita_Application:
                    if (azione != (int)CostControlSave.AzioneMousePosizionaForm.Move)
                    {
                        // Aggancia e sgancia FrmPrincipale a seguito della variazione di posizione di Form SE_Application
                        if (azione == (int)CostControlSave.AzioneMousePosizionaForm.Position && 
                            Se_Application != null & (Program.PR.LeftToApplication != int.MinValue & Program.PR.TopToApplication != int.MinValue))
                        {
                            // Posiziona il FORM in trasparenza nell'angolo in base alla variazione di posizione di SE_Application
                            int offset = Se_Application.WindowState == (int)SolidEdgeConstants.SolidEdgeWindowState.seWindowStateMaximized ? (int)CostCS.SpostaPunta.Maximized : (int)CostCS.SpostaPunta.Minimized;
                            // The position is the stored distance plus the host Left/Top, shifted
                            // by the maximized-state offset and scaled by four thirds. For
                            // example, if host Left plus offset is 300, it adds 400.
                            x = Program.PR.LeftToApplication + Convert.ToInt32((Se_Application.Left + offset) * 1.333333333333333);
                            y = Program.PR.TopToApplication + Convert.ToInt32((Se_Application.Top + offset) * 1.333333333333333);

                            // Contiene il FORM entro lo schermo di lavoro su la Y
                            if (y < -(Program.PR._allScreen.Top + Height - BARRA_OFF_TOP[i]))
                                y = -(Program.PR._allScreen.Top + Height - BARRA_OFF_TOP[i]);

                            // Records the host position used for this placement in fields shared
                            // with the rest of the class.
                            applicationSeLeft = Se_Application.Left;
                            applicationSeTop = Se_Application.Top;
                        }

                        // Contiene il FORM entro lo schermo di lavoro
                        if (x < -(Program.PR._allScreen.Left + BARRA_OFF_LEFT[i]))
                        {
                            // When the bar is pushed right by the left clamp, it is narrowed by
                            // the same amount so its right edge stays put. For example, x = -150
                            // with a limit of -100 gives x = -100, and BARRA_W shrinks by 50.
                            int deltaX = x;
                            x = -(Program.PR._allScreen.Left + BARRA_OFF_LEFT[i]);
                            BARRA_W -= x - deltaX;
                        }
                        if (x > Program.PR._allScreen.Width - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i])
                            x = Program.PR._allScreen.Width - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i];

                        if (y < -(Program.PR._allScreen.Top + BARRA_OFF_TOP[i]))
                            y = -(Program.PR._allScreen.Top + BARRA_OFF_TOP[i]);

                        if (y > Program.PR._allScreen.Height + Height - BARRA_OFF_BOTTOM[i])
                            y = Program.PR._allScreen.Height + Height - BARRA_OFF_BOTTOM[i];

                        // Calcolo la variazione di posizione di Form SE_Application dalla variazione di posizione di FrmPrincipale
                        if (azione == (int)CostControlSave.AzioneMousePosizionaForm.Sposta)
                        {
                            // Runs after clamping, so the stored distances grow only by the real
                            // displacement from (ox, oy). The next Position call then reproduces
                            // this spot relative to the host.
                            Program.PR.LeftToApplication += x - ox;
                            Program.PR.TopToApplication += y - oy;
                        }
                    }
                    else
                    {
                        // For Move, x and y are relative offsets from the origin (ox, oy).
                        x += ox;
                        y += oy;

                        // Contiene il FORM entro lo schermo di lavoro
                        if (x < -(Program.PR._allScreen.Left + BARRA_OFF_LEFT[i]))
                        {
                            int deltaX = x;
                            x = -(Program.PR._allScreen.Left + BARRA_OFF_LEFT[i]);
                            BARRA_W -= x - deltaX;
                        }
                        if (x > Program.PR._allScreen.Width - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i])
                            x = Program.PR._allScreen.Width - PicLogo.Width - 3 + BARRA_OFF_RIGHT[i];

                        if (y < -(Program.PR._allScreen.Top + BARRA_OFF_TOP[i]))
                            y = -(Program.PR._allScreen.Top + BARRA_OFF_TOP[i]);
                        if (y > Program.PR._allScreen.Height + Height - BARRA_OFF_BOTTOM[i])
                            y = Program.PR._allScreen.Height + Height - BARRA_OFF_BOTTOM[i];
                    }
                    break;
            }

            // The offsets from the host screen origin are refreshed after every placement, in
            // every mode.
            Left = x;
            Program.PR.PrincipaleLeft_Offset = Left - Program.PR.Screen_Se.X;
            Top = y;
            Program.PR.PrincipaleTop_Offset = Top - Program.PR.Screen_Se.Y;
            // Width is always assigned, so a left-clamp narrowing takes effect, and an unclamped
            // call restores the full BARRA_W.
            Width = BARRA_W;

            // The tooltip is hidden only when the position changed since the last call, so
            // repeated calls at the same spot leave it showing.
            if (Program.PR.PrincipaleLeft_PosMove != x | Program.PR.PrincipaleTop_PosMove != y)
                toolTip.Hide(this);
            Program.PR.PrincipaleLeft_PosMove = x;
            Program.PR.PrincipaleTop_PosMove = y;
        }

        /// <summary>
        /// Puts f's corner offX/offY up and to the left of the pointer, unless the pointer is
        /// within offX+20 of the origin; then the corner goes at the pointer. For example, pointer
        /// X 500 with offX 100 gives 400, but pointer X 110 gives 110.
        /// </summary>
        public void PosizionaFormMouse(Form f, int offX, int offY)
        {
            int x = MousePosition.X > offX + 20 ? MousePosition.X - offX : MousePosition.X;
            int y = MousePosition.Y > offY + 20 ? MousePosition.Y - offY : MousePosition.Y;
            Screen currSchermo = null;
            int i = 0;
            // Takes the first screen whose bounds contain the point, edges included.
            for (; i < Screen.AllScreens.Length; i++)
            {
                currSchermo = Screen.AllScreens[i];
                if (x >= currSchermo.Bounds.X & x <= currSchermo.Bounds.Right & y >= currSchermo.Bounds.Y & y <= currSchermo.Bounds.Bottom)
                    break;
            }
            // Reaching the end of the loop means no screen contains the point, so the primary
            // screen is used.
            if (i == Screen.AllScreens.Length)
                currSchermo = Screen.PrimaryScreen;

            // Only the right and bottom edges are pulled back, to 20 pixels inside the chosen
            // screen; left and top are not checked here.
            if (x + f.Width > currSchermo.Bounds.Left + currSchermo.Bounds.Width - 20)
                x = currSchermo.Bounds.Left + currSchermo.Bounds.Width - 20 - f.Width;
            if (y + f.Height > currSchermo.Bounds.Top + currSchermo.Bounds.Height - 20)
                y = currSchermo.Bounds.Top + currSchermo.Bounds.Height - 20 - f.Height;

            f.Left = x;
            f.Top = y;
        }

        public void PosizionaFormSchermoSE(Form f)
        {
            // Acts only when the option is on and more than one screen exists; otherwise f keeps
            // its place.
            if (!Program.CS.Flag_FormSchermoSE || !Program.PR._allScreen.Multi)
                return;

            int marginX = 10;
            int marginY = 10;
            int x = f.Left;
            int y = f.Top;

            // Each axis tests f's current edges. When f is wider or taller than the host screen,
            // the right or bottom rule, applied second, wins.
            if (f.Left < Program.PR.Screen_Se.X)
                x = Program.PR.Screen_Se.X + marginX;
            if (f.Left + f.Width > Program.PR.Screen_Se.X + Program.PR.Screen_Se.W)
                x = Program.PR.Screen_Se.X + Program.PR.Screen_Se.W - marginX - f.Width;

            if (f.Top < Program.PR.Screen_Se.Y)
                y = Program.PR.Screen_Se.Y + marginY;
            if (f.Top + f.Height > Program.PR.Screen_Se.Y + Program.PR.Screen_Se.H)
                y = Program.PR.Screen_Se.Y + Program.PR.Screen_Se.H - marginY - f.Height;

            f.Left = x;
            f.Top = y;
        }
    }
}
