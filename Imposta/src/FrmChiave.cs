/*
 * Collects an access key and returns the outcome through static fields on Program instead of a
 * dialog result. Load copies the incoming key into TestoNewChiaveGLOBALI, lays the form out, then
 * clears TestoChiaveGLOBALI and the read-only flag so only a button click sets them again.
 * ImpostaForm picks one of three layouts from Tag, ControlSave.ChiaveGLOBALI and the change
 * checkbox, and runs again whenever that checkbox toggles. Every button ends with Close, which
 * leaves a modal form undisposed (on Mono, a dialog ended by Hide leaves its owner disabled).
 */
using Imposta.Lingue;
using ControlSaveDL;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Imposta
{
    public class FrmChiave : Form
    {
        /// <summary>
        /// Last text box that got focus, so the show toggle can hand focus back to it.
        /// </summary>
        private TextBox butFocus;

        public FrmChiave()
        {
            InitializeComponent();

            LabNuova.Text = Lingua.Nuova;
            LabAttuale.Text = Lingua.Attuale;
            CheCambia.Text = Lingua.Cambia;
            ButOk.Text = Lingua.Ok;
            ButAnnulla.Text = Lingua.Annulla;
            CheMostraCode.Text = Lingua.Mostra;
            ButSoloLettura.Text = Lingua.Solo_Lettura;
            Text = Lingua.Chiave_Accesso;
        }

        private void FrmChiave_Load(object sender, EventArgs e)
        {
            // Cancel only nulls TestoChiaveGLOBALI, so after a cancel this copy still holds the
            // key the caller passed in.
            Program.TestoNewChiaveGLOBALI = Program.TestoChiaveGLOBALI;

            ImpostaForm();

            // Reset so the caller sees null and false unless OK or read-only is pressed.
            Program.ChiaveSoloLetura = false;
            Program.TestoChiaveGLOBALI = null;
        }

        private void TexCode_Enter(object sender, EventArgs e)
        {
            butFocus = TexCode;
        }

        private void TexCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing the space keystroke keeps spaces from being typed into the key.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        private void TexNewCode_Enter(object sender, EventArgs e)
        {
            butFocus = TexNewCode;
        }

        private void TexNewCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
            }
        }

        private void CheMostraCode_CheckedChanged(object sender, EventArgs e)
        {
            if (!CheMostraCode.Checked)
            {
                // Unchecked masks with '*'; '\0' shows plain text, and the new-key box always
                // copies the same setting.
                TexCode.PasswordChar = Convert.ToChar("*");
            }
            else
            {
                TexCode.PasswordChar = '\0'; // nessun carattere
            }
            TexNewCode.PasswordChar = TexCode.PasswordChar;

            // Clicking the checkbox takes focus, so it is returned to the text box last in use.
            butFocus.Focus();
        }

        private void CheCambia_CheckedChanged(object sender, EventArgs e)
        {
            ImpostaForm();
            TexCode.Focus();
        }

        private void ButSoloLettura_Click(object sender, EventArgs e)
        {
            Program.ChiaveSoloLetura = true;
            Close();
        }

        private void ButOk_Click(object sender, EventArgs e)
        {
            // No stored key and something typed means a first key: current is sent as "" and the
            // typed text as new, e.g. stored "" and typed "abc" give "" and "abc". An empty entry
            // with no stored key falls to the else branch and returns "" for both.
            if (ControlSave.ChiaveGLOBALI == "" & TexCode.Text != "")
            {
                // UTENTE SENZA CHIAVE NEL PROPRIO FILE DI PROPRIETA'
                // UTENTE HA INSERITO UNA CHIAVE E SI "BLOCCA" PER SEMPRE...
                Program.TestoNewChiaveGLOBALI = TexCode.Text;
                Program.TestoChiaveGLOBALI = "";
            }
            else
            {
                // UTENTE CON UNA CHIAVE SUO FILE DI PROPRIETA', EVENTUALMENTE LA "CAMBIA"
                Program.TestoChiaveGLOBALI = TexCode.Text; // chiave attuale...

                // Without a change both fields get the same text, e.g. typed "xyz" returns "xyz"
                // and "xyz".
                if (CheCambia.Checked == true)
                {
                    Program.TestoNewChiaveGLOBALI = TexNewCode.Text; // chiave nuova...
                }
                else
                {
                    Program.TestoNewChiaveGLOBALI = Program.TestoChiaveGLOBALI; // SEMPRE chiave attuale...
                }
            }
            Close();
        }

        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            Program.TestoChiaveGLOBALI = null;
            Close();
        }

        private void ImpostaForm()
        {
            // Tag is compared with "Percorso"; that mode shows a single key field without change
            // or read-only options.
            if (Tag != "Percorso")
            {
                Text = Lingua.Chiave_Accesso;
                LabAttuale.Visible = CheCambia.Checked;
                LabNuova.Visible = CheCambia.Checked;
                TexNewCode.Visible = CheCambia.Checked;
                CheCambia.Visible = true;
                ButSoloLettura.Visible = true;
                ButSoloLettura.Enabled = true;

                // With no stored key the first label reads as the new key and read-only is
                // disabled.
                if (ControlSave.ChiaveGLOBALI == "")
                {
                    Text = Lingua.Imposta_Chiave;
                    ControlSave.ChiaveGLOBALI = "";
                    LabAttuale.Text = Lingua.Nuova;
                    LabAttuale.Visible = true;
                    CheCambia.Visible = false;
                    ButSoloLettura.Enabled = false;
                }
                else if (!CheCambia.Checked)
                {
                    Text = Lingua.Chiave_Accesso;
                }
                else
                {
                    Text = Lingua.ModChiave_Accesso;
                    LabAttuale.Text = Lingua.Attuale;
                }
            }
            else
            {
                Text = Lingua.Chiave_Modifica_Percorso_Gl;
                LabAttuale.Visible = false;
                LabNuova.Visible = false;
                TexNewCode.Visible = false;
                CheCambia.Visible = false;
                ButSoloLettura.Visible = false;
            }
            // Hiding the second field removes the gap between the two boxes, 39 − 10 = 29 at
            // design size, so the height is 131 instead of 160; the checkbox state drives this
            // even when it is hidden.
            Height = CheCambia.Checked == true ? 160 : 160 - (TexNewCode.Top - TexCode.Top);
        }

        #region FrmChiave Creata da System.Windows.Forms.Form

        private IContainer components;
        private Label LabNuova;
        private Label LabAttuale;
        private CheckBox CheCambia;
        private TextBox TexNewCode;
        internal Button ButOk;
        internal Button ButAnnulla;
        private CheckBox CheMostraCode;
        private TextBox TexCode;
        internal Button ButSoloLettura;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both boxes start masked with '*', matching the unchecked show box, and the key box has
        /// the first tab stop.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmChiave));
            LabNuova = new Label();
            LabAttuale = new Label();
            CheCambia = new CheckBox();
            TexNewCode = new TextBox();
            ButOk = new Button();
            ButAnnulla = new Button();
            CheMostraCode = new CheckBox();
            TexCode = new TextBox();
            ButSoloLettura = new Button();
            SuspendLayout();
            // 
            // LabNuova
            // 
            LabNuova.AutoSize = true;
            LabNuova.Location = new Point(16, 46);
            LabNuova.Name = "LabNuova";
            LabNuova.Size = new Size(39, 13);
            LabNuova.TabIndex = 15;
            LabNuova.Text = "Nuova";
            // 
            // LabAttuale
            // 
            LabAttuale.AutoSize = true;
            LabAttuale.Location = new Point(16, 13);
            LabAttuale.Name = "LabAttuale";
            LabAttuale.Size = new Size(40, 13);
            LabAttuale.TabIndex = 14;
            LabAttuale.Text = "Attuale";
            // 
            // CheCambia
            // 
            CheCambia.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CheCambia.AutoSize = true;
            CheCambia.Location = new Point(131, 64);
            CheCambia.Name = "CheCambia";
            CheCambia.Size = new Size(61, 17);
            CheCambia.TabIndex = 3;
            CheCambia.Text = "Cambia";
            CheCambia.UseVisualStyleBackColor = true;
            CheCambia.CheckedChanged += new EventHandler(CheCambia_CheckedChanged);
            // 
            // TexNewCode
            // 
            TexNewCode.Location = new Point(67, 39);
            TexNewCode.Name = "TexNewCode";
            TexNewCode.PasswordChar = '*';
            TexNewCode.Size = new Size(320, 20);
            TexNewCode.TabIndex = 1;
            TexNewCode.Enter += new EventHandler(TexNewCode_Enter);
            TexNewCode.KeyPress += new KeyPressEventHandler(TexNewCode_KeyPress);
            // 
            // ButOk
            // 
            ButOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButOk.Location = new Point(219, 86);
            ButOk.Name = "ButOk";
            ButOk.Size = new Size(81, 23);
            ButOk.TabIndex = 5;
            ButOk.Text = "Ok";
            ButOk.UseVisualStyleBackColor = true;
            ButOk.Click += new EventHandler(ButOk_Click);
            // 
            // ButAnnulla
            // 
            ButAnnulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButAnnulla.Location = new Point(306, 86);
            ButAnnulla.Name = "ButAnnulla";
            ButAnnulla.Size = new Size(81, 23);
            ButAnnulla.TabIndex = 6;
            ButAnnulla.Text = "Annulla";
            ButAnnulla.UseVisualStyleBackColor = true;
            ButAnnulla.Click += new EventHandler(ButAnnulla_Click);
            // 
            // CheMostraCode
            // 
            CheMostraCode.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            CheMostraCode.AutoSize = true;
            CheMostraCode.Location = new Point(67, 64);
            CheMostraCode.Name = "CheMostraCode";
            CheMostraCode.Size = new Size(58, 17);
            CheMostraCode.TabIndex = 2;
            CheMostraCode.Text = "Mostra";
            CheMostraCode.UseVisualStyleBackColor = true;
            CheMostraCode.CheckedChanged += new EventHandler(CheMostraCode_CheckedChanged);
            // 
            // TexCode
            // 
            TexCode.Location = new Point(67, 10);
            TexCode.Name = "TexCode";
            TexCode.PasswordChar = '*';
            TexCode.Size = new Size(320, 20);
            TexCode.TabIndex = 0;
            TexCode.Enter += new EventHandler(TexCode_Enter);
            TexCode.KeyPress += new KeyPressEventHandler(TexCode_KeyPress);
            // 
            // ButSoloLettura
            // 
            ButSoloLettura.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ButSoloLettura.Location = new Point(65, 86);
            ButSoloLettura.Name = "ButSoloLettura";
            ButSoloLettura.Size = new Size(137, 23);
            ButSoloLettura.TabIndex = 4;
            ButSoloLettura.Text = "Solo lettura";
            ButSoloLettura.UseVisualStyleBackColor = true;
            ButSoloLettura.Click += new EventHandler(ButSoloLettura_Click);
            // 
            // FrmChiave
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(405, 117);
            Controls.Add(ButSoloLettura);
            Controls.Add(LabNuova);
            Controls.Add(LabAttuale);
            Controls.Add(CheCambia);
            Controls.Add(TexNewCode);
            Controls.Add(ButOk);
            Controls.Add(ButAnnulla);
            Controls.Add(CheMostraCode);
            Controls.Add(TexCode);
            Font = new Font("Microsoft Sans Serif", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmChiave";
            StartPosition = FormStartPosition.Manual;
            Text = "Chiave di accesso";
            Load += new EventHandler(FrmChiave_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
