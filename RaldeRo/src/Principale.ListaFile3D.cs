/*
 * Exports the active Solid Edge 3D document to up to four configured formats, can unfold it if it
 * is sheet metal, and can print it. It then finds the linked draft, opens or activates it, and
 * exports it to up to three 2D formats. The results of each stage are OR-ed into two bit-flag
 * counters, which decide the error and saved states written to Program.Azione. The list row
 * colours and status are refreshed next, temporary documents are closed and DisplayAlerts is
 * restored. Two helpers recolour the row of a linked file and keep a most-recent-first list of
 * folders.
 */
using System;
using System.IO;
using System.Linq;
using SolidEdgeFramework;
using SolidEdgePart;
using SolidEdgeAssembly;
using SolidEdgeDraft;
using Microsoft.CSharp.RuntimeBinder;

namespace RaldeRo {
    internal partial class Principale : IDisposable {

        /// <summary>
        /// Returns 0 on success or when FiltraFile rejects the document, and 2 on any error. The
        /// ref arguments carry the user's dialog answers from one call to the next: a value of 3 in
        /// azioneMsgNonAggiornato or azioneMsgNoSviluppo skips the 2D stage, and a value of 3 in
        /// azioneMsgErrRevisione skips the draft exports.
        /// </summary>
        public int SaveEstList3D_2D_File3D(int numRimasti, int index, string rev, ref int azioneMsgNonAggiornato, ref int azioneMsgNomeFileDiverso, ref int azioneMsgErrRevisione, ref int azioneMsgNoSviluppo) {

            SolidEdgeDocument document = null;
            SolidEdgeDocument docdraft = null;
            DraftDocument MyDraft = null;
            SheetWindow MyDraftWin = null;
            bool bakSheetTabs = false;
            string filea = "";
            // Bit 0x1 means printed, and the save helpers OR in their own results. Any value above
            // 1 is later treated as an error. For example, printing alone gives 1, which is saved
            // with no error; printing plus a save result of 2 gives 3, which is an error.
            int numSalvest3d = 0;
            int numSalvest2d = 0;
            string va = "";
            Program.AzioneReset();

            // Starts as true, so the clean save near the end can only run when a draft was
            // actually opened and read as not dirty.
            bool isdirty = true;
            // Captured before alerts are switched off below, and written back in finally only if
            // it was originally true.
            bool displayalert = Program.FrPrincipale.Se_Application.DisplayAlerts;
            try {
                document = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                filea = Program.PR.FILTRANOMEFILE(document.FullName);

                // The base folder is either the 3D file's own folder or the configured send path;
                // an empty result disables every save step below.
                string percorsoInvioPartenza;
                if (Program.CS.SEst.PercorsoNativo) {
                    percorsoInvioPartenza = System.IO.Path.GetDirectoryName(filea);
                } else {
                    percorsoInvioPartenza = Program.CS.SEst.PercorsoInvio;
                }

                // A rejected document returns before DisplayAlerts is changed.
                if (!FiltraFile(document)) {
                    return 0;
                }
                Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                if (OggStampa)
                    numSalvest3d |= 0x1;

                if ((percorsoInvioPartenza != "") & OggSalva) {
                    // The revision is read from the property set of an assembly, part or sheet
                    // metal document; for any other type, or if the read fails, va stays empty.
                    if (Program.CS.SEst.Invio3DSvRevisioni) {
                        try {
                            if (document.Type == DocumentTypeConstants.igAssemblyDocument) {
                                SolidEdgeAssembly.AssemblyDocument DocAssembly = (SolidEdgeAssembly.AssemblyDocument)document;
                                va = ((dynamic)DocAssembly.Properties)(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                            } else if (document.Type == DocumentTypeConstants.igPartDocument) {
                                PartDocument DocPart = (PartDocument)document;
                                va = ((dynamic)DocPart.Properties)(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                            } else if (document.Type == DocumentTypeConstants.igSheetMetalDocument) {
                                SheetMetalDocument DocSheetMetal = (SheetMetalDocument)document;
                                va = ((dynamic)DocSheetMetal.Properties)(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                            }
                            if (Program.CS.RevisionUse_Trim) {
                                va = va.Trim();
                            }
                            va = Program.PR.TestoRevisione(va);
                        } catch {
                        }
                    }

                    // A false answer skips the unfold and the 3D exports, but printing below still
                    // runs.
                    var arg = AvvisaFileNonAggiornato(numRimasti, Program.PR.FILTRANOMEFILE(document.FullName), ref azioneMsgNonAggiornato);
                    string file = Program.PR.FILTRANOMEFILE(document.Name);
                    if (arg) {

                        if (Program.PR.Tmp_InvioSviluppoLista3D & document.Type == DocumentTypeConstants.igSheetMetalDocument) {
                            SviluppoLamiera(numRimasti, Program.FrPrincipale.Se_Application.Documents, document, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 0, false, true), va, false, false, ref azioneMsgNoSviluppo);
                        }

                        // This option suppresses all four 3D format exports, while the unfold
                        // above can still run.
                        if (!Program.PR.Tmp_InvioNo3DdaLista3D) {

                            // Each of the four slots pairs its option flag with folder index 0–3
                            // and the FSave3D entry at the same index.
                            if (Program.PR.Tmp_EstInvio3D_01) {
                                numSalvest3d |= SalvaTavola_3D(document, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 0, true, false), file, va, Program.CS.FSave3D[0]);
                            }

                            if (Program.PR.Tmp_EstInvio3D_02) {
                                numSalvest3d |= SalvaTavola_3D(document, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 1, true, false), file, va, Program.CS.FSave3D[1]);
                            }

                            if (Program.PR.Tmp_EstInvio3D_03) {
                                numSalvest3d |= SalvaTavola_3D(document, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 2, true, false), file, va, Program.CS.FSave3D[2]);
                            }

                            if (Program.PR.Tmp_EstInvio3D_04) {
                                numSalvest3d |= SalvaTavola_3D(document, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 3, true, false), file, va, Program.CS.FSave3D[3]);
                            }
                        }
                    }
                }
                // Printing depends only on OggStampa, not on OggSalva or on the out-of-date
                // answer.
                if (OggStampa) {
                    PrintFile3D(document);
                }

                if (!((azioneMsgNonAggiornato == 3) | (azioneMsgNoSviluppo == 3))) {
                    if (Program.PR.Tmp_Invio2DdaLista3D) {
                        if (OggStampa || Program.PR.Tmp_EstInvio2D_01 || Program.PR.Tmp_EstInvio2D_02 || Program.PR.Tmp_EstInvio2D_03) {

                            // An empty result means no linked draft was found, and the whole 2D
                            // stage is skipped.
                            string FileColl = FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(document.FullName), rev);
                            if (FileColl != "") {
                                // If the draft cannot be activated it is opened as a temporary
                                // document; otherwise the code reconnects to the running
                                // application, replaces Se_Application and takes its active
                                // document.
                                if (!Program.PR.AttivaDocumento(FileColl)) {
                                    Program.PR.ApreTempDocumento(FileColl);
                                    docdraft = (SolidEdgeDocument)RitornaTempDocumento(FileColl);
                                } else {
                                    SolidEdgeFramework.Application itme = null;
                                    SolidEdgeUtils.Connect(ref itme, false);
                                    Program.FrPrincipale.Se_Application = itme;
                                    docdraft = (SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                                }
                                MyDraft = (DraftDocument)docdraft;
                                // Read before the views are updated, so the later clean save
                                // depends on the draft's state before this routine touched it.
                                isdirty = docdraft.Dirty;

                                if (Program.CS.SEst.AggiornaDraft) {
                                    UpdateAllViewsInAllSheets(MyDraft);
                                }


                                Sheet MyDraftSheet = MyDraft.ActiveSheet;

                                // The background sheet tab setting is saved here and put back
                                // after the exports.
                                MyDraftWin = (SheetWindow)Program.FrPrincipale.Se_Application.ActiveWindow;
                                bakSheetTabs = MyDraftWin.DisplayBackgroundSheetTabs;
                                // The && operator means the revision check, and its dialog, only
                                // runs when the file name check passes.
                                if ((Program.PR.AvvisaNomeFileDiverso(numRimasti, MyDraft, ref azioneMsgNomeFileDiverso)) && (Program.PR.AvvisaRevisioneErrata(numRimasti, MyDraft, ref azioneMsgErrRevisione))) {

                                    bool arg = Program.PR.AvvisaFileNonAggiornato(numRimasti, MyDraft.FullName, ref azioneMsgNonAggiornato);
                                    if (!(azioneMsgErrRevisione == 3) & arg) {
                                        // VediPrintLivello is called once before the exports with
                                        // final argument true, and once after them with OggStampa
                                        // as its first argument.
                                        VediPrintLivello(false, 1, MyDraft, true);
                                        if (OggStampa) {
                                            numSalvest2d |= 0x1;
                                        }
                                        if ((percorsoInvioPartenza != "") & OggSalva) {
                                            if (Program.PR.Tmp_EstInvio2D_01) {
                                                // The draft is saved under its own Name; slots 0–2
                                                // pair each option flag with a folder index and the
                                                // FSave2D entry at the same index.
                                                numSalvest2d |= SalvaTavola_2D(docdraft, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 0, false, false), docdraft.Name, Program.CS.FSave2D[0]);
                                            }
                                            if (Program.PR.Tmp_EstInvio2D_02) {
                                                numSalvest2d |= SalvaTavola_2D(docdraft, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 1, false, false), docdraft.Name, Program.CS.FSave2D[1]);
                                            }
                                            if (Program.PR.Tmp_EstInvio2D_03) {
                                                numSalvest2d |= SalvaTavola_2D(docdraft, Program.FrPrincipale.SelPercorsoInvio(percorsoInvioPartenza, 2, false, false), docdraft.Name, Program.CS.FSave2D[2]);
                                            }
                                        }
                                        VediPrintLivello(OggStampa, 1, MyDraft, false);
                                    }
                                }

                                // Restored only when the linked file really is a draft.
                                if (docdraft.Type == DocumentTypeConstants.igDraftDocument) {
                                    MyDraftWin.DisplayBackgroundSheetTabs = bakSheetTabs;
                                }
                            }
                        }
                    }
                }

                // Unfolding every item from the draft runs only when a draft was opened in this
                // call and saving is enabled.
                if (Program.PR.Tmp_InvioSviluppoLista3D && Program.PR.Tmp_SviluppiTuttiItem && MyDraft != null && OggSalva) {
                    SviluppoDraftItem(numRimasti, MyDraft, percorsoInvioPartenza, ref azioneMsgNonAggiornato, ref azioneMsgNoSviluppo);
                }

                try {
                    // The clean save needs both counters non-zero, SalvaPulito set, a draft that
                    // was not dirty on opening, and VerificaNoDirty3D returning true; any failure
                    // here is ignored.
                    if ((docdraft != null) && ((numSalvest3d != 0) & (numSalvest2d != 0))) {
                        if (Program.CS.SEst.SalvaPulito) {
                            if (!isdirty) {
                                if (VerificaNoDirty3D(((DraftDocument)docdraft))) {
                                    Program.PR.UpdateAllViewsInAllSheets(((DraftDocument)docdraft));
                                    docdraft.Save();
                                }
                            }
                        }
                    }
                } catch {
                }

                // Temporary documents are closed here and again in finally.
                ChiudeTempDocumento(false);

                // An index of -1 means there is no list row to update.
                if ((index != -1)) {
                    Program.Azione.AttSalva3D = numSalvest3d == 0x1;
                    Program.Azione.AttSalva2D = numSalvest2d == 0x1;
                    Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(index, 3);
                    Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(index);
                    // For list type 2 the linked draft also has its own row, found by its
                    // lower-cased path, so that row is refreshed as well.
                    if (Program.PR.TipoLista == 2) {
                        string FileColl = FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(document.FullName), rev);
                        if (Program.FrPrincipale.FrMultiSP.BomItemIndexLista.ContainsKey(FileColl.ToLower())) {
                            int i;
                            Program.FrPrincipale.FrMultiSP.BomItemIndexLista.TryGetValue(FileColl.ToLower(), out i);
                            BomItem v;
                            Program.PR.BomItemsGlobal_.TryGetValue(FileColl.ToLower(), out v);
                            Program.FrPrincipale.FrMultiSP.AggiornaBomItemGlobal(v, 3);
                            Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(i);
                        }
                    }
                }

                if (displayalert) {
                    Program.FrPrincipale.Se_Application.DisplayAlerts = displayalert;
                }

            } catch {
                // Any exception marks both stages as failed; finally still closes temporary
                // documents and restores alerts.
                Program.Azione.ErrSalva3D = true;
                Program.Azione.ErrSalva2D = true;
                return 2;
            } finally {
                ChiudeTempDocumento(false);
                if (displayalert) {
                    Program.FrPrincipale.Se_Application.DisplayAlerts = displayalert;
                }
            }
            // Only bits above 0x1 count as errors.
            Program.Azione.ErrSalva3D = (numSalvest3d > 1);
            Program.Azione.ErrSalva2D = (numSalvest2d > 1);
            return (Program.Azione.ErrSalva2D | Program.Azione.ErrSalva3D) ? 2 : 0;

        }

        /// <summary>
        /// Prints through the document's first window after letting Solid Edge go idle and waiting
        /// 300 ms; any failure is ignored.
        /// </summary>
        public void PrintFile3D(SolidEdgeDocument document) {
            SolidEdgeFramework.Window Window = null;

            try {
                Window = (SolidEdgeFramework.Window)document.Windows.Item(1);

                Program.FrPrincipale.Se_Application.DoIdle();
                System.Threading.Thread.Sleep(300);
                object Scale = null;
                // Mode 0 gives a scale of 1.0. Mode 1 and any unlisted mode give a null scale.
                // Mode 2 treats RappScala[1] as a percentage, so 50 becomes 0.5.
                switch (ModalitaScala[1]) {
                    case 0:
                        Scale = Convert.ToDouble(1);
                        break;
                    case 1:
                        Scale = null;
                        break;
                    case 2:
                        Scale = Convert.ToDouble(RappScala[1]) / 100;
                        break;
                }

                // PaperOrient decides from the window size whether orientation 0 or 2 is passed to
                // PrintOut.
                if ((PaperOrient(Window.Width, Window.Height) == 0)) {
                    document.PrintOut(NomeStampante[1], CopieStampa[1], 0, PaperSize.RawKind, Scale, true, "", null, null, PrinteColorAsBlack[1], Type.Missing);
                } else {
                    document.PrintOut(NomeStampante[1], CopieStampa[1], 2, PaperSize.RawKind, Scale, true, "", null, null, PrinteColorAsBlack[1], Type.Missing);
                }
            } catch {
            }
        }

        /// <summary>
        /// For list types other than 2, the linked draft is resolved from the 3D key and the
        /// revision column of the row, and the draft's row is recoloured. For type 2 the row of the
        /// 3D key itself is recoloured. An index of -1 changes nothing.
        /// </summary>
        public void AggiornaColori(int index, string chiaveFile3D) {
            if ((Program.PR.TipoLista != 2)) {
                if (index == -1) {
                    return;
                }
                string FileColl = Program.PR.FileCollegatoEsist(true, chiaveFile3D, Program.FrPrincipale.FrMultiSP.LisElementi.Items[index].SubItems[ColonnaUsoRevisione(index)].Text);
                index = Program.FrPrincipale.FrMultiSP.IndiceListaOrd(FileColl);
                if ((index != -1)) {
                    Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(index);
                }
            } else {
                index = Program.FrPrincipale.FrMultiSP.IndiceListaOrd(chiaveFile3D);
                if ((index != -1)) {
                    Program.FrPrincipale.FrMultiSP.AggiornaColoreRiga(index);
                }
            }

        }

        /// <summary>
        /// Keeps Cerca_Dir_Rec most recent first, growing it by one until it reaches
        /// MaxDirectoryRec. After that the oldest entry drops off: with a limit of 3, adding "d" to
        /// ["a","b","c"] gives ["d","a","b"]. A blank name or a path already at the front changes
        /// nothing, and copies further down the list are not removed.
        /// </summary>
        public void AggiornaPercorsiRecenti(string fullname) {
            if (fullname.Trim() == "") {
                return;
            }

            if (Program.PR.Cerca_Dir_Rec.Count() == 0 || Program.PR.Cerca_Dir_Rec[0] != fullname) {
                // A limit of zero disables the list, so nothing is added.
                if (Program.CS.MaxDirectoryRec == 0) {
                    return;
                }
                if (Program.PR.Cerca_Dir_Rec.Count() < Program.CS.MaxDirectoryRec) {
                    Array.Resize(ref Program.PR.Cerca_Dir_Rec, Program.PR.Cerca_Dir_Rec.Count() + 1);
                }

                // The shift runs from the end so that each entry is copied before it is
                // overwritten.
                for (var i = Program.PR.Cerca_Dir_Rec.Count() - 1; i > 0; i -= 1) {
                    Program.PR.Cerca_Dir_Rec[i] = Program.PR.Cerca_Dir_Rec[i - 1];
                }

                Program.PR.Cerca_Dir_Rec[0] = fullname;
            }
        }
    }
}
