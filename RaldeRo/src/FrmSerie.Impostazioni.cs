/*
 * Loads the series dialog from the active Solid Edge document and snapshots its grid so it can be
 * rebuilt later. CaricaImpostazioniForm enables the controls only for a part or sheet-metal
 * document and queries its variables. It fills the name lists and, when the saved snapshot belongs
 * to the same file, rebuilds the grid from it. SalvaImpostazioniForm writes that snapshot into the
 * shared Serie and WColonne fields, which CaricaImpostazioniForm reads back; fullname records
 * which file the snapshot came from. SetIncremento switches between increment mode and per-column
 * mode, and CaricaComNomi refills the name list for the chosen type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static RaldeRo.FrmSerie;
using Win = System.Windows;
using WinF = System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// siDoc set to false skips the document and leaves the dialog disabled; setPercorso fills
        /// the path box from the document's folder and disables ButRicNativo.
        /// </summary>
        public void CaricaImpostazioniForm(bool siDoc = true, bool setPercorso = false)
        {
            WinF.Cursor.Current = Cursors.WaitCursor;
            WinF.Application.UseWaitCursor = true;

            SolidEdgeFramework.Variables variables = null;
            PanEdit.Visible = false;
            RicTexEdit.Text = "";
            RicTexEdit.Tag = -1;
            
            try
            {
                // siDoc is cleared here and set back only for part or sheet-metal documents, so
                // any other active document type leaves everything disabled. Exceptions in this
                // block are swallowed.
                if (siDoc & Program.FrPrincipale.Se_Application.Documents.Count > 0)
                {
                    siDoc = false;
                    document_ = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                    switch (document_.Type)
                    {
                        case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                            siDoc = true;
                            variables = (SolidEdgeFramework.Variables)((SolidEdgePart.PartDocument)document_).Variables;
                            break;
                        case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                            siDoc = true;
                            variables = (SolidEdgeFramework.Variables)((SolidEdgePart.SheetMetalDocument)document_).Variables;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
            
            TexPercorso.Enabled = siDoc;
            ButSelDirectory.Enabled = siDoc;
            if (setPercorso) ButRicNativo.Enabled = false;
            TolStrAzione.Enabled = siDoc;
            DgvMatrice.Enabled = siDoc;
            GroOperando.Enabled = siDoc;
            GroNomeFile.Enabled = siDoc;
            GroIncremento.Enabled = siDoc;
            GroOpzioni.Enabled = siDoc;
            CheSalvaInvio.Enabled = siDoc;
            // The send-on-save group also needs the Serie_SalvaInvio setting, not just a usable
            // document.
            GroSalvaInvio.Enabled = siDoc && Program.PR.Serie_SalvaInvio;
            CheIncremento.Enabled = siDoc;
            ChePropFormule.Enabled = siDoc;
            LabAggTipi.Enabled = siDoc;
            ComAggiornaTipi.Enabled = siDoc;
            CheSovrascrivi.Enabled = siDoc;
            // Saving the series file stays possible without a document when the application is
            // suspended or when neither C3D nor SEst is globally active. Image 0 of ImgList marks
            // the enabled state and image 1 the disabled state.
            ButSalvaSerieFile.Enabled = siDoc || Program.CS.SospendiApplicazione || (!Program.CS.C3D.ActiveGlobal && !Program.CS.SEst.ActiveGlobal);
            ButSalvaSerieFile.Image = ImgList.Images[ButSalvaSerieFile.Enabled ? 0 : 1];
            ButAzione.Enabled = siDoc;
            ComAggiornaTipi.SelectedIndex = comAggiornaTipi;

            if (siDoc)
            {
                try
                {
                    // The query uses the "*" pattern and both name and type options, so every
                    // variable and dimension of the document is listed in one call.
                    variableList_ = (SolidEdgeFramework.VariableList)variables.Query(
                        "*",
                        SolidEdgeConstants.VariableNameBy.seVariableNameByBoth,
                        SolidEdgeConstants.VariableVarType.SeVariableVarTypeBoth);

                    // The units are read before the variables and properties are loaded.
                    // CaricaComNomi runs last because it depends on ComTipo already being set. Any
                    // failure in this block treats the document as unusable.
                    UnitaMisuraDocumento();
                    CaricaVariabili();
                    CaricaProprieta();
                    ComTipo.SelectedIndex = 0;
                    if (ComNome.Items.Count > 0) ComNome.SelectedIndex = 0;
                    ComNomeFile.SelectedIndex = 0;
                    CaricaComNomi();
                }
                catch
                {
                    siDoc = false;
                }
            }

            // When there is no usable document, the variable dictionary is emptied so no stale
            // values from an earlier document remain.
            if (!siDoc) variabili_SE.Clear();

            DgvMatrice.Rows.Clear();
            DgvMatrice.ContextMenuStrip = null;
            // The first three columns are fixed and are kept. File columns from index 3 on are
            // removed from the end backwards so the remaining indices stay valid.
            for (int i = DgvMatrice.Columns.Count - 1; i > 2; i--) DgvMatrice.Columns.RemoveAt(i);
            try
            {
                // The snapshot is restored only if it was taken from this same file, compared
                // through FILTRANOMEFILE as fullname was stored.
                if ((Serie != null) && siDoc && (fullname == Program.PR.FILTRANOMEFILE(document_.FullName)))
                {
                    // This one buffer is reused for every data row and holds one entry per column.
                    string[] rig = new string[Serie.GetLength(1)];

                    for (int i = 0; i < Serie.GetLength(0); i++)
                    {
                        for (int j = 0; j < Serie.GetLength(1); j++)
                        {
                            // Row 0 of Serie holds the header texts. For example, a snapshot five
                            // columns wide recreates columns 3 and 4, named "3" and "4" after the
                            // column count at the moment each is added.
                            if (i == 0)
                            {
                                if (j > 2)
                                {
                                    DgvMatrice.Columns.Add(Convert.ToString(DgvMatrice.Columns.Count), Serie[i, j, 0]);
                                    DgvMatrice.Columns[DgvMatrice.Columns.Count - 1].Resizable = DataGridViewTriState.True;
                                    DgvMatrice.Columns[DgvMatrice.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                                }
                                // Column 2 has no stored width, so it keeps its current width.
                                if (j != 2) DgvMatrice.Columns[j].Width = WColonne[j];
                            }
                            else rig[j] = Serie[i, j, 0];
                        }

                        // Rows 1 onward are data rows. Their first two cells are tinted to set
                        // them apart from the value cells.
                        if (i > 0)
                        {
                            DgvMatrice.Rows.Add(rig);
                            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[0].Style.BackColor = Color.Azure;
                            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[1].Style.BackColor = Color.Azure;
                        }
                    }

                    ChePrCustom.Checked = chePrCustom;
                    TexNomeFile.Text = texNomeFile;
                    ComNomeFile.SelectedIndex = comNomeFile;
                    TexQuantita.Text = texQuantita;
                    TexSeparatore.Text = texSeparatore;
                    TexTestoNome.Text = texTesto;
                    TexIncremento.Text = texIncremento;
                    TexMaschera.Text = texMaschera;
                    CheMascheraDx.Checked = cheMascheraDx;
                    TexValoreStart.Text = texValoreStart;
                    CheIncCampi.Checked = cheIncCampi;
                    CheNumero.Checked = cheNumero;
                    CheAlfabeticoMa.Checked = cheAlfabeticoMa;
                    CheAlfabeticoMi.Checked = cheAlfabeticoMi;
                }

                if (siDoc)
                {
                    // fullname is updated only after the comparison above, so the next call checks
                    // against this document.
                    fullname = Program.PR.FILTRANOMEFILE(document_.FullName);
                    Text = Program.LI.Serie_Di_ + Path.GetFileName(fullname);
                    LabNomeFileTx.Text = Path.GetFileNameWithoutExtension(fullname);

                    if (setPercorso)
                    {
                        TexPercorso.Text = Path.GetDirectoryName(fullname);
                    }

                    // The series file is loaded before SetIncremento, so column visibility
                    // reflects the checkbox state after loading.
                    LoadSerieFile();
                    SetIncremento();
                }
                else
                {
                    fullname = "";
                    Text = Program.LI.Serie_Di_;
                    LabNomeFileTx.Text = "";
                    TexPercorso.Text = "";
                }
            }
            catch
            {
                fullname = "";
                Text = Program.LI.Serie_Di_;
                LabNomeFileTx.Text = "";
                TexPercorso.Text = "";
            }

            // With the three fixed columns plus two file columns, the label shows 5 - 2 = 3.
            LabNumeroFile.Text = Program.LI.File_N_ + Convert.ToString(DgvMatrice.Columns.Count - 2);
            // A new row can be added only when a non-blank name is selected in an enabled name
            // list.
            bool attiva = (siDoc && ComNome.Enabled && ComNome.Text.Trim() != "" ? true : false);
            ButNuovaRiga.Enabled = attiva;
            // Paste and the arithmetic operators always start disabled here, whatever state they
            // had before.
            ButIncolla.Enabled = false;
            RadPiu.Enabled = false;
            RadMeno.Enabled = false;
            RadPer.Enabled = false;
            RadDiviso.Enabled = false;
            WinF.Cursor.Current = Cursors.Default;
            WinF.Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Discards pending edits by copying each stored Valore into both the new and temporary
        /// values of every variable and property. Each updated entry is written back under its key,
        /// so the loops walk a copy of each collection.
        /// </summary>
        private void RestProprietaVariabili()
        {
            DatiVariabili dati_V;
            foreach (KeyValuePair<string, DatiVariabili> kvp in variabili_SE.ToList())
            {
                dati_V = kvp.Value;
                dati_V.ValoreNewVar = dati_V.Valore;
                dati_V.ValoreTempVar = dati_V.Valore;
                variabili_SE[Convert.ToString(kvp.Key)] = dati_V;
            }

            DatiProprieta dati_P;
            foreach (KeyValuePair<string, DatiProprieta> kvp in proprieta_SE.ToList())
            {
                dati_P = kvp.Value;
                dati_P.ValoreNewPro = dati_P.Valore;
                dati_P.ValoreTempPro = dati_P.Valore;
                proprieta_SE[Convert.ToString(kvp.Key)] = dati_P;
            }
        }

        /// <summary>
        /// Captures the grid into Serie, sized rows + 1 by columns by 2. Row 0 holds the headers,
        /// and only the first layer of the last dimension is filled. For example, 4 rows and 5
        /// columns give a [5,5,2] array. Column 2's width is left unrecorded, matching the restore
        /// step.
        /// </summary>
        private void SalvaImpostazioniForm()
        {
            WColonne = new int[DgvMatrice.Columns.Count];
            Serie = new string[DgvMatrice.Rows.Count + 1, DgvMatrice.Columns.Count, 2];
            for (int i = 0; i <= DgvMatrice.Rows.Count; i++)
            {
                for (int j = 0; j < DgvMatrice.Columns.Count; j++)
                {
                    if (i == 0)
                    {
                        Serie[i, j, 0] = DgvMatrice.Columns[j].HeaderText;
                        if (j != 2) WColonne[j] = DgvMatrice.Columns[j].Width;
                    }
                    else
                    {
                        // Cell values are cast as strings, so an empty cell is stored as null.
                        Serie[i, j, 0] = (string)DgvMatrice.Rows[i - 1].Cells[j].Value;
                    }
                }
            }
        }

        /// <summary>
        /// Column 2 is shown only in increment mode and the file columns from 3 on only in column
        /// mode. The note text and group boxes switch along with them.
        /// </summary>
        private void SetIncremento()
        {
            bool sInc = CheIncremento.Checked;
            LabNota.Text = sInc ? Program.LI.Nota_Salva_Serie_Inc : Program.LI.Nota_Salva_Serie_Col;
            GroIncremento.Visible = sInc;
            GroIncremento.Enabled = sInc;
            GroNomeFile.Visible = !sInc;
            GroNomeFile.Enabled = !sInc;

            for (int i = 2; i < DgvMatrice.Columns.Count; i++)
            {
                if (i == 2) DgvMatrice.Columns[i].Visible = sInc;
                else DgvMatrice.Columns[i].Visible = !sInc;
            }
        }

        private void CaricaComNomi()
        {
            bool bTest = false;
            bool attiva;
            try
            {
                // ComTipo indexes 0 and 1 select variable lists. Higher indexes select properties,
                // and only these can enable the custom-property checkbox.
                if (ComTipo.SelectedIndex < 2)
                {
                    ChePrCustom.Enabled = false;
                    CaricaComNomi_Variabili(ComTipo.SelectedIndex);
                    if (ComNome.Items.Count > 0)
                    {
                        LabNome.Enabled = true;
                        ComNome.Enabled = true;
                        ComNome.SelectedIndex = 0;
                    }
                    else
                    {
                        LabNome.Enabled = false;
                        ComNome.Enabled = false;
                    }
                }
                else
                {
                    bool pTest = CaricaComNom_Proprieta(ChePrCustom.Checked);
                    if (ComNome.Items.Count > 0)
                    {
                        LabNome.Enabled = true;
                        ComNome.Enabled = true;
                        ComNome.SelectedIndex = 0;
                        // The checkbox is enabled only when CaricaComNom_Proprieta reports true.
                        ChePrCustom.Enabled = pTest;
                    }
                    else
                    {
                        LabNome.Enabled = false;
                        ComNome.Enabled = false;
                        ChePrCustom.Enabled = false;
                    }
                }
            }
            catch
            {
                // A failure while filling the list leaves the new-row button disabled.
                bTest = true;
            }
            attiva = (!bTest && ComNome.Enabled && ComNome.Text.Trim() != "" ? true : false);
            // Trim removes the trailing space, so the searches look for "[F]" and "[!]" anywhere
            // in the name. A name containing either one cannot start a new row.
            ButNuovaRiga.Enabled = attiva &&
               (ComNome.Text.IndexOf("[F] ".Trim()) == -1) &&
                ComNome.Text.IndexOf("[!] ".Trim()) == -1;
        }
    }
}
