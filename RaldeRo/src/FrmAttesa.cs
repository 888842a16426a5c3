/*
 * Shows a full-width strip with a title or a current item and a progress bar made of two coloured
 * pictures sliding inside a panel. VisibleChanged sizes the strip and bar, and the caller then
 * drives each update through TxProcesso. The valProgresso field carries the step count between
 * calls.
 */
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmAttesa : Form
    {

        /// <summary>
        /// Steps taken so far: the sliding position in indeterminate mode, or calls counted in
        /// determinate mode.
        /// </summary>
        private int valProgresso;
        /// <summary>
        /// The panel width is split into this many steps; the bar spans passiAmpiezza of them, and
        /// passiDist steps separate the two bars.
        /// </summary>
        private int passi=20;
        private int passiAmpiezza=15;
        private int passiDist=15;



        public FrmAttesa()
        {
            InitializeComponent();
            LabTitolo.Text = Program.LI.Attendere_Prog_Elaborazione_;
            LabElaborazione.Text = Lingue.Lingua.In_Elaborazione;
            LabTxElab.Text = Lingue.Lingua.File;
            LabInterrompi.Text = RaldeRo.Lingue.Lingua.Interrompi;
            
        }


        private void FrmAttesa_Load(object sender, EventArgs e)
        {
            valProgresso = 0;
            // Replaces the fixed text set in the constructor, and Activated does the same again.
            LabInterrompi.Text = Program.PR.TestoInterrompiAzione();
        }

        private void FrmAttesa_Activated(object sender, EventArgs e)
        {
            LabInterrompi.Text = Program.PR.TestoInterrompiAzione();
        }


        private void FrmAttesa_VisibleChanged(object sender, EventArgs e)
        {
            Left = Program.PR.Screen_Se.X;
            Width=Program.PR.Screen_Se.W;
            PanProgresBar.Left = PicLogoSx.Left + PicLogoSx.Width + 3;
            PanProgresBar.Width = PicLogoDx.Left - PanProgresBar.Left - 3;
            // Divides before multiplying, so a panel of 860 gives 43 * 15 = 645.
            PicProgresBar1.Width = PanProgresBar.Width / passi * passiAmpiezza;
            PicProgresBar2.Width = PicProgresBar1.Width;

        }


        public void TxProcesso(bool reset, bool titolo, int conta, bool interrompi, string tx = "")
        {
            LabTitolo.Text = (titolo ? tx : "");
            LabTxElab.Text = (!titolo ? tx : "");
            LabTitolo.Left = (Width - LabTitolo.Width) / 2;
            LabTitolo.Visible = titolo;
            LabElaborazione.Visible = !titolo;
            LabTxElab.Visible = !titolo;
            LabInterrompi.Left = PicLogoDx.Left - LabInterrompi.Width - 5;
            LabInterrompi.Visible = interrompi;
            LabTxElab.Width = LabInterrompi.Left - LabTxElab.Left - 5;
            // Hides the first bar only when reset is true and conta is -1.
            PicProgresBar1.Visible =!reset | !(conta == -1);
            if (reset)
            {
                valProgresso = 0;
                PicProgresBar2.Visible = false;
                if (conta == -1)
                {
                    PicProgresBar1.Width = PanProgresBar.Width / passi * passiAmpiezza;
                }
                else
                {
                    PicProgresBar1.Width = PanProgresBar.Width;
                    PicProgresBar1.Left = -PanProgresBar.Width;
                }

            }
            // & binds tighter than |, so this means "not titolo, or (not reset and conta > 0)".
            PanProgresBar.Visible = !titolo | !reset & conta > 0;

            if (!titolo)
            {
                int passa = PanProgresBar.Width / passi;
                // With passa 43 and width 645, the bar moves in 43-pixel steps until its Left
                // passes 1935, then restarts from step 1.
                if (PicProgresBar1.Left <=  PicProgresBar1.Width + passa * (passiDist*2))
                    valProgresso++;
                else
                    valProgresso = 1;
                PicProgresBar1.Left = -PicProgresBar1.Width + passa * valProgresso;
                if (PicProgresBar1.Left > 0)
                {
                    PicProgresBar2.Left = PicProgresBar1.Left - PicProgresBar1.Width - passa * passiDist;
                    PicProgresBar2.Visible = true;
                }
                else
                    PicProgresBar2.Left = PicProgresBar1.Left + PicProgresBar1.Width + passa * passiDist;

                
            }
            else if (!reset & conta > 0)
            {
                // For example, a panel of 860 with conta 4 moves the bar 215 per call, and the bar is full
                // after four calls.
                valProgresso++;
                PicProgresBar1.Left = -PanProgresBar.Width + (int)((long)PanProgresBar.Width * valProgresso / conta);
            }

            // Repaints at once instead of waiting for the message loop.
            this.Refresh();         // obbligatorio

           }



    }
}
