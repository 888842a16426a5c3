/*
 * Writes the grid's edited values into the file's property sets through a COM object, saves and
 * closes them, then refreshes the document-side properties and runs SalvaModifichePathFinder. Grid
 * rows map to fixed positions: rows 0–4 go to SummaryInformation, 5–7 to
 * DocumentSummaryInformation, 8–10 to ProjectInformation, and custom properties start at row 11.
 * The method returns true only when the whole sequence completes; any exception outside the
 * PathFinder call gives false.
 */
#nullable disable

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RaldeRo;

public partial class FrmProprieta : Form
{
    private bool SalvaModificheFile()
    {
        // The form's Tag must already hold the path of the file to edit, because every later step
        // works on this name.
        var ssfFileName = System.Convert.ToString(Tag);

        // scrittura proprietà tramite SolidEdgeFileProperties
        try
        {
            // If creating the COM object fails, the outer catch returns false and Close is never
            // reached, since the inner try has not started yet.
            var oPropertySets = new SolidEdgeFileProperties.PropertySets();

            try
            {
                // The file is opened before any write, and the finally below closes it even when a
                // write or the save throws.
                oPropertySets.Open(ssfFileName, false);

                // Hidden rows are skipped, so the file keeps its existing value for that property.
                if (DgvProprieta.Rows[0].Visible)
                {
                    oPropertySets["SummaryInformation"][0].Value = System.Convert.ToString(DgvProprieta.Rows[0].Cells[1].Value);
                }

                if (DgvProprieta.Rows[1].Visible)
                {
                    oPropertySets["SummaryInformation"][1].Value = System.Convert.ToString(DgvProprieta.Rows[1].Cells[1].Value);
                }

                if (DgvProprieta.Rows[2].Visible)
                {
                    oPropertySets["SummaryInformation"][2].Value = System.Convert.ToString(DgvProprieta.Rows[2].Cells[1].Value);
                }

                if (DgvProprieta.Rows[3].Visible)
                {
                    oPropertySets["SummaryInformation"][3].Value = System.Convert.ToString(DgvProprieta.Rows[3].Cells[1].Value);
                }

                if (DgvProprieta.Rows[4].Visible)
                {
                    oPropertySets["SummaryInformation"][4].Value = System.Convert.ToString(DgvProprieta.Rows[4].Cells[1].Value);
                }

                if (DgvProprieta.Rows[5].Visible)
                {
                    oPropertySets["DocumentSummaryInformation"][0].Value = System.Convert.ToString(DgvProprieta.Rows[5].Cells[1].Value);
                }

                if (DgvProprieta.Rows[6].Visible)
                {
                    // The document rows are not contiguous in the file: row 6 writes index 9 and
                    // row 7 writes index 10, not index 1 and 2.
                    oPropertySets["DocumentSummaryInformation"][9].Value = System.Convert.ToString(DgvProprieta.Rows[6].Cells[1].Value);
                }

                if (DgvProprieta.Rows[7].Visible)
                {
                    oPropertySets["DocumentSummaryInformation"][10].Value = System.Convert.ToString(DgvProprieta.Rows[7].Cells[1].Value);
                }

                if (DgvProprieta.Rows[8].Visible)
                {
                    oPropertySets["ProjectInformation"][0].Value = System.Convert.ToString(DgvProprieta.Rows[8].Cells[1].Value);
                }

                if (DgvProprieta.Rows[9].Visible)
                {
                    oPropertySets["ProjectInformation"][1].Value = System.Convert.ToString(DgvProprieta.Rows[9].Cells[1].Value);
                }

                if (DgvProprieta.Rows[10].Visible)
                {
                    oPropertySets["ProjectInformation"][2].Value = System.Convert.ToString(DgvProprieta.Rows[10].Cells[1].Value);
                }

                // proprietà custom
                if (Program.PR.Proprieta_Custom)
                {
                    _ = (SolidEdgeFileProperties.Properties)oPropertySets["Custom"];

                    // Custom index i is read from grid row 10 + i, so i = 1 uses row 11, and
                    // read-only cells leave the file's value unchanged.
                    for (int i = 1; i < Program.PR.CustomType.Count(); i++)
                    {
                        if (DgvProprieta.Rows[10 + i].Cells[1].ReadOnly) continue;

                        string s = System.Convert.ToString(DgvProprieta.Rows[10 + i].Cells[1].Value);

                        switch (Program.PR.CustomType[i])
                        {
                            // stringa
                            case 31:
                                oPropertySets["Custom"][i].Value = s;
                                break;

                            // data
                            case 64:
                                // Here continue moves on to the next custom property, so text that
                                // does not parse as a date leaves the stored value untouched.
                                if (!DateTime.TryParse(s, out DateTime dt)) continue;
                                oPropertySets["Custom"][i].Value = dt;
                                break;

                            // si|no
                            case 11:
                                // The text counts as yes only when it equals Program.LI.si_ after
                                // trimming and lowercasing. Any other text, including blank text,
                                // is stored as false.
                                if (s.Trim().ToLower() == Program.LI.si_)
                                {
                                    RadSi.Checked = true;
                                }
                                else
                                {
                                    RadNo.Checked = true;
                                }

                                oPropertySets["Custom"][i].Value = s.Trim().ToLower() == Program.LI.si_ ? true : false;
                                break;

                            // int
                            case 3:
                                // Convert.ToInt32 throws on text that is not numeric; the outer
                                // catch then returns false and Save is never reached, so no edits
                                // are persisted.
                                oPropertySets["Custom"][i].Value = System.Convert.ToInt32(s);
                                break;

                            // double
                            case 5:
                                oPropertySets["Custom"][i].Value = System.Convert.ToDouble(s);
                                GestioneEdit(true);
                                break;
                        }
                    }
                }

                // proprietà di progetto
                oPropertySets["ExtendedSummaryInformation"][2].Value = Program.PR.ProprietaStatoVal(ComStato.Text);

                // Saving happens before the document step, so a later failure and false return
                // does not undo the writes already made to the file.
                oPropertySets.Save();

                #region "PathFinder"

                // When no matching document is returned, the property refresh and
                // SalvaModifichePathFinder are both skipped.
                var oProprietaDocument = Documenti(ssfFileName);

                if (oProprietaDocument is not null)
                {
                    proprietaDocument = oProprietaDocument;

                    Program.PR.PropertySets = (SolidEdgeFramework.PropertySets)proprietaDocument.Properties;

                    // Alerts are switched off only for the duration of the call and restored in
                    // finally. Exceptions from SalvaModifichePathFinder are swallowed, so they
                    // never turn the result into false.
                    Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                    try
                    {
                        SalvaModifichePathFinder(false);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                    }
                }
                #endregion
            }
            finally
            {
                oPropertySets.Close();
            }
        }
        catch
        {
            return false;
        }

        return true;
    }
}
