/*
 * Shows a floating preview of an undo or redo snapshot file's thumbnail near the pointer or beside
 * a menu entry, keeping it on screen. A negative action reads the undo list, a positive one the
 * redo list, and zero hides the preview and drops its image. The form also re-sorts a ListBox,
 * shows a context menu tagged with a file name, and opens Explorer with a file selected. The
 * property-toolbar update first requires exactly one selected item. Otherwise it clears the
 * fields, the shared document and the property sets; with one item it loads a document by
 * direction (-1, 0, 1) and refreshes the bar only for 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmPrincipale : Form
    {
        /// <summary>
        /// Both calls pass zero coordinates, so the click happens wherever the cursor already is,
        /// and the release is sent right after the press.
        /// </summary>
        public void DoMouseClick()
        {
            //Call the imported function with the cursor's current position

            mouse_event(MOUSEEVENTF_MIDDLEDOWN, 0, 0, 0, 0);
            mouse_event(MOUSEEVENTF_MIDDLEUP, 0, 0, 0, 0);
        }

        /// <summary>
        /// Always previews element 0 of the chosen list; offX and offY shift the reference point
        /// away from the real cursor position.
        /// </summary>
        public void AnteprimaUndo(int azione, int offX = 0, int offY = 0)
        {
            // vede se il Form è in overflow e lo porta ad altezza minore del monitor
            int _Distanza_Monitor = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            if (azione != 0)
            {
                int mouseX = System.Windows.Forms.Cursor.Position.X - offX;
                int mouseY = System.Windows.Forms.Cursor.Position.Y - offY;

                string File_Immagine;
                // An empty list, or a first entry that is an empty string, returns without
                // touching the preview form.
                if (azione < 0)
                {
                    // funzione NEW UNDO
                    if (Undo.FileUndo.Count() > 0 && Undo.FileUndo.ElementAt(0).Count() > 0)
                    {
                        File_Immagine = Undo.FileUndo.ElementAt(0);
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // funzione NEW
                    if (Undo.FileRedo.Count() > 0 && Undo.FileRedo.ElementAt(0).Count() > 0)
                    {
                        File_Immagine = Undo.FileRedo.ElementAt(0);
                    }
                    else
                    {
                        return;
                    }
                }

                // modifica per aprire i documenti in visualizza
                Program.PR.FileAperto(false);
                bool apri = Program.PR.FileAperto(File_Immagine);
                // The result of FileAperto picks the caption color: normal control text when true,
                // ColorUndoChiuso otherwise.
                System.Drawing.Color c = apri ? System.Drawing.SystemColors.ControlText : Program.PR.ColorUndoChiuso;

                System.IO.FileInfo fl = new System.IO.FileInfo(File_Immagine);
                // The thumbnail is requested at 500x500, and only the file name, not the full
                // path, is shown as the caption.
                frAnteprimaUndo.CaricaImmagine(Thumbnails.ExtractThumbNail(fl, new System.Drawing.Size(500, 500)),
                    System.IO.Path.GetFileName(File_Immagine), c);

                // Example: cursor at (800, 400), no offsets, preview 300 wide gives Top 430 and
                // Left 650, centred under the pointer.
                frAnteprimaUndo.Top = mouseY + 30;
                //una Y (al di la del puntatore)
                frAnteprimaUndo.Left = mouseX - (frAnteprimaUndo.Width / 2);
                //una X (al centro del form)

                // se è in overflow va spostato in alto sopra
                if ((mouseY + 20 + frAnteprimaUndo.Height) >= _Distanza_Monitor)
                {
                    // Example: screen height 1080, preview 500 high, mouseY 900: 900+20+500 = 1420
                    // >= 1080, so Top becomes 900-8-500 = 392, above the pointer.
                    frAnteprimaUndo.Top = mouseY - 8 - frAnteprimaUndo.Height;
                    //le Y e X ritornano al di sopra
                }

                // Keeps the left edge one pixel inside _allScreen.Left.
                if (frAnteprimaUndo.Left <= Program.PR._allScreen.Left)
                {
                    frAnteprimaUndo.Left = Program.PR._allScreen.Left + 1;
                }

                // The right edge is compared with _allScreen.Width and pulled back so it ends one
                // pixel short of it.
                if (frAnteprimaUndo.Left + frAnteprimaUndo.Width >= Program.PR._allScreen.Width)
                {
                    frAnteprimaUndo.Left = Program.PR._allScreen.Width - frAnteprimaUndo.Width - 1;
                }

                frAnteprimaUndo.Show();
            }
            else
            {
                // Clearing the image on hide keeps no thumbnail referenced while the preview is
                // hidden.
                frAnteprimaUndo.Hide();
                frAnteprimaUndo.PicImmagine.Image = null;
            }
        }

        /// <summary>
        /// Positions the preview from the caller's x, y and item width w instead of the cursor,
        /// previews the entry at index, and shows the form owned by t.
        /// </summary>
        public void AnteprimaUndo(Form t, int azione, int index, int x = 0, int y = 0, int w = 0)
        {
            // vede se il Form è in overflow e lo porta ad altezza minore del monitor
            int _Distanza_Monitor = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            if (azione != 0)
            {
                string File_Immagine;
                if (azione < 0)
                {
                    // funzione NEW UNDO
                    if (Undo.FileUndo.Count() > index)
                    {
                        File_Immagine = Undo.FileUndo.ElementAt(index);
                    }
                    else
                    {
                        return;
                    }

                    // With azione -2, y is raised by the preview height so that the preview's
                    // bottom edge sits at the given y.
                    if (azione == -2)
                    {
                        y -= frAnteprimaUndo.Height;
                    }
                }
                else
                {
                    // funzione NEW
                    if (Undo.FileRedo.Count() > index)
                    {
                        File_Immagine = Undo.FileRedo.ElementAt(index);
                    }
                    else
                    {
                        return;
                    }

                    if (azione == -2)
                    {
                        y -= frAnteprimaUndo.Height;
                    }
                }

                System.IO.FileInfo fl = new System.IO.FileInfo(File_Immagine);
                frAnteprimaUndo.CaricaImmagine(Thumbnails.ExtractThumbNail(fl, new System.Drawing.Size(500, 500)),
                    File_Immagine);

                // Vertical clamp with a 10 px margin, e.g. screen 1080, height 500, y 700:
                // 700+10+500 >= 1080, so y becomes 570.
                if ((y + 10 + frAnteprimaUndo.Height) >= _Distanza_Monitor)
                {
                    y = _Distanza_Monitor - (10 + frAnteprimaUndo.Height);
                }

                frAnteprimaUndo.Top = y;

                // When x is at or right of the cursor, the anchor comes from the Tag of
                // TolStrUndoItem00 instead of the passed x.
                if ((x + 3) >= System.Windows.Forms.Cursor.Position.X)
                {
                    x = Convert.ToInt32(TolStrUndoItem00.Tag) - 3;
                    if (x - frAnteprimaUndo.Width <= 0)
                    {
                        x = x + frAnteprimaUndo.Width + w + 16;
                    }
                }
                else
                {
                    // If the preview would not fit left of x, x moves right past the item: x 200,
                    // width 300, w 150 gives x 656 and Left 353.
                    if (x - frAnteprimaUndo.Width <= 0)
                    {
                        x = x + frAnteprimaUndo.Width + w + 6;
                    }
                }

                // la X alla sinistra dei miniIcons
                frAnteprimaUndo.Left = (x - frAnteprimaUndo.Width - 3);

                // Show(t) runs only while the preview is hidden; repeated calls on a visible
                // preview just move and refill it.
                if (!frAnteprimaUndo.Visible)
                {
                    frAnteprimaUndo.Show(t);
                }
            }
            else
            {
                frAnteprimaUndo.Hide();
                frAnteprimaUndo.PicImmagine.Image = null;
            }
        }

        /// <summary>
        /// Sorted is turned off first so the control does not impose its own order, then the items
        /// are copied, cleared and re-added. Ordering uses the default comparer, so the items must
        /// be mutually comparable.
        /// </summary>
        public void SortListBoxItems(ref ListBox lb, bool ascending)
        {
            lb.Sorted = false;
            System.Collections.Generic.List<object> collection = lb.Items.OfType<object>().ToList();

            lb.Items.Clear();

            if (ascending)
            {
                lb.Items.AddRange(collection.OrderBy<object, object>(i => i).ToArray());
            }
            else
            {
                lb.Items.AddRange(collection.OrderByDescending<object, object>(i => i).ToArray());
            }
        }

        public void MenuMouseDx(string fullName)
        {
            // The Tag carries the full name for the menu's handlers to read.
            TolMenuDxMouse.Tag = fullName;
            TolMenuDxMouse.Show(System.Windows.Forms.Cursor.Position.X - 5, System.Windows.Forms.Cursor.Position.Y - 5);
            // Join on the current thread with a timeout just blocks it for 200 ms after the menu
            // is shown.
            System.Threading.Thread.CurrentThread.Join(200);
        }

        public void OpenFolder(string folderPath)
        {
            try
            {
                // The /select switch opens the containing folder with the item highlighted.
                // Embedded quotes are removed so the path cannot break out of the quoted argument,
                // and a null path becomes empty.
                System.Diagnostics.ProcessStartInfo pfi = new System.Diagnostics.ProcessStartInfo()
                {
                    FileName = "explorer.exe",
                    Arguments = "/select,\"" + (folderPath ?? "").Replace("\"", "") + "\""
                };
                // Any failure to start Explorer is silently ignored.
                System.Diagnostics.Process.Start(pfi);
            }

            catch
            {
            }
        }

        public void SetDocumentoPathFinder(int inc)
        {
            bool selezioneSingola;
            try
            {
                // Any exception while reading the selection returns at once, leaving the toolbar
                // exactly as it was.
                selezioneSingola = Program.FrPrincipale.Se_SelectSet != null
                    && Program.FrPrincipale.Se_SelectSet.Count == 1;
            }

            catch (Exception)
            {
                return;
            }

            if (!selezioneSingola)
            {
                // le select set Null
                TolStrPropGruppo.Tag = "";
                TolStrPropGruppo.Text = "";
                TolStrPropFiltro.Tag = "";
                TolStrPropFiltro.Text = "";
                Program.FrProprieta.proprietaDocument = null;
                Program.PR.PropertySets = null;

                TolStrPropGruppo.Enabled = false;
                TolStrPropFiltro.Enabled = false;
                // Colors and the Apri button are reset only when the filter color differs, so
                // repeated clears skip this block; here Apri is disabled.
                if (TolStrPropFiltro.BackColor != Program.PR.ColorFiltroFile)
                {
                    TolStrPropGruppo.BackColor = Program.PR.ColorFiltroFile;
                    TolStrPropFiltro.BackColor = Program.PR.ColorFiltroFile;

                    TolButApri.BackColor = Program.PR.ColorFiltroFile;
                    TolButApri.Enabled = false;
                    TolButApri.Text = Program.LI.Cerca_Tavola;
                }

                // These mode flags are reset in both branches, so after any update path finder is
                // the active mode.
                TolButPathFinder.Checked = true;
                FiltroFileAttivo = false;
                Program.PR.Salva_FileAttivo = false;
                ProprietaAttivo = false;

                return;
            }

            try
            {
                // -1 and 1 call ProcessPathFinder with false and true, and 0 calls
                // DocumentoPathFinder. Other values leave proprietaDocument with its previous
                // value; an exception clears it.
                switch (inc)
                {
                    case -1:
                        Program.FrProprieta.proprietaDocument = ProcessPathFinder(false);
                        break;

                    case 0:
                        Program.FrProprieta.proprietaDocument = DocumentoPathFinder();
                        break;

                    case 1:
                        Program.FrProprieta.proprietaDocument = ProcessPathFinder(true);
                        break;
                }
            }

            catch
            {
                Program.FrProprieta.proprietaDocument = null;
            }

            // Only inc 0 refreshes the bar; -1 and 1 just replace the shared document.
            if (inc == 0)
            {
                if (Program.FrProprieta.proprietaDocument != null)
                {
                    TolStrPropFiltro.Tag = Program.FrProprieta.proprietaDocument.FullName;
                    TolStrPropGruppo.Tag = Program.FrProprieta.proprietaDocument.FullName;
                }

                // AggiornaBarra is called even when no document was found, after the tags were set
                // only for a non-null document.
                AggiornaBarra(true, Program.FrProprieta.proprietaDocument, false);

                if (TolStrPropFiltro.BackColor != Program.PR.ColorFiltroFile)
                {
                    TolStrPropGruppo.BackColor = Program.PR.ColorFiltroFile;
                    TolStrPropFiltro.BackColor = Program.PR.ColorFiltroFile;

                    TolButApri.BackColor = Program.PR.ColorFiltroFile;
                    // Unlike the cleared branch, Apri is enabled here because a single item is
                    // selected.
                    TolButApri.Enabled = true;
                    TolButApri.Text = Program.LI.Cerca_Tavola;
                }

                TolButPathFinder.Checked = true;
                FiltroFileAttivo = false;
                Program.PR.Salva_FileAttivo = false;
                ProprietaAttivo = false;
            }
        }
    }
}
