/*
 * Collects the add-in's per-document and printing helpers: it reads a configured revision property
 * from the open 3D document, builds the revision and interrupt-key texts, saves the active window
 * as an image, and tests page numbers against a page-range string. On the printing side, a
 * settings pass loads the chosen printer's values and its paper list into shared arrays. The
 * sheet-size matcher then looks up the drawing's size in that paper list. A print-queue handle
 * kept in ServStampa is opened before printing, polled for faults during printing and disposed
 * afterwards, and ServStampa.Azione records whether the user already chose to continue past a
 * low-toner warning. A list writer dumps the global BOM items to a '•'-separated data file,
 * filtered by scope flags.
 */
using System;
using System.Linq;

using SolidEdgeAssembly;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgePart;

namespace RaldeRo
{
    partial class Principale : IDisposable
    {
        //..................................................
        public string EstraePropRev3D_Aperto(SolidEdgeDocument document)
        {
            // Stays empty when revisions are switched off, when the document is not an assembly,
            // part or sheet-metal file, or when the lookup throws, because the catch below
            // swallows every exception.
            string text = "";

            if (Program.CS.RevisionUse_Flag) { try {
                if (document.Type == DocumentTypeConstants.igAssemblyDocument)
                {
                    SolidEdgeAssembly.AssemblyDocument asmDocument = (AssemblyDocument)document;

                    // The property set is chosen by the configured set name, then the property
                    // inside it by name; the three document branches differ only in the interface
                    // they cast to.
                    text = asmDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;

                } else if (document.Type == DocumentTypeConstants.igPartDocument)
                {
                    SolidEdgePart.PartDocument partDocument = (PartDocument)document;

                    text = partDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;

                } else if (document.Type == DocumentTypeConstants.igSheetMetalDocument)
                {
                    SolidEdgePart.SheetMetalDocument partDocument = (SheetMetalDocument)document;

                    text = partDocument.Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                }


                // Trimming runs after the lookup, so it applies whichever document type supplied
                // the value.
                if (Program.CS.RevisionUse_Trim)  text = text.Trim();  
            } catch { } }

            return text;
        }


        //..................................................
        public string TestoRevisione(string rev)
        {
            // An empty revision gives an empty text, so the separator never appears on its own;
            // with separator use on, separator "-" and rev "B" the result is "-B".
            if (rev != "")
            {
                return (Program.CS.Revision_SepUse ? Program.CS.Revision_Sep : "") + rev;
            }
            return "";
        }
        public string TestoInterrompiAzione()
        {
            // The configured key name is placed between two localized fragments; an empty key name
            // selects a fixed "no key" text instead.
            if (Program.CS.TastoKeyOpLunga != "") {
                return Program.LI.Mantieni_Premuto_K_p1 + Program.CS.TastoKeyOpLunga +  Program.LI.Mantieni_Premuto_K_p2;
            }
            else {
                return Program.LI.Nessun_Tasto_D_Interr;  
            }
        }


        //..................................................
        public void SaveAsImage_File3D(string filename)
        {
            Window selectWindow = null;
            // The 'as' cast yields null when the active window is not a 3D Window (for example a
            // draft sheet window), and the UsableWidth access below then throws.
            selectWindow = Program.FrPrincipale.Se_Application.ActiveWindow as Window;

            string[] strExt = { ".jpg", ".bmp", ".tif" };
            Guid guid = Guid.NewGuid();
            string desktopPath2 = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            // Resolution 1 and 24-bit color are passed unchanged for every image; only the pixel
            // size follows the window.
            double resolution = 1;
            int colorDepth = 24;
            // The image takes the window's usable area, so the saved picture matches what is on
            // screen at that moment.
            int sizeX = selectWindow.UsableWidth;
            int sizeY = selectWindow.UsableHeight;

            selectWindow.View.SaveAsImage(filename, sizeX, sizeY, null, resolution, colorDepth, SeImageQualityType.seImageQualityHigh);
        }
        public void SaveAsImage_FileDraft(string filename)
        {
            SheetWindow selectWindow = null;
            // Same flow as the 3D version, but the cast is to SheetWindow and the image is saved
            // by the window itself rather than by its View.
            selectWindow = Program.FrPrincipale.Se_Application.ActiveWindow as SheetWindow;

            string[] strExt = { ".jpg", ".bmp", ".tif" };
            Guid guid = Guid.NewGuid();
            string desktopPath2 = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);

            double resolution = 1;
            int colorDepth = 24;
            int sizeX = selectWindow.UsableWidth;
            int sizeY = selectWindow.UsableHeight;

            selectWindow.SaveAsImage(filename, sizeX, sizeY, resolution, colorDepth, SeImageQualityType.seImageQualityHigh);
        }


        //..................................................
        // verifica sé la pagina passata 'pag' è compresa nella stringa 'tx'
        public bool PaginaValida(int pag, string tx)
        {
            // segno remembers which separator preceded the token being read, and num_iniz tracks
            // whether a '-' has already supplied the end of a range.
            int index, index1, index2;
            string segno = "";
            bool num_iniz = false;
            int pag_iniz = 0, pag_fine = 0;

            // An empty selection matches no page; a token that is not an integer makes
            // Convert.ToInt32 throw, and nothing here catches it.
            if (tx == "") return false;
            do
            {
                index1 = tx.IndexOf(",");
                index2 = tx.IndexOf("-");
                index = -1;

                // Picks whichever of ',' or '-' comes first; a comma wins when there is no dash or
                // the dash lies after it.
                if (index1 > -1 & (index2 == -1 | index2 > index1))
                {
                    segno = ",";
                    index = index1;
                }
                else
                {
                    if (index2 > -1)
                    {
                        segno = "-";
                        index = index2;
                    }
                }

                if (index > -1)
                {
                    // A separator at position 0 comes from a remainder left by an earlier pass, so
                    // there is no leading number to read.
                    if (index > 0)
                    {
                        pag_iniz = Convert.ToInt32(tx.Substring(0, index));
                        if (pag == pag_iniz) return true;
                    }

                    // After dropping the separator, the loop looks ahead for the next separator so
                    // it can read the token between the two.
                    tx = tx.Substring(index + 1);
                    index1 = tx.IndexOf(",");
                    index2 = tx.IndexOf("-");
                    index = -1;

                    // This index also decides the loop condition, so the loop ends once no
                    // separator follows the current token.
                    if (index1 > -1 & (index2 == -1 | index2 > index1)) index = index1; else if (index2 > -1) index = index2;
                    if (index > -1)
                    {
                        if (tx.Substring(0, index) != "")
                        {
                            // After ',' the token is a single page; after '-' it becomes the end
                            // of a range whose start is the pag_iniz read earlier.
                            if (segno == ",")
                            {
                                num_iniz = false;
                                pag_iniz = Convert.ToInt32(tx.Substring(0, index));
                                pag_fine = pag_iniz;
                            }
                            else
                            {
                                if (num_iniz == false)
                                {
                                    num_iniz = true;
                                    pag_fine = Convert.ToInt32(tx.Substring(0, index));
                                }
                                else
                                {
                                    // When a dash follows an already closed range, the token
                                    // starts a new range and the end keeps the larger of the old
                                    // end and the new start.
                                    num_iniz = false;
                                    pag_iniz = Convert.ToInt32(tx.Substring(0, index));
                                    pag_fine = (pag_fine > pag_iniz) ? pag_fine : pag_iniz;
                                }
                            }
                        }
                        // The separator is left at the front of tx so the next pass sees it at
                        // index 0 and sets segno from it.
                        tx = tx.Substring(index);
                    }
                    else
                    {
                        if (tx != "")
                        {
                            if (segno == ",")
                            {
                                num_iniz = false;
                                pag_iniz = Convert.ToInt32(tx);
                                pag_fine = pag_iniz;
                            }
                            else
                            {
                                num_iniz = true;
                                pag_fine = Convert.ToInt32(tx);
                            }
                        }
                    }
                }
                else
                {
                    // With no separator left, the whole remainder is one page; for "7" the range
                    // is 7..7 and the loop then ends.
                    pag_iniz = Convert.ToInt32(tx);
                    pag_fine = pag_iniz;
                }

                // Trace for "1,3-5,8" and page 4: the first pass reads 1 and the single page 3;
                // the second pass sees "-5,8", sets pag_fine=5 and tests 3..5, which returns true.
                // Page 8 is matched on the third pass, and page 9 falls through to false.
                if ((pag >= pag_iniz) & (pag <= pag_fine)) return true;

            } while (index > -1);
            return false;
        }


        //..................................................
        public int SizeAuto(int RawKind, double w, double h)
        {
            // Matching runs only when automatic paper size is on; otherwise the RawKind passed in
            // is returned unchanged.
            if (PaperSizeAuto[1])
            {
                // in centesimi di pollice
                int iSheetWidth = (int)(w * 39.37008 * 100 + 0.5);
                // Sheet sizes in metres are converted to hundredths of an inch, the unit of
                // PaperSize, rounding to nearest: 0.210 × 0.297 m gives 827 × 1169.
                int iSheetHeight = (int)(h * 39.37008 * 100 + 0.5);

                // PaperSizes must already be loaded by SettaOpzioniStampa(true); if it is empty,
                // nothing matches.
                for (int k = 0; k < PaperSizes.Count(); k++)
                {
                    // Allows ±1 hundredth of an inch for rounding and accepts the paper in either
                    // orientation; the first match wins.
                    if ((Math.Abs(PaperSizes[k].Width - iSheetWidth) <= 1 & Math.Abs(PaperSizes[k].Height - iSheetHeight) <= 1) | (Math.Abs(PaperSizes[k].Width - iSheetHeight) <= 1 & Math.Abs(PaperSizes[k].Height - iSheetWidth) <= 1))
                    {
                        RawKind = PaperSizes[k].RawKind;
                        string name = PaperSizes[k].PaperName;
                        break;
                    }
                }
            }
            return RawKind;
        }


        //..................................................
        // output is 0=VERT = Portrait   1=ORIZZ = Landscape
        private int PaperOrient(double w, double h)
        {
            // Mode 0 chooses from the sheet shape: Convert.ToInt32(w > h) gives 1 (landscape) for
            // a wide sheet and 0 for a tall or square one. Mode 1 forces portrait and any other
            // mode forces landscape.
            switch ((int)Program.PR.PaperOrintamento[1])
            {
                case 0:
                    return Math.Abs(Convert.ToInt32((w > h)));
                case 1:
                    return 0;
                default:
                    return 1;
            }
        }


        //..................................................
        // start ripristina --> setta dalle Principale.PR. le impostazioni sul print
        // !start salva --> carica sulle Principale.PR. le impostazioni dal print
        public void SettaOpzioniStampa(bool start)
        {
            // The stored printer and paper kind are applied only when that name is among the
            // installed printers; otherwise PrintDoc keeps its current printer.
            for (int j = 0; j < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; j++)
            {
                if (NomeStampante[0] == System.Drawing.Printing.PrinterSettings.InstalledPrinters[j])
                {
                    Program.PrintDoc.PrinterSettings.PrinterName = NomeStampante[0];
                    Program.PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize.RawKind = PaperSizeIndex[0];
                    break;
                }
            }
            // Values are then read back from PrintDoc into slots [0] and [1], so the stored name
            // and paper kind always describe the printer actually in use.
            PaperSizeIndex[0] = Program.PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
            PaperSizeIndex[1] = PaperSizeIndex[0];
            PaperSize = Program.PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize;
            // A stored copy count of zero or less becomes 1 before it is written to the printer
            // settings.
            CopieStampa[0] = (CopieStampa[0] > 0) ? CopieStampa[0] : 1;
            CopieStampa[1] = CopieStampa[0];
            Program.PrintDoc.PrinterSettings.Copies = (short)CopieStampa[0];
            Program.PrintDoc.PrinterSettings.DefaultPageSettings.Color = PrinteColorAsBlack[0];
            NomeStampante[0] = Program.PrintDoc.PrinterSettings.PrinterName;
            NomeStampante[1] = NomeStampante[0];

            PaperSizeIndex[0] = Program.PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
            PaperSizeIndex[1] = PaperSizeIndex[0];
            if (start)
            {
                // Only on start is the printer's paper list copied into PaperSizes and
                // PaperSizesName, sized to that list, for SizeAuto and the name lists to use.
                Array.Resize(ref PaperSizes, Program.PrintDoc.PrinterSettings.PaperSizes.Count);
                Array.Resize(ref PaperSizesName, Program.PrintDoc.PrinterSettings.PaperSizes.Count);
                for (int j = 0; j < Program.PrintDoc.PrinterSettings.PaperSizes.Count; j++)
                {
                    PaperSizes[j] = Program.PrintDoc.PrinterSettings.PaperSizes[j];
                    PaperSizesName[j] = Program.PrintDoc.PrinterSettings.PaperSizes[j].PaperName;
                }
            }
        }
        public bool PrintQueue_Open(bool set, string printerName)
        {
            // Searches both local and connected queues of the local print server, matching on the
            // exact full name.
            System.Printing.PrintServer printServer = new System.Printing.LocalPrintServer();
            System.Printing.EnumeratedPrintQueueTypes[] queueProperties = { System.Printing.EnumeratedPrintQueueTypes.Connections, System.Printing.EnumeratedPrintQueueTypes.Local };

            System.Printing.PrintQueueCollection myPrintQueues = printServer.GetPrintQueues(queueProperties);

            bool trovato = false;
            foreach (System.Printing.PrintQueue printer in myPrintQueues)
            {
                if (!trovato && printer.FullName == printerName)
                {
                    trovato = true;
                    // With set false the call only checks that the queue exists; with set true it
                    // also keeps the queue in ServStampa for status polling.
                    if (set)
                    {
                        ServStampa.Queue = printer;
                        continue;
                    }
                }
                printer.Dispose();
            }
            printServer.Dispose();
            return trovato;
        }


        //..................................................
        public void ServerStampa_Open()
        {
            // The queue is opened only when the print option is on; an unknown printer leaves
            // Queue null, and ServerStampa_Error then reports no fault.
            if (Program.PR.OggStampa)
            {
                if (!this.PrintQueue_Open(true, Program.PR.NomeStampante[1]))
                {
                    ServStampa.Queue = null;
                }
            }
            // Resetting Azione makes the low-toner warning appear again in the new session.
            ServStampa.Azione = 0;
        }
        public void ServerStampa_Close()
        {
            if (ServStampa.Queue != null)
            {
                // Disposes the queue handle opened by ServerStampa_Open and clears the low-toner
                // choice for the next run.
                ServStampa.Queue.Dispose();
            }
            ServStampa.Azione = 0;
        }
        public bool ServerStampa_Error(bool ciclo)
        {
            if (!Program.PR.OggStampa | ServStampa.Queue == null) return false;

            string messaggioErr = "";
            bool TonerLow = false;

            // Refresh loads the queue's current status; without it the flags below would keep the
            // values from the previous read.
            ServStampa.Queue.Refresh();

            // Each true condition overwrites the message, so only the last one in this order is
            // shown: a printer that is both offline and paused reports the paused text.
            if (ServStampa.Queue.HasPaperProblem) messaggioErr = Program.LI.Er_Stampa_01;
            if (!ServStampa.Queue.HasToner) messaggioErr = Program.LI.Er_Stampa_02;
            if (ServStampa.Queue.IsDoorOpened) messaggioErr = Program.LI.Er_Stampa_03;
            if (ServStampa.Queue.IsInError) messaggioErr = Program.LI.Er_Stampa_04;
            if (ServStampa.Queue.IsNotAvailable) messaggioErr = Program.LI.Er_Stampa_05;
            if (ServStampa.Queue.IsOffline) messaggioErr = Program.LI.Er_Stampa_06;
            if (ServStampa.Queue.IsOutOfMemory) messaggioErr = Program.LI.Er_Stampa_07;
            if (ServStampa.Queue.IsOutOfPaper) messaggioErr = Program.LI.Er_Stampa_08;
            if (ServStampa.Queue.IsOutputBinFull) messaggioErr = Program.LI.Er_Stampa_09;
            if (ServStampa.Queue.IsPaperJammed) messaggioErr = Program.LI.Er_Stampa_10;
            if (ServStampa.Queue.IsPaused) messaggioErr = Program.LI.Er_Stampa_11;
            // Low toner is checked only while Azione is 0, so once the user has chosen another
            // option it is not reported again until Azione is reset.
            if (ServStampa.Queue.IsTonerLow & ServStampa.Azione == 0)
            {
                TonerLow = true;
                messaggioErr = Program.LI.Er_Stampa_12;
            }
            if (ServStampa.Queue.NeedUserIntervention) messaggioErr = Program.LI.Er_Stampa_13;


            if (messaggioErr != "")
            {
                MsgFormSelect.MsgSelect.SetDefault();
                MsgFormSelect.MsgSelect.Utente.Image = Program.PR.ImgStampante;
                if (TonerLow == false)
                {
                    // Hard faults show a single-button dialog and always return true, meaning
                    // printing should stop.
                    MsgFormSelect.MsgSelect.Msg(1, Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_096) + messaggioErr + "    \n", 6, 1, Program.LI.Annulla);
                    return true;
                }
                else
                {
                    // For low toner the dialog's result is stored in Azione; the method returns
                    // true (stop) only when that result is 0.
                    ServStampa.Azione = MsgFormSelect.MsgSelect.Msg(1, Program.LI.Msg_Titolo_018, Program.NewLine(Program.LI.Msg_Text_097) + messaggioErr + "    \n", 6, 1, Program.LI.Annulla, Program.LI.Continua);
                    return ServStampa.Azione == 0;
                }
            }
            return false;
        }


        //.........................................................................
        public void WriterLista(string filename, int selezione, bool errSvil)
        {   //filename = nome del file .ls da salvare
            //selezione: 1 = 2D/3D   2 = 2D    3 = 3D

            bool TestLista = true;
            // Set when an older list file was replaced, so the empty-list message can add a second
            // note.
            bool avviso = false;

            // The folder is created if missing; an older file with the same name is deleted first,
            // and if that deletion fails the user is told and nothing is written.
            if (!System.IO.Directory.Exists(Program.CS.DirApplicationDATI + DIR_LISTE)) System.IO.Directory.CreateDirectory(Program.CS.DirApplicationDATI + DIR_LISTE);
            filename = Program.CS.DirApplicationDATI + @"Liste\" + filename + EST_LISTE;
            if (System.IO.File.Exists(filename))
            {
                avviso = true;
                try
                {
                    System.IO.File.Delete(filename);
                }
                catch { MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_095, Program.NewLine(Program.LI.Msg_Text_098), 1, 1, Program.LI.Ok); return; } // il file non può essere cancellato
            }


            System.IO.TextWriter tw = null;
            try
            {
                tw = new System.IO.StreamWriter(filename);
                // The first line holds the absolute decimal value of Program.PR.OggScaricato,
                // before the header of column titles.
                tw.WriteLine(Math.Abs(Convert.ToDecimal(Program.PR.OggScaricato)));

                //... scrive la riga di intestazione con i titoli delle colonne
                string[] dati = new string[Program.FrPrincipale.PropCustomList.Count];
                for (int k = 0; k < Program.FrPrincipale.PropCustomList.Count; k++)
                {
                    dati[k] = Program.FrPrincipale.PropCustomList.ElementAt(k).Key;
                }
                // Header and data rows use '•' as the field separator, so the same character is
                // needed to read the file back.
                string riga = string.Join(Convert.ToString('•'), dati);
                tw.WriteLine(riga);

                int AmbitoAzioniCheck = 0;

                //... scrive i dati delle righe (elementi) successive
                foreach (BomItem row in Program.PR.BomItemsGlobal)
                {
                    // Each row starts with fixed fields: names, file type and states, draft flag,
                    // level, the two scope values, then both columns of each property row 0 to 11.
                    dati = new string[]
                    {
                        row.FullName,
                        row.FileName,
                        Convert.ToString(row.TipoFileModel),
                        Convert.ToString(row.StatoFile3D),
                        Convert.ToString(row.StatoFile2D),
                        Convert.ToString(Math.Abs(Convert.ToDecimal(row.Draft))),
                        Convert.ToString(row.Level_TpAperto),
                        Convert.ToString((int)row.AmbitoAzioni[0]),
                        Convert.ToString((int)row.AmbitoAzioni[1]),
                        Convert.ToString(row.Proprieta[0, 0]),
                        Convert.ToString(row.Proprieta[0, 1]),
                        Convert.ToString(row.Proprieta[1, 0]),
                        Convert.ToString(row.Proprieta[1, 1]),
                        Convert.ToString(row.Proprieta[2, 0]),
                        Convert.ToString(row.Proprieta[2, 1]),
                        Convert.ToString(row.Proprieta[3, 0]),
                        Convert.ToString(row.Proprieta[3, 1]),
                        Convert.ToString(row.Proprieta[4, 0]),
                        Convert.ToString(row.Proprieta[4, 1]),
                        Convert.ToString(row.Proprieta[5, 0]),
                        Convert.ToString(row.Proprieta[5, 1]),
                        Convert.ToString(row.Proprieta[6, 0]),
                        Convert.ToString(row.Proprieta[6, 1]),
                        Convert.ToString(row.Proprieta[7, 0]),
                        Convert.ToString(row.Proprieta[7, 1]),
                        Convert.ToString(row.Proprieta[8, 0]),
                        Convert.ToString(row.Proprieta[8, 1]),
                        Convert.ToString(row.Proprieta[9, 0]),
                        Convert.ToString(row.Proprieta[9, 1]),
                        Convert.ToString(row.Proprieta[10, 0]),
                        Convert.ToString(row.Proprieta[10, 1]),
                        Convert.ToString(row.Proprieta[11, 0]),
                        Convert.ToString(row.Proprieta[11, 1])
                    };

                    int index = dati.Length;
                    // The array is grown by the total element count of row.Custom so the custom
                    // values can follow the fixed fields.
                    Array.Resize(ref dati, index + row.Custom.Length);
                    for (int k = 0; k < Program.FrPrincipale.PropCustomList.Count; k++)
                    {
                        dati[index + k] = row.Custom[k, 0];
                        dati[index + k] = row.Custom[k, 1];
                    }

                    bool test;
                    switch (selezione)
                    {
                        case 1:
                            // Selection 1 keeps a row only when neither the 2D nor the 3D scope
                            // value has any bit of mask 52 set.
                            AmbitoAzioniCheck = 52;
                            test = ((int)row.AmbitoAzioni[0] & AmbitoAzioniCheck) == 0 & ((int)row.AmbitoAzioni[1] & AmbitoAzioniCheck) == 0;
                            break;

                        case 2: // errori gestiti   2D:0  3D:0
                            // Selection 2 drops any item not saved in either scope, keeps items
                            // saved in at least one, and, when errSvil is false, also drops items
                            // flagged NoSviluppo.
                            if ((row.AmbitoAzioni[0] & BomItem.Stato.NoSalvato) == 0 & (row.AmbitoAzioni[1] & BomItem.Stato.NoSalvato) == 0)
                            {
                                test = ((row.AmbitoAzioni[0] & BomItem.Stato.Salvato) != 0 | (row.AmbitoAzioni[1] & BomItem.Stato.Salvato) != 0);
                                if (!errSvil)  // mancato sviluppo --> la selezione finisce nel gruppo NoTrovato
                                {
                                    if ((row.AmbitoAzioni[0] & BomItem.Stato.NoSviluppo) != 0 | (row.AmbitoAzioni[1] & BomItem.Stato.NoSviluppo) != 0) test = false;
                                }
                            }
                            else
                                test = false;
                            break;

                        // Any other selection writes every item.
                        default:
                            test = (true);
                            break;
                    }

                    if (test)
                    {
                        // TestLista stays true only if no data row passed the filter.
                        TestLista = false;
                        //combina gli item di dati in una stringa e separati da '•'
                        riga = string.Join(Convert.ToString('•'), dati);
                        //manda la stringa al file
                        tw.WriteLine(riga);
                    }
                }
            }
            catch { } finally
            {
                // Exceptions while writing are swallowed, but the file is still closed, so a
                // partly written list can remain.
                if (tw != null)
                {
                    //chiude il file
                    tw.Close();
                }
            }

            // An empty result is reported to the user, with an extra note when an older list had
            // been deleted.
            if (TestLista)  // invia l'informazione che la lista è vuota
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_096, Program.NewLine(Program.LI.Msg_Text_099_1) + (avviso ? Program.NewLine(Program.LI.Msg_Text_099_2) : ""), 1, 1, Program.LI.Ok);  // lista vuota
        }

    }
}
