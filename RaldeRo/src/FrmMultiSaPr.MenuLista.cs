/*
 * Handles the menu commands of the document list LisElementi and the marks in its column headers.
 * Every handler first calls HeaderMenuAnnulla and does nothing when it returns true. Sorting is
 * held in lvwColumnSorter and shown by arrow and square marks in header text; SetOrdinamento
 * rewrites headers from their Tag, then ColonnaGruppi and ColonnaFiltro add back the marks for the
 * group and filter columns stored in Program.CS.SEst. Removals rebuild BomItemsGlobal_, copy its
 * values into BomItemsGlobal and reload the list. Opening files drives the Solid Edge application
 * with its events and screen updates suspended, and restores them in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ControlSaveDL;
using MsgFormSelect;
using Application = System.Windows.Forms.Application;
using Cursor = System.Windows.Forms.Cursor;
using static ControlSaveDL.ControlSave;

namespace RaldeRo
{
	public partial class FrmMultiSaPr : Form
	{
		/// <summary>
		/// Reloads the list through PulisciLista with all three flags false, unless
		/// HeaderMenuAnnulla returns true, the same guard every handler below uses.
		/// </summary>
		private void TolMenAggiornaLista_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				PulisciLista(false, false, false);
			}
		}

		private void TolMenAttivaFile_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				AttivaDocumentoLista();
			}
		}

		private void TolMenFileAltraLista_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				ApreFileCollegato();
			}
		}

		/// <summary>
		/// LisCheckBoxActive is saved, cleared for the call and put back afterwards, so
		/// ApriSelezFileLista walks the selected rows rather than the checked ones.
		/// </summary>
		private void TolMenApriFileSelezione_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				bool lisCheckBoxActive = Program.PR.LisCheckBoxActive;
				Program.PR.LisCheckBoxActive = false;
				ApriSelezFileLista();
				Program.PR.LisCheckBoxActive = lisCheckBoxActive;
			}
		}

		/// <summary>
		/// Same save, clear and restore of LisCheckBoxActive as above, with ChiudiSelezFileLista
		/// given false; the next handler passes true.
		/// </summary>
		private void TolMenChiudiFile_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				bool lisCheckBoxActive = Program.PR.LisCheckBoxActive;
				Program.PR.LisCheckBoxActive = false;
				ChiudiSelezFileLista(false);
				Program.PR.LisCheckBoxActive = lisCheckBoxActive;
			}
		}

		private void TolMenChiudiFileSelezione_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				bool lisCheckBoxActive = Program.PR.LisCheckBoxActive;
				Program.PR.LisCheckBoxActive = false;
				ChiudiSelezFileLista(true);
				Program.PR.LisCheckBoxActive = lisCheckBoxActive;
			}
		}

		/// <summary>
		/// Acts only when exactly one row is selected; with none or several the click is ignored.
		/// </summary>
		private void TolMenProprietaFile_Click(object sender, EventArgs e)
		{
			if (HeaderMenuAnnulla() || LisElementi.SelectedItems.Count != 1)
			{
				return;
			}
			try
			{
				// Events are suspended before SetApplicazione, and the finally block restores them
				// even after the early return when SetApplicazione fails.
				Program.FrPrincipale.SospendeEventiApplicazione();
				int index = LisElementi.SelectedIndices[0];
				if (!Program.FrPrincipale.SetApplicazione(true))
				{
					return;
				}
				string text = null;
				// Picks the path for the dialog. When TipoLista is 2, a row whose column 4 ends in
				// .dft (any case) goes through FileCollegato unless ListaDraftProp is set. When
				// TipoLista is 0 and ListaDraftProp is false, every row goes through
				// FileCollegato. Otherwise the path is read from column 4. FileCollegato is called
				// only when BomItemsGlobal is not null; if it is null, text stays null.
				if (Program.PR.TipoLista == 2)
				{
					if (!Program.PR.ListaDraftProp && System.IO.Path.GetExtension(LisElementi.Items[LisElementi.SelectedIndices[0]].SubItems[4].Text).ToLower() == ".dft")
					{
						if (Program.PR.BomItemsGlobal != null)
						{
							text = FileCollegato(index);
						}
					}
					else
					{
						text = LisElementi.Items[index].SubItems[4].Text;
					}
				}
				else if (Program.PR.TipoLista == 0 && !Program.PR.ListaDraftProp)
				{
					if (Program.PR.BomItemsGlobal != null)
					{
						text = FileCollegato(index);
					}
				}
				else
				{
					text = LisElementi.Items[index].SubItems[4].Text;
				}
				// The dialog gets its file through Tag, filtered by FILTRANOMEFILE, before it is
				// shown modally over this form.
				Program.FrProprieta.Tag = Program.PR.FILTRANOMEFILE(text);
				Program.FrProprieta.ShowDialog(this);
			}
			catch
			{
			}
			finally
			{
				Program.FrPrincipale.RipristinaEventiApplicazione();
				// The modal dialog can change the window order, so top-most is applied again from
				// the current settings.
				TopMostRipristina();
			}
		}

		private void TolMenPercorsoOpen_Click(object sender, EventArgs e)
		{
			if (HeaderMenuAnnulla())
			{
				return;
			}
			string s = "";
			// Uses the focused row, not the selection. Column 4 holds the file path in every
			// handler in this class.
			s = LisElementi.FocusedItem.SubItems[4].Text;
			if (s == "")
			{
				return;
			}
			Program.FrPrincipale.OpenFolder(s);
		}

		private void TolMenPercorso_Click(object sender, EventArgs e)
		{
			if (HeaderMenuAnnulla())
			{
				return;
			}
			string text = "";
			text = LisElementi.FocusedItem.SubItems[4].Text;
			// Clipboard.SetText rejects an empty string, so a row with no path ends here.
			if (text == "")
			{
				return;
			}
			Clipboard.Clear();
			Clipboard.SetText(text);
		}

		private void TolMenPercorsoSelezione_Click(object sender, EventArgs e)
		{
			if (HeaderMenuAnnulla())
			{
				return;
			}
			StringBuilder stringBuilder = new StringBuilder();
			ListView.SelectedIndexCollection selectedIndices = LisElementi.SelectedIndices;
			int count = LisElementi.SelectedIndices.Count;
			if (count == 0)
			{
				return;
			}
			// num counts the entries already written, so a newline goes only between paths. For
			// three rows, num is 1 and 2 before the first two newlines and 3 after the last path,
			// which leaves no trailing newline.
			int num = 1;
			foreach (int item in selectedIndices)
			{
				stringBuilder.Append(LisElementi.Items[item].SubItems[4].Text);
				if (num++ < count)
				{
					stringBuilder.Append(Environment.NewLine);
				}
			}
			Clipboard.Clear();
			Clipboard.SetText(stringBuilder.ToString());
		}

		private void TolMenPulisceRiga_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				AzzeraAzioni(false);
			}
		}

		private void TolMenPulisceSelezione_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				AzzeraAzioni(true);
			}
		}

		/// <summary>
		/// Rows are never removed from the list while TipoLista is 2.
		/// </summary>
		private void TolMenScaricaRiga_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla() && Program.PR.TipoLista != 2)
			{
				RemoveSelezione(false);
			}
		}

		private void TolMenScaricaSelezione_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla() && Program.PR.TipoLista != 2)
			{
				RemoveSelezione(true);
			}
		}

		/// <summary>
		/// Files are closed before their rows are removed. RemoveSelezione reloads the list, so the
		/// rows that ChiudiSelezFileLista needs would otherwise be gone.
		/// </summary>
		private void TolMenScaricaChiudeRiga_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				bool lisCheckBoxActive = Program.PR.LisCheckBoxActive;
				Program.PR.LisCheckBoxActive = false;
				ChiudiSelezFileLista(false);
				if (Program.PR.TipoLista != 2)
				{
					RemoveSelezione(false);
				}
				Program.PR.LisCheckBoxActive = lisCheckBoxActive;
			}
		}

		private void TolMenScaricaChiudeSelezione_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				bool lisCheckBoxActive = Program.PR.LisCheckBoxActive;
				Program.PR.LisCheckBoxActive = false;
				ChiudiSelezFileLista(true);
				if (Program.PR.TipoLista != 2)
				{
					RemoveSelezione(true);
				}
				Program.PR.LisCheckBoxActive = lisCheckBoxActive;
			}
		}

		/// <summary>
		/// The window stays top-most only when TolTopButSopra is enabled and PrimoPiano is true.
		/// </summary>
		public void TopMostRipristina()
		{
			base.TopMost = true;
			// The non-short-circuit | evaluates both operands; if either condition holds, top-most
			// is turned off again.
			if (!TolTopButSopra.Enabled | !Program.PR.PrimoPiano)
			{
				base.TopMost = false;
			}
			Focus();
		}

		/// <summary>
		/// With set true, a click toggles the sort. The same column flips its order, column 0 steps
		/// through a three-state cycle, and a new column starts ascending. With set false, the
		/// given column and direction are applied as they stand. Headers are rebuilt from their Tag
		/// text, which drops the group and filter marks, so both are added back at the end.
		/// </summary>
		private void SetOrdinamento(bool set, int colonna, SortOrder direzione)
		{
			// Column 0 has no sort key of its own. It sorts by one of these two columns, and any
			// SortColumn at or past col_ImmagineOrd counts as a column 0 sort.
			int col_ImmagineOrd = Program.PR.Col_ImmagineOrd;
			int col_NativoOrd = Program.PR.Col_NativoOrd;
			string text = " □";
			string text2 = Convert.ToString(LisElementi.Columns[lvwColumnSorter.SortColumn].Tag);
			string text3 = Convert.ToString(LisElementi.Columns[colonna].Tag);
			if (set)
			{
				// A toggle happens when the clicked column is already the sort key, or when column
				// 0 is clicked while a column 0 key is active.
				if ((colonna == 0 && lvwColumnSorter.SortColumn >= col_ImmagineOrd) || colonna == lvwColumnSorter.SortColumn)
				{
					if (colonna != 0)
					{
						// The arrow comes from direzione while the sorter's order is flipped. With
						// direzione Ascending the header shows ▼, and the sorter goes to
						// Descending when it was Ascending before.
						text = ((direzione == SortOrder.Ascending) ? "▼ " : "▲ ");
						if (lvwColumnSorter.Order == SortOrder.Ascending)
						{
							lvwColumnSorter.Order = SortOrder.Descending;
						}
						else
						{
							lvwColumnSorter.Order = SortOrder.Ascending;
						}
						LisElementi.Columns[colonna].Text = text + SetOrdinamento_TxCol(colonna, text2);
					}
					else
					{
						// Cycle for column 0: image ascending (▲) goes to image descending (▼),
						// then to native ascending ( □), then back to image ascending.
						int sortColumn = lvwColumnSorter.SortColumn;
						if (sortColumn == col_ImmagineOrd)
						{
							if (lvwColumnSorter.Order == SortOrder.Ascending)
							{
								text = "▼ ";
								lvwColumnSorter.Order = SortOrder.Descending;
							}
							else
							{
								lvwColumnSorter.SortColumn = col_NativoOrd;
								text = " □";
								lvwColumnSorter.Order = SortOrder.Ascending;
							}
						}
						else if (sortColumn == col_NativoOrd)
						{
							lvwColumnSorter.SortColumn = Program.PR.Col_ImmagineOrd;
							text = "▲ ";
							lvwColumnSorter.Order = SortOrder.Ascending;
						}
						LisElementi.Columns[0].Text = text;
					}
					LisElementi.Sort();
				}
				else
				{
					// Clears the mark from the previous key column. Column 1 gets an empty header,
					// other columns get their Tag text, and a column 0 key blanks header 0
					// instead.
					if (lvwColumnSorter.SortColumn < col_ImmagineOrd)
					{
						LisElementi.Columns[lvwColumnSorter.SortColumn].Text = ((lvwColumnSorter.SortColumn == 1) ? "" : SetOrdinamento_TxCol(lvwColumnSorter.SortColumn, text2));
					}
					else
					{
						LisElementi.Columns[0].Text = "";
					}
					// A new regular column starts ascending; clicking column 0 here starts the
					// native sort.
					if (colonna != 0)
					{
						lvwColumnSorter.SortColumn = colonna;
						text = "▲ ";
						lvwColumnSorter.Order = SortOrder.Ascending;
						LisElementi.Columns[colonna].Text = text + SetOrdinamento_TxCol(colonna, text3);
					}
					else
					{
						lvwColumnSorter.SortColumn = col_NativoOrd;
						text = " □";
						lvwColumnSorter.Order = SortOrder.Ascending;
						LisElementi.Columns[colonna].Text = text;
					}
					LisElementi.Sort();
				}
			}
			else if (colonna != 0 && colonna < col_ImmagineOrd)
			{
				// In this branch the arrow matches direzione directly, the reverse of the toggle
				// mapping, and no Sort is called.
				text = ((direzione == SortOrder.Ascending) ? "▲ " : "▼ ");
				lvwColumnSorter.SortColumn = colonna;
				lvwColumnSorter.Order = direzione;
				LisElementi.Columns[colonna].Text = text + SetOrdinamento_TxCol(colonna, text3);
			}
			else
			{
				// The native column always means the unsorted square, whatever direzione was
				// passed; Ascending or Descending select the image column.
				if (colonna == col_NativoOrd)
				{
					direzione = SortOrder.None;
				}
				switch (direzione)
				{
				case SortOrder.None:
					lvwColumnSorter.SortColumn = col_NativoOrd;
					text = " □";
					lvwColumnSorter.Order = SortOrder.Ascending;
					break;
				case SortOrder.Ascending:
					lvwColumnSorter.SortColumn = col_ImmagineOrd;
					text = "▲ ";
					lvwColumnSorter.Order = SortOrder.Ascending;
					break;
				case SortOrder.Descending:
					lvwColumnSorter.SortColumn = col_ImmagineOrd;
					text = "▼ ";
					lvwColumnSorter.Order = SortOrder.Descending;
					break;
				}
				LisElementi.Sort();
				LisElementi.Columns[0].Text = text;
			}
			// ColonnaGruppi runs first and ColonnaFiltro second; each removes only its own marks
			// before adding its mark again.
			ColonnaGruppi();
			ColonnaFiltro();
		}

		/// <summary>
		/// Maps a column index to a property set type and name. Columns 5–16 are fixed properties,
		/// 17 and above are custom properties, and columns below 5 return false without changing
		/// anything. With assegna true the pair is stored as the group choice. The result is true
		/// only when the new pair differs from the previous group pair and is not the current
		/// filter pair.
		/// </summary>
		public bool AssegnaColonnaGruppi(int colonna, bool assegna)
		{
			string text = Program.CS.SEst.InvioFiltro_Gr_Type;
			string text2 = Program.CS.SEst.InvioFiltro_Gr_Name;
			string text3 = text;
			string text4 = text2;
			if (colonna < 5)
			{
				return false;
			}
			if (colonna < 17)
			{
				switch (colonna)
				{
				case 5:
					text3 = "SummaryInformation";
					text4 = PropertySets.Titolo;
					break;
				case 6:
					text3 = "SummaryInformation";
					text4 = PropertySets.Oggetto;
					break;
				case 7:
					text3 = "SummaryInformation";
					text4 = PropertySets.Autore;
					break;
				case 8:
					text3 = "SummaryInformation";
					text4 = PropertySets.ParoleChiave;
					break;
				case 9:
					text3 = "SummaryInformation";
					text4 = PropertySets.Commenti;
					break;
				case 10:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.Categoria;
					break;
				case 11:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.Manager;
					break;
				case 12:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.Azienda;
					break;
				case 13:
					text3 = "ExtendedSummaryInformation";
					text4 = PropertySets.Status;
					break;
				case 14:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.DocumentNumber;
					break;
				case 15:
					text3 = "ProjectInformation";
					text4 = PropertySets.Revision;
					break;
				case 16:
					text3 = "ProjectInformation";
					text4 = PropertySets.ProjectName;
					break;
				}
			}
			else
			{
				// The custom name is the key at position colonna − 17 in the enumeration order of
				// PropCustomList; an index past its end makes ElementAt throw.
				text3 = "Custom";
				text4 = Enumerable.ElementAt(Program.FrPrincipale.PropCustomList, colonna - 17).Key;
			}
			if (assegna)
			{
				Program.CS.SEst.InvioFiltro_Gr_Type = text3;
				Program.CS.SEst.InvioFiltro_Gr_Name = text4;
			}
			// Compares against the values saved before the assignment, so assegna does not affect
			// the result. For example, column 7 gives SummaryInformation and Autore, and this
			// returns false if grouping or filtering already uses that pair.
			return (text != text3 || text2 != text4) & (Program.CS.SEst.InvioFiltro_Fi_Type != text3 || (Program.CS.SEst.InvioFiltro_Fi_Type == text3 && Program.CS.SEst.InvioFiltro_Fi_Name != text4));
		}

		/// <summary>
		/// Mirror of AssegnaColonnaGruppi for the filter pair. It stores into InvioFiltro_Fi_* and
		/// returns false when the pair is unchanged or equals the group pair.
		/// </summary>
		public bool AssegnaColonnaFiltro(int colonna, bool assegna)
		{
			string text = Program.CS.SEst.InvioFiltro_Fi_Type;
			string text2 = Program.CS.SEst.InvioFiltro_Fi_Name;
			string text3 = text;
			string text4 = text2;
			if (colonna < 5)
			{
				return false;
			}
			if (colonna < 17)
			{
				switch (colonna)
				{
				case 5:
					text3 = "SummaryInformation";
					text4 = PropertySets.Titolo;
					break;
				case 6:
					text3 = "SummaryInformation";
					text4 = PropertySets.Oggetto;
					break;
				case 7:
					text3 = "SummaryInformation";
					text4 = PropertySets.Autore;
					break;
				case 8:
					text3 = "SummaryInformation";
					text4 = PropertySets.ParoleChiave;
					break;
				case 9:
					text3 = "SummaryInformation";
					text4 = PropertySets.Commenti;
					break;
				case 10:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.Categoria;
					break;
				case 11:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.Manager;
					break;
				case 12:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.Azienda;
					break;
				case 13:
					text3 = "ExtendedSummaryInformation";
					text4 = PropertySets.Status;
					break;
				case 14:
					text3 = "DocumentSummaryInformation";
					text4 = PropertySets.DocumentNumber;
					break;
				case 15:
					text3 = "ProjectInformation";
					text4 = PropertySets.Revision;
					break;
				case 16:
					text3 = "ProjectInformation";
					text4 = PropertySets.ProjectName;
					break;
				}
			}
			else
			{
				text3 = "Custom";
				text4 = Enumerable.ElementAt(Program.FrPrincipale.PropCustomList, colonna - 17).Key;
			}
			if (assegna)
			{
				Program.CS.SEst.InvioFiltro_Fi_Type = text3;
				Program.CS.SEst.InvioFiltro_Fi_Name = text4;
			}
			return (text != text3 || text2 != text4) & (Program.CS.SEst.InvioFiltro_Gr_Type != text3 || (Program.CS.SEst.InvioFiltro_Gr_Type == text3 && Program.CS.SEst.InvioFiltro_Gr_Name != text4));
		}

		/// <summary>
		/// First strips one ▪ and one ● from each header from column 5 up to Col_Visualizzabili. It
		/// then marks the group column, so when no valid group is set, all group marks stay
		/// cleared.
		/// </summary>
		public void ColonnaGruppi()
		{
			for (int i = 5; i < Program.PR.Col_Visualizzabili; i++)
			{
				int num = LisElementi.Columns[i].Text.IndexOf('▪'.ToString());
				if (num != -1)
				{
					LisElementi.Columns[i].Text = LisElementi.Columns[i].Text.Remove(num, 1);
				}
				num = LisElementi.Columns[i].Text.IndexOf('●'.ToString());
				if (num != -1)
				{
					LisElementi.Columns[i].Text = LisElementi.Columns[i].Text.Remove(num, 1);
				}
			}
			// A custom group name that is no longer in PropCustomList counts as no group.
			if (Program.CS.SEst.InvioFiltro_Gr_Name == "" || Program.CS.SEst.InvioFiltro_Gr_Type == "" || (Program.CS.SEst.InvioFiltro_Gr_Type == "Custom" && !Program.FrPrincipale.PropCustomList.ContainsKey(Program.CS.SEst.InvioFiltro_Gr_Name)))
			{
				return;
			}
			string text;
			// ▪ is used when Tmp_InvioFiltro_Active is 0, ● otherwise.
			if (Program.PR.Tmp_InvioFiltro_Active == 0)
			{
				text = '▪'.ToString();
			}
            else
            {
                text = '●'.ToString();
            }

            // Fixed properties map back to columns 5–16 in the same order as the switch in
            // AssegnaColonnaGruppi. A name that matches none of them stays at column 5.
            int num2 = 5;
			if (Program.CS.SEst.InvioFiltro_Gr_Type != "Custom")
			{
				string text2 = Program.CS.SEst.InvioFiltro_Gr_Name;
				if (text2 == PropertySets.Titolo)
				{
				}
				else if (text2 == PropertySets.Oggetto)
				{
					num2++;
				}
				else if (text2 == PropertySets.Autore)
				{
					num2 += 2;
				}
				else if (text2 == PropertySets.ParoleChiave)
				{
					num2 += 3;
				}
				else if (text2 == PropertySets.Commenti)
				{
					num2 += 4;
				}
				else if (text2 == PropertySets.Categoria)
				{
					num2 += 5;
				}
				else if (text2 == PropertySets.Manager)
				{
					num2 += 6;
				}
				else if (text2 == PropertySets.Azienda)
				{
					num2 += 7;
				}
				else if (text2 == PropertySets.Status)
				{
					num2 += 8;
				}
				else if (text2 == PropertySets.DocumentNumber)
				{
					num2 += 9;
				}
				else if (text2 == PropertySets.Revision)
				{
					num2 += 10;
				}
				else if (text2 == PropertySets.ProjectName)
				{
					num2 += 11;
				}
			}
			else
			{
				// A custom column is 17 plus the value stored for its key. This matches
				// AssegnaColonnaGruppi only while each value equals that key's position in
				// PropCustomList.
				Program.FrPrincipale.PropCustomList.TryGetValue(Program.CS.SEst.InvioFiltro_Gr_Name, out var value);
				num2 = 17 + value;
			}
			// Two spaces are appended so Substring(0, 2) works even on an empty or one-character
			// header. After an arrow prefix the mark goes at index 2, for example "▲ Autore"
			// becomes "▲ ▪Autore".
			string text3 = LisElementi.Columns[num2].Text + "  ";
			if (text3.Substring(0, 2) == "▲ " || text3.Substring(0, 2) == "▼ ")
			{
				LisElementi.Columns[num2].Text = LisElementi.Columns[num2].Text.Insert(2, text);
			}
			else
			{
				LisElementi.Columns[num2].Text = LisElementi.Columns[num2].Text.Insert(0, text);
			}
		}

		/// <summary>
		/// Same steps as ColonnaGruppi for the filter column, using › when Tmp_InvioFiltro_Active
		/// is 0 and » otherwise.
		/// </summary>
		public void ColonnaFiltro()
		{
			for (int i = 5; i < Program.PR.Col_Visualizzabili; i++)
			{
				int num = LisElementi.Columns[i].Text.IndexOf('›'.ToString());
				if (num != -1)
				{
					LisElementi.Columns[i].Text = LisElementi.Columns[i].Text.Remove(num, 1);
				}
				num = LisElementi.Columns[i].Text.IndexOf('»'.ToString());
				if (num != -1)
				{
					LisElementi.Columns[i].Text = LisElementi.Columns[i].Text.Remove(num, 1);
				}
			}
			// Unlike ColonnaGruppi, only an empty name stops the marking here; an empty type alone
			// does not.
			if (Program.CS.SEst.InvioFiltro_Fi_Name == "" || (Program.CS.SEst.InvioFiltro_Fi_Type == "Custom" && !Program.FrPrincipale.PropCustomList.ContainsKey(Program.CS.SEst.InvioFiltro_Fi_Name)))
			{
				return;
			}
			string text;
			if (Program.PR.Tmp_InvioFiltro_Active == 0)
			{
				text = '›'.ToString();
			}
            else
            {
                text = '»'.ToString();
            }

            int num2 = 5;
			if (Program.CS.SEst.InvioFiltro_Fi_Type != "Custom")
			{
				string text2 = Program.CS.SEst.InvioFiltro_Fi_Name;
				if (text2 == PropertySets.Titolo)
				{
				}
				else if (text2 == PropertySets.Oggetto)
				{
					num2++;
				}
				else if (text2 == PropertySets.Autore)
				{
					num2 += 2;
				}
				else if (text2 == PropertySets.ParoleChiave)
				{
					num2 += 3;
				}
				else if (text2 == PropertySets.Commenti)
				{
					num2 += 4;
				}
				else if (text2 == PropertySets.Categoria)
				{
					num2 += 5;
				}
				else if (text2 == PropertySets.Manager)
				{
					num2 += 6;
				}
				else if (text2 == PropertySets.Azienda)
				{
					num2 += 7;
				}
				else if (text2 == PropertySets.Status)
				{
					num2 += 8;
				}
				else if (text2 == PropertySets.DocumentNumber)
				{
					num2 += 9;
				}
				else if (text2 == PropertySets.Revision)
				{
					num2 += 10;
				}
				else if (text2 == PropertySets.ProjectName)
				{
					num2 += 11;
				}
			}
			else
			{
				Program.FrPrincipale.PropCustomList.TryGetValue(Program.CS.SEst.InvioFiltro_Fi_Name, out var value);
				num2 = 17 + value;
			}
			string text3 = LisElementi.Columns[num2].Text + "  ";
			if (text3.Substring(0, 2) == "▲ " || text3.Substring(0, 2) == "▼ ")
			{
				LisElementi.Columns[num2].Text = LisElementi.Columns[num2].Text.Insert(2, text);
			}
			else
			{
				LisElementi.Columns[num2].Text = LisElementi.Columns[num2].Text.Insert(0, text);
			}
		}

		/// <summary>
		/// Header text for a sort key: column 1 is blank, column 2 shows "...", and other columns
		/// keep the Tag text passed in.
		/// </summary>
		private string SetOrdinamento_TxCol(int colonna, string tx)
		{
			switch (colonna)
			{
			case 1:
				tx = "";
				break;
			case 2:
				tx = "...";
				break;
			}
			return tx;
		}

		/// <summary>
		/// With selezione true every selected row is removed. Otherwise only the focused selected
		/// row is removed, and the other selected rows are selected again after the reload.
		/// </summary>
		private void RemoveSelezione(bool selezione)
		{
			List<int> list = new List<int>();
			if (LisElementi.SelectedItems.Count <= 0)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			int num = 0;
			// BomItemsGlobal is not rebuilt until after the loop, so every index still points into
			// the original array while the rows are removed.
			foreach (int selectedIndex in LisElementi.SelectedIndices)
			{
				if (selezione)
				{
					RemoveItemGlobal(selectedIndex);
				}
				else if (LisElementi.Items[selectedIndex].Focused)
				{
					RemoveItemGlobal(selectedIndex);
					num = 1;
				}
				else
				{
					// Rows after the removed focused row move up by one once it is gone. With rows
					// 2, 5 and 7 selected and the focus on 5, rows 2 and 6 are selected again.
					// This relies on the indices coming in ascending order.
					list.Add(selectedIndex - num);
				}
			}
			// The array is rebuilt from the dictionary before CaricaLista, which reloads from it.
			Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
			CaricaLista(true, "", true);
			if (!selezione)
			{
				foreach (int item in list)
				{
					LisElementi.Items[item].Selected = true;
				}
			}
			CancellaAnteprima();
			Program.PR.OggScaricato = true;
			SettaPulsanti();
			Cursor.Current = Cursors.Default;
			Application.UseWaitCursor = false;
		}

		/// <summary>
		/// Removes the given list rows in one pass, then rebuilds the array and reloads the list
		/// once, like RemoveSelezione.
		/// </summary>
		private void RemoveIndex(List<int> righe)
		{
			if (righe.Count <= 0)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			foreach (int riga in righe)
			{
				RemoveItemGlobal(riga);
			}
			Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
			CaricaLista(true, "", true);
			CancellaAnteprima();
			Program.PR.OggScaricato = true;
			SettaPulsanti();
		}

		/// <summary>
		/// Maps a visible row through IndiceListaOrd and IndiceGlobalAttiva to its entry in
		/// BomItemsGlobal. It then rebuilds BomItemsGlobal_ without the key equal to that item's
		/// lowercased FullName. It leaves the array and the list as they are, so callers must
		/// refresh both.
		/// </summary>
		public void RemoveItemGlobal(int index)
		{
			Dictionary<string, BomItem> dictionary = new Dictionary<string, BomItem>();
			// The index is looked up before the null check; the return below only guards the array
			// access.
			int key = Program.PR.IndiceGlobalAttiva[IndiceListaOrd(index)];
			if (Program.PR.BomItemsGlobal == null)
			{
				return;
			}
			BomItem bomItem = Enumerable.ElementAt(Program.PR.BomItemsGlobal, key);
			foreach (KeyValuePair<string, BomItem> item in Program.PR.BomItemsGlobal_)
			{
				// Dictionary keys are compared with the lowercased full name, so they must be
				// stored in lowercase for a match.
				if (bomItem.FullName.ToLower() != item.Key)
				{
					dictionary.Add(item.Key, item.Value);
				}
			}
			Program.PR.BomItemsGlobal_ = dictionary;
		}

		/// <summary>
		/// Removes by file name, then refreshes the array and the list itself, unlike the index
		/// overload.
		/// </summary>
		public void RemoveItemGlobal(string fullName)
		{
			Dictionary<string, BomItem> dictionary = new Dictionary<string, BomItem>();
			if (Program.PR.BomItemsGlobal == null)
			{
				return;
			}
			foreach (KeyValuePair<string, BomItem> item in Program.PR.BomItemsGlobal_)
			{
				if (fullName.ToLower() != item.Key)
				{
					dictionary.Add(item.Key, item.Value);
				}
			}
			Program.PR.BomItemsGlobal_ = dictionary;
			Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
			CaricaLista(true, "", true);
			CancellaAnteprima();
		}

		/// <summary>
		/// Does nothing while BomItemsGlobal is null; otherwise it empties the dictionary, the
		/// array and the list.
		/// </summary>
		public void ClearItemGlobal()
		{
			if (Program.PR.BomItemsGlobal != null)
			{
				Program.PR.BomItemsGlobal_.Clear();
				Program.PR.BomItemsGlobal = Program.PR.BomItemsGlobal_.Values.ToArray();
				CaricaLista(true, "", true);
				CancellaAnteprima();
			}
		}

		/// <summary>
		/// Opens the files of the selected rows, or of the checked rows when LisCheckBoxActive is
		/// set. Rows shown in ColorFileAssente and files that AttivaDocumento can activate are
		/// skipped; each file it opens updates its row. Any failure, or a failed connection, ends
		/// in PulisciLista. Exceptions are swallowed, and the finally block always restores the
		/// toolbars, the application and the window.
		/// </summary>
		private void ApriSelezFileLista()
		{
			// flag records that no application was connected at the start. InfoOperazione is
			// called again with false once a connection appears.
			bool flag = Program.FrPrincipale.Se_Application == null;
			try
			{
				TolStripTop.Enabled = false;
				TolStripBase.Enabled = false;
				List<int> list = new List<int>();
				Cursor.Current = Cursors.WaitCursor;
				Application.UseWaitCursor = true;
				InfoOperazione(1, flag, 0, 0);
				bool flag2 = true;
				if (Program.FrPrincipale.SetApplicazione(true))
				{
					if (flag && Program.FrPrincipale.Se_Application != null)
					{
						flag = false;
						InfoOperazione(1, false, 0, 0);
						Program.FrPrincipale.Se_Application.DoIdle();
					}
					// Interaction, screen updates and alerts are turned off for the whole loop and
					// turned on again in finally.
					Program.FrPrincipale.SospendeEventiApplicazione();
					Program.FrPrincipale.Se_Application.Interactive = false;
					Program.FrPrincipale.Se_Application.ScreenUpdating = false;
					Program.FrPrincipale.Se_Application.DisplayAlerts = false;
					// Opened rows are deselected and collected in list, then selected again after
					// the loop. In checked mode only rows that were selected are collected.
					if (!Program.PR.LisCheckBoxActive)
					{
						foreach (int selectedIndex in LisElementi.SelectedIndices)
						{
							base.TopMost = false;
							// TerminaAzione is checked before each file, so the key in
							// TastoKeyOpLunga stops the loop between files.
							if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false))
							{
								break;
							}
							string text = LisElementi.Items[selectedIndex].SubItems[4].Text;
							// AttivaDocumento is tried first; ApreDocumento runs only when it
							// returns false.
							if (LisElementi.Items[selectedIndex].SubItems[4].ForeColor != ColorFileAssente && !Program.PR.AttivaDocumento(text))
							{
								if (Program.PR.ApreDocumento(text, false))
								{
									AggiornaBomItemGlobal(selectedIndex, 1);
									AggiornaColoreRiga(selectedIndex);
									LisElementi.Items[selectedIndex].Selected = false;
									list.Add(selectedIndex);
								}
								else
								{
									// One failed open is enough to make the list reload at the
									// end.
									flag2 = false;
								}
							}
							SetTopMost();
							Activate();
							if (flag && Program.FrPrincipale.Se_Application != null)
							{
								flag = false;
								InfoOperazione(1, false, 0, 0);
							}
						}
					}
					else
					{
						foreach (int checkedIndex in LisElementi.CheckedIndices)
						{
							base.TopMost = false;
							if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, false))
							{
								break;
							}
							string text2 = LisElementi.Items[checkedIndex].SubItems[4].Text;
							if (LisElementi.Items[checkedIndex].SubItems[4].ForeColor != ColorFileAssente && !Program.PR.AttivaDocumento(text2))
							{
								if (Program.PR.ApreDocumento(text2, false))
								{
									AggiornaBomItemGlobal(checkedIndex, 1);
									AggiornaColoreRiga(checkedIndex);
									if (LisElementi.Items[checkedIndex].Selected)
									{
										LisElementi.Items[checkedIndex].Selected = false;
										list.Add(checkedIndex);
									}
								}
								else
								{
									flag2 = false;
								}
							}
							SetTopMost();
							Activate();
							if (flag && Program.FrPrincipale.Se_Application != null)
							{
								flag = false;
								InfoOperazione(1, false, 0, 0);
							}
						}
					}
					// Reselects the collected rows.
					foreach (int item in list)
					{
						LisElementi.Items[item].Selected = true;
					}
				}
				else
				{
					flag2 = false;
				}
				// Reloads the list when an open failed or no application could be set.
				if (!flag2)
				{
					PulisciLista(false, false, false);
				}
			}
			catch
			{
			}
			finally
			{
				// Runs after success, failure or a swallowed exception. The application flags are
				// restored only when an application is present.
				TolStripTop.Enabled = true;
				TolStripBase.Enabled = true;
				TolStripBase.Focus();
				LisElementi.Focus();
				if (Program.FrPrincipale.Se_Application != null)
				{
					Program.FrPrincipale.Se_Application.Interactive = true;
					Program.FrPrincipale.Se_Application.ScreenUpdating = true;
					Program.FrPrincipale.Se_Application.DisplayAlerts = true;
				}
				Program.FrPrincipale.RipristinaEventiApplicazione();
				Cursor.Current = Cursors.Default;
				Application.UseWaitCursor = false;
				InfoOperazione(2, false, 0, 0);
				// After DoIdle and a 600 ms pause, the form is activated and SetTopMost applies
				// the top-most setting again.
				base.TopMost = true;
				if (Program.FrPrincipale.Se_Application != null)
				{
					Program.FrPrincipale.Se_Application.DoIdle();
				}
				Thread.Sleep(600);
				Activate();
				SetTopMost();
			}
		}
	}
}
