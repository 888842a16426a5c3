/*
 * Event handlers for the list window's toolbar, menus and list view. Toolbar and menu items select
 * every row, refresh the list, save it as a named list file with filter choices, save, load or
 * clear recent documents, toggle confirmation, and open the printer, settings, properties and undo
 * dialogs. List events activate open documents, update the preview, sort and reorder columns, lock
 * column widths, drag a file path out, build the right-click menu from the current selection, and
 * copy paths on Ctrl+C. Most state lives in Program.PR (BomItemsGlobal, TipoLista, column data),
 * and modal dialogs are followed by TopMostRipristina and a return of focus to the list.
 * ColumnWidthChanging hands a column index to ColumnWidthChanged through columnSetWidthIndex, and
 * pusAttivaAperti is applied on the next mouse up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRo
{
    // Definizione della classe che gestisce le liste dei disegni
    public partial class FrmMultiSaPr : Form
    {
        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Seleziona
        private void TolTopButSeleziona_Click(object sender, System.EventArgs e)
        {
            // The wait cursor is set both for the current cursor and application-wide because
            // every Selected assignment raises SelectedIndexChanged. That handler runs
            // InfoOperazione and LisElementi_Click for each row, so a long list takes noticeable
            // time.
            Cursor.Current = Cursors.WaitCursor;
            System.Windows.Forms.Application.UseWaitCursor = true;
            // BeginUpdate/EndUpdate suppress repainting while each row is selected, so the list
            // redraws once at the end.
            LisElementi.BeginUpdate();
            foreach (ListViewItem objLVItem in LisElementi.Items)
            {
                objLVItem.Selected = true;
            }
            LisElementi.EndUpdate();
            Cursor.Current = Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Refresh.Aperti
        private void TolTopButRefreshAperti_Click(object sender, System.EventArgs e)
        {
            PulisciLista(false, false, false);
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Refresh.Lista
        private void TolTopButRefreshLista_Click(object sender, System.EventArgs e)
        {
            AggiornaListaFiltri(true);
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Sol
        private void TolTopSospensione_Click(object sender, System.EventArgs e)
        {
            // The window is made topmost for the duration of SospendiRipristinaEventi, then set
            // back to the user's PrimoPiano preference, so the call always runs with the window in
            // front whatever that setting is.
            TopMost = true;
            Program.FrPrincipale.SospendiRipristinaEventi(); TopMost = Program.PR.PrimoPiano;
        }

        #region Draft_Liste

        // Definisce le azioni da eseguire quando viene premuto il dropDown Draft.Liste
        private void TolTopDropListe_(object sender, System.EventArgs e)
        {
            // A null list and an empty list both disable the save item, so
            // TolTopMeListeSalva_Click can only be reached with at least one item to enumerate.
            TolTopMeListeSalva.Enabled = Program.PR.BomItemsGlobal == null || Program.PR.BomItemsGlobal.Count() == 0 ? false : true;
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Liste.Salva
        private void TolTopMeListeSalva_Click(object sender, System.EventArgs e)
        {
            // Each item is counted by looking at its two scope entries. numOk counts items where
            // neither entry has a bit of mask 52. numSave and numNoDev count items where NoSalvato
            // is in neither entry, and one item can raise both. numAssenti counts the rest.
            int numOk = 0;
            int numSave = 0;
            int numNoDev = 0;
            int numAssenti = 0;

            int bitMask = 0;
            foreach (BomItem objBOM in Program.PR.BomItemsGlobal)
            {
                bitMask = 52;
                // The bitwise & on booleans evaluates both scope entries, so AmbitoAzioni must
                // have at least two elements for every item.
                if ((((int)objBOM.AmbitoAzioni[0] & bitMask) == 0) & (((int)objBOM.AmbitoAzioni[1] & bitMask) == 0))
                {
                    numOk += 1;
                }
                else if (((objBOM.AmbitoAzioni[0] & BomItem.Stato.NoSalvato) == 0) & ((objBOM.AmbitoAzioni[1] & BomItem.Stato.NoSalvato) == 0))
                {
                    // An item adds 1 to numSave if either of its two entries has Salvato; the next
                    // line does the same for NoSviluppo.
                    numSave += ((objBOM.AmbitoAzioni[0] & BomItem.Stato.Salvato) != 0) | ((objBOM.AmbitoAzioni[1] & BomItem.Stato.Salvato) != 0) ? 1 : 0;
                    numNoDev += ((objBOM.AmbitoAzioni[0] & BomItem.Stato.NoSviluppo) != 0) | ((objBOM.AmbitoAzioni[1] & BomItem.Stato.NoSviluppo) != 0) ? 1 : 0;
                }
                else { numAssenti += 1; }
            }

            // Salva la lista aperta
            string Nomefile = "";
            // Tmp_2flt and Tmp_1 carry the check-box value and the typed name across retries of
            // the dialog loop. The check box starts ticked (1) and the name starts blank.
            byte Tmp_2flt = 1;
            string Tmp_1 = "";
            bool seNoFilt = false;
            int PotQuest = 0;
            // Assegna i valori predefiniti per l'avvio di MsgBox.
            MsgFormSelect.MsgSelect.SetDefault();
            // The button position setting is applied once before the loop. SetDefault inside the
            // loop resets it for the retry passes.
            MsgFormSelect.MsgSelect.Button.Posizione = (byte)(2);
            // The dialog is shown again while seNoFilt is true: after an invalid name, or after
            // the user answers "No" to overwriting an existing list.
            do
            {
                // Bits 2 and 4 go either into the enable mask (Tmp_ena) or into the disable mask
                // (Tmp_flt). Example with 10 items, all OK and none saved or undeveloped: bit 2
                // goes to Tmp_flt and bit 4 too, giving Tmp_flt = 6 and Tmp_ena = 1.
                byte Tmp_flt = 0;
                byte Tmp_ena = 1;
                if (numOk > 0 & numOk < Program.PR.BomItemsGlobal.Count())
                { Tmp_ena += (byte)(2); }
                else { Tmp_flt += (byte)(2); }
                // Operator precedence makes this (numSave > 0 and numSave < count) or numNoDev >
                // 0. One undeveloped item is therefore enough to enable bit 4, even when every
                // item is saved.
                if (numSave > 0 & numSave < Program.PR.BomItemsGlobal.Count() | numNoDev > 0) { Tmp_ena += (byte)(4); } else { Tmp_flt += (byte)(4); }
                seNoFilt = false;
                MsgFormSelect.MsgSelect.Button.Disable = Tmp_flt;
                MsgFormSelect.MsgSelect.Button.ControlEdit = Tmp_ena;
                MsgFormSelect.MsgSelect.Ridimensionabile = (byte)(1);
                MsgFormSelect.MsgSelect.Input.Visible = true;
                MsgFormSelect.MsgSelect.Input.Text = Tmp_1;
                MsgFormSelect.MsgSelect.Check.Visible = true;
                MsgFormSelect.MsgSelect.Check.Posizione = (byte)(0);
                // The check box is disabled when no item carries NoSviluppo, but its last value is
                // still passed to WriterLista.
                MsgFormSelect.MsgSelect.Check.Disable[0] = numNoDev == 0 ? true : false;
                MsgFormSelect.MsgSelect.Check.Text[0] = Program.LI.Msg_Check_002;
                MsgFormSelect.MsgSelect.Check.Value[0] = Tmp_2flt;
                MsgFormSelect.MsgSelect.FormIn = Program.PR.DatiFormLista;
                // PotQuest receives the pressed button. The overwrite prompt below treats 1 and 2
                // as its second and third buttons, which matches zero-based results. So 3 is the
                // fourth button, Annulla, and it skips the naming step.
                PotQuest = MsgFormSelect.MsgSelect.Msg(TopMost ? this : null,
                    Program.LI.Msg_Titolo_020,
                    Program.NewLine(Program.LI.Msg_Text_021), 0, 1,
                    Program.LI.Lista_Completa,
                    Program.LI.Azioni_Assenti,
                    Program.LI.Azioni_Corrette,
                    Program.LI.Annulla);
                // FormOut is stored back into DatiFormLista, which is passed as FormIn on the next
                // pass, so the dialog reopens with the geometry it was left in.
                Program.PR.DatiFormLista = MsgFormSelect.MsgSelect.FormOut;
                Tmp_1 = MsgFormSelect.MsgSelect.Input.Text;
                Tmp_2flt = MsgFormSelect.MsgSelect.Check.Value[0];
                MsgFormSelect.MsgSelect.Ridimensionabile = 0;
                MsgFormSelect.MsgSelect.Input.Visible = false;
                // Nomefile is cleared each pass, so a cancel (result 3) leaves it empty and
                // nothing is written after the loop.
                Nomefile = "";
                if (PotQuest != 3)
                {
                    Nomefile = MsgFormSelect.MsgSelect.Input.Text;
                    MsgFormSelect.MsgSelect.SetDefault();
                    // NomeFileValido receives this form as its first argument. A false result
                    // keeps the typed text and loops back to the dialog.
                    if (!Program.PR.NomeFileValido(this, Nomefile))
                    {
                        MsgFormSelect.MsgSelect.Input.Text = Nomefile;
                        seNoFilt = true;
                    }
                    else if (System.IO.File.Exists(Program.CS.DirApplicationDATI + @"Liste\" + Nomefile + ".ls"))
                    {
                        int PotQust = MsgFormSelect.MsgSelect.Msg(TopMost ? this : null,
                          Program.LI.Msg_Titolo_021,
                          Program.NewLine(Program.LI.Msg_Text_022_1) + System.IO.Path.GetFileName(Nomefile) + Program.NewLine(Program.LI.Msg_Text_022_2), 2, 0,
                          Program.LI.Si,
                          Program.LI.No,
                          Program.LI.Annulla, "");
                        // Result 0 (Si) matches no case, so Nomefile is kept and the existing list
                        // is overwritten. Result 1 loops for a new name, and result 2 empties the
                        // name, which cancels the save.
                        switch (PotQust)
                        {
                            case 1: // Seleziona un altro nome
                                seNoFilt = true;
                                break;
                            case 2: // Annulla il salvataggio
                                Nomefile = "";
                                break;
                        }
                    }
                }
            } while (seNoFilt);
            MsgFormSelect.MsgSelect.SetDefault();
            if (Nomefile != "")
            {
                // WriterLista receives the chosen button index (0 to 2) and the check-box state
                // converted to a bool.
                Program.PR.WriterLista(Nomefile, PotQuest, Tmp_2flt == 1 ? true : false);
            }
            LisElementi.Focus();
            TopMostRipristina();
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Liste.Azioni
        private void TolTopMeListeAzioni_Click(object sender, System.EventArgs e)
        {
            // frListe is shown modally. Focus and the topmost state are restored only after it
            // closes.
            frListe.ShowDialog(); LisElementi.Focus();
            TopMostRipristina();
        }
        #endregion Draft_Liste

        #region Draft_Recenti

        // Definisce le azioni da eseguire quando viene premuto il dropDown Draft.Recenti
        private void TolTopDropRecenti_(object sender, System.EventArgs e)
        {
            // Saving recent documents needs Solid Edge to be connected with at least one open
            // document. Loading and clearing both depend only on whether Recenti.dat exists.
            int Docavvii = 0;
            if (Program.FrPrincipale.Se_Application != null) { Docavvii = Program.FrPrincipale.Se_Application.Documents.Count; }
            TolTopStripRecentiSave.Enabled = Docavvii > 0 ? true : false;
            TolTopStripRecentiLoad.Enabled = System.IO.File.Exists(Program.CS.DirApplicationDATI + @"Recenti.dat");
            TolTopStripRecentiSvuota.Enabled = TolTopStripRecentiLoad.Enabled;
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Recenti.Save
        private void TolTopStripRecentiSave_Click(object sender, System.EventArgs e)
        {
            Program.PR.SalvaDocRecenti();
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Recenti.Load
        private void TolTopStripRecentiLoad_Click(object sender, System.EventArgs e)
        {
            // The open-document count is taken before LoadDocRecenti, so a higher count afterwards
            // shows that documents were opened.
            int Docavvii = 0;
            SolidEdgeFramework.SolidEdgeDocument objSEDoc = null;
            if (Program.FrPrincipale.Se_Application != null) { Docavvii = Program.FrPrincipale.Se_Application.Documents.Count; }
            // TopMost is cleared during the load and reapplied by SetTopMost before the window is
            // activated again.
            TopMost = false;
            Program.PR.LoadDocRecenti();
            if (Program.FrPrincipale.Se_Application != null && Docavvii < Program.FrPrincipale.Se_Application.Documents.Count)
            {   // Inserisce i documenti aperti in "SolidEdgeFile.File_Attivo" e "BomItemsGlobal"
                // The Solid Edge Documents collection is 1-based, so the loop runs from 1 to Count
                // inclusive. Only the first open document whose filtered lowercase name is not yet
                // a key of BomItemsGlobal_ is added; the break stops after one addition.
                for (int i = 1; i <= Program.FrPrincipale.Se_Application.Documents.Count; i++)
                {
                    objSEDoc = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(i);
                    if (!Program.PR.BomItemsGlobal_.ContainsKey(Program.PR.FILTRANOMEFILE(objSEDoc.FullName.ToLower())))
                    { AddBomItemsAperti(objSEDoc); break; }
                }
            }
            SetTopMost(); Activate();
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Recenti.Svuota
        private void TolTopStripRecentiSvuota_Click(object sender, System.EventArgs e)
        {
            // A failed delete, for example because the file is locked or access is denied, is
            // reported with a single OK message instead of an exception.
            try
            {
                System.IO.File.Delete(Program.CS.DirApplicationDATI + @"Recenti.dat");
            }
            catch
            {
                MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_012, Program.NewLine(Program.LI.Msg_Text_014), 1, 1, Program.LI.Ok, "", "", "");
            }
        }
        #endregion Draft_Recenti

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Automatiche
        private void TolTopButTemporanei_Click(object sender, System.EventArgs e)
        {
            // Tag is set to "1" before the modal show. The check mark then reflects
            // AzTemporaneeAttive after the dialog closes.
            Program.FrAzioniTemp.Tag = "1";
            Program.FrAzioniTemp.ShowDialog();
            TolTopButTemporanei.Checked = Program.PR.AzTemporaneeAttive();
            LisElementi.Focus();
            TopMostRipristina();
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Conferma
        private void TolTopButConferma_Click(object sender, System.EventArgs e)
        {
            // Switching confirmation on takes effect at once. Switching it off asks first, and a
            // result of 1 puts the option back on. The check mark follows the final value.
            Program.PR.ChiediConferma = !Program.PR.ChiediConferma;
            if (!Program.PR.ChiediConferma)
            { Program.PR.ChiediConferma = MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_023, Program.NewLine(Program.LI.Msg_Text_023), 3, 2, Program.LI.Si, Program.LI.No, "", "") == 1 ? true : false; }
            TolTopButConferma.Checked = Program.PR.ChiediConferma;
            LisElementi.Focus();
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Stampante
        private void TolTopButStampante_Click(object sender, System.EventArgs e)
        {
            string tmpnomeprinter = Program.PR.NomeStampante[1];
            bool autosize = Program.PR.PaperSizeAuto[1];
            // Tag is set to true before the modal print dialog. The button's check state is then
            // read back from AzTempoPrinter.
            Program.FrPrincipale.FrStampa.Tag = true;
            Program.FrPrincipale.FrStampa.ShowDialog();
            TolTopButStampante.Checked = Program.PR.AzTempoPrinter();
            LisElementi.Focus();
            TopMostRipristina();

        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.Preferenze
        private void TolTopButOpzioni_Click(object sender, System.EventArgs e)
        {
            // The window is disabled and repainted through DoEvents before the settings dialog
            // opens, so the list cannot be used until the settings are applied back to it.
            Enabled = false;
            LisElementi.ForeColor = SystemColors.WindowText;
            System.Windows.Forms.Application.DoEvents();
            // The argument is a space-separated string whose third token depends on
            // RegPdfValoreAllSheets. When that value is null, the string is "4 True False True
            // False".
            Program.FrPrincipale.ApreImpostazioni("4" + " True" + (Program.FrPrincipale.RegPdfValoreAllSheets == null ? " False" : " True") + " True False");
            // Group column, filter column and preview visibility are rebuilt because the settings
            // dialog may have changed them.
            ColonnaGruppi();
            ColonnaFiltro();
            VisibilitàAnteprima();
            // The Aperti button is disabled while the application is suspended or while C3D is
            // inactive.
            TolTopButAperti.Enabled = Program.CS.SospendiApplicazione | !Program.CS.C3D.Active ? false : true;
            TolTopDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;
            // The filter drop-down icon copies the image of the matching menu item. For state 2,
            // list type 2 uses the disabled-look image. Any other state value leaves the icon
            // unchanged.
            switch (Program.PR.Tmp_InvioFiltro_Active)
            {
                case 0:
                    TolTopDropFiltro.Image = TolTopMeFiltroNessuno.Image;
                    break;
                case 1:
                    TolTopDropFiltro.Image = TolTopMeFiltroAttiva.Image;
                    break;
                case 2:
                    if (Program.PR.TipoLista != 2)
                    { TolTopDropFiltro.Image = TolTopMeFiltroAttivaVedi.Image; }
                    else
                    { TolTopDropFiltro.Image = TolTopMeFiltroAttivaVediDisat.Image; }
                    break;
            }
            // In list type 2, the active file's row is marked again after the settings change, but
            // only when the list has rows.
            if (LisElementi.Items.Count > 0 && Program.PR.TipoLista == 2) { SegnalaAttivoLista(Program.PR.FILTRANOMEFILE(Program.PR.File_Attivo.FullName), true); }
            SettaPulsanti();
            TopMostRipristina();
            Enabled = true;
            LisElementi.Focus();
        }

        // Definisce le azioni da eseguire quando viene premuto dentro la lista
        private void LisElementi_Click(object sender, System.EventArgs e)
        {
            // Column 4 holds the file path and column 2 the status. A row painted with the
            // missing-file color, or no focused row, clears the preview.
            if (LisElementi.FocusedItem != null && LisElementi.Items[LisElementi.FocusedItem.Index].SubItems[4].ForeColor != ColorFileAssente)
            {
                // gestisce il cambio di finestra quando la selezione in lista è cambiata
                if (LisElementi.FocusedItem != null && LisElementi.Items[LisElementi.FocusedItem.Index].SubItems[2].BackColor == ColorFileAperto)
                {
                    // Activating an open document on click follows the AttivaAperti setting. When
                    // an invert key is configured, the decision comes from TastoPremuto, given
                    // that key and the negated setting.
                    bool pusBlock = Program.CS.SEst.AttivaAperti;
                    if (Program.CS.SEst.TastoKeyInvertApriPas != "")
                    { pusBlock = Program.FrPrincipale.TastoPremuto(Program.CS.SEst.TastoKeyInvertApriPas, !Program.CS.SEst.AttivaAperti); }
                    if (pusBlock)
                    {
                        Program.PR.AttivaDocumento(LisElementi.Items[LisElementi.FocusedItem.Index].SubItems[4].Text);
                    }
                }
                AggiornaAnteprima();
            }
            else { CancellaAnteprima(); }
        }

        // Definisce le azioni da eseguire quando viene premuto l'intestazione colonne della lista
        private void LisElementi_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Any column can be sorted, except column 2 when TipoLista is 2. The current sort
            // order is passed along with the column.
            if (!(Program.PR.TipoLista == 2) | !(e.Column == 2))
            {
                SetOrdinamento(true, e.Column, lvwColumnSorter.Order);
            }
        }

        // Definisce le azioni da eseguire quando viene cliccata l'intestazione colonne della lista
        private void LisElementi_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // A move is cancelled if either the old or the new display index is below 3 or at or
            // beyond Col_NativoOrd. Example with Col_NativoOrd = 10: moving 4 to 7 is allowed,
            // while 2 to 5 or 5 to 10 are cancelled.
            if (e.OldDisplayIndex < 3 | e.NewDisplayIndex < 3 | e.OldDisplayIndex >= Program.PR.Col_NativoOrd | e.NewDisplayIndex >= Program.PR.Col_NativoOrd) { e.Cancel = true; }
        }

        // Definisce le azioni da eseguire quando viene modificata la larghezza della colonna della lista
        private void LisElementi_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {

            // Le colonne nascoste non devono avere una larghezza minore di 5
            if (columnSetWidthIndex != -1)
            {
                // columnSetWidthIndex is set by ColumnWidthChanging when a visible column is
                // dragged below 5 pixels. Here that column is raised back to 5.
                if (LisElementi.Columns[columnSetWidthIndex].Width < 5)
                {
                    LisElementi.Columns[columnSetWidthIndex].Width = 5;
                }
            }
            // The index is reset after every change, so a later resize of another column is not
            // corrected by mistake.
            columnSetWidthIndex = -1;
        }

        // Definisce le azioni da eseguire quando viene modificata la larghezza della colonna della lista
        private void LisElementi_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Le colonne nascoste non possono sforare il limite minimo e massimo già stabilito
            if (Convert.ToInt32(e.ColumnIndex) < Program.PR.Col_ImmagineOrd)
            {
                // Calcola da quale DataValretta prendere il testo, TipoLista = 2 - Prende il DataValretta3D
                int idata = Program.PR.TipoLista == 2 ? 1 : 0;
                // DatiColonne's second index picks the settings set: 1 for list type 2, otherwise
                // 0.
                if (!Program.PR.DatiColonne[e.ColumnIndex, idata].Visible)
                {
                    e.Cancel = true;
                    e.NewWidth = 0;
                }
                else
                {
                    // Colonna Indice
                    if (e.ColumnIndex == 0)
                    {
                        e.Cancel = true;
                        // The index column is 24 pixels wide, plus 16 when row check boxes are
                        // shown, giving 40.
                        e.NewWidth = (24) + (Program.PR.LisCheckBox ? 16 : 0);
                    }
                    // Colonna Immagini
                    else if (e.ColumnIndex == 1)
                    {
                        e.Cancel = true;
                        e.NewWidth = (24);
                    }
                    // Colonna Stato
                    else if (e.ColumnIndex == 2 & Program.PR.TipoLista == 2)
                    {
                        e.Cancel = true;
                        e.NewWidth = 8;
                    }
                    // La larghezza delle colonne visibile non può essere minore di 5;
                    else if (e.NewWidth < 5) { columnSetWidthIndex = e.ColumnIndex; }
                }
            }
            else
            {
                e.Cancel = true;
                e.NewWidth = 0;
            }
        }

        // Definisce le azioni da eseguire quando viene fatto doppio click dentro la lista
        private void LisElementi_DoubleClick(object sender, System.EventArgs e)
        {
            AttivaDocumentoLista();
        }

        // Definisce le azioni da eseguire quando viene cambiata la selezione in lista
        private void LisElementi_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // A check-box change refreshes the operation info with all-zero arguments, the same
            // call a selection change makes.
            InfoOperazione(0, false, 0, 0);
        }

        // Gestisce il drag and drop dei file per Prospetto
        private void LisElementi_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            // Legge il path dai subitem
            // Carica lista files
            string[] percorsi = { LisElementi.FocusedItem.SubItems[4].Text };
            System.Collections.Specialized.StringCollection files
              = new System.Collections.Specialized.StringCollection();
            files.AddRange(percorsi);
            DataObject dataObject = new DataObject(DataFormats.FileDrop);
            dataObject.SetFileDropList(files);
            LisElementi.DoDragDrop(dataObject, DragDropEffects.Copy | DragDropEffects.Move);
        }

        // Definisce le azioni da eseguire quando viene cliccato dentro la lista con il pulsante dx
        private void LisElementi_MouseClick(object sender, MouseEventArgs e)
        {
            // The context menu is rebuilt on every right click. Items are addressed by position,
            // and their visibility and state depend on the selection count, the list type, the
            // row's open state and whether Solid Edge is connected.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                ListViewItem lvi = LisElementi.FocusedItem;
                bool boolLista = Program.PR.TipoLista == 2;
                GrigliaMenu.Items[0].Visible = false;
                GrigliaMenu.Items[1].Visible = false;
                GrigliaMenu.Items[2].Visible = false;
                GrigliaMenu.Items[3].Visible = false;
                GrigliaMenu.Items[4].Visible = false;
                GrigliaMenu.Items[5].Enabled = true;
                GrigliaMenu.Items[5].Visible = true;
                GrigliaMenu.Items[5].Text = boolLista ? Program.LI.Aggiorna_File : Program.LI.Aggiorna_File_Aperti;
                GrigliaMenu.Items[6].Visible = true;
                // In list type 2 every row counts as open; otherwise the row's status background
                // color decides.
                bool boolAperto = (LisElementi.Items[lvi.Index].SubItems[2].BackColor == ColorFileAperto) | Program.PR.TipoLista == 2;
                GrigliaMenu.Items[7].Visible = false;
                GrigliaMenu.Items[7].Text = "";
                if (Program.FrPrincipale.Se_Application != null)
                {
                    if (boolAperto)
                    {
                        if (!Program.CS.SEst.AttivaAperti)
                        {
                            GrigliaMenu.Items[7].Text = Program.LI.Attiva_File_Aperto;
                            GrigliaMenu.Items[7].Enabled = false;
                            try
                            {
                                // Activating is offered only for a single selection whose path
                                // differs from the active document's filtered lowercase name, so
                                // the current document cannot be activated again. A failure
                                // reading ActiveDocument leaves the item disabled.
                                if ((LisElementi.SelectedItems.Count == 1 & Program.FrPrincipale.Se_Application.Documents.Count > 0))
                                {
                                    GrigliaMenu.Items[7].Enabled = LisElementi.Items[lvi.Index].SubItems[4].Text.ToLower() != Program.PR.FILTRANOMEFILE(((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName.ToLower());
                                }
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        GrigliaMenu.Items[7].Text = Program.LI.Apre_File;
                        GrigliaMenu.Items[7].Enabled = LisElementi.SelectedItems.Count == 1 & LisElementi.Items[lvi.Index].ImageIndex < 9 ? true : false;
                    }
                }
                else
                {
                    GrigliaMenu.Items[7].Text = Program.LI.Lancia_SE_Apre_File;
                    GrigliaMenu.Items[7].Enabled = LisElementi.SelectedItems.Count == 1 ? true : false;
                }
                GrigliaMenu.Items[7].Visible = GrigliaMenu.Items[7].Text != "";
                GrigliaMenu.Items[8].Visible = true;
                // Rows with an image index below 9 get a wording chosen by ImgDraft and by whether
                // Solid Edge is running. Other rows show the File_Collegato_Essente text.
                if (LisElementi.Items[lvi.Index].ImageIndex < 9)
                {
                    if (Program.FrPrincipale.Se_Application != null)
                    {
                        GrigliaMenu.Items[8].Text = ImgDraft(LisElementi.Items[lvi.Index].ImageIndex) ? Program.LI.Apre_Attiva_3D_Col : Program.LI.Apre_Attiva_Tavola_Col;
                    }
                    else
                    {
                        GrigliaMenu.Items[8].Text = ImgDraft(LisElementi.Items[lvi.Index].ImageIndex) ? Program.LI.Lancia_SEdge_Apre_Col : Program.LI.Lancia_SEdge_Apre_Tav_Col;
                    }
                }
                else
                {
                    GrigliaMenu.Items[8].Text = Program.LI.File_Collegato_Essente;
                }
                // The linked-file command is enabled only for one selected row with an image index
                // from 3 to 8.
                GrigliaMenu.Items[8].Enabled = LisElementi.SelectedItems.Count == 1 & (LisElementi.Items[lvi.Index].ImageIndex >= 3 & LisElementi.Items[lvi.Index].ImageIndex < 9) ? true : false;
                GrigliaMenu.Items[9].Visible = !boolLista & LisElementi.SelectedItems.Count > 1 ? true : false;
                GrigliaMenu.Items[10].Visible = true;
                GrigliaMenu.Items[10].Enabled = Program.FrPrincipale.Se_Application != null & boolAperto & LisElementi.SelectedItems.Count == 1;
                GrigliaMenu.Items[11].Visible = true;
                GrigliaMenu.Items[11].Visible = Program.FrPrincipale.Se_Application != null & LisElementi.SelectedItems.Count > 1 ? true : false;
                GrigliaMenu.Items[12].Visible = true;
                GrigliaMenu.Items[13].Visible = true;
                GrigliaMenu.Items[13].Text = Program.LI.Modifica_Proprieta_File;
                // The properties item gets a suffix only for a single selection. Example: list
                // type 2, ListaDraftProp on, path "A.DFT" → extension ".dft" → "Draft". With
                // several rows selected the text ends in " ..." with no suffix, and the item is
                // disabled.
                if (LisElementi.SelectedItems.Count == 1)
                {
                    if (Program.PR.TipoLista == 2)
                    {
                        if (Program.PR.ListaDraftProp)
                        {
                            GrigliaMenu.Items[13].Text += System.IO.Path.GetExtension(LisElementi.Items[LisElementi.SelectedIndices[0]].SubItems[4].Text).ToLower() == ".dft" ? "Draft" : "3D";
                        }
                        else
                        {
                            GrigliaMenu.Items[13].Text += "3D";
                        }
                    }
                    else if (Program.PR.TipoLista == 0 & Program.PR.ListaDraftProp)
                    {
                        GrigliaMenu.Items[13].Text += "Draft";
                    }
                    else
                    {
                        GrigliaMenu.Items[13].Text += "3D";
                    }
                }
                GrigliaMenu.Items[13].Text += " ...";
                GrigliaMenu.Items[13].Enabled = LisElementi.SelectedItems.Count == 1;
                GrigliaMenu.Items[14].Visible = true;
                GrigliaMenu.Items[14].Enabled = LisElementi.SelectedItems.Count == 1;
                GrigliaMenu.Items[15].Visible = LisElementi.SelectedItems.Count == 1;
                GrigliaMenu.Items[15].Text = Program.LI.Copia_Percorso_File;
                GrigliaMenu.Items[16].Text = LisElementi.SelectedItems.Count > 1 ? Program.LI.Copia_Percorsi_Sel : "";
                GrigliaMenu.Items[16].Visible = LisElementi.SelectedItems.Count > 1 ? true : false;
                GrigliaMenu.Items[17].Visible = true;
                // The items at the positions IMG_FILE_TAVOLA, IMG_FILE_NOSAVE and IMG_FILE_ASSENTE
                // pair up with 21 to 23 as single-row and multi-row commands. Each single-row item
                // shows with one selected row, its multi-row counterpart with more, and the
                // unload/close items only outside list type 2.
                GrigliaMenu.Items[IMG_FILE_TAVOLA].Visible = LisElementi.SelectedItems.Count == 1;
                GrigliaMenu.Items[IMG_FILE_TAVOLA].Text = Program.LI.Pulisce_Riga;
                GrigliaMenu.Items[IMG_FILE_NOSAVE].Text = LisElementi.SelectedItems.Count > 1 ? Program.LI.Pulisce_Righe_Sel : "";
                GrigliaMenu.Items[IMG_FILE_NOSAVE].Visible = LisElementi.SelectedItems.Count > 1 ? true : false;
                GrigliaMenu.Items[IMG_FILE_ASSENTE].Visible = !boolLista & LisElementi.SelectedItems.Count == 1 ? true : false;
                GrigliaMenu.Items[IMG_FILE_ASSENTE].Text = !boolLista ? Program.LI.Scarica_Elemento : Program.LI.Chiude_File;
                GrigliaMenu.Items[21].Text = !boolLista ? Program.LI.Scarica_Elementi_Sel : Program.LI.Chiude_File_Selezionati;
                GrigliaMenu.Items[21].Visible = !boolLista & LisElementi.SelectedItems.Count > 1 ? true : false;
                GrigliaMenu.Items[22].Visible = !boolLista & LisElementi.SelectedItems.Count == 1 ? true : false;
                GrigliaMenu.Items[22].Text = !boolLista ? Program.LI.Scarica_Chiude_elem : Program.LI.Chiude_File;
                GrigliaMenu.Items[23].Text = !boolLista ? Program.LI.Scarica_Chiude_Elem_Sel : Program.LI.Chiude_File_Selezionati;
                GrigliaMenu.Items[23].Visible = !boolLista & LisElementi.SelectedItems.Count > 1 ? true : false;
                GrigliaMenu.Show(MousePosition);
            }
        }

        // Definisce le azioni da eseguire quando viene premuto un tasto dentro la lista
        private void LisElementi_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers are compared as strings, so only Ctrl alone matches; Ctrl+Shift+C does not
            // copy.
            if (LisElementi.FocusedItem != null && (Control.ModifierKeys.ToString() == Keys.Control.ToString()) & e.KeyCode.ToString() == Keys.C.ToString())
            {
                // Selected 1 selection - Selected Values
                System.Text.StringBuilder Str = new System.Text.StringBuilder();
                ListView.SelectedIndexCollection indices = LisElementi.SelectedIndices;
                int count = LisElementi.SelectedIndices.Count;
                if (count == 0)
                {
                    return;
                }
                // Paths are joined with a newline between them and none at the end. With 3 rows,
                // num is 1 and 2 before the first two appends, which add a newline, and 3 before
                // the last, which does not.
                int num = 1;
                foreach (int index in indices)
                {
                    Str.Append(LisElementi.Items[index].SubItems[4].Text);
                    if (num++ < count) Str.Append(System.Environment.NewLine);
                }
                Clipboard.Clear(); Clipboard.SetText(Str.ToString());
            }
        }

        // Definisce le azioni da eseguire quando il mouse entra nella lista
        private void LisElementi_MouseEnter(object sender, System.EventArgs e)
        {
            // Entering the list focuses the form, so keyboard shortcuts such as Ctrl+C reach the
            // window without a click.
            this.Focus();
        }

        // Definisce le azioni da eseguire quando il mouse fa click dentro la lista
        private void LisElementi_MouseUp(object sender, MouseEventArgs e)
        {
            // When pusAttivaAperti is set, the next mouse up copies it into AttivaAperti and
            // clears the flag, so the transfer happens once.
            if (pusAttivaAperti)
            {
                Program.CS.SEst.AttivaAperti = pusAttivaAperti; pusAttivaAperti = false;
            }
        }

        // Definisce le azioni da eseguire quando viene  selezionata un'altra riga della lista
        private void LisElementi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            InfoOperazione(0, false, 0, 0);
            LisElementi.Focus();
            // Reusing the click handler makes keyboard navigation update the preview and
            // open-document activation in the same way as a mouse click.
            LisElementi_Click(sender, e);
        }

        // Definisce le azioni da eseguire quando il mouse entra nella toolStrip
        private void TolStripBase_MouseEnter(object sender, System.EventArgs e)
        {
            // The toolbar takes focus on hover unless the list already has it, so typing in the
            // list is not interrupted.
            if (!LisElementi.Focused) { TolStripBase.Focus(); }
        }

        // Definisce le azioni da eseguire quando il mouse fa click nella toolStrip
        private void TolStripBase_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The column-title menu opens 5 pixels left of and 10 pixels below the pointer.
                TitoliMenu.Show(MousePosition.X - 5, MousePosition.Y + 10);
            }
        }

        // Definisce le azioni da eseguire quando viene premuto il pulsante Proprietà file
        private void TolButProprieta_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Application.UseWaitCursor = true;
            // The list window is hidden while the properties form is shown modally, owned by this
            // window. Tag is null when ProprietaAttivo is true and "PathFinder" otherwise, and it
            // is set again after the dialog closes.
            Visible = false;
            if (Program.FrPrincipale.ProprietaAttivo)
            {
                Program.FrProprieta.Tag = null;
                Program.FrProprieta.ShowDialog(this);
                Program.FrProprieta.Tag = null;
            }
            else
            {
                Program.FrProprieta.Tag = "PathFinder";
                Program.FrProprieta.ShowDialog(this);
                Program.FrProprieta.Tag = "PathFinder";
            }
            Visible = true;
            Focus();
            // TopMost is reapplied from the PrimoPiano preference after the window is shown again.
            TopMost = Program.PR.PrimoPiano;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;

            LisElementi.Focus();
        }

        // Definisce le azioni da eseguire quando viene premuto il menù Draft.PathFinder
        private void TolButDraftSel_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            System.Windows.Forms.Application.UseWaitCursor = true;
            bool documentoValido = true;
            // Any failure to read the active document, including an application that is not
            // connected, is caught and simply leaves nothing to do.
            try
            {
                Program.FrProprieta.proprietaDocument = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
            }
            catch
            {
                documentoValido = false;
            }
            // Only an assembly document passes its SelectSet to the main form before
            // ApreDraftPathFinder runs; other document types do nothing.
            if (documentoValido && Program.FrProprieta.proprietaDocument.Type == SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument)
            {
                Program.FrPrincipale.Se_SelectSet = Program.FrProprieta.proprietaDocument.SelectSet;
                Program.FrPrincipale.ApreDraftPathFinder();
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
        }

        #region Anteprima Undo

        // Definisce le azioni da eseguire quando viene premuto il MouseDown sul pulsante Undo
        private void TolButUndo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // The right button passes -1 and the pointer position to AnteprimaUndo. Leaving
                // the button, releasing it and closing the drop-down each pass zeros, so the
                // preview state is reset whichever way the interaction ends.
                Program.FrPrincipale.AnteprimaUndo(-1, e.X, e.Y);
            }
        }

        // Definisce le azioni da eseguire quando viene premuto il pulsante Undo
        private void TolButUndo_Click(object sender, System.EventArgs e)
        {
            // A left click performs the undo straight away through FileUndo_Undo.
            Program.FrPrincipale.Undo.FileUndo_Undo();
        }

        // Definisce le azioni da eseguire quando il mouse esce dal pulsante Undo
        private void TolButUndo_MouseLeave(object sender, System.EventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }

        // Definisce le azioni da eseguire quando il mouse fa Click sul pulsante Undo
        private void TolButUndo_MouseUp(object sender, MouseEventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }

        // Definisce le azioni da eseguire quando viene chiuso il menu
        private void TolStrUndo_DropDownClosed(object sender, System.EventArgs e)
        {
            Program.FrPrincipale.AnteprimaUndo(0, 0, 0);
        }

        #endregion
    }
}
