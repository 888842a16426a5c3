/*
 * Decides whether the property grid of this form differs from the properties stored in the Solid
 * Edge document held in proprietaDocument, and whether the chosen status should make the document
 * read-only. ModificheAttive first runs GestioneCustom and GestioneEdit(false), then picks the
 * document by its type. It compares grid rows 0 to 10 with fixed property sets, rows from 11 on
 * with the Custom set by position, and finally the status and hardware flag. Results come back
 * through the bool return value and the two ref parameters. A custom value that cannot be read as
 * its type stops the check, is reported to the user and gets focus in the grid.
 */
using System;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ControlSaveDL;
using SolidEdgeAssembly;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgePart;
using MsgFormSelect;
using static ControlSaveDL.ControlSave;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        //---------------------------------------------------------------
        // Questa funzione controlla se le caselle differiscono dalle proprietà del documento
        //---------------------------------------------------------------
        private bool ModificheAttive(ref int nCustomErr, ref bool soloLettura)
        {
            // Gathers every difference found. Each check ORs into it with the non-short-circuit |,
            // so all visible rows are still read after the first change.
            bool bValBack = false; // Valore di ritorno della funzione
            // Set by the first custom value that does not fit its type. It ends the custom loop
            // and skips the status and hardware checks.
            bool bErroreCustom = false; // Valore personalizzato non valido
            // Kept dynamic so the same late-bound Properties and HardwareFile calls work on all
            // four document classes.
            dynamic oDocumento = null;

            // Zero means no invalid custom row. It stays zero when custom properties are disabled.
            nCustomErr = 0;
            GestioneCustom();
            GestioneEdit(false);
            // Leaves no cell current before the values are read; the invalid-entry path below sets
            // it again to the failing row.
            DgvProprieta.CurrentCell = null;

            // Reads a property by name from set sSommario and reports true when its text differs
            // from the grid text. It uses oDocumento from the enclosing method, which is only
            // assigned inside the try below, so it must not be called before that.
            bool GestioneCampoProprieta(string sSommario, string sProprieta, string sValore)
            {
                /* Porzione di codice comune a tutte le proprietà puntate tramite la stringa */
                return Convert.ToString(oDocumento.Properties(sSommario).Item(sProprieta).Value) != sValore;
            }

            // A missing Solid Edge application object counts as a change: the method returns true
            // before touching the document.
            try
            {

                // Controllo dello strumento di interazione con Solid Edge
                if (Program.FrPrincipale.Se_Application == null) { return true; }

                // A failed cast returns false without any message, unlike the outer catch.
                try
                {
                    // If the type matches none of the four cases, oDocumento stays null and the
                    // first late-bound call throws into the outer catch.
                    switch (proprietaDocument.Type)
                    {
                        case DocumentTypeConstants.igAssemblyDocument:
                            oDocumento = ((AssemblyDocument)proprietaDocument);
                            break;
                        case DocumentTypeConstants.igPartDocument:
                            oDocumento = ((PartDocument)proprietaDocument);
                            break;
                        case DocumentTypeConstants.igSheetMetalDocument:
                            oDocumento = ((SheetMetalDocument)proprietaDocument);
                            break;
                        case DocumentTypeConstants.igDraftDocument:
                            oDocumento = ((DraftDocument)proprietaDocument);
                            break;
                    }
                }
                catch { return false; }

                //////////////////////////////////////
                // Riepilogo informazioni generali //
                ////////////////////////////////////

                // Titolo //
                if (DgvProprieta.Rows[0].Visible)
                {
                    // Rows 0 to 10 have fixed meanings, and a hidden row is skipped and never
                    // counts as changed. Both sides are compared as strings, so a null property or
                    // an empty cell becomes an empty string through Convert.ToString.
                    bValBack = bValBack | GestioneCampoProprieta("SummaryInformation", ControlSave.PropertySets.Titolo, Convert.ToString(DgvProprieta.Rows[0].Cells[1].Value));
                }


                // Oggetto //
                if (DgvProprieta.Rows[1].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("SummaryInformation", ControlSave.PropertySets.Oggetto, Convert.ToString(DgvProprieta.Rows[1].Cells[1].Value));
                }

                // Autore //
                if (DgvProprieta.Rows[2].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("SummaryInformation", ControlSave.PropertySets.Autore, Convert.ToString(DgvProprieta.Rows[2].Cells[1].Value));
                }

                // Parole chiave //
                if (DgvProprieta.Rows[3].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("SummaryInformation", ControlSave.PropertySets.ParoleChiave, Convert.ToString(DgvProprieta.Rows[3].Cells[1].Value));
                }

                // Commenti //
                if (DgvProprieta.Rows[4].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("SummaryInformation", ControlSave.PropertySets.Commenti, Convert.ToString(DgvProprieta.Rows[4].Cells[1].Value));
                }

                //////////////////////////////////////
                // Riepilogo informazioni avanzate //
                ////////////////////////////////////

                // Categoria //
                if (DgvProprieta.Rows[5].Visible)
                {
                    // Rows 5 to 7 read the DocumentSummaryInformation set instead of
                    // SummaryInformation.
                    bValBack = bValBack | GestioneCampoProprieta("DocumentSummaryInformation", ControlSave.PropertySets.Categoria, Convert.ToString(DgvProprieta.Rows[5].Cells[1].Value));
                }

                // Manager //
                if (DgvProprieta.Rows[6].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("DocumentSummaryInformation", ControlSave.PropertySets.Manager, Convert.ToString(DgvProprieta.Rows[6].Cells[1].Value));
                }

                // Azienda //
                if (DgvProprieta.Rows[7].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("DocumentSummaryInformation", ControlSave.PropertySets.Azienda, Convert.ToString(DgvProprieta.Rows[7].Cells[1].Value));
                }

                //////////////////////////////////////
                // Riepilogo informazioni progetto //
                ////////////////////////////////////

                // CodiceProgetto //
                if (DgvProprieta.Rows[8].Visible)
                {
                    // Rows 8 to 10 read ProjectInformation. Row 10 is also the base offset for the
                    // custom rows below.
                    bValBack = bValBack | GestioneCampoProprieta("ProjectInformation", ControlSave.PropertySets.DocumentNumber, Convert.ToString(DgvProprieta.Rows[8].Cells[1].Value));
                }

                // Edizione //
                if (DgvProprieta.Rows[9].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("ProjectInformation", ControlSave.PropertySets.Revision, Convert.ToString(DgvProprieta.Rows[9].Cells[1].Value));
                }

                // Progetto //
                if (DgvProprieta.Rows[10].Visible)
                {
                    bValBack = bValBack | GestioneCampoProprieta("ProjectInformation", ControlSave.PropertySets.ProjectName, Convert.ToString(DgvProprieta.Rows[10].Cells[1].Value));
                }


                ////////////////////////////////////////
                // Informazioni personalizzate //
                ////////////////////////////////////////


                // Controllo gli item delle informazioni personalizzate //
                if (Program.PR.Proprieta_Custom)
                {
                    /* Per ogni riga delle proprietà personalizzate */
                    //
                    for (int i = 1; i < Program.PR.CustomType.Length && !bErroreCustom; i++)
                    {
                        // Custom index i maps to grid row 10 + i (i = 1 gives row 11) and to
                        // Custom item i, so grid order and document order must match. The row
                        // index is stored before the checks, so when an error stops the loop
                        // nCustomErr already points at the offending row. Index 0 of CustomType is
                        // never used.
                        nCustomErr = 10 + i;

                        string sPropCustom = Convert.ToString(DgvProprieta.Rows[10 + i].Cells[1].Value);

                        // A type code with no case below is not compared at all.
                        switch (Program.PR.CustomType[i])
                        {
                            // Stringa //
                            case 31:
                                // Text values are compared as strings, with no validation.
                                bValBack = bValBack | (Convert.ToString(oDocumento.Properties("Custom").Item(i).Value) != sPropCustom);
                                break;

                            // Numero intero o cifra con decimali //
                            case 3:
                            case 5:
                                // A text that parses as an integer is compared as written with the
                                // document value's string.
                                if (int.TryParse(sPropCustom, out int outVal))
                                {
                                    bValBack = bValBack | (Convert.ToString(oDocumento.Properties("Custom").Item(i).Value) != sPropCustom);
                                }
                                else
                                {
                                    /* Fail_safe - sotto forma di if a far precedenza di scelta
                                     * .NET, con Sistema operativo e sistemi regionali
                                     * italiani, effettua la conversione: "." --> ",", (ma non sempre)
                                     * con Sistema operativo e sistemi regionali
                                     * inglesi, effettua la conversione: "," --> "."
                                     * (sempre, anche con editor tipo Note Pad o Word inglese)
                                     * (Verifica su PC 7.3 e PC 7.8) */
                                    //
                                    if (double.TryParse(",1", out double outDoub))
                                    {   // --> converte a "," decimale
                                        // The probe parses ",1" under the current culture. If that
                                        // succeeds, dots in the grid text become commas, otherwise
                                        // commas become dots; for example "2.5" becomes "2,5" in
                                        // the first case.
                                        if (sPropCustom.Contains("."))
                                        {
                                            sPropCustom = sPropCustom.Replace(".", ",");
                                        }
                                    }
                                    else
                                    {   // --> converte a "." decimale
                                        if (sPropCustom.Contains(","))
                                        {
                                            sPropCustom = sPropCustom.Replace(",", ".");
                                        }
                                    }
                                    /* fail_safe - se valore tipo stringa, segnalo l'errore */
                                    if (double.TryParse(sPropCustom, out outDoub))
                                    {
                                        // The normalized text, not the parsed number, is compared
                                        // with the document value's string. Text that still fails
                                        // to parse sets the error flag.
                                        bValBack = bValBack | (Convert.ToString(oDocumento.Properties("Custom").Item(i).Value) != sPropCustom);
                                    }
                                    else
                                    { bErroreCustom = true; }
                                }
                                break;

                            // Parola chiave bool //
                            case 11:
                                // Only text equal to Program.LI.si_ or Program.LI.no_ after
                                // ToLower is accepted. Anything else, an empty cell included, is
                                // an error.
                                if (sPropCustom.ToLower() == Program.LI.si_ | sPropCustom.ToLower() == Program.LI.no_)
                                {
                                    // The grid word is turned into "True" or "False" and compared
                                    // as a bool with the stored value.
                                    bValBack = bValBack | (Convert.ToBoolean(oDocumento.Properties("Custom").Item(i).Value) != Convert.ToBoolean(sPropCustom.ToLower() == Program.LI.si_ ? "True" : "False"));
                                }
                                else
                                { bErroreCustom = true; }
                                break;

                            //  Data con ora //
                            case 64:
                                /* FAIL_SAFE*/
                                if (DateTime.TryParse(sPropCustom, out DateTime dateCustom))
                                {
                                    // The parsed date is not used. The grid text is compared with
                                    // what Program.Left returns for the stored value's string and
                                    // length 10.
                                    bValBack = bValBack | (Program.Left(Convert.ToString(oDocumento.Properties("Custom").Item(i).Value), 10) != sPropCustom);
                                }
                                else
                                { bErroreCustom = true; }
                                break;

                        }   // Fine CASE proprietà custom
                    }   // Fine FOR(CustomType)

                    if (!bErroreCustom)
                    {
                        // After a clean loop the error index goes back to zero; after an error it
                        // keeps the failing row.
                        nCustomErr = 0;
                    }
                }

                // Status and hardware are compared only when every custom value was valid.
                if (!bErroreCustom)
                {
                    //////////////////////////////////////
                    // Informazioni statistiche documento //
                    ////////////////////////////////////

                    // Stato //
                    bValBack = bValBack | (oDocumento.Properties("ExtendedSummaryInformation").Item(ControlSave.PropertySets.Status).Value != ComStato.SelectedIndex);
                    // The status comparison uses ComStato.SelectedIndex directly, so the combo
                    // item order must follow the status values. Read-only is requested only when
                    // the stored status is below 3 and the selected index is above 2: stored 1
                    // with selection 4 gives true, and stored 3 with selection 4 gives false.
                    // soloLettura is assigned nowhere else, so on every other path it keeps the
                    // caller's value.
                    soloLettura = (oDocumento.Properties("ExtendedSummaryInformation").Item(ControlSave.PropertySets.Status).Value < 3) & (ComStato.SelectedIndex > 2);

                    // Hardware file controllato solo per documenti PART e SHEET METAL //
                    if (proprietaDocument.Type == DocumentTypeConstants.igPartDocument |
                        proprietaDocument.Type == DocumentTypeConstants.igSheetMetalDocument)
                    {
                        // Only part and sheet metal documents compare the hardware flag with
                        // CheHardware. For assemblies and drafts it is ignored.
                        bValBack = bValBack | (oDocumento.HardwareFile != CheHardware.Checked);
                    }
                }

            }
            catch
            {
                // Any late-bound failure above shows a message naming this form's Text and returns
                // false, as if nothing had changed. nCustomErr may still hold a row index in that
                // case.
                MsgSelect.Msg(Program.LI.Msg_Titolo_069,
                              Program.NewLine(Program.LI.Msg_Text_067_1) + Text + Program.NewLine(Program.LI.Msg_Text_067_2),
                              4, 1, Program.LI.Ok, "", "", "");
                return false;
            }   // Fine TRY finale generale

            // Segnalazione del valore personalizzato non valido
            if (bErroreCustom)
            {
                // The name cell of the failing row must hold a string of at least four characters.
                // Its tag prefix picks an extra hint line, and any other prefix adds none.
                string sTipo = (string)DgvProprieta.Rows[nCustomErr].Cells[0].Value;
                switch (sTipo.Substring(0, 4))
                {
                    case "[D] ":
                        sTipo = Program.NewLine(Program.LI.Msg_Text_068_2a);
                        break;
                    case "[?] ":
                        sTipo = Program.NewLine(Program.LI.Msg_Text_068_2b);
                        break;
                    case "[N] ":
                        sTipo = Program.NewLine(Program.LI.Msg_Text_068_2c);
                        break;
                    default:
                        sTipo = "";
                        break;
                }
                MsgSelect.Msg(Program.LI.Msg_Titolo_070,
                              Program.LI.Custom_ + DgvProprieta.Rows[nCustomErr].Cells[0].Value?.ToString() + Program.NewLine(Program.LI.Msg_Text_068_1) + sTipo,
                              5, 1, Program.LI.Annulla, "", "", "");
                // Focuses the value column of the invalid row so the user can correct it.
                DgvProprieta.CurrentCell = DgvProprieta[1, nCustomErr];
                // An invalid entry returns true, so the caller sees both a change and a nonzero
                // nCustomErr.
                return true;
            }

            // Valore di ritorno
            return bValBack;
        }

    }
}
