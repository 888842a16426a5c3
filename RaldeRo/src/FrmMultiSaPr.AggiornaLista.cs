/*
 * Keeps the ListView LisElementi in step with the shared BomItemsGlobal list in Program.PR and
 * with the documents open in Solid Edge. Column 4 of every row holds the full file path, and the
 * code uses it as the row key everywhere. Column 2's back colour marks the active document against
 * the other open ones, and column Col_NativoOrd holds each row's native order number. PulisciLista
 * re-reads document properties and recolours rows. AggiornaListaFiltri and AggiornaFileLista
 * reload the list through CaricaLista around that refresh, while FiltraLista decides per BomItem
 * whether a row is shown or only coloured. The selection helpers write the active row into
 * Program.PR.File_Attivo.
 */
using MsgFormSelect;
using SolidEdgeDraft;
using SolidEdgeFramework;
using ControlSaveDL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Mail;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Process = System.Diagnostics.Process;
using draftDoc = SolidEdgeDraft.DraftDocument;
using Application = System.Windows.Forms.Application;

namespace RaldeRo
{
    public partial class FrmMultiSaPr : Form
    {
        /// <summary>
        /// Rebuilds the list while keeping user state. Before the reload, selection and check marks
        /// are recorded by path; afterwards they are reapplied to whichever rows carry the same
        /// path, so they survive rows moving. With ricarica true, PulisciLista first refreshes
        /// properties, including those of closed files.
        /// </summary>
        private void AggiornaListaFiltri(bool ricarica = false)
        {
            string txChiave;
            int selezione;
            var selPrec = new Dictionary<string, int>();
            for (int i = 0; i < LisElementi.Items.Count; i++)
            {
                // Encodes row state as 1 for selected and 2 for checked, summed. A row that is
                // both selected and checked stores 1 + 2 = 3, which case 3 below restores as both.
                selezione = 0;
                if (LisElementi.Items[i].Selected == true) selezione = 1;
                if (LisElementi.Items[i].Checked == true) selezione += 2;
                if (selezione != 0)
                {
                    txChiave = LisElementi.Items[i].SubItems[4].Text;
                    // If two rows share a path, only the first row's state is kept.
                    if (!selPrec.ContainsKey(txChiave)) selPrec.Add(txChiave, selezione);
                }
            }

            var linFocus = LisElementi.FocusedItem;
            string delFile = "";

            // Outside list type 2, a focused and selected row is mapped through IndiceGlobalAttiva
            // to its BomItem. The path FileCollegatoBomItemEsist returns for it becomes delFile,
            // which is passed to CaricaLista.
            if (Program.PR.TipoLista != 2)
            {
                if (linFocus != null && linFocus.Index != -1 && linFocus.Selected)
                {
                    int indice = IndiceListaOrd(linFocus.Index);
                    indice = Program.PR.IndiceGlobalAttiva[indice];
                    var bomItem = Program.PR.BomItemsGlobal.ElementAt(indice);
                    delFile = Program.PR.FileCollegatoBomItemEsist(Program.PR.ListaDraft, bomItem);
                }
            }
            else
            {
                // In list type 2, the focused row's own path from column 4 is used as delFile.
                if (LisElementi.FocusedItem != null) delFile = LisElementi.Items[LisElementi.FocusedItem.Index].SubItems[4].Text;
            }

            // The preview is cleared before the rows are replaced and rebuilt by AggiornaAnteprima
            // at the end, once focus and selection are back.
            CancellaAnteprima();
            int indiceLinea;
            if (ricarica)
            {
                PulisciLista(false, false, true);
            }
            // CaricaLista returns a row index, or a negative value when there is no row to focus.
            indiceLinea = CaricaLista(true, delFile, false);
            SettaPulsanti();

            // In list type 2, the returned row becomes the active file in File_Attivo without
            // being selected, and every other row is deselected.
            if (indiceLinea >= 0 & Program.PR.TipoLista == 2) SelezionaLineaLista(indiceLinea, false);

            // Rows whose path was not recorded keep whatever state CaricaLista gave them. Recorded
            // paths no longer in the list are simply dropped.
            for (int i = 0; i < LisElementi.Items.Count; i++)
            {
                txChiave = LisElementi.Items[i].SubItems[4].Text;
                if (selPrec.ContainsKey(txChiave))
                {
                    selPrec.TryGetValue(txChiave, out selezione);
                    switch (selezione)
                    {
                        case 1:
                            LisElementi.Items[i].Selected = true;
                            break;
                        case 2:
                            LisElementi.Items[i].Checked = true;
                            break;
                        case 3:
                            LisElementi.Items[i].Selected = true;
                            LisElementi.Items[i].Checked = true;
                            break;
                    }
                }
            }

            // Any failure while scrolling to or focusing the returned row is ignored, so the
            // reload still finishes.
            if (indiceLinea >= 0)
            {
                try
                {
                    LisElementi.EnsureVisible(indiceLinea);
                    LisElementi.Items[indiceLinea].Focused = true;
                }
                catch
                {
                }
            }

            // In list type 2, Solid Edge's active document path is lower-cased, passed through
            // FILTRANOMEFILE and given the active colour. Any exception from these COM calls is
            // swallowed so the refresh carries on.
            if (Program.PR.TipoLista == 2)
            {
                try
                {
                    SelezionaFileAttivoLista(Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName.ToLower()));
                }
                catch
                {

                }
            }
            AggiornaAnteprima();
            //MI RESTITUISCE IL FOCUS ALLA LISTA
            LisElementi.Focus();
        }

        /// <summary>
        /// Reloads the whole list and restores focus by row position, not by path, so after a
        /// reload the focus can land on a different file. Selections and checks are not kept.
        /// Properties of closed files are refreshed, CaricaLista runs with an empty delFile, and
        /// the active document is marked without being selected.
        /// </summary>
        public void AggiornaFileLista()
        {
            int indiceLinea;
            if (LisElementi.FocusedItem != null)
            {
                indiceLinea = LisElementi.FocusedItem.Index;
            }
            else
            {
                indiceLinea = -1;
            }
            PulisciLista(false, false, true);
            CaricaLista(true, "", true);
            ApertoAttivo(false);
            if (indiceLinea >= 0)
            {
                try
                {
                    LisElementi.EnsureVisible(indiceLinea);
                    LisElementi.Items[indiceLinea].Focused = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Returns whether the BomItem's row should be shown. The out flag reports whether the row
        /// fails an active filter, so the caller can colour it. Two property values are read:
        /// txPOne from the group settings (InvioFiltro_Gr_*) and txPTwo from the filter settings
        /// (InvioFiltro_Fi_*). Both are judged together by VerificaFiltroFile.
        /// </summary>
        private bool FiltraLista(BomItem bomItem, out bool filtroColTx)
        {
            string txPOne = "";
            string txPTwo = "";
            // Mode 0 means no filter: every row is shown and none is coloured.
            if (Program.PR.Tmp_InvioFiltro_Active == 0) { filtroColTx = false; return true; }

            // The group value is read only when a group type is set and FiltriAzione_Gr is not
            // empty; otherwise txPOne is null.
            if (Program.CS.SEst.InvioFiltro_Gr_Type != "" & Program.CS.FiltriAzione_Gr.Length != 0)
            {
                // Standard property names map to rows 0 to 11 of Proprieta, always in column 0,
                // the slot PulisciLista shows when prTipoFile is 0. A name that matches none of
                // them leaves txPOne as an empty string rather than null.
                if (Program.CS.SEst.InvioFiltro_Gr_Type != "Custom")
                {
                    string tyInviFil = Program.CS.SEst.InvioFiltro_Gr_Name;
                    if (tyInviFil == ControlSave.PropertySets.Titolo)
                    {
                        txPOne = bomItem.Proprieta[0, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Oggetto)
                    {
                        txPOne = bomItem.Proprieta[1, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Autore)
                    {
                        txPOne = bomItem.Proprieta[2, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.ParoleChiave)
                    {
                        txPOne = bomItem.Proprieta[3, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Commenti)
                    {
                        txPOne = bomItem.Proprieta[4, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Categoria)
                    {
                        txPOne = bomItem.Proprieta[5, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Manager)
                    {
                        txPOne = bomItem.Proprieta[6, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Azienda)
                    {
                        txPOne = bomItem.Proprieta[7, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Status)
                    {
                        txPOne = bomItem.Proprieta[8, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.DocumentNumber)
                    {
                        txPOne = bomItem.Proprieta[9, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.Revision)
                    {
                        txPOne = bomItem.Proprieta[10, 0];
                    }
                    else if (tyInviFil == ControlSave.PropertySets.ProjectName)
                    {
                        txPOne = bomItem.Proprieta[11, 0];
                    }
                }
                else
                {
                    // PropCustomList maps a custom property name to its column in Custom. A name
                    // not in the map yields null.
                    if (Program.FrPrincipale.PropCustomList.ContainsKey(Program.CS.SEst.InvioFiltro_Gr_Name))
                    {
                        int indice;
                        Program.FrPrincipale.PropCustomList.TryGetValue(Program.CS.SEst.InvioFiltro_Gr_Name, out indice);
                        txPOne = bomItem.Custom[indice, 0];
                    }
                    else
                    {
                        txPOne = null;
                    }
                }
            }
            else
            {
                txPOne = null;
            }

            // The second value has no guard like the group value and is always looked up. An
            // unknown standard name leaves "", and a missing custom name gives null.
            if (Program.CS.SEst.InvioFiltro_Fi_Type != "Custom")
            {
                string tyInviFil = Program.CS.SEst.InvioFiltro_Fi_Name;
                if (tyInviFil == ControlSave.PropertySets.Titolo)
                {
                    txPTwo = bomItem.Proprieta[0, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Oggetto)
                {
                    txPTwo = bomItem.Proprieta[1, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Autore)
                {
                    txPTwo = bomItem.Proprieta[2, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.ParoleChiave)
                {
                    txPTwo = bomItem.Proprieta[3, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Commenti)
                {
                    txPTwo = bomItem.Proprieta[4, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Categoria)
                {
                    txPTwo = bomItem.Proprieta[5, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Manager)
                {
                    txPTwo = bomItem.Proprieta[6, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Azienda)
                {
                    txPTwo = bomItem.Proprieta[7, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Status)
                {
                    txPTwo = bomItem.Proprieta[8, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.DocumentNumber)
                {
                    txPTwo = bomItem.Proprieta[9, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.Revision)
                {
                    txPTwo = bomItem.Proprieta[10, 0];
                }
                else if (tyInviFil == ControlSave.PropertySets.ProjectName)
                {
                    txPTwo = bomItem.Proprieta[11, 0];
                }
            }
            else
            {
                if (Program.FrPrincipale.PropCustomList.ContainsKey(Program.CS.SEst.InvioFiltro_Fi_Name))
                {
                    int indice;
                    Program.FrPrincipale.PropCustomList.TryGetValue(Program.CS.SEst.InvioFiltro_Fi_Name, out indice);
                    txPTwo = bomItem.Custom[indice, 0];
                }
                else
                {
                    txPTwo = null;
                }
            }

            bool filtro = Program.PR.VerificaFiltroFile(txPOne, txPTwo);

            // The flag is true only when the row fails the check and filtering is active (mode
            // above 0).
            filtroColTx = (!filtro & Program.PR.Tmp_InvioFiltro_Active > 0);

            // List type 2 never hides rows, and outside it only mode 2 does. For example, a
            // failing row in mode 2 returns false with the flag true, while in mode 1 it returns
            // true with the flag true, so it is shown and coloured.
            if (Program.PR.TipoLista == 2) return true;

            if (Program.PR.Tmp_InvioFiltro_Active == 2) return filtro;

            return true;
        }

        /// <summary>
        /// Rebuilds the rows without the one whose path equals delFile, compared
        /// case-insensitively. BomItemIndexLista is refilled to map each kept lower-case path to
        /// its new position. The method returns the new position of txChiave's row, or -1. Example:
        /// rows A, B, C with delFile B and txChiave C leave A at 0 and C at 1, and return 1.
        /// </summary>
        public int ClonaListaItem(string delFile, string txChiave)
        {
            int sel = -1;
            BomItemIndexLista.Clear();
            var listaItems = new List<ListViewItem>();
            string txTemp;

            for (int i = 0; i < LisElementi.Items.Count; i++)
            {
                txTemp = LisElementi.Items[i].SubItems[4].Text.ToLower();
                if (delFile.ToLower() != txTemp)
                {
                    listaItems.Add(LisElementi.Items[i]);
                    BomItemIndexLista.Add(txTemp, listaItems.Count - 1);
                    if (txChiave.ToLower() == txTemp.ToLower()) sel = listaItems.Count - 1;
                }
            }
            // The control is hidden while its rows are replaced so it is not redrawn in between.
            // Clear detaches the existing ListViewItems, which lets AddRange put the same objects
            // back.
            LisElementi.Visible = false;
            LisElementi.Items.Clear();
            LisElementi.Items.AddRange(listaItems.ToArray());
            LisElementi.Visible = true;

            return sel;
        }

        /// <summary>
        /// Makes the row whose path matches txChiave, ignoring case, the active one. It records the
        /// row's native order number and path in File_Attivo, gives column 2 the active colour, and
        /// focuses and selects the row. Every other row gets the open colour and is deselected,
        /// since deseleziona is always true. Convert.ToInt32 throws if any row's Col_NativoOrd text
        /// is not a number.
        /// </summary>
        public void SelezionaLineaLista(string txChiave)
        {
            bool deseleziona = true;
            int prCopiaOrd;
            int nrRig = LisElementi.Items.Count;

            for (int i = 0; i < nrRig; i++)
            {
                prCopiaOrd = Convert.ToInt32(LisElementi.Items[i].SubItems[Program.PR.Col_NativoOrd].Text);
                if (txChiave.ToLower() == LisElementi.Items[i].SubItems[4].Text.ToLower())
                {
                    Program.PR.File_Attivo.Indice = prCopiaOrd;
                    LisElementi.Items[i].SubItems[2].BackColor = ColorFileAttivo;
                    Program.PR.File_Attivo.FullName = LisElementi.Items[i].SubItems[4].Text;
                    LisElementi.Items[i].Focused = true;
                    LisElementi.Items[i].Selected = true;
                }
                else
                {
                    LisElementi.Items[i].SubItems[2].BackColor = ColorFileAperto;
                    if (deseleziona) LisElementi.Items[i].Selected = false;
                }
            }
        }

        /// <summary>
        /// Only adds the active mark to the matching row, setting File_Attivo.Indice and column 2's
        /// colour. Other rows' colours and selection, and File_Attivo.FullName, are left as they
        /// are.
        /// </summary>
        public void SelezionaFileAttivoLista(string txChiave)
        {
            int prCopiaOrd;
            int nrRig = LisElementi.Items.Count;

            for (int i = 0; i < nrRig; i++)
            {
                prCopiaOrd = Convert.ToInt32(LisElementi.Items[i].SubItems[Program.PR.Col_NativoOrd].Text);
                if (txChiave.ToLower() == LisElementi.Items[i].SubItems[4].Text.ToLower())
                {
                    Program.PR.File_Attivo.Indice = prCopiaOrd;
                    LisElementi.Items[i].SubItems[2].BackColor = ColorFileAttivo;
                }
            }
        }

        /// <summary>
        /// Only in list type 2, it asks Solid Edge for the active document and highlights its row
        /// through SegnalaAttivoLista. A first attempt that succeeds ends the loop. Each exception
        /// waits 150 ms and adds one to the count, and the loop stops once three failures are
        /// counted.
        /// </summary>
        public void ApertoAttivo(bool select = false)
        {
            int inOggi = 0;
            if (Program.PR.TipoLista == 2)
            {
                do
                {
                    try
                    {
                        // With no Solid Edge application the loop ends at once and nothing is
                        // highlighted.
                        if (Program.FrPrincipale.Se_Application == null) break;
                        // DoIdle lets Solid Edge finish pending work before the active document is
                        // read.
                        Program.FrPrincipale.Se_Application.DoIdle();
                        // With no open documents nothing is highlighted and the loop ends
                        // normally.
                        if (Program.FrPrincipale.Se_Application.Documents.Count > 0)
                        {
                            SegnalaAttivoLista(Program.PR.FILTRANOMEFILE(((SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName), select);
                        }
                        inOggi = 0;
                    }
                    catch
                    {
                        // Wait a moment and try again.
                        System.Threading.Thread.Sleep(150);
                        inOggi += 1;
                    }
                }
                while (inOggi != 0 & inOggi < 3);
            }
        }

        /// <summary>
        /// Like the string overload of SelezionaLineaLista, but it leaves File_Attivo.FullName and
        /// focus untouched. It selects the match only when select is true and never deselects other
        /// rows; those only get the open colour.
        /// </summary>
        public void SegnalaAttivoLista(string txChiave, bool select)
        {
            int prCopiaOrd;
            int nrRig = LisElementi.Items.Count;
            for (int i = 0; i < nrRig; i++)
            {
                prCopiaOrd = Convert.ToInt32(LisElementi.Items[i].SubItems[Program.PR.Col_NativoOrd].Text);
                if (txChiave.ToLower() == LisElementi.Items[i].SubItems[4].Text.ToLower())
                {
                    Program.PR.File_Attivo.Indice = prCopiaOrd;
                    LisElementi.Items[i].SubItems[2].BackColor = ColorFileAttivo;
                    if (select) LisElementi.Items[i].Selected = true;
                }
                else
                {
                    LisElementi.Items[i].SubItems[2].BackColor = ColorFileAperto;
                }
            }
        }

        /// <summary>
        /// Makes the row at position index active and returns that index. Other rows are always
        /// deselected, whatever select is, and column 2 colours change only in list type 2. index
        /// must be a valid row, because every pass reads Items[index]. With an empty list the loop
        /// never runs and -1 is returned. Example: index 2 in five rows deselects rows 0, 1, 3 and
        /// 4, fills File_Attivo from row 2 and returns 2.
        /// </summary>
        public int SelezionaLineaLista(int index, bool select)
        {
            int prCopiaOrd;
            int nrRig = LisElementi.Items.Count;
            int inSelezione = -1;
            for (int i = 0; i < nrRig; i++)
            {
                prCopiaOrd = Convert.ToInt32(LisElementi.Items[index].SubItems[Program.PR.Col_NativoOrd].Text);
                if (index == i)
                {
                    Program.PR.File_Attivo.Indice = prCopiaOrd;
                    if (Program.PR.TipoLista == 2)
                    {
                        LisElementi.Items[index].SubItems[2].BackColor = ColorFileAttivo;
                    }
                    Program.PR.File_Attivo.FullName = LisElementi.Items[i].SubItems[4].Text;
                    if (select)
                    {
                        LisElementi.Items[i].Focused = true;
                        LisElementi.Items[i].Selected = true;
                    }
                    inSelezione = i;
                }
                else
                {
                    if (Program.PR.TipoLista == 2)
                    {
                        LisElementi.Items[i].SubItems[2].BackColor = ColorFileAperto;
                    }
                    LisElementi.Items[i].Selected = false;
                }
            }
            return inSelezione;
        }

        /// <summary>
        /// Refreshes every row's properties and colours against Solid Edge. For open files, values
        /// come from the live document: slot 1 for the draft, slot 0 for the model. For closed
        /// files, values are read from disk only when aggiornaChiusi is set. reset also clears
        /// saved-state colours and SviluppiItem, and resetNascosta additionally resets colour layer
        /// 2.
        /// </summary>
        public void PulisciLista(bool reset, bool resetNascosta = false, bool aggiornaChiusi = false)
        {
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;
            string txNomeFile;
            SolidEdgeDocument swsDoc = null;
            draftDoc draftDoc = null;

            // FileAperto(false) here and FileAperto(true) at the end bracket the pass. In between,
            // FileAperto(path) tests single files, and FileAperti maps a lower-case path to its
            // position in the Documents collection.
            Program.PR.FileAperto(false);

            // If SetApplicazione fails, every row has all three colour layers reset to the default
            // and no properties are read.
            if (Program.FrPrincipale.SetApplicazione(false))
            {
                for (int i = 0; i < LisElementi.Items.Count; i++)
                {
                    txNomeFile = LisElementi.Items[i].SubItems[4].Text;
                    // Rows already coloured as missing files are skipped entirely.
                    if (LisElementi.Items[i].SubItems[4].ForeColor != ColorFileAssente)
                    {
                        bool fileAp = Program.PR.FileAperto(txNomeFile);
                        int indice;
                        // IndiceListaOrd turns the row position into the order index, and
                        // IndiceGlobalAttiva turns that into the BomItemsGlobal index.
                        int indiceStampa = Program.PR.IndiceGlobalAttiva[IndiceListaOrd(i)];
                        bool draft;

                        BomItem bomItem = Program.PR.BomItemsGlobal.ElementAt(indiceStampa);

                        // The draft flag is global (ListaDraft) outside list type 2 and per item
                        // inside it.
                        if (Program.PR.TipoLista != 2)
                        {
                            draft = Program.PR.ListaDraft;
                        }
                        else
                        {
                            draft = bomItem.Draft;
                        }

                        if (fileAp)
                        {
                            Program.PR.FileAperti.TryGetValue(txNomeFile.ToLower(), out indice);
                            swsDoc = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(indice);

                            // For an open draft, the model is taken from its first model link.
                            // With no links the path becomes empty before the open check that
                            // follows.
                            if (swsDoc.Type == DocumentTypeConstants.igDraftDocument)
                            {
                                ProprietaFileAperto(swsDoc, indiceStampa, 1);
                                draftDoc = (draftDoc)swsDoc;
                                if (draftDoc.ModelLinks.Count > 0)
                                {
                                    txNomeFile = Program.PR.FILTRANOMEFILE(draftDoc.ModelLinks.Item(1).FileName);
                                }
                                else
                                {
                                    txNomeFile = "";
                                }

                                if (!Program.PR.FileAperto(txNomeFile))
                                {
                                    if (aggiornaChiusi) ProprietaFileChiuso(txNomeFile, indiceStampa, 0);
                                }
                                else
                                {
                                    Program.PR.FileAperti.TryGetValue(txNomeFile.ToLower(), out indice);
                                    swsDoc = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(indice);
                                    ProprietaFileAperto(swsDoc, indiceStampa, 0);
                                }
                            }
                            else
                            {
                                ProprietaFileAperto(swsDoc, indiceStampa, 0);
                                // For an open model, the draft is located through
                                // FileCollegatoEsist from the model path and the trimmed revision
                                // read by EstraePropRev3D_Aperto.
                                string txNomeFileDraft = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(swsDoc.FullName), Program.PR.EstraePropRev3D_Aperto(swsDoc).Trim());
                                if (Program.PR.FileAperto(txNomeFileDraft))
                                {
                                    Program.PR.FileAperti.TryGetValue(txNomeFileDraft.ToLower(), out indice);
                                    swsDoc = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(indice);
                                    ProprietaFileAperto(swsDoc, indiceStampa, 1);
                                }
                                else
                                {
                                    if (aggiornaChiusi) ProprietaFileChiuso(txNomeFileDraft, indiceStampa, 1);
                                }
                            }

                            // Row text is updated only for open files. From column 5 come the
                            // twelve standard properties and then the custom ones in
                            // PropCustomList order. The draft slot is shown only when the item is
                            // a draft and ListaDraftProp is set; for example, a draft with
                            // ListaDraftProp false shows its model's values from slot 0.
                            int column = 5;
                            if (draft && Program.PR.ListaDraftProp) prTipoFile = 1;
                            else prTipoFile = 0;

                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[0, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[1, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[2, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[3, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[4, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[5, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[6, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[7, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[8, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[9, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[10, prTipoFile];
                            LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Proprieta[11, prTipoFile];

                            //Colonne personalizzate
                            for (int n = 0; n < Program.FrPrincipale.PropCustomList.Count; n++)
                            {
                                LisElementi.Items[i].SubItems[column++].Text = Program.PR.BomItemsGlobal.ElementAt(indiceStampa).Custom[n, prTipoFile];
                            }
                        }
                        else
                        {
                            if (aggiornaChiusi)
                            {
                                // For a closed .dft, the draft's properties go to slot 1. The
                                // model path is then built from the draft's folder plus the
                                // BomItem's FileName, and read live or from disk.
                                if (Path.GetExtension(txNomeFile.ToLower()) == ".dft")
                                {
                                    ProprietaFileChiuso(txNomeFile, indiceStampa, 1);
                                    txNomeFile = Path.GetDirectoryName(txNomeFile) + "\\" + Program.PR.BomItemsGlobal.ElementAt(indiceStampa).FileName;
                                    if (!Program.PR.FileAperto(txNomeFile))
                                    {
                                        ProprietaFileChiuso(txNomeFile, indiceStampa, 0);
                                    }
                                    else
                                    {
                                        Program.PR.FileAperti.TryGetValue(txNomeFile.ToLower(), out indice);
                                        swsDoc = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(indice);
                                        ProprietaFileAperto(swsDoc, indiceStampa, 0);
                                    }
                                }
                                else
                                {
                                    // For a closed model, the properties go to slot 0 and the
                                    // draft is found through the revision read from the file on
                                    // disk.
                                    ProprietaFileChiuso(txNomeFile, indiceStampa, 0);
                                    string txNomeFileDraft = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(txNomeFile), Program.PR.EstraePropRev3D_Chiuso(txNomeFile).Trim());
                                    if (Program.PR.FileAperto(txNomeFileDraft))
                                    {
                                        Program.PR.FileAperti.TryGetValue(txNomeFileDraft.ToLower(), out indice);
                                        swsDoc = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(indice);
                                        ProprietaFileAperto(swsDoc, indiceStampa, 1);
                                    }
                                    else
                                    {
                                        if (aggiornaChiusi) ProprietaFileChiuso(txNomeFileDraft, indiceStampa, 1);
                                    }
                                }
                            }

                            // In list type 2, rows for closed files are removed and get no
                            // colouring or BomItem update.
                            if (Program.PR.TipoLista == 2)
                            {
                                LisElementi.Items[i].Remove();
                                i--;
                                continue;
                            }
                        }

                        // Open files get the open colour. Closed ones get the default colour, or
                        // ColorBackFiltroVedi when filter mode 2 is hiding failing rows.
                        Color ColFinale;
                        if (fileAp)
                        {
                            ColFinale = ColorFileAperto;
                        }
                        else
                        {
                            if (Program.PR.Tmp_InvioFiltro_Active != 2)
                            {
                                ColFinale = ColorBackDefault;
                            }
                            else
                            {
                                ColFinale = ColorBackFiltroVedi;
                            }
                        }

                        // Layer 0 is always recoloured. Layer 1 is recoloured only on reset, or
                        // when column 4 does not carry one of the three saved-state colours, so
                        // save results survive a normal refresh.
                        BackColorListView(LisElementi.Items[i], ColFinale, 0);


                        if (reset)
                        {
                            // On reset, AggiornaBomItemGlobal is first called with -1 before the
                            // regular call below stores 1 for open or 0 for closed.
                            Program.PR.SviluppiItem.Clear();
                            BackColorListView(LisElementi.Items[i], ColFinale, 1);
                            if (resetNascosta) BackColorListView(LisElementi.Items[i], Program.PR.TipoLista != 2 ? ColorBackDefault : ColorFileAperto, 2);
                            AggiornaBomItemGlobal(i, -1);
                        }
                        else if (LisElementi.Items[i].SubItems[4].BackColor != ColorFileSalvatoError & LisElementi.Items[i].SubItems[4].BackColor != ColorFileSalvatoNoFlat & LisElementi.Items[i].SubItems[4].BackColor != ColorFileSalvato)
                        {
                            BackColorListView(LisElementi.Items[i], ColFinale, 1);
                        }

                        AggiornaBomItemGlobal(i, fileAp ? 1 : 0);
                    }
                }

                swsDoc = null;
                draftDoc = null;
            }
            else
            {
                for (int i = 0; i < LisElementi.Items.Count; i++)
                {
                    BackColorListView(LisElementi.Items[i], ColorBackDefault, 0);
                    BackColorListView(LisElementi.Items[i], ColorBackDefault, 1);
                    BackColorListView(LisElementi.Items[i], ColorBackDefault, 2);
                }
            }

            // After the recolouring, ApertoAttivo marks the active document again (list type 2
            // only), and then the cursors are restored.
            ApertoAttivo();
            Program.PR.FileAperto(true);
            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }
    }
}
