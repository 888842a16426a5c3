/*
 * Measures the widths of the property captions to set the tab stop of the lisInfoFile list, and
 * turns folder paths into list entries and back. DrawLista builds an entry from a full directory
 * and the search root, either path first ("..\A\B") or name first (the last folder, a USETAB
 * marker, then the relative parent). ReadLista and ScambiaLista read an entry back into path order
 * or switch it between the two layouts. Every path method expects paths under the search root,
 * separated by the platform's separator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolidEdgeFramework;
using ControlSaveDL;

namespace RaldeRo
{
    public partial class FrmCerca : Form
    {

        #region LibrerieComuni
        /// <summary>
        /// Each caption is put into LabLenTesto and its Width is read, keeping the largest of the
        /// twelve; the label keeps the ProjectName caption afterwards.
        /// </summary>
        private void LenProprietaTesto()
        {
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Titolo; int Len = LabLenTesto.Width;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Oggetto; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Autore; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.ParoleChiave; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Commenti; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Status; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Categoria; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Manager; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Azienda; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.DocumentNumber; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.Revision; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            LabLenTesto.Text = ControlSave.PropertyLinguaSet.ProjectName; Len = LabLenTesto.Width > Len ? LabLenTesto.Width : Len;
            

            lisInfoFile.Items.Clear();      //  Cancello le voci
            lisInfoFile.UseCustomTabOffsets = true;
            lisInfoFile.CustomTabOffsets.Clear();
            // Only one tab stop is set: the widest caption divided by 1.5, plus 5. For example, a
            // width of 150 gives 100 + 5 = 105.
            lisInfoFile.CustomTabOffsets.Add(Convert.ToInt32(Len / 1.5) + 5);

        }

        /// <summary>
        /// The query is deferred, so sorting runs only when the result is enumerated; orderby is
        /// stable, so strings of equal length keep their input order.
        /// </summary>
        private static IEnumerable<string> SortByLength(IEnumerable<string> e)
        {
            // Use LINQ to sort the sequence received by length.
            var sorted =
                from s in e
                orderby s.Length
                select s;
            return sorted;
        }

        private string DrawLista(bool nomeSx, string dir, string startDir)
        {

            // Path-first form keeps the part of dir after the root: with root C:\Root and dir
            // C:\Root\A\B this gives ..\A\B.
            if (!nomeSx)
                return $"..{dir.Substring(startDir.Length)}";

            string percorso;
            // With no separator, LastIndexOf returns -1 and col becomes the whole of dir.
            string col = dir.Substring(dir.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            // For C:\Root\A\B the value is 11 - 7 - 1 - 1 = 2, so the middle part \A\ is kept. For
            // C:\Root\A it is 0, and the entry is just the name followed by the marker.
            if (dir.Length - startDir.Length - col.Length - 1 > 0)
            {
                int s = startDir.Length;
                percorso = $"{USETAB}..{dir.Substring(s, dir.Length - s - col.Length)}";
            }
            else
                percorso = $"{USETAB}";
            return $"{col}{percorso}";

        }
        private string ReadLista(bool nomeSx, string lista)
        {
            // This removes the two leading dots that the path-first form adds.
            if (!nomeSx)
                return lista.Substring(2);

            int pos = lista.IndexOf(USETAB);
            int pos2 = lista.LastIndexOf(USETAB);
            string dir;
            string col;
            if (pos2 < lista.Length - 3)
            {
                dir = lista.Substring(0, lista.LastIndexOf(USETAB));
                col = lista.Substring(pos2 + 5);
            }
            else
            {
                dir = $"{Path.DirectorySeparatorChar}{lista.Substring(0, lista.LastIndexOf(USETAB))}";
                col = "";
            }

            // dir holds the name before the last marker and col the text after it, so the result
            // puts the parent path first.
            return  col + dir;

        }
        private string ScambiaLista (bool nomeSx, string lista)
        {

            if (!nomeSx)
            {
                int pos = lista.LastIndexOf(Path.DirectorySeparatorChar);
                string col = lista.Substring(pos + 1);
                string dir = lista.Substring(0, pos + 1);
                // A position of 2 means the last separator comes straight after the leading dots,
                // as in ..\A, so there is no parent path to keep.
                if (pos == 2)
                    return col + USETAB;
                return $"{col}{USETAB}{dir}";
            }

            int pos2 = lista.LastIndexOf(USETAB);
            string dir2 = lista.Substring(0, pos2);
            string col2 = lista.Substring(pos2 + 3);
            if (col2 == "")
                return $"..{Path.DirectorySeparatorChar}{col2}{dir2}";
            return $"{col2}{dir2}";

        }
        #endregion LibrerieComuni

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
