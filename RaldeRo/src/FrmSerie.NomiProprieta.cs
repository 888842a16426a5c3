/*
 * Builds a pick list of document property names in ComNome alongside a parallel value list,
 * valoriComTipo, so that position i in one matches position i in the other. Eleven fixed entries
 * come first, read from the summary, document summary and project sets of document_, and custom
 * entries follow only when requested. Each custom entry's type code is stored in
 * Program.PR.CustomType at its 1-based position. Any failure hands control to
 * Program.FrPrincipale.VerificaPropertySets(true) instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Printing;
using ControlSaveDL;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {

        /// <summary>
        /// Returns true when the document has at least one custom property, or when reading fails
        /// and the fallback has run; the custom flag only decides whether custom entries are
        /// listed.
        /// </summary>
        private bool CaricaComNom_Proprieta(bool custom)
        {
            // Both lists are cleared together so their indices stay aligned.
            valoriComTipo.Clear();
            ComNome.Items.Clear();
            try
            {
                dynamic activeDocument = null;
                // A document type not listed here leaves activeDocument null, so the first
                // property read below throws and the outer catch takes over.
                switch (document_.Type)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                        activeDocument = (SolidEdgeAssembly.AssemblyDocument)document_;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                        activeDocument = (SolidEdgePart.PartDocument)document_;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                        activeDocument = (SolidEdgePart.SheetMetalDocument)document_;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                        activeDocument = (SolidEdgeDraft.DraftDocument)document_;
                        break;
                }

                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Titolo);
                valoriComTipo.Add(activeDocument.Properties("SummaryInformation").Item(ControlSave.PropertySets.Titolo).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Oggetto);
                valoriComTipo.Add(activeDocument.Properties("SummaryInformation").Item(ControlSave.PropertySets.Oggetto).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Autore);
                valoriComTipo.Add(activeDocument.Properties("SummaryInformation").Item(ControlSave.PropertySets.Autore).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.ParoleChiave);
                valoriComTipo.Add(activeDocument.Properties("SummaryInformation").Item(ControlSave.PropertySets.ParoleChiave).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Commenti);
                valoriComTipo.Add(activeDocument.Properties("SummaryInformation").Item(ControlSave.PropertySets.Commenti).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Categoria);
                valoriComTipo.Add(activeDocument.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Categoria).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Manager);
                valoriComTipo.Add(activeDocument.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Manager).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Azienda);
                valoriComTipo.Add(activeDocument.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Azienda).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.DocumentNumber);
                valoriComTipo.Add(activeDocument.Properties("ProjectInformation").Item(ControlSave.PropertySets.DocumentNumber).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.Revision);
                valoriComTipo.Add(activeDocument.Properties("ProjectInformation").Item(ControlSave.PropertySets.Revision).Value);
                ComNome.Items.Add(ControlSave.PropertyLinguaSet.ProjectName);
                valoriComTipo.Add(activeDocument.Properties("ProjectInformation").Item(ControlSave.PropertySets.ProjectName).Value);
                // Sized Count + 1 because custom items are addressed from 1 and slot 0 stays
                // unused, so 4 custom properties give an array of 5 with indices 1 to 4 filled. It
                // is reallocated even when custom is false, which leaves every slot at 0.
                Program.PR.CustomType = new int[activeDocument.Properties("Custom").Count + 1];
                string appoCustom;
                bool vero = true;
                if (custom == true)
                {
                    for (int a = 1; (activeDocument.Properties("Custom").Count >= a); a++)
                    {
                        appoCustom = activeDocument.Properties("Custom").Item(a).Name;
                        Program.PR.CustomType[a] = activeDocument.Properties("Custom").Item(a).Type;

                        vero = true;
                        // Codes 11 and 64 are dropped from both lists, 3 and 5 get the "[N] "
                        // prefix, and 31 or any other code is listed unchanged.
                        switch (Program.PR.CustomType[a])
                        {
                            case 11 or 64: vero = false; break;
                            case 3 or 5: appoCustom = "[N] " + appoCustom; break;
                            case 31: break;
                        }
                        if (vero == true)
                        {
                            try
                            {
                                // Writing the value back onto itself tests whether the property
                                // accepts a write; only a failure changes anything.
                                activeDocument.Properties("Custom").Item(a).Value = activeDocument.Properties("Custom").Item(a).Value;
                            }
                            catch
                            {
                                // Trim removes the trailing space, so a failing type 5 entry named
                                // Peso becomes "[!][N] Peso", while a failing entry of another
                                // type named Note becomes "[!] Note".
                                if (appoCustom.IndexOf("[N] ") != -1)
                                {
                                    appoCustom = "[!] ".Trim() + appoCustom;
                                }
                                else
                                {
                                    appoCustom = "[!] " + appoCustom;
                                }
                            }
                            // The entry is listed even when the write failed; only the prefix
                            // marks it.
                            ComNome.Items.Add(appoCustom);
                            // Concatenating with "" stores a string and turns a null value into an
                            // empty one, whereas the fixed entries above store the raw value.
                            valoriComTipo.Add("" + activeDocument.Properties("Custom").Item(a).Value);
                        }
                    }
                }
                // Counts every custom property, including those skipped because of their type
                // code.
                return activeDocument.Properties("Custom").Count > 0;
            }
            catch
            {// fallisce se il focus non è unn disegno attivo
                // Entries added before the failure stay in both lists, so they may be left partly
                // filled.
                Program.FrPrincipale.VerificaPropertySets(true);
                return true;
            }
        }
    }
}
