/*
 * Fills a BomItem's twelve descriptive property rows and its custom rows for a draft drawing. If
 * fileaperti maps the drawing's lowercased full name to a positive value, that value picks the
 * open document from the running Solid Edge application, and the data comes from its SummaryInfo,
 * Status and property sets. Otherwise, when a path is given, the file's stored property sets are
 * opened from disk and read by fixed positions. StatoFile2D records the outcome, and the COM
 * objects used are released before returning.
 */
namespace RaldeRo
{
    using System;
    using System.Net.NetworkInformation;
    using SolidEdgeFileProperties = SolidEdgeFile.Properties;
    using SolidEdgePart;
    using SolidEdgeFramework;
    using SolidEdgeAssembly;
    using System.Runtime.InteropServices;
    using SolidEdgeConstants;
    using System.Windows.Forms;

    public partial class InteropProxy : System.MarshalByRefObject
    {
        /* fullNameDraft, attraverso il nome, rileva i dati se da file e li carica nella bomItem o da active*/
        // 1 draft                

        public void BomItem_Draft(BomItem bomItem, string fullNameDraft)
        {
            int i;
            SolidEdgeDraft.DraftDocument SEDr = null;
            SolidEdgeFramework.SummaryInfo jj = null;
            int fileapertiint;
            // The key is lowercased, so the lookup ignores the case of the path. A missing key
            // leaves fileapertiint at 0, which skips the open-document path.
            fileaperti.TryGetValue(fullNameDraft.ToLower(), out fileapertiint);
            if (fileapertiint > 0)
            {
                // The stored value is used directly as the index into the application's Documents
                // collection, so it must stay in step with the documents actually open.
                SEDr = (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.Documents.Item(fileapertiint);
            }

            if (SEDr != null)
            {
                jj = SEDr.SummaryInfo;
                bomItem.StatoFile2D = 1;
                bomItem.Proprieta[0, 1] = jj.Title;
                bomItem.Proprieta[1, 1] = jj.Subject;
                bomItem.Proprieta[2, 1] = jj.Author;
                bomItem.Proprieta[3, 1] = jj.Keywords;
                bomItem.Proprieta[4, 1] = Program.NewLineRemove(jj.Comments);
                bomItem.Proprieta[5, 1] = jj.Category;
                bomItem.Proprieta[6, 1] = jj.Manager;
                bomItem.Proprieta[7, 1] = jj.Company;
                // Status is passed as an int to ProprietaStatoTx, the same helper the disk path
                // uses at row 8, so both paths produce the same text.
                bomItem.Proprieta[8, 1] = Program.PR.ProprietaStatoTx((int)SEDr.Status);
                bomItem.Proprieta[9, 1] = jj.DocumentNumber;
                bomItem.Proprieta[10, 1] = jj.RevisionNumber;
                bomItem.Proprieta[11, 1] = jj.ProjectName;

                // On this path the custom rows are filled by CustomProperties, not by the lookup
                // loop used for files on disk.
                CustomProperties((SolidEdgeFramework.PropertySets)SEDr.Properties, 1, bomItem.Custom);
            }
            else if (fullNameDraft != "")
            {
                SolidEdgeFileProperties.PropertySets pset;
                SolidEdgeFileProperties.Properties Propgruppo = null;
                SolidEdgeFileProperties.Property Prop = null;

                pset = new SolidEdgeFileProperties.PropertySets();
                try
                {
                    // StatoFile2D is set to 1 only after Open returns. A failed open therefore
                    // leaves the rows untouched, unless the COM handler below rewrites them.
                    pset.Open(fullNameDraft, true);
                    bomItem.StatoFile2D = 1;

                    // The rows follow the open-document order: rows 0 to 4 come from the first
                    // five SummaryInformation entries, and rows 5 to 11 come from fixed positions
                    // in the other groups.
                    Propgruppo = pset["SummaryInformation"];
                    Prop = Propgruppo[0];
                    bomItem.Proprieta[0, 1] = Prop.Value;
                    Prop = Propgruppo[1];
                    bomItem.Proprieta[1, 1] = Prop.Value;
                    Prop = Propgruppo[2];
                    bomItem.Proprieta[2, 1] = Prop.Value;
                    Prop = Propgruppo[3];
                    bomItem.Proprieta[3, 1] = Prop.Value;
                    Prop = Propgruppo[4];
                    bomItem.Proprieta[4, 1] = Program.NewLineRemove(Prop.Value);

                    Propgruppo = pset["DocumentSummaryInformation"];
                    Prop = Propgruppo[0];
                    bomItem.Proprieta[5, 1] = Prop.Value;
                    Prop = Propgruppo[9];
                    bomItem.Proprieta[6, 1] = Prop.Value;
                    Prop = Propgruppo[10];
                    bomItem.Proprieta[7, 1] = Prop.Value;

                    Propgruppo = pset["ExtendedSummaryInformation"];
                    Prop = Propgruppo[2];
                    bomItem.Proprieta[8, 1] = Program.PR.ProprietaStatoTx(Prop.Value);

                    Propgruppo = pset["ProjectInformation"];
                    Prop = Propgruppo[0];
                    bomItem.Proprieta[9, 1] = Prop.Value;
                    Prop = Propgruppo[1];
                    bomItem.Proprieta[10, 1] = Prop.Value;
                    Prop = Propgruppo[2];
                    bomItem.Proprieta[11, 1] = Prop.Value;

                    /* Legge le proprietà personalizzate */
                    Propgruppo = pset["Custom"];
                    // Only custom names found in PropCustomList are copied. The dictionary gives
                    // the Custom row to fill, and every other custom property in the file is
                    // ignored.
                    for (int i2 = 0; i2 < Propgruppo.Count; i2++)
                    {
                        if (Program.FrPrincipale.PropCustomList.ContainsKey(Propgruppo[i2].Name))
                        {
                            Program.FrPrincipale.PropCustomList.TryGetValue(Propgruppo[i2].Name, out i);
                            try
                            {
                                // A value that is not a string fails this cast. For example, a
                                // numeric custom value would store "?.." instead of the value.
                                bomItem.Custom[i, 1] = (string)Propgruppo[i2].Value;
                            }
                            catch
                            {
                                bomItem.Custom[i, 1] = "?..";
                            }
                        }
                    }
                }
                catch (COMException ex)
                {
                    // Derivato da COMException
                    if (ex.ErrorCode == -2147287008)
                    {
                        // file aperto per scrittura
                        bomItem.StatoFile2D = 2;
                        // When the open fails with this specific error code, StatoFile2D becomes 2
                        // and all twelve rows receive the access-denied text, so the entry shows
                        // as unreadable rather than blank.
                        bomItem.Proprieta[0, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[1, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[2, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[3, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[4, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[5, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[6, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[7, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[8, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[9, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[10, 1] = Program.LI.Accesso_Negato;
                        bomItem.Proprieta[11, 1] = Program.LI.Accesso_Negato;
                        // Every Custom row is overwritten, including names the file may not
                        // contain.
                        for (int i2 = 0; i2 < bomItem.Custom.GetLongLength(0); i2++)
                        {
                            bomItem.Custom[i2, 1] = Program.LI.Accesso_Negato;
                        }
                    }
                }
                catch
                {
                }
                finally
                {

                    // Chiudo il file
                    pset.Close();

                    // Rilascio oggetti Com dietro a pset
                    Marshal.ReleaseComObject(pset);
                    // Any other exception is swallowed. Rows already filled keep their values,
                    // while the rest keep whatever they held before.
                    pset = null;
                    // Propgruppo and Prop stay null if Open throws, so they are released only when
                    // they were assigned. Each holds only the last group or property fetched.
                    if (Propgruppo != null)
                    {
                        Marshal.ReleaseComObject(Propgruppo);
                        Propgruppo = null;
                    }
                    if (Prop != null)
                    {
                        Marshal.ReleaseComObject(Prop);
                        Prop = null;
                    }

                }
            }

            // This runs after either branch. On the disk path SEDr and jj are still null, so
            // nothing is released here.
            if (SEDr != null)
            {
                Marshal.ReleaseComObject(SEDr);
                SEDr = null;
            }
            if (jj != null)
            {
                Marshal.ReleaseComObject(jj);
                jj = null;
            }
        }
    }
}
