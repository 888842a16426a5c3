/*
 * Compares the property values typed into the grid and form controls with the values stored in the
 * document's property sets, and reports whether anything changed. Rows 0 to 10 hold fixed summary
 * and project properties, and custom properties follow from row 11. Each custom value is checked
 * against its stored type code. An invalid custom value jumps to a label that builds a message
 * naming that row and selects its cell. The status combo and the hardware checkbox are compared
 * last, and any exception shows a generic message and returns false.
 */
using System;
using System.Linq;
using System.Windows;
using System.Runtime;
using System.Windows.Forms;
using System.ComponentModel.Design;


namespace RaldeRo
{
    // Frm Properties
    public partial class FrmProprieta : Form
    {
        /// <summary>
        /// Returns true when a visible row, a custom value, the status or the hardware flag differs
        /// from the stored value. nCustomErr ends at zero unless a custom row is invalid, and then
        /// it holds that row's index. soloLettura is set only when the comparisons reach the status
        /// step.
        /// </summary>
        public bool ModifichePathFinder(ref int nCustomErr,ref bool soloLettura, bool avviso = true)
        {
            SolidEdgeFramework.Properties PropSet = null;
            SolidEdgeFramework.Property Prop = null;
            bool modifiche = false;

            // Reset first so that a failure in the fixed rows leaves no stale custom row index.
            nCustomErr = 0;
            GestioneCustom();
            GestioneEdit(false);
            // Clearing the current cell ends any cell edit still open before the values are read.
            DgvProprieta.CurrentCell = null;

            string valString;
            string Titolo;
            try
            {
                PropSet = Program.PR.PropertySets.Item("SummaryInformation");

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Titolo);
                // A hidden row is skipped, so its stored value never counts as a change; each
                // fixed row is tied by position to one named property.
                if(DgvProprieta.Rows[0].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[0].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Oggetto);
                if(DgvProprieta.Rows[1].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[1].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Autore);
                if(DgvProprieta.Rows[2].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[2].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.ParoleChiave);
                if(DgvProprieta.Rows[3].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[3].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Commenti);
                if(DgvProprieta.Rows[4].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[4].Cells[1].Value);

                PropSet = Program.PR.PropertySets.Item("DocumentSummaryInformation");

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Categoria);
                if (DgvProprieta.Rows[5].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[5].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Manager);
                if (DgvProprieta.Rows[6].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[6].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Azienda);
                if (DgvProprieta.Rows[7].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[7].Cells[1].Value);

                PropSet = Program.PR.PropertySets.Item("ProjectInformation");

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.DocumentNumber);
                if (DgvProprieta.Rows[8].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[8].Cells[1].Value);


                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Revision);
                if (DgvProprieta.Rows[9].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[9].Cells[1].Value);

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.ProjectName);
                if (DgvProprieta.Rows[10].Visible )modifiche |= Convert.ToString(Prop.Value) != Convert.ToString(DgvProprieta.Rows[10].Cells[1].Value);

                // Custom rows are read only when the document's custom properties are in use.
                if (Program.PR.Proprieta_Custom)
                {
                    PropSet = Program.PR.PropertySets.Item("Custom");
                    // Custom item i maps to grid row 10 + i, so item 1 is row 11 and item 3 is row
                    // 13.
                    for (int i = 1; i <= PropSet.Count; i++)
                    {
                        // Set before validating, so the error label knows which row to name and
                        // select.
                        nCustomErr = 10 + i;
                        valString = Convert.ToString(DgvProprieta.Rows[10 + i].Cells[1].Value);
                        // The stored type code picks how the typed text is validated and compared;
                        // codes with no case here are ignored.
                        switch (Program.PR.CustomType[i])
                        {
                            case 31:
                                modifiche |= Convert.ToString(PropSet.Item(i).Value) != valString;
                                break;

                            case 64:
                                if (DateTime.TryParse(valString, out DateTime data))
                                {
                                    // Only the first 10 characters of the stored value are
                                    // compared with the typed text, which must parse as a date.
                                    modifiche |= Program.Left(Convert.ToString(PropSet.Item(i).Value), 10) != valString;
                                }
                                else
                                {
                                    goto Err;
                                }
                                break;

                            case 11:
                                // The typed text must match the localized yes or no word, ignoring
                                // case, and it is turned into a boolean before comparing with the
                                // stored flag.
                                if (valString.ToLower() == Program.LI.si_ | valString.ToLower() == Program.LI.no_)
                                {
                                    modifiche |= !(Convert.ToBoolean(PropSet.Item(i).Value) ==
                                                   Convert.ToBoolean((valString.ToLower() == Program.LI.si_) ? "True" : "False"));
                                }
                                else
                                {
                                    goto Err;
                                }
                                break;

                            case 3:
                            case 5:
                                // Whole numbers are compared as text right away and skip the
                                // separator handling below.
                                if (int.TryParse(valString, out int valInt))
                                {
                                    modifiche |= Convert.ToString(PropSet.Item(i).Value) != valString;
                                    break;
                                }
                                else if (double.TryParse(",1", out _))
                                {
                                    if (valString.Contains("."))
                                    {
                                        valString = valString.Replace(".", ",");
                                    }
                                }
                                else
                                {
                                    if (valString.Contains(","))
                                    {
                                        valString = valString.Replace(",", ".");
                                    }
                                }
                                if (double.TryParse(valString, out double valDou))
                                {
                                    // The comparison uses the text after separator conversion, not
                                    // the parsed number.
                                    modifiche |= Convert.ToString(PropSet.Item(i).Value) != valString;
                                }
                                else
                                {
                                    goto Err;
                                }
                                break;
                        }
                    }
                    // Every custom row passed validation, so no row index is reported.
                    nCustomErr = 0;
                }

                PropSet = Program.PR.PropertySets.Item("ExtendedSummaryInformation");

                Prop = PropSet.Item(ControlSaveDL.ControlSave.PropertySets.Status);
                // The stored status is compared with the combo's selected index, so the combo's
                // order must follow the stored numbering.
                modifiche |= !(Convert.ToInt32(Prop.Value) == ComStato.SelectedIndex);
                // True only when moving from a status below 3 to one above 2; for example stored 1
                // and selected 3 gives true, while stored 3 and selected 4 gives false.
                soloLettura = Convert.ToInt32(Prop.Value) < 3 & ComStato.SelectedIndex > 2;

                // Only part and sheet metal documents have the hardware flag compared with the
                // checkbox.
                if (proprietaDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igPartDocument |
                    proprietaDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                {
                    modifiche = modifiche | ((dynamic)proprietaDocument).HardwareFile != CheHardware.Checked;
                }
            }
            catch
            {
                // Any failure while reading properties is shown only when avviso is set, and
                // always returns false.
                if (avviso)
                {
                    MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_072, Program.NewLine(Program.LI.Msg_Text_070) + Text + Program.NewLine(Program.LI.Msg_Text_069_2), 4, 1, Program.LI.Ok, "", "", "");
                }
                return false;
            }
            return modifiche;
            // Reached only through goto from an invalid custom value; the normal path has already
            // returned.
            Err:;
            // When silent, an invalid value is reported as no change, with nCustomErr still
            // pointing at the row.
            if (!avviso)
            {
                return false;
            }
            Titolo = (string)DgvProprieta.Rows[nCustomErr].Cells[0].Value;
            // The first four characters of the row's label choose an extra hint line; any other
            // prefix adds nothing.
            switch (Titolo.Substring(0, 4))
            {
                case "[D] ":
                    Titolo = Program.NewLine(Program.LI.Msg_Text_068_2a);
                    break;
                case "[?] ":
                    Titolo = Program.NewLine(Program.LI.Msg_Text_068_2b);
                    break;
                case "[N] ":
                    Titolo = Program.NewLine(Program.LI.Msg_Text_068_2c);
                    break;
                default:
                    Titolo = "";
                    break;
            }
            // The message joins the custom prefix, the row label, a fixed line and the hint chosen
            // above.
            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_070, Program.LI.Custom_ + DgvProprieta.Rows[nCustomErr].Cells[0].Value?.ToString() + Program.NewLine(Program.LI.Msg_Text_068_1) + Titolo, 5, 1, Program.LI.Annulla, "", "", "");
            // Moves the grid to the value cell of the invalid row so the user can correct it.
            DgvProprieta.CurrentCell = DgvProprieta[1, nCustomErr];
            // An invalid value that has been reported returns true, which is the same result as a
            // detected change.
            return true;
        }
    }
}
