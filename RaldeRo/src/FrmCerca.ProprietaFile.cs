/*
 * Fills the list box with a file's document properties as tab-separated label and value rows,
 * reading four property sets in turn from the file on disk. If any step of that read throws, and
 * the main form's VerificaPropertySets(true) check passes, it searches the CAD application's open
 * documents for the same path. It passes each match to the ProprietaFileAperto overload for its
 * document type. The property-set object is closed in the finally block whichever path ran.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;
using SolidEdgeAssembly;
using SolidEdgeConstants;
using SolidEdgeFileProperties;
using SolidEdgeFramework;
using SolidEdgePart;
using System.IO;
using ControlSaveDL;
using DocumentTypeConstants = SolidEdgeFramework.DocumentTypeConstants;

namespace RaldeRo {
    public partial class FrmCerca : Form {
        #region Proprietà File
        private void ProprietaFile(string fullname) {
            // Cleared first so repeated calls don't pile rows from different files into the same
            // list.
            lisInfoFile.Items.Clear();
            // Only set inside the fallback, where the inner catch shows it as the list's sole row.
            string m_sErrMessage = "";

            SolidEdgeFileProperties.PropertySets m_oPropertySets;
            SolidEdgeFileProperties.Properties objProps = null;
            SolidEdgeFileProperties.Property objProp = null;

            m_oPropertySets = new SolidEdgeFileProperties.PropertySets();
            try {
                // A failure here or at any later lookup jumps to the catch, and rows already added
                // stay in the list.
                m_oPropertySets.Open(fullname, false);

                objProps = (SolidEdgeFileProperties.Properties)m_oPropertySets["SummaryInformation"];

                // Header row, then a dash row; the tab splits each row into a label column and a
                // value column.
                lisInfoFile.Items.Add(Program.LI.Proprieta + "\t" + Program.LI.Valore);
                lisInfoFile.Items.Add("-\t-");

                objProp = (SolidEdgeFileProperties.Property)objProps[ControlSave.SetPropertySetsIndex.seSummaryTitle];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Titolo + "\t" + objProp.Value);

                // Entries after the first are fetched by numeric position within the same set.
                objProp = (SolidEdgeFileProperties.Property)objProps[1];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Oggetto + "\t" + objProp.Value);

                objProp = (SolidEdgeFileProperties.Property)objProps[2];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Autore + "\t" + objProp.Value);

                objProp = (SolidEdgeFileProperties.Property)objProps[3];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.ParoleChiave + "\t" + objProp.Value);

                objProp = (SolidEdgeFileProperties.Property)objProps[4];
                // Environment.NewLine is used as a regex pattern, so on Windows "a\r\nb" yields
                // two rows: "Comments\ta" and "\tb". Text separated only by "\n" stays on one row.
                // A null value makes Regex.Split throw, which sends control to the catch.
                string[] righe = Regex.Split(objProp.Value, Environment.NewLine);
                int n = 0;
                foreach (var s in righe) {
                    n++;
                    // Only the first line carries the label; later lines start with a tab so their
                    // text lines up under the value column.
                    if (n == 1) {
                        lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Commenti + "\t" + s);
                    } else {
                        lisInfoFile.Items.Add("\t" + s);
                    }
                }

                // Indexing restarts within each new set, so [0] here is a different entry from [0]
                // in the summary set.
                objProps = (SolidEdgeFileProperties.Properties)m_oPropertySets["DocumentSummaryInformation"];

                objProp = (SolidEdgeFileProperties.Property)objProps[0];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Categoria + "\t" + objProp.Value);
                objProp = (SolidEdgeFileProperties.Property)objProps[9];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Manager + "\t" + objProp.Value);
                objProp = (SolidEdgeFileProperties.Property)objProps[10];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Azienda + "\t" + objProp.Value);

                objProps = (SolidEdgeFileProperties.Properties)m_oPropertySets["ExtendedSummaryInformation"];
                objProp = (SolidEdgeFileProperties.Property)objProps[2];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Status + "\t" + objProp.Value);

                objProps = (SolidEdgeFileProperties.Properties)m_oPropertySets["ProjectInformation"];

                objProp = (SolidEdgeFileProperties.Property)objProps[0];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.DocumentNumber + "\t" + objProp.Value);
                objProp = (SolidEdgeFileProperties.Property)objProps[1];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.Revision + "\t" + objProp.Value);
                objProp = (SolidEdgeFileProperties.Property)objProps[2];
                lisInfoFile.Items.Add(ControlSave.PropertyLinguaSet.ProjectName + "\t" + objProp.Value);
            } catch {
                // Without this check nothing is added, and the list keeps any rows read before the
                // failure.
                if (Program.FrPrincipale.VerificaPropertySets(true) ) {
                    SolidEdgeDocument oDocSE = null;
                    m_sErrMessage = Program.LI.Accesso_Negato;
                    try {
                        //- le proprietà del file aperto vengono visualizzate senza necessita di VBA"
                        for (int i = 1; i <= Program.FrPrincipale.Se_Application.Documents.Count; i++) {
                            oDocSE = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i);
                            // Both sides are lower-cased, making the path comparison
                            // case-insensitive.
                            if (fullname.ToLower() == Program.PR.FILTRANOMEFILE(oDocSE.FullName.ToLower())) {
                                lisInfoFile.Items.Clear();
                                // Each type needs its own cast to pick the matching
                                // ProprietaFileAperto overload; documents of any other type are
                                // skipped.
                                if (oDocSE.Type == DocumentTypeConstants.igDraftDocument) {
                                    ProprietaFileAperto((SolidEdgeDraft.DraftDocument)oDocSE);
                                }
                                if (oDocSE.Type == DocumentTypeConstants.igPartDocument) {
                                    ProprietaFileAperto((SolidEdgePart.PartDocument)oDocSE);
                                }
                                if (oDocSE.Type == DocumentTypeConstants.igSheetMetalDocument) {
                                    ProprietaFileAperto((SolidEdgePart.SheetMetalDocument)oDocSE);
                                }
                                if (oDocSE.Type == DocumentTypeConstants.igAssemblyDocument) {
                                    ProprietaFileAperto((SolidEdgeAssembly.AssemblyDocument)oDocSE);
                                }
                            }
                        }
                    } catch {
                        // Any failure while scanning open documents replaces the whole list with
                        // the prepared message.
                        lisInfoFile.Items.Clear();
                        lisInfoFile.Items.Add(m_sErrMessage);
                        oDocSE = null;
                    }
                }
            } finally {
                // Runs after success, after the fallback, and after a failed Open as well.
                m_oPropertySets.Close();
            }
        }
        #endregion
    }
}
