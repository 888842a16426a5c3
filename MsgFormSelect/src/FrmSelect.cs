/*
 * Runs a choice dialog that takes its settings packed into Tag and returns its result packed into
 * Tag. Load parses the settings and hides the form at zero opacity, the first two Paint passes
 * hide and then show it, and Shown picks the default button and sets the buttons against the text
 * box. TimAttesa drives the fade-in, the countdown and the fade-out. Every close path writes
 * "code|text" into Tag: the button's digit 0 to 3, -1 for a timed or click close, and 255 for any
 * other close. The shared azioneClose flag keeps FormClosing from overwriting a result that is
 * already set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MsgFormSelect
{
    public class FrmSelect : Form
    {
        public FrmSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Paint stage: 0 before the first paint, 1 after hiding, 2 once shown; later paints change
        /// nothing.
        /// </summary>
        private byte startPaint;
        /// <summary>
        /// Parsed in Load; any value above zero makes FormClosed call MsgSelect.SetDefault.
        /// </summary>
        private int defaultMode;

        private bool byRef_Soft;
        /// <summary>
        /// Remaining close delay in timer ticks, not seconds; Load converts it and Tick counts it
        /// down to zero.
        /// </summary>
        private int byRef_ChiusuraRitardo;
        private bool byRef_ChiusuraDissolvenza;
        /// <summary>
        /// Default button selector: 0 for none and 1 to 4 for ButSelect_0 to ButSelect_3; any other
        /// value leaves AcceptButton as designed.
        /// </summary>
        private byte byRef_ButtonAttivo;

        /// <summary>
        /// Designer opacity, saved before Load sets it to zero; the fade-in climbs back to it.
        /// </summary>
        private double defTrasparenza;
        /// <summary>
        /// True while the user moves or resizes the form, and it pauses every tick so the dialog
        /// cannot close mid-drag.
        /// </summary>
        private bool noCloseForm;

        /// <summary>
        /// azioneClose marks that Tag already holds a result; editVuoto is the text-box emptiness
        /// last applied to the buttons.
        /// </summary>
        private Boolean azioneClose, editVuoto;

        private string testoImput;
        private Byte valueCheck_1;
        private Byte valueCheck_2;

        /// <summary>
        /// Saved in Load and restored in FormClosed, because Load forces a normal cursor when the
        /// form is modal.
        /// </summary>
        private Cursor corCursor;
        private Boolean corUseWaitCursor;

        private void FrmSelect_Load(Object sender, EventArgs e)
        {
            startPaint = 0;
            corCursor = Cursor.Current;
            corUseWaitCursor = Application.UseWaitCursor;
            if (Modal)
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
            TopMost = true; //impostate top a runtime
            azioneClose = false;
            // The separators grow by one bar per field, so each IndexOf finds its own field:
            // "1|100||200|||2||||3|||||1||||||0" gives defaultMode 1, Left 100, Top 200, default
            // button 2, a 3 s delay, fade-out on and fade-in off.
            string parametri = Tag.ToString();
            int pp = 0;
            defaultMode = int.Parse(parametri.Substring(pp, parametri.IndexOf("|")));
            pp = parametri.IndexOf("|") + 1; Left = int.Parse(parametri.Substring(pp, parametri.IndexOf("|", pp) - pp));
            pp = parametri.IndexOf("||") + 2; Top = int.Parse(parametri.Substring(pp, parametri.IndexOf("|", pp) - pp));
            pp = parametri.IndexOf("|||") + 3; byRef_ButtonAttivo = Byte.Parse(parametri.Substring(pp, parametri.IndexOf("|", pp) - pp));
            // Converts seconds to ticks: with the 125 ms interval, 1000/125 is 8, so 3 s becomes
            // 24 ticks.
            pp = parametri.IndexOf("||||") + 4; byRef_ChiusuraRitardo = int.Parse(parametri.Substring(pp, parametri.IndexOf("|", pp) - pp)) * (1000 / TimAttesa.Interval);
            pp = parametri.IndexOf("|||||") + 5; byRef_ChiusuraDissolvenza = parametri.Substring(pp, 1) == "1" ? true : false;
            pp = parametri.IndexOf("||||||") + 6; byRef_Soft = parametri.Substring(pp, 1) == "1" ? true : false;
            // Cleared so Tag can carry the result back out.
            Tag = "";
            defTrasparenza = Opacity;
            Opacity = 0;
            testoImput = MsgSelect.Input.Text;
            valueCheck_1 = MsgSelect.Check.Value[0];
            valueCheck_2 = MsgSelect.Check.Value[1];
            Application.DoEvents();
        }

        private void FrmSelect_Paint(Object sender, PaintEventArgs e)
        {

            switch (startPaint)
            {
                case 0:
                    // The first paint asks for a second one, which shows the form at its
                    // starting opacity.
                    Invalidate();
                    startPaint = 1;
                    break;
                case 1:
                    if (byRef_Soft)
                    {
                        Opacity = 0.1;
                    }
                    else
                    {
                        Opacity = defTrasparenza;
                    }
                    Visible = true;
                    // The timer runs only when there is a close delay or a fade-in to perform.
                    TimAttesa.Enabled = byRef_ChiusuraRitardo > 0 | byRef_Soft;
                    startPaint = 2;
                    break;
            }
        }

        private void FrmSelect_Shown(Object sender, EventArgs e)
        {
            if (MsgSelect.Form_Master != null & !MsgSelect.FormMantieneTop)
            {
                MsgSelect.Form_Master.TopMost = MsgSelect.Form_MasterTop;
            }
            MsgSelect.SetPosIn(this);
            // Seeded as the opposite of the current emptiness, so the first SettaPulsanti call
            // always applies the button states.
            editVuoto = TexInput.Text != "";
            SettaPulsanti();
            PicIcon.Focus();
            if (TexInput.Visible)
            {
                TexInput.Focus();
            }
            switch (byRef_ButtonAttivo)
            {
                case 0:
                    AcceptButton = null;
                    break;
                case 1:
                    AcceptButton = ButSelect_0;
                    break;
                case 2:
                    AcceptButton = ButSelect_1;
                    break;
                case 3:
                    AcceptButton = ButSelect_2;
                    break;
                case 4:
                    AcceptButton = ButSelect_3;
                    break;
            }
        }

        private void FrmSelect_ResizeBegin(Object sender, EventArgs e)
        {
            noCloseForm = true;
        }

        private void FrmSelect_ResizeEnd(Object sender, EventArgs e)
        {
            noCloseForm = false;
        }

        private void FrmSelect_Click(Object sender, EventArgs e)
        {
            // Closing by click works only while the timer runs and MsgSelect.ChiusuraClick allows
            // it; the labels, the panel and the icon route their clicks here too.
            if (!TimAttesa.Enabled) { return; }
            if (MsgSelect.ChiusuraClick)
            {
                Tag = "-1" + "|" + TexInput.Text;
                azioneClose = true;
                Close();
            }
        }

        private void FrmSelect_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // A close that carries no result yet, such as the title-bar close box, reports code
            // 255.
            if (!azioneClose)
            {
                Tag = "255" + "|" + TexInput.Text;
            }
        }

        private void FrmSelect_FormClosed(Object sender, FormClosedEventArgs e)
        {
            Cursor.Current = corCursor;
            Application.UseWaitCursor = corUseWaitCursor;
            if (defaultMode > 0)
            {
                MsgSelect.SetDefault();
            }
        }

        private void ButSelect_MouseClick(Object sender, MouseEventArgs e)
        {
            azioneClose = true;
        }

        private void ButSelect_Click(Object sender, EventArgs e)
        {
            Button but = (Button)sender;
            // The result code is the last character of the button's name, so ButSelect_2 with the
            // text "abc" gives "2|abc".
            Tag = but.Name.Substring(but.Name.Length - 1) + "|" + TexInput.Text;
            azioneClose = true;
            Close();
        }

        private void ButSelect_MouseUp(Object sender, MouseEventArgs e)
        {
            if (azioneClose)
            {
                Button but = (Button)sender;
                Tag = but.Name.Substring(but.Name.Length - 1) + "|" + TexInput.Text;
                Close();
            }
            else
            {
                azioneClose = false;
            }
        }

        private void TimAttesa_Tick(Object sender, EventArgs e)
        {
            if (noCloseForm) { return; }
            // Each tick of the fade-in adds 0.15, so going from 0.1 to a default of 1.0 takes
            // about six ticks; once the target is reached, the timer stays on only for a close
            // delay.
            if (byRef_Soft && Opacity < defTrasparenza)
            {
                Opacity += 0.15;
                if (Opacity >= defTrasparenza)
                {
                    Opacity = defTrasparenza;
                    byRef_Soft = false;
                    TimAttesa.Enabled = byRef_ChiusuraRitardo > 0 | false;
                }
            }
            else
            {
                // The delay is spent one tick per call before any fade-out starts.
                if (byRef_ChiusuraRitardo > 0)
                {
                    byRef_ChiusuraRitardo--;
                    return;
                }
                // Removes 0.013 per tick until opacity falls below 0.1, and only then closes with
                // code -1.
                if (byRef_ChiusuraDissolvenza && Opacity >= 0.1)
                {
                    Opacity -= 0.013;
                    return;
                }
                Tag = "-1" + "|" + TexInput.Text;
                azioneClose = true;
                Close();
            }
        }

        private void TexInput_TextChanged(Object sender, EventArgs e)
        {
            SettaPulsanti();
        }

        private void SettaPulsanti()
        {
            // Acts only when the text box is visible and its emptiness differs from the last
            // applied state.
            Boolean editVuote = TexInput.Text == "";
            if (TexInput.Visible & (editVuoto != editVuote))
            {
                // Disable and ControlEdit are bit masks, with bit 1 for ButSelect_0 up to bit 8
                // for ButSelect_3; ControlEdit 5 makes ButSelect_0 and ButSelect_2 require
                // non-empty text, unless they are hidden or listed in Disable.
                if (ButSelect_0.Visible && (MsgSelect.Button.Disable & 1) == 0 && (MsgSelect.Button.ControlEdit & 1) == 1)
                {
                    ButSelect_0.Enabled = !editVuote;
                }
                if (ButSelect_1.Visible && (MsgSelect.Button.Disable & 2) == 0 && (MsgSelect.Button.ControlEdit & 2) == 2)
                {
                    ButSelect_1.Enabled = !editVuote;
                }
                if (ButSelect_2.Visible && (MsgSelect.Button.Disable & 4) == 0 && (MsgSelect.Button.ControlEdit & 4) == 4)
                {
                    ButSelect_2.Enabled = !editVuote;
                }
                if (ButSelect_3.Visible && (MsgSelect.Button.Disable & 8) == 0 && (MsgSelect.Button.ControlEdit & 8) == 8)
                {
                    ButSelect_3.Enabled = !editVuote;
                }
                editVuoto = editVuote;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its 125 ms interval is the tick unit for the delay conversion in Load and for both fade
        /// steps.
        /// </summary>
        internal Timer TimAttesa;
        internal TextBox Hedit;
        internal TextBox TexInput;
        internal Label LabTestoTG;
        internal Label LabTesto;
        internal Button ButSelect_3;
        internal Button ButSelect_2;
        internal Button ButSelect_1;
        internal Button ButSelect_0;
        public CheckBox CheCheck_1;
        public PictureBox PicIcon;
        public Panel PanTesti;
        public PictureBox PicBordo;
        public CheckBox CheCheck_2;
        internal Button ButDimBox;
        /// <summary>
        /// All four buttons share the three ButSelect handlers, and the labels, the panel and the
        /// icon send their clicks to FrmSelect_Click.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            TimAttesa = new Timer(components);
            Hedit = new TextBox();
            TexInput = new TextBox();
            LabTestoTG = new Label();
            LabTesto = new Label();
            ButSelect_3 = new Button();
            ButSelect_2 = new Button();
            ButSelect_1 = new Button();
            ButSelect_0 = new Button();
            CheCheck_1 = new CheckBox();
            PanTesti = new Panel();
            PicIcon = new PictureBox();
            PicBordo = new PictureBox();
            CheCheck_2 = new CheckBox();
            ButDimBox = new Button();
            PanTesti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PicIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)PicBordo).BeginInit();
            SuspendLayout();
            // 
            // TimAttesa
            // 
            TimAttesa.Interval = 125;
            TimAttesa.Tick += TimAttesa_Tick;
            // 
            // Hedit
            // 
            Hedit.BorderStyle = BorderStyle.None;
            Hedit.Enabled = false;
            Hedit.Location = new Point(60, 82);
            Hedit.Name = "Hedit";
            Hedit.Size = new Size(30, 13);
            Hedit.TabIndex = 42;
            Hedit.TabStop = false;
            Hedit.Visible = false;
            // 
            // TexInput
            // 
            TexInput.Location = new Point(15, 62);
            TexInput.Name = "TexInput";
            TexInput.Size = new Size(292, 20);
            TexInput.TabIndex = 1;
            TexInput.Visible = false;
            TexInput.TextChanged += TexInput_TextChanged;
            // 
            // LabTestoTG
            // 
            LabTestoTG.AutoSize = true;
            LabTestoTG.BackColor = Color.Transparent;
            LabTestoTG.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold);
            LabTestoTG.Location = new Point(23, 24);
            LabTestoTG.Name = "LabTestoTG";
            LabTestoTG.Size = new Size(84, 13);
            LabTestoTG.TabIndex = 1;
            LabTestoTG.Text = "Lab grassetto";
            LabTestoTG.Click += FrmSelect_Click;
            // 
            // LabTesto
            // 
            LabTesto.AutoSize = true;
            LabTesto.BackColor = Color.Transparent;
            LabTesto.Font = new Font("Microsoft Sans Serif", 8.25f);
            LabTesto.Location = new Point(23, 43);
            LabTesto.Name = "LabTesto";
            LabTesto.Size = new Size(51, 13);
            LabTesto.TabIndex = 2;
            LabTesto.Text = "Lab testo";
            LabTesto.Click += FrmSelect_Click;
            // 
            // ButSelect_3
            // 
            ButSelect_3.Location = new Point(384, 101);
            ButSelect_3.Name = "ButSelect_3";
            ButSelect_3.Size = new Size(117, 24);
            ButSelect_3.TabIndex = 5;
            ButSelect_3.UseVisualStyleBackColor = true;
            ButSelect_3.Visible = false;
            ButSelect_3.Click += ButSelect_Click;
            ButSelect_3.MouseClick += ButSelect_MouseClick;
            ButSelect_3.MouseUp += ButSelect_MouseUp;
            // 
            // ButSelect_2
            // 
            ButSelect_2.Location = new Point(261, 101);
            ButSelect_2.Name = "ButSelect_2";
            ButSelect_2.Size = new Size(117, 24);
            ButSelect_2.TabIndex = 4;
            ButSelect_2.UseVisualStyleBackColor = true;
            ButSelect_2.Visible = false;
            ButSelect_2.Click += ButSelect_Click;
            ButSelect_2.MouseClick += ButSelect_MouseClick;
            ButSelect_2.MouseUp += ButSelect_MouseUp;
            // 
            // ButSelect_1
            // 
            ButSelect_1.Location = new Point(138, 101);
            ButSelect_1.Name = "ButSelect_1";
            ButSelect_1.Size = new Size(117, 24);
            ButSelect_1.TabIndex = 3;
            ButSelect_1.UseVisualStyleBackColor = true;
            ButSelect_1.Visible = false;
            ButSelect_1.Click += ButSelect_Click;
            ButSelect_1.MouseClick += ButSelect_MouseClick;
            ButSelect_1.MouseUp += ButSelect_MouseUp;
            // 
            // ButSelect_0
            // 
            ButSelect_0.Location = new Point(15, 101);
            ButSelect_0.Name = "ButSelect_0";
            ButSelect_0.Size = new Size(117, 24);
            ButSelect_0.TabIndex = 2;
            ButSelect_0.UseVisualStyleBackColor = true;
            ButSelect_0.Visible = false;
            ButSelect_0.Click += ButSelect_Click;
            ButSelect_0.MouseClick += ButSelect_MouseClick;
            ButSelect_0.MouseUp += ButSelect_MouseUp;
            // 
            // CheCheck_1
            // 
            CheCheck_1.AutoSize = true;
            CheCheck_1.BackColor = Color.Transparent;
            CheCheck_1.ForeColor = SystemColors.ControlText;
            CheCheck_1.Location = new Point(15, 132);
            CheCheck_1.Name = "CheCheck_1";
            CheCheck_1.RightToLeft = RightToLeft.No;
            CheCheck_1.Size = new Size(57, 17);
            CheCheck_1.TabIndex = 6;
            CheCheck_1.Text = "Check";
            CheCheck_1.UseVisualStyleBackColor = false;
            CheCheck_1.Visible = false;
            // 
            // PanTesti
            // 
            PanTesti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            PanTesti.BackColor = SystemColors.Window;
            PanTesti.Controls.Add(LabTestoTG);
            PanTesti.Controls.Add(LabTesto);
            PanTesti.Controls.Add(PicIcon);
            PanTesti.Controls.Add(PicBordo);
            PanTesti.ImeMode = ImeMode.Disable;
            PanTesti.Location = new Point(0, 0);
            PanTesti.Name = "PanTesti";
            PanTesti.Size = new Size(584, 101);
            PanTesti.TabIndex = 34;
            PanTesti.Click += FrmSelect_Click;
            // 
            // PicIcon
            // 
            PicIcon.BackColor = Color.Transparent;
            PicIcon.ForeColor = SystemColors.ControlText;
            PicIcon.Location = new Point(275, 24);
            PicIcon.Name = "PicIcon";
            PicIcon.RightToLeft = RightToLeft.No;
            PicIcon.Size = new Size(32, 32);
            PicIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            PicIcon.TabIndex = 17;
            PicIcon.TabStop = false;
            PicIcon.Click += FrmSelect_Click;
            // 
            // PicBordo
            // 
            PicBordo.BackColor = Color.Gray;
            PicBordo.ForeColor = SystemColors.ControlText;
            PicBordo.Location = new Point(313, 24);
            PicBordo.Name = "PicBordo";
            PicBordo.RightToLeft = RightToLeft.No;
            PicBordo.Size = new Size(32, 32);
            PicBordo.SizeMode = PictureBoxSizeMode.AutoSize;
            PicBordo.TabIndex = 43;
            PicBordo.TabStop = false;
            // 
            // CheCheck_2
            // 
            CheCheck_2.AutoSize = true;
            CheCheck_2.BackColor = Color.Transparent;
            CheCheck_2.ForeColor = SystemColors.ControlText;
            CheCheck_2.Location = new Point(78, 132);
            CheCheck_2.Name = "CheCheck_2";
            CheCheck_2.RightToLeft = RightToLeft.No;
            CheCheck_2.Size = new Size(57, 17);
            CheCheck_2.TabIndex = 7;
            CheCheck_2.Text = "Check";
            CheCheck_2.UseVisualStyleBackColor = false;
            CheCheck_2.Visible = false;
            // 
            // ButDimBox
            // 
            ButDimBox.AutoSize = true;
            ButDimBox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ButDimBox.Enabled = false;
            ButDimBox.Location = new Point(384, 131);
            ButDimBox.Name = "ButDimBox";
            ButDimBox.Size = new Size(51, 23);
            ButDimBox.TabIndex = 43;
            ButDimBox.Text = "dimBox";
            ButDimBox.UseVisualStyleBackColor = true;
            ButDimBox.Visible = false;
            // 
            // FrmSelect
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(583, 159);
            Controls.Add(ButDimBox);
            Controls.Add(CheCheck_2);
            Controls.Add(Hedit);
            Controls.Add(TexInput);
            Controls.Add(ButSelect_3);
            Controls.Add(ButSelect_2);
            Controls.Add(ButSelect_1);
            Controls.Add(ButSelect_0);
            Controls.Add(CheCheck_1);
            Controls.Add(PanTesti);
            Font = new Font("Microsoft Sans Serif", 8.25f);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSelect";
            Text = "Form1";
            FormClosing += FrmSelect_FormClosing;
            FormClosed += FrmSelect_FormClosed;
            Load += FrmSelect_Load;
            Shown += FrmSelect_Shown;
            ResizeBegin += FrmSelect_ResizeBegin;
            ResizeEnd += FrmSelect_ResizeEnd;
            Click += FrmSelect_Click;
            Paint += FrmSelect_Paint;
            PanTesti.ResumeLayout(false);
            PanTesti.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)PicIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)PicBordo).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
