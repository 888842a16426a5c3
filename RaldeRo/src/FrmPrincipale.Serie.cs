/*
 * Opens a batch-save window for the active part or sheet-metal document and checks print settings
 * before printing. SalvaSerie checks the shared program state and the Solid Edge session. It may
 * first show a safety notice controlled by a bit flag. It then hides this form, shows the single
 * FrmSerie instance modally and refreshes the toolbar afterwards. ControlloImpStampa returns false
 * to stop printing, either through the print dialog or through a copies prompt.
 */
using System;
using System.Windows.Forms;
using MsgFormSelect;

namespace RaldeRo
    {
    public partial class FrmPrincipale : Form
        {

        /// <summary>
        /// Every guard must pass, including that no batch window is already open. Otherwise the
        /// final warning is shown and nothing opens.
        /// </summary>
        private void SalvaSerie()
            {

            if (
                !(Program.PR.FrmSaveSerieAperta) && DocumentoAttivo() != null && 
                !(Se_Application == null || Se_ActiveDocument == null) && 
                Se_Application.Documents.Count > 0 && 
                (Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igPartDocument || 
                Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument
                )
                )
                {
                // Bit 2 of MsgSicurezzaAllert enables the notice. For example, a value of 3 shows
                // it, and unticking leaves 3 & ~2 = 1, which is saved to the INI.
                if ((Program.CS.MsgSicurezzaAllert & 2) == 2)
                    {
                    MsgSelect.SetDefault();
                    MsgSelect.Check.Visible = true;
                    MsgSelect.ContrlBox = true;
                    MsgSelect.Check.Text[0] = Program.LI.Msg_Check_003;

                    // A result of 255 aborts before the form hides, so the flag stays unchanged.
                    if (MsgSelect.Msg(Program.LI.Msg_Titolo_039, Program.NewLine(Program.LI.Msg_Text_119), 4, 1, Program.LI.Ok, "", "", "") == 255)
                        {
                        MsgSelect.SetDefault();
                        return;
                        }

                    if (MsgSelect.Check.Value[0] == 1)
                        {
                        Program.CS.MsgSicurezzaAllert = Program.CS.MsgSicurezzaAllert & ~2;
                        Program.CS.SalvaINI("");
                        }

                    MsgSelect.SetDefault();
                    }

                Hide();
                ImpostaIconeMenu();

                // The instance is created once and reused on later calls.
                if (Program.FrSerie == null)
                    Program.FrSerie = new FrmSerie();
                // Exceptions from the modal dialog are swallowed, so the toolbar refresh still
                // runs.
                try
                    {
                    Program.FrSerie.ShowDialog();
                    }
                catch { }

                try
                    {
                    TolStrAzione.BackColor = Program.PR.OggStampa ? System.Drawing.Color.SandyBrown : System.Drawing.SystemColors.Window;
                    TolStrAzione.SelectedIndex = Program.PR.AzioneAttiva;
                    ImpostaIconeMenu();
                    SetVediBarra();
                    }
                catch { }
                return;
                }
            MsgSelect.Msg(this, Program.LI.Msg_Titolo_103, Program.NewLine(Program.LI.Msg_Text_117),
                3, 1, Program.LI.Ok, "", "", "");
            }

        #region Funzioni

        /// <summary>
        /// Index 1 of VediImpStampa and CopieStampa is used. If OggStampa is false, this always
        /// returns true.
        /// </summary>
        public bool ControlloImpStampa()
            {
            // FrmStampa
            if (Program.PR.OggStampa)
                {
                if (Program.PR.VediImpStampa[1])
                    {
                    FrStampa.Tag = false;
                    // Tag is reset before each showing, and Cancel stops printing.
                    if (FrStampa.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                        return false;
                    }
                else if (Program.PR.CopieStampa[1] > 1)
                    {
                    MsgSelect.SetDefault();
                    MsgSelect.Button.MinW = 90;
                    MsgSelect.Button.Posizione = 2;
                    MsgSelect.Check.Visible = true;
                    MsgSelect.Check.Posizione = 1;
                    MsgSelect.Check.Text[0] = Program.LI.Msg_Check_004;
                    MsgSelect.Check.Value[0] = 0;
                    // A result of 1 stops printing and resets MsgSelect.
                    if (MsgSelect.Msg(Program.LI.Msg_Titolo_040, Program.NewLine(Program.LI.Msg_Text_058_1) + Program.PR.CopieStampa[1].ToString() +
                        Program.NewLine(Program.LI.Msg_Text_058_2), 4, 1, Program.LI.Si, Program.LI.No, "", "") == 1)
                        {
                        MsgSelect.SetDefault();
                        return false;
                        }
                    // Ticking the box sets copies to 1, so this prompt, which needs more than 1
                    // copy, will not appear again.
                    if (MsgSelect.Check.Value[0] == 1)
                        {
                        Program.PR.CopieStampa[1] = 1;
                        }
                    MsgSelect.SetDefault();


                    }
                }
            return true;
            }
        #endregion

        }
    }
