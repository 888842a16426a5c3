/*
 * Shows, in a floating window, the notes kept in the "ControlSaveAtt" attribute set of each
 * occurrence of the active assembly, or of each edgebar feature of the active part or sheet-metal
 * document, and writes edits and deletions back to that set. CaricaAttributi rebuilds the grid
 * from the active document and caches the document and its collection in fields. Before any write
 * or model selection, VerificaFileAttributi checks that the active document is still the cached
 * one, and AssegnaValoreAttributo then performs the write. A rich text box laid over the note cell
 * of row rowEdit edits the text, and AssegnaEdit commits it on reload, on clicks elsewhere and on
 * close. Grid column 0 keeps each item's 1-based collection index, which maps rows back to model
 * items even after sorting, while window geometry and column widths persist in Program.PR.
 */
using SolidEdgeFramework;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Clipboard = System.Windows.Clipboard;
using Frm = MsgFormSelect.MsgSelect;



namespace RaldeRo
{
   /// <summary>
   /// Top-most tool window whose public members RicaricaAttributi, SelezionaDalPathfindr,
   /// AggiornaForm and ButtonAggiorna can be driven from outside;
   /// Program.PR.FrmAttAppuntiListAperta tells whether it is open.
   /// </summary>
   public class FrmAttAppuntiLista : Form
   {
      /// <summary>
      /// Only one of the three document fields is set at a time: CaricaAttributi releases and nulls
      /// all three, then assigns the one matching the active document type, and
      /// VerificaFileAttributi compares its FullName with the active document.
      /// </summary>
      SolidEdgeAssembly.AssemblyDocument AssemblyDocument;
      SolidEdgePart.PartDocument PartDocument;
      SolidEdgePart.SheetMetalDocument SheeDocument;
      /// <summary>
      /// Occurrences of the loaded assembly, used when assieme is true; grid column 0 holds 1-based
      /// indexes into it.
      /// </summary>
      SolidEdgeAssembly.Occurrences Se_Occurrences = null;
      /// <summary>
      /// Edgebar features of the loaded part or sheet-metal document, used when assieme is false.
      /// </summary>
      SolidEdgePart.EdgebarFeatures Se_Features = null;
      /// <summary>
      /// Assigned only by VerificaFileAttributi for part and sheet metal, so SelezionaNelPathfindr
      /// calls that check before clearing and adding to it.
      /// </summary>
      SolidEdgeFramework.SelectSet Se_SelectSet = null;

      /// <summary>
      /// Column 1 holds the item Name that AttrAppuntiAttivo matches, and column 3 the note text
      /// edited by RtxEdit; column 0 is the collection index and column 2 the display name.
      /// </summary>
      const int COLONNA_NOME = 1;
      const int COLONNA_EDIT = 3;
      /// <summary>
      /// Leading spaces that leave room for PicRicarica's icon when ButtonAggiorna places it at the
      /// left of ButRicarica.
      /// </summary>
      const string SPAZI = "   ";
      /// <summary>
      /// Command id passed to StartCommand right after an item is selected in
      /// SelezionaNelPathfindr.
      /// </summary>
      const SolidEdgeFramework.SolidEdgeCommandConstants COMANDO_PATHFINDER = (SolidEdgeFramework.SolidEdgeCommandConstants)45000;



      /// <summary>
      /// Row last pressed or matched from the model; -1 means none, which makes
      /// SelezionaNelPathfindr return at once and the Shown handler clear the selection.
      /// </summary>
      int roWSelezionata = 0;

      /// <summary>
      /// Set by CellMouseDown and read by the grid's Click handler to tell a press on a cell from a
      /// click on empty grid space; Click resets it every time.
      /// </summary>
      bool rowAttivo = false;
      /// <summary>
      /// Row last sent to the model tree; SelezionaNelPathfindr skips when the current row equals
      /// it, and -1 forces the next click to select again.
      /// </summary>
      int rowPrec = -1;
      /// <summary>
      /// Row whose note cell RtxEdit covers, with its column-0 value in rowEditIndex so
      /// DgvListaAppunti_Sorted can find the row again after sorting moves it.
      /// </summary>
      int rowEdit = -1;
      string rowEditIndex = "";

      /// <summary>
      /// True when the loaded document is an assembly; it picks Se_Occurrences over Se_Features and
      /// hides the display-name column.
      /// </summary>
      bool assieme = false;

      /// <summary>
      /// Note text at the start and at the end of an edit; AssegnaValoreAttributo skips the write
      /// when they match, unless it is deleting.
      /// </summary>
      string NotaValore = "";
      string NotaNewValore = "";

      /// <summary>
      /// Button used for the last click on ComMenuGrid; its item handlers act only when it is Left.
      /// </summary>
      System.Windows.Forms.MouseButtons tastoMouse = new MouseButtons();


      //-----------------------------------------
      public FrmAttAppuntiLista()
      {
         InitializeComponent();
         // Captions come from the language resources and replace the designer's default texts.
         this.Text = Lingue.Lingua.Lista_Attributi_Appunti;
         LabFile.Text = Lingue.Lingua.File_;
         ChaAltezzaVariabile.Text = Lingue.Lingua.Altezza_Righe_Variabile;
         ChaSelPathfinder.Text = Lingue.Lingua.Seleziona_Pathfinder;
         ButChiudi.Text = Lingue.Lingua.Chiudi;
         TolMenEditAttr.Text = Lingue.Lingua.Modifica_Nota_Attributo;
         TolMenCopiaNota.Text = Lingue.Lingua.Copia_Nota_Attributo;
         TolMenIncollaNota.Text = Lingue.Lingua.Incolla_Nota_Attributo;
         TolMenEliminaAttr.Text = Lingue.Lingua.Elimina_Attributo;
         TolMenEliminaTuttiAttr.Text = Lingue.Lingua.Elimina_Tutti_G_Attributi;
         TolStripMenTaglia.Text = Lingue.Lingua.Taglia;
         TolStripMenCopia.Text = Lingue.Lingua.Copia;
         TolStripMenIncolla.Text = Lingue.Lingua.Incolla;
         // Records the button before the item Click handlers run, so they can ignore clicks made
         // with other buttons.
         ComMenuGrid.MouseClick += new MouseEventHandler(MouseDownWork);       // per determinare il tasto mouse usato
      }
      //-----------------------------------------
      private void MouseDownWork(object sender, MouseEventArgs e)
      {
         tastoMouse = e.Button;
      }
      //-----------------------------------------
      private void FrmAttAppuntiLista_Load(object sender, EventArgs e)
      {
         // Marks the window as open; FormClosed clears the flag.
         Program.PR.FrmAttAppuntiListAperta = true;

         // Restores the saved bounds; position is passed by ref, so PosizionaForm may write
         // adjusted values back.
         Program.PR.PosizionaForm(this, ref Program.PR.WinAttAppuntiLista_LeftPos, ref Program.PR.WinAttAppuntiLista_TopPos,
                                        Program.PR.WinAttAppuntiLista_Width, Program.PR.WinAttAppuntiLista_Height);

         ChaSelPathfinder.Checked = Program.PR.AppuntiSelPathfinder;
         ButAggiungi.Visible = Program.PR.AppuntiSelPathfinder;
         CheAuto.Checked = Program.PR.AppuntiAuto;
         // Sets the look of the auto button and the reload caption before the grid fills.
         ButtonAggiorna();

         Frm.SetDefault();
         // Fills the grid and sets roWSelezionata, which the Shown handler reads next.
         CaricaAttributi( );

      }
      //-----------------------------------------
      private void FrmAttAppuntiLista_Shown(object sender, EventArgs e)
      {
         // No row matched the active model item, so any row the grid selected by default on first
         // display is unselected.
         if (roWSelezionata == -1)
         {
            DgvListaAppunti.ClearSelection();
         }
      }
      //-----------------------------------------
      private void FrmAttAppuntiLista_ResizeEnd(object sender, EventArgs e)
      {
         if (RtxEdit.Visible)
         {
            PosizionaEdit();
         }
      }
      //-----------------------------------------
      private void FrmAttAppuntiLista_FormClosed(object sender, FormClosedEventArgs e)
      {         
         Program.PR.FrmAttAppuntiListAperta = false;
         Program.FrPrincipale.SetVediBarra();

         // Commits a pending note edit while the COM references it needs are still held; they are
         // released below.
         AssegnaEdit();

         if (AssemblyDocument != null)
         {
            Marshal.ReleaseComObject(AssemblyDocument);
         }
         if (PartDocument != null)
         {
            Marshal.ReleaseComObject(PartDocument);
         }
         if (SheeDocument != null)
         {
            Marshal.ReleaseComObject(SheeDocument);
         }
         //----------------
         if (Se_Occurrences != null)
         {
            Marshal.ReleaseComObject(Se_Occurrences);
         }
         if (Se_Features != null)
         {
            Marshal.ReleaseComObject(Se_Features);
         }
         Se_Occurrences = null;
         Se_Features = null;
         if (Se_SelectSet != null)
         {
            Marshal.ReleaseComObject(Se_SelectSet);
         }

         // Column widths and window bounds persist in Program.PR, where Load and CaricaAttributi
         // read them next time.
         Program.PR.AppuntiColNum_Width = DgvListaAppunti.Columns[0].Width;
         Program.PR.AppuntiColNome_Width = DgvListaAppunti.Columns[1].Width;
         Program.PR.AppuntiColNomeEsp_Width = DgvListaAppunti.Columns[2].Width;
         Program.PR.WinAttAppuntiLista_TopPos = this.Top;
         Program.PR.WinAttAppuntiLista_LeftPos = this.Left;
         Program.PR.WinAttAppuntiLista_Width = this.Width;
         Program.PR.WinAttAppuntiLista_Height = this.Height;
      }
      //-----------------------------------------
      private void TexPercorso_Click(object sender, EventArgs e)
      {
         TexPercorso.Focus();
         DgvListaAppunti.ClearSelection();
         if (RtxEdit.Visible)
         {
            // Clicking the path commits and hides an open edit, as clicking elsewhere does.
            AssegnaEdit();
            RtxEdit.Visible = false;
         }
         try
         {
            // Selects only the file name, without folder or extension: for C:\Dir\Part.par the
            // directory is 6 characters, so the start is 7 and the length 4, covering Part; a path
            // GetDirectoryName cannot handle throws and is ignored.
            TexPercorso.SelectionStart = 1 + Path.GetDirectoryName(TexPercorso.Text).Length;
            TexPercorso.SelectionLength = Path.GetFileNameWithoutExtension(TexPercorso.Text).Length;
         }
         catch
         {
         }
      }      
      //-----------------------------------------
      private void DgvListaAppunti_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
      {
         if (RtxEdit.Visible)
         {
            // Keeps the overlay editor aligned with its cell when columns are resized.
            PosizionaEdit();
         }
      }
      //-----------------------------------------
      private void DgvListaAppunti_CellClick(object sender, DataGridViewCellEventArgs e)
      {
         // Row -1 is the column header; header clicks do not touch the model selection.
         if (e.RowIndex == -1)
         {
            return;
         }
         // The row menu stays attached only from a press on a row until the next click or menu
         // close, so it never opens over empty grid space.
         DgvListaAppunti.ContextMenuStrip = null;

         SelezionaNelPathfindr();
      }
      //-----------------------------------------
      private void DgvListaAppunti_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
      {
         rowAttivo = false;
         // Only a data cell in the note column opens the editor.
         if (e.ColumnIndex != COLONNA_EDIT | e.RowIndex == -1)
         {
            return;
         }
         rowEdit = e.RowIndex;
         // Keeps the row's index value so the edited row can be found again after a sort.
         rowEditIndex = DgvListaAppunti.Rows[rowEdit].Cells[0].Value.ToString();
         VisualizzaEdit();
      }
      //-----------------------------------------
      private void DgvListaAppunti_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
      {
         // Set even for header presses, so the Click that follows does not clear the selection.
         rowAttivo = true;
         if (e.RowIndex == -1)
         {
            return;
         }
         roWSelezionata = e.RowIndex;
         // With no edit open, a press prepares the context menu for this row and makes its note
         // cell current; with an edit open it may only commit.
         if (!RtxEdit.Visible)
         {
            DgvListaAppunti.ContextMenuStrip = this.ComMenuGrid;

            // The separator and delete-all item appear only when there is more than one row.
            TolMenSeparator1.Visible = DgvListaAppunti.Rows.Count > 1;
            TolMenEliminaTuttiAttr.Visible = DgvListaAppunti.Rows.Count > 1;
            rowEdit = e.RowIndex;
            rowEditIndex = DgvListaAppunti.Rows[rowEdit].Cells[0].Value.ToString();
            // Makes the note cell current so the menu actions and the editor target this row.
            DgvListaAppunti.CurrentCell = DgvListaAppunti.Rows[rowEdit].Cells[COLONNA_EDIT];
            DgvListaAppunti.CurrentCell.Selected = true;
         }
         else
         {
            // A press anywhere other than the edited note cell commits and hides the editor: while
            // editing row 2, a press on row 2 column 1 or on row 3 column 3 commits.
            if (!(rowEdit == roWSelezionata) | !(e.ColumnIndex == COLONNA_EDIT))
            {
               AssegnaEdit();
            }
         }
      }
      //-----------------------------------------
      private void DgvListaAppunti_Click(object sender, EventArgs e)
      {

         DgvListaAppunti.ContextMenuStrip = null;

         if (!rowAttivo)         // no si deve dessere su una riga
         {
            // Clearing rowPrec and roWSelezionata means the next row click is always sent to the
            // model again.
            rowPrec = -1;
            roWSelezionata = -1;
            DgvListaAppunti.ClearSelection();
            AssegnaEdit();
         }
         rowAttivo = false;
      }
      //-----------------------------------------
      private void DgvListaAppunti_Sorted(object sender, EventArgs e)
      {
         if (RtxEdit.Visible)
         {
            // Rows move on sorting, so rowEdit is found again by matching column 0 with
            // rowEditIndex; if no row matches, the loop leaves rowEdit equal to Rows.Count.
            rowEdit = 0;
            while (rowEdit < DgvListaAppunti.Rows.Count)
            {
               if (rowEditIndex == Convert.ToString(DgvListaAppunti.Rows[rowEdit].Cells[0].Value))
               {
                  break;
               }
               rowEdit++;
            }
            PosizionaEdit();
         }
      }
      //-----------------------------------------
      private void DgvListaAppunti_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
      {
         if (RtxEdit.Visible)
         {
            PosizionaEdit();
         }
      }
      //-----------------------------------------
      private void ChaAltezzaVariabile_CheckedChanged(object sender, EventArgs e)
      {
         // Checked keeps row heights as they are, unchecked lets each row grow to its wrapped
         // text; every load sets it back to unchecked.
         if (ChaAltezzaVariabile.Checked)
         {
            DgvListaAppunti.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
         }
         else
         {
            DgvListaAppunti.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
         }
      }
      //-----------------------------------------
      private void ChaSelPathfinder_CheckedChanged(object sender, EventArgs e)
      {
         // The choice persists in Program.PR and is restored by the Load handler.
         Program.PR.AppuntiSelPathfinder = ChaSelPathfinder.Checked;
         if (Program.PR.AppuntiSelPathfinder)
         {
            // Turning it on pushes the current grid row to the model if one is chosen, otherwise
            // pulls the model's active item into the grid.
            if (roWSelezionata != -1 && DgvListaAppunti.CurrentRow != null && DgvListaAppunti.CurrentRow.Index != -1)
            {
               SelezionaNelPathfindr();
            }
            else
            {
               SelezionaDalPathfindr();
            }
         }
         ButAggiungi.Visible = Program.PR.AppuntiSelPathfinder;
      }
      //-----------------------------------------
      private void ButAggiungi_Click(object sender, EventArgs e)
      {

         // If the list shows a file other than the active document, it is reloaded before
         // ApreFormAttrAppunti is called.
         if (Program.FrPrincipale.Se_Application.ActiveDocument == null || TexPercorso.Text != ((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName)
         {

            RicaricaAttributi();
         }
         Program.FrPrincipale.ApreFormAttrAppunti();
      }
      //-----------------------------------------
      private void CheAuto_CheckedChanged(object sender, EventArgs e)
      {
         // Persists the flag and shows A or _ on the toggle; AggiornaForm then reloads at once
         // when auto is on.
         Program.PR.AppuntiAuto = CheAuto.Checked;
         CheAuto.Text = Program.PR.AppuntiAuto ? Program.LI.A : "_";
         AggiornaForm();
      }
      //-----------------------------------------
      private void ButRicarica_Click(object sender, EventArgs e)
      {
         RicaricaAttributi();
      }
      //-----------------------------------------
      private void ButChiudi_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      //----------------------------------------
      private void ComMenuGrid_Opening(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Paste is offered only while the clipboard holds text.
         TolMenIncollaNota.Enabled = Clipboard.ContainsText();
      }
      //----------------------------------------
      private void TolMenEditAttr_Click(object sender, EventArgs e)
      {
         // Ignores menu clicks not made with the left button, as recorded by MouseDownWork.
         if (this.tastoMouse != MouseButtons.Left)
         {
            return;
         }
         VisualizzaEdit();
      }
      //----------------------------------------
      private void TolMenCopiaNota_Click(object sender, EventArgs e)
      {        
         if (this.tastoMouse != MouseButtons.Left)
         {
            return;
         }
         Clipboard.Clear();
         // Copies the note of rowEdit, which CellMouseDown set for the row under the menu.
         Clipboard.SetText(DgvListaAppunti.Rows[rowEdit].Cells[COLONNA_EDIT].Value.ToString());
      }
      //----------------------------------------
      private void TolMenIncollaNota_Click(object sender, EventArgs e)
      {
         if (this.tastoMouse != MouseButtons.Left)
         {
            return;
         }
         if (Clipboard.ContainsText())
         {
            // Writes the pasted text to the attribute and updates the grid cell only on success.
            NotaValore = Convert.ToString(DgvListaAppunti.Rows[rowEdit].Cells[COLONNA_EDIT].Value);
            NotaNewValore = Clipboard.GetText();
            int i = Convert.ToInt32(DgvListaAppunti.Rows[rowEdit].Cells[0].Value);
            if (AssegnaValoreAttributo(i, NotaNewValore))
            {
               DgvListaAppunti.Rows[rowEdit].Cells[COLONNA_EDIT].Value = NotaNewValore;
            }
         }
      }
      //----------------------------------------
      private void TolMenEliminaAttr_Click(object sender, EventArgs e)
      {
         if (this.tastoMouse != MouseButtons.Left)
         {
            return;
         }
         // Column 0 gives the 1-based collection index, and the row is removed only when
         // AssegnaValoreAttributo reports success.
         int i = Convert.ToInt32(DgvListaAppunti.Rows[rowEdit].Cells[0].Value);
         if (AssegnaValoreAttributo(i, "", true))
         {
            DgvListaAppunti.Rows.RemoveAt(rowEdit);
            // Resets rowPrec so the next click selects in the model even if it lands on the same
            // row index.
            rowPrec = -1;
         }
      }
      //----------------------------------------
      private void TolMenEliminaTuttiAttr_Click(object sender, EventArgs e)
      {
         if (this.tastoMouse != MouseButtons.Left)
         {
            return;
         }
         // Walks from the last row down, so RemoveAt never shifts rows not yet visited: with 3
         // rows, r runs 2, 1, 0. The first failure stops the loop and leaves the remaining rows
         // listed.
         for (int r = DgvListaAppunti.Rows.Count - 1; r >= 0; r--)
         {
            int i = Convert.ToInt32(DgvListaAppunti.Rows[r].Cells[0].Value);
            if (!AssegnaValoreAttributo(i, "", true))
            {
               break;
            }
            DgvListaAppunti.Rows.RemoveAt(r);
         }
      }
      
      //---------------------
      private void ComMenuGrid_Closed(object sender, ToolStripDropDownClosedEventArgs e)
      {
         // Detaches the row menu once it closes, so a right-click on empty grid space shows
         // nothing.
         DgvListaAppunti.ContextMenuStrip = null;
      }
      //----------------------------------------
      private void EditMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
      {
         // Cut and Copy need selected text in the editor; Paste needs text on the clipboard.
         TolStripMenTaglia.Enabled = RtxEdit.SelectedText != "";
         TolStripMenCopia.Enabled = RtxEdit.SelectedText != "";
         TolStripMenIncolla.Enabled = Clipboard.ContainsText();
      }
      //----------------------------------------
      private void TolStripMenTaglia_Click(object sender, EventArgs e)
      {
         Clipboard.Clear();
         Clipboard.SetText(RtxEdit.SelectedText);
         // Clears the cut text from the editor after it is placed on the clipboard.
         RtxEdit.SelectedText = "";
      }
      //----------------------------------------
      private void TolStripMenCopia_Click(object sender, EventArgs e)
      {
         Clipboard.Clear();
         Clipboard.SetText(RtxEdit.SelectedText);
      }
      //----------------------------------------
      private void TolStripMenIncolla_Click(object sender, EventArgs e)
      {
         if (Clipboard.ContainsText())
         {
            RtxEdit.SelectedText = Clipboard.GetText();
            // After the paste the selection is empty, so Copy is disabled to match.
            TolStripMenCopia.Enabled = false;
         }
      }
      //=========================================
      //=========================================
      //=========================================
      private void CaricaAttributi( )
      {
         // Stays true only for an assembly, part or sheet-metal document, and then enables the
         // grid and its header style at the end.
         bool BoRet = true;
         // Releases the previous document references before taking new ones from the active
         // document.
         if (AssemblyDocument != null)
         {
            Marshal.ReleaseComObject(AssemblyDocument);
         }
         if (PartDocument != null)
         {
            Marshal.ReleaseComObject(PartDocument);
         }
         if (SheeDocument != null)
         {
            Marshal.ReleaseComObject(SheeDocument);
         }
         AssemblyDocument = null;
         PartDocument = null;
         SheeDocument = null;
         if (Se_Occurrences != null)
         {
            Marshal.ReleaseComObject(Se_Occurrences);
         }
         if (Se_Features != null)
         {
            Marshal.ReleaseComObject(Se_Features);
         }
         Se_Occurrences = null;
         Se_Features = null;

         // Nothing counts as selected unless SelezionaDalPathfindr finds the active item below.
         roWSelezionata = -1;
         rowAttivo = false;

         string Percorso = "";

         string Nome = "";
         string NomeEsp = "";
         string note = "";

         dynamic Attributo;
         dynamic AttributoValue;
         object AttributoName;

         rowPrec = -1;
         TexPercorso.Text = "";
         try
         {
            // With no open document, BoRet becomes false and the grid shows only empty, disabled
            // columns.
            if (Program.FrPrincipale.Se_Application.Documents.Count != 0)
            {
               switch (((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type)
               {
                  case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:

                     AssemblyDocument = (SolidEdgeAssembly.AssemblyDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                     Percorso = AssemblyDocument.FullName;
                     Se_Occurrences = AssemblyDocument.Occurrences;
                     assieme = true;
                     break;
                  //-------------------------------
                  case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:

                     PartDocument = (SolidEdgePart.PartDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                     Percorso = PartDocument.FullName;
                     Se_Features = PartDocument.DesignEdgebarFeatures;
                     assieme = false;
                     break;
                  //-------------------------------
                  case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:

                     SheeDocument = (SolidEdgePart.SheetMetalDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                     Percorso = SheeDocument.FullName;
                     Se_Features = SheeDocument.DesignEdgebarFeatures;
                     assieme = false;
                     break;
                  //-------------------------------
                  default:

                     BoRet = false;
                     break;
               }
            }
            else
            {
               BoRet = false;
            }

            // Columns are rebuilt on every load, so column 3's visibility and column 4's width
            // follow the current document type and grid width.
            DgvListaAppunti.Columns.Clear();

            //-------------------------
            DataGridViewTextBoxColumn Column1 = new DataGridViewTextBoxColumn();
            {
               Column1.DataPropertyName = "Num";
               Column1.HeaderText = "";
               Column1.Name = "colNum";
               Column1.ValueType = typeof(string);
               // Starts from the saved width, which RicaricaAttributi, AggiornaForm and FormClosed
               // store back.
               Column1.Width = Program.PR.AppuntiColNum_Width;
               Column1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               Column1.ReadOnly = true;
               Column1.MinimumWidth = 20;
               DgvListaAppunti.Columns.Add(Column1);
            }            
            //-------------------------
            DataGridViewTextBoxColumn Column2 = new DataGridViewTextBoxColumn();
            {
               Column2.DataPropertyName = "Nome";
               Column2.HeaderText = Program.LI.Nome;
               Column2.Name = "colNome";
               Column2.ValueType = typeof(string);
               Column2.Width = Program.PR.AppuntiColNome_Width;
               Column2.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               Column2.ReadOnly = true;
               Column2.MinimumWidth = 50;
               DgvListaAppunti.Columns.Add(Column2);
            }            

            //-------------------------
            DataGridViewTextBoxColumn Column3 = new DataGridViewTextBoxColumn();
            {
               Column3.DataPropertyName = "NomeEsposto";
               Column3.HeaderText = Program.LI.Nome_Esposto;
               Column3.Name = "colNomeEsp";
               Column3.ValueType = typeof(string);
               Column3.Width = Program.PR.AppuntiColNomeEsp_Width;
               Column3.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               Column3.ReadOnly = true;
               Column3.MinimumWidth = 50;
               Column3.Visible = !assieme;
               DgvListaAppunti.Columns.Add(Column3);
            }

            // The note column takes the remaining width: a 492-pixel grid in a part with widths
            // 40, 150 and 150 gives 492-40-150-150-1 = 151. In an assembly the hidden column 3 is
            // not subtracted, and any result below 50 becomes 50.
            int l = DgvListaAppunti.Width - Column1.Width - Column2.Width - (!assieme ? Column3.Width : 0) - 1;

            //-------------------------
            DataGridViewTextBoxColumn Column4 = new DataGridViewTextBoxColumn();
            {
               Column4.DataPropertyName = "Note";
               Column4.HeaderText = Program.LI.Note_Attributo;
               Column4.Name = "colNote";
               Column4.ValueType = typeof(string);
               Column4.Width = l > 50 ? l : 50;
               Column4.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               Column4.ReadOnly = true;
               Column4.MinimumWidth = 50;
               DgvListaAppunti.Columns.Add(Column4);
            }

            if (BoRet)
            {
               if (assieme)
               {
                  // J is the 1-based COM index; it goes into column 0 so edits and selection can
                  // call Item(J) later.
                  for (int J = 1; J <= Se_Occurrences.Count; J++)
                  {
                     Attributo = Se_Occurrences.Item(J);
                     // Items without the attribute set are skipped, so once any is skipped a row's
                     // position no longer equals its J.
                     if (Attributo.IsAttributeSetPresent("ControlSaveAtt") == true)
                     {
                        // The set holds the note as the Value of its StringAttribute member.
                        AttributoValue = Attributo.AttributeSets("ControlSaveAtt");
                        AttributoName = Convert.ToString(Attributo.Name);
                        Nome = Convert.ToString(AttributoName);
                        // Occurrences fill no display name; column 3 is hidden for assemblies
                        // anyway.
                        NomeEsp = "";
                        //--------------
                        Attributo = AttributoValue("StringAttribute");
                        note = Convert.ToString(Attributo.Value);
                        //--------------
                        DgvListaAppunti.Rows.Add(J, Nome, NomeEsp, note);
                     }
                  }
               }
               else
               {
                  for (int J = 1; J <= Se_Features.Count; J++)
                  {
                     Attributo = Se_Features.Item(J);

                     if (Attributo.IsAttributeSetPresent("ControlSaveAtt") == true)
                     {
                        AttributoValue = Attributo.AttributeSets("ControlSaveAtt");
                        AttributoName = Convert.ToString(Attributo.Name);
                        Nome = Convert.ToString(AttributoName);
                        // Features also supply DisplayName for the third column.
                        AttributoName = Convert.ToString(Attributo.DisplayName);
                        NomeEsp = Convert.ToString(AttributoName);

                        Attributo = AttributoValue("StringAttribute");
                        note = Convert.ToString(Attributo.Value);

                        DgvListaAppunti.Rows.Add(J, Nome, NomeEsp, note);
                     }
                  }
               }
               // After filling, selects the row of the item the main form reports as active.
               SelezionaDalPathfindr();
            }
         }
         catch
         {
         }
         // Runs whether or not loading threw, so the path and enabled state always follow BoRet,
         // and rows added before a failure stay listed.
         TexPercorso.Text = Percorso;
         // A disabled grid gets control-coloured headers without visual styles, so it looks
         // inactive.
         DgvListaAppunti.ColumnHeadersDefaultCellStyle.BackColor = BoRet ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
         DgvListaAppunti.EnableHeadersVisualStyles = BoRet;

         DgvListaAppunti.Enabled = BoRet;

         // Row heights fit their content after each load, which matches the unchecked state set
         // below.
         DgvListaAppunti.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
         DgvListaAppunti.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
         DgvListaAppunti.ColumnHeadersHeight = 27;
         if (roWSelezionata == -1)
         {
            DgvListaAppunti.ClearSelection();
         }
         ChaAltezzaVariabile.Checked = false;

      }
      //----------------------------------------
      public void RicaricaAttributi()
      {
         // Commits an open edit against the old document first, then reloads and stores the
         // rebuilt widths.
         this.AssegnaEdit();
         CaricaAttributi();
         Program.PR.AppuntiColNum_Width = DgvListaAppunti.Columns[0].Width;
         Program.PR.AppuntiColNome_Width = DgvListaAppunti.Columns[1].Width;
         Program.PR.AppuntiColNomeEsp_Width = DgvListaAppunti.Columns[2].Width;
      }
      //--------------
      private int AttrAppuntiAttivo()
      {        
         // A blank name means no active note item; otherwise the first row whose Name column
         // equals it exactly is returned, or -1 when none does.
         if (Program.FrPrincipale._AttrAppunti.Name.Trim() == "")
         {
            return -1;
         }
         for (int I = 0; I < DgvListaAppunti.Rows.Count; I++)
         {
            if (Program.FrPrincipale._AttrAppunti.Name == Convert.ToString(DgvListaAppunti.Rows[I].Cells[COLONNA_NOME].Value))
            {
               return I;
            }
         }
         return -1;
      }
      //--------------
      private bool VerificaFileAttributi()
      {
         string Percorso;
         try
         {
            // No open document gives false with a message; an exception reading Documents gives
            // false with no message.
            if (Program.FrPrincipale.Se_Application.Documents.Count == 0)
            {
               Frm.Msg(Program.LI.Msg_Titolo_069, Program.LI.Msg_Text_127, 3, 1, Program.LI.Ok);
               return false;
            }
         }
         catch
         {
            return false;
         }
         try
         {
            // Draft documents have no note attributes here and are refused with the same message
            // used for a mismatched file.
            if (((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type == SolidEdgeFramework.DocumentTypeConstants.igDraftDocument)
            {
               Frm.Msg(Program.LI.Msg_Titolo_110, Program.LI.Msg_Text_128, 3, 1, Program.LI.Ok);
               return false;
            }

            Percorso = ((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName;
            switch (((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).Type)
            {
               case SolidEdgeFramework.DocumentTypeConstants.igAssemblyDocument:

                  // The cached document must exist and share the active document's FullName; if
                  // the user switched documents without reloading, writes and selection are
                  // refused.
                  if (AssemblyDocument == null || Percorso != AssemblyDocument.FullName)
                  {
                     Frm.Msg(Program.LI.Msg_Titolo_110, Program.LI.Msg_Text_128, 3, 1, Program.LI.Ok);
                     return false;
                  }
                  break;
               //-------------------------------
               case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:

                  if (PartDocument == null || Percorso != PartDocument.FullName)
                  {
                     Frm.Msg(Program.LI.Msg_Titolo_110, Program.LI.Msg_Text_128, 3, 1, Program.LI.Ok);
                     return false;
                  }
                  else
                  {
                     // Refreshes Se_SelectSet for part and sheet metal; the assembly path selects
                     // through the occurrence and needs no selection set.
                     Se_SelectSet = PartDocument.SelectSet;
                  }
                  break;
               //-------------------------------
               case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:

                  if (SheeDocument == null || Percorso != SheeDocument.FullName)
                  {
                     Frm.Msg(Program.LI.Msg_Titolo_110, Program.LI.Msg_Text_128, 3, 1, Program.LI.Ok);
                     return false;
                  }
                  else
                  {
                     Se_SelectSet = SheeDocument.SelectSet;
                  }
                  break;
               //-------------------------------
               default:

                  Frm.Msg(Program.LI.Msg_Titolo_110, Program.LI.Msg_Text_128, 3, 1, Program.LI.Ok);
                  return false;
            }
         }
         catch
         {
            return false;
         }
         return true;
      }
      //----------------------------------------
      private bool AssegnaValoreAttributo(int i, string valore, bool remove = false)
      {
         dynamic Attributo;
         dynamic AttributoValue;

         // Without remove, an unchanged note returns false at once, so nothing is written; with
         // remove the comparison is skipped.
         if (!remove & NotaValore == NotaNewValore)
         {
            return false;
         }
         if (!VerificaFileAttributi())
         {
            return false;
         }
         // Blank text without remove is refused after a message, so an edit cannot clear a note;
         // only the delete commands remove it.
         if (valore.Trim() == "" & !remove)
         {
            Frm.Msg(Program.LI.Msg_Titolo_111, Program.LI.Msg_Text_129, 2, 2, Program.LI.Si, Program.LI.No);
            return false;
         }
         if (assieme)
         {
            // i is the 1-based index taken from grid column 0.
            Attributo = Se_Occurrences.Item(i);
            if (Attributo.IsAttributeSetPresent("ControlSaveAtt") == true)
            {
               AttributoValue = Attributo.AttributeSets("ControlSaveAtt");
               // Late-bound write of the set's StringAttribute member.
               AttributoValue.StringAttribute = valore;
            }
         }
         else
         {
            Attributo = Se_Features.Item(i);
            if (Attributo.IsAttributeSetPresent("ControlSaveAtt") == true)
            {
               AttributoValue = Attributo.AttributeSets("ControlSaveAtt");
               AttributoValue.StringAttribute = valore; //Aggiunge il Valore
            }
         }
         // For deletes valore is empty, so the set is removed after its string is cleared:
         // deleting the row for item 4 clears, then removes, the set on Item(4).
         if (valore.Trim() == "")                      // elimina se non c'è valore
         {
            Attributo.AttributeSets.Remove("ControlSaveAtt");
         }
         return true;
      }
      //----------------------------------------
      public void ButtonAggiorna()
      {
         // Sets the auto toggle and the reload button from the state code: 0 disables the toggle,
         // 1 and 3 put the icon on the reload button, and 2 enables the toggle with A and a plain
         // caption.
         switch (AttributiDaAggiornare())
         {
            case 0:
               CheAuto.Enabled = false; CheAuto.Text = "_";
               break;
            case 1:
               CheAuto.Enabled = false; CheAuto.Text = Program.PR.AppuntiAuto ? Program.LI.A : "_";
               ButRicarica.Image = PicRicarica.Image;
               ButRicarica.Text = SPAZI + Program.LI.Ricarica;
               break;
            case 2:
               CheAuto.Enabled = true; CheAuto.Text = Program.LI.A;
               ButRicarica.Image = null;
               ButRicarica.Text = Program.LI.Ricarica;
               break;
            case 3:
               CheAuto.Enabled = true; CheAuto.Text = "_";
               ButRicarica.Image = PicRicarica.Image;
               ButRicarica.Text = SPAZI + Program.LI.Ricarica;
               break;
         }
      }

      //--------------
      public int AttributiDaAggiornare()                 // 0-> nulla, 1-> senza C&S, 2-> automatico, 3-> con C&S ma non automatico
      {
         if (Program.FrPrincipale.Se_Application == null)
         {
            return 0;
         }
         // With neither Program.CS.SEst nor Program.CS.C3D active, the result is 1 whatever
         // AppuntiAuto holds.
         if (!Program.CS.SEst.Active && !Program.CS.C3D.Active)
         {
            return 1;                  // aggiurna anche senza C&S
         }
         if (!Program.PR.AppuntiAuto)
         {
            return 3;                  // ha il C&S  ma no aggiorna
         }
         return 2;
      }

      //---------------------

      /// <summary>
      /// Seleziona nel pathfinder quando si clicca nella lista appunti
      /// </summary>
      private void SelezionaNelPathfindr()
      {
         if (roWSelezionata == -1)
         {
            return;
         }
         // Acts only when the current row differs from the last one sent and model selection is
         // on, so clicking row 3 twice selects only once.
         if (!(rowPrec == DgvListaAppunti.CurrentRow.Index) & ChaSelPathfinder.Checked)
         {
            if (!VerificaFileAttributi())
            {
               return;
            }

            // Column 0 of the current row gives the 1-based collection index.
            int Indice = Convert.ToInt32(DgvListaAppunti.Rows[DgvListaAppunti.CurrentRow.Index].Cells[0].Value);
            try
            {
               if (assieme)
               {
                  // An occurrence selects itself, while a feature goes through the document's
                  // selection set, emptied first so only that feature is selected.
                  Se_Occurrences.Item(Indice).Select(true);
                  Program.FrPrincipale.Se_Application.StartCommand(COMANDO_PATHFINDER);
               }
               else
               {
                  Se_SelectSet.RemoveAll();
                  Se_SelectSet.Add((Se_Features.Item(Indice)));
                  Program.FrPrincipale.Se_Application.StartCommand(COMANDO_PATHFINDER);
               }
               // DoIdle lets the application process pending work; errors from selecting are
               // ignored and the steps below still run.
               Program.FrPrincipale.Se_Application.DoIdle();
            }
            catch
            {
            }
            // After a short wait this window is raised and focused again, and rowPrec records the
            // row so a repeat click is skipped.
            System.Threading.Thread.Sleep(600);
            this.TopMost = true;
            this.Focus();
            rowPrec = DgvListaAppunti.CurrentRow.Index;
         }
      }
      //----------------------------------------
      public void SelezionaDalPathfindr()   // seleziona nella lsita se è attivo quello del Path Finder
      {
         bool F = false;
         string I = "";
         roWSelezionata = -1;
         Program.FrPrincipale.LeggeAppunti(ref F, ref I);
         int p = AttrAppuntiAttivo();
         if (p != -1)
         {
            roWSelezionata = p;
            // Makes the name cell current, so with full-row selection the whole row shows as
            // selected.
            DgvListaAppunti.CurrentCell = DgvListaAppunti.Rows[p].Cells[COLONNA_NOME];
            DgvListaAppunti.CurrentCell.Selected = true;
         }
         else
         {
            DgvListaAppunti.ClearSelection();
         }
      }
      //----------------------------------------
      private void VisualizzaEdit()
      {
         // Needs rowEdit set by CellMouseDown or CellDoubleClick; -1 means no row.
         if (rowEdit == -1)
         {
            return;
         }
         // The starting text is kept so AssegnaValoreAttributo can skip an unchanged note.
         NotaValore = DgvListaAppunti.Rows[rowEdit].Cells[COLONNA_EDIT].Value.ToString();

         // Positions the box before showing it, so it appears over the cell.
         PosizionaEdit();
         RtxEdit.Visible = true;
         RtxEdit.Text = NotaValore;
         RtxEdit.Focus();
      }
      //----------------------------------------
      private void AssegnaEdit()
      {
         // Does nothing when no edit is open, so reload, click and close paths can call it freely.
         if (RtxEdit.Visible)
         {
            NotaNewValore = RtxEdit.Text;
            int i = Convert.ToInt32(DgvListaAppunti.Rows[rowEdit].Cells[0].Value);
            // The cell is updated only if the attribute write succeeded; the editor hides either
            // way, so rejected text is not kept.
            if (AssegnaValoreAttributo(i, NotaNewValore))
            {
               DgvListaAppunti.Rows[rowEdit].Cells[COLONNA_EDIT].Value = NotaNewValore;
            }
            RtxEdit.Visible = false;
         }
      }
      //----------------------------------------
      private void PosizionaEdit()
      {
         // The rectangle is relative to the grid and covers only the visible part of the cell, or
         // is empty when the cell is off screen.
         var R = DgvListaAppunti.GetCellDisplayRectangle(COLONNA_EDIT, rowEdit, true);

         int PosLeft = R.X;
         int PosTop = R.Y;
         int LargItem = R.Width;
         // A cell at X 190, Y 30 sized 300 by 22, in a grid at 0,0, puts the box at 190,30 sized
         // 300 by 21.
         int AltItem = R.Height - 1;

         // The grid's offset inside PanListaAppunti is added, because the editor is a sibling of
         // the grid in that panel.
         RtxEdit.Left = DgvListaAppunti.Left + PosLeft;
         RtxEdit.Top = DgvListaAppunti.Top + PosTop;
         RtxEdit.Width = LargItem;
         RtxEdit.Height = AltItem;
         RtxEdit.Refresh();
      }
      //---  attiva il/finisce aggiornamento automatico
      public void AggiornaForm()
      {
         // With auto on, it commits any edit, reloads and saves the widths; ButtonAggiorna always
         // runs to refresh the buttons.
         if (Program.PR.AppuntiAuto)
         {
            AssegnaEdit();
            CaricaAttributi();

            // Widths are read through Program.FrAttAppuntiLista, the instance Program holds, using
            // the public grid field.
            Program.PR.AppuntiColNum_Width = Program.FrAttAppuntiLista.DgvListaAppunti.Columns[0].Width;
            Program.PR.AppuntiColNome_Width = Program.FrAttAppuntiLista.DgvListaAppunti.Columns[1].Width;
            Program.PR.AppuntiColNomeEsp_Width = Program.FrAttAppuntiLista.DgvListaAppunti.Columns[2].Width;
         }
         ButtonAggiorna();
      }
      //=========================================
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Disposes the designer's components, such as the two context menus, before the base form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      //-----------------------------------------
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAttAppuntiLista));
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
         this.ButRicarica = new System.Windows.Forms.Button();
         this.ButChiudi = new System.Windows.Forms.Button();
         this.LabFile = new System.Windows.Forms.Label();
         this.ChaAltezzaVariabile = new System.Windows.Forms.CheckBox();
         this.RtxEdit = new System.Windows.Forms.RichTextBox();
         this.EditMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.TolStripMenTaglia = new System.Windows.Forms.ToolStripMenuItem();
         this.TolStripMenCopia = new System.Windows.Forms.ToolStripMenuItem();
         this.TolStripMenIncolla = new System.Windows.Forms.ToolStripMenuItem();
         this.PanListaAppunti = new System.Windows.Forms.Panel();
         this.DgvListaAppunti = new System.Windows.Forms.DataGridView();
         this.ComMenuGrid = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.TolMenEditAttr = new System.Windows.Forms.ToolStripMenuItem();
         this.TolMenCopiaNota = new System.Windows.Forms.ToolStripMenuItem();
         this.TolMenIncollaNota = new System.Windows.Forms.ToolStripMenuItem();
         this.TolMenSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.TolMenEliminaAttr = new System.Windows.Forms.ToolStripMenuItem();
         this.TolMenEliminaTuttiAttr = new System.Windows.Forms.ToolStripMenuItem();
         this.ChaSelPathfinder = new System.Windows.Forms.CheckBox();
         this.CheAuto = new System.Windows.Forms.CheckBox();
         this.PicRicarica = new System.Windows.Forms.PictureBox();
         this.TexPercorso = new System.Windows.Forms.TextBox();
         this.ButAggiungi = new System.Windows.Forms.Button();
         this.EditMenuStrip.SuspendLayout();
         this.PanListaAppunti.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.DgvListaAppunti)).BeginInit();
         this.ComMenuGrid.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.PicRicarica)).BeginInit();
         this.SuspendLayout();
         // 
         // ButRicarica
         // 
         this.ButRicarica.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.ButRicarica.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.ButRicarica.Image = ((System.Drawing.Image)(resources.GetObject("ButRicarica.Image")));
         this.ButRicarica.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
         this.ButRicarica.Location = new System.Drawing.Point(335, 128);
         this.ButRicarica.Name = "ButRicarica";
         this.ButRicarica.Size = new System.Drawing.Size(79, 24);
         this.ButRicarica.TabIndex = 6;
         this.ButRicarica.Text = "   Ricarica";
         this.ButRicarica.UseVisualStyleBackColor = true;
         this.ButRicarica.Click += new System.EventHandler(this.ButRicarica_Click);
         // 
         // ButChiudi
         // 
         this.ButChiudi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.ButChiudi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.ButChiudi.Location = new System.Drawing.Point(418, 128);
         this.ButChiudi.Name = "ButChiudi";
         this.ButChiudi.Size = new System.Drawing.Size(79, 24);
         this.ButChiudi.TabIndex = 7;
         this.ButChiudi.Text = "Chiudi";
         this.ButChiudi.UseVisualStyleBackColor = true;
         this.ButChiudi.Click += new System.EventHandler(this.ButChiudi_Click);
         // 
         // LabFile
         // 
         this.LabFile.AutoSize = true;
         this.LabFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.LabFile.Location = new System.Drawing.Point(7, 8);
         this.LabFile.Name = "LabFile";
         this.LabFile.Size = new System.Drawing.Size(32, 13);
         this.LabFile.TabIndex = 28;
         this.LabFile.Text = "File : ";
         // 
         // ChaAltezzaVariabile
         // 
         this.ChaAltezzaVariabile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
         this.ChaAltezzaVariabile.AutoSize = true;
         this.ChaAltezzaVariabile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.ChaAltezzaVariabile.Location = new System.Drawing.Point(9, 132);
         this.ChaAltezzaVariabile.Name = "ChaAltezzaVariabile";
         this.ChaAltezzaVariabile.Size = new System.Drawing.Size(128, 17);
         this.ChaAltezzaVariabile.TabIndex = 2;
         this.ChaAltezzaVariabile.Text = "Altezza righe variabile";
         this.ChaAltezzaVariabile.UseVisualStyleBackColor = true;
         this.ChaAltezzaVariabile.CheckedChanged += new System.EventHandler(this.ChaAltezzaVariabile_CheckedChanged);
         // 
         // RtxEdit
         // 
         this.RtxEdit.BackColor = System.Drawing.SystemColors.Control;
         this.RtxEdit.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.RtxEdit.ContextMenuStrip = this.EditMenuStrip;
         this.RtxEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.RtxEdit.Location = new System.Drawing.Point(14, 15);
         this.RtxEdit.Name = "RtxEdit";
         this.RtxEdit.Size = new System.Drawing.Size(86, 20);
         this.RtxEdit.TabIndex = 30;
         this.RtxEdit.Text = "";
         this.RtxEdit.Visible = false;
         // 
         // EditMenuStrip
         // 
         this.EditMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolStripMenTaglia,
            this.TolStripMenCopia,
            this.TolStripMenIncolla});
         this.EditMenuStrip.Name = "EditMenuStrip";
         this.EditMenuStrip.Size = new System.Drawing.Size(110, 70);
         this.EditMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.EditMenuStrip_Opening);
         // 
         // TolStripMenTaglia
         // 
         this.TolStripMenTaglia.Name = "TolStripMenTaglia";
         this.TolStripMenTaglia.Size = new System.Drawing.Size(109, 22);
         this.TolStripMenTaglia.Text = "Taglia";
         this.TolStripMenTaglia.Click += new System.EventHandler(this.TolStripMenTaglia_Click);
         // 
         // TolStripMenCopia
         // 
         this.TolStripMenCopia.Name = "TolStripMenCopia";
         this.TolStripMenCopia.Size = new System.Drawing.Size(109, 22);
         this.TolStripMenCopia.Text = "Copia";
         this.TolStripMenCopia.Click += new System.EventHandler(this.TolStripMenCopia_Click);
         // 
         // TolStripMenIncolla
         // 
         this.TolStripMenIncolla.Name = "TolStripMenIncolla";
         this.TolStripMenIncolla.Size = new System.Drawing.Size(109, 22);
         this.TolStripMenIncolla.Text = "Incolla";
         this.TolStripMenIncolla.Click += new System.EventHandler(this.TolStripMenIncolla_Click);
         // 
         // PanListaAppunti
         // 
         this.PanListaAppunti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                     | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.PanListaAppunti.BackColor = System.Drawing.SystemColors.Control;
         this.PanListaAppunti.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.PanListaAppunti.Controls.Add(this.RtxEdit);
         this.PanListaAppunti.Controls.Add(this.DgvListaAppunti);
         this.PanListaAppunti.Location = new System.Drawing.Point(5, 27);
         this.PanListaAppunti.Name = "PanListaAppunti";
         this.PanListaAppunti.Size = new System.Drawing.Size(494, 94);
         this.PanListaAppunti.TabIndex = 0;
         // 
         // DgvListaAppunti
         // 
         this.DgvListaAppunti.AllowUserToAddRows = false;
         this.DgvListaAppunti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                                     | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.DgvListaAppunti.BorderStyle = System.Windows.Forms.BorderStyle.None;
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
         dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
         // Mono's grid paints no text in a cell whose style has a padding.
         dataGridViewCellStyle1.Padding = Program.Mono ? System.Windows.Forms.Padding.Empty : new System.Windows.Forms.Padding(0, 3, 0, 3);
         dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.DgvListaAppunti.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
         this.DgvListaAppunti.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
         dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
         dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
         dataGridViewCellStyle2.Padding = Program.Mono ? System.Windows.Forms.Padding.Empty : new System.Windows.Forms.Padding(0, 3, 0, 3);
         dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.DgvListaAppunti.DefaultCellStyle = dataGridViewCellStyle2;
         this.DgvListaAppunti.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
         this.DgvListaAppunti.GridColor = System.Drawing.SystemColors.ScrollBar;
         this.DgvListaAppunti.Location = new System.Drawing.Point(0, 0);
         this.DgvListaAppunti.MultiSelect = false;
         this.DgvListaAppunti.Name = "DgvListaAppunti";
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
         dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
         dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
         dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
         dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
         dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.DgvListaAppunti.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
         this.DgvListaAppunti.RowHeadersVisible = false;
         this.DgvListaAppunti.RowHeadersWidth = 30;
         dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
         this.DgvListaAppunti.RowsDefaultCellStyle = dataGridViewCellStyle4;
         this.DgvListaAppunti.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
         this.DgvListaAppunti.ShowCellErrors = false;
         this.DgvListaAppunti.ShowRowErrors = false;
         this.DgvListaAppunti.Size = new System.Drawing.Size(492, 92);
         this.DgvListaAppunti.TabIndex = 1;
         this.DgvListaAppunti.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvListaAppunti_CellClick);
         this.DgvListaAppunti.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvListaAppunti_CellDoubleClick);
         this.DgvListaAppunti.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvListaAppunti_CellMouseDown);
         this.DgvListaAppunti.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DgvListaAppunti_ColumnWidthChanged);
         this.DgvListaAppunti.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.DgvListaAppunti_RowHeightChanged);
         this.DgvListaAppunti.Sorted += new System.EventHandler(this.DgvListaAppunti_Sorted);
         this.DgvListaAppunti.Click += new System.EventHandler(this.DgvListaAppunti_Click);
         // 
         // ComMenuGrid
         // 
         this.ComMenuGrid.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TolMenEditAttr,
            this.TolMenCopiaNota,
            this.TolMenIncollaNota,
            this.TolMenSeparator1,
            this.TolMenEliminaAttr,
            this.TolMenEliminaTuttiAttr});
         this.ComMenuGrid.Name = "ComMenuGrid";
         this.ComMenuGrid.Size = new System.Drawing.Size(202, 142);
         this.ComMenuGrid.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.ComMenuGrid_Closed);
         this.ComMenuGrid.Opening += new System.ComponentModel.CancelEventHandler(this.ComMenuGrid_Opening);
         // 
         // TolMenEditAttr
         // 
         this.TolMenEditAttr.Name = "TolMenEditAttr";
         this.TolMenEditAttr.Size = new System.Drawing.Size(201, 22);
         this.TolMenEditAttr.Text = "Modifica Nota attributo";
         this.TolMenEditAttr.Click += new System.EventHandler(this.TolMenEditAttr_Click);
         // 
         // TolMenCopiaNota
         // 
         this.TolMenCopiaNota.Name = "TolMenCopiaNota";
         this.TolMenCopiaNota.Size = new System.Drawing.Size(201, 22);
         this.TolMenCopiaNota.Text = "Copia Nota attributo";
         this.TolMenCopiaNota.Click += new System.EventHandler(this.TolMenCopiaNota_Click);
         // 
         // TolMenIncollaNota
         // 
         this.TolMenIncollaNota.Name = "TolMenIncollaNota";
         this.TolMenIncollaNota.Size = new System.Drawing.Size(201, 22);
         this.TolMenIncollaNota.Text = "Incolla Nota attributo";
         this.TolMenIncollaNota.Click += new System.EventHandler(this.TolMenIncollaNota_Click);
         // 
         // TolMenSeparator1
         // 
         this.TolMenSeparator1.Name = "TolMenSeparator1";
         this.TolMenSeparator1.Size = new System.Drawing.Size(198, 6);
         // 
         // TolMenEliminaAttr
         // 
         this.TolMenEliminaAttr.Name = "TolMenEliminaAttr";
         this.TolMenEliminaAttr.Size = new System.Drawing.Size(201, 22);
         this.TolMenEliminaAttr.Text = "Elimina Attributo";
         this.TolMenEliminaAttr.Click += new System.EventHandler(this.TolMenEliminaAttr_Click);
         // 
         // TolMenEliminaTuttiAttr
         // 
         this.TolMenEliminaTuttiAttr.Name = "TolMenEliminaTuttiAttr";
         this.TolMenEliminaTuttiAttr.Size = new System.Drawing.Size(201, 22);
         this.TolMenEliminaTuttiAttr.Text = "Elimina tutti gli Attributi";
         this.TolMenEliminaTuttiAttr.Click += new System.EventHandler(this.TolMenEliminaTuttiAttr_Click);
         // 
         // ChaSelPathfinder
         // 
         this.ChaSelPathfinder.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.ChaSelPathfinder.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.ChaSelPathfinder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.ChaSelPathfinder.Location = new System.Drawing.Point(149, 132);
         this.ChaSelPathfinder.Name = "ChaSelPathfinder";
         this.ChaSelPathfinder.Size = new System.Drawing.Size(130, 16);
         this.ChaSelPathfinder.TabIndex = 3;
         this.ChaSelPathfinder.Text = "Seleziona Pathfinder";
         this.ChaSelPathfinder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         this.ChaSelPathfinder.UseVisualStyleBackColor = true;
         this.ChaSelPathfinder.CheckedChanged += new System.EventHandler(this.ChaSelPathfinder_CheckedChanged);
         // 
         // CheAuto
         // 
         this.CheAuto.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.CheAuto.Appearance = System.Windows.Forms.Appearance.Button;
         this.CheAuto.Location = new System.Drawing.Point(311, 128);
         this.CheAuto.Name = "CheAuto";
         this.CheAuto.Size = new System.Drawing.Size(23, 24);
         this.CheAuto.TabIndex = 5;
         this.CheAuto.Text = "A";
         this.CheAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         this.CheAuto.UseVisualStyleBackColor = true;
         this.CheAuto.CheckedChanged += new System.EventHandler(this.CheAuto_CheckedChanged);
         // 
         // PicRicarica
         // 
         this.PicRicarica.Image = ((System.Drawing.Image)(resources.GetObject("PicRicarica.Image")));
         this.PicRicarica.Location = new System.Drawing.Point(460, 5);
         this.PicRicarica.Name = "PicRicarica";
         this.PicRicarica.Size = new System.Drawing.Size(16, 16);
         this.PicRicarica.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.PicRicarica.TabIndex = 30;
         this.PicRicarica.TabStop = false;
         this.PicRicarica.Visible = false;
         // 
         // TexPercorso
         // 
         this.TexPercorso.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.TexPercorso.BackColor = System.Drawing.SystemColors.Control;
         this.TexPercorso.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.TexPercorso.Location = new System.Drawing.Point(40, 8);
         this.TexPercorso.Name = "TexPercorso";
         this.TexPercorso.ReadOnly = true;
         this.TexPercorso.Size = new System.Drawing.Size(459, 13);
         this.TexPercorso.TabIndex = 7;
         this.TexPercorso.Text = "Percorso";
         this.TexPercorso.Click += new System.EventHandler(this.TexPercorso_Click);
         // 
         // ButAggiungi
         // 
         this.ButAggiungi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
         this.ButAggiungi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.ButAggiungi.Location = new System.Drawing.Point(284, 128);
         this.ButAggiungi.Name = "ButAggiungi";
         this.ButAggiungi.Size = new System.Drawing.Size(23, 24);
         this.ButAggiungi.TabIndex = 4;
         this.ButAggiungi.Text = "+";
         this.ButAggiungi.UseVisualStyleBackColor = true;
         this.ButAggiungi.Click += new System.EventHandler(this.ButAggiungi_Click);
         // 
         // FrmAttAppuntiLista
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(504, 161);
         this.Controls.Add(this.ButAggiungi);
         this.Controls.Add(this.PicRicarica);
         this.Controls.Add(this.TexPercorso);
         this.Controls.Add(this.CheAuto);
         this.Controls.Add(this.ChaSelPathfinder);
         this.Controls.Add(this.PanListaAppunti);
         this.Controls.Add(this.ChaAltezzaVariabile);
         this.Controls.Add(this.LabFile);
         this.Controls.Add(this.ButChiudi);
         this.Controls.Add(this.ButRicarica);
         this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MaximizeBox = false;
         this.MinimumSize = new System.Drawing.Size(520, 107);
         this.Name = "FrmAttAppuntiLista";
         this.Text = "Lista Attributi Appunti";
         this.TopMost = true;
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAttAppuntiLista_FormClosed);
         this.Load += new System.EventHandler(this.FrmAttAppuntiLista_Load);
         this.Shown += new System.EventHandler(this.FrmAttAppuntiLista_Shown);
         this.ResizeEnd += new System.EventHandler(this.FrmAttAppuntiLista_ResizeEnd);
         this.EditMenuStrip.ResumeLayout(false);
         this.PanListaAppunti.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.DgvListaAppunti)).EndInit();
         this.ComMenuGrid.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.PicRicarica)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      //-----------------------------------------
      private System.Windows.Forms.Button ButRicarica;
      private System.Windows.Forms.Button ButChiudi;
      internal System.Windows.Forms.Label LabFile;
      private System.Windows.Forms.CheckBox ChaAltezzaVariabile;
      /// <summary>
      /// Borderless box in the same panel as the grid, shown only while a note is edited;
      /// EditMenuStrip is its context menu.
      /// </summary>
      private System.Windows.Forms.RichTextBox RtxEdit;
      private System.Windows.Forms.Panel PanListaAppunti;
      /// <summary>
      /// Row menu, attached to the grid only between a press on a row and the next click or menu
      /// close.
      /// </summary>
      private System.Windows.Forms.ContextMenuStrip ComMenuGrid;
      private System.Windows.Forms.ToolStripMenuItem TolMenEditAttr;
      private System.Windows.Forms.ToolStripMenuItem TolMenEliminaAttr;
      private System.Windows.Forms.ToolStripSeparator TolMenSeparator1;
      private System.Windows.Forms.ToolStripMenuItem TolMenEliminaTuttiAttr;
      private System.Windows.Forms.CheckBox ChaSelPathfinder;
      /// <summary>
      /// Button-style toggle whose face shows A or _ for automatic refresh.
      /// </summary>
      private System.Windows.Forms.CheckBox CheAuto;
      /// <summary>
      /// Public, so AggiornaForm can read its column widths through Program.FrAttAppuntiLista.
      /// </summary>
      public System.Windows.Forms.DataGridView DgvListaAppunti;
      /// <summary>
      /// Hidden; it only holds the icon that ButtonAggiorna puts on ButRicarica.
      /// </summary>
      private System.Windows.Forms.PictureBox PicRicarica;
      /// <summary>
      /// Read-only path of the loaded document; ButAggiungi compares it with the active document's
      /// FullName.
      /// </summary>
      private System.Windows.Forms.TextBox TexPercorso;
      private System.Windows.Forms.ContextMenuStrip EditMenuStrip;
      private System.Windows.Forms.ToolStripMenuItem TolStripMenTaglia;
      private System.Windows.Forms.ToolStripMenuItem TolStripMenCopia;
      private System.Windows.Forms.ToolStripMenuItem TolStripMenIncolla;
      /// <summary>
      /// Visible only while model-tree selection is on, as set in Load and
      /// ChaSelPathfinder_CheckedChanged.
      /// </summary>
      private System.Windows.Forms.Button ButAggiungi;
      private System.Windows.Forms.ToolStripMenuItem TolMenCopiaNota;
      private System.Windows.Forms.ToolStripMenuItem TolMenIncollaNota;
   }
}
