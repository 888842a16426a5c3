/*
 * Keeps a case-insensitive working copy of the stored custom property names, edits that copy and
 * the combo box together, and writes the copy back only when the user confirms. Load fills the
 * working dictionary and combo from the stored map. Every text or checkbox change runs
 * AggiornaAzioni to recompute which actions are allowed. The combo's Tag holds the name selected
 * before a rename, so AggiungiRinomina can find the old entry after the text has been edited.
 * Names found in the pipe-delimited list checked by VerificaVarSE are rejected before an add.
 */
namespace Imposta
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;


    public class FrmCustom : Form
    {

        /// <summary>
        /// InitializeComponent must run first because it creates the controls whose designer
        /// captions are then replaced by the localized strings.
        /// </summary>
        public FrmCustom()
        {
            // This call is required by the designer.
            InitializeComponent();

            ButAggiungi.Text = Lingue.Lingua.Aggiungi;
            ButElimina.Text = Lingue.Lingua.Elimina;
            ButOk.Text = Lingue.Lingua.Ok;
            ButAnnulla.Text = Lingue.Lingua.Annulla;
            LabTxCoda_2D.Text = Lingue.Lingua.Modifica_01;
            label1.Text = Lingue.Lingua.Proprieta_Num;
            CheRinomina.Text = Lingue.Lingua.Rinomina;

            Text = Lingue.Lingua.Proprieta_Custom;
        }





        #region " Dichiarazione Oggetti Form "
        private IContainer components;
        internal ComboBox ComPropCustom;
        internal Button ButAggiungi;
        internal Button ButElimina;
        internal Button ButOk;
        internal Button ButAnnulla;
        private Label LabTxCoda_2D;
        private Label label1;
        private Label LabNumPropCustom;
        internal CheckBox CheRinomina;
        #endregion

        #region " Dichiarazione Variabili Form "
        /// <summary>
        /// Keys compare case-insensitively, so "Foo" and "foo" are one name. Values are unique
        /// numbers that a rename keeps, but ButOk_Click renumbers everything anyway.
        /// </summary>
        private Dictionary<string, int> propCustomTemp = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        #endregion







        #region " Gestione Eventi Form "



        private void FrmCustom_Load(object sender, EventArgs e)
        {
            // Values are replaced by position, so stored numbers load as 0..n-1 in the stored
            // map's enumeration order.
            for (int i = 0; i <= Program.CS.SEst.PropCustom.Count - 1; i++)
            {
                propCustomTemp.Add(Program.CS.SEst.PropCustom.ElementAt(i).Key, i);
                ComPropCustom.Items.Add(Program.CS.SEst.PropCustom.ElementAt(i).Key);
            }

            ButElimina.Enabled = ComPropCustom.Items.Count > 0 & ComPropCustom.Text != "";
            // Add and rename stay disabled until the user types a new name or selects an item.
            ButAggiungi.Enabled = false;
            CheRinomina.Enabled = false;

            LabNumPropCustom.Text = ComPropCustom.Items.Count.ToString() ?? "";
        }


        private void CheRinomina_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the caption swap so the button states already match the new checked
            // state; while checked, the Add button confirms the rename.
            AggiornaAzioni();

            if (CheRinomina.Checked)
            {
                ComPropCustom.Tag = ComPropCustom.Text.Trim();
                ButAggiungi.Text = Lingue.Lingua.Ok;
                ComPropCustom.Focus();
            }
            else
            {
                ButAggiungi.Text = Lingue.Lingua.Aggiungi;
            }
        }



        private void ComPropCustom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter acts only when AggiornaAzioni has enabled the Add button, meaning the trimmed
            // text is a non-empty name not yet in the list.
            if (e.KeyChar == '\r' & ButAggiungi.Enabled)
            {
                // In rename mode AggiungiRinomina skips the reserved-name check, so for a rename
                // by Enter this is the only check.
                if (VerificaVarSE()) { return; }

                AggiungiRinomina();

                if (CheRinomina.Checked)
                {
                    CheRinomina.Checked = false;
                }
            }
        }


        private void ComPropCustom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking an item always leaves rename mode.
            CheRinomina.Checked = false;

            if (ComPropCustom.Text != "")
            {
                CheRinomina.Enabled = true;
                // Remembers the selected name as the rename source, because the user then
                // overwrites Text with the new name.
                ComPropCustom.Tag = ComPropCustom.Text;
            }
            else
            {
                CheRinomina.Enabled = false;
                ComPropCustom.Tag = "";
            }
        }


        private void ComPropCustom_TextChanged(object sender, EventArgs e)
        {
            AggiornaAzioni();
        }


        private void ButAggiungi_Click(object sender, EventArgs e)
        {
            if (CheRinomina.Checked && VerificaVarSE()) { return; }

            AggiungiRinomina();
        }


        private void ButElimina_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the name was typed rather than picked from the list.
            int index = ComPropCustom.SelectedIndex;
            string item_to_delete = ComPropCustom.Text.Trim();
            // Position before removal, used below to pick a neighbour when nothing was selected.
            int index_to_delete = ComPropCustom.FindStringExact(item_to_delete);

            propCustomTemp.Remove(item_to_delete);
            if (index_to_delete != -1) { ComPropCustom.Items.RemoveAt(index_to_delete); }

            if (ComPropCustom.Items.Count > 0 & index < ComPropCustom.Items.Count)
            {
                // Selects the item that moved into the freed slot. With 3 items, deleting index 1
                // leaves 2 items and selects index 1. Deleting index 2 fails 2 < 2 and clears the
                // text instead.
                ComPropCustom.SelectedIndex = index < ComPropCustom.Items.Count - 1 ? index : ComPropCustom.Items.Count - 1;
            }
            else
            {
                ComPropCustom.Text = "";
            }

            // Escamotage per forzare la variazione dell' ItemCollection della ComboBox
            // Se non eseguo questo non mi viene resettata la posizione SelectedIndex sulla vecchia struttura
            if (ComPropCustom.Items.Count == 0)
            {
                ComPropCustom.Items.Add(""); ComPropCustom.Items.Remove("");
            }

            // A typed name gets the same neighbour choice, based on its former position.
            if (index == -1)
            {
                if (ComPropCustom.Items.Count > index_to_delete)
                    ComPropCustom.SelectedIndex = index_to_delete;
                else
                    ComPropCustom.Text = "";
            }

            ButElimina.Enabled = ComPropCustom.Items.Count > 0 & ComPropCustom.Text != "";
            CheRinomina.Enabled = ComPropCustom.Items.Count > 0;
            LabNumPropCustom.Text = ComPropCustom.Items.Count.ToString() ?? "";
        }


        private void ButOk_Click(object sender, EventArgs e)
        {
            // The stored map is rebuilt in the working dictionary's enumeration order with values
            // 0..n-1, so the numbers assigned while editing are discarded. Cancel never reaches
            // this, leaving the stored map untouched.
            Program.CS.SEst.PropCustom.Clear();

            for (int i = 0; i <= propCustomTemp.Count - 1; i++)
            {
                Program.CS.SEst.PropCustom.Add(propCustomTemp.ElementAt(i).Key, i);
            }

            Program.CS.SalvaCUSTOM();

            Close();
        }


        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion













        #region " Subroutine & Function "
        /// <summary>
        /// An existing name allows rename and delete, but no delete while renaming. A new name
        /// allows only add, or confirm in rename mode. The rename box stays enabled there only if
        /// already checked, so the user can uncheck it. Empty text allows nothing.
        /// </summary>
        private void AggiornaAzioni()
        {
            string newProp = ComPropCustom.Text.Trim();

            if (newProp != "")
            {
                if (propCustomTemp.ContainsKey(newProp))
                {
                    CheRinomina.Enabled = true;
                    ButAggiungi.Enabled = false;
                    ButElimina.Enabled = !CheRinomina.Checked;
                }
                else
                {
                    CheRinomina.Enabled = CheRinomina.Checked;
                    ButAggiungi.Enabled = true;
                    ButElimina.Enabled = false;
                }
            }
            else
            {
                CheRinomina.Enabled = CheRinomina.Checked;
                ButAggiungi.Enabled = false;
                ButElimina.Enabled = false;
            }
        }


        private void AggiungiRinomina()
        {
            string newProp = ComPropCustom.Text.Trim();
            if (newProp == "") { return; }

            if (!(CheRinomina.Checked))
            {
                if (VerificaVarSE()) { return; }

                if (!propCustomTemp.ContainsKey(newProp))
                {
                    // Next number is the current maximum plus one, so numbers stay unique after
                    // deletions. With values {0, 2} the new entry gets 3, and an empty dictionary
                    // gives 0.
                    propCustomTemp.Add(newProp, propCustomTemp.Count == 0 ? 0 : propCustomTemp.Values.Max() + 1);
                    ComPropCustom.Items.Add(newProp);
                    ComPropCustom.Text = "";
                    ComPropCustom.Focus();
                }

                ButElimina.Enabled = ComPropCustom.Items.Count > 0 & ComPropCustom.Text != "";
                LabNumPropCustom.Text = ComPropCustom.Items.Count.ToString() ?? "";
            }
            else
            {
                // Stays -1 when the new name does not exist, so it can only equal idOldProp if the
                // name is already there.
                int idNewProp = -1;
                if (propCustomTemp.ContainsKey(newProp))
                {
                    propCustomTemp.TryGetValue(newProp, out idNewProp);
                }

                int idOldProp;
                propCustomTemp.TryGetValue((string)ComPropCustom.Tag, out idOldProp);

                // A rename is allowed to an unused name, or to a name matching the old entry
                // itself, such as "foo" to "Foo" for a casing change.
                if (!(propCustomTemp.ContainsKey(newProp)) | idNewProp == idOldProp)
                {
                    // Removing first lets Add succeed on a case-only rename, where the keys
                    // compare equal.
                    propCustomTemp.Remove((string)ComPropCustom.Tag);
                    propCustomTemp.Add(newProp, idOldProp);
                    // The combo is rebuilt from the dictionary so both show the same order after
                    // the remove and add.
                    ComPropCustom.Items.Clear();
                    for (int i = 0; i <= (propCustomTemp.Count - 1); i++)
                    {
                        ComPropCustom.Items.Add(propCustomTemp.ElementAt(i).Key);
                    }
                    ComPropCustom.Text = "";
                    ComPropCustom.Focus();
                }
            }
        }


        private bool VerificaVarSE()
        {
            // Both sides are lowercased and the name is wrapped in pipes, so only whole entries
            // match. For example, "title" matches "|title|" but not "|subtitle|".
            if ((ControlSaveDL.ControlSave.PropertySets.Tutte.ToLower()).IndexOf("|" + ComPropCustom.Text.Trim().ToLower() + "|") != -1)
            {
                // True tells the caller to abandon the add after the message has been shown.
                MsgFormSelect.MsgSelect.Msg(Lingue.Lingua.Msg_Titolo_015, Program.NewLine(Lingue.Lingua.Msg_Text_016), 3, 1, Lingue.Lingua.Ok, "", "", "");
                return true;
            }
            return false;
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
        /// Besides building the layout, this wires every handler above, including Load. Its
        /// captions are overwritten by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmCustom));
            ComPropCustom = new ComboBox();
            ButAggiungi = new Button();
            ButElimina = new Button();
            ButOk = new Button();
            ButAnnulla = new Button();
            LabTxCoda_2D = new Label();
            label1 = new Label();
            LabNumPropCustom = new Label();
            CheRinomina = new CheckBox();
            SuspendLayout();
            //
            // ComPropCustom
            //
            ComPropCustom.FormattingEnabled = true;
            ComPropCustom.Location = new Point(11, 33);
            ComPropCustom.Name = "ComPropCustom";
            ComPropCustom.Size = new Size(213, 21);
            ComPropCustom.TabIndex = 1;
            ComPropCustom.SelectedIndexChanged += new EventHandler(ComPropCustom_SelectedIndexChanged);
            ComPropCustom.TextChanged += new EventHandler(ComPropCustom_TextChanged);
            ComPropCustom.KeyPress += new KeyPressEventHandler(ComPropCustom_KeyPress);
            //
            // ButAggiungi
            //
            ButAggiungi.Location = new Point(230, 32);
            ButAggiungi.Name = "ButAggiungi";
            ButAggiungi.Size = new Size(81, 23);
            ButAggiungi.TabIndex = 2;
            ButAggiungi.Text = "Aggiungi";
            ButAggiungi.UseVisualStyleBackColor = true;
            ButAggiungi.Click += new EventHandler(ButAggiungi_Click);
            //
            // ButElimina
            //
            ButElimina.Location = new Point(317, 32);
            ButElimina.Name = "ButElimina";
            ButElimina.Size = new Size(81, 23);
            ButElimina.TabIndex = 3;
            ButElimina.Text = "Elimina";
            ButElimina.UseVisualStyleBackColor = true;
            ButElimina.Click += new EventHandler(ButElimina_Click);
            //
            // ButOk
            //
            ButOk.Location = new Point(440, 32);
            ButOk.Name = "ButOk";
            ButOk.Size = new Size(81, 23);
            ButOk.TabIndex = 4;
            ButOk.Text = "Ok";
            ButOk.UseVisualStyleBackColor = true;
            ButOk.Click += new EventHandler(ButOk_Click);
            //
            // ButAnnulla
            //
            ButAnnulla.Location = new Point(440, 64);
            ButAnnulla.Name = "ButAnnulla";
            ButAnnulla.Size = new Size(81, 23);
            ButAnnulla.TabIndex = 5;
            ButAnnulla.Text = "Annulla";
            ButAnnulla.UseVisualStyleBackColor = true;
            ButAnnulla.Click += new EventHandler(ButAnnulla_Click);
            //
            // LabTxCoda_2D
            //
            LabTxCoda_2D.AutoSize = true;
            LabTxCoda_2D.Location = new Point(12, 69);
            LabTxCoda_2D.Name = "LabTxCoda_2D";
            LabTxCoda_2D.Size = new Size(381, 13);
            LabTxCoda_2D.TabIndex = 153;
            LabTxCoda_2D.Text = "N.B. Le modifiche apportate non avranno effetto sull' eventuale lista file aperta !";
            //
            // label1
            //
            label1.AutoSize = true;
            label1.Location = new Point(12, 11);
            label1.Name = "label1";
            label1.Size = new Size(88, 13);
            label1.TabIndex = 154;
            label1.Text = "Proprietà / Num :";
            //
            // LabNumPropCustom
            //
            LabNumPropCustom.AutoSize = true;
            LabNumPropCustom.Location = new Point(100, 11);
            LabNumPropCustom.Name = "LabNumPropCustom";
            LabNumPropCustom.Size = new Size(13, 13);
            LabNumPropCustom.TabIndex = 155;
            LabNumPropCustom.Text = "0";
            //
            // CheRinomina
            //
            CheRinomina.AutoSize = true;
            CheRinomina.CheckAlign = ContentAlignment.MiddleRight;
            CheRinomina.Location = new Point(154, 10);
            CheRinomina.Name = "CheRinomina";
            CheRinomina.Size = new Size(70, 17);
            CheRinomina.TabIndex = 0;
            CheRinomina.Text = "Rinomina";
            CheRinomina.UseVisualStyleBackColor = true;
            CheRinomina.CheckedChanged += new EventHandler(CheRinomina_CheckedChanged);
            //
            // FrmCustom
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(534, 97);
            Controls.Add(CheRinomina);
            Controls.Add(LabNumPropCustom);
            Controls.Add(label1);
            Controls.Add(LabTxCoda_2D);
            Controls.Add(ButOk);
            Controls.Add(ButAnnulla);
            Controls.Add(ComPropCustom);
            Controls.Add(ButAggiungi);
            Controls.Add(ButElimina);
            Font = new Font("Microsoft Sans Serif", 8.25f);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCustom";
            StartPosition = FormStartPosition.Manual;
            Text = "Proprietà Custom";
            Load += new EventHandler(FrmCustom_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
