/*
 * Runs the bill-of-materials action over the files selected in the path list, one after another.
 * It first makes sure the CAD application is running, then builds each file's full path, activates
 * or opens the document, runs the per-file action and closes the document unless the user asked to
 * keep it open. The application's interactive, screen-updating and alert flags are switched off
 * before the first processed file and switched back on in the finally block. Afterwards the
 * windows' visibility, buttons and status line are restored.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RaldeRo;

public partial class FrmCerca : Form
{
   /// <summary>
   /// When nuova is true and the other form's list already has items, the user is asked first;
   /// nuova is also passed to the start and end calls of the batch.
   /// </summary>
   private void CaricaListaFile(bool nuova)
   {
      if (LisPercorsoFile.SelectedItem is null)
      {
         return;
      }

      // elaborato records that at least one file went through the action, and azioneCtPr records
      // that the application flags were switched off, so finally restores them only then.
      bool elaborato = false;
      bool esecuzione = false;
      // Passed by ref to Riprocessa, so their values carry over from one file to the next.
      bool nuovoPdf = true;
      bool nuovoDxf = true;
      bool continuaOut = true;
      bool azioneCtPr = false;
      bool avviato = false;

      if (nuova && Program.FrPrincipale.FrMultiSP.LisElementi.Items.Count > 0)
      {
         // A result of 1 from the dialog cancels the run before anything changes.
         if (MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_006, Program.NewLine(Program.LI.Msg_Text_011), 2, 1, Program.LI.Si, Program.LI.No, string.Empty, string.Empty) == 1)
         {
            return;
         }
      }

      // TopMost is cleared for the run and set again from Program.PR.PrimoPiano at the end.
      Program.FrPrincipale.FrMultiSP.TopMost = false;

      try
      {
         bool continua = true;
         int conta = 1;
         Cursor.Current = Cursors.WaitCursor;
         Application.UseWaitCursor = true;

         if (Program.CS.SEst.NascondiElaborazione)
         {
            Visible = false;
            Program.FrPrincipale.FrMultiSP.Visible = false;
            Program.FrAttesa.Show();
            Thread.CurrentThread.Join(0);
            // This call only picks the waiting text; the call with true below decides whether any
            // file is processed.
            if (!Program.FrPrincipale.SetApplicazione(false))
            {
               Program.FrAttesa.TxProcesso(true, true, 0, false, Program.LI.Avvio_Solid_Edge_);
            }
            else
            {
               Program.FrAttesa.TxProcesso(true, true, 0, false, Program.LI.Attendere_Prog_Elaborazione_);
            }
         }
         else if (!Program.FrPrincipale.SetApplicazione(false))
         {
            TolStripLabInfo.Text = Program.LI.Avvio_Solid_Edge_;
            TolStripTop.Refresh();
         }
         else
         {
            TolStripLabInfo.Text = Program.LI.Elaborazione_;
         }

         if (Program.FrPrincipale.SetApplicazione(true))
         {
            if (Program.FrAttesa.Visible)
            {
               Program.FrAttesa.Hide();
            }

            Program.FrPrincipale.FrMultiSP.BomItemsGlobal_Start(nuova);
            avviato = true;
            Thread.CurrentThread.Join(80);
            foreach (string vis in LisPercorsoFile.SelectedItems)
            {
               // The stop key is checked before each file, so a stop takes effect between
               // documents.
               if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, true))
               {
                  break; // Interrompi ciclo
               }

               string visPth = vis;
               // The full path is the list's Tag used as a prefix, followed by what ReadLista
               // returns for the entry.
               visPth = $"{LisPercorsoFile.Tag}{ReadLista(Program.PR.Cerca_ListUseTab, visPth)}";

               bool abilitato = true;
               esecuzione = false;
               if (Program.PR.PercorsoAbilitato(visPth, true))
               {
                  Cursor.Current = Cursors.WaitCursor;
                  Application.UseWaitCursor = true;
                  // A false result ends the whole run, while abilitato coming back false skips
                  // only this file.
                  if (!Program.FrPrincipale.FrMultiSP.Riprocessa(visPth, ref abilitato, ref nuovoPdf, ref nuovoDxf))
                  {
                     break; // Interrompi ciclo
                  }

                  if (abilitato)
                  {
                     Thread.Sleep(600);
                     Program.FrAttesa.TxProcesso(false, false, 0, true, visPth);
                     if (azioneCtPr == false)
                     {
                        Program.FrPrincipale.Se_Application.Interactive = false;
                        Program.FrPrincipale.Se_Application.ScreenUpdating = false;
                        Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                        azioneCtPr = true;
                     }

                     TolStripLabInfo.Text = Program.LI.Elaborazione_;
                     if (!Program.PR.AttivaDocumento(visPth))
                     {
                        Program.PR.ApreTempDocumento(visPth);
                     }

                     // The first argument is true while more selected files follow. With 3
                     // selected it is true for conta 1 and 2 and false for 3. conta only counts
                     // enabled paths.
                     esecuzione = Program.FrPrincipale.FrMultiSP.BomItemsGlobal_Azione((LisPercorsoFile.SelectedItems.Count > conta), conta, visPth, ref continua);

                     if (CheMantieniAperti.Checked == false)
                     {
                        Program.PR.ChiudeTempDocumento(false);
                     }

                     elaborato = true;
                     if (continua == false)
                     {
                        break; // Interrompi ciclo
                     }
                  }

                  // FermaErrore is asked only when the action succeeded, and a true answer ends
                  // the run.
                  if (esecuzione && Program.FrPrincipale.FermaErrore(visPth, ref continuaOut))
                  {
                     break; // Interrompi ciclo
                  }

                  conta++;
               }
            }

            avviato = false;
            Program.FrPrincipale.FrMultiSP.BomItemsGlobal_End(nuova);
         }
      }
      catch (Exception ex)
      {
         if (Program.FrAttesa.Visible)
         {
            Program.FrAttesa.Hide();
         }

         MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
         if (CheMantieniAperti.Checked == false)
         {
            Program.PR.ChiudeTempDocumento(false);
         }
         if (avviato)
         {
            Program.FrPrincipale.FrMultiSP.BomItemsGlobal_End(nuova);
         }
      }
      finally
      {
         if (azioneCtPr)
         {
            Program.FrPrincipale.Se_Application.Interactive = true;
            Program.FrPrincipale.Se_Application.ScreenUpdating = true;
            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
         }
      }

      // The check on !Visible also covers the hidden-processing case when no file was processed.
      if (elaborato || !Visible)
      {
         Program.FrPrincipale.FrMultiSP.SettaPulsanti();

         if (Program.CS.SEst.NascondiElaborazione)
         {
            Visible = true;
            Program.FrPrincipale.FrMultiSP.Visible = true;
         }
      }

      Program.FrPrincipale.FrMultiSP.PulisciLista(true, false, false);

      // The status line shows the total number of entries, then the number of selected entries.
      TolStripLabInfo.Text = $"{Program.LI.Nr}{Convert.ToString(LisPercorsoFile.Items.Count)}/{Convert.ToString(LisPercorsoFile.SelectedIndices.Count)}";
      Program.FrPrincipale.FrMultiSP.Activate();
      Program.FrPrincipale.FrMultiSP.TopMost = Program.PR.PrimoPiano;
      TopMost = true;

      Cursor.Current = Cursors.Default;
      Application.UseWaitCursor = false;
   }
}
