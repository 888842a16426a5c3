/*
 * Saves the series table DgvMatrice and the naming options to a text file next to the current
 * document, and loads them back while replacing each row's stored value with the current one from
 * the variable and property tables. SalvaSerieFile and LoadSerieFile build the same file name from
 * FrmSerie.fullname and EST_SERIE. The load reads lines in exactly the order the save writes them,
 * so adding or moving a field in one needs the same change in the other. SetPosizioneEdit moves
 * the PanEdit panel over the grid cell named in RicTexEdit.Tag, or resets and hides it when there
 * is no current cell. Both file methods swallow every exception.
 */
using System;

using MsgFormSelect;
using System.Windows.Forms;
using System.Drawing;
using SolidEdgeFramework;
using System.Linq;

namespace RaldeRo
{
    public partial class FrmSerie : System.Windows.Forms.Form
    {


        #region Azioni sul form

        #region Popola matrice
        /// <summary>
        /// Keeps the floating editor panel aligned with its cell after the grid scrolls or resizes;
        /// does nothing on an empty grid.
        /// </summary>
        private void SetPosizioneEdit()
        {
            if ((DgvMatrice.Rows.Count != 0))
            {
                if (DgvMatrice.CurrentCell != null)
                {
                    Point cellLocation;
                    int col = 0;
                    int row = 0;
                    // Tag holds two indices joined by "|", or -1 after a reset; "-1" has no "|",
                    // so both indices stay 0 and the panel is not moved.
                    string currentCell = System.Convert.ToString(RicTexEdit.Tag);
                    if ((currentCell.IndexOf("|") != -1))
                    {
                        col = System.Convert.ToInt32(currentCell.Substring(0, currentCell.IndexOf("|")));
                        row = System.Convert.ToInt32(currentCell.Substring(currentCell.IndexOf("|") + 1));
                    }

                    // The part before "|" is passed as the row index and the part after as the
                    // column index, so "4|2" asks for row 4, column 2, and that column's width
                    // sizes the panel.
                    cellLocation = DgvMatrice.GetCellDisplayRectangle(row, col, true).Location;
                    if ((currentCell.IndexOf("|") != -1))
                    {
                        try
                        {
                            PanEdit.Left = cellLocation.X + DgvMatrice.Left;
                            PanEdit.Width = PanEdit.Width = DgvMatrice.Columns[row].Width - 1;
                            // A cell scrolled out of view gives an empty rectangle with Y of 0, so
                            // the panel is placed its own height above the top edge instead of
                            // over another cell.
                            if ((cellLocation.Y > 0))
                            {
                                PanEdit.Top = cellLocation.Y + DgvMatrice.Top;
                            }
                            else
                            {
                                PanEdit.Top = (-1) * PanEdit.Size.Height;
                            }
                        }
                        catch
                        {
                            // Any failure, such as a column index that no longer exists, resets
                            // the editor: clears the text, marks Tag as -1, hides the panel and
                            // disables ButIncolla.
                            RicTexEdit.Text = "";
                            RicTexEdit.Tag = -1;
                            PanEdit.Visible = false;
                            ButIncolla.Enabled = false;
                        }
                    }
                }
                else if (DgvMatrice.CurrentCell == null & PanEdit.Visible)
                {
                    // Same reset as in the catch, used when the grid has lost its current cell
                    // while the editor is still showing.
                    RicTexEdit.Text = "";
                    RicTexEdit.Tag = -1;
                    PanEdit.Visible = false;
                    ButIncolla.Enabled = false;
                }
            }
        }
        #endregion
        #endregion

        #region Salvataggio
        /// <summary>
        /// With esist true, an existing file is rewritten but a missing one is not created.
        /// </summary>
        public void SalvaSerieFile(bool esist = false)
        {

            // Example: for "dir\flange.par" the path is "dir\flange" followed by EST_SERIE.
            string filename = System.IO.Path.GetDirectoryName(FrmSerie.fullname) + "\\" + System.IO.Path.GetFileNameWithoutExtension(FrmSerie.fullname) + EST_SERIE;
            if (!System.IO.File.Exists(filename) & esist)
                return;
            System.IO.TextWriter f = null;
            try
            {
                f = new System.IO.StreamWriter(filename);
                // The first line is "rows;columns", which the load uses to know how many lines
                // follow.
                f.WriteLine(DgvMatrice.Rows.Count.ToString() + ";" + DgvMatrice.Columns.Count.ToString());


                // Runs Rows.Count + 1 passes: pass 0 writes column layout, and pass i writes grid
                // row i - 1, one line per cell.
                for (int i = 0; i <= DgvMatrice.Rows.Count; i++)
                {
                    for (int j = 0; j < DgvMatrice.Columns.Count; j++)
                    {
                        if (i == 0)
                        {
                            // Only columns past index 2 are added at run time, so only their
                            // header text is saved, and column 2 saves no width. With four columns
                            // the header pass writes width0, width1, header3, width3.
                            if (j > 2)
                                f.WriteLine(DgvMatrice.Columns[j].HeaderText);
                            if (j != 2)
                                f.WriteLine(DgvMatrice.Columns[j].Width);
                        }
                        else
                        {
                            // Column 0 holds the operand type text; it is stored as its index in
                            // TYPE_OPERANDO with any SIMBOLO_P_CUSTOM suffix appended again, so
                            // "1" + SIMBOLO_P_CUSTOM means TYPE_OPERANDO[1] with the custom mark.
                            // Text matching no entry is written unchanged.
                            string e = (string)DgvMatrice.Rows[i - 1].Cells[j].Value;
                            if (j == 0)
                            {
                                string m = "";
                                if (e.IndexOf(FrmSerie.SIMBOLO_P_CUSTOM) != -1)
                                {
                                    e = e.Substring(0, e.IndexOf(FrmSerie.SIMBOLO_P_CUSTOM));
                                    m = FrmSerie.SIMBOLO_P_CUSTOM;
                                }

                                switch (e)
                                {
                                    case var @case when @case == this.TYPE_OPERANDO[0]:
                                        {
                                            e = "0";
                                            break;
                                        }

                                    case var case1 when case1 == this.TYPE_OPERANDO[1]:
                                        {
                                            e = "1";
                                            break;
                                        }

                                    case var case2 when case2 == this.TYPE_OPERANDO[2]:
                                        {
                                            e = "2";
                                            break;
                                        }
                                }

                                f.WriteLine(e + m);
                            }
                            else
                                f.WriteLine(e);
                        }
                    }
                }

                // Checkboxes are written as 1 or 0. The option lines that follow must keep this
                // order, because the load reads them back the same way.
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(CheIncremento.Checked)));
                f.WriteLine(ComNomeFile.SelectedIndex);
                f.WriteLine(TexTestoNome.Text);
                f.WriteLine(TexSeparatore.Text);
                f.WriteLine(TexMaschera.Text);
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(CheMascheraDx.Checked)));
                f.WriteLine(TexQuantita.Text);
                f.WriteLine(TexIncremento.Text);
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(CheIncCampi.Checked)));
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(CheNumero.Checked)));
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(CheAlfabeticoMa.Checked)));
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(CheAlfabeticoMi.Checked)));
                f.WriteLine(TexValoreStart.Text);
                f.WriteLine(System.Math.Abs(System.Convert.ToDecimal(ChePropFormule.Checked)));
                f.WriteLine(ComAggiornaTipi.SelectedIndex);
            }
            catch
            {
            }
            finally
            {
                // If the writer was opened, it is closed here even after an exception, and the
                // file keeps whatever lines were written before the failure.
                if (f is not null)
                    f.Close();
            }
        }
        #endregion

        #region Caricamento

        /// <summary>
        /// Rebuilds the grid from the saved file. Columns 0 to 2 are kept, later ones are
        /// recreated, and the value part of each row is read from variabili_SE or proprieta_SE
        /// rather than from the file.
        /// </summary>
        public void LoadSerieFile()
        {
            string filename = System.IO.Path.GetDirectoryName(FrmSerie.fullname) + "\\" + System.IO.Path.GetFileNameWithoutExtension(FrmSerie.fullname) + EST_SERIE;
            System.IO.TextReader f = null;
            try
            {
                if (!System.IO.File.Exists(filename))
                    return;
                DgvMatrice.Rows.Clear();
                DgvMatrice.ContextMenuStrip = null;
                // Removes from the end so indices of the remaining columns stay valid, leaving at
                // most the three fixed columns before the saved ones are added.
                for (int k = DgvMatrice.Columns.Count - 1; k > 2; k -= 1)
                    DgvMatrice.Columns.RemoveAt(k);
                f = new System.IO.StreamReader(filename);
                string s = f.ReadLine();
                int r = System.Convert.ToInt32(s.Substring(0, s.IndexOf(";")));
                int c = System.Convert.ToInt32(s.Substring(s.IndexOf(";") + 1));
                // One buffer holds a row's cell values; column 0 is filled before column 1 reads
                // it as the row's type.
                string[] ar = new string[c];
                string valore = "";
                string sTipo = "";
                bool isPresente = true;
                for (int i = 0; i <= r; i++)
                {
                    for (int j = 0; j < c; j++)
                    {
                        if (i == 0)
                        {
                            // Mirrors the save's header pass: each added column gets the current
                            // column count as its name plus the saved header, then every column
                            // except 2 gets its saved width.
                            if (j > 2)
                            {
                                DgvMatrice.Columns.Add(System.Convert.ToString(DgvMatrice.Columns.Count), f.ReadLine());
                                DgvMatrice.Columns[DgvMatrice.Columns.Count - 1].Resizable = DataGridViewTriState.True;
                                DgvMatrice.Columns[DgvMatrice.Columns.Count - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                            }
                            if (j != 2)
                                DgvMatrice.Columns[j].Width = System.Convert.ToInt32(f.ReadLine());
                        }
                        else
                        {
                            s = f.ReadLine();
                            string tipo1 = s;
                            if (j == 0)
                            {
                                if (s.IndexOf(FrmSerie.SIMBOLO_P_CUSTOM) != -1)
                                {
                                    s = s.Substring(0, s.IndexOf(FrmSerie.SIMBOLO_P_CUSTOM));
                                    // Converts the stored index back to the TYPE_OPERANDO text,
                                    // restoring the custom mark: "2" becomes TYPE_OPERANDO[2].
                                    s = TYPE_OPERANDO[System.Convert.ToInt32(s)] + FrmSerie.SIMBOLO_P_CUSTOM;
                                }
                                else
                                    s = TYPE_OPERANDO[System.Convert.ToInt32(s)];
                            }
                            else if (j == 1)
                            {
                                sTipo = ar[0];
                                sTipo.IndexOf(FrmSerie.SIMBOLO_P_CUSTOM);
                                if ((tipo1.IndexOf("]") != -1))
                                {
                                    // A value starting with a bracketed tag loses its first four
                                    // characters, the length of "[N] ".
                                    tipo1 = tipo1.Substring("[N] ".Length);
                                }
                                // tipo1 becomes the name used as the dictionary key, cut at the
                                // first SIMBOLO_UGUALE.
                                tipo1 = Program.Left(tipo1, tipo1.IndexOf(SIMBOLO_UGUALE));
                                // Appending " [" guarantees IndexOf finds a match, so the length
                                // passed to Left is never -1. Example: "X [abc]" is cut at 1.
                                sTipo += " [";
                                sTipo = Program.Left(sTipo, sTipo.IndexOf(" ["));

                                isPresente = false;
                                // Rows that are neither TYPE_OPERANDO[2] nor custom-marked are
                                // variables, read with the fattoreCon factor. The rest are
                                // properties, read as stored. A name not found leaves isPresente
                                // false.
                                if ((sTipo != TYPE_OPERANDO[2] & sTipo.IndexOf(SIMBOLO_P_CUSTOM) == -1))
                                {
                                    if (variabili_SE.ContainsKey(tipo1))
                                    {
                                        variabili_SE.TryGetValue(tipo1, out DatiVariabili val);
                                        valore = System.Convert.ToString(val.Valore * fattoreCon);
                                        isPresente = true;
                                    }
                                }
                                else
                                {
                                    if (proprieta_SE.ContainsKey(tipo1))
                                    {
                                        proprieta_SE.TryGetValue(tipo1, out DatiProprieta propr);

                                        valore = System.Convert.ToString(propr.Valore);
                                        isPresente = true;
                                    }
                                }
                                // Keeps the saved text up to SIMBOLO_UGUALE and appends the
                                // current value, so values stored in the file are never shown.
                                s = Program.Left(s, s.IndexOf(SIMBOLO_UGUALE)) + SIMBOLO_UGUALE + valore;
                            }

                            ar[j] = s;
                        }
                    }

                    // Pass 0 only rebuilt columns; each later pass adds one row from the buffer.
                    if (i > 0)
                    {
                        DataGridViewRowCollection _with4 = DgvMatrice.Rows;
                        object[] __Row = ar;
                        _with4.Add(__Row);

                        // Found rows are tinted Azure for variables and Gainsboro for
                        // TYPE_OPERANDO[2]; rows whose name no longer exists are marked Coral in
                        // both key cells.
                        if (isPresente)
                        {
                            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[0].Style.BackColor = ((sTipo != TYPE_OPERANDO[2]) ? System.Drawing.Color.Azure : System.Drawing.Color.Gainsboro);
                            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[1].Style.BackColor = ((sTipo != TYPE_OPERANDO[2]) ? System.Drawing.Color.Azure : System.Drawing.Color.Gainsboro);
                        }
                        else
                        {
                            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[0].Style.BackColor = System.Drawing.Color.Coral;
                            DgvMatrice.Rows[DgvMatrice.Rows.Count - 1].Cells[1].Style.BackColor = System.Drawing.Color.Coral;
                        }
                    }
                }

                // Any nonzero number checks the box; these reads follow the save's write order one
                // line each.
                CheIncremento.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                ComNomeFile.SelectedIndex = System.Convert.ToInt32(f.ReadLine());
                TexTestoNome.Text = f.ReadLine();
                TexSeparatore.Text = f.ReadLine();
                TexMaschera.Text = f.ReadLine();
                CheMascheraDx.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                TexQuantita.Text = f.ReadLine();
                TexIncremento.Text = f.ReadLine();
                CheIncCampi.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                CheNumero.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                CheAlfabeticoMa.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                CheAlfabeticoMi.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                TexValoreStart.Text = f.ReadLine();
                ChePropFormule.Checked = System.Convert.ToDecimal(f.ReadLine()) != decimal.Zero;
                ComAggiornaTipi.SelectedIndex = System.Convert.ToInt32(f.ReadLine());

                // Setting the reader to null after closing it keeps the finally block from closing
                // it a second time.
                f.Close();
                f = null;
            }
            catch
            {
            }
            finally
            {
                // Reached only when an exception interrupted the load, which leaves the grid with
                // whatever was added before it.
                if (f is not null)
                    f.Close();
            }

        }
        #endregion


        #region  Metodi generali del form

        // Metodo di dispose per pulire correttamente le risorse
        protected override void Dispose(bool disposing)
        {
            // Only the managed components are released, and only when called from Dispose rather
            // than the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Tips
        #endregion

    }
}
