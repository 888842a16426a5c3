/*
 * Reads a part or sheet-metal document's standard summary, document-summary and project
 * properties, then its custom properties, into the form's proprieta_SE list, keyed by display
 * name. proprieta_SE is cleared at the start, so each call rebuilds it. Program.PR.CustomType is
 * reallocated on every call and holds each custom property's type code at the same 1-based index
 * the document uses. Any failure while reading stops filling the list and passes control to the
 * main form's VerificaPropertySets(true).
 */
using System;
using System.Windows.Forms;
using ControlSaveDL;
using MsgFormSelect;
using SolidEdgeFrameworkSupport;

namespace RaldeRo
{
    public partial class FrmSerie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true when the document has at least one custom property; the catch path also
        /// returns true.
        /// </summary>
        private bool CaricaProprieta()
        {
            try
            {
                // For any document type other than part or sheet metal, documento stays null, so
                // the first Properties call throws and the catch block handles it.
                dynamic documento = null;
                switch ((SolidEdgeFramework.DocumentTypeConstants)document_.Type)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                        documento = (SolidEdgePart.PartDocument) (dynamic) this.document_;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                        documento = (SolidEdgePart.SheetMetalDocument) (dynamic) this.document_;
                        break;

                }

                DatiProprieta dp;
                bool BoolProp;
                string NomeProprieta;

                dp = new DatiProprieta();
                // Clearing first means entries from an earlier call never mix with this document's
                // properties.
                proprieta_SE.Clear();
    
                // Every standard entry gets the same flags (not custom, Tipo 0, editable) and is
                // read by its PropertySets identifier, then stored under its PropertyLinguaSet
                // display name.
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("SummaryInformation").Item(ControlSave.PropertySets.Titolo).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Titolo,dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("SummaryInformation").Item(ControlSave.PropertySets.Oggetto).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Oggetto, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("SummaryInformation").Item(ControlSave.PropertySets.Autore).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Autore, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("SummaryInformation").Item(ControlSave.PropertySets.ParoleChiave).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.ParoleChiave, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("SummaryInformation").Item(ControlSave.PropertySets.Commenti).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Commenti, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                // Categoria, Manager and Azienda come from the DocumentSummaryInformation set
                // rather than SummaryInformation.
                dp.Valore = documento.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Categoria).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Categoria, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Manager).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Manager, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Azienda).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Azienda, dp);
                
                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                // The last three standard entries come from the ProjectInformation set.
                dp.Valore = documento.Properties("ProjectInformation").Item(ControlSave.PropertySets.DocumentNumber).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.DocumentNumber, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("ProjectInformation").Item(ControlSave.PropertySets.Revision).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.Revision, dp);

                dp = new DatiProprieta();
                dp.Custom = false;
                dp.Tipo = 0;
                dp.SoloLettura = false;
                dp.Valore = documento.Properties("ProjectInformation").Item(ControlSave.PropertySets.ProjectName).Value;
                proprieta_SE.Add(ControlSave.PropertyLinguaSet.ProjectName,dp);

                // adesso deve prendere le proprietà custom
                Program.PR.CustomType = new int[documento.Properties("Custom").Count + 1];
                BoolProp = true;
                for (int N = 1; N <= documento.Properties("Custom").Count; N++)
                {
                    NomeProprieta = documento.Properties("Custom").Item(N).Name;
                    Program.PR.CustomType[N] = documento.Properties("Custom").Item(N).Type;
                    // Reset for each property so that a previous boolean does not hide the next
                    // one.
                    BoolProp = true;
                    switch (Program.PR.CustomType[N])
                    {
                        // Both of these codes count as boolean and keep the property out of the
                        // list, although its type code is still stored in CustomType.
                        case 11:
                        case 64:
                            // Bool
                            BoolProp = false;
                            break;
                        case 3:
                            // Integer
                            break;
                        case 5:
                            // Double
                            break;
                        case 31:
                            // String
                            break;
                        // Any other code leaves BoolProp true, so the property is listed just like
                        // integers, doubles and strings.
                        default:
                            // la gestione dei valori, al momento non deve trattare altro 
                            break;
                    }

                    if (BoolProp == true)
                    {
                        dp = new DatiProprieta();
                        // The value is stored as text for display, while Tipo keeps the original
                        // type code.
                        dp.Valore = Convert.ToString(documento.Properties("Custom").Item(N).Value);
                        dp.Custom = true;
                        dp.Tipo = Program.PR.CustomType[N];
                        // Writability is tested by writing the value back to itself: if the write
                        // throws, the entry stays read-only; otherwise it is marked editable.
                        dp.SoloLettura = true;
                        try
                        {
                            documento.Properties("Custom").Item(N).Value = documento.Properties("Custom").Item(N).Value;
                            dp.SoloLettura = false;
                        }
                        catch
                        { }
                        proprieta_SE.Add(NomeProprieta,dp);

                    }

                }
                // True whenever custom properties exist, even if they were all boolean and none
                // was added to the list.
                return documento.Properties("Custom").Count > 0;


            }
            catch
            {
                // On any failure, including an unsupported document type, proprieta_SE may be only
                // partly filled when the main form is asked to check the property sets.
                Program.FrPrincipale.VerificaPropertySets(true);
                return true;
            }


        }


    }

}
