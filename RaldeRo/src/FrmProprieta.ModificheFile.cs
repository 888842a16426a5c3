/*
 * Checks the file whose path is in the form's Tag against the property grid and the status combo,
 * reading the stored values through the Solid Edge property-set COM object. Fixed grid rows 0 to
 * 10 map to set slots. Custom rows start at row 11 and follow the custom type list. A custom value
 * that cannot be read for its type jumps to a shared handler that reports the row and selects it.
 * The ref parameters tell the caller which row failed and whether the file counts as read-only.
 */
using ControlSaveDL;
using Microsoft.Win32;
using MsgFormSelect;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        #region "File Properties"

        bool ModificheAttiveFile(ref int nCustomErr, ref bool soloLettura)
        {
            bool mod_att = false;

            // nCustomErr starts at 0 and only holds a row index while a custom value is being
            // checked, so a non-zero value after return points at the row that stopped the check.
            nCustomErr = 0;
            GestioneCustom();
            GestioneEdit(false);
            DgvProprieta.CurrentCell = null;

            string val;
            // The path comes from Tag, so Tag must be set before this is called; the read-only
            // check and Open both use it.
            string fileXX = Convert.ToString(Tag);
            try
            {
                // When the file is reported read-only, no COM object is created and the method
                // goes straight to return true.
                soloLettura = ProprietaSoloLettura(fileXX);
                if (!soloLettura)
                {
                    var propertySets = new SolidEdgeFileProperties.PropertySets();

                    try
                    {
                        // From here on, any COM or conversion failure falls to the catch below,
                        // and the finally always closes the sets.
                        propertySets.Open(fileXX, false);

                        // Hidden rows are skipped, and each visible row is compared as text with a
                        // fixed slot: rows 0-4 with SummaryInformation 0-4, rows 5-7 with
                        // DocumentSummaryInformation 0, 9 and 10, and rows 8-10 with
                        // ProjectInformation 0-2. The | operator keeps any earlier true.
                        if (DgvProprieta.Rows[0].Visible)
                            mod_att = mod_att | (propertySets["SummaryInformation"][0].Value != Convert.ToString(DgvProprieta.Rows[0].Cells[1].Value));
                        if (DgvProprieta.Rows[1].Visible)
                            mod_att = mod_att | (propertySets["SummaryInformation"][1].Value != Convert.ToString(DgvProprieta.Rows[1].Cells[1].Value));
                        if (DgvProprieta.Rows[2].Visible)
                            mod_att = mod_att | (propertySets["SummaryInformation"][2].Value != Convert.ToString(DgvProprieta.Rows[2].Cells[1].Value));
                        if (DgvProprieta.Rows[3].Visible)
                            mod_att = mod_att | (propertySets["SummaryInformation"][3].Value != Convert.ToString(DgvProprieta.Rows[3].Cells[1].Value));
                        if (DgvProprieta.Rows[4].Visible)
                            mod_att = mod_att | (propertySets["SummaryInformation"][4].Value != Convert.ToString(DgvProprieta.Rows[4].Cells[1].Value));
                        if (DgvProprieta.Rows[5].Visible)
                            mod_att = mod_att | (propertySets["DocumentSummaryInformation"][0].Value != Convert.ToString(DgvProprieta.Rows[5].Cells[1].Value));
                        if (DgvProprieta.Rows[6].Visible)
                            mod_att = mod_att | (propertySets["DocumentSummaryInformation"][9].Value != Convert.ToString(DgvProprieta.Rows[6].Cells[1].Value));
                        if (DgvProprieta.Rows[7].Visible)
                            mod_att = mod_att | (propertySets["DocumentSummaryInformation"][10].Value != Convert.ToString(DgvProprieta.Rows[7].Cells[1].Value));
                        if (DgvProprieta.Rows[8].Visible)
                            mod_att = mod_att | (propertySets["ProjectInformation"][0].Value != Convert.ToString(DgvProprieta.Rows[8].Cells[1].Value));
                        if (DgvProprieta.Rows[9].Visible)
                            mod_att = mod_att | (propertySets["ProjectInformation"][1].Value != Convert.ToString(DgvProprieta.Rows[9].Cells[1].Value));
                        if (DgvProprieta.Rows[10].Visible)
                            mod_att = mod_att | (propertySets["ProjectInformation"][2].Value != Convert.ToString(DgvProprieta.Rows[10].Cells[1].Value));
                        if (Program.PR.Proprieta_Custom)
                        {
                            // Custom slot i lives in grid row 10 + i, so i = 1 is row 11 and i = 3
                            // is row 13; index 0 of the type list is never used.
                            for (int i = 1; i < Program.PR.CustomType.Length; i++)
                            {
                                // The row is recorded before the check so the handler below knows
                                // which row to select.
                                nCustomErr = 10 + i;
                                val = Convert.ToString(DgvProprieta.Rows[10 + i].Cells[1].Value);
                                switch (Program.PR.CustomType[i])
                                {
                                    case (int)TypeName.TypeChar:
                                        mod_att = mod_att | (Convert.ToString(propertySets["Custom"][i].Value) != val);
                                        break;
                                    case (int)TypeName.TypeDate:
                                        // Only text that parses as a date is compared, and then
                                        // only with the first 10 characters of the stored value;
                                        // anything else counts as not filled in.
                                        if (DateTime.TryParse(val, out DateTime dataX))
                                            mod_att = mod_att | (Program.Left(Convert.ToString(propertySets["Custom"][i].Value), 10) != val);
                                        else
                                            goto NonValorizzato;
                                        break;
                                    case (int)TypeName.TypeBoolean:
                                        // Any casing of true or false is accepted; other text,
                                        // including empty, jumps to the handler.
                                        if (val.ToLower() == "true" | val.ToLower() == "false")
                                            mod_att = mod_att | (Convert.ToBoolean(propertySets["Custom"][i].Value) != Convert.ToBoolean(val.ToLower() == "true" ? "True" : "False"));
                                        else
                                            goto NonValorizzato;
                                        break;
                                    case (int)TypeName.TypeDouble or (int)TypeName.TypeLong:
                                        if (int.TryParse(val, out int XX))
                                        {
                                            mod_att = mod_att | (Convert.ToString(propertySets["Custom"][i].Value) != val);
                                        }
                                        else
                                        {
                                            // Whether ",1" parses under the current culture
                                            // decides the direction: dots become commas in one
                                            // case, commas become dots in the other. For example,
                                            // "2.5" becomes "2,5" when the probe parses. The
                                            // normalized text is then parsed and compared.
                                            if (double.TryParse(",1", out double XXX))
                                            {
                                                if (val.Contains(".")) val = val.Replace(".", ",");
                                            }
                                            else if (val.Contains(",")) val = val.Replace(",", ".");
                                            if (double.TryParse(val, out XXX))
                                                mod_att = mod_att | (Convert.ToString(propertySets["Custom"][i].Value) != val);
                                            else
                                                goto NonValorizzato;
                                        }
                                        break;
                                }
                            }
                            // After every custom value passes, the row marker is reset so the
                            // caller sees no error.
                            nCustomErr = 0;
                        }
                        mod_att = mod_att | (propertySets["ExtendedSummaryInformation"][2].Value != ComStato.SelectedIndex);
                        // This overwrites the earlier result. For example, a stored status of 1
                        // with combo index 3 gives true, while a stored status of 3 gives false
                        // whatever the choice.
                        soloLettura = (propertySets["ExtendedSummaryInformation"][2].Value < 3) & (ComStato.SelectedIndex > 2);
                    }
                    catch
                    {
                        // The message includes the form caption, and the method then returns
                        // false.
                        MsgSelect.Msg(Program.LI.Msg_Titolo_071, Program.NewLine(Program.LI.Msg_Text_069_1) + Text + Program.NewLine(Program.LI.Msg_Text_069_2),
                                      (int)MBCommands.COstitutiva, (int)MBDefaultButton.Button1, Program.LI.Ok);
                        return false;
                    }
                    finally
                    {
                        propertySets.Close();
                    }
                }
            }
            catch
            {
                // Failures outside the COM block, such as in the read-only check or creating the
                // object, show the same message and return false.
                MsgSelect.Msg(Program.LI.Msg_Titolo_071, Program.NewLine(Program.LI.Msg_Text_069_1) + Text + Program.NewLine(Program.LI.Msg_Text_069_2),
                              (int)MBCommands.COstitutiva, (int)MBDefaultButton.Button1, Program.LI.Ok);
                return false;
            }
            return true;

            // Reached only by goto from the custom checks, with nCustomErr still holding the
            // failing row and the property sets already closed by the finally.
            NonValorizzato:

            string txt;
            txt = (string)DgvProprieta.Rows[nCustomErr].Cells[0].Value;
            // The first four characters of the row label choose an extra message line; any other
            // prefix adds nothing.
            switch (txt.Substring(0, 4))
            {
                case "[D] ":
                    txt = Program.NewLine(Program.LI.Msg_Text_068_2a);
                    break;
                case "[?] ":
                    txt = Program.NewLine(Program.LI.Msg_Text_068_2b);
                    break;
                case "[N] ":
                    txt = Program.NewLine(Program.LI.Msg_Text_068_2c);
                    break;
                default:
                    txt = "";
                    break;
            }
            MsgSelect.Msg(Program.LI.Msg_Titolo_070, Program.LI.Custom_ + DgvProprieta.Rows[nCustomErr].Cells[0].Value?.ToString() + Program.NewLine(Program.LI.Msg_Text_068_1) + txt,
                          (int)MBCommands.FiRimandoStato, (int)MBDefaultButton.Button1, Program.LI.Annulla);
            // Column 1 of the failing row becomes current so the user lands on the value to
            // correct, and the method still returns true.
            DgvProprieta.CurrentCell = DgvProprieta[1, nCustomErr];
            return true;
        }


        #endregion
    }
}
