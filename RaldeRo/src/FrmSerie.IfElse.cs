/*
 * Turns formula masks into values and moves edits between a floating editor and the parameter
 * grid. GestioneEdit lays the editor panel over the current grid cell, records that cell as
 * "row|column" in the editor's Tag and writes the text back when another cell is opened or editing
 * ends. AzioniIncolla then sets the paste button and operator radio buttons, which
 * IncollaVarProprieta reads when it inserts a variable or property into the editor. ProcessaIfElse
 * rewrites each IF(condition:true:false) in a mask to one branch, with QuerryIfElse and the two
 * IfElse overloads evaluating comparisons joined by the connector constants. EliminaSpazi and
 * SigliVirgolette reshape quoted text, and the remaining methods save, close or send documents and
 * report failures in a message box.
 */
using ControlSaveDL;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MsgFormSelect;

namespace RaldeRo
{
    public partial class FrmSerie:Form
    {
        #region Chiudi Documento

        /// <summary>
        /// Closes a document. The full name is read first so the error message can still name the
        /// file, and any failure of Close or DoIdle is shown in a message box rather than thrown to
        /// the caller.
        /// </summary>
        private void ChiudiDocumento(dynamic document)
        {
            string filename = document.FullName;

            try
            {
                document.Close();
                // Gives the application an idle pass once the document is closed, before control
                // returns to the caller.
                Program.FrPrincipale.Se_Application.DoIdle();
            }
            catch
            {
                MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_001, Program.NewLine(Program.LI.Msg_Text_113) + filename + "  ", 3, 1, Program.LI.Ok);
            }
        }

        /// <summary>
        /// Closes the drawing and the model copy that a failed step of the series left open, either
        /// of them null when it was not opened; a failure while closing ends the attempt silently.
        /// </summary>
        private void ChiudiCopiaAperta(dynamic draft, dynamic copia)
        {
            try
            {
                if (draft != null)
                {
                    ChiudiDocumento(draft);
                }
                if (copia != null)
                {
                    ChiudiDocumento(copia);
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Salvataggio Documento

        /// <summary>
        /// Saves a document in place. Like ChiudiDocumento it captures the name before the call and
        /// turns any exception into a message box, so the caller's flow is not interrupted by a
        /// failed save.
        /// </summary>
        private void SalvaDocumento(dynamic document)
        {
            string filename = document.FullName;

            try
            {
                document.Save();
            }
            catch
            {
                MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_001, Program.NewLine(Program.LI.Msg_Text_114) + filename + "  ", 3, 1, Program.LI.Ok);
            }
        }

        #endregion

        #region Elimina Spazi

        /// <summary>
        /// Removes every space outside double-quoted sections and keeps the spaces inside them.
        /// Quoted spaces are first swapped for form feeds, all remaining spaces are dropped, and
        /// then the form feeds turn back into spaces; for example IF( "a b" = X ) becomes IF("a
        /// b"=X). Returns false when a quote is unclosed or a substring step throws, and in that
        /// case maschera keeps the quote pairs already handled and still contains its spaces.
        /// </summary>
        private bool EliminaSpazi(ref string maschera)
        {
            string prima = "";
            string nel = "";
            string dopo = "";
            int i = 0;

            try
            {
                do
                {
                    // Each search starts after the closing quote of the previous pair, so pairs
                    // are handled left to right and the text between pairs is left for the final
                    // replace.
                    i = maschera.IndexOf("\"", i);
                    if (i != -1)
                    {
                        int j = maschera.IndexOf("\"", i + 1);
                        if (j == -1)
                        {
                            return false;
                        }

                        prima = maschera.Substring(0, i);
                        nel = maschera.Substring(i, j - i + 1);
                        dopo = maschera.Substring(j + 1);
                        i = j + 1;
                        // The form feed is a placeholder that the Replace calls after the loop
                        // depend on, so any form feed already in the mask also comes out as a
                        // space.
                        maschera = prima + nel.Replace(" ", "\f") + dopo;
                    }
                } while (i != -1);
            }
            catch
            {
                return false;
            }

            // Order matters: swapping the placeholders back before removing spaces would drop the
            // quoted spaces too.
            maschera = maschera.Replace(" ", "");
            maschera = maschera.Replace("\f", " ");
            return true;
        }

        #endregion

        #region Formatta Virgolette

        /// <summary>
        /// When the mask is wrapped in double quotes, every inner double quote becomes a form feed,
        /// so later quote-based scans see only the outer pair; for example "a"b" becomes "a\fb".
        /// Masks shorter than two characters, or not quoted at both ends, are returned unchanged.
        /// </summary>
        private string SigliVirgolette(string maschera)
        {
            if (maschera.Length >= 2 && maschera.Substring(0, 1) == "\"" && maschera.Substring(maschera.Length - 1, 1) == "\"")
            {
                string nel = maschera.Substring(1, maschera.Length - 2);

                nel = nel.Replace("\"", "\f");
                maschera = "\"" + nel + "\"";
            }

            return maschera;
        }

        #endregion

        #region If..Else

        /// <summary>
        /// Replaces each IF(condition:valueTrue:valueFalse) in the mask with the chosen value,
        /// working left to right. Any exception, such as a missing colon giving a negative
        /// substring length, makes the method return false, and maschera may already be partly
        /// rewritten. Worked example: in "IF(A=1:5:7)+2" the colons are at 6 and 8 and the closing
        /// parenthesis is at 10. That gives condition "A=1", true value "5", false value "7" and
        /// back "+2".
        /// </summary>
        private bool ProcessaIfElse(string tipo, ref string maschera)
        {
            MatchCollection matches;
            int index = 0;
            int endIndex;
            GroupCollection groups;
            int indice;
            string quarry;
            string valore_False;
            string valore_True;
            string anchor;
            string front;
            string back;
            int i_inc;
            int i_des;
            int i_fin = 0;
            string funzione = "";
            int c;
            int d;
            int aperte = 0;
            int chiuse = 0;

            try
            {
                do
                {
                    int x;

                    anchor = "";
                    funzione = "";
                    aperte = 0;
                    chiuse = 0;
                    index = maschera.IndexOf("IF(", index);
                    if (index != -1)
                    {
                        // Searching from index + 2 skips the "IF(" just found and looks for the
                        // next one.
                        endIndex = maschera.IndexOf("IF(", index + 2);
                        if (endIndex != -1)
                        {
                            // The tail from the next IF( is held in anchor, so the colon and
                            // parenthesis searches below see only the current IF; it is appended
                            // again after the value is chosen.
                            anchor = maschera.Substring(endIndex);
                            maschera = maschera.Substring(0, endIndex);
                        }

                        // The condition runs from the IF( to the first colon of the truncated
                        // mask, searched from the IF( onward, so quarry still includes the
                        // leading "IF(".
                        x = maschera.IndexOf(":", index);
                        quarry = maschera.Substring(index, x - index);
                        // Connectors are looked up in the order XOR, then AND, then OR. A
                        // condition holding more than one is split at XOR if present, otherwise at
                        // AND, otherwise at OR, and x is left at that connector's position inside
                        // quarry.
                        x = quarry.IndexOf(FUNZIONE_XOR);
                        if (x != -1)
                        {
                            funzione = FUNZIONE_XOR;
                        }
                        else
                        {
                            x = quarry.IndexOf(FUNZIONE_AND);
                            if (x != -1)
                            {
                                funzione = FUNZIONE_AND;
                            }
                        }

                        if (funzione == "")
                        {
                            x = quarry.IndexOf(FUNZIONE_OR);
                            if (x != -1)
                            {
                                funzione = FUNZIONE_OR;
                            }
                        }

                        if (funzione != "")
                        {
                            string q1;
                            string q2;

                            // Skips the three characters of "IF(" to take the left comparison; q2
                            // below takes everything after the connector.
                            q1 = quarry.Substring(3, x - 3);

                            // The first two colons after the IF( separate the condition, the true
                            // value and the false value.
                            i_inc = maschera.IndexOf(":", index + 1);
                            i_des = maschera.IndexOf(":", i_inc + 1);
                            d = i_des;
                            c = i_des;
                            // Scans from the second colon for the parenthesis that closes the IF
                            // by counting "(" and ")" after it. With no "(" after that colon the
                            // loop stops at the first ")". For "IF(A=1:5:(2+3))" it counts one "("
                            // and then two ")", and stops at position 14. i_fin is the last ")"
                            // found.
                            do
                            {
                                if (d != -1)
                                {
                                    d = maschera.IndexOf("(", d + 1);
                                    aperte = aperte + (d != -1 ? 1 : 0);
                                }

                                if (c != -1)
                                {
                                    c = maschera.IndexOf(")", c + 1);
                                    chiuse = chiuse + (c != -1 ? 1 : 0);
                                    i_fin = c;
                                }
                            } while (chiuse <= aperte & aperte > 0 & c != -1);

                            front = maschera.Substring(0, index);
                            q2 = quarry.Substring(x + funzione.Length);
                            // Values are cut between the colons and between the second colon and
                            // the closing parenthesis without trimming, so spaces inside them
                            // reach the result.
                            valore_True = maschera.Substring(i_inc + 1, i_des - i_inc - 1);
                            valore_False = maschera.Substring(i_des + 1, i_fin - i_des - 1);
                            back = maschera.Substring(i_fin + 1);
                            index = i_fin + 1;
                            if (!IfElse(tipo, valore_True, valore_False, q1, q2, funzione, ref quarry))
                            {
                                return false;
                            }

                            // index is set to the end of the inserted value, so the next search
                            // starts after it and an IF( inside the chosen value is not evaluated
                            // again.
                            maschera = front + quarry;
                            index = maschera.Length;
                            maschera = maschera + back + anchor;
                        }
                        else
                        {
                            // Without a connector, the condition is the text between IF( and the
                            // first colon after it, and the single-comparison IfElse overload
                            // picks the branch; the bracket scan matches the one above.
                            i_inc = maschera.IndexOf(":", index + 1);
                            i_des = maschera.IndexOf(":", i_inc + 1);
                            d = i_des;
                            c = i_des;
                            do
                            {
                                if (d != -1)
                                {
                                    d = maschera.IndexOf("(", d + 1);
                                    aperte = aperte + (d != -1 ? 1 : 0);
                                }

                                if (c != -1)
                                {
                                    c = maschera.IndexOf(")", c + 1);
                                    chiuse = chiuse + (c != -1 ? 1 : 0);
                                    i_fin = c;
                                }
                            } while (chiuse <= aperte & aperte > 0 & c != -1);

                            front = maschera.Substring(0, index);
                            quarry = maschera.Substring(index + 3, i_inc - index - 3);
                            valore_True = maschera.Substring(i_inc + 1, i_des - i_inc - 1);
                            valore_False = maschera.Substring(i_des + 1, i_fin - i_des - 1);
                            back = maschera.Substring(i_fin + 1);
                            index = i_fin + 1;
                            if (!IfElse(tipo, valore_True, valore_False, quarry, ref quarry))
                            {
                                return false;
                            }

                            maschera = front + quarry;
                            index = maschera.Length;
                            maschera = maschera + back + anchor;
                        }
                    }
                } while (index != -1);
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Evaluates one comparison such as "A=1" into confronto and returns whether it could be
        /// evaluated. Empty true or false values, no operator, or an empty operand return false and
        /// leave confronto untouched.
        /// </summary>
        private bool QuerryIfElse(string tipo, string valTrue, string valFalse, string Querry, ref bool confronto)
        {
            int i;

            string funzione = "";

            if (valTrue.Trim() == "" | valFalse.Trim() == "")
            {
                return false;
            }

            // Operators are searched in the fixed order =, <>, <, >, and the first one present
            // splits the query. For "B<>3" the "=" search fails and "<>" is found at 1, giving the
            // operands "B" and "3".
            i = Querry.IndexOf("=");
            if (i != -1)
            {
                funzione = "=";
            }
            else
            {
                i = Querry.IndexOf("<>");
                if (i != -1)
                {
                    funzione = "<>";
                }
                else
                {
                    i = Querry.IndexOf("<");
                    if (i != -1)
                    {
                        funzione = "<";
                    }
                    else
                    {
                        i = Querry.IndexOf(">");
                        if (i != -1)
                        {
                            funzione = ">";
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            string op1 = Querry.Substring(0, i);
            string op2 = Querry.Substring(i + funzione.Length);

            if (op1.Trim() == "" | op2.Trim() == "")
            {
                return false;
            }

            bool stringa = true;

            // Both operands first go through ProcessaMascheraVariabili. If either call fails, the
            // raw texts are restored and both must pass ProcessaMascheraProprieta, which switches
            // the comparison from numeric to text. The | operator runs both calls even when the
            // first one fails.
            if (!ProcessaMascheraVariabili(tipo, op1, ref op1) | !ProcessaMascheraVariabili(tipo, op2, ref op2))
            {
                op1 = Querry.Substring(0, i);
                op2 = Querry.Substring(i + funzione.Length);
                if (ProcessaMascheraProprieta(tipo, op1, ref op1))
                {
                    if (!ProcessaMascheraProprieta(tipo, op2, ref op2))
                    {
                        return false;
                    }

                    stringa = false;
                }
                else
                {
                    return false;
                }
            }

            bool all = true;

            if (stringa)
            {
                // Numerico
                var d_op1 = Convert.ToDouble(op1);
                var d_op2 = Convert.ToDouble(op2);

                switch (funzione)
                {
                    case "=":
                        all = d_op1 == d_op2;
                        break;

                    case "<>":
                        all = d_op1 != d_op2;
                        break;

                    case "<":
                        all = d_op1 < d_op2;
                        break;

                    case ">":
                        all = d_op1 > d_op2;
                        break;
                }
            }
            else
            {
                // Alfabetico
                int ret = String.Compare(op1, op2);

                switch (funzione)
                {
                    case "=":
                        all = ret == 0;
                        break;

                    case "<>":
                        all = ret != 0;
                        break;

                    case "<":
                        all = ret == -1;
                        break;

                    case ">":
                        all = ret == 1;
                        break;
                }
            }

            confronto = all;
            return true;
        }

        /// <summary>
        /// Single-comparison form: picks valTrue or valFalse from the result of QuerryIfElse and
        /// returns that method's success flag. Because confronto starts true, a failed evaluation
        /// still sets valReturn to valTrue, but the false return makes ProcessaIfElse stop.
        /// </summary>
        private bool IfElse(
             string tipo,
             string valTrue,
             string valFalse,
             string Querry,
             ref string valReturn)
        {
            bool confronto = true;
            bool ret = QuerryIfElse(tipo, valTrue, valFalse, Querry, ref confronto);

            if (!confronto)
            {
                valReturn = valFalse;
            }
            else
            {
                valReturn = valTrue;
            }
            return ret;
        }

        /// <summary>
        /// Two-comparison form: both queries must evaluate, or false is returned before valReturn
        /// changes. XOR chooses valTrue when exactly one comparison holds, OR when at least one
        /// holds, and AND when both hold. For A=1 true and B=2 false, XOR and OR give valTrue and
        /// AND gives valFalse. An unrecognised condizione leaves valReturn as passed in and still
        /// returns true.
        /// </summary>
        private bool IfElse(
             string tipo,
             string valTrue,
             string valFalse,
             string Querry1,
             string Querry2,
             string condizione,
             ref string valReturn)
        {
            bool confronto1 = true;
            bool confronto2 = true;

            if (!QuerryIfElse(tipo, valTrue, valFalse, Querry1, ref confronto1))
            {
                return false;
            }

            if (!QuerryIfElse(tipo, valTrue, valFalse, Querry2, ref confronto2))
            {
                return false;
            }

            switch (condizione)
            {
                case FUNZIONE_XOR:
                    if ((confronto1 & !confronto2) || (!confronto1 & confronto2))
                    {
                        valReturn = valTrue;
                    }
                    else
                    {
                        valReturn = valFalse;
                    }
                    break;

                case FUNZIONE_OR:
                    if ((confronto1 | confronto2) == false)
                    {
                        valReturn = valFalse;
                    }
                    else
                    {
                        valReturn = valTrue;
                    }
                    break;

                case FUNZIONE_AND:
                    if ((confronto1 & confronto2) == false)
                    {
                        valReturn = valFalse;
                    }
                    else
                    {
                        valReturn = valTrue;
                    }
                    break;

                default:
                    break;
            }

            return true;
        }

        #endregion

        #region Gestione incolla

        /// <summary>
        /// Sets the enabled and checked state of the paste button and the four operator radio
        /// buttons. With attivo true the state is recomputed: pasting needs ComNome enabled and not
        /// blank, and a current cell past the first two columns. Passing false disables and
        /// unchecks everything.
        /// </summary>
        private void AzioniIncolla(
            bool attivo = true)
        {
            if (attivo)
            {
                attivo = false;
                if ((DgvMatrice.CurrentCell != null))
                {
                    attivo = ComNome.Enabled && ComNome.Text.Trim() != "" && DgvMatrice.CurrentCell.ColumnIndex > 1;
                }
            }

            if (attivo)
            {
                // A "]" in the ComNome text marks a variable entry, as the trailing comment says.
                bool valoreVariabili = (ComNome.Text.ToString().IndexOf("]") != -1);           // False=Proprietà True=Variabile
                var operando = (string)DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[0].Value;           // Nome operando 
                bool checkFormula = ((string)DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[1].Value).IndexOf("]") != -1;

                ButIncolla.Enabled = true;      // Si bottone Incolla è sempre attivo

                // Operator choice is offered unless the row is custom, meaning its name in column
                // 0 contains TYPE_OPERANDO[2], its column 1 has no "]" and the
                // variable-with-formulas case does not apply. When choice is offered and none of
                // minus, times or divide is checked, plus becomes the default.
                if ((operando.IndexOf(TYPE_OPERANDO[2]) == -1) || checkFormula || (valoreVariabili & Program.PR.Serie_PropFormule))
                {
                    // Non è custom
                    RadPiu.Enabled = attivo;          // Si se gli altri controlli sono OK
                    RadMeno.Enabled = attivo;         // Si se gli altri controlli sono OK
                    RadPer.Enabled = attivo;          // Si se gli altri controlli sono OK
                    RadDiviso.Enabled = attivo;       // Si se gli altri controlli sono OK
                    if ((!RadMeno.Checked & !RadPer.Checked & !RadDiviso.Checked))
                    {
                        RadPiu.Checked = true;          // Se no seleziona il Più
                    }
                }
                else
                {
                    // E' custom
                    RadPiu.Enabled = attivo && Program.PR.Serie_PropFormule;
                    RadPiu.Checked = Program.PR.Serie_PropFormule;
                    RadMeno.Enabled = false;
                    RadMeno.Checked = false;
                    RadPer.Enabled = false;
                    RadPer.Checked = false;
                    RadDiviso.Enabled = false;
                    RadDiviso.Checked = false;
                }
            }
            else
            {
                ButIncolla.Enabled = false;
                RadPiu.Enabled = false;
                RadPiu.Checked = false;
                RadMeno.Enabled = false;
                RadMeno.Checked = false;
                RadPer.Enabled = false;
                RadPer.Checked = false;
                RadDiviso.Enabled = false;
                RadDiviso.Checked = false;
            }
        }

        #endregion

        #region Salva e/o Invia 2D

        /// <summary>
        /// Sends a document through the print server. ModeInvio is forced true, and
        /// Tmp_Invio2DdaLista3D is set only when saving, updating and sending the draft are all
        /// enabled. Both settings, plus DisplayAlerts, are saved first and restored at the end. The
        /// four ref counters are passed straight to the send routine, so whatever it records
        /// reaches the caller.
        /// </summary>
        private void SalvaInvioSerie(
                            dynamic xDocument,
                            ref int azioneMsgNonAggiornato,
                            ref int azioneMsgNomeFileDiverso,
                            ref int azioneMsgErrRevisione,
                            ref int azioneMsgNoSviluppo)
        {
            bool saveEST;
            bool inv2Dda3D;
            bool displayAlerts;

            saveEST = Program.CS.SEst.ModeInvio;
            Program.CS.SEst.ModeInvio = true;
            inv2Dda3D = Program.PR.Tmp_Invio2DdaLista3D;
            Program.PR.Tmp_Invio2DdaLista3D = (Program.PR.Serie_SalvaDraft & Program.PR.Serie_AggiornaDraft & Program.PR.Serie_SalvaInvio2D);
            displayAlerts = Program.FrPrincipale.Se_Application.DisplayAlerts;
            Program.PR.ServerStampa_Open();
            // The send runs only if ServerStampa_Error(false) reports no error after opening; the
            // server is closed either way.
            if (!Program.PR.ServerStampa_Error(false))
            {
                // The extension test is an exact, case-sensitive string comparison. Only a
                // lower-case ".dft" goes to the 2D routine; every other file goes to the 3D
                // routine with the revision of the active 3D file.
                if (Path.GetExtension(xDocument.FullName) == ".dft")
                {
                    Program.PR.SaveEstList3D_2D_File2D(2, -1, ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione, ref azioneMsgNoSviluppo);
                }
                else
                {
                    Program.PR.SaveEstList3D_2D_File3D(2, -1, Program.PR.Revisione3D_FileAttivo(), ref azioneMsgNonAggiornato, ref azioneMsgNomeFileDiverso, ref azioneMsgErrRevisione,
                        ref azioneMsgNoSviluppo);
                }
                // Called again after the send; its return value is not used here.
                Program.PR.ServerStampa_Error(false);
            }
            Program.PR.ServerStampa_Close();
            Program.CS.SEst.ModeInvio = saveEST;
            Program.PR.Tmp_Invio2DdaLista3D = inv2Dda3D;
            Program.FrPrincipale.Se_Application.DisplayAlerts = displayAlerts;
        }

        #endregion

        #region Incolla Operando

        /// <summary>
        /// Inserts the selected variable or property from ComNome into the editor at the caret,
        /// replacing any selection. The entry's display prefix up to the last "] " is dropped. The
        /// text then becomes a plain value or a symbol-prefixed reference, depending on ComTipo, on
        /// whether the row is custom, on Serie_PropFormule and on whether column 1 holds a formula.
        /// Only cells past the first two columns accept a paste.
        /// </summary>
        private void IncollaVarProprieta()
        {
            if (DgvMatrice.CurrentCell.ColumnIndex > 1)
            {
                bool valoreVariabili;       // False=Proprietà True=Variabile
                string valore = ComNome.Text.ToString();
                int i = valore.LastIndexOf("] ");
                if (i != -1)
                {
                    valore = valore.Substring(i + 2);
                }

                var operando = (string)DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[0].Value;           // Nome operando 
                bool checkFormula = ((string)DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[1].Value).IndexOf("]") != -1;

                // Despite its name, valoreVariabili is set here from the row's operand name
                // containing TYPE_OPERANDO[2], the same test GestioneEdit uses to shade custom
                // rows.
                valoreVariabili = (operando.IndexOf(TYPE_OPERANDO[2]) != -1);
                if ((ComTipo.SelectedIndex < 2))
                {
                    if (valoreVariabili)
                    {
                        if ((!Program.PR.Serie_PropFormule && !checkFormula))
                        {
                            // The numeric value from valoriComTipo, indexed like ComNome, is
                            // scaled by fattoreCon; for a stored "3" and a factor of 2 the pasted
                            // text is "6". Both conversions use the current culture.
                            valore = Convert.ToString(Convert.ToDouble(valoriComTipo[ComNome.SelectedIndex]) * fattoreCon);
                        }
                        else
                        {
                            valore = SIMBOLO_VARIABILI + valore;
                        }
                    }
                }
                else
                {
                    if (!valoreVariabili || (checkFormula))
                    {
                        // Verifica se è valore.
                        double dv;
                        // On a normal row or a formula row, the entry's value must parse as a
                        // number; otherwise a message is shown and nothing is pasted.
                        if (!double.TryParse(valoriComTipo[ComNome.SelectedIndex], out dv))
                        {
                            MsgSelect.Msg(TopMost ? this : null, Program.LI.Msg_Titolo_104, Program.NewLine(Program.LI.Msg_Text_109), 3, 1, Program.LI.Annulla);
                            return;
                        }
                        if (!valoreVariabili)
                        {
                            valore = SIMBOLO_PROPRIETA + valore;
                        }
                    }
                    else
                    {
                        if (!Program.PR.Serie_PropFormule)
                        {
                            valore = valoriComTipo[ComNome.SelectedIndex];
                        }
                    }
                }

                string Text = RicTexEdit.Text;

                // An operator prefix is added for normal rows, for formula rows, or when
                // Serie_PropFormule is set. Other custom rows get the bare value, which replaces
                // the selection.
                if ((!valoreVariabili || (Program.PR.Serie_PropFormule || checkFormula)))
                {
                    string newText = "";
                    if (Text.Length > 0)
                    {

                        string s = "";
                        // s is the character before the caret. If it is already an operator, the
                        // selection is widened one character back so the new operator replaces it
                        // instead of doubling it. For example, "A+" with minus checked ends as
                        // "A-" followed by the value.
                        if (RicTexEdit.SelectionStart > 0)
                        {
                            s = Text.Substring(RicTexEdit.SelectionStart - 1, 1);
                        }
                        if ((("+-*/".IndexOf(s) != -1) && s != ""))
                        {
                            RicTexEdit.SelectionStart = RicTexEdit.SelectionStart - 1;
                            RicTexEdit.SelectionLength = RicTexEdit.SelectionLength = RicTexEdit.SelectionLength + 1;
                        }

                        // At the start of the text s stays empty, and "(".IndexOf("") returns 0.
                        // So a caret at position 0 is treated like one after "(": no prefix is
                        // added unless minus is checked.
                        if ((("(".IndexOf(s) == -1) || RadMeno.Checked))
                        {
                            // With the operators disabled, "+" is always used. An empty editor
                            // never gets a prefix, because this whole block needs existing text.
                            if (RadPiu.Enabled)
                            {
                                if ((RadNessuno.Checked && Text.Length > 0))
                                {
                                    newText = "";
                                }

                                if ((RadPiu.Checked && Text.Length > 0))
                                {
                                    newText = "+";
                                }
                                else if (RadMeno.Checked)
                                {
                                    newText = "-";
                                }
                                else if ((RadPer.Checked && Text.Length > 0))
                                {
                                    newText = "*";
                                }
                                else if ((RadDiviso.Checked && Text.Length > 0))
                                {
                                    newText = "/";
                                }
                            }
                            else
                            {
                                newText = "+";
                            }
                        }
                    }
                    valore = newText + valore;
                }

                var position = RicTexEdit.SelectionStart;
                RicTexEdit.SelectedText = valore;
            }
        }

        #endregion

        #region Editore

        /// <summary>
        /// Moves the floating editor between grid cells. RicTexEdit.Tag holds "row|column" of the
        /// cell being edited, or -1 when none. The text is written back to that cell before another
        /// cell is opened, or when editing ends with attiva false and riga not -1. Opening needs a
        /// current cell past the first two columns.
        /// </summary>
        private void GestioneEdit(bool attiva, int riga)
        {
            string s;
            int RigaToUpdate = 0;
            int ColonnaToUpdate = 0;

            if ((DgvMatrice.CurrentCell == null))
            {
                return;
            }

            s = Convert.ToString(RicTexEdit.Tag);
            if (s.IndexOf("|") != -1)
            {
                RigaToUpdate = Convert.ToInt32(s.Substring(0, s.IndexOf("|")));
                ColonnaToUpdate = Convert.ToInt32(s.Substring(s.IndexOf("|") + 1));
            }

            if (attiva && DgvMatrice.CurrentCell != null && DgvMatrice.CurrentCell.ColumnIndex >= 2)
            {
                if (s.IndexOf("|") != -1)
                {
                    s = RicTexEdit.Text;
                    // Replacing CRLF with LF and then LF with CRLF turns every line break into
                    // CRLF; "a\r\nb\nc" becomes "a\r\nb\r\nc".
                    s = s.Replace(Environment.NewLine, "\n");
                    s = s.Replace("\n", Environment.NewLine);
                    // The bounds test keeps a Tag written for a larger grid from indexing past the
                    // current rows or columns; in that case the edit is not stored.
                    if ((DgvMatrice.RowCount > RigaToUpdate && DgvMatrice.ColumnCount > ColonnaToUpdate))
                    {
                        DgvMatrice.Rows[RigaToUpdate].Cells[ColonnaToUpdate].Value = s;
                    }
                }

                // The cell rectangle is relative to the grid, so adding the grid's Left and Top
                // places the panel over the cell. The panel is one pixel smaller than the cell in
                // each direction.
                var Rec = DgvMatrice.GetCellDisplayRectangle(DgvMatrice.CurrentCell.ColumnIndex, DgvMatrice.CurrentCell.RowIndex, false);
                var PointLoc = Rec.Location;

                RicTexEdit.Tag = DgvMatrice.CurrentCell.RowIndex + "|" + DgvMatrice.CurrentCell.ColumnIndex;
                PanEdit.Left = PointLoc.X + DgvMatrice.Left;
                PanEdit.Top = PointLoc.Y + DgvMatrice.Top;
                PanEdit.Width = DgvMatrice.Columns[DgvMatrice.CurrentCell.ColumnIndex].Width - 1;
                PanEdit.Height = DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Height - 1;
                RicTexEdit.Text = Convert.ToString(DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[DgvMatrice.CurrentCell.ColumnIndex].Value);
                RicTexEdit.Select(RicTexEdit.Text.Length, 0);

                var operando = (string)DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[0].Value;               // Nome operando 
                bool checkFormula = ((string)DgvMatrice.Rows[DgvMatrice.CurrentCell.RowIndex].Cells[1].Value).IndexOf("]") != -1;
                // Normal and formula rows are shaded Azure and custom rows Gainsboro, using the
                // same test as AzioniIncolla.
                PanEdit.BackColor = (operando.IndexOf(TYPE_OPERANDO[2]) == -1) || checkFormula ? Color.Azure : Color.Gainsboro;
                RicTexEdit.BackColor = (operando.IndexOf(TYPE_OPERANDO[2]) == -1) || checkFormula ? Color.Azure : Color.Gainsboro;
                PanEdit.Visible = true;

                // Runs after the editor is loaded, so the paste controls reflect the cell just
                // opened.
                AzioniIncolla();
                RicTexEdit.Focus();
            }
            else
            {
                // Closing writes back without the bounds test used above and resets Tag to -1.
                // Convert.ToString turns -1 into "-1", which has no "|", so later calls read it as
                // no cell being edited.
                if ((s.IndexOf("|") != -1) && (riga != -1))
                {
                    s = RicTexEdit.Text;
                    s = s.Replace(Environment.NewLine, "\n");
                    s = s.Replace("\n", Environment.NewLine);
                    DgvMatrice.Rows[RigaToUpdate].Cells[ColonnaToUpdate].Value = s;
                    RicTexEdit.Text = "";
                    RicTexEdit.Tag = -1;
                    PanEdit.Visible = false;

                    RicTexEdit.Text = "";
                    RicTexEdit.Tag = -1;

                    ButIncolla.Enabled = false;
                }
            }
        }

        #endregion
    }
}
