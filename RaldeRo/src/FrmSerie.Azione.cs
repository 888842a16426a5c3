/*
 * Validates a grid of per-variant values for the open part or sheet-metal document, then hands the
 * work to the routines that save the variants. Azione drives the run: it picks column mode or
 * increment mode from CheIncremento and has the matching ProcessaDatiGriglia_ method compute every
 * cell into layer 1 of the Serie array, updating the Temp and New fields held in variabili_SE and
 * proprieta_SE as it goes. Only if that succeeds does it read the document's file name and
 * extension, check the active document and the target folder, and call AzioneColonne or
 * AzioneIncremento. In a cell mask a leading @ stands for the document's original value and @@ for
 * the running value, and the failing row and column come back through ref parameters so Azione can
 * move the grid cursor to that cell.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Printing;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// Runs one whole series and returns false, after showing a message, at the first check
        /// that fails. The checks run in this order: the grid does not compute, the document cannot
        /// be read, the user declines to go on with a document that is not the active one, or the
        /// folder is missing. Returns true once the saving routine for the chosen mode has been
        /// called. The grid is computed before any document or folder check, so a formula error is
        /// reported even when the folder is also wrong.
        /// </summary>
        private bool Azione()
        {

            int rr = 0;
            // Starting cursor column for an error report. The column method overwrites it through
            // ref with the failing formula column. The increment method never changes it, so in
            // increment mode the cursor lands on column 2, the column of the increment ranges.
            int colonna = (CheIncremento.Checked == true) ?  2 : 0;

            // Must be read before either ProcessaDatiGriglia_ method runs, since both use it to
            // decide how many passes each column or step gets and when computed values are copied
            // into the New fields.
            aggiornaTipi = ComAggiornaTipi.SelectedIndex;

            bool esitoCheck;
            if (CheIncremento.Checked == false)
            {
                // On failure the ref arguments come back pointing at the failing Serie row and
                // formula column.
                esitoCheck = ProcessaDatiGriglia_Colonne(ref rr, ref colonna);
            }
            else
            {
                // An empty or zero quantity is rejected here because it is the number of steps the
                // increment loop will run.
                if (TexQuantita.Text.Trim() == "" || Convert.ToInt32(TexQuantita.Text) == 0)
                {
                    MsgFormSelect.MsgSelect.Msg(this.TopMost ? this : null, Program.LI.Msg_Titolo_108,
                        Program.NewLine(Program.LI.Msg_Text_125), 3, 1, Program.LI.Ok, "", "", "");
                    TexQuantita.Focus();
                    return false;
                }
                esitoCheck = ProcessaDatiGriglia_Incremento(ref rr, ref colonna);
            }

            if (esitoCheck == false)
            {
                MsgFormSelect.MsgSelect.Msg(this.TopMost ? this : null, Program.LI.Msg_Titolo_102,
                    Program.NewLine(Program.LI.Msg_Text_106), 3, 1, Program.LI.Annulla, "", "", "");

                // rr is 0 when the failure names no row, because the catch handlers reset it after
                // a completed row loop. colonna can equal the Serie column count after a finished
                // column loop, so both guards keep the cursor move inside the grid.
                if (rr != 0 & colonna < DgvMatrice.Columns.Count)
                {
                    if (PanEdit.Visible)                            // chiude edit se attivo
                    {
                        GestioneEdit(true, -1);                     // per poter portare il cursore in altra cella
                        PanEdit.Visible = false;
                        RicTexEdit.Text = "";
                        RicTexEdit.Tag = -1;
                    }
                    // The cursor uses rr - 1 because the processing loops skip Serie row 0, so
                    // Serie row 4 is shown as grid row 3.
                    DgvMatrice.CurrentCell = DgvMatrice[colonna, rr - 1];
                }

                return false;
            }

            string type = "";
            string fileName = "";

            // dynamic lets the FullName comparison further down work for either document type
            // without another cast.
            dynamic oDoc = null;
            try
            {
                // Only part and sheet-metal documents set the file name and the extension, and
                // both are handed to the saving routine along with the folder.
                switch (document_.Type)
                {
                    case SolidEdgeFramework.DocumentTypeConstants.igPartDocument:
                        oDoc = (SolidEdgePart.PartDocument)document_;
                        // The base name for the variants is the Revision_Name item of the
                        // document's Revision_Type property set.
                        fileName = ((SolidEdgePart.PartDocument)oDoc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                        type = ".par";
                        break;

                    case SolidEdgeFramework.DocumentTypeConstants.igSheetMetalDocument:
                        oDoc = (SolidEdgePart.SheetMetalDocument)document_;
                        fileName = ((SolidEdgePart.SheetMetalDocument)oDoc).Properties(Program.CS.Revision_Type).Item(Program.CS.Revision_Name).Value;
                        type = ".psm";
                        break;
                }
            }
            catch
            {
                // Any failure while reading the document lands here, and the message shown depends
                // on whether Solid Edge still has any document open.
                if (Program.FrPrincipale.Se_Application.Documents.Count == 0)
                {
                    MsgFormSelect.MsgSelect.Msg(this.TopMost ? this : null, Program.LI.Msg_Titolo_069,
                    Program.NewLine(Program.LI.Msg_Text_107), 3, 1, Program.LI.Annulla, "", "", "");
                }
                else
                {
                    MsgFormSelect.MsgSelect.Msg(this.TopMost ? this : null, Program.LI.Msg_Titolo_103,
                    Program.NewLine(Program.LI.Msg_Text_116), 3, 1, Program.LI.Annulla, "", "", "");
                }
                return false;
            }

            // When the form's document is not the active one the user is asked. A reply of 1 stops
            // the run, and any other reply lets it go on with the form's document.
            if (oDoc.FullName != ((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.ActiveDocument).FullName)
            {
                if (MsgFormSelect.MsgSelect.Msg(this.TopMost ? this : null, Program.LI.Msg_Titolo_083,
                    Program.NewLine(Program.LI.Msg_Text_108), 2, 1, Program.LI.Continua, Program.LI.Annulla, "", "") == 1)
                    return false;
            }

            // The target folder must already exist; it is not created here.
            string sPercorso = TexPercorso.Text;
            if (Directory.Exists(sPercorso) == false)
            {
                MsgFormSelect.MsgSelect.Msg(Program.LI.Msg_Titolo_088, Program.NewLine(Program.LI.Msg_Text_088), 3, 1, Program.LI.Ok, "", "", "");
                return false;
            }

            // The same checkbox that chose the processing method chooses the saving routine, so
            // the values computed above are used by the matching mode.
            if (CheIncremento.Checked == false)
            {
                AzioneColonne(sPercorso, type, fileName);
            }
            else
            {
                AzioneIncremento(sPercorso, type, fileName);
            }
            return true;
        }

        /// <summary>
        /// Computes every formula column, row by row, into layer 1 of Serie and into the Temp
        /// fields (and, depending on aggiornaTipi, the New fields) of each variable or property.
        /// riga and colonna are the ref loop counters, so after a failure they still point at the
        /// offending cell. Returns false on a failed cell or on any exception.
        /// </summary>
        private bool ProcessaDatiGriglia_Colonne(ref int riga, ref int colonna)
        {
            string valoreCompleto;
            string valoreTemp;
            DatiVariabili DatiCor_;
            DatiProprieta PropCor_;

            bool err = false;
            // rigaIncremento is cleared and sized to one entry per Serie row, so state left by an
            // earlier run cannot carry over.
            Array.Clear(rigaIncremento, 0, rigaIncremento.Length);
            Array.Resize(ref rigaIncremento, Serie.GetLength(0));

            try
            {
                // Formula columns start at 3, because columns 0 to 2 of Serie hold the row type,
                // the name and the increment range.
                for (colonna = 3; colonna < Serie.GetLength(1); colonna++)
                {
                    // With aggiornaTipi 1 a second pass runs over the same column after all its
                    // rows are computed, copying the Temp results into the New fields. With 2 that
                    // copy happens row by row inside the first pass. With any other value this
                    // method leaves the New fields alone.
                    for (int cont = 0; cont < (aggiornaTipi == 1 ? 2 : 1); cont++)
                    {
                        for (riga = 1; riga < Serie.GetLength(0); riga++)
                        {
                            string tipo;
                            string nomeVarPro;
                            bool testoCustom = false;

                            // Appending " [" guarantees the search finds a match, so the type
                            // keeps only the text before its first " [", and a type without one
                            // keeps its whole text.
                            tipo = Serie[riga, 0, 0];                                 // tipo riga (variabile - is comment - macro)
                            tipo += " [";
                            tipo = Program.Left(tipo, tipo.IndexOf(" ["));

                            // A name containing ] marks a custom property. Its four-character "[N]
                            // " prefix is cut off, then the name is trimmed at SIMBOLO_UGUALE,
                            // leaving the key used in variabili_SE or proprieta_SE.
                            nomeVarPro = Serie[riga, 1, 0];                           // "Length = "
                            if (nomeVarPro.IndexOf("]") != -1)                        // identifica se è proprietà custom
                            {
                                testoCustom = true;
                                nomeVarPro = nomeVarPro.Substring("[N] ".Length);
                            }
                            nomeVarPro = Program.Left(nomeVarPro, nomeVarPro.IndexOf(SIMBOLO_UGUALE));

                            // Pass 0 computes the cell, and the row kind picks one of three
                            // branches: variables (neither TYPE_OPERANDO[2] nor containing
                            // SIMBOLO_P_CUSTOM), numeric custom properties, and all other text or
                            // file-name properties.
                            if (cont == 0)
                            {
                                if (tipo != TYPE_OPERANDO[2] && tipo.IndexOf(SIMBOLO_P_CUSTOM) == -1)            // variabili
                                {
                                    variabili_SE.TryGetValue(nomeVarPro, out DatiCor_);
                                    // Values are multiplied by fattoreCon before the mask is
                                    // evaluated and divided by it afterwards. For example, with
                                    // fattoreCon 10 a stored 2.5 is offered as 25, and a result of
                                    // 30 is kept as 3.
                                    valoreCompleto = Convert.ToString(DatiCor_.Valore * fattoreCon);
                                    valoreTemp = Convert.ToString(DatiCor_.ValoreTempVar * fattoreCon);

                                    // valoreCompleto is the document's original value and
                                    // valoreTemp is the previous column's result, which
                                    // ProcessaColonnaVariabile replaces with this column's result.
                                    // Columns therefore chain left to right through ValoreTempVar.
                                    err = !ProcessaColonnaVariabile(riga, colonna, tipo, valoreCompleto, ref valoreTemp);

                                    DatiCor_.ValoreTempVar = Convert.ToDouble(valoreTemp) / fattoreCon;
                                    if (aggiornaTipi == 2)
                                    {
                                        DatiCor_.ValoreNewVar = DatiCor_.ValoreTempVar;
                                    }
                                    variabili_SE[nomeVarPro] = DatiCor_;
                                }
                                else if (testoCustom == true)                                                               // testo double custom
                                {
                                    // Numeric custom properties go through the same numeric
                                    // builder as variables, but their Temp value is stored without
                                    // fattoreCon scaling.
                                    proprieta_SE.TryGetValue(nomeVarPro, out PropCor_);
                                    valoreTemp = PropCor_.ValoreTempPro;
                                    valoreCompleto = PropCor_.Valore;

                                    err = !ProcessaColonnaVariabile(riga, colonna, tipo, valoreCompleto, ref valoreTemp);

                                    PropCor_.ValoreTempPro = valoreTemp;
                                    if (aggiornaTipi == 2)
                                    {
                                        PropCor_.ValoreNewPro = valoreTemp;
                                    }
                                    proprieta_SE[nomeVarPro] = PropCor_;
                                }
                                else                                                                                      // testo e file_name property
                                {
                                    // Text properties start from ValoreNewPro, and the original
                                    // value is wrapped in quotes so a formula can use it as a
                                    // string literal. The quotes are stripped again before the
                                    // result is stored.
                                    proprieta_SE.TryGetValue(nomeVarPro, out PropCor_);
                                    valoreTemp = PropCor_.ValoreNewPro;
                                    valoreCompleto = "\"" + PropCor_.Valore + "\"";

                                    err = !ProcessaColonnaProprieta(riga, colonna, tipo, valoreCompleto, ref valoreTemp);

                                    PropCor_.ValoreTempPro = valoreTemp.Replace("\"", "");
                                    if (aggiornaTipi == 2)
                                    {
                                        PropCor_.ValoreNewPro = PropCor_.ValoreTempPro;
                                    }
                                    proprieta_SE[nomeVarPro] = PropCor_;
                                }
                            }
                            else        // variabili e test new value
                            {
                                // Pass 1 runs only when aggiornaTipi is 1 and promotes the Temp
                                // values computed in pass 0 to the New fields, with quotes removed
                                // for properties.
                                if (tipo != TYPE_OPERANDO[2] && tipo.IndexOf(SIMBOLO_P_CUSTOM) == -1)
                                {
                                    variabili_SE.TryGetValue(nomeVarPro, out DatiCor_);
                                    DatiCor_.ValoreNewVar = Convert.ToDouble(DatiCor_.ValoreTempVar);
                                    variabili_SE[nomeVarPro] = DatiCor_;
                                }
                                else
                                {
                                    proprieta_SE.TryGetValue(nomeVarPro, out PropCor_);
                                    PropCor_.ValoreNewPro = PropCor_.ValoreTempPro.Replace("\"", "");
                                    proprieta_SE[nomeVarPro] = PropCor_;
                                }
                            }
                            // A failed cell stops all three loops at once, leaving riga and
                            // colonna on it.
                            if (err == true)
                                break;
                        }
                        if (err == true)
                            break;
                    }
                    if (err == true)
                        break;
                }

            }
            catch
            {
                // An exception after a row loop has run to its end leaves riga past the last row.
                // It is reset to 0 so Azione does not try to select a cell.
                if (riga == Serie.GetLength(0) & err == false)
                {
                    riga = 0;
                }
                return false;
            }
            return !err;
        }
        /// <summary>
        /// Checks the increment ranges in column 2 for every step q, from 0 to the requested
        /// quantity minus one. Each row's range entries pass through the increment helpers and
        /// FormuleRigaIncrementoCost, and the Temp and New fields are updated much as in the column
        /// method. Per-row state lives in rigaIncremento (tipoAzione, attivo, numFile) and in cost,
        /// and it persists from one step to the next. riga comes back by ref so Azione can point at
        /// the failing row; colonna is never changed.
        /// </summary>
        private bool ProcessaDatiGriglia_Incremento(ref int riga, ref int colonna)
        {
            string valoreCompleto = "";
            string valoreTemp = "";
            DatiVariabili DatiCor_;
            DatiProprieta PropCor_;

            bool err = false;
            Array.Clear(rigaIncremento, 0, rigaIncremento.Length);
            Array.Resize(ref rigaIncremento, Serie.GetLength(0));
            // Holds one character per grid row, with Serie row r at index r - 1. A row shows a dot
            // while its range still has entries to use and an x once the range is exhausted.
            string actAttivo = new string('.', Serie.GetLength(0) - 1);
            // cost holds one DatiSerie per Serie row and is passed by ref to
            // FormuleRigaIncrementoCost on every step, so whatever it stores carries over between
            // steps.
            DatiSerie[] cost = new DatiSerie[Serie.GetLength(0)];
            int qMax = Convert.ToInt32(TexQuantita.Text);

            // Controllo colonne con fomule, azioni

            try
            {
                // Each q is one step of the series, and qMax was already checked as non-zero in
                // Azione.
                for (int q = 0; q < qMax; q++)
                {
                    for (int cont = 0; cont < (aggiornaTipi == 1 ? 2 : 1); cont++)
                    {
                        for (riga = 1; riga < Serie.GetLength(0); riga++)
                        {
                            string[] rangeTemp;

                            // Column 2 holds the row's range as semicolon-separated entries, one
                            // per step, and a single value gives a one-entry array. For example,
                            // 10;20;30 gives entry 0 to step 0, entry 1 to step 1 and entry 2 to
                            // step 2.
                            if ((Serie[riga, 2, 0] ?? "").IndexOf(";") != -1)
                            {
                                rangeTemp = Serie[riga, 2, 0].Split(';');
                            }
                            else
                            {
                                rangeTemp = new string[1];
                                rangeTemp[0] = Serie[riga, 2, 0] ?? "";
                            }

                            string tipo;
                            string nomeVarPro;
                            bool testoCustom = false;

                            tipo = Serie[riga, 0, 0];                                 // tipo riga (variabile - is comment - macro)
                            tipo += " [";
                            tipo = Program.Left(tipo, tipo.IndexOf(" ["));

                            nomeVarPro = Serie[riga, 1, 0];                           // "Length = "
                            if (nomeVarPro.IndexOf("]") != -1)                        // identifica se è proprietà custom
                            {
                                testoCustom = true;
                                nomeVarPro = nomeVarPro.Substring("[N] ".Length);
                            }
                            nomeVarPro = Program.Left(nomeVarPro, nomeVarPro.IndexOf(SIMBOLO_UGUALE));

                            // Rows are visited while any row still has a dot. After that, only
                            // rows whose attivo is non-zero are visited.
                            if (actAttivo.IndexOf(".") != -1 | rigaIncremento[riga].attivo != 0)
                            {
                                // Once a row has become an action at step numFile, its > entry
                                // must be the last entry of its range. A range of three entries
                                // whose second starts with > gets numFile 1, and since 3 is more
                                // than 2 the row fails on its next visit.
                                if (rigaIncremento[riga].attivo == 2 & rangeTemp.Length > rigaIncremento[riga].numFile + 1)
                                {
                                    err = true;
                                    break;
                                }

                                if (!err)
                                {
                                    // A row is computed while the current step still has an entry
                                    // for it, whenever its first entry starts with >, and whenever
                                    // attivo is set; otherwise it is marked x. With the range
                                    // 10;20 and a quantity of 4, steps 0 and 1 compute the row and
                                    // step 2 marks it.
                                    if (q < rangeTemp.Count() | rangeTemp[0].IndexOf(">") == 0 | rigaIncremento[riga].attivo != 0)
                                    {
                                        if (cont == 0)
                                        {
                                            // Layer 1 of column 2, split with a trailing semicolon
                                            // so the result always has at least two entries, is
                                            // the list handed to FormuleRigaIncrementoCost.
                                            string[] cosTemp = (Serie[riga, 2, 1] + ";").Split(';');

                                            // The first time the current entry starts with >, the
                                            // row becomes an action and numFile records the step.
                                            // rangeTemp is cut or padded to q + 2 entries for this
                                            // visit only, since it is rebuilt from Serie on every
                                            // row visit, and Array.Resize pads with null.
                                            if ((rigaIncremento[riga].tipoAzione == 0 && rangeTemp[q].IndexOf(">") == 0))
                                            {
                                                Array.Resize(ref rangeTemp, q + 2);
                                                rigaIncremento[riga].tipoAzione = 2;        // 0 = off ; 1 = formula ; 2 = azione
                                                rigaIncremento[riga].attivo = 2;            // 0 = off ; 1 = on      ; 2 = avviso fine
                                                rigaIncremento[riga].numFile = q;           // se attivo - numero della volta che è stata attivata
                                            }

                                            if (tipo != TYPE_OPERANDO[2] && tipo.IndexOf(SIMBOLO_P_CUSTOM) == -1)            // variabili
                                            {
                                                variabili_SE.TryGetValue(nomeVarPro, out DatiCor_);
                                                valoreCompleto = Convert.ToString(DatiCor_.Valore * fattoreCon);
                                                // Unlike the column method, each step starts from
                                                // ValoreNewVar, so whether steps build on one
                                                // another depends on aggiornaTipi copying results
                                                // into the New fields.
                                                valoreTemp = Convert.ToString(DatiCor_.ValoreNewVar * fattoreCon);

                                                // Rows whose constant formulas are active
                                                // (tipoAzione 1 and attivo 1) skip the increment
                                                // helper. Any row with tipoAzione 1 then goes
                                                // through FormuleRigaIncrementoCost with the same
                                                // valoreTemp.
                                                if (!(rigaIncremento[riga].tipoAzione == 1 && rigaIncremento[riga].attivo == 1))        // non processa variabile per formule cost attive
                                                    err = !ProcessaIncrementoVariabile(riga, q, rangeTemp, tipo, nomeVarPro, valoreCompleto, ref valoreTemp);
                                                if (rigaIncremento[riga].tipoAzione == 1)
                                                    err = !FormuleRigaIncrementoCost(q, riga, tipo, ref cosTemp, ref cost, ref valoreTemp);

                                                DatiCor_.ValoreTempVar = Convert.ToDouble(valoreTemp) / fattoreCon;
                                                if (aggiornaTipi == 2)
                                                {
                                                    DatiCor_.ValoreNewVar = DatiCor_.ValoreTempVar;
                                                }
                                                variabili_SE[nomeVarPro] = DatiCor_;
                                            }
                                            else if (testoCustom == true)                                                               // testo double custom
                                            {
                                                proprieta_SE.TryGetValue(nomeVarPro, out PropCor_);
                                                valoreTemp = PropCor_.ValoreNewPro;
                                                valoreCompleto = PropCor_.Valore;

                                                if (!(rigaIncremento[riga].tipoAzione == 1 && rigaIncremento[riga].attivo == 1))        // non processa variabile per formule cost attive
                                                    err = !ProcessaIncrementoVariabile(riga, q, rangeTemp, tipo, nomeVarPro, valoreCompleto, ref valoreTemp);
                                                if (rigaIncremento[riga].tipoAzione == 1)
                                                    err = !FormuleRigaIncrementoCost(q, riga, tipo, ref cosTemp, ref cost, ref valoreTemp);

                                                PropCor_.ValoreTempPro = valoreTemp;
                                                if (aggiornaTipi == 2)
                                                {
                                                    PropCor_.ValoreNewPro = valoreTemp;
                                                }
                                                proprieta_SE[nomeVarPro] = PropCor_;
                                            }
                                            else                                                                                      // testo e file_name property
                                            {
                                                // Text and file-name properties work from
                                                // ValoreNewPro. The original value is quoted here,
                                                // and the quotes are stripped from the result before
                                                // it is stored.
                                                proprieta_SE.TryGetValue(nomeVarPro, out PropCor_);
                                                valoreTemp = PropCor_.ValoreNewPro;
                                                if (!testoCustom)                                  // file_name
                                                {
                                                    valoreCompleto = "\"" + PropCor_.Valore + "\"";
                                                }
                                                else
                                                {
                                                    valoreCompleto = PropCor_.Valore;
                                                }

                                                if (!(rigaIncremento[riga].tipoAzione == 1 && rigaIncremento[riga].attivo == 1))        // non processa variabile per formule cost attive
                                                    err = !ProcessaIncrementoProprieta(riga, q, rangeTemp, tipo, nomeVarPro, testoCustom, valoreCompleto, ref valoreTemp);
                                                if (rigaIncremento[riga].tipoAzione == 1)
                                                    err = !FormuleRigaIncrementoCost(q, riga, tipo, ref cosTemp, ref cost, ref valoreTemp);

                                                PropCor_.ValoreTempPro = valoreTemp.Replace("\"", "");
                                                if (aggiornaTipi == 2)
                                                {
                                                    PropCor_.ValoreNewPro = PropCor_.ValoreTempPro;     
                                                }
                                                proprieta_SE[nomeVarPro] = PropCor_;
                                            }
                                        }
                                        else        // variabili e test new value
                                        {
                                            if (tipo != TYPE_OPERANDO[2] && tipo.IndexOf(SIMBOLO_P_CUSTOM) == -1)
                                            {
                                                variabili_SE.TryGetValue(nomeVarPro, out DatiCor_);
                                                // Pass 1 (aggiornaTipi 1) copies ValoreTempVar into
                                                // ValoreNewVar for the next step, and copies
                                                // ValoreTempPro, without quotes, into ValoreNewPro.
                                                DatiCor_.ValoreNewVar = Convert.ToDouble(DatiCor_.ValoreTempVar);
                                                variabili_SE[nomeVarPro] = DatiCor_;     
                                            }
                                            else
                                            {
                                                proprieta_SE.TryGetValue(nomeVarPro, out PropCor_);
                                                PropCor_.ValoreNewPro = PropCor_.ValoreTempPro.Replace("\"", "");
                                                proprieta_SE[nomeVarPro] = PropCor_;
                                            }
                                        }
                                        if (err == true)
                                            break;
                                    }
                                    else
                                    {
                                        // Replaces the row's dot with x to mark its range as used
                                        // up. Once every row is marked, only rows with attivo set
                                        // are still visited.
                                        actAttivo = actAttivo.Remove(riga - 1, 1);
                                        actAttivo = actAttivo.Insert(riga - 1, "x");
                                    }
                                }
                            }
                        }
                        if (err == true)
                            break;
                    }
                    if (err == true)
                        break;
                }
            }
            catch
            {
                // As in the column method, a completed row loop resets riga to 0 so no cell is
                // selected.
                if (riga == Serie.GetLength(0) & err == false)
                {
                    riga = 0;
                }
                return false;
            }
            return !err;
        }
        /// <summary>
        /// Builds and evaluates one numeric cell. A mask starting with @@ has that prefix replaced
        /// by newValore, the previous column's value, and a mask starting with a single @ has it
        /// replaced by orValore, the original value. An empty cell means the original value. With
        /// original 100 and previous 110, @+10 becomes 100+10 and @@*2 becomes 110*2. The evaluated
        /// text must convert to a number; it is written to layer 1 of Serie and returned through
        /// newValore, and any exception returns false.
        /// </summary>
        private bool ProcessaColonnaVariabile(int rr, int colonna, string tipo, string orValore, ref string newValore)
        {
            try
            {
                string oldMaschera;
                string newMaschera = "";

                oldMaschera = Serie[rr, colonna, 0] ?? "";
                if (oldMaschera != "")
                {
                    // Column 3 has no previous column, so @@ is shortened to @ and takes the
                    // original value.
                    if (colonna == 3 & oldMaschera.Length > 1 && oldMaschera.Substring(0, 2) == "@@")
                    {
                        oldMaschera = oldMaschera.Substring(1);                             // elimina @@ su C1;
                    }
                    if (oldMaschera.Length > 1 && oldMaschera.Substring(0, 2) == "@@")
                    {
                        newMaschera = newValore;
                        oldMaschera = newMaschera + oldMaschera.Substring(2);
                    }
                    else if (oldMaschera.Substring(0, 1) == "@")
                    {
                        newMaschera = orValore;
                        oldMaschera = newMaschera + oldMaschera.Substring(1);
                    }
                }
                else
                {
                    oldMaschera = orValore;
                }
                if (!ProcessaStartMascheraVariabili(tipo, oldMaschera, ref newMaschera))
                {
                    return false;
                }
                // Only non-Proprietà rows are stored in Serie divided by fattoreCon; for the
                // Proprietà type the number is kept as evaluated.
                if (tipo != TYPE_OPERANDO[2])
                {
                    Serie[rr, colonna, 1] = Convert.ToString(Convert.ToDouble(newMaschera) / fattoreCon);
                }
                else
                {
                    Serie[rr, colonna, 1] = Convert.ToString(Convert.ToDouble(newMaschera));
                }
                // newValore carries the unscaled result back to the caller, which stores it in the
                // Temp field.
                newValore = newMaschera;
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds one text cell. With Serie_PropFormule set, the @ and @@ prefixes are replaced by
        /// quoted text and the mask is evaluated by ProcessaStartMascheraProprieta. Otherwise the
        /// mask is plain text: @@ is replaced by newValore, @ by the unquoted original, other text
        /// is taken as written with quotes removed, and an empty cell keeps the original. For
        /// example, with formulas off and an original value ABC, @-01 gives ABC-01. The result goes
        /// to layer 1 of Serie and back through newValore.
        /// </summary>
        private bool ProcessaColonnaProprieta(int rr, int colonna, string tipo, string orValore, ref string newValore)
        {
            try
            {
                string oldMaschera;
                string newMaschera = "";

                oldMaschera = Serie[rr, colonna, 0] ?? "";
                if (Program.PR.Serie_PropFormule)
                {
                    if (oldMaschera.Trim() != "")
                    {
                        if (colonna == 3 & oldMaschera.Length > 1 && oldMaschera.Substring(0, 2) == "@@")
                        {
                            oldMaschera = oldMaschera.Substring(1);                             // elimina @@ su C1;
                        }
                        if (oldMaschera.Length > 1 && oldMaschera.Substring(0, 2) == "@@")
                        {
                            // newValore is the previous column's text without quotes, so it is
                            // quoted here to stay a string literal in the formula. orValore
                            // already arrives quoted from the caller.
                            newMaschera = "\"" + newValore + "\"";
                            oldMaschera = newMaschera + oldMaschera.Substring(2);
                        }
                        else if (oldMaschera.Substring(0, 1) == "@")
                        {
                            newMaschera = orValore;
                            oldMaschera = newMaschera + oldMaschera.Substring(1);
                        }
                    }
                    else
                    {
                        // An empty cell in formula mode evaluates the quoted original value, so
                        // the column keeps it.
                        oldMaschera = orValore;
                    }
                    if (!ProcessaStartMascheraProprieta(tipo, oldMaschera, ref newMaschera))
                    {
                        return false;
                    }
                }
                else
                {
                    if (oldMaschera.Trim() != "")
                    {
                        if (colonna == 3 & oldMaschera.Length > 1 && oldMaschera.Substring(0, 2) == "@@")
                        {
                            oldMaschera = oldMaschera.Substring(1);
                        }                                                                       // elimina @@ su C1;
                        if (oldMaschera.Length > 1 && oldMaschera.Substring(0, 2) == "@@")
                        {
                            newMaschera = newValore + oldMaschera.Substring(2);
                        }
                        else if (oldMaschera.Substring(0, 1) == "@")
                        {
                            newMaschera = orValore.Replace("\"", "");
                            newMaschera += oldMaschera.Substring(1);
                        }
                        else
                        {
                            newMaschera = oldMaschera.Replace("\"", "");
                        }
                    }
                    else
                    {
                        newMaschera = orValore.Replace("\"", "");
                    }
                }
                Serie[rr, colonna, 1] = newMaschera;
                newValore = newMaschera;
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Cleans a numeric mask before evaluation. Spaces are removed, decEr is replaced by decOk,
        /// and adjacent sign pairs are folded, so 100 + -5 becomes 100-5 and 100--5 becomes 100+5.
        /// ProcessaIfElse then rewrites the mask in place, and ProcessaMascheraVariabili writes the
        /// evaluated result into newMaschera. A false from either call fails the cell.
        /// </summary>
        private bool ProcessaStartMascheraVariabili(string tipo, string maschera, ref string newMaschera)
        {
            maschera = maschera.Replace(" ", "");
            maschera = maschera.Replace(decEr, decOk);
            maschera = maschera.Replace("-+", "-");
            maschera = maschera.Replace("+-", "-");
            maschera = maschera.Replace("--", "+");
            maschera = maschera.Replace("++", "+");

            if (!ProcessaIfElse(tipo, ref maschera)) return false;

            return ProcessaMascheraVariabili(tipo, maschera, ref newMaschera);
        }
    }


}
