/*
 * Writes the values edited in the form's property grid back into the open Solid Edge document,
 * after checks that may stop the save or ask the user first. SalvaModifiche casts the stored
 * document to its concrete type and compares the custom property types with Program.PR.CustomType.
 * It asks for confirmation when the document is not the active one, then copies visible grid rows,
 * custom values, status and the hardware flag into the document's property sets. It returns 0 to
 * cancel, 1 when it saved, or 2 to go on without saving, and after a save it refreshes the main
 * form's bar. SalvaModifichePathFinder does the same for the component chosen in the PathFinder.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using ControlSaveDL;
using MsgFormSelect;
using SolidEdgeAssembly;
using SolidEdgeConstants;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;
using SolidEdgePart;
using Environment = System.Environment;
using Object = System.Object;
using DocumentTypeConstants = SolidEdgeFramework.DocumentTypeConstants;
namespace RaldeRo;

public partial class FrmProprieta
{
    /// <summary>
    /// chiudi picks the second button label (Chiudi or Continua) and, for an inactive document,
    /// adds a third button; fileAttivo false skips the active-document comparison and only re-runs
    /// ProprietaAttVerifica(true), so the save goes ahead.
    /// </summary>
    private int SalvaModifiche(bool chiudi, bool fileAttivo)
    {
        // Starts at 1 so the properties are written unless a dialog changes the answer.
        var Risposta = 1;
        // Set only when closing and the user picks Continua; the changes are still written but the
        // method then returns 0 so the caller does not close.
        var fine = false;
        // Asks for a reload of the grid after a save chosen from the inactive-document dialog.
        var r = false;
        try
        {
            // With no application attached, nothing is written and 1 is returned.
            if (Program.FrPrincipale.Se_Application == null)
                return 1;
            // Declared dynamic so Properties and HardwareFile bind at runtime on whichever
            // concrete document type the cast produced.
            dynamic doc = null;
            try
            {
                if (proprietaDocument.Type == DocumentTypeConstants.igAssemblyDocument)
                    doc = (AssemblyDocument)proprietaDocument;
                else if (proprietaDocument.Type == DocumentTypeConstants.igPartDocument)
                    doc = (PartDocument)proprietaDocument;
                else if (proprietaDocument.Type == DocumentTypeConstants.igSheetMetalDocument)
                    doc = (SheetMetalDocument)proprietaDocument;
                else if (proprietaDocument.Type == DocumentTypeConstants.igDraftDocument)
                    doc = (DraftDocument)proprietaDocument;
            }
            catch
            {
                // A failed cast shows a two-button dialog: index 0 is Annulla, and any other
                // choice goes on without saving.
                Risposta = MsgSelect.Msg(Program.LI.Msg_Titolo_073,
                    Program.NewLine(Program.LI.Msg_Text_067_1) + Text + Program.NewLine(Program.LI.Msg_Text_067_2), 4, 2,
                    Program.LI.Annulla, chiudi ? Program.LI.Chiudi : Program.LI.Continua, "", "");
                if (Risposta == 0)
                {
                    // On cancel the file is marked invalid and the buttons and verification state
                    // are refreshed before returning 0.
                    fileValido = false;
                    SetOkRicaricaButton();
                    ProprietaAttVerifica(true);
                    return Risposta; //Risposta = 0 Annulla;
                    //        Risposta = 1 Salva e chiude;
                    //        Risposta = 2 Chiude senza salvare ** default;
                }

                return 2;
            }

            if (Program.PR.Proprieta_Custom)
            {
                var annullato = false;
                // Index 0 of CustomType is not compared, so the document needs at least Length - 1
                // custom items; e.g. Length 4 needs Count of 3 or more and checks items 1 to 3.
                if (Program.PR.CustomType.Length <= doc.Properties("Custom").Count + 1)
                {
                    for (var i = 1; i < Program.PR.CustomType.Length; i++)
                        if (doc.Properties("Custom").Item(i).Type != Program.PR.CustomType[i])
                        {
                            annullato = true;
                            break;
                        }
                }
                else
                {
                    annullato = true;
                }

                if (annullato)
                {
                    Risposta = MsgSelect.Msg(Program.LI.Msg_Titolo_074,
                        Program.NewLine(Program.LI.Msg_Text_071) + Text + Program.NewLine(Program.LI.Msg_Text_069_2), 4, 2,
                        Program.LI.Annulla, chiudi ? Program.LI.Chiudi : Program.LI.Continua, "", "");
                    // Any choice other than Annulla becomes 2, so a type mismatch never leads to
                    // writing.
                    return Risposta == 0 ? 0 : 2; //Risposta = 0 Annulla;
                    //        Risposta = 1 Salva e chiude;
                    //        Risposta = 2 Chiude senza salvare ** default;
                }
            }

            var txt2 = Program.LI.Msg_Titolo_075;
            var txt3 = Program.NewLine(Program.LI.Msg_Text_072_1) + Text + Program.NewLine(Program.LI.Msg_Text_072_2);
            if (fileAttivo)
            {
                if (Convert.ToString(Tag) != null)
                    if (((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName !=
                        proprietaDocument.FullName)
                    {
                        if (chiudi)
                        {
                            // Buttons map as index 0 Continua (save, reload, return 0), 1 Annulla
                            // (cancel), 2 Chiudi (close without saving).
                            Risposta = MsgSelect.Msg(txt2, txt3, 4, 3, Program.LI.Continua, Program.LI.Annulla,
                                Program.LI.Chiudi, "");
                            switch (Risposta)
                            {
                                case 0:
                                    r = true;
                                    fine = true;
                                    Risposta = 1;
                                    break;
                                case 1:
                                    Risposta = 0;
                                    break;
                                case 2:
                                    Risposta = 2;
                                    break;
                            }
                        }
                        else
                        {
                            // Two buttons: 0 saves and reloads, 1 cancels; any other result keeps
                            // the dialog's value.
                            Risposta = MsgSelect.Msg(txt2, txt3, 4, 2, Program.LI.Continua, Program.LI.Annulla, "", "");
                            switch (Risposta)
                            {
                                case 0:
                                    r = true;
                                    Risposta = 1;
                                    break;
                                case 1:
                                    Risposta = 0;
                                    break;
                            }
                        }

                        // A cancelled save re-runs verification so the form reflects the unsaved
                        // state.
                        if (Risposta == 0)
                            ProprietaAttVerifica(true);
                    }
            }
            else
            {
                // Risposta is still 1 here, so the save below always follows.
                ProprietaAttVerifica(true);
            }


            if (Risposta == 1)
            {
                // Grid rows 0 to 10 map to fixed entries of the standard property sets; hidden
                // rows are skipped, leaving those document values unchanged.
                if (DgvProprieta.Rows[0].Visible)
                    doc.Properties("SummaryInformation").Item(ControlSave.PropertySets.Titolo).Value =
                        DgvProprieta.Rows[0].Cells[1].Value;
                if (DgvProprieta.Rows[1].Visible)
                    doc.Properties("SummaryInformation").Item(ControlSave.PropertySets.Oggetto).Value =
                        DgvProprieta.Rows[1].Cells[1].Value;
                if (DgvProprieta.Rows[2].Visible)
                    doc.Properties("SummaryInformation").Item(ControlSave.PropertySets.Autore).Value =
                        DgvProprieta.Rows[2].Cells[1].Value;
                if (DgvProprieta.Rows[3].Visible)
                    doc.Properties("SummaryInformation").Item(ControlSave.PropertySets.ParoleChiave).Value =
                        DgvProprieta.Rows[3].Cells[1].Value;
                if (DgvProprieta.Rows[4].Visible)
                    doc.Properties("SummaryInformation").Item(ControlSave.PropertySets.Commenti).Value =
                        DgvProprieta.Rows[4].Cells[1].Value;
                if (DgvProprieta.Rows[5].Visible)
                    doc.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Categoria).Value =
                        DgvProprieta.Rows[5].Cells[1].Value;
                if (DgvProprieta.Rows[6].Visible)
                    doc.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Manager).Value =
                        DgvProprieta.Rows[6].Cells[1].Value;
                if (DgvProprieta.Rows[7].Visible)
                    doc.Properties("DocumentSummaryInformation").Item(ControlSave.PropertySets.Azienda).Value =
                        DgvProprieta.Rows[7].Cells[1].Value;
                if (DgvProprieta.Rows[8].Visible)
                    doc.Properties("ProjectInformation").Item(ControlSave.PropertySets.DocumentNumber).Value =
                        DgvProprieta.Rows[8].Cells[1].Value;
                if (DgvProprieta.Rows[9].Visible)
                    doc.Properties("ProjectInformation").Item(ControlSave.PropertySets.Revision).Value =
                        DgvProprieta.Rows[9].Cells[1].Value;
                if (DgvProprieta.Rows[10].Visible)
                    doc.Properties("ProjectInformation").Item(ControlSave.PropertySets.ProjectName).Value =
                        DgvProprieta.Rows[10].Cells[1].Value;
                // Custom item i is shown in grid row 10 + i, and read-only rows are never written.
                if (Program.PR.Proprieta_Custom)
                    for (var i = 1; i < Program.PR.CustomType.Length; i++)
                    {
                        if (DgvProprieta.Rows[10 + i].Cells[1].ReadOnly)
                            continue;
                        var v = Convert.ToString(DgvProprieta.Rows[10 + i].Cells[1].Value);
                        // By how the code uses the codes, 31 is written as text, 64 as a date, 11
                        // as yes/no, and 3 and 5 as numbers; other codes are not written.
                        switch (Program.PR.CustomType[i])
                        {
                            case 31:
                                doc.Properties("Custom").Item(i).Value =
                                    Convert.ToString(DgvProprieta.Rows[10 + i].Cells[1].Value);
                                break;
                            case 64:
                                // Text that does not parse as a date leaves the stored value
                                // unchanged.
                                if (DateTime.TryParse(v, out var dt))
                                    doc.Properties("Custom").Item(i).Value = dt;
                                break;
                            case 11:
                                doc.Properties("Custom").Item(i).Value =
                                    Convert.ToBoolean(v.ToLower() == Program.LI.si_ ? "True" : "False");
                                break;
                            case 3:
                            case 5:
                                int tt;
                                // Whole numbers are stored as int, and only other text falls
                                // through to the double parse.
                                if (int.TryParse(v, out tt))
                                {
                                    doc.Properties("Custom").Item(i).Value = tt;
                                }
                                else
                                {
                                    double dd;
                                    // Probes the current culture: if ",1" parses, dots become
                                    // commas, so "2.5" becomes "2,5"; otherwise commas become
                                    // dots.
                                    if (double.TryParse(",1", out dd))
                                    {
                                        if (v.Contains("."))
                                            v = v.Replace(".", ",");
                                    }
                                    else
                                    {
                                        if (v.Contains(","))
                                            v = v.Replace(",", ".");
                                    }

                                    // Text that still does not parse leaves the stored value
                                    // unchanged.
                                    if (double.TryParse(v, out dd))
                                        doc.Properties("Custom").Item(i).Value = dd;
                                }

                                break;
                        }
                    }

                // The status is written as the combo box index on every save, whether or not it
                // changed.
                doc.Properties("ExtendedSummaryInformation").Item(ControlSave.PropertySets.Status).Value = ComStato.SelectedIndex;
                // Only part and sheet-metal documents get the hardware flag.
                if (proprietaDocument.Type == DocumentTypeConstants.igPartDocument |
                    proprietaDocument.Type == DocumentTypeConstants.igSheetMetalDocument)
                    doc.HardwareFile = CheHardware.Checked;
            }

            if (Risposta == 1)
                try
                {
                    // If reading the active document throws, the bar is refreshed with null
                    // instead.
                    Program.FrPrincipale.AggiornaBarra(true, Program.FrPrincipale.Se_Application.ActiveDocument, true);
                }
                catch
                {
                    Program.FrPrincipale.AggiornaBarra(true, null, true);
                }
        }
        catch
        {
            Risposta = 0;
        }

        // The reload comes after any exception has been swallowed, so it also runs when writing
        // failed partway.
        if (r)
            RicaricaProprieta(true);
        // The changes are already written here, but 0 keeps the caller from closing.
        if (fine)
            return 0;
        return Risposta; // 0 false Annulla
    }

    /// <summary>
    /// Saves the grid into the component chosen in the PathFinder, held in proprietaDocument. That
    /// document is not the active one, so the active-document check is skipped. Returns 0 to
    /// cancel, 1 when it saved, or 2 to go on without saving, as SalvaModifiche does.
    /// </summary>
    public int SalvaModifichePathFinder(bool chiudi)
    {
        return SalvaModifiche(chiudi, false);
    }
}
