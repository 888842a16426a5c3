/*
 * Rebuilds a combo box of names, plus a matching list of value strings, from the document's
 * variable collection. Each pass keeps either dimensions or variables, depending on the type
 * argument. Every entry is checked for its object type and whether it is exposed. An accepted
 * entry has its value appended to valoriComTipo before its display name goes into ComNome, so the
 * two lists stay aligned by index.
 */
using RaldeRo;
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// A tipo of 0 keeps only dimensions and 1 keeps only variables; any other value leaves
        /// both lists empty after they are cleared.
        /// </summary>
        private void CaricaComNomi_Variabili(int tipo)
        {
            dynamic objVar = null; //OBJVAR è una variabile o una dimensione
            SolidEdgeFrameworkSupport.Dimension objDim = null;

            dynamic objV = null;//OBJV

            // Both lists are cleared together so that the value at index i belongs to the item at
            // index i in ComNome.
            valoriComTipo.Clear();

            ComNome.Items.Clear();


            // The collection is walked with Item from 1 up to and including Count.
            for (int iV = 1; iV <= variableList_.Count; iV++)
            {
                objV = variableList_.Item(iV);

                // The Type property decides which branch handles the entry; entries of any other
                // type fall through the switch and add nothing.
                SolidEdgeConstants.ObjectType objType = (SolidEdgeConstants.ObjectType)objV.Type;

                // Any exception raised while reading an entry is swallowed by the empty catch, and
                // the loop moves on to the next entry.
                try
                {
                    switch (objType)
                    {
                        case SolidEdgeConstants.ObjectType.igDimension:
                            if (tipo == 0)
                            {
                                objDim = (SolidEdgeFrameworkSupport.Dimension)(objV);

                                int expose = objDim.Expose;
                                string exposeName = objDim.ExposeName;
                                string formula = objDim.Formula;
                                double val = objDim.Value;
                                bool isReadOnly = objDim.IsReadOnly;

                                // Only dimensions with a nonzero Expose, a non-empty ExposeName
                                // and UnitsType 1 are listed.
                                if (expose != 0 & exposeName != "" & objDim.UnitsType == 1)
                                {
                                    // The value is stored as text before any prefix is added to
                                    // the name, at the same index as the item added below.
                                    valoriComTipo.Add(Convert.ToString(val));
                                    if (formula.Trim() != "")
                                    {
                                        exposeName = "[F] " + exposeName;
                                    }
                                    if (isReadOnly)
                                    {
                                        // When the formula prefix is already present, the trimmed
                                        // read-only tag is joined without a space. A
                                        // formula-driven read-only dimension named Len therefore
                                        // shows as [!][F] Len, while a plain read-only one shows
                                        // as [!] Len.
                                        if (exposeName.IndexOf("[F] ") != -1)
                                        {
                                            exposeName = "[!] ".Trim() + exposeName;
                                        }
                                        else
                                        {
                                            exposeName = "[!] " + exposeName;
                                        }
                                    }

                                    ComNome.Items.Add(exposeName);
                                }
                            }
                            break;
                        case SolidEdgeConstants.ObjectType.igVariable:
                            if (tipo == 1)
                            {
                                objVar = (SolidEdgeFramework.variable)(objV);

                                int expose = objVar.Expose;
                                string exposeName = objVar.ExposeName;
                                string formula = objVar.Formula;
                                double val = objVar.Value;

                                if (expose != 0 & exposeName != "")
                                {
                                    // UnitsType 1 entries get the same tagging as dimensions;
                                    // UnitsType 58 entries are handled below, and other unit types
                                    // are skipped.
                                    if (objVar.UnitsType == 1)
                                    {
                                        bool isReadOnly = objVar.IsReadOnly;

                                        valoriComTipo.Add(Convert.ToString(val));
                                        if (formula.Trim() != "")
                                        {
                                            exposeName = "[F] " + exposeName;
                                        }
                                        if (isReadOnly)
                                        {
                                            if (exposeName.IndexOf("[F] ") != -1)
                                            {
                                                exposeName = "[!] ".Trim() + exposeName;
                                            }
                                            else
                                            {
                                                exposeName = "[!] " + exposeName;
                                            }
                                        }

                                        ComNome.Items.Add(exposeName);
                                    }
                                    else if (objVar.UnitsType == 58)
                                    {
                                        // These entries are listed only when IsSuppressVariable is
                                        // true, and their value is divided by fattoreCon, so a
                                        // value of 10 with fattoreCon 2 is stored as 5. They never
                                        // receive the read-only tag.
                                        if (objVar.IsSuppressVariable == true)
                                        {
                                            valoriComTipo.Add(Convert.ToString(val / fattoreCon));
                                            if (formula.Trim() != "")
                                            {
                                                exposeName = "[F] " + exposeName;
                                            }
                                            ComNome.Items.Add(exposeName);
                                        }
                                    }
                                }
                            }
                            break;
                    }//end switch    
                }//end try
                catch { }
            }
        }



    }
}
