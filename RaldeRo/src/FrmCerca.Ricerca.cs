/*
 * Runs the file search window. The user picks a root folder from a recent or saved list, types one
 * or more ';'-separated name filters and a match mode, and CercaTestofile cleans the filters with
 * FiltaFiltri before walking the folder tree with DirFileCerca on the UI thread. Each file found
 * passes an extension check in AddTipoFile and is added to LisPercorsoFile. The list's Tag holds
 * the search root, so a selected item can be turned back into a full path for the preview, the
 * details pane and loading. Shared state lives in Program.PR: the list's tab offset and horizontal
 * extent, the component level, the directory arrays and the stop check. GestisciPulsanti
 * re-evaluates the load buttons after every change of selection, level or list state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmCerca
    {
        /// <summary>
        /// Enter commits the typed tab offset. Backspace and digits pass through to the box, and
        /// every other key is swallowed by setting Handled.
        /// </summary>
        private void TexTab_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Prefixing "0" lets an empty box parse as 0, and text that is no number, such as
                // pasted letters, gives 0 too. The next two lines clamp the value into
                // minTab..maxTab, so an empty box ends up at minTab whenever minTab is above zero.
                int.TryParse("0" + TexTab.Text, out Program.PR.Cerca_LisPosTab);
                Program.PR.Cerca_LisPosTab = Program.PR.Cerca_LisPosTab > minTab ? Program.PR.Cerca_LisPosTab : minTab;
                Program.PR.Cerca_LisPosTab = Program.PR.Cerca_LisPosTab < maxTab ? Program.PR.Cerca_LisPosTab : maxTab;
                TexTab.Text = Convert.ToString(Program.PR.Cerca_LisPosTab);
                TexTab.ForeColor = SystemColors.ControlText;
                // The list keeps a single custom tab stop at the committed offset; clearing first
                // stops older offsets from piling up.
                LisPercorsoFile.CustomTabOffsets.Clear();
                LisPercorsoFile.CustomTabOffsets.Add(Program.PR.Cerca_LisPosTab);
                // A horizontal extent is set only when the list uses tabs; otherwise it is reset
                // to 0. The extent is the stored step count times Cerca_UnitaExtent.
                LisPercorsoFile.HorizontalExtent = Program.PR.Cerca_ListUseTab ? Program.PR.Cerca_HorizontalExtent * Program.PR.Cerca_UnitaExtent : 0;
            }
            else if (e.KeyChar == 8 | char.IsNumber(e.KeyChar.ToString(), 0))
            {
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs after every key, so the colour follows the typing. Red means a value outside
        /// minTab..maxTab, green a valid value not yet committed with Enter, and the normal colour
        /// a value equal to the stored offset.
        /// </summary>
        private void TexTab_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            int.TryParse("0" + TexTab.Text, out int temp);
            if (temp < minTab | temp > maxTab)
            {
                TexTab.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                TexTab.ForeColor = TexTab.Text == Convert.ToString(Program.PR.Cerca_LisPosTab) ? SystemColors.ControlText : System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// Leaving the box without pressing Enter discards the uncommitted text and restores the
        /// stored offset, so the box always shows the value in effect.
        /// </summary>
        private void TexTab_Leave(object sender, System.EventArgs e)
        {
            if (TexTab.Text != Convert.ToString(Program.PR.Cerca_LisPosTab))
            {
                TexTab.Text = Convert.ToString(Program.PR.Cerca_LisPosTab);
            }

            TexTab.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Unlike the Enter path in TexTab_KeyPress, the scroll applies the extent without checking
        /// Cerca_ListUseTab.
        /// </summary>
        private void TraExtent_Scroll(object sender, System.EventArgs e)
        {
            Program.PR.Cerca_HorizontalExtent = TraExtent.Value;
            LisPercorsoFile.HorizontalExtent = Program.PR.Cerca_HorizontalExtent * Program.PR.Cerca_UnitaExtent;
        }

        /// <summary>
        /// Clicking the panel behind the list re-attaches the path combo to the folder the current
        /// results came from.
        /// </summary>
        private void PanFondo_Click(object sender, System.EventArgs e)
        {
            RicollegaPercorso();
            LisPercorsoFile.Focus();
        }

        /// <summary>
        /// An empty working list gets a new load (true); otherwise the selected files are added
        /// (false). This matches the Carica and Aggiungi buttons.
        /// </summary>
        private void LisPercorsoFile_DoubleClick(object sender, System.EventArgs e)
        {
            if (!Program.PR.ListaVuota)
            {
                CaricaListaFile(false);
            }
            else
            {
                CaricaListaFile(true);
            }
        }

        private void LisPercorsoFile_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The status reads total items / selected items. It is updated before the null check,
            // so it also refreshes when the selection is cleared.
            TolStripLabInfo.Text = Program.LI.Nr + Convert.ToString(LisPercorsoFile.Items.Count) + "/" + Convert.ToString(LisPercorsoFile.SelectedIndices.Count);
            if (LisPercorsoFile.SelectedItem is null)
            {
                return;
            }

            string temp = LisPercorsoFile.SelectedItem.ToString();
            // ReadLista turns the item text back into a path, which is then prefixed with the Tag
            // that DirFileCerca set to the search root. The tab setting must be the same one
            // DrawLista used when it wrote the item.
            temp = LisPercorsoFile.Tag?.ToString() + ReadLista(Program.PR.Cerca_ListUseTab, temp);
            var fil = new System.IO.FileInfo(temp);
            GestisciPulsanti();
            ProprietaFile(temp);
            // The preview is requested at 500 by 500 pixels.
            var vecchiaAnteprima = PicAnteprima.Image;
            PicAnteprima.Image = Thumbnails.ExtractThumbNail(fil, new System.Drawing.Size(500, 500));
            vecchiaAnteprima?.Dispose();
        }

        /// <summary>
        /// Activates the form when the pointer enters the toolstrip; the MouseMove handlers of the
        /// three buttons do the same.
        /// </summary>
        private void TolStripTop_MouseEnter(object sender, System.EventArgs e)
        {
            Activate();
        }

        private void ToolStripMeItemTutti_Click(object sender, System.EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemTutti.Image;
            // LivComponenti is 0 for this item, 1 for Nessuno and 2 to 4 for Liv1 to Liv3.
            // GestisciPulsanti treats 0 as the case for the normal button colour.
            Program.PR.LivComponenti = 0;
            GestisciPulsanti();
        }

        private void ToolStripMeItemNessuno_Click(object sender, System.EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemNessuno.Image;
            Program.PR.LivComponenti = 1;
            GestisciPulsanti();
        }

        private void ToolStripMeItemLiv1_Click(object sender, System.EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemLiv1.Image;
            Program.PR.LivComponenti = 2;
            GestisciPulsanti();
        }

        private void ToolStripMeItemLiv2_Click(object sender, System.EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemLiv2.Image;
            Program.PR.LivComponenti = 3;
            GestisciPulsanti();
        }

        private void ToolStripMeItemLiv3_Click(object sender, System.EventArgs e)
        {
            ToolStripDropLivelli.Image = ToolStripMeItemLiv3.Image;
            Program.PR.LivComponenti = 4;
            GestisciPulsanti();
        }

        private void ToolStripDettagliFile_Click(object sender, System.EventArgs e)
        {
            // The button works as a toggle; Ridimensiona reads the new Checked state to show or
            // hide the details area.
            ToolStripDettagliFile.Checked = !ToolStripDettagliFile.Checked;
            Ridimensiona();
        }

        /// <summary>
        /// true starts a new working list; the Aggiungi button passes false to add to it.
        /// </summary>
        private void ToolStripButCarica_Click(object sender, System.EventArgs e)
        {
            CaricaDaLista(true);
        }

        private void ToolStripButCarica_MouseMove(object sender, MouseEventArgs e)
        {
            Activate();
        }

        private void ToolStripButAggiungi_Click(object sender, System.EventArgs e)
        {
            CaricaDaLista(false);
        }

        private void ToolStripButAggiungi_MouseMove(object sender, MouseEventArgs e)
        {
            Activate();
        }

        private void ToolStripButChiudi_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void ToolStripButChiudi_MouseMove(object sender, MouseEventArgs e)
        {
            Activate();
        }

        /// <summary>
        /// The search button needs a non-blank folder path and non-empty filter text. Only the path
        /// is trimmed, so a filter made only of spaces still enables it.
        /// </summary>
        private void SetTastoAzione()
        {
            ButCerca.Enabled = ComPercorsoFile.Text.Trim() != "" & TexTestoFile.Text != "";
        }

        /// <summary>
        /// Carica needs an enabled list with a selection, and Aggiungi also needs a working list
        /// that is not empty. Carica keeps the normal colour only at level 0, and Aggiungi only at
        /// level 0 with OggScaricato false; otherwise they take ColorScaricato.
        /// </summary>
        private void GestisciPulsanti()
        {
            ToolStripButCarica.Enabled = LisPercorsoFile.Enabled & LisPercorsoFile.SelectedItem is not null;
            ToolStripButCarica.ForeColor = Program.PR.LivComponenti == 0 ? SystemColors.ControlText : Program.PR.ColorScaricato;
            ToolStripButAggiungi.Enabled = LisPercorsoFile.Enabled & !Program.PR.ListaVuota & LisPercorsoFile.SelectedItem is not null;
            ToolStripButAggiungi.ForeColor = ((Program.PR.LivComponenti == 0) & !Program.PR.OggScaricato) ? SystemColors.ControlText : Program.PR.ColorScaricato;
        }

        private void Ridimensiona()
        {
            PicAnteprima.Visible = ToolStripDettagliFile.Checked;
            lisInfoFile.Visible = ToolStripDettagliFile.Checked;
            if (ToolStripDettagliFile.Checked)
            {
                // With details shown, the list panel stops 3 pixels left of the preview. Without
                // them it spans the form width minus the same left margin on both sides.
                PanFondo.Width = PicAnteprima.Left - PanFondo.Left - 3;
            }
            else
            {
                PanFondo.Width = PanWidthForm.Width - PanFondo.Left * 2;
            }

            LisPercorsoFile.Focus();
        }

        /// <summary>
        /// Points the path combo back at the folder the listed results came from, which is stored
        /// in LisPercorsoFile.Tag. Before any search Tag is null and nothing happens.
        /// </summary>
        private void RicollegaPercorso()
        {
            if (LisPercorsoFile.Tag is null)
            {
                return;
            }

            // Linear search of the combo items; a ends equal to Items.Count when the root is not
            // among them.
            int a = 0;
            while (a < ComPercorsoFile.Items.Count)
            {
                if (ComPercorsoFile.Items[a].ToString() == LisPercorsoFile.Tag.ToString())
                {
                    break;
                }

                a += 1;
            }

            if (a < ComPercorsoFile.Items.Count)
            {
                if (ComPercorsoFile.SelectedIndex != a)
                {
                    ComPercorsoFile.SelectedIndex = a;
                }
            }
            else if (Program.PR.Cerca_Lista_Directory)
            {
                // Cerca_Lista_Directory true means the combo shows Cerca_Dir_Sav (see
                // CaricaListaDirectory), so the recent array is searched here and its radio button
                // is checked. Here a is the position in that array.
                a = 0;
                while (Program.PR.Cerca_Dir_Rec.Count() > a)
                {
                    if (LisPercorsoFile.Tag.ToString() == Program.PR.Cerca_Dir_Rec[a])
                    {
                        RadRecenti.Checked = true;
                        ComPercorsoFile.SelectedIndex = a;
                        break;
                    }

                    a += 1;
                }
            }
            else
            {
                // Mirror case: the recent folders are shown, so the saved array is searched.
                a = 0;
                while (Program.PR.Cerca_Dir_Sav.Count() > a)
                {
                    if (LisPercorsoFile.Tag.ToString() == Program.PR.Cerca_Dir_Sav[a])
                    {
                        RadSalvati.Checked = true;
                        ComPercorsoFile.SelectedIndex = a;
                        break;
                    }

                    a += 1;
                }
            }

            // The combo text is set to the root whether or not it was found in either list.
            ComPercorsoFile.Text = LisPercorsoFile.Tag.ToString();
            // The list is enabled only when the combo text matches the root. The reconnect button
            // is enabled only when the list stays disabled while still holding results.
            LisPercorsoFile.Enabled = (string)LisPercorsoFile.Tag == ComPercorsoFile.Text;
            ButRicollega.Enabled = !LisPercorsoFile.Enabled & LisPercorsoFile.Items.Count > 0;
            GestisciPulsanti();
        }

        /// <summary>
        /// TopMost is dropped while the load runs and restored afterwards. DoEvents lets pending
        /// messages run before the form is activated again.
        /// </summary>
        private void CaricaDaLista(bool nuova)
        {
            TopMost = false;
            CaricaListaFile(nuova);
            GestisciPulsanti();
            TolStripLabInfo.Text = Program.LI.Nr + Convert.ToString(LisPercorsoFile.Items.Count) + "/" + Convert.ToString(LisPercorsoFile.SelectedIndices.Count);
            TopMost = true;
            Application.DoEvents();
            Activate();
        }

        /// <summary>
        /// Fills the path combo from Cerca_Dir_Rec when Cerca_Lista_Directory is false and from
        /// Cerca_Dir_Sav when it is true, keeping the array order.
        /// </summary>
        private void CaricaListaDirectory()
        {
            ComPercorsoFile.Items.Clear();
            int a = 0;
            if (!Program.PR.Cerca_Lista_Directory)
            {
                while (Program.PR.Cerca_Dir_Rec.Count() > a)
                {
                    ComPercorsoFile.Items.Insert(a, Program.PR.Cerca_Dir_Rec[a]);
                    a += 1;
                }
            }
            else
            {
                while (Program.PR.Cerca_Dir_Sav.Count() > a)
                {
                    ComPercorsoFile.Items.Insert(a, Program.PR.Cerca_Dir_Sav[a]);
                    a += 1;
                }
            }

            if (ComPercorsoFile.Items.Count != 0)
            {
                // Tries to reselect percorsoFile. If it is not in the list, SelectedIndex stays -1
                // and the first folder is taken instead. An empty list only clears the text.
                ComPercorsoFile.SelectedItem = percorsoFile;
                if (ComPercorsoFile.SelectedIndex == -1)
                {
                    ComPercorsoFile.SelectedIndex = 0;
                }
            }
            else
            {
                ComPercorsoFile.Text = "";
            }
        }

        /// <summary>
        /// Writes the combo items back into the array CaricaListaDirectory read them from, so the
        /// two methods must use the same flag test.
        /// </summary>
        private void AggiornaListaDirectory()
        {
            int a = 0;
            if (!Program.PR.Cerca_Lista_Directory)
            {
                // Array.Resize takes the array by ref, so Cerca_Dir_Rec must remain a field. It is
                // replaced by an array exactly as long as the combo list, dropping extra entries
                // or adding slots that the loop then fills.
                Array.Resize(ref Program.PR.Cerca_Dir_Rec, ComPercorsoFile.Items.Count);
                while (ComPercorsoFile.Items.Count > a)
                {
                    Program.PR.Cerca_Dir_Rec[a] = ComPercorsoFile.Items[a].ToString();
                    a += 1;
                }
            }
            else
            {
                Array.Resize(ref Program.PR.Cerca_Dir_Sav, ComPercorsoFile.Items.Count);
                while (ComPercorsoFile.Items.Count > a)
                {
                    Program.PR.Cerca_Dir_Sav[a] = ComPercorsoFile.Items[a].ToString();
                    a += 1;
                }
            }
        }

        /// <summary>
        /// Recursive folder scan on the UI thread. The call with start true scans the root's own
        /// files. Each level then scans the files of every subfolder in its loop and recurses with
        /// start false, which skips the file step, so each folder's files are read once, by its
        /// parent. sDir is ignored on the first call.
        /// </summary>
        private void DirFileCerca(bool sottoDir, string startDir, string sDir, string[] fileFilter, bool start = true)
        {
            try
            {
                if (start)
                {
                    sDir = startDir;
                    // Tag records the root. SelectedIndexChanged prefixes it to the item text, and
                    // RicollegaPercorso compares the combo against it.
                    LisPercorsoFile.Tag = startDir;
                    LisPercorsoFile.Enabled = true;
                    ButRicollega.Enabled = !LisPercorsoFile.Enabled & LisPercorsoFile.Items.Count > 0;
                    // A single filter is a wildcard pattern already built by FiltaFiltri and is
                    // handed to EnumerateFiles. Several filters are tested one by one against the
                    // name without extension, in the mode chosen in ComFiltroFile.
                    if (fileFilter.Count() == 1)
                    {
                        foreach (string f in System.IO.Directory.EnumerateFiles(sDir, fileFilter[0]))
                        {
                            AddTipoFile(f, startDir);
                        }
                    }
                    else
                    {
                        switch (ComFiltroFile.SelectedIndex)
                        {
                            // Mode 0 keeps a file when any filter occurs anywhere in its name,
                            // ignoring case. For example, with filters "ab" and "xy",
                            // "Frame_AB2.par" matches.
                            case 0:
                                {
                                    // *...*
                                    foreach (var f in System.IO.Directory.EnumerateFiles(sDir, "*.*").Where(s => fileFilter.Any(ext => System.IO.Path.GetFileNameWithoutExtension(s).IndexOf(ext, System.StringComparison.CurrentCultureIgnoreCase) >= 0)))
                                    {
                                        AddTipoFile(f, startDir);
                                    }

                                    break;
                                }

                            // Mode 1 keeps names that start with any filter.
                            case 1:
                                {
                                    // ...*
                                    foreach (var f in System.IO.Directory.EnumerateFiles(sDir, "*.*").Where(s => fileFilter.Any(ext => System.IO.Path.GetFileNameWithoutExtension(s).StartsWith(ext, System.StringComparison.CurrentCultureIgnoreCase))))
                                    {
                                        AddTipoFile(f, startDir);
                                    }

                                    break;
                                }

                            // Mode 2 keeps names that end with any filter, before the extension.
                            case 2:
                                {
                                    // *...
                                    foreach (var f in System.IO.Directory.EnumerateFiles(sDir, "*.*").Where(s => fileFilter.Any(ext => System.IO.Path.GetFileNameWithoutExtension(s).EndsWith(ext, System.StringComparison.CurrentCultureIgnoreCase))))
                                    {
                                        AddTipoFile(f, startDir);
                                    }

                                    break;
                                }

                            // Mode 3 keeps names equal to a filter, compared ordinally without
                            // case.
                            case 3:
                                {
                                    // .*
                                    foreach (var f in System.IO.Directory.EnumerateFiles(sDir, "*.*").Where(s => fileFilter.Any(ext => string.Compare(ext, System.IO.Path.GetFileNameWithoutExtension(s), System.StringComparison.OrdinalIgnoreCase) == 0)))
                                    {
                                        AddTipoFile(f, startDir);
                                    }

                                    break;
                                }
                        }
                    }
                }

                // The scan ends after the root files when subfolders are off or a stop was
                // requested. fermaIterazione is a field, so a stop set deep in the recursion also
                // ends every outer level.
                if (!sottoDir | fermaIterazione)
                {
                    return;
                }

                foreach (var d in System.IO.Directory.GetDirectories(sDir))
                {
                    // The stop key is polled once per subfolder, before that folder is read.
                    if (fermaIterazione || Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false))
                    {
                        fermaIterazione = true;
                        break;
                    }

                    // An error reading one subfolder's files, such as denied access, is swallowed,
                    // so the scan goes on with that folder's subfolders and its siblings.
                    try
                    {
                        if (fileFilter.Count() == 1)
                        {
                            foreach (string f in System.IO.Directory.EnumerateFiles(d, fileFilter[0]))
                            {
                                AddTipoFile(f, startDir);
                            }
                        }
                        else
                        {
                            switch (ComFiltroFile.SelectedIndex)
                            {
                                case 0:
                                    {
                                        // *...*
                                        foreach (var f in System.IO.Directory.EnumerateFiles(d, "*.*").Where(s => fileFilter.Any(ext => System.IO.Path.GetFileNameWithoutExtension(s).IndexOf(ext, System.StringComparison.CurrentCultureIgnoreCase) >= 0)))
                                        {
                                            AddTipoFile(f, startDir);
                                        }

                                        break;
                                    }

                                case 1:
                                    {
                                        // ...*
                                        foreach (var f in System.IO.Directory.EnumerateFiles(d, "*.*").Where(s => fileFilter.Any(ext => System.IO.Path.GetFileNameWithoutExtension(s).StartsWith(ext, System.StringComparison.CurrentCultureIgnoreCase))))
                                        {
                                            AddTipoFile(f, startDir);
                                        }

                                        break;
                                    }

                                case 2:
                                    {
                                        // *...
                                        foreach (var f in System.IO.Directory.EnumerateFiles(d, "*.*").Where(s => fileFilter.Any(ext => System.IO.Path.GetFileNameWithoutExtension(s).EndsWith(ext, System.StringComparison.CurrentCultureIgnoreCase))))
                                        {
                                            AddTipoFile(f, startDir);
                                        }

                                        break;
                                    }

                                case 3:
                                    {
                                        // .*
                                        foreach (var f in System.IO.Directory.EnumerateFiles(d, "*.*").Where(s => fileFilter.Any(ext => string.Compare(ext, System.IO.Path.GetFileNameWithoutExtension(s), System.StringComparison.OrdinalIgnoreCase) == 0)))
                                        {
                                            AddTipoFile(f, startDir);
                                        }

                                        break;
                                    }
                            }
                        }
                    }
                    catch
                    {
                    }

                    if (fermaIterazione)
                    {
                        break;
                    }

                    // Recurses with start false. The files of d were just scanned above, so the
                    // call only walks the subfolders of d.
                    DirFileCerca(sottoDir, startDir, d, fileFilter, false);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds the file only when its lower-cased extension fits the type chosen in ComTipoFile.
        /// Index 0 takes .dft, 1 takes .asm, .par and .psm, and 2 takes all four; any other index
        /// adds nothing.
        /// </summary>
        private void AddTipoFile(string fullName, string startDir)
        {
            string ext = System.IO.Path.GetExtension(fullName).ToLower();
            switch (ComTipoFile.SelectedIndex)
            {
                case 0:
                    {
                        if (ext == ".dft")
                        {
                            // DrawLista receives the root along with the full name, the same root
                            // that ReadLista's result is later prefixed with.
                            LisPercorsoFile.Items.Add(DrawLista(Program.PR.Cerca_ListUseTab, fullName, startDir));
                        }

                        break;
                    }

                case 1:
                    {
                        if (ext == ".asm" | ext == ".par" | ext == ".psm")
                        {
                            LisPercorsoFile.Items.Add(DrawLista(Program.PR.Cerca_ListUseTab, fullName, startDir));
                        }

                        break;
                    }

                case 2:
                    {
                        if (ext == ".dft" | ext == ".asm" | ext == ".par" | ext == ".psm")
                        {
                            LisPercorsoFile.Items.Add(DrawLista(Program.PR.Cerca_ListUseTab, fullName, startDir));
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Runs a whole search synchronously: it checks the folder, prepares the filters, locks the
        /// inputs, scans and restores the form.
        /// </summary>
        private void CercaTestofile()
        {
            if (!Program.PR.PercorsoValido(this, false, ComPercorsoFile.Text, 0, 0))
            {
                return;
            }

            // With subfolders on, the status shows how to interrupt the scan. Refresh paints it
            // now, because the scan blocks the UI thread until it returns.
            TolStripLabInfo.Text = CheSottoDir.Checked ? Program.PR.TestoInterrompiAzione() : "";
            TolStripTop.Refresh();
            // FiltaFiltri may ask the user and switch ComFiltroFile to mode 4 before the scan
            // reads that index.
            string[] filter = FiltaFiltri();
            if (filter is null)
            {
                TolStripLabInfo.Text = Program.LI.Nr + Convert.ToString(LisPercorsoFile.Items.Count) + "/" + Convert.ToString(LisPercorsoFile.SelectedIndices.Count);
                return;
            }

            lisInfoFile.Text = "";
            PicAnteprima.Image = null;
            LisPercorsoFile.Items.Clear();
            TexTestoFile.Enabled = false;
            ComPercorsoFile.Enabled = false;
            string btnTxt = ButCerca.Text;
            ButCerca.Text = Program.LI.Ricerca_;
            ButCerca.Refresh();
            Cursor = Cursors.WaitCursor;
            // Must be cleared here. A stop left over from the previous search would otherwise end
            // this one after the root folder.
            fermaIterazione = false;
            DirFileCerca(CheSottoDir.Checked, ComPercorsoFile.Text, "", filter);
            ButCerca.Text = btnTxt;
            Cursor = Cursors.Default;
            TexTestoFile.Enabled = true;
            ComPercorsoFile.Enabled = true;
            TolStripLabInfo.Text = Program.LI.Nr + Convert.ToString(LisPercorsoFile.Items.Count) + "/" + Convert.ToString(LisPercorsoFile.SelectedIndices.Count);
            LisPercorsoFile.Focus();
            // The list was cleared, so nothing is selected and both load buttons start disabled.
            ToolStripButCarica.Enabled = false;
            ToolStripButAggiungi.Enabled = false;
        }

        /// <summary>
        /// Turns the ';'-separated filter text into the filter array. It rejects wildcards outside
        /// mode 4, removes filters covered by others, and turns a lone filter into a file pattern.
        /// </summary>
        private string[] FiltaFiltri()
        {
            var lisFilter = TexTestoFile.Text.Split(';').ToList();
            List<string> lisFilter1 = new List<string>();
            // The result of this first call is discarded; only the loop below uses the sorted
            // order.
            SortByLength(lisFilter);
            foreach (var s in SortByLength(lisFilter))
                lisFilter1.Add(s);
            string[] fil = lisFilter1.ToArray();

            string test = "";
            bool ok, ora;

            // Controlla che non siano state inserite condizioni sbagliate
            if (ComFiltroFile.SelectedIndex == 4 && fil.Count() <= 1)
            {
                // Non fa nulla
            }
            else
            {
                // A filter containing ? or * is allowed only as the single filter of mode 4. In
                // any other mode the user is asked: when the dialog returns 1 the mode becomes 4
                // and the checks stop, otherwise null is returned. Mode 4 with several filters and
                // a wildcard shows a message and returns null.
                foreach (string txt in fil)
                {
                    if (txt.Contains("?") | txt.Contains("*"))
                    {
                        if (ComFiltroFile.SelectedIndex != 4)
                        {
                            if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_004, Program.NewLine(Program.LI.Msg_Text_009), 3, 2, Program.LI.Annulla, Program.LI.Attiva, "", "") == 1)
                            {
                                ComFiltroFile.SelectedIndex = 4;
                                break;
                            }
                        }
                        else
                        {
                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_005, Program.NewLine(Program.LI.Msg_Text_010), 3, 1, Program.LI.Ok, "", "", "");
                        }

                        return null;
                    }
                }
            }

            // Removes duplicates and covered filters, repeating until a pass removes nothing. Each
            // entry is compared with every entry after it, and only the last match found is
            // removed per entry and pass. fil keeps the old array within a pass, so later passes
            // clean up what one pass leaves.
            do
            {
                int idx;
                idx = 1;
                ora = false;
                foreach (var valore in fil)
                {
                    test = "";
                    ok = false;
                    for (int i = idx; i <= fil.Length - 1; i++)
                    {
                        // In mode 1 a later filter that starts with this one is redundant, because
                        // any name starting with the longer one also starts with the shorter. For
                        // example, with "ab" before "abc", "abc" is removed and "ab" remains.
                        // Substring needs fil[i] to be at least as long as valore. Other modes
                        // only drop case-insensitive duplicates.
                        if (valore.Length > 0)
                        {
                            if (ComFiltroFile.SelectedIndex == 1)
                            {
                                if (fil[i].Substring(0, valore.Length).ToLower() == valore.ToLower())
                                {
                                    test = fil[i];
                                }
                            }
                            else if (fil[i].ToLower() == valore.ToLower())
                            {
                                test = fil[i];
                            }
                        }
                        else
                        {
                            // An empty entry that has entries after it sets ok. Remove(test) then
                            // drops one empty string from the list, since test is still empty.
                            ok = true;
                        }
                    }

                    if (test != "" | ok)
                    {
                        lisFilter1.Remove(test);
                        ora = true;
                    }

                    idx += 1;
                }

                fil = lisFilter1.ToArray();
            }
            while (ora);

            // A single remaining filter becomes a pattern for EnumerateFiles, one per mode of
            // DirFileCerca: "ab" gives "*ab*.*", "ab*.*", "*ab.*" or "ab.*". Mode 4 and an empty
            // filter are returned as typed.
            if (fil.Count() == 1 && fil[0] != "")
            {
                switch (ComFiltroFile.SelectedIndex)
                {
                    case 0:
                        {
                            // *...*
                            fil[0] = "*" + fil[0] + "*.*";
                            break;
                        }

                    case 1:
                        {
                            // ...*
                            fil[0] = fil[0] + "*.*";
                            break;
                        }

                    case 2:
                        {
                            // *...
                            fil[0] = "*" + fil[0] + ".*";
                            break;
                        }

                    case 3:
                        {
                            // .*
                            fil[0] = fil[0] + ".*";
                            break;
                        }
                }
            }

            return fil;
        }
    }
}
