/*
 * Reads a stored text attribute from the one item selected in the active part or assembly into the
 * shared _AttrAppunti record. The record and both ref outputs are blanked first, then filled step
 * by step, so after an early return or a caught exception only the fields set so far hold values.
 */
using SolidEdgeFramework;
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        /// <summary>
        /// assegna becomes true once a non-draft document's selection is read, even when zero or
        /// several items are selected; txBox changes from Nuovo to Ok only after the attribute
        /// value is read.
        /// </summary>
        public void LeggeAppunti(ref bool assegna, ref string txBox)
        {
            // Resetting first keeps values from an earlier call from surviving a return.
            _AttrAppunti.FullNameFile = "";
            _AttrAppunti.ObjAttrSet = null;
            _AttrAppunti.Name = "";
            _AttrAppunti.DisplayName = "";
            _AttrAppunti.Valore = "";
            assegna = false;
            txBox = Program.LI.Nuovo;
            try
            {
                //non ci sono documenti aperti
                if (Se_Application.Documents.Count == 0) return;
                //tipo foglio di lavoro
                if (((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type == DocumentTypeConstants.igDraftDocument) return;

                _AttrAppunti.FullNameFile = ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName;
                _AttrAppunti.Assieme = ((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type == DocumentTypeConstants.igAssemblyDocument;
                //SelectSet Articolo, Conjunto
                SolidEdgeDocument Se_SolidEdgeDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                Se_SelectSet = Se_SolidEdgeDocument.SelectSet;
                assegna = true;

                // Exactly one selected item is required; otherwise Name and Valore stay blank.
                if (Program.FrPrincipale.Se_SelectSet != null &&
                    Program.FrPrincipale.Se_SelectSet.Count == 1)
                {
                    dynamic Se_Obj = Se_SelectSet.Item(1);
                    _AttrAppunti.Name = Se_Obj.Name;
                    // Assembly items get an empty DisplayName.
                    _AttrAppunti.DisplayName = _AttrAppunti.Assieme ? "" : Se_Obj.DisplayName;

                    if (Se_Obj.IsAttributeSetPresent(ATTIBUTE_NAME) == true)
                    {
                        dynamic Se_objAttrSet = Se_Obj.AttributeSets(ATTIBUTE_NAME);
                        _AttrAppunti.ObjAttrSet = Se_objAttrSet;
                        // The attribute set is called with ATTIBUTE_TYPE to get the attribute
                        // whose Value is stored.
                        dynamic frAtt = ((dynamic)_AttrAppunti.ObjAttrSet)(ATTIBUTE_TYPE);

                        _AttrAppunti.Valore = Convert.ToString(frAtt.Value);//conv frAtt.Value

                        txBox = Program.LI.Ok;
                    }
                }
            }
            catch { }
        }
    }
}
