/*
 * Copies the document properties of a file into column tipo of one bill-of-materials entry without
 * opening the file in the CAD application. The summary, document summary, extended summary and
 * project property sets fill rows 0 to 11 of the entry's Proprieta array in a fixed order. Custom
 * properties whose names appear in PropCustomList go into the entry's Custom array at the slot
 * number that list maps them to. Any failure stops the copy silently and leaves earlier rows as
 * already written.
 */
using SolidEdgeFileProperties;
using SolidEdgeFramework;
using System.Linq;
using System.Windows.Forms;
namespace RaldeRo
{
    public partial class FrmMultiSaPr : Form
    {
        /// <summary>
        /// indexBoom picks the entry by its position in BomItemsGlobal through ElementAt, and tipo
        /// picks the column in both two-dimensional arrays of that entry.
        /// </summary>
        private void ProprietaFileChiuso(string fullName, int indexBoom, int tipo)
        {
            SolidEdgeFileProperties.PropertySets propertySets = new SolidEdgeFileProperties.PropertySets();
            SolidEdgeFileProperties.Properties properties = null;
            SolidEdgeFileProperties.Property property = null;
            // Receives the configured Custom slot for a custom property name during the second
            // pass.
            int num = 0;
            try
            {
                // If the open fails, control goes straight to the empty outer catch, nothing is
                // written, and the finally block still calls Close.
                propertySets.Open(fullName, false);
                // Positions 0 to 4 of this set map one to one onto rows 0 to 4.
                properties = (SolidEdgeFileProperties.Properties)propertySets["SummaryInformation"];
                property = (SolidEdgeFileProperties.Property)properties[0];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom)).Proprieta[0, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[1];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom))
                    .Proprieta[1, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[2];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom)).Proprieta[2, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[3];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom)).Proprieta[3, tipo] = property.Value;
                // Row 4 is the only summary value passed through NewLineRemove before it is
                // stored.
                property = (SolidEdgeFileProperties.Property)properties[4];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom)).Proprieta[4, tipo] = Program.NewLineRemove(property.Value);
                // This set skips positions: 0, 9 and 10 fill rows 5, 6 and 7.
                properties = (SolidEdgeFileProperties.Properties)propertySets["DocumentSummaryInformation"];
                property = (SolidEdgeFileProperties.Property)properties[0];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom))
                    .Proprieta[5, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[9];
                ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom)).Proprieta[6, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[10];
                ((dynamic)Program.PR.BomItemsGlobal
                    .ElementAt(indexBoom)).Proprieta[7, tipo] = property.Value;
                properties = (SolidEdgeFileProperties.Properties)propertySets["ExtendedSummaryInformation"];
                // Only position 2 of this set is used, and its value goes through ProprietaStatoTx
                // into row 8.
                property = (SolidEdgeFileProperties.Property)properties[2];
                ((dynamic)Program.PR.BomItemsGlobal
                    .ElementAt(indexBoom)).Proprieta[8, tipo] = Program.PR.ProprietaStatoTx(property.Value);
                properties = (SolidEdgeFileProperties.Properties)propertySets["ProjectInformation"];
                // Positions 0 to 2 fill rows 9 to 11.
                property = (SolidEdgeFileProperties.Property)properties[0];
                ((dynamic)Program.PR.BomItemsGlobal
                    .ElementAt(indexBoom)).Proprieta[9, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[1];
                ((dynamic)Program.PR.BomItemsGlobal
                    .ElementAt(indexBoom)).Proprieta[10, tipo] = property.Value;
                property = (SolidEdgeFileProperties.Property)properties[2];
                ((dynamic)Program.PR.BomItemsGlobal
                    .ElementAt(indexBoom)).Proprieta[11, tipo] = property.Value;
                properties = (SolidEdgeFileProperties.Properties)propertySets["Custom"];
                // First pass writes each listed property at its configured slot,
                // using string concatenation so that a non-string value does not throw.
                for (int i = 0; i < properties.Count; i++)
                {
                    if (Program.FrPrincipale.PropCustomList.TryGetValue(properties[i].Name, out num))
                    {
                        ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom))
                            .Custom[num, tipo] = "" + ((dynamic)properties[i]).Value;
                    }
                }
                // Second pass writes the same properties again at their configured slot. For
                // example, a property named in the list with slot 3 and found at position 0 ends
                // up in Custom[3, tipo].
                for (int j = 0; j < properties.Count; j++)
                {
                    if (Program.FrPrincipale.PropCustomList.ContainsKey(properties[j].Name))
                    {
                        // ContainsKey has just passed, so num always receives a mapped slot here.
                        Program.FrPrincipale.PropCustomList.TryGetValue(properties[j].Name, out num);
                        // The string cast throws for a non-string value, and that slot is then
                        // marked "?..".
                        try
                        {
                            ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom))
                                .Custom[num, tipo] = (string)((dynamic)properties[j]).Value;
                        }
                        catch
                        {
                            ((dynamic)Program.PR.BomItemsGlobal.ElementAt(indexBoom))
                                .Custom[num, tipo] = "?..";
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs after success or failure, so the property sets are always closed.
                propertySets.Close();
                property = null;
                properties = null;
            }
        }
    }
}
