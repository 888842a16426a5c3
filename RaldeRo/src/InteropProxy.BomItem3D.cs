using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Reflection;
using System.Security.Cryptography;
using System.Net.Mail;
using ControlSaveDL;

namespace RaldeRo
{
    partial class InteropProxy
    {
	    // Metodi
        private void AddBomItem_3D(int level_TpAperto, SolidEdgeFramework.SolidEdgeDocument document, SolidEdgeDraft.DraftDocument draftDocument, string fullNameDraft, bool diverso2D, Dictionary<string, BomItem> bomItems, SolidEdgeFramework.DocumentTypeConstants tipo) 
        {
            int np = 0;
            bool sc;
            BomItem bomItemTemp;
            SolidEdgeFramework.SummaryInfo si = null;
            SolidEdgeFileProperties.PropertySets objPropSets = null;
            SolidEdgeFileProperties.Properties objProps = null;
            SolidEdgeFileProperties.Property objProp = null;

            // Valorizza i dati del corrente componente
            string s = Program.PR.FILTRANOMEFILE(document.FullName);

            if (!diverso2D) bomItemTemp = new BomItem(s, s);
            else bomItemTemp = new BomItem(draftDocument.FullName, s);

            if (!bomItems.ContainsKey(bomItemTemp.FullName.ToLower()))
            {
                si = (SolidEdgeFramework.SummaryInfo)document.SummaryInfo;
                if (tipo == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument) bomItemTemp.TipoFileModel = BomItem.TipiFileModel.Assembly;
                else if (tipo == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument) bomItemTemp.TipoFileModel = BomItem.TipiFileModel.Metal;
                bomItemTemp.StatoFile3D = BomItem.StatoFileCAD.OK;
                bomItemTemp.Draft = diverso2D;
                bomItemTemp.Level_TpAperto = level_TpAperto;
                bomItemTemp.AmbitoAzioni[0] = BomItem.Stato.Indefinito;
                bomItemTemp.AmbitoAzioni[1] = BomItem.Stato.Indefinito;

                bomItemTemp.Proprieta[0, 0] = si.Title;
                bomItemTemp.Proprieta[1, 0] = si.Subject;
                bomItemTemp.Proprieta[2, 0] = si.Author;
                bomItemTemp.Proprieta[3, 0] = si.Keywords;
                bomItemTemp.Proprieta[4, 0] = Program.NewLineRemove(si.Comments);
                bomItemTemp.Proprieta[5, 0] = si.Category;
                bomItemTemp.Proprieta[6, 0] = si.Manager;
                bomItemTemp.Proprieta[7, 0] = si.Company;
                bomItemTemp.Proprieta[8, 0] = Program.PR.ProprietaStatoTx(System.Convert.ToInt32(document.Status));
                bomItemTemp.Proprieta[9, 0] = si.DocumentNumber;
                bomItemTemp.Proprieta[10, 0] = si.RevisionNumber;
                bomItemTemp.Proprieta[11, 0] = si.ProjectName;

                CustomProperties((SolidEdgeFramework.PropertySets)document.Properties, 0, bomItemTemp.Custom);

                sc = true;
            }
            else
            {
                sc = false;
            }

            if (sc)
            {
                if (draftDocument != null)
                {
                    if (si != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(si);
                    si = (SolidEdgeFramework.SummaryInfo)draftDocument.SummaryInfo;
                    bomItemTemp.StatoFile2D = BomItem.StatoFileCAD.OK;

                    bomItemTemp.Proprieta[0, 1] = si.Title;
                    bomItemTemp.Proprieta[1, 1] = si.Subject;
                    bomItemTemp.Proprieta[2, 1] = si.Author;
                    bomItemTemp.Proprieta[3, 1] = si.Keywords;
                    bomItemTemp.Proprieta[4, 1] = Program.NewLineRemove(si.Comments);
                    bomItemTemp.Proprieta[5, 1] = si.Category;
                    bomItemTemp.Proprieta[6, 1] = si.Manager;
                    bomItemTemp.Proprieta[7, 1] = si.Company;
                    bomItemTemp.Proprieta[8, 1] = Program.PR.ProprietaStatoTx(System.Convert.ToInt32(draftDocument.Status));
                    bomItemTemp.Proprieta[9, 1] = si.DocumentNumber;
                    bomItemTemp.Proprieta[10, 1] = si.RevisionNumber;
                    bomItemTemp.Proprieta[11, 1] = si.ProjectName;

                    CustomProperties((SolidEdgeFramework.PropertySets)draftDocument.Properties, 1, bomItemTemp.Custom);
                }
                else
                {
                    if (fullNameDraft != "")
                    {
                        objPropSets = new SolidEdgeFileProperties.PropertySets();
                        try
                        {
                            objPropSets.Open(fullNameDraft, true);
                            bomItemTemp.StatoFile2D = BomItem.StatoFileCAD.OK;

                            objProps = (SolidEdgeFileProperties.Properties)objPropSets["SummaryInformation"];
                            objProp = (SolidEdgeFileProperties.Property)objProps[0];
                            bomItemTemp.Proprieta[0, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[1];
                            bomItemTemp.Proprieta[1, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[2];
                            bomItemTemp.Proprieta[2, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[3];
                            bomItemTemp.Proprieta[3, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[4];
                            bomItemTemp.Proprieta[4, 1] = Program.NewLineRemove(objProp.Value);

                            objProps = (SolidEdgeFileProperties.Properties)objPropSets["DocumentSummaryInformation"];
                            objProp = (SolidEdgeFileProperties.Property)objProps[0];
                            bomItemTemp.Proprieta[5, 1] = objProp.Value;

                            objProp = (SolidEdgeFileProperties.Property)objProps[9];
                            bomItemTemp.Proprieta[6, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[10];
                            bomItemTemp.Proprieta[7, 1] = objProp.Value;

                            objProps = (SolidEdgeFileProperties.Properties)objPropSets["ExtendedSummaryInformation"];
                            objProp = (SolidEdgeFileProperties.Property)objProps[2];
                            bomItemTemp.Proprieta[8, 1] = Program.PR.ProprietaStatoTx(objProp.Value);

                            objProps = (SolidEdgeFileProperties.Properties)objPropSets["ProjectInformation"];
                            objProp = (SolidEdgeFileProperties.Property)objProps[0];
                            bomItemTemp.Proprieta[9, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[1];
                            bomItemTemp.Proprieta[10, 1] = objProp.Value;
                            objProp = (SolidEdgeFileProperties.Property)objProps[2];
                            bomItemTemp.Proprieta[11, 1] = objProp.Value;

                            objProps = (SolidEdgeFileProperties.Properties)objPropSets["Custom"];
                            for (int i = 0; i < objProps.Count; i++)
                            {
                                if (Program.FrPrincipale.PropCustomList.ContainsKey(objProps[i].Name))
                                {
                                    Program.FrPrincipale.PropCustomList.TryGetValue(objProps[i].Name, out np);
                                    try
                                    {
                                        bomItemTemp.Custom[np, 1] = (string)objProps[i].Value;
                                    }
                                    catch
                                    {
                                        bomItemTemp.Custom[np, 1] = "?..";
                                    }
                                }
                            }
                        }
                        catch (System.Runtime.InteropServices.COMException exeCOM)
                        {
                            if (exeCOM.ErrorCode == -2147287008) // Accesso negato da sistema operativo
                            {
                                bomItemTemp.StatoFile2D = BomItem.StatoFileCAD.AccessoNegato;
                                bomItemTemp.Proprieta[0, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[1, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[2, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[3, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[4, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[5, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[6, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[7, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[8, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[9, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[10, 1] = Program.LI.Accesso_Negato;
                                bomItemTemp.Proprieta[11, 1] = Program.LI.Accesso_Negato;

                                for (int i = 0; i < bomItemTemp.Custom.GetLongLength(0); i++)
                                {
                                    bomItemTemp.Custom[i, 1] = Program.LI.Accesso_Negato;
                                }
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            objPropSets.Close();
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objPropSets);
                            objPropSets = null;
                            if (objProps != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objProps);
                                objProps = null;
                            }
                            if (objProp != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objProp);
                                objProp = null;
                            }
                        }
                    }
                    else
                    {
                        bomItemTemp.StatoFile2D = BomItem.StatoFileCAD.Assente;
                        bomItemTemp.Proprieta[0, 1] = "";
                        bomItemTemp.Proprieta[1, 1] = "";
                        bomItemTemp.Proprieta[2, 1] = "";
                        bomItemTemp.Proprieta[3, 1] = "";
                        bomItemTemp.Proprieta[4, 1] = "";
                        bomItemTemp.Proprieta[5, 1] = "";
                        bomItemTemp.Proprieta[6, 1] = "";
                        bomItemTemp.Proprieta[7, 1] = "";
                        bomItemTemp.Proprieta[8, 1] = "";
                        bomItemTemp.Proprieta[9, 1] = "";
                        bomItemTemp.Proprieta[10, 1] = "";
                        bomItemTemp.Proprieta[11, 1] = "";

                        for (int i = 0; i < bomItemTemp.Custom.GetLongLength(0); i++)
                        {
                            bomItemTemp.Custom[i, 1] = "";
                        }
                    }
                }

                bomItems.Add(bomItemTemp.FullName.ToLower(), bomItemTemp);
            }

            if (si != null) System.Runtime.InteropServices.Marshal.ReleaseComObject(si);
        }

    }
}
