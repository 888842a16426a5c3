/*
 * Chooses the save formats. Each 2D slot picks a row of FormatiSave2D and each of the four 3D slots
 * a row of FormatiSave3D; the two text boxes hold the common name tails that are added before the
 * extension of the formats flagged for it, so that files of the same extension do not overwrite
 * one another. With Tag "GLOBALI" the 2D slots are the global archive ones (FSave2D_Arc), and the
 * caller hides the tails and the 3D group. Assegna only copies the choice into the settings
 * object: the file is written by the Ok of the window that opened this one. A tail with a
 * character that a file name cannot hold is refused.
 */
namespace Imposta
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;


    public class FrmSetSalvataggi : Form
    {

        public FrmSetSalvataggi()
        {
            // This call is required by the designer.
            InitializeComponent();

            GroFormati2D.Text = Lingue.Lingua.Formati_Da_File_2D;
            GroFormati3D.Text = Lingue.Lingua.Formati_Da_File_3D;
            LabSoloInvio.Text = Lingue.Lingua.Solo_Modalita_Invio;
            LabTxCoda_2D.Text = Lingue.Lingua.Testo_Coda_Estensioni;
            LabTxCoda_3D.Text = Lingue.Lingua.Testo_Coda_Estensioni;
            LabNote.Text = Lingue.Lingua.Evita_Sovrascrittura_Formati;
            ButOk.Text = Lingue.Lingua.Assegna;
            ButAnnulla.Text = Lingue.Lingua.Annulla;

            Text = Lingue.Lingua.Selettore_Salvataggi;
        }





        #region " Dichiarazione Oggetti Form "
        private IContainer components;
        internal GroupBox GroFormati2D;
        internal GroupBox GroFormati3D;
        internal ComboBox[] ComFormati2D = new ComboBox[3];
        internal ComboBox[] ComFormati3D = new ComboBox[4];
        internal Label LabSoloInvio;
        internal Label LabTxCoda_2D;
        internal TextBox TexCodaComuni_2D;
        internal Label LabTxCoda_3D;
        internal TextBox TexCodaComuni_3D;
        internal Label LabNote;
        internal Button ButOk;
        internal Button ButAnnulla;
        #endregion







        #region " Gestione Eventi Form "
        /// <summary>
        /// Tag is read through Globali, so it must be set before Show or ShowDialog; both loads run
        /// in every mode, and the 3D slots and tails are filled even when they stay hidden.
        /// </summary>
        private void FrmSetSalvataggi_Load(object sender, EventArgs e)
        {
            // The Tag is set by the caller after the constructor, so the slots are filled here.
            int[] fSave2D = Globali ? Program.CS.FSave2D_Arc : Program.CS.FSave2D;
            // Globali picks the table the 2D slots read: with Tag "GLOBALI" they show FSave2D_Arc,
            // otherwise FSave2D, and ButOk_Click picks it the same way, so each slot writes back
            // where it was read.
            CaricaFormati(ComFormati2D, Program.CS.FormatiSave2D, fSave2D);
            CaricaFormati(ComFormati3D, Program.CS.FormatiSave3D, Program.CS.FSave3D);
            TexCodaComuni_2D.Text = Program.CS.CodaComuni_2D;
            TexCodaComuni_3D.Text = Program.CS.CodaComuni_3D;
        }


        private void ButOk_Click(object sender, EventArgs e)
        {
            // The check runs before any write, so a refused tail leaves every setting as it was,
            // slots included. For example, a tail holding '/' fails because '/' is among the
            // invalid file name characters.
            if (TexCodaComuni_2D.Text.IndexOfAny(Path.GetInvalidFileNameChars()) != -1 ||
                TexCodaComuni_3D.Text.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
            {
                MsgFormSelect.MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_014, Program.NewLine(Lingue.Lingua.Msg_Text_015), 3, 1, Lingue.Lingua.Ok, "", "", "");
                return;
            }

            int[] fSave2D = Globali ? Program.CS.FSave2D_Arc : Program.CS.FSave2D;
            // SelectedIndex is the format table row, because CaricaFormati adds the names in row
            // order.
            for (int i = 0; i < ComFormati2D.Length; i++) fSave2D[i] = ComFormati2D[i].SelectedIndex;
            // In global mode only the archive 2D choices are stored, and the 3D slots and both
            // tails keep their old values.
            if (!Globali)
            {
                for (int i = 0; i < ComFormati3D.Length; i++) Program.CS.FSave3D[i] = ComFormati3D[i].SelectedIndex;
                Program.CS.CodaComuni_2D = TexCodaComuni_2D.Text;
                Program.CS.CodaComuni_3D = TexCodaComuni_3D.Text;
            }

            Close();
        }


        /// <summary>
        /// Closing here copies nothing, so whatever was changed in the slots is dropped.
        /// </summary>
        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion







        #region " Subroutine & Function "
        /// <summary>
        /// A Tag that is not a string gives null from the as cast, so Globali is false and the form
        /// works on FSave2D.
        /// </summary>
        private bool Globali => (Tag as string) == Program.GLOBALI;


        /// <summary>
        /// Lists column 0 of the format table in each slot and selects the stored row.
        /// </summary>
        private static void CaricaFormati(ComboBox[] slot, string[,] formati, int[] fSave)
        {
            // Every slot gets the same list, so index r means row r in all of them. With 3 slots
            // and a table of 5 rows, each combo holds 5 names, and slot 2 selects row fSave[2].
            for (int i = 0; i < slot.Length; i++)
            {
                for (int r = 0; r < formati.GetLength(0); r++) slot[i].Items.Add(formati[r, 0]);
                // fSave needs at least slot.Length entries, each from -1 up to rows minus 1. A
                // larger value makes the ComboBox throw ArgumentOutOfRangeException.
                slot[i].SelectedIndex = fSave[i];
            }
        }
        #endregion


        #region " Designer "
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The slot loop runs to the 3D count of 4 and creates a 2D combo only while i is below 3.
        /// Their tops fall at 22, 49, 76 and 103, which keeps them above the labels at 130.
        /// </summary>
        private void InitializeComponent()
        {
            GroFormati2D = new GroupBox();
            GroFormati3D = new GroupBox();
            LabSoloInvio = new Label();
            LabTxCoda_2D = new Label();
            TexCodaComuni_2D = new TextBox();
            LabTxCoda_3D = new Label();
            TexCodaComuni_3D = new TextBox();
            LabNote = new Label();
            ButOk = new Button();
            ButAnnulla = new Button();
            GroFormati2D.SuspendLayout();
            GroFormati3D.SuspendLayout();
            SuspendLayout();
            //
            // ComFormati2D_01..03, ComFormati3D_01..04
            //
            for (int i = 0; i < ComFormati3D.Length; i++)
            {
                if (i < ComFormati2D.Length)
                {
                    ComFormati2D[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 22 + i * 27), Name = "ComFormati2D_0" + (i + 1), Size = new Size(280, 21), TabIndex = i };
                    GroFormati2D.Controls.Add(ComFormati2D[i]);
                }
                ComFormati3D[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(10, 22 + i * 27), Name = "ComFormati3D_0" + (i + 1), Size = new Size(280, 21), TabIndex = i };
                GroFormati3D.Controls.Add(ComFormati3D[i]);
            }
            //
            // GroFormati2D
            //
            GroFormati2D.Controls.Add(LabTxCoda_2D);
            GroFormati2D.Controls.Add(TexCodaComuni_2D);
            GroFormati2D.Location = new Point(8, 8);
            GroFormati2D.Name = "GroFormati2D";
            GroFormati2D.Size = new Size(300, 180);
            GroFormati2D.TabIndex = 0;
            GroFormati2D.TabStop = false;
            GroFormati2D.Text = "Formati da file 2D";
            //
            // GroFormati3D
            //
            GroFormati3D.Controls.Add(LabSoloInvio);
            GroFormati3D.Controls.Add(LabTxCoda_3D);
            GroFormati3D.Controls.Add(TexCodaComuni_3D);
            GroFormati3D.Location = new Point(316, 8);
            GroFormati3D.Name = "GroFormati3D";
            GroFormati3D.Size = new Size(300, 180);
            GroFormati3D.TabIndex = 1;
            GroFormati3D.TabStop = false;
            GroFormati3D.Text = "Formati da file 3D";
            //
            // LabSoloInvio
            //
            LabSoloInvio.AutoSize = true;
            LabSoloInvio.Location = new Point(10, 130);
            LabSoloInvio.Name = "LabSoloInvio";
            LabSoloInvio.Text = "Solo modalità invio";
            //
            // LabTxCoda_2D
            //
            LabTxCoda_2D.AutoSize = true;
            LabTxCoda_2D.Location = new Point(10, 130);
            LabTxCoda_2D.Name = "LabTxCoda_2D";
            LabTxCoda_2D.Text = "Testo in coda";
            //
            // TexCodaComuni_2D
            //
            TexCodaComuni_2D.Location = new Point(10, 148);
            TexCodaComuni_2D.Name = "TexCodaComuni_2D";
            TexCodaComuni_2D.Size = new Size(280, 20);
            TexCodaComuni_2D.TabIndex = 3;
            //
            // LabTxCoda_3D
            //
            LabTxCoda_3D.AutoSize = true;
            LabTxCoda_3D.Location = new Point(150, 130);
            LabTxCoda_3D.Name = "LabTxCoda_3D";
            LabTxCoda_3D.Text = "Testo in coda";
            //
            // TexCodaComuni_3D
            //
            TexCodaComuni_3D.Location = new Point(150, 148);
            TexCodaComuni_3D.Name = "TexCodaComuni_3D";
            TexCodaComuni_3D.Size = new Size(140, 20);
            TexCodaComuni_3D.TabIndex = 4;
            //
            // LabNote
            //
            LabNote.AutoSize = true;
            LabNote.Location = new Point(8, 196);
            LabNote.Name = "LabNote";
            LabNote.Text = "Evita la sovrascrittura dei formati";
            //
            // ButOk
            //
            ButOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButOk.Location = new Point(454, 220);
            ButOk.Name = "ButOk";
            ButOk.Size = new Size(81, 23);
            ButOk.TabIndex = 2;
            ButOk.Text = "Assegna";
            ButOk.UseVisualStyleBackColor = true;
            ButOk.Click += new EventHandler(ButOk_Click);
            //
            // ButAnnulla
            //
            ButAnnulla.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButAnnulla.Location = new Point(535, 220);
            ButAnnulla.Name = "ButAnnulla";
            ButAnnulla.Size = new Size(81, 23);
            ButAnnulla.TabIndex = 3;
            ButAnnulla.Text = "Annulla";
            ButAnnulla.UseVisualStyleBackColor = true;
            ButAnnulla.Click += new EventHandler(ButAnnulla_Click);
            //
            // FrmSetSalvataggi
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(624, 252);
            Controls.Add(GroFormati2D);
            Controls.Add(GroFormati3D);
            Controls.Add(LabNote);
            Controls.Add(ButOk);
            Controls.Add(ButAnnulla);
            Font = new Font("Microsoft Sans Serif", 8.25f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSetSalvataggi";
            StartPosition = FormStartPosition.Manual;
            Text = "Selettore salvataggi";
            Load += new EventHandler(FrmSetSalvataggi_Load);
            GroFormati2D.ResumeLayout(false);
            GroFormati2D.PerformLayout();
            GroFormati3D.ResumeLayout(false);
            GroFormati3D.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
