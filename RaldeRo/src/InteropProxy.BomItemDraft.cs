/*
 * Builds one bill-of-materials row for a model or drawing and adds it to a dictionary keyed by its
 * lowercased path. Column 0 of the row's property grids is filled from the 3D file through the
 * file-properties library. Column 1 is filled from the drawing, taken from the passed document,
 * from a draft already open in the application and found through the fileaperti index, or from the
 * linked draft file on disk. Locked files get the access-denied text in every cell, and files that
 * yield no data get empty strings. The 3D pass must come first, because it decides whether a row
 * is added at all and reads the revision value used to find the linked drawing.
 */
using System;
using System.Runtime.InteropServices;
using SolidEdgeFileProperties;
using System.IO;
using System.Collections.Generic;

using SolidEdgeFramework;
using SolidEdgeDraft;
using System.Windows.Forms;
using ControlSaveDL;

namespace RaldeRo
{
    public partial class InteropProxy : MarshalByRefObject
    {
        /// <summary>
        /// Adds at most one entry to bomItems per call, and adds nothing when the key is already
        /// present. document may be null, in which case the drawing values are looked for among
        /// open documents or on disk. A statoFile3D of 0 or 3 skips reading the 3D file and
        /// produces a generic row with empty 3D cells. Any other value is copied to the row, except
        /// on a lock, where it becomes 2.
        /// </summary>
        private void AddBomItem_Draft(int level_TpAperto, SolidEdgeFramework.SolidEdgeDocument document, bool diverso2D, string fullname3D, Dictionary<string, BomItem> bomItems, DocumentTypeConstants tipo, int statoFile3D)
        {
            // d1 receives the Custom row index mapped from a custom property name. flagOk becomes
            // true only when a row was prepared and must be added at the end.
            int d1 = 0;
            bool flagOk = false;
            BomItem bi;
            // Norma holds the revision value read from the 3D file. It stays empty when revisions
            // are not used or the property is not found, and it is passed trimmed to the lookup of
            // the linked drawing.
            string Norma = "";
            // The first constructor argument is the 3D path when the drawing is not a separate
            // file and a 3D path was given. Otherwise it is the document's own path, and the 3D
            // path is still passed as the second argument.
            if (!diverso2D & fullname3D != "")
            {
                bi = new BomItem(fullname3D, fullname3D);
            }
            else
            {
                bi = new BomItem(document.FullName, fullname3D);
            }
            // Continuo solo se trovo il file aperto
            if (statoFile3D != 0 & statoFile3D != 3)
            {
                SolidEdgeFileProperties.PropertySets propertySets;
                SolidEdgeFileProperties.Properties properties = null;
                SolidEdgeFileProperties.Property property = null;

                propertySets = new SolidEdgeFileProperties.PropertySets();
                string path = fullname3D;
                // The path is passed through FILTRANOMEFILE before opening, while fullname3D
                // itself is still used for the lock list and the key checks.
                path = Program.PR.FILTRANOMEFILE(path);
                try
                {
                    propertySets.Open(path, true);

                    // Properties are read only for paths not yet in the dictionary. A duplicate
                    // leaves flagOk false, so the method ends without adding anything.
                    if (!bomItems.ContainsKey(bi.FullName.ToLower()))
                    {
                        // Types other than assembly and sheet metal keep the TipoFileModel the
                        // BomItem constructor gave them.
                        if (tipo == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                        {
                            bi.TipoFileModel = BomItem.TipiFileModel.Assembly;
                        }
                        else if (tipo == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                        {
                            bi.TipoFileModel = BomItem.TipiFileModel.Metal;
                        }
                        bi.StatoFile3D = statoFile3D;
                        // The row counts as a drawing when the passed type is a draft or when the
                        // drawing is a separate file.
                        bi.Draft = tipo == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument | diverso2D;
                        bi.Level_TpAperto = level_TpAperto;
                        bi.AmbitoAzioni[0] = BomItem.Stato.Indefinito;
                        bi.AmbitoAzioni[1] = BomItem.Stato.Indefinito;
                        // Estratto da Solid Edge Interoperability Developer'S Guide  Pagina 107
                        // L'aggiunta delle righe properties e property fa la differenza?
                        // Sì perchè senza il file non viene chiuso (rimane aperto)
                        properties = propertySets["SummaryInformation"];
                        // Rows 0 to 11 of Proprieta follow a fixed mapping: five summary fields at
                        // rows 0–4, three document-summary fields taken from indexes 0, 9 and 10
                        // at rows 5–7, the status at row 8, and three project fields at rows 9–11.
                        // The drawing pass below uses the same mapping in column 1.
                        property = properties[0];
                        bi.Proprieta[0, 0] = property.Value;
                        property = properties[1];
                        bi.Proprieta[1, 0] = property.Value;
                        property = properties[2];
                        bi.Proprieta[2, 0] = property.Value;
                        property = properties[3];
                        bi.Proprieta[3, 0] = property.Value;
                        property = properties[4];
                        // Only the comments go through NewLineRemove, so a multi-line comment fits
                        // in one cell.
                        bi.Proprieta[4, 0] = Program.NewLineRemove(property.Value);
                        properties = propertySets["DocumentSummaryInformation"];
                        property = properties[0];
                        bi.Proprieta[5, 0] = property.Value;
                        property = properties[9];
                        bi.Proprieta[6, 0] = property.Value;
                        property = properties[10];
                        bi.Proprieta[7, 0] = property.Value;
                        properties = propertySets["ExtendedSummaryInformation"];
                        property = properties[2];
                        // The raw status value is turned into text by ProprietaStatoTx, the same
                        // helper used for the status of open documents.
                        bi.Proprieta[8, 0] = Program.PR.ProprietaStatoTx(property.Value);
                        properties = propertySets["ProjectInformation"];
                        property = properties[0];
                        bi.Proprieta[9, 0] = property.Value;
                        property = properties[1];
                        bi.Proprieta[10, 0] = property.Value;
                        property = properties[2];
                        bi.Proprieta[11, 0] = property.Value;
                        properties = propertySets["Custom"];
                        // Only custom properties whose names appear in PropCustomList are copied,
                        // each into the Custom row that the list maps its name to. Other custom
                        // properties are ignored.
                        for (int i = 0; i < properties.Count; i++)
                        {
                            if (Program.FrPrincipale.PropCustomList.ContainsKey(properties[i].Name))
                            {
                                Program.FrPrincipale.PropCustomList.TryGetValue(properties[i].Name, out d1);
                                // If reading the value or storing it at row d1 throws, the cell
                                // gets the "?.." marker, so one bad property does not stop the
                                // remaining ones.
                                try
                                {
                                    bi.Custom[d1, 0] = properties[i].Value;
                                }
                                catch
                                {
                                    bi.Custom[d1, 0] = "?..";
                                }
                            }
                        }
                        // The revision value is read from the set named by Revision_Type. For
                        // standard sets, the index from ProprietaStandardIndVal is lowered by one
                        // before use. For the custom set, properties are matched by name and the
                        // last match wins.
                        if (Program.CS.RevisionUse_Flag)
                        {
                            properties = propertySets[Program.CS.Revision_Type];
                            if (Program.CS.Revision_Type != "Custom")
                            {
                                property = properties[Program.PR.ProprietaStandardIndVal(Program.CS.Revision_Name) - 1];
                                Norma = property.Value;
                            }
                            else
                            {
                                for (int i = 0; i < properties.Count; i++)
                                {
                                    if (properties[i].Name == Program.CS.Revision_Name)
                                    {
                                        // Concatenating with "" turns the value into a string.
                                        Norma = "" + properties[i].Value;
                                    }
                                }
                            }
                        }
                        flagOk = true;
                    }
                }
                catch (COMException eccezione)
                {
                    // Only this COM error code is treated as access denied. Any other COM error,
                    // like any other exception, leaves flagOk false, so no row is added for the
                    // file.
                    if (eccezione.ErrorCode == -2147287008)
                    {
                        // The path is recorded once in noProcessati_, the class-level list of
                        // files that could not be read.
                        if (!noProcessati_.ContainsKey(fullname3D)) { noProcessati_.Add(fullname3D, fullname3D); }
                        if (!bomItems.ContainsKey(bi.FullName.ToLower()))
                        {
                            if (tipo == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                            {
                                bi.TipoFileModel = BomItem.TipiFileModel.Assembly;
                            }
                            else if (tipo == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                            {
                                bi.TipoFileModel = BomItem.TipiFileModel.Metal;
                            }
                            // A locked file still gets a row, with StatoFile3D set to 2 and every
                            // 3D cell set to the access-denied text.
                            bi.StatoFile3D = 2;
                            // With no properties read, the drawing flag comes from the extension
                            // of the row path. For example, "C:\P\a.DFT" lowercases to ".dft" and
                            // counts as a drawing.
                            bi.Draft = Path.GetExtension(bi.FullName).ToLower() == ".dft";
                            bi.Level_TpAperto = level_TpAperto;
                            bi.AmbitoAzioni[0] = BomItem.Stato.Indefinito;
                            bi.AmbitoAzioni[1] = BomItem.Stato.Indefinito;
                            bi.Proprieta[0, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[1, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[2, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[3, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[4, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[5, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[6, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[7, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[8, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[9, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[10, 0] = Program.LI.Accesso_Negato;
                            bi.Proprieta[11, 0] = Program.LI.Accesso_Negato;
                            // GetLongLength(0) is the number of Custom rows, so every configured
                            // custom column is marked, not only the ones the file defines.
                            for (int i = 0; i < bi.Custom.GetLongLength(0); i++)
                            {
                                bi.Custom[i, 0] = Program.LI.Accesso_Negato;
                            }
                            flagOk = true;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Closing and releasing in finally runs on success, on a lock and on any other
                    // error, so the 3D file is not left held open. properties and property hold
                    // only the last object assigned to them, so only those are released here.
                    propertySets.Close();
                    Marshal.ReleaseComObject(propertySets);
                    propertySets = null;
                    if (properties != null)
                    {
                        Marshal.ReleaseComObject(properties);
                        properties = null;
                    }
                    if (property != null)
                    {
                        Marshal.ReleaseComObject(property);
                        property = null;
                    }
                }
            }
            else if (!bomItems.ContainsKey(bi.FullName.ToLower()))
            {
                // With statoFile3D 0 or 3, the row is marked generic and the drawing flag depends
                // only on the type. All 3D cells are set to empty strings, so the grid shows
                // blanks rather than null values.
                bi.TipoFileModel = BomItem.TipiFileModel.Generico;
                bi.StatoFile3D = statoFile3D;
                bi.Draft = tipo == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument;
                bi.Level_TpAperto = level_TpAperto;
                bi.AmbitoAzioni[0] = BomItem.Stato.Indefinito;
                bi.AmbitoAzioni[1] = BomItem.Stato.Indefinito;
                bi.Proprieta[0, 0] = "";
                bi.Proprieta[1, 0] = "";
                bi.Proprieta[2, 0] = "";
                bi.Proprieta[3, 0] = "";
                bi.Proprieta[4, 0] = "";
                bi.Proprieta[5, 0] = "";
                bi.Proprieta[6, 0] = "";
                bi.Proprieta[7, 0] = "";
                bi.Proprieta[8, 0] = "";
                bi.Proprieta[9, 0] = "";
                bi.Proprieta[10, 0] = "";
                bi.Proprieta[11, 0] = "";
                for (int i = 0; i < bi.Custom.GetLongLength(0); i++)
                {
                    bi.Custom[i, 0] = "";
                }
                 flagOk = true;
            }
            // The drawing side runs only for a row prepared above. StatoFile2D starts at 1 and is
            // lowered to 2 on a lock, or to 0 when no drawing data is found.
            if (flagOk)
            {
                bool gestione = false;
                bi.StatoFile2D = 1;
                // A passed document is read directly through its SummaryInfo, so the values come
                // from the document in memory rather than the saved file.
                if (document != null)
                {
                    SolidEdgeFramework.SummaryInfo summaryInfo = (SolidEdgeFramework.SummaryInfo)document.SummaryInfo;
                    bi.Proprieta[0, 1] = summaryInfo.Title;
                    bi.Proprieta[1, 1] = summaryInfo.Subject;
                    bi.Proprieta[2, 1] = summaryInfo.Author;
                    bi.Proprieta[3, 1] = summaryInfo.Keywords;
                    bi.Proprieta[4, 1] = Program.NewLineRemove(summaryInfo.Comments);
                    bi.Proprieta[5, 1] = summaryInfo.Category;
                    bi.Proprieta[6, 1] = summaryInfo.Manager;
                    bi.Proprieta[7, 1] = summaryInfo.Company;
                    // Status comes from the document's Status property rather than from
                    // SummaryInfo.
                    bi.Proprieta[8, 1] = Program.PR.ProprietaStatoTx((int)document.Status);
                    bi.Proprieta[9, 1] = summaryInfo.DocumentNumber;
                    bi.Proprieta[10, 1] = summaryInfo.RevisionNumber;
                    bi.Proprieta[11, 1] = summaryInfo.ProjectName;
                    // CustomProperties receives column 1, so the drawing's custom values land
                    // beside the 3D values in column 0.
                    CustomProperties((SolidEdgeFramework.PropertySets)document.Properties, 1, bi.Custom);
                    Marshal.ReleaseComObject(summaryInfo);
                    summaryInfo = null;
                }
                // Dato che i file aperti in linea non sono "pronti" si devono trovare a ritroso
                // facendo anche tanti controlli e probabmente saranno meno efficienti ed anche con errori.
                else if (Program.FrPrincipale.Se_Application.Documents != null)
                {
                    SolidEdgeDraft.DraftDocument dd = null;
                    SolidEdgeFramework.SummaryInfo si = null;
                    // FileCollegatoEsist gives the path of the drawing linked to the 3D file,
                    // using the revision value. An empty result leads to blank drawing cells.
                    string s1 = Program.PR.FileCollegatoEsist(true, fullname3D, Norma.Trim());
                    int d;
                    // fileaperti maps lowercased paths of open documents to their index in the
                    // Documents collection. A missing path leaves d at 0, so only a positive index
                    // is used to fetch the open draft.
                    fileaperti.TryGetValue(s1.ToLower(), out d);
                    if (d > 0)
                    {
                        dd = (SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_Application.Documents.Item(d);
                    }
                    if (dd != null)
                    {
                        // An open draft is preferred over the file on disk. si is kept so it can
                        // be released after the branch.
                        si = dd.SummaryInfo;
                        bi.StatoFile2D = 1;
                        bi.Proprieta[0, 1] = si.Title;
                        bi.Proprieta[1, 1] = si.Subject;
                        bi.Proprieta[2, 1] = si.Author;
                        bi.Proprieta[3, 1] = si.Keywords;
                        bi.Proprieta[4, 1] = Program.NewLineRemove(si.Comments);
                        bi.Proprieta[5, 1] = si.Category;
                        bi.Proprieta[6, 1] = si.Manager;
                        bi.Proprieta[7, 1] = si.Company;
                        bi.Proprieta[8, 1] = Program.PR.ProprietaStatoTx((int)dd.Status);
                        bi.Proprieta[9, 1] = si.DocumentNumber;
                        bi.Proprieta[10, 1] = si.RevisionNumber;
                        bi.Proprieta[11, 1] = si.ProjectName;
                        CustomProperties((SolidEdgeFramework.PropertySets)dd.Properties, 1, bi.Custom);
                    }
                    else
                    {
                        // Otherwise the linked file is read from disk with the same row mapping as
                        // the 3D pass, written into column 1.
                        if (s1 != "")
                        {
                            SolidEdgeFileProperties.PropertySets propertySets2;
                            SolidEdgeFileProperties.Properties properties = null;
                            SolidEdgeFileProperties.Property property = null;
                            propertySets2 = new SolidEdgeFileProperties.PropertySets();
                            try
                            {
                                propertySets2.Open(s1, true);
                                bi.StatoFile2D = 1;
                                properties = propertySets2["SummaryInformation"];
                                property = properties[0];
                                bi.Proprieta[0, 1] = property.Value;
                                property = properties[1];
                                bi.Proprieta[1, 1] = property.Value;
                                property = properties[2];
                                bi.Proprieta[2, 1] = property.Value;
                                property = properties[3];
                                bi.Proprieta[3, 1] = property.Value;
                                property = properties[4];
                                bi.Proprieta[4, 1] = Program.NewLineRemove(property.Value);
                                properties = propertySets2["DocumentSummaryInformation"];
                                property = properties[0];
                                bi.Proprieta[5, 1] = property.Value;
                                property = properties[9];
                                bi.Proprieta[6, 1] = property.Value;
                                property = properties[10];
                                bi.Proprieta[7, 1] = property.Value;
                                properties = propertySets2["ExtendedSummaryInformation"];
                                property = properties[2];
                                bi.Proprieta[8, 1] = Program.PR.ProprietaStatoTx(property.Value);
                                properties = propertySets2["ProjectInformation"];
                                property = properties[0];
                                bi.Proprieta[9, 1] = property.Value;
                                property = properties[1];
                                bi.Proprieta[10, 1] = property.Value;
                                property = properties[2];
                                bi.Proprieta[11, 1] = property.Value;
                                properties = propertySets2["Custom"];
                                for (int i = 0; i < properties.Count; i++)
                                {
                                    if (Program.FrPrincipale.PropCustomList.ContainsKey(properties[i].Name))
                                    {
                                        Program.FrPrincipale.PropCustomList.TryGetValue(properties[i].Name, out d1);
                                        try
                                        {
                                            bi.Custom[d1, 1] = properties[i].Value;
                                        }
                                        catch
                                        {
                                            bi.Custom[d1, 1] = "?..";
                                        }

                                    }
                                }
                            }
                            catch (COMException eccezione)
                            {
                                // A lock on the drawing file sets StatoFile2D to 2 and marks all
                                // drawing cells, custom ones included, as access denied. Other COM
                                // errors fall through to the blank-filling step below.
                                if (eccezione.ErrorCode == -2147287008)
                                {
                                    bi.StatoFile2D = 2;
                                    bi.Proprieta[0, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[1, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[2, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[3, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[4, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[5, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[6, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[7, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[8, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[9, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[10, 1] = Program.LI.Accesso_Negato;
                                    bi.Proprieta[11, 1] = Program.LI.Accesso_Negato;
                                    for (int i = 0; i < bi.Custom.GetLongLength(0); i++)
                                    {
                                        bi.Custom[i, 1] = Program.LI.Accesso_Negato;
                                    }
                                }
                                else
                                {
                                    gestione = true;
                                }
                            }
                            catch
                            {
                            }
                            finally
                            {
                                // As in the 3D pass, closing and releasing here keeps the drawing
                                // file from staying open, whatever the outcome.
                                propertySets2.Close();
                                Marshal.ReleaseComObject(propertySets2);
                                propertySets2 = null;
                                if (properties != null)
                                {
                                    Marshal.ReleaseComObject(properties);
                                    properties = null;
                                }
                                if (property != null)
                                {
                                    Marshal.ReleaseComObject(property);
                                    property = null;
                                }
                            }

                        }
                        else
                        {
                            gestione = true;
                        }
                    }
                    // The open draft and its summary object are released once their values are
                    // copied. Releasing the COM reference does not close the document in the
                    // application.
                    if (dd != null)
                    {
                        Marshal.ReleaseComObject(dd);
                        dd = null;
                    }
                    if (si != null)
                    {
                        Marshal.ReleaseComObject(si);
                        si = null;
                    }
                }
                else
                {
                    gestione = true;
                }
                // gestione covers every case without drawing data: no open documents collection,
                // no linked file, or a COM error other than the lock. In each of these,
                // StatoFile2D becomes 0 and all drawing cells, custom ones included, become empty
                // strings.
                if (gestione)
                {
                    bi.StatoFile2D = 0;
                    bi.Proprieta[0, 1] = "";
                    bi.Proprieta[1, 1] = "";
                    bi.Proprieta[2, 1] = "";
                    bi.Proprieta[3, 1] = "";
                    bi.Proprieta[4, 1] = "";
                    bi.Proprieta[5, 1] = "";
                    bi.Proprieta[6, 1] = "";
                    bi.Proprieta[7, 1] = "";
                    bi.Proprieta[8, 1] = "";
                    bi.Proprieta[9, 1] = "";
                    bi.Proprieta[10, 1] = "";
                    bi.Proprieta[11, 1] = "";
                    for (int i = 0; i < bi.Custom.GetLongLength(0); i++)
                    {
                        bi.Custom[i, 1] = "";
                    }
                }
            	// The key is the lowercased row path, so "C:\P\A.PAR" and "c:\p\a.par" map to the
            	// same entry.
            	bomItems.Add(bi.FullName.ToLower(), bi);
            }
        }
    }
}
