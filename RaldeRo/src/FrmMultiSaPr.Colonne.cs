/*
 * Fills a list view with document items and lays out its columns, keeps the toolbar buttons and
 * captions in step with the list kind and the active action, and builds a right-click menu for the
 * column header. The shared state sits in Program.PR. TipoLista selects which DatiColonne settings
 * row applies: row 1 when it is 2, row 0 otherwise. IndiceGlobalAttiva maps visible rows to
 * positions in BomItemsGlobal. ImpostazioniLista is the main refresh path: it sets the toolbar,
 * swaps the sort state, rebuilds the columns with ImpostaColonne, reloads rows with CaricaLista,
 * then refreshes the buttons with SettaPulsanti and restores the selection. When the header menu
 * opens, the code finds the header's screen rectangle, maps the mouse X position to a column in
 * display order, and stores that column's index in GrigliaMenu.Tag for the click handlers.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ControlSaveDL;
using Microsoft.VisualBasic.CompilerServices;
using MsgFormSelect;
using SEF = SolidEdgeFramework;
namespace RaldeRo
{
	public partial class FrmMultiSaPr : Form
	{
		/// <summary>
		/// Copies the document's summary fields into rows 0 to 11 of column tipo in the Proprieta
		/// table of the item at indexBoom, then passes its property sets to
		/// interopProxy.CustomProperties. Row 8 comes from document.Status through ProprietaStatoTx
		/// rather than from SummaryInfo. The fields are written one at a time, so if one fails, the
		/// rows already written keep their new values and the later rows keep their old ones.
		/// </summary>
		private void ProprietaFileAperto(SEF.SolidEdgeDocument document, int indexBoom, int tipo)
		{
			SEF.SummaryInfo summaryinfo = null;
			try
			{
				summaryinfo = (SEF.SummaryInfo)document.SummaryInfo;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[0, tipo] = summaryinfo.Title;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[1, tipo] = summaryinfo.Subject;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[2, tipo] = summaryinfo.Author;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[3, tipo] = summaryinfo.Keywords;
				// Comments is the only field passed through Program.NewLineRemove before it is
				// stored.
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[4, tipo] = Program.NewLineRemove(summaryinfo.Comments);
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[5, tipo] = summaryinfo.Category;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[6, tipo] = summaryinfo.Manager;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[7, tipo] = summaryinfo.Company;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[8, tipo] = Program.PR.ProprietaStatoTx(Conversions.ToInteger(document.Status));
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[9, tipo] = summaryinfo.DocumentNumber;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[10, tipo] = summaryinfo.RevisionNumber;
				Program.PR.BomItemsGlobal.ElementAt(indexBoom).Proprieta[11, tipo] = summaryinfo.ProjectName;
				interopProxy.CustomProperties((SEF.PropertySets)document.Properties, tipo, Program.PR.BomItemsGlobal.ElementAt(indexBoom).Custom);
			}
			catch (Exception projectError)
			{
				// Records the error and clears it at once, so any failure is discarded and the
				// caller gets no signal.
				ProjectData.SetProjectError(projectError);
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Applies the stored display order and widths to columns 1 to Col_NativoOrd. A hidden
		/// column gets width 0 rather than being removed, so column indices never shift.
		/// </summary>
		private void ImpostaColonne()
		{
			int index = ((Program.PR.TipoLista == 2) ? 1 : 0);
			int num = Program.PR.Col_NativoOrd;
			for (int i = 1; i <= num; i++)
			{
				LisElementi.Columns[i].DisplayIndex = Program.PR.DatiColonne[i, index].IndexView;
				LisElementi.Columns[i].Width = ((Program.PR.DatiColonne[i, index].Visible) ? Program.PR.DatiColonne[i, index].Width : 0);
			}
			// Column 0 is 24 px wide, or 40 px (24 + 16) when LisCheckBox is on, to make room for
			// the check box.
			LisElementi.Columns[0].Width = 24 + ((Program.PR.LisCheckBox) ? 16 : 0);
			LisElementi.Columns[1].Width = 24;
			if (Program.PR.TipoLista == 2)
			{
				// In the open-documents list (TipoLista 2), column 2 is either a narrow 8 px strip
				// or hidden; its stored width is ignored.
				LisElementi.Columns[2].Width = ((Program.PR.DatiColonne[2, index].Visible) ? 8 : 0);
			}
		}
		/// <summary>
		/// Does the reverse of ImpostaColonne, starting at column 0. Width is saved only for
		/// visible columns, so a hidden column's width of 0 never overwrites the width it should
		/// get back when shown again.
		/// </summary>
		private void MemorizzaColonne()
		{
			int index = ((Program.PR.TipoLista == 2) ? 1 : 0);
			int num = Program.PR.Col_NativoOrd;
			for (int i = 0; i <= num; i++)
			{
				if (Program.PR.DatiColonne[i, index].Visible)
				{
					Program.PR.DatiColonne[i, index].Width = LisElementi.Columns[i].Width;
				}
				Program.PR.DatiColonne[i, index].IndexView = LisElementi.Columns[i].DisplayIndex;
			}
		}
		/// <summary>
		/// Call this after TipoLista or the list settings change. If setColonne is true, the
		/// columns and sort are rebuilt and every row is cleared before CaricaLista reloads the
		/// list.
		/// </summary>
		public void ImpostazioniLista(bool setColonne, bool msGDraftMultiEsist = true)
		{
			TolTopButAperti.Enabled = !Program.CS.SospendiApplicazione && Program.CS.C3D.Active;

			// The list is showing open documents, but that mode is no longer available. It falls
			// back to the archive list: TipoLista becomes 0 if ListaDraft is true, otherwise 1.
			if (!TolTopButAperti.Enabled && Program.PR.TipoLista == 2)
			{
				TolTopButAperti.Checked = false;
				RipristinaArchivio();
				Program.PR.TipoLista = ((!Program.PR.ListaDraft) ? 1 : 0);
			}
			// The caption is a base text plus a suffix chosen by TipoLista; for 0 and 2,
			// ListaDraftProp picks between two suffixes.
			string text = Program.LI.Salva_Stampa_Lista_File + " ";
			switch (Program.PR.TipoLista)
			{
			case 1:
				text += "3D";
				break;
			case 0:
				text = ((!Program.PR.ListaDraftProp) ? (text + "Draft") : (text + Program.LI.Draft_Proprieta_Draft));
				break;
			case 2:
				text = ((!Program.PR.ListaDraftProp) ? (text + Program.LI._3D_Draft_Aperti) : (text + Program.LI._3D_Draft_Aperti_Nat));
				break;
			}
			Text = text;
			TolTopMeFiltroAttivaVedi.Visible = Program.PR.TipoLista != 2;
			// These controls appear only outside the open-documents list; TolTopDropRecenti is
			// shown only inside it.
			bool visible = Program.PR.TipoLista != 2;
			TolTopButCerca.Visible = visible;
			TolTopButArchivio.Visible = visible;
			TolTopButModalitaSel.Visible = visible;
			TolTopButCarica.Visible = visible;
			TolTopButAggiungi.Visible = visible;
			TolTopSeparator4.Visible = visible;
			TolTopButSolidi.Visible = visible;
			TolTopButDraft.Visible = visible;
			TolTopDropLivelli.Visible = visible;
			TolTopButCancella.Visible = visible;
			TolTopButPulisciTutto.Visible = visible;
			TolButChiudi.Visible = visible;
			TolButCaricaSel.Visible = visible;
			TolButSalvaAp.Visible = visible;
			TolTopDropListe.Visible = visible;
			TolTopDropRecenti.Visible = !visible;
			int index = 0;
			// The focused item is read before any clearing, so the same file can be selected again
			// after the reload.
			ListViewItem listViewItem = LisElementi.FocusedItem;
			string text2 = "";
			if (setColonne)
			{
				// Slot 0 of sortListe holds the archive-list sort and slot 1 holds the
				// open-documents sort. The sorter's current state is saved as belonging to the
				// kind shown before TipoLista changed, and the slot for the new kind is restored.
				int index2 = ((Program.PR.TipoLista != 2) ? 1 : 0);
				int index3 = ((Program.PR.TipoLista == 2) ? 1 : 0);
				sortListe[index2].Colonna = lvwColumnSorter.SortColumn;
				sortListe[index2].Ordinamento = lvwColumnSorter.Order;
				// Resets the header text of every column before Col_ImmagineOrd from its Tag, then
				// SetOrdinamento applies the restored sort.
				int num3 = Program.PR.Col_ImmagineOrd - 1;
				for (int i = 0; i <= num3; i++)
				{
					LisElementi.Columns[i].Text = SetOrdinamento_TxCol(i, Conversions.ToString(LisElementi.Columns[i].Tag));
				}
				SetOrdinamento(false, sortListe[index3].Colonna, sortListe[index3].Ordinamento);
				Program.PR.IndiceGlobalAttiva.Clear();
				LisElementi.Items.Clear();
				ImpostaColonne();
			}
			if (Program.PR.TipoLista != 2)
			{
				LisElementi.BackColor = ((Program.PR.Tmp_InvioFiltro_Active != 2) ? ColorBackDefault : ColorBackFiltroVedi);
				// Once Items.Clear has run, the captured item is no longer in the list, so its
				// Index is -1 and no file is kept for reselection. Otherwise the row's load order
				// goes through IndiceGlobalAttiva: if it shows item 17, IndiceGlobalAttiva[order] is 17.
				if (listViewItem != null && listViewItem.Index != -1 && listViewItem.Selected)
				{
					index = IndiceListaOrd(listViewItem.Index);
					index = Program.PR.IndiceGlobalAttiva[index];
					BomItem bomItem = Program.PR.BomItemsGlobal.ElementAt(index);
					text2 = Program.PR.FileCollegatoBomItemEsist(Program.PR.ListaDraft, bomItem);
				}
			}
			else
			{
				// In the open-documents list, the active CAD document's name is the reselection
				// target. A failed COM call leaves it empty.
				LisElementi.BackColor = ColorFileAperto;
				text2 = "";
				try
				{
					if (Program.FrPrincipale.Se_Application != null)
					{
						text2 = Program.PR.FILTRANOMEFILE(((SEF.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName);
					}
				}
				catch (Exception projectError)
				{
					ProjectData.SetProjectError(projectError);
					ProjectData.ClearProjectError();
				}
				CaricaBomItemsAperti("");
			}
			CancellaAnteprima();
			// CaricaLista returns the row to select, or a negative value when there is none.
			index = CaricaLista(true, text2, msGDraftMultiEsist);
			SettaPulsanti();
			if (index >= 0)
			{
				LisElementi.EnsureVisible(index);
				SelezionaLineaLista(index, true);
			}
			LisElementi.Focus();
		}
		/// <summary>
		/// sezione chooses which cells get the colour: 2 for column 1, 1 for columns 3 up to
		/// Col_ImmagineOrd - 1, and 0 for column 2. Each case first checks one cell and returns
		/// early if it already has that colour. UseItemStyleForSubItems must be false, or the
		/// subitem colours are not drawn.
		/// </summary>
		public void BackColorListView(ListViewItem lvItem, Color col, int sezione)
		{
			lvItem.UseItemStyleForSubItems = false;
			switch (sezione)
			{
			case 2:
			{
				if (lvItem.SubItems[1].BackColor == col)
				{
					break;
				}
				lvItem.SubItems[1].BackColor = col;
				string text = "";
				// For section 2, the marker text follows the colour: a saved colour gets its
				// constant, the error colour gets a single space, and any other colour clears the
				// text.
				if (col == ColorFileSalvato)
				{
					text = FILE_SALVATO;
				}
				else if (col == ColorFileSalvatoNoFlat)
				{
					text = FILE_SALVATO_NO_FLAT;
				}
				else if (col == ColorFileSalvatoError)
				{
					text = " ";
				}
				lvItem.SubItems[1].Text = text;
				break;
			}
			case 1:
			{
				if (lvItem.SubItems[4].BackColor == col)
				{
					break;
				}
				int num2 = Program.PR.Col_ImmagineOrd - 1;
				for (int j = 3; j <= num2; j++)
				{
					lvItem.SubItems[j].BackColor = col;
				}
				break;
			}
			case 0:
			{
				if (lvItem.SubItems[2].BackColor == col)
				{
					break;
				}
				lvItem.SubItems[2].BackColor = col;
				break;
			}
			}
		}
		/// <summary>
		/// Colours the text of columns 2 up to Col_ImmagineOrd - 1. When controllo is true and
		/// column 2 already has that colour, it does nothing; pass false to force the repaint.
		/// </summary>
		public void ForeColorListView(ListViewItem lvItem, Color col, bool controllo = true)
		{
			if (!controllo || !(lvItem.SubItems[2].ForeColor == col))
			{
				lvItem.UseItemStyleForSubItems = false;
				checked
				{
					int num = Program.PR.Col_ImmagineOrd - 1;
					for (int i = 2; i <= num; i = unchecked(i + 1))
					{
						lvItem.SubItems[i].ForeColor = col;
					}
				}
			}
		}
		public void SettaPulsanti()
		{
			// flag checks the rows currently shown, while ListaVuota checks whether any items
			// exist. A filter can hide every row while items remain, so the delete and clear-all
			// buttons stay enabled.
			bool flag = LisElementi.Items.Count > 0;
			Program.PR.ListaVuota = Program.PR.BomItemsGlobal == null || Program.PR.BomItemsGlobal.Count() == 0;
			TolTopButCarica.ForeColor = ((Program.PR.LivComponenti == 0) ? SystemColors.ControlText : Program.PR.ColorScaricato);
			TolTopButArchivio.Enabled = Program.CS.Revision_SepUse  && Program.CS.SEst.PercorsoFile3D;
			TolTopButAggiungi.Enabled = !Program.PR.ListaVuota;
			TolTopButAggiungi.ForeColor = ((Program.PR.LivComponenti == 0 && !Program.PR.OggScaricato) ? SystemColors.ControlText : Program.PR.ColorScaricato);
			TolTopButCancella.Enabled = !Program.PR.ListaVuota;
			TolTopButPulisci.Enabled = LisElementi.Items.Count > 0;
			TolTopButPulisciTutto.Enabled = !Program.PR.ListaVuota;
			TolTopButCopia.Enabled = LisElementi.Items.Count > 0;
			TolTopButSeleziona.Enabled = LisElementi.Items.Count > 0; 
			TolTopButRefreshAperti.Enabled = LisElementi.Items.Count > 0;
			TolTopButRefreshLista.Enabled = LisElementi.Items.Count > 0;
			TolButChiudi.Enabled = flag;
			TolButChiudiSel.Enabled = flag;
			TolButCaricaSel.Enabled = flag;
			TolButSalvaSel.Enabled = flag;
			TolButSalvaAp.Enabled = flag;
			// AzioneAttiva is used as an index into the action drop-down, so it must be a valid
			// item index; the switches below handle 0, 1 and 2.
			TolButSalvaInvio.Image = TolBaseStripImmageAzione.DropDownItems[Program.PR.AzioneAttiva].Image;

			if (!Program.PR.LisCheckBox)
			{
				TolButChekSelSalva.Visible = false;             
				TolButChiudiSel.Text = Program.LI.Chiude_Selezionati;
				TolButChiudiSel.ToolTipText = Program.LI.Chiude_I_File_Selezionati;
				TolButCaricaSel.Text = Program.LI.Apre_Selezionati;
				TolButCaricaSel.ToolTipText = Program.LI.Apre_I_File_Selezionati;
				switch (Program.PR.AzioneAttiva)
				{
				case 0:
					TolButSalvaSel.Text = Program.LI.Salva_Selezionati;
					TolButSalvaSel.ToolTipText = Program.LI.Salva_I_File_Selezionati;
					break;
				case 1:
					TolButSalvaSel.Text = Program.LI.Stampa_Selez;
					TolButSalvaSel.ToolTipText = Program.LI.Stampa_I_File_Selezionati;
					break;
				case 2:
					TolButSalvaSel.Text = Program.LI.Salva_St_Selez;
					TolButSalvaSel.ToolTipText = Program.LI.Salva_Stampa_I_File_Sel;
					break;
				}
			}
			else
			{
				// Image 0 is used when check-box selection is active, image 1 otherwise.
				TolButChekSelSalva.Image = TolBaseStripImmageSelSalva.DropDownItems[(!Program.PR.LisCheckBoxActive ? 1 : 0)].Image;
				TolButChekSelSalva.Visible = true;
			}
			// TestoPulsanti runs last, so its captions replace any set above.
			TestoPulsanti();
			InfoOperazione(0, false, 0, 0);
		}
		/// <summary>
		/// Sets the captions for the active-file and open-files buttons from AzioneAttiva.
		/// LisCheckBoxActive then chooses between the *_Selezionati and *_Checked texts for the
		/// buttons that act on a selection. If AzioneAttiva is outside 0 to 2, those captions are
		/// left as they were.
		/// </summary>
		public void TestoPulsanti()
		{
			switch (Program.PR.AzioneAttiva)
			{
			case 0:
				TolButSalvaInvio.ToolTipText = Program.LI.Salva_I_File_Attivo;
				TolButSalvaAp.Text = Program.LI.Salva_Aperti;
				TolButSalvaAp.ToolTipText = Program.LI.Salva_I_File_Aperti;
				break;
			case 1:
				TolButSalvaInvio.ToolTipText = Program.LI.Stampa_I_File_Attivo;
				TolButSalvaAp.Text = Program.LI.Stampa_Aperti;
				TolButSalvaAp.ToolTipText = Program.LI.Stampa_I_File_Aperti;
				break;
			case 2:
				TolButSalvaInvio.ToolTipText = Program.LI.Salva_Stampa_I_File_Att;
				TolButSalvaAp.Text = Program.LI.Salva_St_Aperti;
				TolButSalvaAp.ToolTipText = Program.LI.Salva_Stampa_I_File_Ap;
				break;
			}
			if (!Program.PR.LisCheckBoxActive)
			{
                TolButChiudiSel.Text = Program.LI.Chiude_Selezionati;
                TolButChiudiSel.ToolTipText = Program.LI.Chiude_I_File_Selezionati;
                TolButCaricaSel.Text = Program.LI.Apre_Selezionati;
                TolButCaricaSel.ToolTipText = Program.LI.Apre_I_File_Selezionati;
                switch (Program.PR.AzioneAttiva)
				{
				case 0:
					TolButSalvaSel.Text = Program.LI.Salva_Selezionati;
					TolButSalvaSel.ToolTipText = Program.LI.Salva_I_File_Selezionati;
					break;
				case 1:
					TolButSalvaSel.Text = Program.LI.Stampa_Selez;
					TolButSalvaSel.ToolTipText = Program.LI.Stampa_I_File_Selezionati;
					break;
				case 2:
					TolButSalvaSel.Text = Program.LI.Salva_St_Selez;
					TolButSalvaSel.ToolTipText = Program.LI.Salva_Stampa_I_File_Sel;
					break;
				}
			}
			else
			{
				TolButChiudiSel.Text = Program.LI.Chiude_Checked;
				TolButChiudiSel.ToolTipText = Program.LI.Chiude_I_File_Checked;
				TolButCaricaSel.Text = Program.LI.Apre_Checked;
				TolButCaricaSel.ToolTipText = Program.LI.Apre_I_File_Checked;
				switch (Program.PR.AzioneAttiva)
				{
				case 0:
					TolButSalvaSel.Text = Program.LI.Salva_Checked;
					TolButSalvaSel.ToolTipText = Program.LI.Salva_I_File_Checked;
					break;
				case 1:
					TolButSalvaSel.Text = Program.LI.Stampa_Checked;
					TolButSalvaSel.ToolTipText = Program.LI.Stampa_I_File_Checked;
					break;
				case 2:
					TolButSalvaSel.Text = Program.LI.Salva_St_Check;
					TolButSalvaSel.ToolTipText = Program.LI.Salva_Stampa_I_File_Che;
					break;
				}
			}
		}
		/// <summary>
		/// Returns the headers in on-screen order: element k is the column shown k-th from the
		/// left. For example, a column with Index 5 dragged to second place ends up in element 1.
		/// This requires the DisplayIndex values to run from 0 to Count - 1.
		/// </summary>
		private static ColumnHeader[] GetOrderedHeaders(ListView lv)
		{
			ColumnHeader[] array = new ColumnHeader[lv.Columns.Count];


			foreach (ColumnHeader column in lv.Columns)
			{
				array[column.DisplayIndex] = column;

			}

			return array;
		}

		private void SwitchViewMenu_Opening(object sender, CancelEventArgs e)
		{
			// The callback stops at the first child window and takes its screen rectangle as the
			// header area.
			NativeMethods.EnumChildWindows(LisElementi.Handle, EnumWindowCallBack, IntPtr.Zero);
			// This menu has no items and stays closed; Windows starts its Opening cancelled, Mono does not.
			e.Cancel = SwitchViewMenu.Items.Count == 0;
			if (_headerRect.Contains(Control.MousePosition))
			{
				// Walks the headers in display order, adding up widths until the total passes the
				// click offset. With widths 40, 24, 0 and 120 and an offset of 100, the totals are
				// 40, 64, 64 and 184, so the fourth header is chosen. A zero-width column never
				// adds to the total, so it can never be hit.
				int num = Control.MousePosition.X - _headerRect.Left;
				int num2 = 0;
				bool flag = false;
				ColumnHeader[] orderedHeaders = GetOrderedHeaders(LisElementi);
				int index = 0;
				while (index < orderedHeaders.Length)
				{
					ColumnHeader columnHeader = orderedHeaders[index];
					num2 += columnHeader.Width;
					if (num2 > num)
					{
						int index2 = columnHeader.Index;
						if (index2 > 0)
						{
							HandleRightClickOnHeader(columnHeader);
							flag = columnHeader.Index > 0;
							break;
						}
						// A click on column 0, or past the last column, shows the menu without any
						// column-specific items.
						HandleRightClickOnHeader(null);
						break;
					}
					checked
					{
						index++;
					}
				}
				if (!flag)
				{
					HandleRightClickOnHeader(null);
				}
			}
		}

		/// <summary>
		/// Turns the Win32 left, top, right and bottom values into a Rectangle. If the call fails,
		/// the rectangle is empty and the click is ignored. Returning false ends the enumeration
		/// after the first window.
		/// </summary>
		private bool EnumWindowCallBack(IntPtr hwnd, IntPtr lParam)
		{
			if (!NativeMethods.GetWindowRect(hwnd, out var rectangle))
			{
				_headerRect = Rectangle.Empty;
			}
			else
			{
				_headerRect = new Rectangle(rectangle.Left, rectangle.Top, rectangle.Right - rectangle.Left, rectangle.Bottom - rectangle.Top);
			}
			return false;
		}
		/// <summary>
		/// With a null header, the column items are hidden and GrigliaMenu.Tag keeps its previous
		/// value. Grouping and filtering are offered only for columns 5 and beyond, and only when
		/// AssegnaColonnaGruppi or AssegnaColonnaFiltro, called with false, returns true; the click
		/// handlers call them again with true.
		/// </summary>
		private void HandleRightClickOnHeader(ColumnHeader header)
		{
			if (header != null)
			{
				if (header.Index == 2 && Program.PR.TipoLista == 2)
				{
					GrigliaMenu.Items[0].Text = Program.LI.Nascondi_Colonna_F_Att;
				}
				else
				{
					GrigliaMenu.Items[0].Text = Program.LI.Nascondi_Colonna + Conversions.ToString(header.Tag);
				}
				GrigliaMenu.Tag = header.Index;
			}
			// Unlike elsewhere in this code, index here is 1 outside the open-documents list. It
			// makes items 4 and 5 appear only in the archive lists.
			int index = (Program.PR.TipoLista != 2) ? 1 : 0;
			GrigliaMenu.Items[0].Visible = header != null;
			GrigliaMenu.Items[1].Enabled = header != null && header.Index >= 5 && AssegnaColonnaGruppi(header.Index, false);
			GrigliaMenu.Items[1].Text = ((header == null) ? "" : (Program.LI.Gruppi_S_Colonna + ((header.Index >= 5) ? header.Tag : "")?.ToString()));
			GrigliaMenu.Items[1].Visible = header != null && Program.CS.FiltriAzione_Gr.Length != 0;
			GrigliaMenu.Items[2].Enabled = header != null && header.Index >= 5 && AssegnaColonnaFiltro(header.Index, false);
			GrigliaMenu.Items[2].Text = ((header == null) ? "" : (Program.LI.FIltro_S_Colonna + ((header.Index >= 5) ? header.Tag : "")?.ToString()));
			GrigliaMenu.Items[2].Visible = header != null;
			GrigliaMenu.Items[3].Visible = true;
			GrigliaMenu.Items[4].Visible = index != 0;
			GrigliaMenu.Items[5].Enabled = LisElementi.Items.Count > 0;
			GrigliaMenu.Items[5].Visible = index != 0;

			// Items 6 onward are always hidden here and their text cleared.
			GrigliaMenu.Items[6].Visible = false;
			GrigliaMenu.Items[7].Visible = false;

			GrigliaMenu.Items[8].Visible = false;
			GrigliaMenu.Items[8].Text = "";
			GrigliaMenu.Items[9].Visible = false;
			GrigliaMenu.Items[10].Visible = false;
			GrigliaMenu.Items[11].Visible = false;

			GrigliaMenu.Items[12].Visible = false;
			GrigliaMenu.Items[13].Visible = false;
			GrigliaMenu.Items[14].Visible = false;

			GrigliaMenu.Items[15].Visible = false;
			GrigliaMenu.Items[15].Text = "";
			GrigliaMenu.Items[16].Text = "";
			GrigliaMenu.Items[16].Visible = false;
			GrigliaMenu.Items[17].Visible = false;
			GrigliaMenu.Items[IMG_FILE_TAVOLA].Text = "";
			GrigliaMenu.Items[IMG_FILE_TAVOLA].Visible = false;

			GrigliaMenu.Items[IMG_FILE_NOSAVE].Text = "";
			GrigliaMenu.Items[IMG_FILE_NOSAVE].Visible = false;

			GrigliaMenu.Items[IMG_FILE_ASSENTE].Text = "";
			GrigliaMenu.Items[IMG_FILE_ASSENTE].Visible = false;
			GrigliaMenu.Items[21].Text = "";
			GrigliaMenu.Items[21].Visible = false;

			GrigliaMenu.Items[22].Text = "";
			GrigliaMenu.Items[22].Visible = false;

			GrigliaMenu.Items[23].Text = "";
			GrigliaMenu.Items[23].Visible = false;

			GrigliaMenu.Show(Control.MousePosition);
		}
		/// <summary>
		/// Clicking an item does not close the menu, so several columns can be handled in turn.
		/// Handlers close it themselves through HeaderMenuAnnulla.
		/// </summary>
		private void HeaderMenu_Closing(object sender, ToolStripDropDownClosingEventArgs e)
		{
			if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Returns true, meaning the click is ignored, when tastoMouse is not the left button.
		/// Otherwise it closes the menu and returns false so the handler goes ahead.
		/// </summary>
		private bool HeaderMenuAnnulla()
		{
			if (tastoMouse != MouseButtons.Left)
			{
				return true;
			}
			GrigliaMenu.Close();
			return false;
		}
		private void TolMenNascondiColonna_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				int index = ((Program.PR.TipoLista == 2) ? 1 : 0);
				// The column index comes from the Tag stored when the menu was built.
				int num = checked((int)Conversions.ToShort(GrigliaMenu.Tag));
				Program.PR.DatiColonne[num, index].Visible = false;
				LisElementi.Columns[num].Width = 0;
			}
		}
		private void TolMenColonnaFiltroGr_Click(object sender, EventArgs e)
		{
			// The column is assigned and the grouping applied. The filter list is refreshed only
			// while Tmp_InvioFiltro_Active is not 0.
			if (!HeaderMenuAnnulla() && AssegnaColonnaGruppi(checked((int)Conversions.ToShort(GrigliaMenu.Tag)), true))
			{
				ColonnaGruppi();
				if (Program.PR.Tmp_InvioFiltro_Active != 0)
				{
					AggiornaListaFiltri(false);
				}
				TolTopDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;
			}
		}
		private void TolMenColonnaFiltroFi_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla() && AssegnaColonnaFiltro(checked((int)Conversions.ToShort(GrigliaMenu.Tag)), true))
			{
				ColonnaFiltro();
				if (Program.PR.Tmp_InvioFiltro_Active != 0)
				{
					AggiornaListaFiltri(false);
				}
				TolTopDropFiltro.Enabled = Program.FrPrincipale.FiltroInLista;
			}
		}
		/// <summary>
		/// Empties the dialog's checklist from the end, saves the current widths and order, and
		/// refills the list with one entry per column from 1 to Col_ImmagineOrd - 1. ImpostaColonne
		/// then applies whatever DatiColonne holds after the dialog closes.
		/// </summary>
		private void TolMenGestisciColonne_Click(object sender, EventArgs e)
		{
			if (!HeaderMenuAnnulla())
			{
				int num = 0;
				int num2 = 1;
                int listObjIndex = ((Program.PR.TipoLista == 2) ? 1 : 0);
                int index = checked(frColonne.ChlListBox.Items.Count - 1);
				for (int i = 0; i <= index; i++)
				{
					frColonne.ChlListBox.Items.RemoveAt(index - i);
				}
				MemorizzaColonne();
				int col_ImmagineOrd = Program.PR.Col_ImmagineOrd;
				int num3 = checked(col_ImmagineOrd - 1);
				for (int j = num + num2; j <= num3; j = checked(j + 1))
				{
					// In the open-documents list, the second entry shows the File_Attivo_1 label
					// instead of a key from listColonneOrd.
					if (j == num2 + 1 && Program.PR.TipoLista == 2)
					{
						frColonne.ChlListBox.Items.Add(Program.LI.File_Attivo_1);
					}
					else
					{
						// Keys are read from position j - 1 without their first character. The
						// check state reads column 1 + Values[j - 1]; for j = 3, that is key 2 and
						// column 1 + Values[2].
						frColonne.ChlListBox.Items.Add(Program.PR.listColonneOrd.Keys[j - num2].Substring(1));
					}
					frColonne.ChlListBox.SetItemChecked(checked(frColonne.ChlListBox.Items.Count - 1), Program.PR.DatiColonne[num2 + Program.PR.listColonneOrd.Values[j - num2], listObjIndex].Visible);
				}
				frColonne.ShowDialog(this);
				ImpostaColonne();
				LisElementi.Focus();
				TopMostRipristina();
			}
		}
	}
}
