/*
 * Reads two custom properties, a group and a filter, from the given document (for a drawing, from
 * the model of its first model link) and shows them in two toolbar boxes, then enables toolbar
 * tools by the type of the application's active document. The property reads and the tool enabling
 * are independent: the first uses theDocument, the second uses Se_Application.ActiveDocument, so
 * the two can differ. When asked and not yet done, it also clears the filter highlight and the
 * open-file button, here and on the multi form if that is open.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        /// <summary>
        /// A null theDocument is allowed and leaves every flag at its default, but a non-null
        /// object that is not a SolidEdgeDocument makes the cast below throw outside any try.
        /// </summary>
        public void AggiornaBarra(bool @set, object theDocument, bool setFiltroAttivo)
        {
            // c, e and f default so that, if the properties are never read, both property boxes
            // end up disabled with empty text.
            bool c = false;
            bool e = true;
            bool f = true;
            string h = "";
            string i = "";
            SolidEdgeFramework.SolidEdgeDocument n = (SolidEdgeFramework.SolidEdgeDocument) theDocument;

            // By C# precedence this is (FiltriVedi && !SospendiApplicazione) || (C3D.Active |
            // SEst.Active), so either module being active is enough to read the properties.
            if (Program.PR.DatiBarra.FiltriVedi && !Program.CS.SospendiApplicazione || Program.CS.C3D.Active | Program.CS.SEst.Active)
            {
                if (n != null)
                {
                    // Drawings get c false, so their property boxes stay disabled even when a
                    // value is read through the model link.
                    c = !(n.Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument);

                    try
                    {
                        switch (n.Type)
                        {
                            case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                                // With InvioFiltro_NoDraft set, a drawing leaves i empty;
                                // otherwise any failure along the ModelLinks chain is caught
                                // below.
                                if (!Program.CS.SEst.InvioFiltro_NoDraft)
                                    i = ((SolidEdgeDraft.DraftDocument) n).ModelLinks.Item(1).ModelDocument.Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                                i = ((SolidEdgePart.PartDocument) n).Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                i = ((SolidEdgePart.SheetMetalDocument) n).Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                                i = ((SolidEdgeAssembly.AssemblyDocument) n).Properties(Program.CS.SEst.InvioFiltro_Gr_Type).Item(Program.CS.SEst.InvioFiltro_Gr_Name).Value;
                                break;
                        }
                    }
                    catch
                    {
                        // i keeps its empty value here because the assignment is the last step of
                        // each case.
                        e = false;
                    }

                    // A separate try means a missing group property does not stop the filter
                    // property from being read.
                    try
                    {
                        switch (n.Type)
                        {
                            case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                                if (!Program.CS.SEst.InvioFiltro_NoDraft)
                                    h = ((SolidEdgeDraft.DraftDocument) n).ModelLinks.Item(1).ModelDocument.Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                                h = ((SolidEdgePart.PartDocument) n).Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                h = ((SolidEdgePart.SheetMetalDocument) n).Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                                h = ((SolidEdgeAssembly.AssemblyDocument) n).Properties(Program.CS.SEst.InvioFiltro_Fi_Type).Item(Program.CS.SEst.InvioFiltro_Fi_Name).Value;
                                break;
                        }
                    }
                    catch
                    {
                        f = false;
                    }
                }
            }

            // s true means no active document; if n is null these defaults stay, leaving only the
            // y-driven tools enabled.
            bool s = true;
            bool t = false;
            bool w = false;
            bool x = false;
            if (n != null)
            {
                try
                {
                    s = Se_Application.ActiveDocument == null;
                    if (!s)
                    {
                        switch (((SolidEdgeFramework.SolidEdgeDocument) Se_Application.ActiveDocument).Type)
                        {
                            case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                                t = true;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                                x = true;
                                break;
                            case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                            case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                w = true;
                                break;
                        }
                    }
                }
                catch
                {
                }
            }

            // Parsed as Suspend | (!C3D.ActiveGlobal & !SEst.ActiveGlobal); for example, suspended
            // with no document gives s true and y true, so SalvaCopia and Percorso still enable.
            bool y = Program.CS.SospendiApplicazione | !Program.CS.C3D.ActiveGlobal & !Program.CS.SEst.ActiveGlobal;
            TolButSalvaCopia.Enabled = !s | y;
            TolButPathFinder.Enabled = x;
            // Parsed as (!s & !t) | y: an active non-drawing document, or the y override.
            TolDropAttrAppunti.Enabled = !s & !t | y;
            TolButPathFinderDoctor.Enabled = x;
            TolButDraftSel.Enabled = x;
            TolButSalvaArchivio.Enabled = t;
            TolDropPercorso.Enabled = !s | y;
            // Unlike the neighbouring tools, SalvaInvio ignores y and needs an active document.
            TolButSalvaInvio.Enabled = !s;
            TolButSalvaSerie.Enabled = w | y;
            // The multi form's copies are mirrored only while it is open, since FrMultiSP is used
            // only then.
            if (Program.PR.FrmMultiAperta)
            {
                FrMultiSP.TolButDraftSel.Enabled = x;
                FrMultiSP.TolButSalvaInvio.Enabled = !s;
            }

            // Setting FiltroFileAttivo at the end makes this reset run once, skipping later calls
            // until that flag is cleared elsewhere.
            if (!FiltroFileAttivo & setFiltroAttivo)
            {
                // The visual reset runs only when the filter box still shows a highlight colour.
                if (TolStrPropFiltro.BackColor != SystemColors.Window)
                {
                    TolStrPropGruppo.BackColor = SystemColors.Window;
                    TolStrPropFiltro.BackColor = SystemColors.Window;
                    TolButApri.BackColor = SystemColors.Window;
                    TolButApri.Tag = "";
                    TolButApri.Text = AzioneFile.NO_FILE;
                    TolButApri.Enabled = false;
                    if (Program.PR.FrmMultiAperta)
                    {
                        FrMultiSP.TolButApri.Text = AzioneFile.NO_FILE;
                        FrMultiSP.TolButApri.Enabled = false;
                    }
                    Verifica3D("");
                }
                TolButPathFinder.Checked = false;
                FiltroFileAttivo = true;
                Program.PR.Salva_FileAttivo = true;
                ProprietaAttivo = true;
            }

            // Text is written even when the box is disabled, so a drawing can show a value in a
            // greyed-out box.
            TolStrPropGruppo.Text = i;
            TolStrPropGruppo.Enabled = c & e;
            TolStrPropFiltro.Text = h;
            TolStrPropFiltro.Enabled = c & f;
            // The suspension button stays usable while suspended so it can be switched back, or
            // when either module is globally active.
            TolButSospensione.Enabled = Program.CS.SospendiApplicazione | (Program.CS.C3D.ActiveGlobal | Program.CS.SEst.ActiveGlobal);
            if (@set)
                TolStrip.Focus();
        }
    }
}
