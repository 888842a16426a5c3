/*
 * Loads the assembly's items from the CAD interop layer, merges them into a global store keyed by
 * lower-case full path, and turns each stored item into a list row with an icon, property columns
 * and state colours. A load runs as BomItemsGlobal_Start, then BomItemsGlobal_Azione, then
 * BomItemsGlobal_End. Start resets the store and pauses the wait timer, Azione fetches and merges
 * the items, and End builds the rows and restarts the timer. Rows and store entries are linked
 * through Program.PR.IndiceGlobalAttiva, which holds, for each row's load order, the position of
 * its item in Program.PR.BomItemsGlobal. Each item's state is kept as bit flags in AmbitoAzioni,
 * slot 0 for the 2D drawing and slot 1 for the 3D model. AggiornaBomItemGlobal changes those
 * flags, and AggiornaColoreRiga and CaricaLista paint them as back colours.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmMultiSaPr : Form
    {
        /// <summary>
        /// Prepares a load by copying the custom-property count and the revision index into BomItem
        /// statics. When nuovo is true it also empties the global store, so the next merge starts
        /// from nothing. It must run before BomItemsGlobal_Azione, and BomItemsGlobal_End undoes
        /// the wait cursor and the timer pause set here.
        /// </summary>
        public void BomItemsGlobal_Start(bool nuovo)
        {
            BomItem.NumCustom = Program.FrPrincipale.PropCustomList.Count;
            BomItem.IndRevisione3D = Program.PR.EstraeIndRevisione(Program.FrPrincipale.PropCustomList);

            if (nuovo)
            {
                // Both the array and the dictionary are reset because the array is rebuilt from
                // the dictionary after each merge. BomItemsGlobal_End sets OggScaricato again only
                // when LivComponenti is not 0.
                Program.PR.BomItemsGlobal = null;
                Program.PR.BomItemsGlobal_.Clear();
                Program.PR.OggScaricato = false;
            }

            // The wait form is shown only when LivComponenti is not 1 and the active document type
            // is 1 or lower. The single & means DocumentoTypeAttivo is called even when the first
            // test fails.
            if (Program.PR.LivComponenti != 1 & Program.PR.DocumentoTypeAttivo() <= 1)
            {
                Program.FrAttesa.Show();
                Thread.CurrentThread.Join(0);
                Program.FrAttesa.TxProcesso(true, true, 0, false, Program.LI.Attendere_Prog_Elaborazione_);
                Program.FrAttesa.Refresh();
            }

            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            // The wait timer stays off for the whole load, and BomItemsGlobal_End decides whether
            // to turn it back on.
            Program.FrPrincipale.TimerAttesa.Enabled = false;
        }

        /// <summary>
        /// Runs one fetch with no parent file and no second check box, with the CAD application's
        /// interaction, screen updates and alerts switched off. The finally block turns them back
        /// on even when the fetch throws, and an exception leaves the result false. Otherwise the
        /// result is what the four-argument overload returns, which is true when the interop call
        /// reported a non-zero code.
        /// </summary>
        public bool BomItemsGlobal_Azione()
        {
            var cicla = true;
            var azioneOk = false;

            try
            {
                Program.FrPrincipale.Se_Application.Interactive = false;
                Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                Program.FrPrincipale.Se_Application.DisplayAlerts = false;

                azioneOk = BomItemsGlobal_Azione(false, 0, "", ref cicla);
            }
            catch
            {
            }
            finally
            {
                Program.FrPrincipale.Se_Application.Interactive = true;
                Program.FrPrincipale.Se_Application.ScreenUpdating = true;
                Program.FrPrincipale.Se_Application.DisplayAlerts = true;
            }

            return azioneOk;
        }

        /// <summary>
        /// Fetches the items through interopProxy.GetBomItems and lists any paths it hands back in
        /// BomCol in a dialog. It then merges the items into Program.PR.BomItemsGlobal_ unless the
        /// user ticks the cancel box. prossimo adds a second box that clears cicla, and indice with
        /// fullName add a parent header to the dialog. Returns true only when err is non-zero.
        /// </summary>
        public bool BomItemsGlobal_Azione(bool prossimo, int indice, string fullName, ref bool cicla)
        {
            BomItem[] bi = null;
            // This local dictionary is only handed to GetBomItems; the merge below writes to
            // Program.PR.BomItemsGlobal_ instead.
            var BomItemsGlobal_ = new Dictionary<string, BomItem>();

            // Starts with one slot; GetBomItems receives it by reference, and the dialog below
            // uses only the array it leaves behind.
            string[] BomCol = new string[1];

            var noAnnullato = true;
            var err = 0;

            try
            {
                bi = interopProxy.GetBomItems(BomItemsGlobal_, ref BomCol, ref cicla, ref err);

                if (err == 0)
                {
                    // Any path left in BomCol opens the dialog. When the array is empty, the merge
                    // goes ahead with no prompt because noAnnullato stays true.
                    if (BomCol.Length > 0)
                    {
                        Program.FrAttesa.Hide();

                        MsgFormSelect.MsgSelect.SetDefault();

                        var c = BomCol.Length;

                        MsgFormSelect.MsgSelect.Ridimensionabile = -1;
                        MsgFormSelect.MsgSelect.AmpiezzaMin = 550;
                        // Sets the input height in lines to the path count plus three for the
                        // header, capped at 20. For 5 paths this gives 8, and for 17 or more paths
                        // it gives 20.
                        MsgFormSelect.MsgSelect.Input.AddLine = Convert.ToByte(c < 18 ? c + 3 : 20);

                        MsgFormSelect.MsgSelect.Input.ScrollBar = MsgFormSelect.cMultiLineScrollBar.MonoVert;
                        MsgFormSelect.MsgSelect.Button.Posizione = MsgFormSelect.cMsgBtnPos.SecondaRiga;
                        MsgFormSelect.MsgSelect.Button.Autosize = true;
                        MsgFormSelect.MsgSelect.Input.Text = "";
                        MsgFormSelect.MsgSelect.Check.Posizione = MsgFormSelect.cChkBoxPos.LineaCenBasso;
                        MsgFormSelect.MsgSelect.Check.Visible = true;

                        MsgFormSelect.MsgSelect.Check.Text[0] = Program.LI.Annulla_Caricamento;
                        // Both boxes are cleared before the dialog is shown, so a tick from an
                        // earlier dialog cannot cancel this load. The second box gets its text
                        // only when prossimo is true.
                        MsgFormSelect.MsgSelect.Check.Value[0] = 0;
                        MsgFormSelect.MsgSelect.Check.Value[1] = 0;
                        if (prossimo)
                        {
                            MsgFormSelect.MsgSelect.Check.Text[1] = "Termina azione";
                        }

                        var txTit = "";
                        if (fullName != "")
                        {
                            // With a parent file, the header gains the selection number and the
                            // parent path, followed by a blank line.
                            txTit = Program.LI.Selezione_ + Convert.ToString(indice) + "\r\n" + Program.LI.File_Padre_ +
                                    fullName + "\r\n\r\n";
                        }

                        // Each line is the file name, a tab and pipe, then the folder. The first
                        // pass also writes the header, and no line break follows the last path, so
                        // the copied text ends without one.
                        for (int i = 0; i < BomCol.Length; i++)
                        {
                            if (i == 0)
                            {
                                MsgFormSelect.MsgSelect.Input.Text = txTit + Program.LI.Msg_Input_001_1 + "\t| " +
                                                                     Program.LI.Msg_Input_001_2 + "\r\n\r\n";
                            }

                            MsgFormSelect.MsgSelect.Input.Text += Path.GetFileName(BomCol[i]) + " \t| " +
                                                                  Path.GetDirectoryName(BomCol[i]) +
                                                                  (i < BomCol.Length - 1 ? "\r\n" : "");
                        }

                        MsgFormSelect.MsgSelect.Input.Visible = true;
                        // Msg returns 0 for the first custom button, which copies the whole input
                        // text, header included, to the clipboard before closing.
                        if (MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_024,
                                Program.NewLine(Program.LI.Msg_Text_024), MsgFormSelect.cMsgType.BtnInputChk,
                                MsgFormSelect.cMsgBtn.Custom, Program.LI.Copia_Lista_Chiudi, Program.LI.Chiudi, "","") == 0) // 0-Copia
                        {
                            Clipboard.Clear();
                            Clipboard.SetText(MsgFormSelect.MsgSelect.Input.Text);
                        }

                        // The first box cancels the merge. The second box sets cicla to false, and
                        // cicla reaches the caller by reference.
                        noAnnullato = MsgFormSelect.MsgSelect.Check.Value[0] == 0;
                        if (MsgFormSelect.MsgSelect.Check.Value[1] == 1)
                        {
                            cicla = false;
                        }

                        MsgFormSelect.MsgSelect.SetDefault();
                    }

                    // err is always 0 inside this branch, so only the cancel box decides whether
                    // the items are merged. The array is rebuilt from the dictionary's values
                    // after every merge, and IndiceGlobalAttiva positions point into that array's
                    // order.
                    if (noAnnullato & err == 0)
                    {
                        Program.FrAttesa.Show();
                        foreach (var item in bi)
                        {
                            AddBomItem(Program.PR.BomItemsGlobal_, item);
                        }

                        Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
                    }
                }

                else
                {
                    // Each non-zero code shows its own localized message. -1 shows nothing, and
                    // any code not listed gets a generic text.
                    switch (err)
                    {
                        case -1:

                            break;

                        case -2147467261:
                            MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_025,
                                Program.NewLine(Program.LI.Msg_Text_027), MsgFormSelect.cMsgType.BtnInputChk,
                                MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Ok, "", "", "");
                            break;

                        case -2147467259:
                            MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_025,
                                Program.NewLine(Program.LI.Msg_Text_028), MsgFormSelect.cMsgType.BtnInputChk,
                                MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Ok, "", "", "");
                            break;

                        case -2147287038:
                            MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_025,
                                Program.NewLine(Program.LI.Msg_Text_026), MsgFormSelect.cMsgType.BtnInputChk,
                                MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Ok, "", "", "");
                            break;

                        case -2147287008:
                            MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_025,
                                Program.NewLine(Program.LI.Msg_Text_025), MsgFormSelect.cMsgType.BtnInputChk,
                                MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Ok, "", "", "");
                            break;

                        default:
                            MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_025,
                                Program.NewLine(Program.LI.Msg_Text_029), MsgFormSelect.cMsgType.BtnInputChk,
                                MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Ok, "", "", "");
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception shows its message and stack trace. err keeps the value it had, so
                // the return value still follows err.
                MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, " " + ex.Message,
                    "\n" + ex.StackTrace + "   \n ", MsgFormSelect.cMsgType.BtnInput, MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Ok,
                    "", "", "");
            }

            return err != 0;
        }

        /// <summary>
        /// Finishes a load by building the rows, hiding the wait form and restoring the cursor. The
        /// timer comes back on only when Flag_TimerSE is set and at least one of three conditions
        /// holds; otherwise AzioneTimer is run once straight away.
        /// </summary>
        public void BomItemsGlobal_End(bool nuovo)
        {
            CaricaLista(nuovo);
            Program.FrAttesa.Hide();


            // The | operators evaluate all three conditions, and any one of them being true turns
            // the timer on.
            Program.FrPrincipale.TimerAttesa.Enabled = Program.CS.Flag_TimerSE
                ? Program.CS.C3D.Active | Program.CS.SEst.Active | Program.FrPrincipale.TempPrincipaleBar_Vedi
                : false;

            if (!Program.FrPrincipale.TimerAttesa.Enabled)
            {
                Program.FrPrincipale.AzioneTimer();
            }

            // Pairs with BomItemsGlobal_Start, which clears OggScaricato when nuovo is true.
            if (Program.PR.LivComponenti != 0)
            {
                Program.PR.OggScaricato = true;
            }

            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;
        }


        /// <summary>
        /// Merges one fetched item into the global store, keyed by its lower-case full path, so
        /// paths that differ only in case count as one entry. A new path gets a fresh BomItem with
        /// the fields copied, while a known path has its fields overwritten in place. The bomItem
        /// argument only receives new entries, but the lookup uses Program.PR.BomItemsGlobal_, so
        /// callers pass that same dictionary.
        /// </summary>
        private void AddBomItem(Dictionary<string, BomItem> bomItem, BomItem Item)
        {
            BomItem bi;

            if (!Program.PR.BomItemsGlobal_.ContainsKey(Item.FullName.ToLower()))
            {
                bi = new BomItem(Item.FullName, Item.FileName);
                bi.TipoFileModel = Item.TipoFileModel;
                bi.StatoFile3D = Item.StatoFile3D;
                bi.StatoFile2D = Item.StatoFile2D;
                bi.Draft = Item.Draft;
                bi.Level_TpAperto = Item.Level_TpAperto;
                bi.AmbitoAzioni = Item.AmbitoAzioni;
                bi.Proprieta = Item.Proprieta;
                bi.Custom = Item.Custom;

                bomItem.Add(bi.FullName.ToLower(), bi);
            }
            else
            {
                Program.PR.BomItemsGlobal_.TryGetValue(Item.FullName.ToLower(), out bi);
                bi.TipoFileModel = Item.TipoFileModel;
                bi.StatoFile3D = Item.StatoFile3D;
                bi.StatoFile2D = Item.StatoFile2D;
                bi.Draft = Item.Draft;
                bi.Level_TpAperto = Item.Level_TpAperto;
                bi.AmbitoAzioni = Item.AmbitoAzioni;
                bi.Proprieta = Item.Proprieta;

                // Only updated entries have row 4 of Proprieta, in both columns, stripped of line
                // breaks; new entries keep the text as fetched.
                bi.Proprieta[4, 0] = Program.NewLineRemove(bi.Proprieta[4, 0]);
                bi.Proprieta[4, 1] = Program.NewLineRemove(bi.Proprieta[4, 1]);

                bi.Custom = Item.Custom;
            }
        }

        /// <summary>
        /// Maps a visible row to its store item. The row's order column gives a slot in
        /// IndiceGlobalAttiva, and that slot holds the item's position in BomItemsGlobal. For
        /// example, a row whose order column reads 0007 uses IndiceGlobalAttiva[7].
        /// </summary>
        public void AggiornaBomItemGlobal(int index, int azione)
        {
            var ind = Program.PR.IndiceGlobalAttiva[IndiceListaOrd(index)];
            if (Program.PR.BomItemsGlobal == null) return;
            AggiornaBomItemGlobal(Program.PR.BomItemsGlobal.ElementAt(ind), azione);
        }

        /// <summary>
        /// Applies one action code to both flag slots, slot 0 for the 2D drawing and slot 1 for the
        /// 3D model. Each pass reads the Azione flags that belong to its own slot.
        /// </summary>
        public void AggiornaBomItemGlobal(BomItem bomItem, int azione)
        {
            if (bomItem == null) return;

            // Azione: -1 = Nuovo Documento
            //          0 = Completa Azione
            //          1 = Aperto/Torna a Padre
            //          2 = Preparazione Azione
            //          3 = Concludi salvataggio Azione

            for (var t = 0; t < 2; t++)
            {
                switch (azione)
                {
                    case -1:
                        // Bits 2, 4, 8, 16 and 32 are cleared in both slots, and bit 1 keeps its
                        // value.
                        bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~2;
                        bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~4;
                        bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~8;
                        bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~16;
                        bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~32;
                        break;

                    case 0:
                        // Clears bit 1 only. CaricaLista calls this with 0 for a file that is not
                        // open, and with 1, which sets Aperto, for one that is.
                        bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~1;
                        break;

                    case 1:
                        bomItem.AmbitoAzioni[t] |= BomItem.Stato.Aperto;
                        break;

                    case 2:
                        // Sets NoSalvato in a slot only when that slot's save-error flag is set;
                        // nothing is cleared here.
                        if ((Program.Azione.ErrSalva2D & t == 0) | (Program.Azione.ErrSalva3D & t == 1))
                        {
                            bomItem.AmbitoAzioni[t] |= BomItem.Stato.NoSalvato;
                        }
                        break;

                    // Fine salvataggi
                    case 3:
                        // A slot changes only when its save was attempted, cancelled or failed.
                        // Because == binds tighter than & and & tighter than |, each line reads as
                        // (slot test & flags) | (slot test & flags).
                        if ((t == 0 & (Program.Azione.AttSalva2D | Program.Azione.AnnullAz2D | Program.Azione.ErrSalva2D)) |
                            (t == 1 & (Program.Azione.AttSalva3D | Program.Azione.AnnullAz3D | Program.Azione.ErrSalva3D)))
                        {
                            // Without a save error, a save that was not cancelled clears bits 2
                            // and 32 and sets Salvato. A cancelled save instead sets NoProcessato
                            // and clears bits 32 and 4. With a save error, bits 2 and 4 are
                            // cleared and NoSalvato is set.
                            if (!Program.Azione.ErrSalva2D & t == 0 | !Program.Azione.ErrSalva3D & t == 1)
                            {
                                if ((t == 0 & !Program.Azione.AnnullAz2D) | (t == 1 & !Program.Azione.AnnullAz3D))
                                {
                                    bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~2;
                                    bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~32;
                                    bomItem.AmbitoAzioni[t] |= BomItem.Stato.Salvato;
                                }
                                else
                                {
                                    bomItem.AmbitoAzioni[t] |= BomItem.Stato.NoProcessato;
                                    bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~32;
                                    bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~4;
                                }
                            }
                            else
                            {
                                bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~2;
                                bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~4;
                                bomItem.AmbitoAzioni[t] |= BomItem.Stato.NoSalvato;
                            }
                        }
                        // The unfold flags are updated even when no save flag is set. A value of 2
                        // sets NoSviluppo or NoItemSviluppo; any other value clears bit 16 or bit
                        // 8 in that slot.
                        if (Program.Azione.AzioneSviluppo != 2)
                        {
                            bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~16;
                        }
                        else
                        {
                            bomItem.AmbitoAzioni[t] |= BomItem.Stato.NoSviluppo;
                        }

                        if (Program.Azione.AzioneSviluppoItem != 2)
                        {
                            bomItem.AmbitoAzioni[t] &= (BomItem.Stato)~8;
                        }
                        else
                        {
                            bomItem.AmbitoAzioni[t] |= BomItem.Stato.NoItemSviluppo;
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Repaints one row from its item's flags. Column 1 shows the slot for the kind of file the
        /// row lists, so a drawing row reads slot 0 and a model row reads slot 1; column 2 shows
        /// the other slot. The first flag found in the order NoProcessato, NoSalvato, NoSviluppo,
        /// NoItemSviluppo, Salvato picks the colour, and NoItemSviluppo counts only in slot 0.
        /// </summary>
        public void AggiornaColoreRiga(int index) // un indice per oggetto
        {
            var ind = Program.PR.IndiceGlobalAttiva[IndiceListaOrd(index)];
            if (Program.PR.BomItemsGlobal == null) return;
            // In the open-files view each row can be a drawing or a model, so the kind comes from
            // its icon index through ImgDraft. The other views use the list-wide ListaDraft.
            var draft = Program.PR.TipoLista != 2 ? Program.PR.ListaDraft : ImgDraft(LisElementi.Items[index].ImageIndex);
            int ad = draft ? 0 : 1;
            Color col;
            var bomItem = Program.PR.BomItemsGlobal.ElementAt(ind);

            // The test (~flags & F) != F is true when F is set. For example, with Aperto set in
            // flags, ~flags lacks that bit, so the result differs from Aperto and the row gets the
            // open colour.
            if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.Aperto) != BomItem.Stato.Aperto)
            {
                col = ColorFileAperto;
            }
            else
            {
                // Filter mode 2 replaces the default back colour with the filter colour.
                col = !(Program.PR.Tmp_InvioFiltro_Active == 2 ? true : false) ? ColorBackDefault : ColorBackFiltroVedi;
            }

            // The whole row is painted first; the later calls with a column number then override
            // column 1 and column 2.
            BackColorListView(LisElementi.Items[index], col, 0);

            if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoProcessato) != BomItem.Stato.NoProcessato)
            {
                BackColorListView(LisElementi.Items[index], ColorFileNoProcessato, 1);
            }
            else if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoSalvato) != BomItem.Stato.NoSalvato)
            {
                BackColorListView(LisElementi.Items[index], ColorFileSalvatoError, 1);
            }
            else if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoSviluppo) != BomItem.Stato.NoSviluppo)
            {
                BackColorListView(LisElementi.Items[index], ColorFileSalvatoNoFlat, 1);
            }
            else if ((ad == 0) & ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoItemSviluppo) != BomItem.Stato.NoItemSviluppo))
            {
                BackColorListView(LisElementi.Items[index], ColorFileSalvatoNoFlatItem, 1);
            }
            else if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.Salvato) != BomItem.Stato.Salvato)
            {
                BackColorListView(LisElementi.Items[index], ColorFileSalvato, 1);
            }
            else
            {
                BackColorListView(LisElementi.Items[index], col, 1);
            }

            var adAltro = draft ? 1 : 0;

            // Column 2 starts from the open colour in the open-files view, and from the default or
            // filter colour elsewhere. It keeps that starting colour when no flag in its slot is
            // set.
            if (Program.PR.TipoLista != 2)
            {
                col = Program.PR.Tmp_InvioFiltro_Active != 2 ? ColorBackDefault : ColorBackFiltroVedi;
            }
            else
            {
                col = ColorFileAperto;
            }

            if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoProcessato) != BomItem.Stato.NoProcessato)
            {
                col = ColorFileNoProcessato;
            }
            else if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoSalvato) != BomItem.Stato.NoSalvato)
            {
                col = ColorFileSalvatoError;
            }
            else if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoSviluppo) != BomItem.Stato.NoSviluppo)
            {
                col = ColorFileSalvatoNoFlat;
            }
            else if ((adAltro == 0) & ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoItemSviluppo) != BomItem.Stato.NoItemSviluppo))
            {
                col = ColorFileSalvatoNoFlatItem;
            }
            else if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.Salvato) != BomItem.Stato.Salvato)
            {
                col = ColorFileSalvato;
            }

            BackColorListView(LisElementi.Items[index], col, 2);
        }

        /// <summary>
        /// Reads the number stored in the Col_NativoOrd column of a visible row; that number stays
        /// with the row when the list is sorted, unlike the row position. Convert.ToInt32 throws if
        /// the cell text is not a number.
        /// </summary>
        public int IndiceListaOrd(int index)
        {
            return Convert.ToInt32(LisElementi.Items[index].SubItems[Program.PR.Col_NativoOrd].Text);
        }

        /// <summary>
        /// Searches column 4, where CaricaLista writes the file path, case-insensitively from the
        /// top. Returns the current row position rather than the stored order value, or -1 when no
        /// row matches.
        /// </summary>
        public int IndiceListaOrd(string file)
        {
            for (var t = 0; t < LisElementi.Items.Count; t++)
            {
                if (file.ToLower() == LisElementi.Items[t].SubItems[4].Text.ToLower())
                {
                    return t;
                }
            }

            return -1;
        }
        /// <summary>
        /// Returns the negation of the out flag that FiltraLista sets for the row's item;
        /// FiltraLista's return value is not used here.
        /// </summary>
        private bool LineaFiltrata(int index) // un indice per oggetto
        {
            var ind = Program.PR.IndiceGlobalAttiva[IndiceListaOrd(index)];
            var bomItem = Program.PR.BomItemsGlobal.ElementAt(ind);
            var noFiltrato = false;

            FiltraLista(bomItem, out noFiltrato);

            return !noFiltrato;
        }

        /// <summary>
        /// Tells from an icon index whether the row lists a drawing. CaricaLista adds 6 for
        /// drawings, so drawing icons fall on 6 to 8 or on 15 and up, while models fall on 0 to 5
        /// or 9 to 14. The fixed IMG_FILE constants are outside this scheme.
        /// </summary>
        private bool ImgDraft(int index)
        {
            if (index >= 6 & index < 9)
            {
                return true;
            }

            if (index >=15)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Switches between the archive view and the open-files view (TipoLista 2). Going in, the
        /// current list is cloned and the column layout stored. Coming back, the rows and preview
        /// are cleared, the clone is restored, and TipoLista is set to 0 for a drawing list or 1
        /// for a model list.
        /// </summary>
        public void ScambiaLista()
        {
            if (Program.PR.TipoLista != 2) //Scambia Lista in Visualizzazione Aperti
            {
                ClonaArchivio();
                MemorizzaColonne();
                TolTopButAperti.Checked = true;
                Program.PR.TipoLista = 2;

                ImpostazioniLista(true);
                ApertoAttivo(false);
            }
            else
            {
                LisElementi.Items.Clear();
                CancellaAnteprima();
                RipristinaArchivio();
                MemorizzaColonne();
                TolTopButAperti.Checked = false;

                if (Program.PR.ListaDraft)
                {
                    Program.PR.TipoLista = 0;
                    TolTopButDraft.Checked = !Program.PR.ListaDraftProp;
                    TolTopButDraftProp.Checked = Program.PR.ListaDraftProp;
                }
                else
                {
                    Program.PR.TipoLista = 1;
                    TolTopButDraftProp.Checked = false;
                }

                ImpostazioniLista(true);
            }

            // With filter mode 2 on, the filter button shows the active icon in the archive view
            // and the disabled icon in the open-files view.
            if (Program.PR.Tmp_InvioFiltro_Active == 2)
            {
                if (Program.PR.TipoLista != 2)
                {
                    TolTopDropFiltro.Image = TolTopMeFiltroAttivaVedi.Image;
                }
                else
                {
                    TolTopDropFiltro.Image = TolTopMeFiltroAttivaVediDisat.Image;
                }
            }
        }
        /// <summary>
        /// Appends rows for the store items that follow the last one already listed, or rebuilds
        /// from the start when nuovo is true. Returns the row in this batch whose file path matches
        /// txChiave. Returns -1 when nothing matches, when the store is null, or when the user
        /// chooses to select duplicate drawings.
        /// </summary>
        public int CaricaLista(bool nuovo, string txChiave = "", bool msGDraftMultiEsist = true)
        {
            var n = -1;
            if (nuovo)
            {
                Program.PR.IndiceGlobalAttiva.Clear();
                LisElementi.Items.Clear();
                BomItemIndexLista.Clear();
            }

            // New rows are numbered from the current row count, so an appended batch continues the
            // order column.
            var indStart = LisElementi.Items.Count;
            if (Program.PR.BomItemsGlobal == null) return -1;

            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            var indSel = 0;
            string fsName, fsNameShort;
            var maxValue = 0;

            var buffTemp = new List<ListViewItem>();

            if (Program.PR.TipoLista != 2)
            {
                Program.PR.FileAperto(false);       // Carica file aperti in memoria
                interopProxy.fileaperti = Program.PR.FileAperti; // Passa lista di L contenente la lista dei file aperti
            }

            var colore = ColorFileAperto;


            var BomItemDraft = new Dictionary<string, int>();
            var wngDraftMulti = false;

            // Resumes after the last store position recorded in IndiceGlobalAttiva, or starts at 0
            // when it is empty. Items skipped by the filter that sit before that position are not
            // visited again.
            for (var ind1 = Program.PR.IndiceGlobalAttiva.Count > 0 ? Program.PR.IndiceGlobalAttiva[Program.PR.IndiceGlobalAttiva.Count - 1] + 1 : 0;
                ind1 < Program.PR.BomItemsGlobal.Count();
                ind1++)
            {
                var bomItem = Program.PR.BomItemsGlobal.ElementAt(ind1);

                fsName = Path.GetFileName(bomItem.FullName);
                // i > 0 keeps a name that starts with a dot whole. For part.par the row shows
                // part.
                var i = fsName.LastIndexOf(".");
                if (i > 0) fsName = fsName.Substring(0, i);

                // Outside the open-files view the list-wide ListaDraft decides the kind; inside it
                // each item's own Draft flag does. ad is the icon offset, which is 6 for drawings.
                var Draft = Program.PR.TipoLista != 2 ? Program.PR.ListaDraft : bomItem.Draft;
                
                var ad = !Draft ? 0 : 6;

                if (Program.PR.TipoLista != 2)
                {
                    // When two items resolve to the same linked drawing path, compared
                    // case-insensitively, wngDraftMulti is set for the warning shown after the
                    // rows are added.
                    fsNameShort = Program.PR.FileCollegatoBomItemEsist(Draft, bomItem);

                    // Controllo duplicati BOM  in modalita' Directory di Dettaglio e Draft Multivista(File Name Duplicati)
                    if (Draft & fsNameShort != "")
                    {
                        if (!BomItemDraft.ContainsKey(fsNameShort.ToLower()))
                        {
                            BomItemDraft.Add(fsNameShort.ToLower(), BomItemDraft.Count);
                        }
                        else
                        {
                            wngDraftMulti = true;
                        }
                    }
                }
                else
                {
                    fsNameShort = bomItem.FullName;
                }


                // Esclude dalla lista i file non filtrati
                var flNoFiltered = false;
                // Items with no linked path are skipped. The && means FiltraLista runs only for
                // the others, and a false result from it drops the row too.
                if (fsNameShort != "" && FiltraLista(bomItem, out flNoFiltered))
                {
                    // esiste File 3d
                    var BomItemEsist = File.Exists(bomItem.FullName);

                    // Stato 2D
                    if (Draft & bomItem.StatoFile2D == 0) // Non esiste 2D ma 3d si
                    {
                        // Runs before the icon is chosen, because the choice reads StatoFile2D
                        // immediately afterwards.
                        interopProxy.BomItem_Draft(bomItem, fsNameShort);
                    }

                    // The base icon is 0 when the listed kind's state is 1, otherwise 9. Outside a
                    // drawing list, 3 is added when a linked drawing exists. Then the kind offset
                    // is added: 0 for an assembly, 1 for other types, 2 for sheet metal, plus 6
                    // for drawings. For example, a sheet-metal model with state 1 and a drawing
                    // gives 0 + 3 + 2 = 5.
                    var index = !Draft ? bomItem.StatoFile3D == 1 ? 0 : 9 :
                        bomItem.StatoFile2D == 1 ? 0
                                               : 9;

                    // Builds a four-digit zero-padded order number so that a text sort keeps load
                    // order: row 7 gives 00007, then 0007. Numbers above 9999 keep all their
                    // digits.
                    var fileIndex = "0000" + Convert.ToString(indStart + buffTemp.Count);
                    fileIndex = fileIndex.Substring(Math.Min(4, fileIndex.Length - 4));

                    //calcola Offset per immagini 3+
                    if (Program.PR.TipoLista != 2)
                    {
                        if (!Program.PR.ListaDraft)
                        {
                            index += Program.PR.FileCollegatoBomItemEsist(true, bomItem) != "" ? 3 : 0;
                        }
                    }
                    else
                    {
                        if (!bomItem.Draft)
                        {
                            index += Program.PR.FileCollegatoBomItemEsist(true, bomItem) != "" ? 3 : 0;
                        }
                    }


                    // A drawing item whose 3D state is 0 or 3 gets one of two fixed icons and no
                    // kind offset.
                    if (bomItem.Draft & ((bomItem.StatoFile3D == 0) | (bomItem.StatoFile3D == 3)))
                    {
                        if (bomItem.StatoFile3D == 0)
                        {
                            index = IMG_FILE_TAVOLA;
                        }
                        else
                        {
                            index = IMG_FILE_NOSAVE;
                        }
                    }

                    else
                    {
                        index +=
                            bomItem.TipoFileModel == BomItem.TipiFileModel.Assembly
                                ? ad
                                : ad + 1 + Convert.ToInt16(bomItem.TipoFileModel == BomItem.TipiFileModel.Metal);
                    }


                    // prTipoFile picks column 1 of Proprieta and Custom only for drawing rows in
                    // drawing-properties mode; every other row shows column 0.
                    if (Draft & Program.PR.ListaDraftProp)
                    {
                        prTipoFile = 1;
                    }
                    else
                    {
                        prTipoFile = 0;
                    }

                    var item = new ListViewItem();
                    // Column layout: the item text, an empty column filled later, the level
                    // marker, the name without extension, the file path, twelve Proprieta rows,
                    // one column per custom property, an empty column, and the order number.
                    item.SubItems.Add(""); // Elemento vuoto da riempire dopo
                    // The level marker is ▫ followed by one ° for each level below the top, so
                    // level 3 gives ▫°°. Level_TpAperto must be at least 1, because PadLeft throws
                    // on a negative width.
                    item.SubItems.Add("▫" + "".PadLeft(bomItem.Level_TpAperto - 1, '°'));
                    item.SubItems.Add(fsName);
                    item.SubItems.Add(fsNameShort);
                    item.SubItems.Add(bomItem.Proprieta[0, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[1, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[2, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[3, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[4, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[5, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[6, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[7, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[8, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[9, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[10, prTipoFile]);
                    item.SubItems.Add(bomItem.Proprieta[11, prTipoFile]);

                    for (var ind2 = 0; ind2 < Program.FrPrincipale.PropCustomList.Count; ind2++)
                    {
                        item.SubItems.Add(bomItem.Custom[ind2, prTipoFile]);
                    }

                    //'Indice
                    item.SubItems.Add("");
                    item.SubItems.Add(fileIndex);

                    // Maps the lower-case full path to the row number. The keys stay unique
                    // because the store is built from a dictionary keyed the same way;
                    // Dictionary.Add would throw on a repeated key.
                    BomItemIndexLista.Add(bomItem.FullName.ToLower(), indStart + buffTemp.Count);
                    // Colorazione File mancanti
                    if (BomItemEsist)
                    {
                        // Rows that FiltraLista flagged through flNoFiltered get the not-filtered
                        // fore colour.
                        if (flNoFiltered) ForeColorListView(item, ColorForeNoFiltrato, false);

                        if ((!Draft & bomItem.StatoFile3D != 0) | (Draft & bomItem.StatoFile2D != 0))
                        {
                            // The image column holds 'A' plus the icon index, so sorting that
                            // column groups rows by icon; for example, index 5 gives F.
                            item.SubItems[Program.PR.Col_ImmagineOrd].Text = Convert.ToChar(65 + index).ToString();
                            item.ImageIndex = index;
                            item.UseItemStyleForSubItems = true;

                            if (!Draft)
                            {
                                // A state of 2 for the listed kind marks the file as not
                                // accessible.
                                if (bomItem.StatoFile3D == 2) ForeColorListView(item, ColorFileNoAccesso, true);
                            }
                            else
                            {
                                if (bomItem.StatoFile2D == 2) ForeColorListView(item, ColorFileNoAccesso, true);
                            }
                        }
                        else
                        {
                            // The file exists but the listed kind's state is 0, so the no-save
                            // icon replaces the computed one.
                            index = IMG_FILE_NOSAVE;
                            item.SubItems[Program.PR.Col_ImmagineOrd].Text = Convert.ToChar(65 + index).ToString();
                            item.ImageIndex = index;
                            ForeColorListView(item, ColorFileAssente, true);
                        }
                    }
                    else
                    {
                        // A missing file gets IMG_FILE_ASSENTE, or the icon just before it when
                        // the file path has no extension. Only the first case is coloured as
                        // missing.
                        index = IMG_FILE_ASSENTE - (Path.GetExtension(fsNameShort) == "" ? 1 : 0);

                        item.SubItems[Program.PR.Col_ImmagineOrd].Text = Convert.ToChar(65 + index).ToString();
                        item.ImageIndex = index;
                        if (index == IMG_FILE_ASSENTE) ForeColorListView(item, ColorFileAssente, true);
                    }

                    buffTemp.Add(item);
                    // Added at the same position the row takes in this load, so the row's order
                    // number and its IndiceGlobalAttiva index agree. This holds as long as the
                    // list and IndiceGlobalAttiva start this call with the same count.
                    Program.PR.IndiceGlobalAttiva.Add(ind1);

                    // n counts within this batch only, so after an append it is not the absolute
                    // row number.
                    if (txChiave.ToLower() == fsNameShort.ToLower()) n = buffTemp.Count - 1;

                    // ad is reused here as the flag slot: 1 for a model row, 0 for a drawing row.
                    ad = !Draft ? 1 : 0;

                    // Every item in the open-files view counts as open; elsewhere the open-file
                    // check decides. The flag this sets on the store item drives the back colour
                    // below.
                    var aperto = Program.PR.TipoLista != 2 ? Program.PR.FileAperto(fsNameShort) : true;

                    AggiornaBomItemGlobal(Program.PR.BomItemsGlobal.ElementAt(ind1), aperto ? 1 : 0);

                    // Applies the same colouring rules as AggiornaColoreRiga to the new row before
                    // it is added to the list.
                    if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.Aperto) != BomItem.Stato.Aperto)
                    {
                        colore = ColorFileAperto;
                    }
                    else
                    {
                        colore = !(Program.PR.Tmp_InvioFiltro_Active == 2 ? true : false) ? ColorBackDefault : ColorBackFiltroVedi;
                    }

                    BackColorListView(item, colore, 0);

                    if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoProcessato) != BomItem.Stato.NoProcessato)
                    {
                        BackColorListView(item, ColorFileNoProcessato, 1);
                    }
                    else if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoSalvato) != BomItem.Stato.NoSalvato)
                    {
                        BackColorListView(item, ColorFileSalvatoError, 1);
                    }
                    else if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoSviluppo) != BomItem.Stato.NoSviluppo)
                    {
                        BackColorListView(item, ColorFileSalvatoNoFlat, 1);
                    }
                    else if ((ad == 0) & ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.NoItemSviluppo) != BomItem.Stato.NoItemSviluppo))
                    {
                        BackColorListView(item, ColorFileSalvatoNoFlatItem, 1);
                    }
                    else if ((~bomItem.AmbitoAzioni[ad] & BomItem.Stato.Salvato) != BomItem.Stato.Salvato)
                    {
                        BackColorListView(item, ColorFileSalvato, 1);
                    }
                    else
                    {
                        BackColorListView(item, colore, 1);
                    }

                    var adAltro = Draft ? 1 : 0;

                    // Column 2 starts from the default colour in the open-files view or when
                    // filter mode 2 is off, and from the filter colour otherwise.
                    colore = !(Program.PR.Tmp_InvioFiltro_Active == 2) | Program.PR.TipoLista == 2 ? ColorBackDefault : ColorBackFiltroVedi;

                    if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoProcessato) != BomItem.Stato.NoProcessato)
                    {
                        colore = ColorFileNoProcessato;
                    }
                    else if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoSalvato) != BomItem.Stato.NoSalvato)
                    {
                        colore = ColorFileSalvatoError;
                    }
                    else if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoSviluppo) != BomItem.Stato.NoSviluppo)
                    {
                        colore = ColorFileSalvatoNoFlat;
                    }
                    else if ((adAltro == 0) & ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.NoItemSviluppo) != BomItem.Stato.NoItemSviluppo))
                    {
                        colore = ColorFileSalvatoNoFlatItem;
                    }
                    else if ((~bomItem.AmbitoAzioni[adAltro] & BomItem.Stato.Salvato) != BomItem.Stato.Salvato)
                    {
                        colore = ColorFileSalvato;
                    }

                    BackColorListView(item, colore, 2);
                }
            }

            // Ripristina chiusura file precedentemente aperti
            interopProxy.fileaperti.Clear();
            Program.PR.FileAperto(true);

            // Hiding the list while the batch is added avoids redrawing it once per row.
            LisElementi.Visible = false;
            LisElementi.Items.AddRange(buffTemp.ToArray());
            LisElementi.Visible = true;

            Cursor.Current = Cursors.Default;
            Application.UseWaitCursor = false;


            // The duplicate warning appears only when a duplicate was found and the caller allows
            // the message. Msg returns 1 for the select button.
            if (wngDraftMulti & msGDraftMultiEsist)
            {
                if (MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_027, Program.NewLine(Program.LI.Msg_Text_030),
                        MsgFormSelect.cMsgType.BtnInputChk, MsgFormSelect.cMsgBtn.OkBtn, Program.LI.Continua, Program.LI.Seleziona, "",
                        "") == 1) // 1- Seleziona  0-Continua
                {
                    // Evidenzia i duplicati Draft
                    BomItemDraft.Clear();
                    // Rescans every row's file path case-insensitively. For each repeat, both the
                    // first row with that path and the repeating row are selected, and the repeat
                    // is scrolled into view. The method then returns -1 in place of n.
                    foreach (ListViewItem lvi in LisElementi.Items)
                    {
                        var fsTemp = LisElementi.Items[lvi.Index].SubItems[4].Text;
                        fsTemp = fsTemp.ToLower();

                        if (!BomItemDraft.ContainsKey(fsTemp))
                        {
                            BomItemDraft.Add(fsTemp, lvi.Index);
                        }
                        else
                        {
                            BomItemDraft.TryGetValue(fsTemp, out var inx);

                            LisElementi.Items[inx].Selected = true;
                            LisElementi.Items[lvi.Index].Selected = true;
                            LisElementi.EnsureVisible(lvi.Index);
                        }
                    }

                    LisElementi.Focus();
                    return -1;
                }
            }


            return n;
        }
    }
}
