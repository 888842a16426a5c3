/*
 * Fills the properties window for one Solid Edge document and works out which drawing or model
 * file is linked to it. ProprietaFile first resets every control, then resolves the document (the
 * active one unless Tag is set) and casts it to a late-bound object. It then looks for the linked
 * file, either through the add-in's lookup or by scanning open unsaved drawings, and picks an icon
 * index for the link button. If ProprietaSoloLettura allows it, ten fixed summary/project rows and
 * then one row per custom property are loaded into DgvProprieta, along with the status text,
 * status image and hardware flag. Finally the filter combo boxes are refilled and
 * SetOkRicaricaButton runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SolidEdgeAssembly;
using SolidEdgeFramework;
using SolidEdgePart;
using SolidEdgeDraft;

namespace RaldeRo
{
    public partial class FrmProprieta : Form
    {
        /// <summary>
        /// localVediProp is a visibility mask for the ten fixed rows: the character at a row's
        /// index must be "1" for that row to show. For example, "1101111111" hides the third row
        /// (author). A mask shorter than ten characters makes Substring throw, and the inner catch
        /// handles it.
        /// </summary>
        public void ProprietaFile(string localVediProp)
        {
            // Every call starts from a fully cleared form, so nothing from the previous document
            // (rows, editors, status, linked file, title) survives into this one.
            posSelFiltri_Gr.Vedi = false;
            posSelFiltri_Fi.Vedi = false;
            ComFilti_Gr.Visible = false;
            ComFilti_Fi.Visible = false;
            DgvProprieta.Rows.Clear();
            CheHardware.Visible = false;
            ComStato.Visible = false;
            PicStato.Visible = false;
            // fileCollegato, file3D and fileValido are form fields shared with the rest of the
            // class; they are set here before any early return, so they are defined even when
            // Solid Edge is missing.
            fileCollegato = "";
            file3D = true;
            fileValido = false;
            RicTexEdit.Visible = false;
            RicTexEdit.Text = "";
            // The three inline editors are hidden and their Tag set to -1, so none of them stays
            // attached to a row of the previous grid.
            RicTexEdit.Tag = -1;
            DatData.Visible = false;
            DatData.Tag = -1;
            PanSiNo.Visible = false;
            PanSiNo.Tag = -1;
            // The title is reset to the base text here, and the file name is appended further
            // down, so repeated calls do not pile up names.
            Text = Program.LI.Proprieta_File_1;
            TexPercorso.Text = "";
            ButFileCollegato.Enabled = false;
            ButFileCollegato.BackgroundImage = null;
            LabFileInUsoLb.Visible = false;

            // The grid is placed 24 pixels below the path label and stretched to one pixel above
            // PanStato. For example, label top 10 and PanStato top 400 give grid top 34 and height
            // 400 - 35 = 365.
            int Int_Bordo_Top = LabPercorso.Top + 24;
            DgvProprieta.Top = Int_Bordo_Top;
            DgvProprieta.Height = PanStato.Top - (1 + Int_Bordo_Top);
            CheHardware.Visible = false;
            ButOk.ForeColor = SystemColors.ControlText;
            try
            {
                // With no Solid Edge session, undo/redo are hidden and ProprietaAttVerifica(true)
                // runs. The return inside the try also skips the combo refill and
                // SetOkRicaricaButton at the end of the method.
                if (Program.FrPrincipale.Se_Application == null)
                {
                    ButUndo.Visible = false;
                    ButRedo.Visible = false;
                    ProprietaAttVerifica(true);
                    return;
                }
                // A null Tag means "show the active document". Otherwise the proprietaDocument
                // already held by the form is used, so a caller that sets Tag must assign that
                // field first.
                if (Tag == null)
                {
                    proprietaDocument = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                }
                // esplora is dynamic so that Properties, FullName, ModelLinks and HardwareFile can
                // be called the same way on every document type. For any type other than the four
                // cases it stays null, and the first member call throws into the outer catch,
                // leaving the cleared form.
                dynamic esplora = null;
                // nIcona indexes ImlListView: 0, 1 and 2 for an assembly, part or sheet metal
                // document. A drawing gets 3, 4 or 5 according to its linked model's extension. 6
                // is added when the link comes from, or belongs to, an unsaved drawing.
                int nIcona = 0;
                switch (proprietaDocument.Type)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:
                        esplora = (AssemblyDocument)proprietaDocument;
                        nIcona = 0;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                        esplora = (PartDocument)proprietaDocument;
                        nIcona = 1;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                        esplora = (SheetMetalDocument)proprietaDocument;
                        nIcona = 2;
                        break;
                    case SolidEdgeFramework.DocumentTypeConstants.igDraftDocument:
                        esplora = (DraftDocument)proprietaDocument;
                        break;
                }
                // Models look for their drawing; drawings take their model from their first model
                // link.
                if (proprietaDocument.Type != SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
                {
                    string tex_Document = "";
                    // If reading the revision property fails, tex_Document stays empty and the
                    // lookup below runs without a revision.
                    try
                    {
                         tex_Document = esplora.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                         if (Program.CS.RevisionUse_Trim) tex_Document = tex_Document.Trim();
                       

                    }
                    catch
                    {
                    }
                    // The lookup receives the filtered model path and the trimmed revision; an
                    // empty result means no linked drawing was found, which the next test relies
                    // on.
                    fileCollegato = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(esplora.FullName), (tex_Document ?? "").Trim());

                    // Only when the lookup finds nothing and ContrTavoleNoSave is on are the open
                    // documents scanned for a drawing not yet saved to disk.
                    if (Program.CS.C3D.ContrTavoleNoSave & fileCollegato == "")
                    {   // Cerca attraverso la lista dei documenti se il file 3D correte ha una tavola aperta
                        var nDocNum = Program.FrPrincipale.Se_Application != null ? Program.FrPrincipale.Se_Application.Documents.Count : 0;
                        dynamic doc_Esplora = null;
                        DraftDocument Tavola = null;

                        // The Solid Edge Documents collection is indexed from 1, so the loop runs
                        // 1..Count inclusive.
                        for (int gIndice = 1; gIndice <= nDocNum; gIndice++)
                        {
                           

                              doc_Esplora = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(gIndice);


                            if (doc_Esplora.Type == 2) // Attraverso la tavola
                            {
                                Tavola = (DraftDocument)doc_Esplora;
                                // A drawing qualifies only if it has no path (never saved) and at
                                // least one model link. Its first link is compared with this
                                // document's full name, and the first match wins because of the
                                // break.
                                if (Tavola.Path == "" & Tavola.ModelLinks.Count > 0)
                                {
                                    string ptFileNameModeli;
                                    ptFileNameModeli = ptFileNameModeli = Program.PR.FILTRANOMEFILE(Tavola.ModelLinks.Item(1).FileName);
                                    if (proprietaDocument.FullName == ptFileNameModeli)
                                    {
                                        fileCollegato = Tavola.FullName;
                                        nIcona = nIcona + 6;
                                        // fileValido is set directly because an unsaved drawing
                                        // has no file on disk for File.Exists to find. Its icon is
                                        // the model's icon plus 6; for example, a part gives 1 + 6
                                        // = 7.
                                        fileValido = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Reached when the lookup returned a path or the scan is turned off; with
                        // an empty fileCollegato File.Exists returns false and the link button
                        // stays disabled.
                        fileValido = File.Exists(fileCollegato);
                    }
                }
                else
                {
                    // file3D false marks the document as a drawing for the rest of the form.
                    file3D = false;
                    if (esplora.ModelLinks.Count > 0)
                    {
                        // A drawing's model link is used only if the drawing has been saved or
                        // ContrTavoleNoSave is on. n_NonApri adds 6 for an unsaved drawing; for
                        // example, an unsaved drawing of a .par file gives 4 + 6 = 10.
                        if (esplora.Path != "" | Program.CS.C3D.ContrTavoleNoSave)
                        {
                            int n_NonApri = esplora.Path != "" ? 0 : 6;
                            fileCollegato = Program.PR.FILTRANOMEFILE(esplora.ModelLinks.Item(1).FileName);

                            // The extension is lowercased so ".PAR" and ".par" both match. Any
                            // other extension leaves nIcona at 0.
                            switch (Path.GetExtension(fileCollegato).ToLower())
                            {
                                case ".asm":
                                    nIcona = 3 + n_NonApri;
                                    break;
                                case ".par":
                                    nIcona = 4 + n_NonApri;
                                    break;
                                case ".psm":
                                    nIcona = 5 + n_NonApri;
                                    break;
                            }
                        }
                    }
                    // With no model links fileCollegato is still empty, so File.Exists gives false
                    // and the button is disabled.
                    fileValido = File.Exists(fileCollegato);
                }
                // The button's enabled state and image are taken from fileValido as it stands
                // here; the later assignment at the end of the try does not change them.
                ButFileCollegato.Enabled = fileValido;
                if (ButFileCollegato.Enabled)
                {
                    ButFileCollegato.BackgroundImage = ImlListView.Images[nIcona];
                }
                else
                {
                    ButFileCollegato.BackgroundImage = null;
                }

                TexPercorso.Text = Program.PR.FILTRANOMEFILE(esplora.FullName);
                string tx_Ricerca = Program.PR.FILTRANOMEFILE(esplora.FullName);
                // When ProprietaSoloLettura returns true, no rows are loaded and the grid stays
                // empty, which in turn disables CheCustom below.
                bool buffer1 = ProprietaSoloLettura(tx_Ricerca);
                Text = Text + Path.GetFileName(TexPercorso.Text);
                // The grid is hidden while rows are added and shown again only after loading; an
                // exception escaping to the outer catch leaves it hidden.
                DgvProprieta.Visible = false;

                // -1 means no grid row holds the configured group or file filter property; each
                // row below may claim the index.
                posSelFiltri_Gr.Index = -1;
                posSelFiltri_Fi.Index = -1;


                if (!buffer1)
                {
                    // Rows 0 to 9 are always added in this fixed order, so the row index matches
                    // the position of its character in localVediProp. Any failure reading a
                    // property set jumps to VerificaPropertySets(true) and leaves the rows added
                    // so far.
                    try
                    {
                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Titolo, (string)esplora.Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Titolo).Value);
                        // Fixed rows get an azure name cell so they can be told apart from the
                        // silver custom rows below.
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Titolo)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Titolo)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Oggetto, (string)esplora.Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Oggetto).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Oggetto)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Oggetto)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Autore, (string)esplora.Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Autore).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Autore)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Autore)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.ParoleChiave, (string)esplora.Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.ParoleChiave).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.ParoleChiave)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.ParoleChiave)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        // The comments row uses the form's own label tx_Commenti and is the only
                        // multi-line row: it wraps and takes its height from hPropCommenti.
                        DgvProprieta.Rows.Add(tx_Commenti, (string)esplora.Properties("SummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Commenti).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Height = hPropCommenti;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        // With a single comment line the text is centred vertically; with more
                        // lines it is anchored to the top so the first line stays visible.
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].Style.Alignment = Program.PR.Proprieta_RigheCommenti == 1 ? DataGridViewContentAlignment.MiddleLeft : DataGridViewContentAlignment.TopLeft;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Commenti)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Commenti)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Categoria, (string)esplora.Properties("DocumentSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Categoria).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Categoria)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Categoria)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Manager, (string)esplora.Properties("DocumentSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Manager).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Manager)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Manager)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Azienda, (string)esplora.Properties("DocumentSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Azienda).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Azienda)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Azienda)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.DocumentNumber, (string)esplora.Properties("ProjectInformation").Item(ControlSaveDL.ControlSave.PropertySets.DocumentNumber).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.DocumentNumber)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.DocumentNumber)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.Revision, (string)esplora.Properties("ProjectInformation").Item(ControlSaveDL.ControlSave.PropertySets.Revision).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.Revision)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.Revision)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        DgvProprieta.Rows.Add(ControlSaveDL.ControlSave.PropertyLinguaSet.ProjectName, (string)esplora.Properties("ProjectInformation").Item(ControlSaveDL.ControlSave.PropertySets.ProjectName).Value);
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.MediumTurquoise;
                        DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = localVediProp.Substring(DgvProprieta.Rows.Count - 1, 1) == "1";
                        if (Program.CS.SEst.InvioFiltro_Gr_Name == ControlSaveDL.ControlSave.PropertySets.ProjectName)
                        {
                            posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                        }
                        if (Program.CS.SEst.InvioFiltro_Fi_Name == ControlSaveDL.ControlSave.PropertySets.ProjectName)
                        {
                            posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                        }

                        // CustomType is sized Count + 1 so it can be indexed with the same 1-based
                        // index as the Custom collection; slot 0 is never filled. For example,
                        // three custom properties give an array of length 4 and rows 10, 11 and
                        // 12.
                        Program.PR.CustomType = new int[esplora.Properties("Custom").Count + 1];
                        for (int nIndice = 1; nIndice <= esplora.Properties("Custom").Count; nIndice++)
                        {
                            string tx_Name = esplora.Properties("Custom").Item(nIndice).Name;
                            string tx_Value = Convert.ToString(esplora.Properties("Custom").Item(nIndice).Value);
                            Program.PR.CustomType[nIndice] = esplora.Properties("Custom").Item(nIndice).Type;
                            // Some types get a prefix in the displayed name: "[D]" for 64, "[?]"
                            // for 11 and "[N]" for 3 and 5. Dates are cut to their first ten
                            // characters and booleans become the localized yes/no. Any other type
                            // is shown unchanged.
                            switch (Program.PR.CustomType[nIndice])
                            {
                                case 64: // Date()
                                    tx_Name = "[D] " + tx_Name;
                                    tx_Value = Program.Left(tx_Value, 10);
                                    break;
                                case 11: // Boolean()
                                    tx_Name = "[?] " + tx_Name;
                                    tx_Value = tx_Value.ToLower() == "true" ? Program.LI.Si : Program.LI.No;
                                    break;
                                case 3:
                                case 5:
                                    tx_Name = "[N] " + tx_Name;
                                    break;
                                case 31: // String()
                                    break;
                            }
                            // The row name keeps the prefix, so later name comparisons, including
                            // the filter checks below, see "[D] Name" rather than the plain
                            // property name.
                            DgvProprieta.Rows.Add(tx_Name, tx_Value);
                            try
                            {
                                // The value is written back onto itself to test whether it can be
                                // set. If the write throws, the value cell is made read-only and
                                // coloured to show it cannot be edited.
                                esplora.Properties("Custom").Item(nIndice).Value = esplora.Properties("Custom").Item(nIndice).Value;
                            }
                            catch
                            {
                                DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].ReadOnly = true;
                                DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].Style.BackColor = Color.WhiteSmoke;
                                DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].Style.ForeColor = Color.OrangeRed;
                            }
                            // A custom row takes a filter position only if no fixed row already
                            // did, and only the first matching custom row counts. Because tx_Name
                            // carries the prefix, a filter name must include it to match a typed
                            // property.
                            if (posSelFiltri_Gr.Index == -1 & Program.CS.SEst.InvioFiltro_Gr_Name == tx_Name)
                            {
                                posSelFiltri_Gr.Index = DgvProprieta.Rows.Count - 1;
                                // The filter combo is enabled only when the matched value cell is
                                // editable; fixed-row matches leave the combo's enabled state as
                                // it was.
                                ComFilti_Gr.Enabled = !DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].ReadOnly;
                            }
                            if (posSelFiltri_Fi.Index == -1 & Program.CS.SEst.InvioFiltro_Fi_Name == tx_Name)
                            {
                                posSelFiltri_Fi.Index = DgvProprieta.Rows.Count - 1;
                                ComFilti_Fi.Enabled = !DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[1].ReadOnly;
                            }

                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.BackColor = Color.Silver;
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Cells[0].Style.SelectionBackColor = Color.Gray;
                            // Custom rows ignore localVediProp; their visibility follows only the
                            // CheCustom check box.
                            DgvProprieta.Rows[DgvProprieta.Rows.Count - 1].Visible = CheCustom.Checked;
                        }

                        // The status value is used both for the text shown in ComStato and as the
                        // index into ImlStato. An index outside the image list throws after the
                        // text is already set, and the inner catch then handles it.
                        int tag = esplora.Properties("ExtendedSummaryInformation").Item(ControlSaveDL.ControlSave.PropertySets.Status).Value;
                        ComStato.Text = Program.PR.ProprietaStatoTx(tag);
                        // The hardware flag is read and shown only for part and sheet metal
                        // documents; for assemblies it stays hidden from the reset at the top.
                        if (proprietaDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igPartDocument | proprietaDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument)
                        {
                            CheHardware.Checked = esplora.HardwareFile;
                            CheHardware.Visible = true;
                        }
                        PicStato.Image = ImlStato.Images[tag];
                    }
                    catch
                    {
                        Program.FrPrincipale.VerificaPropertySets(true);
                    }
                }

                // Reached only if nothing escaped to the outer catch. The filter markers are shown
                // and positioned at the row indexes found above, and EvitaSelezione runs after
                // loading.
                DgvProprieta.Visible = true;
                posSelFiltri_Gr.Vedi = true;
                posSelFiltri_Fi.Vedi = true;
                SetPosizioneSelFiltri();
                EvitaSelezione();
                // fileValido is forced true here after the link button has already taken its state
                // from the earlier value.
                fileValido = true;
            }
            catch
            {
            }

            // The custom check box is usable only when the grid holds rows, so a document whose
            // rows were not loaded leaves it disabled.
            CheCustom.Enabled = DgvProprieta.Rows.Count != 0;
            // Both filter combo boxes are cleared and refilled from the configured action arrays
            // on every call, so their items never duplicate across documents.
            ComFilti_Gr.Items.Clear();
            for (int n = 0; n <= Program.CS.FiltriAzione_Gr.Length - 1; n++)
            {
                ComFilti_Gr.Items.Add(Program.CS.FiltriAzione_Gr[n]);
            }
            ComFilti_Fi.Items.Clear();
            for (int n = 0; n <= Program.CS.FiltriAzione_Fi.Length - 1; n++)
            {
                ComFilti_Fi.Items.Add(Program.CS.FiltriAzione_Fi[n]);
            }


            // Runs on every path except the early return for a missing Solid Edge session,
            // including after a swallowed exception.
            SetOkRicaricaButton();
        }

    }
}
