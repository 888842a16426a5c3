/*
 * Reads a revision property from CAD documents, but only when Program.CS.RevisionUse_Flag is set.
 * Revisione3D_FileAttivo takes the active document held by Program.FrPrincipale, casts it
 * according to its type, and reads the property Revision_Name from the set Revision_Type.
 * EstraePropRev3D_Chiuso opens a closed file through the file-properties library and reads the
 * same setting-driven property, closing the property sets on every path.
 */
using System;
using System.Windows.Forms;
using System.Windows;
namespace RaldeRo
{
    partial class Principale : IDisposable
    {
        /// <summary>
        /// Returns "" when tracking is off, when no document is active, when the type is none of
        /// the four handled, or when any lookup throws, because the catch swallows every error.
        /// </summary>
        public string Revisione3D_FileAttivo()
        {
            string Rev3D="";
            if (!Program.CS.RevisionUse_Flag)
            {
                return "";
            }
            try
            {

                if (Program.FrPrincipale.Se_ActiveDocument != null)
                {
                    if (Program.FrPrincipale.Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
                    {
                        Rev3D = ((SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_ActiveDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                    }
                    else if (Program.FrPrincipale.Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igPartDocument)
                    {
                        Rev3D = ((SolidEdgePart.PartDocument)Program.FrPrincipale.Se_ActiveDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                    }
                    else if (Program.FrPrincipale.Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                    {
                        Rev3D = ((SolidEdgePart.SheetMetalDocument)Program.FrPrincipale.Se_ActiveDocument).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                    }
                    else if (Program.FrPrincipale.Se_ActiveDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument )
                    {
                        
                        // A draft's value comes from its first model link, so a draft with no
                        // links throws and the method yields "".
                        Rev3D = ((SolidEdgeDraft.DraftDocument)Program.FrPrincipale.Se_ActiveDocument).ModelLinks.Item(1).ModelDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                    }
                }
              
            }
            catch
            {
            }
            return Rev3D;
        }
        
        /// <summary>
        /// Drops the success flag, so a failed read and an empty property both give "".
        /// </summary>
        public string EstraePropRev3D_Chiuso(string fullName)
        {
            string rv = "";
            EstraePropRev3D_Chiuso(fullName, ref rv);
            return rv;
        }

        /// <summary>
        /// Returns false only when opening or reading fails; with tracking disabled it returns true
        /// and leaves rev3D unchanged.
        /// </summary>
        public bool EstraePropRev3D_Chiuso(string fullName, ref string rev3D)
        {
            if (Program.CS.RevisionUse_Flag)
            {
                SolidEdgeFileProperties.PropertySets docProps;
                SolidEdgeFileProperties.Properties generalPropertySet = null;
                SolidEdgeFileProperties.Property generalProperty = null;

                docProps = new SolidEdgeFileProperties.PropertySets();
                try
                {
                    ((SolidEdgeFileProperties.IJPropertySets)(docProps)).Open(Program.PR.FILTRANOMEFILE(fullName), true);
                    generalPropertySet = (SolidEdgeFileProperties.Properties)docProps[Program.CS.Revision_Type];

                    if (Program.CS.Revision_Type != "Custom")
                    {
                        // Non-custom sets are indexed by position: the value from
                        // ProprietaStandardIndVal is reduced by one, so a result of 3 selects
                        // element 2.
                        generalProperty = (SolidEdgeFileProperties.Property)generalPropertySet[Program.PR.ProprietaStandardIndVal(Program.CS.Revision_Name) - 1];
                    }
                    else
                    {
                        // The Custom set is indexed by the property name itself.
                        generalProperty = (SolidEdgeFileProperties.Property)generalPropertySet[Program.CS.Revision_Name];
                    }
                    rev3D = generalProperty.Value;
                }
                catch
                {
                    rev3D="";
                    return false;
                }
                finally
                {
                    // Runs after both success and failure, so the file opened above is always
                    // closed.
                    docProps.Close();
                }
            }
            return true;
        }


    }

}
