/*
 * Builds a series of models from the table in Serie, one model per column from index 3. For each
 * column the open source document is saved as a copy under the name in row 0 and reopened. Each
 * later row of that column then sets a dimension, a variable (optionally scaled) or a document
 * property, using the value held in layer 1. When Serie_SalvaDraft is on, the source's linked
 * draft is copied next to each new model and opened so it is saved or closed together with it. The
 * field fermaIterazione and the four counters passed by ref to SalvaInvioSerie and
 * Azione_SalvaChiudiFile are the shared stop state, checked after every column.
 */
#nullable disable
using System;

namespace RaldeRo
{
    public partial class FrmSerie : System.Windows.Forms.Form
    {
        #region "Metodi"
        /// <summary>
        /// percorso is the folder that receives the new files and est the extension appended to
        /// each name; rev3D is trimmed and passed to FileCollegatoEsist, and passed as is to
        /// FileDraftCollegato, when the linked draft paths are resolved.
        /// </summary>
        private void AzioneColonne(string percorso, string est, string rev3D)
        {
            //************************************************************
            //************ Eseguo la serie di file per colonne ***********
            //************************************************************
            int colorrc = 0;
            // The four counters start at 0 and change only through ref in SalvaInvioSerie and
            // Azione_SalvaChiudiFile; the check at the end of each column stops the series as soon
            // as any of them is 3.
            int colorrd = 0;
            int colorrm = 0;
            int colorrp = 0;

            // si and sv are declared outside the loop, so each processed column reassigns them for
            // the copy it has just opened.
            SolidEdgeFramework.VariableList si = null;
            SolidEdgeFramework.Variables sv = null;

            // These are dynamic so that calls such as Value, Properties, Item, Count and Recompute
            // are bound at run time, which is what the Microsoft.CSharp reference supports.
            dynamic oVariabileSE = null; //double
            dynamic oProprietaSE = null; //stringhe
            dynamic oProprietaSEP = null;
            dynamic oDocumentoSE = null;

            // dtd is filled by ApreDraftCollegato through ref and tested with "is object" before
            // the stop path closes it.
            SolidEdgeDraft.DraftDocument dtd = null;

            bool chiudidratacollegatotemp;

            fermaIterazione = false; //Ogni avvio sarà da 0, non è in iterazione in questo punto

            // This form stays hidden while FrAttesa shows progress; every path out of the method
            // reaches the lines that hide FrAttesa and show the form again.
            Visible = false;

            Program.FrAttesa.Show();
            Program.FrAttesa.TxProcesso(true, false, -1, false);
            // The preliminary save of the source runs only when both flags are true; the source is
            // activated first so that SalvaInvioSerie works on it, and it may already set a
            // counter that the first end-of-column check acts on.
            if ((Program.PR.Serie_SalvaInvio & Program.PR.Serie_SalvaInvioAttivo))
            {
                Program.FrAttesa.TxProcesso(false, false, 0, true, document_.FullName + TX_SALVATAGGI_INVIO);
                document_.Activate();
                SalvaInvioSerie(document_, ref colorrc, ref colorrd, ref colorrm, ref colorrp);
            }

            //Suppongo di avere almeno 2 righe di esportazione
            for (int i = 3, loopTo = Serie.GetLength(1) - 1; i <= loopTo; i++)
            {
                // The key check runs before any file of the column is written, so a stop here
                // leaves the previous column's output as the last one.
                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                {
                    fermaIterazione = true;
                    break;
                }

                int risp = 0;
                // The name comes from row 0 of the column; for example, percorso Out, name A1 and
                // est .par give Out\A1.par, while the draft default would be Out\A1.dft.
                string nomeFile = percorso + @"\" + Serie[0, i, 0] + est;
                string draftalmodel = percorso + @"\" + Serie[0, i, 0] + ".dft";
                // draftcollegato is resolved from the source document's name, so every model in
                // the series receives a copy of the same source draft.
                string draftcollegato = Program.PR.FileCollegatoEsist(true, Program.PR.FILTRANOMEFILE(document_.FullName), rev3D.Trim());

                // A column is processed only when AttivaDocumento returns false for the target
                // path; otherwise it is skipped, and only the stop check at the end runs.
                if ((!Program.PR.AttivaDocumento(nomeFile)))
                {

                    // The question is asked only when overwrite warnings are on and the target
                    // exists; in every other case risp stays 0 and the column is processed.
                    if ((Program.PR.Serie_AvvSovrascrivi && System.IO.File.Exists(nomeFile)))
                    {
                        risp = MsgFormSelect.MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_021, Program.NewLine(Program.LI.Msg_Text_022_1) + System.IO.Path.GetFileName(nomeFile) + Program.NewLine(Program.LI.Msg_Text_022_2), 2, 0, Program.LI.Si, Program.LI.No, Program.LI.Annulla, "");
                    }

                    // risp 0 processes the column, 2 leaves the whole series, and any other answer
                    // skips just this column.
                    if (risp == 0)
                    {
                        dynamic copiaAperta = null;
                        SolidEdgeDraft.DraftDocument draftAperto = null;
                        try
                        {
                            if ((Program.PR.Serie_SalvaDraft))
                            {
                                draftalmodel = Program.PR.FileDraftCollegato(nomeFile, rev3D);

                                // The draft is copied only when the source's linked draft exists.
                                // An existing target draft is deleted first, because File.Copy
                                // without the overwrite flag throws when the destination is
                                // already there.
                                if (System.IO.File.Exists(draftcollegato))
                                {
                                    if (System.IO.File.Exists(draftalmodel))
                                    {
                                        System.IO.File.Delete(draftalmodel);
                                    }
#pragma warning disable CA1416
                                    System.IO.File.Copy(draftcollegato, draftalmodel);
#pragma warning restore CA1416
                                    Program.PR.ApreDraftCollegato(draftalmodel, ref dtd, false);
                                    draftAperto = dtd;
                                }
                            }

                            // Alerts stay off only for the work on this column; the finally block
                            // turns them back on even after a break or an exception.
                            Program.FrPrincipale.Se_Application.DisplayAlerts = false;
                            Program.FrAttesa.TxProcesso(false, false, 0, true, nomeFile);

                            // document_ stays open as the unchanged source for the next column,
                            // and its type is read because the copy has the same type.
                            document_.SaveCopyAs(nomeFile); //Salvo con un altro nome
 
                            SolidEdgeFramework.DocumentTypeConstants doctype = document_.Type;
                            // The code relies on the newly opened copy becoming the
                            // ActiveDocument, which is then cast and used for every later change.
                            Program.PR.ApreDocumento(nomeFile, false);

                            //recupero le istanze di documento
                            SolidEdgeFramework.SolidEdgeDocument sdd = (SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument;
                            copiaAperta = sdd;

                            // Only part and sheet-metal documents assign oDocumentoSE and sv; both
                            // types expose Variables, which is queried just below.
                            switch (doctype)
                            {
                                case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                                    {
                                        oDocumentoSE = (SolidEdgePart.PartDocument)sdd;
                                        sv = (SolidEdgeFramework.Variables)((SolidEdgePart.PartDocument)sdd).Variables;
                                        break;
                                    }

                                case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                    {
                                        oDocumentoSE = (SolidEdgePart.SheetMetalDocument)sdd;
                                        sv = (SolidEdgeFramework.Variables)((SolidEdgePart.SheetMetalDocument)sdd).Variables;
                                        break;
                                    }
                            }

                            //variabili
                            si = (SolidEdgeFramework.VariableList)sv.Query("*", SolidEdgeConstants.VariableNameBy.seVariableNameByBoth, SolidEdgeConstants.VariableVarType.SeVariableVarTypeBoth, Type.Missing);

                            // si comes from a query for "*" across both name kinds and both
                            // variable types, and DatiVariabili.Indice from variabili_SE indexes
                            // into it. Rows start at 1 because row 0 holds the file names.
                            for (int j = 1, loopTo1 = Serie.GetLength(0) - 1; j <= loopTo1; j++)
                            {
                                // A stop inside the rows sets fermaIterazione, so the thumbnail
                                // and recompute steps are skipped and the copy is closed without
                                // saving.
                                if (Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione))
                                {
                                    fermaIterazione = true;
                                    break;
                                }

                                // Column 0 of each row holds the type text and column 1 the name
                                // text, both in layer 0; the value for this file is in layer 1 of
                                // column i.
                                string ese = Serie[j, 0, 0];
                                string valoreasegnare = Serie[j, 1, 0];

                                // When the name contains "]", a prefix as long as "[N] " (four
                                // characters) is removed; for example "[N] L1" becomes "L1".
                                if (valoreasegnare.IndexOf("]") != -1)
                                {
                                    valoreasegnare = valoreasegnare.Substring(("[N] ").Length);
                                }

                                // Only the text before the first SIMBOLO_UGUALE is kept, giving
                                // the key used for variabili_SE and proprieta_SE.
                                valoreasegnare = Program.Left(valoreasegnare, valoreasegnare.IndexOf(SIMBOLO_UGUALE));

                                // Appending " [" guarantees that IndexOf finds a match, so tipo is
                                // the text before the first " [", or the whole cell when it has
                                // none: "D [mm]" gives "D", and "D" stays "D".
                                string sso = ese + " [";
                                string tipo = Program.Left(sso, sso.IndexOf(" ["));



                                if (tipo == TYPE_OPERANDO[0])
                                {
                                    variabili_SE.TryGetValue(valoreasegnare, out DatiVariabili v);
                                    oVariabileSE = si.Item(v.Indice);

                                    ((SolidEdgeFrameworkSupport.Dimension)oVariabileSE).Value = Convert.ToDouble(Serie[j, i, 1]);
                                }
                                else if (tipo == TYPE_OPERANDO[1])
                                {
                                    // Rows of this type are written through the late-bound Value
                                    // property of the list item found at vf.Indice.
                                    variabili_SE.TryGetValue(valoreasegnare, out DatiVariabili vf);
                                    oVariabileSE = si.Item(vf.Indice);

                                    // When ConScala is false, the table value is multiplied by
                                    // fattoreCon; for example, 10 with a fattoreCon of 0.001 gives
                                    // 0.01.
                                    if (vf.ConScala)
                                    {
                                        oVariabileSE.Value = Convert.ToDouble(Serie[j, i, 1]); //SE in RAW assegnazione diretta
                                    }
                                    else
                                    {
                                        oVariabileSE.Value = (Convert.ToDouble(Serie[j, i, 1]) * fattoreCon); //Valore da applicare con fattore di conversione
                                    }
                                }
                                else if (tipo == TYPE_OPERANDO[2])
                                {
                                    //Determino se è di SE o custom, opero di conseguenza
                                    proprieta_SE.TryGetValue(valoreasegnare, out DatiProprieta pf);

                                    // Titolo, Oggetto, Autore, ParoleChiave and Commenti go to
                                    // SummaryInformation; Categoria, Manager and Azienda go to
                                    // DocumentSummaryInformation; DocumentNumber, Revision and
                                    // ProjectName go to ProjectInformation. Each receives the
                                    // table string, and a name that matches none of them changes
                                    // nothing.
                                    if ((!pf.Custom))
                                    {
                                        if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Titolo)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("SummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Titolo);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Oggetto)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("SummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Oggetto);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Autore)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("SummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Autore);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.ParoleChiave)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("SummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.ParoleChiave);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Commenti)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("SummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Commenti);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Categoria)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("DocumentSummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Categoria);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Manager)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("DocumentSummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Manager);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Azienda)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("DocumentSummaryInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Azienda);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.DocumentNumber)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("ProjectInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.DocumentNumber);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.Revision)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("ProjectInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.Revision);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                        else if (valoreasegnare == ControlSaveDL.ControlSave.PropertySets.ProjectName)
                                        {
                                            oProprietaSE = oDocumentoSE.Properties("ProjectInformation");

                                            oProprietaSEP = oProprietaSE.Item(ControlSaveDL.ControlSave.PropertySets.ProjectName);
                                            oProprietaSEP.Value = Serie[j, i, 1];
                                        }
                                    }
                                    else
                                    {
                                        //Dovrebbe essere una proprietà custom di Solid Edge
                                        int indiceCustom = 1;
                                        // The Custom set is scanned by name, with indiceCustom
                                        // moving in step with k. The first match is written and
                                        // ends the scan, and when no name matches the document is
                                        // left unchanged.
                                        oProprietaSE = oDocumentoSE.Properties("Custom"); //Direttamente usata quella specifica

                                        for (int k = 1; k <= oProprietaSE.Count; k++)
                                        {
                                            if (oProprietaSE.Item(indiceCustom).Name == valoreasegnare)
                                            {
                                                oProprietaSEP = oProprietaSE.Item(indiceCustom);

                                                switch ((int)oProprietaSEP.Type)
                                                {
                                                    case 3:
                                                    case 5:
                                                        {
                                                            oProprietaSEP.Value = Convert.ToDouble(Serie[j, i, 1]);
                                                            break;
                                                        }

                                                    default:
                                                        {
                                                            oProprietaSEP.Value = Serie[j, i, 1];

                                                            break;
                                                        }
                                                }

                                                break;
                                            }

                                            indiceCustom += 1;
                                        }
                                    }
                                }
                            }

                            // The thumbnail update and the recompute run only for a copy whose
                            // rows were all applied; both document types take the same late-bound
                            // Recompute call.
                            if (!fermaIterazione)
                            {
                                //Sistemo anche l'anteprima in SE
                                Program.FrPrincipale.Se_Application.StartCommand(SolidEdgeFramework.SolidEdgeCommandConstants.seThumbnailUpdate);

                                switch (doctype)
                                {
                                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                                        {
                                            oDocumentoSE.Recompute();
                                            break;
                                        }

                                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                                        {
                                            oDocumentoSE.Recompute();
                                            break;
                                        }
                                }

                                System.Threading.Thread.Sleep(150);
                                Program.FrPrincipale.Se_Application.DoIdle(); //Serve per dare tempo all'anteprima 3d di essere applicata una volta SEMBRA FUNZIONARE
                            }

                            //I salvataggi come esci variano da documento a documento
                            //Lamiera e Part sono uguali come il draft, ASM no.
                            chiudidratacollegatotemp = (fermaIterazione || Program.PR.TerminaAzione(Program.CS.TastoKeyOpLunga, Program.CS.SEst.NascondiElaborazione));

                            // TerminaAzione is checked once more, so a key pressed during the
                            // recompute also stops the series. In that case the draft and the copy
                            // are closed through ChiudiDocumento instead of being saved, and break
                            // leaves the column loop at once.
                            if (chiudidratacollegatotemp)
                            {
                                fermaIterazione = true;
                                if ((Program.PR.Serie_SalvaDraft && dtd is object))
                                {
                                    ChiudiDocumento(dtd);
                                }

                                ChiudiDocumento(oDocumentoSE);

                                break;
                            }
                            else
                            {
                                // Azione_SalvaChiudiFile receives the model, the draft and the
                                // target name, and it updates the four counters that the
                                // end-of-column check reads.
                                Azione_SalvaChiudiFile(oDocumentoSE, dtd, nomeFile, ref colorrc, ref colorrd, ref colorrm, ref colorrp);
                            }
                        }
                        catch
                        {
                            // Any exception in the column shows an error naming the file, and the
                            // series then goes on to the next column unless the end check stops
                            // it.
                            MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_100, Program.NewLine(Program.LI.Msg_Text_104_1) + System.IO.Path.GetFileName(nomeFile) + Program.NewLine(Program.LI.Msg_Text_104_2), 3, 1, Program.LI.Ok, "", "", "");
                            ChiudiCopiaAperta(draftAperto, copiaAperta);
                        }
                        finally
                        {
                            Program.FrPrincipale.Se_Application.DisplayAlerts = true;
                        }

                        //fine del try catch finalmente
                    }
                    else if (risp == 2)
                    {
                        break;
                    }
                }

                // The non-short-circuit OR evaluates every condition; the loop ends on a stop
                // request or when any counter has reached 3.
                if (fermaIterazione | colorrc == 3 | colorrd == 3 | colorrm == 3 | colorrp == 3)
                {
                    break;
                }
            }

            // This line is reached after every break as well as after the last column, so the wait
            // window always closes and the form reappears.
            Program.FrAttesa.Hide();
            Visible = true;
        }
        #endregion
    }
}
