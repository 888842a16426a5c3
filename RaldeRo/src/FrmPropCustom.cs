/*
 * Collects a type, a name and a value for a new custom property, then writes it to the Custom
 * property set of a target picked in Load from the Tag of Program.FrProprieta. That target is the
 * active document, a PathFinder selection, an open document matched by file name, or a file on
 * disk opened through objFilePropertySets. The type combo decides which value editor is visible
 * and how the value is converted, and AttivaTastoOk recomputes the Add button after every edit.
 * AddCustomProperties refuses names that already exist, ignoring case, then adds the property,
 * appends a grid row to DgvProprieta and appends a type code to Program.PR.CustomType in the same
 * step. AddCustomPropertiesFile writes through the file property API instead, saves, and reloads
 * the grid.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using RaldeRo.Lingue;
using MsgFormSelect;
using SolidEdgeFramework;

namespace RaldeRo
{
    public partial class FrmPropCustom : Form
    {
        /// <summary>
        /// True only when Load found the Tag's file among the documents open in Solid Edge;
        /// ButOk_Click reads it to decide whether to add through propertySets.
        /// </summary>
        private bool fileApertoLista;
        private SolidEdgeDocument document;
        /// <summary>
        /// Filled in Load, either from a document's Properties or by reference through
        /// ProprietaPathFinder; stays null if Load fails or takes the file-on-disk path.
        /// </summary>
        private PropertySets propertySets;
        /// <summary>
        /// Created with the form, opened on a path in Load only when no open document matches the
        /// Tag, and closed in FormClosing.
        /// </summary>
        SolidEdgeFileProperties.PropertySets objFilePropertySets = new SolidEdgeFileProperties.PropertySets();

        public FrmPropCustom()
        {
            InitializeComponent();
            // Captions come from Lingua and Program.LI, replacing the designer texts.
            this.label1.Text = Lingua.Tipo_;
            this.label2.Text = Lingua.Nome_;
            this.label3.Text = Lingua.Valore_1;
            this.ButOk.Text = Lingua.Aggiungi;
            this.ButAnnulla.Text = Program.LI.Chiudi;
            this.RadNo.Text = Program.LI.No;
            this.RadSi.Text = Program.LI.Si;

            this.Text = Lingua.Proprieta_Custom;
        }

        private void FrmPropCustom_Load(object sender, EventArgs e)
        {
            try
            {
                // Attivo se sono in proprieta tabella
                string TagDaFile = (string)Program.FrProprieta.Tag;
                // A null Tag means the active document is the target; "PathFinder" hands the
                // lookup to the properties form; any other Tag is treated as a file name.
                if (TagDaFile == null)
                {
                    document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    propertySets = (PropertySets)document.Properties;
                }
                else if (TagDaFile == "PathFinder")
                    Program.FrProprieta.ProprietaPathFinder( ref propertySets, false);
                else
                {
                    //check se il file è aperto, eventualmente lo prelevo
                    for (int i = 1; i <= Program.FrPrincipale.Se_Application.Documents.Count; i++)
                    {
                         // Documents is walked 1-based, comparing the Tag with the value
                         // FILTRANOMEFILE returns for each document's lowercased full name.
                         document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i);
                         if (TagDaFile.ToLower() == Program.PR.FILTRANOMEFILE(document.FullName.ToLower()))
                         {
                              propertySets = (PropertySets)document.Properties;
                              fileApertoLista = true;
                              // Jumping to Avanti skips the fallback below, so a matching open
                              // document is used instead of opening the file from disk.
                              goto Avanti;
                         }
                    }

                    fileApertoLista = false;
                    // Reached only when no open document matched; the file is opened on disk
                    // through the file property API.
                    objFilePropertySets.Open(TagDaFile, false);
                }
            // Any exception in the lookup is swallowed, so the dialog still loads with whatever
            // fields were set before the failure.
            Avanti:;
            }
            catch { }

            this.ComTipo.Items.Add(Lingua.Testo_1);
            this.ComTipo.Items.Add(Lingua.Numero);
            this.ComTipo.Items.Add(Lingua.Si_No);
            this.ComTipo.Items.Add(Lingua.Data);
            // Selecting item 0 fires ComTipo_SelectedIndexChanged, which sizes the value box and
            // sets the initial state of the Add button.
            this.ComTipo.SelectedItem = this.ComTipo.Items[0];

            this.TexValore.Left = this.TexValore.Left;
            // The yes/no panel and the date picker are placed over the value box so that exactly
            // one of the three, chosen by visibility, fills that slot.
            this.PanSiNo.Left = this.TexValore.Left;
            this.DatData.Left = this.TexValore.Left;

            this.TexValore.Top = this.TexValore.Top;
            this.PanSiNo.Top = this.TexValore.Top;
            this.DatData.Top = this.TexValore.Top;

            Program.FrPrincipale.PosizionaFormMouse(this, 140, 120);
        }

        private void FrmPropCustom_Shown(object sender, EventArgs e)
        {
            this.TexNome.Focus();
        }

        private void FrmPropCustom_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (objFilePropertySets != null)
                objFilePropertySets.Close();
        }

        private void ComTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For text the box reaches the right edge of the name box, 192 + 179 − 56 = 315; for
            // other types it stops at the Add button, 213 − 56 = 157.
            this.TexValore.Width = (this.ComTipo.SelectedIndex == 0 ?  // se tipo = testo
                                    this.TexNome.Left + this.TexNome.Width :  // Larghezza Valore = nome
                                    this.ButOk.Left) - this.TexValore.Left;   // Larghezza valore = OK
            this.TexValore.Visible = this.ComTipo.SelectedIndex < 2;
            // Switching to number clears any text that would not parse, so the numeric key filter
            // starts from a valid value.
            if (this.ComTipo.SelectedIndex == 1 && !Program.IsNumeric(this.TexValore.Text))
                this.TexValore.Text = "";
            // Index 2 shows the yes/no radios and index 3 the date picker; indexes 0 and 1 keep
            // the text box.
            this.PanSiNo.Visible = this.ComTipo.SelectedIndex == 2;
            this.DatData.Visible = this.ComTipo.SelectedIndex == 3;
            this.AttivaTastoOk();
        }

        private void TexNome_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the value only when the value box is visible, that is for text or
            // number.
            if (e.KeyChar == '\r' & this.TexValore.Visible)
                this.TexValore.Focus();
        }

        private void TexNome_TextChanged(object sender, EventArgs e)
        {
            this.AttivaTastoOk();
        }

        private void TexValore_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\r')
            {
                // The candidate text is built by appending the key to the current text, and it is
                // checked before the key is accepted.
                string Valore = (this.TexValore.Text + e.KeyChar);
                // In number mode, backspace (char 8) always passes; any other key that would make
                // the text non-numeric is swallowed by setting Handled.
                if (this.ComTipo.SelectedIndex == 1 && e.KeyChar != 8)
                    if (!Program.IsNumeric(Valore))
                        e.Handled = true;
            }
            else
                this.TexNome.Focus();
        }

        private void TexValore_TextChanged(object sender, EventArgs e)
        {
            this.AttivaTastoOk();
        }

        /// <summary>
        /// Adds only when Load set propertySets: active document, matched open document or
        /// PathFinder; the non-short-circuit operators evaluate all three tests.
        /// </summary>
        private void ButOk_Click(object sender, EventArgs e)
        {
            // Attivato solo se lancio dal comando Proprieta
            if (Program.FrProprieta.Tag == null | fileApertoLista |
                Convert.ToString(Program.FrProprieta.Tag) == "PathFinder")
                AddCustomProperties(propertySets);
        }

        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddCustomProperties(PropertySets propertySets)
        {
            // Attivo se sono in proprieta tabella
            SolidEdgeFramework.Properties Propieta = null;
            // The duplicate check and the addition both work on the "Custom" set, indexed from 1.
            Propieta = propertySets.Item("Custom");

            string Nome = this.TexNome.Text.ToLower();
            for (int I = 1; I <= Propieta.Count; I++)
            {
                // The comparison ignores case, so "Code" is refused when "code" already exists;
                // the message is shown and nothing is added.
                if (Nome == Convert.ToString(Propieta.Item(I).Name).ToLower())
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_066, Program.NewLine(Program.LI.Msg_Text_064), 3, 1, Program.LI.Annulla, "", "", "");
                    this.TexNome.Focus();
                    return;
                }
            }

            // CustomType keeps the type code recorded below, while CustomNome and CustomValore
            // hold what the grid shows, not what is stored.
            int CustomType = 31;
            string CustomNome=this.TexNome.Text;
            string CustomValore =this.TexValore.Text;
            try
            {

                switch (this.ComTipo.SelectedIndex)
                {
                    //// Testo
                    case 0: 
                        CustomType = 31;
                        Propieta.Add(this.TexNome.Text, this.TexValore.Text);
                        break;
                    // Numero
                    case 1: 
                        // The "[N] " prefix is for the grid only; Add still receives the plain
                        // name from TexNome.
                        CustomNome = "[N] " + CustomNome;
                        // Se non ha virgola
                        if (Int32.TryParse(this.TexValore.Text, out int I))
                        {
                            CustomType = 3;
                             Propieta.Add(this.TexNome.Text, Convert.ToInt32(CustomValore));
                        }
                        else
                        {
                             CustomType = 5;
                            double Doub;
                            // ",1" is probed with the current culture: if it parses, a comma is
                            // the decimal separator and dots become commas, otherwise commas
                            // become dots, so "2,5" and "2.5" both reach 2.5.
                            if (Double.TryParse(",1", out Doub))
                            {
                                if (CustomValore.Contains("."))
                                    CustomValore = CustomValore.Replace(".", ",");
                            }
                            else
                            {
                                if (CustomValore.Contains(","))
                                    CustomValore = CustomValore.Replace(",", ".");
                            }
                            //verifico se grazie alla virgola ho comunque nu numero valido
                            if (Double.TryParse(CustomValore, out Doub))
                            {
                                Propieta.Add(this.TexNome.Text, Convert.ToDouble(CustomValore));
                            }
                            else
                            {
                                // A value still unparsable after the separator swap skips the grid
                                // update and shows the error message.
                                goto Errore;
                            }

                        }
                        break;
                    // Si/No
                    case 2:
                        CustomType = 11;
                        Propieta.Add(this.TexNome.Text, this.RadSi.Checked);
                        CustomNome = "[?] " + CustomNome;
                        CustomValore = (this.RadSi.Checked ? Program.LI.Si : Program.LI.No);
                        break;
                    // Data
                    case 3: 
                        CustomType = 64;
                        Propieta.Add(this.TexNome.Text, this.DatData.Value);
                        CustomNome = "[D] " + CustomNome;
                        // The grid shows only the first 10 characters of the date's string form,
                        // dropping the time part.
                        CustomValore = Program.Left(Convert.ToString((this.DatData.Value)), 10);
                        break;
                }
            }
            catch
            {
                // Any failure from Add, including a rejected value, lands on the same error
                // message as a bad number.
                goto Errore;
            }
            if(Convert.ToString(Program.FrProprieta.Tag) != "PathFinder")
                Program.FrProprieta.ButAnnulla.Text = Program.LI.Chiudi;
            // The array grows by one and takes the new code in its last slot, in the same step as
            // the grid row added below.
            Array.Resize<Int32>(ref Program.PR.CustomType, Program.PR.CustomType.Length + 1);
            Program.PR.CustomType[Program.PR.CustomType.Length - 1] = CustomType;
            Program.FrProprieta.DgvProprieta.Rows.Add(CustomNome, CustomValore);
            // The name cell of the new last row is coloured silver, and gray when selected.
            Program.FrProprieta.DgvProprieta.Rows[Program.FrProprieta.DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Silver;
            Program.FrProprieta.DgvProprieta.Rows[Program.FrProprieta.DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.Gray;
            // Inputs are cleared so that another property can be added without reopening the
            // dialog.
            this.TexNome.Text = "";
            this.TexValore.Text = "";
            this.TexNome.Focus();
            return;
        // Reached only through goto; the success path returns before it.
        Errore:;
            MsgSelect.Msg(Program.LI.Msg_Titolo_066, Program.NewLine(Program.LI.Msg_Text_065), 3, 1, Program.LI.Annulla, "", "", "");
            this.TexValore.Focus();
        }

        //PROPRIETA CUSTOM PER FILE             
        private void AddCustomPropertiesFile()
        {
            SolidEdgeFileProperties.Properties properties = null;
            // Same flow as AddCustomProperties, but through the file property API on the file
            // opened in Load.
            properties = (SolidEdgeFileProperties.Properties)objFilePropertySets["Custom"];

            string customName = this.TexNome.Text.ToLower();
            for (int i = 1; i < properties.Count; i++)
            {
                if (customName == Convert.ToString(properties[i].Name).ToLower())
                {
                    MsgSelect.Msg(Program.LI.Msg_Titolo_066, Program.NewLine(Program.LI.Msg_Text_064), 3, 1, Program.LI.Annulla, "", "", "");
                    this.TexNome.Focus();
                    return;
                }
            }

            try
            {
                // IndexProp is read before CreateCustonPropertySet runs: index 0 of Custom is the
                // set's own entry, so the property it adds takes index Count.
                int IndexProp = properties.Count;
                switch (this.ComTipo.SelectedIndex)
                {
                    case 0: // Testo
                        objFilePropertySets.CreateCustonPropertySet();
                        objFilePropertySets["Custom"][IndexProp].Name = this.TexNome.Text;
                        objFilePropertySets["Custom"][IndexProp].Value = this.TexValore.Text;
                        break;
                    case 1: // Numero
                        string Valore = this.TexValore.Text;
                        if (Int32.TryParse(this.TexValore.Text, out int I))
                        {
                            objFilePropertySets.CreateCustonPropertySet();
                            objFilePropertySets["Custom"][IndexProp].Name = this.TexNome.Text;
                            objFilePropertySets["Custom"][IndexProp].Value = Convert.ToInt32(Valore);
                        }
                        else
                        {
                            double Doub;
                            // Uses the same culture probe and separator swap as the document path,
                            // so both paths accept the same numbers.
                            if (Double.TryParse(",1", out Doub))
                            {
                                if (Valore.Contains("."))
                                    Valore = Valore.Replace(".", ",");
                            }
                            else
                            {
                                if (Valore.Contains(","))
                                    Valore = Valore.Replace(",", ".");
                            }
                            //verifico se grazie alla virgola ho comunque nu numero valido
                            if (Double.TryParse(Valore, out Doub))
                            {
                                objFilePropertySets.CreateCustonPropertySet();
                                objFilePropertySets["Custom"][IndexProp].Name = this.TexNome.Text;
                                objFilePropertySets["Custom"][IndexProp].Value = Convert.ToDouble(Valore);
                            }
                            else
                            {
                                goto Errore;
                            }

                        }
                        break;
                    case 2: // Si/No
                        objFilePropertySets.CreateCustonPropertySet();
                        objFilePropertySets["Custom"][IndexProp].Name = this.TexNome.Text;
                        objFilePropertySets["Custom"][IndexProp].Value = this.RadSi.Checked;
                        break;
                    case 3: // Data
                        objFilePropertySets.CreateCustonPropertySet();
                        objFilePropertySets["Custom"][IndexProp].Name = this.TexNome.Text;
                        objFilePropertySets["Custom"][IndexProp].Value = this.DatData.Value;
                        break;
                }
            }
            catch
            {
                goto Errore;
            }
            // The file is saved and the grid reloaded from it, instead of a row being appended by
            // hand.
            objFilePropertySets.Save();
            Program.FrProprieta.RicaricaProprieta(true);
            this.TexNome.Text = "";
            this.TexValore.Text = "";
            this.TexNome.Focus();
            return;
        Errore:;
            MsgSelect.Msg(Program.LI.Msg_Titolo_066, Program.NewLine(Program.LI.Msg_Text_065), 3, 1, Program.LI.Annulla, "", "", "");
            this.TexValore.Focus();
        }

        private void AttivaTastoOk()
        {
            // Name must be non-blank; the value must be non-blank too unless the type is yes/no or
            // date (index above 1), which always carry a value.
            this.ButOk.Enabled = ((this.TexNome.Text.Trim() != "") & (this.TexValore.Text.Trim() != "" | this.ComTipo.SelectedIndex > 1));
        }
    }
}
