/*
 * Evaluates a formula mask and returns the resulting text through a ref parameter, with false for
 * any mask that cannot be evaluated. ProcessaStartMascheraProprieta protects an escaped quote
 * sequence, lets ProcessaIfElse work on the mask, and hands it to ProcessaMascheraProprieta. That
 * method replaces names outside quoted text with values from ValoreVariabileProprieta, then splits
 * the mask at quoted strings and sends each arithmetic stretch to ProcessaMascheraVariabili.
 * ProcessaMascheraVariabili resolves its names, reduces parentheses and the FUNZIONE_ABS and
 * FUNZIONE_INT functions innermost first, and uses Calcola, which applies * and / before + and -.
 * All of them read the shared state variabili_SE, proprieta_SE, aggiornaTipi, fattoreCon and the
 * decEr/decOk separators.
 */
using ControlSaveDL;
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        #region-------------METODI
        /// <summary>
        /// Verifica la validità della maschera di formattazione per le proprietà
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="maschera"></param>
        /// <param name="newMaschera"></param>
        /// <returns></returns>
        private bool ProcessaStartMascheraProprieta(string tipo, string maschera, ref string newMaschera)
        {
            // Every occurrence of the VIRGOLETTE_A text is swapped for char 255, so the escaped
            // quote survives the later steps, which treat plain double quotes as text delimiters
            // and strip them.
            maschera = maschera.Replace(VIRGOLETTE_A, Convert.ToString((char)255));
            // ProcessaIfElse receives the mask by reference before evaluation; if it fails, the
            // whole mask is rejected and newMaschera is left as passed in.
            if (!ProcessaIfElse(tipo, ref maschera))
            {
                return false;
            }
            if (ProcessaMascheraProprieta(tipo, maschera, ref newMaschera))
            {
                // Remaining plain quotes are only delimiters and are dropped first, and only then
                // is char 255 turned into a real quote; reversing the two steps would delete the
                // restored quotes too.
                newMaschera = newMaschera.Replace("\"", "");
                newMaschera = newMaschera.Replace(Convert.ToString((char)255), "\"");
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Analizza la maschera delle variabili
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="maschera"></param>
        /// <param name="newMaschera"></param>
        /// <returns></returns>
        private bool ProcessaMascheraVariabili(string tipo, string maschera, ref string newMaschera)
        {
            // s1 collects the current operand token and later holds the inner expression of a
            // parenthesis group; s2 holds the text after a closing parenthesis.
            string s1 = "", s2 = "";
            double d;
            int i, g1;
            bool v;
            maschera = maschera.Replace(" ", "");
            maschera = maschera.Replace(this.decEr, this.decOk);
            // Sign pairs are collapsed, one replacement each in this order, so Calcola does not
            // see two adjacent signs: "3-+2" becomes "3-2" and "3--2" becomes "3+2".
            maschera = maschera.Replace("-+", "-");
            maschera = maschera.Replace("+-", "-");
            maschera = maschera.Replace("--", "+");
            maschera = maschera.Replace("++", "+");
            newMaschera = "";
            //Sostituzione variabili e proprietà
            for (int x = 0; x < maschera.Length; x++)
            {
                string carattere = maschera.Substring(x, 1);
                switch (carattere)
                {
                    case "*":
                    case "/":
                    case "+":
                    case "-":
                    case "(":
                    case ")":
                    case "!":
                        if (s1 != "")
                        {
                            // A token directly followed by "(" that equals FUNZIONE_ABS or
                            // FUNZIONE_INT is kept as text together with the parenthesis, so the
                            // reduction loop below can recognise the function.
                            if (s1 + carattere == FUNZIONE_ABS + "(" | s1 + carattere == FUNZIONE_INT + "(")
                            {
                                carattere = s1 + carattere;
                                s1 = "";
                            }
                            else
                            {
                                // Numeric tokens are kept as written; any other token must resolve
                                // through ValoreVariabileProprieta with tipoProp 5, which replaces
                                // s1 with its value, or the whole mask fails.
                                v = double.TryParse(s1, out d);
                                if ((!v) && (!this.ValoreVariabileProprieta(tipo, 5, ref s1)))
                                    return false;
                                carattere = s1 + carattere;
                                s1 = "";
                            }
                        }
                        newMaschera += carattere;
                        break;
                    default:
                        s1 += carattere;
                        break;
                }
            }
            // The last token has no separator after it, so it is checked and resolved here by the
            // same rule.
            if ((s1.Length > 0) && (double.TryParse(s1, out d) == false) && (!this.ValoreVariabileProprieta(tipo, 5, ref s1)))
                return false;
            newMaschera += s1;
            s1 = "";
            // An empty pair of parentheses would give Calcola an empty group, so it is rejected up
            // front.
            if (newMaschera.IndexOf("()") != -1)
                return false;
            //Se sono presenti delle funzioni cerca le parentesi
            do
            {
                i = newMaschera.IndexOf(")");
                if (i != -1)
                {
                    s2 = newMaschera.Substring(i + 1);
                    g1 = newMaschera.Substring(0, i).LastIndexOf("(");
                    s1 = newMaschera.Substring(g1 + 1, i - g1 - 1);
                    string s3 = newMaschera.Substring(0, g1);
                    if (!Calcola(s1, ref s1))
                        return false;
                    // When the three characters before the "(" match FUNZIONE_ABS or FUNZIONE_INT,
                    // the name is cut off and the function is applied to the group's value. For a
                    // value of -2.5, FUNZIONE_ABS gives 2.5 and FUNZIONE_INT gives -2, since
                    // Math.Truncate rounds toward zero. Only three-character names can match this
                    // switch.
                    if (s3.Length > 2)
                    {
                        switch (s3.Substring(s3.Length - 3, 3))
                        {
                            case FUNZIONE_ABS:
                                s3 = s3.Substring(0, s3.Length - 3);
                                s1 = Convert.ToString(Math.Abs(Convert.ToDouble(s1)));
                                break;
                            case FUNZIONE_INT:
                                s3 = s3.Substring(0, s3.Length - 3);
                                s1 = Convert.ToString(Math.Truncate(Convert.ToDouble(s1)));
                                break;
                        }
                    }
                    // The group is rebuilt without its parentheses; the loop stops once no ")" is
                    // left.
                    newMaschera = s3 + s1 + s2;
                }
            }
            while (i != -1);
            // The expression now has no parentheses, and Calcola evaluates it with * and / before
            // + and -.
            if (!Calcola(newMaschera, ref s1))
                return false;
            newMaschera = s1;
            // A result that is neither a number nor text containing a quote gets one more lookup
            // as a name; if that fails, the mask is rejected.
            if ((double.TryParse(newMaschera, out d) == false) & (newMaschera.IndexOf("\"") == -1) && (!this.ValoreVariabileProprieta(tipo, 5, ref newMaschera)))
                return false;
            return true;
        }

        /// <summary>
        /// Analizza la maschera delle proprietà
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="maschera"></param>
        /// <param name="newMaschera"></param>
        /// <returns></returns>
        private bool ProcessaMascheraProprieta(string tipo, string maschera, ref string newMaschera)
        {
            double d = 0;
            string c = "";
            string s1 = "", s2 = "", s3 = "";
            int g1 = 0, g2 = 0;
            //Controlla se nella maschera ci sono delle variabili da sostituire col testo
            g1 = 0;
            EliminaSpazi(ref maschera);
            // Each round looks, from position g1 on, for the first character that is outside
            // quoted text and is not an operator, which starts a name or number token. The token
            // runs to the next operator or quote and is replaced in place. The scan then restarts
            // after the replacement, so substituted values are not scanned again. The loop ends
            // when a round finds no token or a token runs to the end of the mask.
            while (true)
            {
                bool ricomincia = false;
                g2 = 0;
                for (int x = g1; x < maschera.Length; x++)
                {
                    c = maschera.Substring(x, 1);
                    // g2 counts the quotes seen since g1; an even count means x is outside a
                    // quoted string, so text inside quotes is never taken for a name.
                    if (c == "\"")
                        g2++;
                    if ((g2 & 1) == 0 & c != "\"" && "*/+-()".IndexOf(c) == -1)
                    {
                        s1 = maschera.Substring(0, x);
                        s2 = maschera.Substring(x);
                        g1 = x + 1;
                        for (int y = 0; y < s2.Length; y++)
                        {
                            c = s2.Substring(y, 1);
                            if ("*/+-()\"".IndexOf(c) != -1)
                            {
                                s3 = s2.Substring(0, y);
                                s2 = s2.Substring(y);
                                s3 = s3.Trim();
                                // A function name is left as text and the scan resumes after its
                                // three characters and the "(", so its argument is resolved in a
                                // later round and the name itself is never looked up.
                                if (s3 + c == FUNZIONE_ABS + "(" | s3 + c == FUNZIONE_INT + "(")
                                {
                                    maschera = s1 + s3 + s2;
                                    g1 = s1.Length + 3;
                                }
                                else
                                {
                                    // Non-numeric tokens are resolved with tipoProp 31, and the
                                    // value is passed through SigliVirgolette before it is spliced
                                    // back.
                                    if (double.TryParse(s3, out d) == false)
                                    {
                                        if (!ValoreVariabileProprieta(tipo, 31, ref s3))
                                            return false;
                                        s3 = SigliVirgolette(s3);
                                    }
                                    maschera = s1 + s3 + s2;
                                    // g1 points just past the substituted value: for "A+1" with A
                                    // worth 10, the mask becomes "10+1" and g1 is 2, at the "+".
                                    g1 = maschera.Length - s2.Length;
                                }
                                ricomincia = true;
                                break;
                            }
                        }
                        if (ricomincia)
                            break;
                        // No operator or quote follows, so the token reaches the end of the mask;
                        // it is resolved the same way, the mask is rebuilt and no further round
                        // follows.
                        s2 = s2.Trim();
                        if (double.TryParse(s2, out d) == false)
                        {
                            if (!ValoreVariabileProprieta(tipo, 31, ref s2))
                                return false;
                            s2 = SigliVirgolette(s2);
                        }
                        maschera = s1 + s2;
                        break;
                    }
                }
                if (!ricomincia)
                    break;
            }
            // Quoted strings joined by "+" are merged by deleting the closing quote, the plus and
            // the opening quote: "\"AB\"+\"CD\"" becomes "\"ABCD\"".
            maschera = maschera.Replace("\"+\"", "");
            string m = "";
            int i = 0, k = 0;
            s1 = "";
            s3 = "";
            s2 = maschera;
            g1 = 0;
            newMaschera = "";
            //Compone le proprietà
            maschera = maschera + "\"";
            // The mask is walked one quote pair at a time: i and k are the opening and closing
            // quote, and the text from g1 up to i is an arithmetic stretch. Each stretch is
            // evaluated to a number and written out followed by its quoted text, then g1 moves
            // past k. The loop ends when g1 reaches the end, which the sentinel makes certain.
            do
            {
                i = maschera.IndexOf("\"", g1);
                // When i is the sentinel at the very end, the search starts at i itself, so k
                // equals i and the sentinel pairs with itself.
                k = maschera.IndexOf("\"", i + (i + 1 < maschera.Length ? 1 : 0));
                if (i != -1)
                {
                    // An opening quote without a closing partner makes the mask invalid.
                    if ((k < i) | (k == -1))
                        return false;
                    // Text and arithmetic may only be joined with "+": the character after a
                    // closing quote must be "+", except for a quote right before the sentinel.
                    // Likewise the character before an opening quote must be "+", except at the
                    // start and for the self-paired sentinel.
                    if ((k < maschera.Length - 2) && (maschera.Substring(k + 1, 1) != "+"))
                        return false;
                    if (((i > 0) & k != i) && (maschera.Substring(i - 1, 1) != "+"))
                        return false;
                    // s1 is the arithmetic stretch between the previous quote pair and this one,
                    // including the "+" signs that join it to the quoted text.
                    s1 = maschera.Substring(g1, i - g1);
                    if (s1.Length > 0)
                    {
                        s3 = maschera.Substring(i, (k - i) + 1);
                        if ((s2.Length > 1) & (s1.Substring(s1.Length - 1, 1) == "+"))
                        {
                            s2 = maschera.Substring(k + 2);
                        }
                        else
                        {
                            s2 = maschera.Substring(k + 1);
                        }
                        // The stretch keeps its joining "+" signs; Calcola counts a trailing sign
                        // as adding 0, so "+2*3+" gives 6. The value in m must parse as a number,
                        // or the mask is rejected.
                        ProcessaMascheraVariabili(tipo, s1, ref m);
                        try
                        {
                            newMaschera = newMaschera + Convert.ToString(Convert.ToDouble(m)) + s3;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // A quoted string at the very start has no stretch before it and is copied
                        // as it stands; later quoted texts are written out together with the
                        // stretch before them.
                        if (g1 == 0)
                            newMaschera = newMaschera + maschera.Substring(0, k + 1);
                    }
                    i = k + 1;
                    g1 = i;
                }
                // Delimiting quotes are dropped after every round, so newMaschera keeps only the
                // content of the quoted strings.
                newMaschera = newMaschera.Replace("\"", "");

            }
            while (i != maschera.Length);
            // Once all delimiters are gone, any char 12 in the text becomes a literal double
            // quote, so a quote carried that way in a value reaches the result.
            newMaschera = newMaschera.Replace(Convert.ToString((char)12), "\"");
            return true;
        }

        /// <summary>
        /// Calcola il valore della variabile o della proprietà
        /// </summary>
        /// <param name="tipo"></param>
        /// <param name="tipoProp"></param>
        /// <param name="campo"></param>
        /// <returns></returns>
        private bool ValoreVariabileProprieta(string tipo, int tipoProp, ref string campo)
        {
            // Replaces campo with the value of the variable or property it names and returns true.
            // If nothing matches it returns false, and campo may already have lost its prefix.
            // When aggiornaTipi is 0 the current values (Valore) are used, otherwise the new ones
            // (ValoreNewVar, ValoreNewPro).
            DatiVariabili var_SE = new();
            DatiProprieta prop_SE = new();
            bool ritorno = false;
            // A name containing SIMBOLO_VARIABILI is looked up only among variables, after its
            // first SIMBOLO_VARIABILI.Length characters are cut off.
            if (campo.IndexOf(SIMBOLO_VARIABILI) != -1)
            {
                campo = campo.Substring(SIMBOLO_VARIABILI.Length);
                if (variabili_SE.ContainsKey(campo))
                {
                    variabili_SE.TryGetValue(campo, out var_SE);
                    if (aggiornaTipi == 0)
                    {
                        // Variable values are scaled by fattoreCon before conversion, so Valore
                        // 12.5 with fattoreCon 2 gives "25"; Convert.ToString writes the current
                        // culture's decimal separator.
                        campo = Convert.ToString(var_SE.Valore * fattoreCon);
                    }
                    else
                    {
                        campo = Convert.ToString(var_SE.ValoreNewVar * fattoreCon);
                    }
                    ritorno = true;
                }
            }
            else if (campo.IndexOf(SIMBOLO_PROPRIETA) != -1)
            {
                campo = campo.Substring(SIMBOLO_PROPRIETA.Length);
                if (proprieta_SE.ContainsKey(campo))
                {
                    proprieta_SE.TryGetValue(campo, out prop_SE);
                    // For an operand of type TYPE_OPERANDO[2] or a custom one, the value comes
                    // back bare and trimmed when the property's Tipo or the caller's tipoProp is 3
                    // or 5. Otherwise it is wrapped in double quotes and not trimmed, so the mask
                    // treats it as text. ProcessaMascheraVariabili passes 5 and so always gets
                    // bare values; with 31 the property's Tipo decides.
                    if (tipo == TYPE_OPERANDO[2] | tipo.IndexOf(SIMBOLO_P_CUSTOM) != -1)
                    {
                        if (prop_SE.Tipo == 3 | prop_SE.Tipo == 5 | tipoProp == 3 | tipoProp == 5)
                        {
                            if (aggiornaTipi == 0)
                            {
                                campo = prop_SE.Valore.Trim();
                            }
                            else
                            {
                                campo = prop_SE.ValoreNewPro.Trim();
                            }
                        }
                        else
                        {
                            if (aggiornaTipi == 0)
                            {
                                campo = "\"" + prop_SE.Valore + "\"";
                            }
                            else
                            {
                                campo = "\"" + prop_SE.ValoreNewPro + "\"";
                            }
                        }
                    }
                    else
                    {
                        // Other operand types always receive the trimmed value without quotes.
                        if (aggiornaTipi == 0)
                        {
                            campo = prop_SE.Valore.Trim();
                        }
                        else
                        {
                            campo = prop_SE.ValoreNewPro.Trim();
                        }
                    }
                    ritorno = true;
                }
            }
            else if (tipo != TYPE_OPERANDO[2] & tipo.IndexOf(SIMBOLO_P_CUSTOM) == -1)
            {
                if (variabili_SE.ContainsKey(campo))
                {
                    variabili_SE.TryGetValue(campo, out var_SE);
                    if (aggiornaTipi == 0)
                    {
                        campo = Convert.ToString(var_SE.Valore * fattoreCon);
                    }
                    else
                    {
                        campo = Convert.ToString(var_SE.ValoreNewVar * fattoreCon);
                    }
                    ritorno = true;
                }
                else if (proprieta_SE.ContainsKey(campo))
                {
                    proprieta_SE.TryGetValue(campo, out prop_SE);
                    if (tipo == TYPE_OPERANDO[2] | tipo.IndexOf(SIMBOLO_P_CUSTOM) != -1)
                    {
                        if (prop_SE.Tipo == 3 | prop_SE.Tipo == 5 | tipoProp == 3 | tipoProp == 5)
                        {
                            if (aggiornaTipi == 0)
                            {
                                campo = prop_SE.Valore.Trim();
                            }
                            else
                            {
                                campo = prop_SE.ValoreNewPro.Trim();
                            }
                        }
                        else
                        {
                            if (aggiornaTipi == 0)
                            {
                                campo = "\"" + prop_SE.Valore + "\"";
                            }
                            else
                            {
                                campo = "\"" + prop_SE.ValoreNewPro + "\"";
                            }
                        }
                    }
                    else
                    {
                        if (aggiornaTipi == 0)
                        {
                            campo = prop_SE.Valore.Trim();
                        }
                        else
                        {
                            campo = prop_SE.ValoreNewPro.Trim();
                        }
                    }
                    ritorno = true;
                }
            }
            else
            {
                // For TYPE_OPERANDO[2] and custom operand types the order is reversed: properties
                // first, and variables only when no property matched.
                if (proprieta_SE.ContainsKey(campo))
                {
                    proprieta_SE.TryGetValue(campo, out prop_SE);
                    if (tipo == TYPE_OPERANDO[2] | tipo.IndexOf(SIMBOLO_P_CUSTOM) != -1)
                    {
                        if (prop_SE.Tipo == 3 | prop_SE.Tipo == 5 | tipoProp == 3 | tipoProp == 5)
                        {
                            if (aggiornaTipi == 0)
                            {
                                campo = prop_SE.Valore.Trim();
                            }
                            else
                            {
                                campo = prop_SE.ValoreNewPro.Trim();
                            }
                        }
                        else
                        {
                            if (aggiornaTipi == 0)
                            {
                                campo = "\"" + prop_SE.Valore + "\"";
                            }
                            else
                            {
                                campo = "\"" + prop_SE.ValoreNewPro + "\"";
                            }
                        }
                    }
                    else
                    {
                        if (aggiornaTipi == 0)
                        {
                            campo = prop_SE.Valore.Trim();
                        }
                        else
                        {
                            campo = prop_SE.ValoreNewPro.Trim();
                        }
                    }
                    ritorno = true;
                }
                // Esegue questo solo se la campo non è gia stata trovata come proprietà
                if (!ritorno && variabili_SE.ContainsKey(campo))
                {
                    variabili_SE.TryGetValue(campo, out var_SE);
                    if (aggiornaTipi == 0)
                    {
                        campo = Convert.ToString(var_SE.Valore * fattoreCon);
                    }
                    else
                    {
                        campo = Convert.ToString(var_SE.ValoreNewVar * fattoreCon);
                    }
                    ritorno = true;
                }
            }

            return ritorno;
        }

        /// <summary>
        /// Funzione per calcolare il risultato delle variabili e delle proprietà
        /// </summary>
        /// <param name="maschera"></param>
        /// <param name="valore"></param>
        /// <returns></returns>
        private bool Calcola(string maschera, ref string valore)
        {
            // Evaluates an expression without parentheses in two passes and writes the result to
            // valore. The first pass folds one * or / step into a number and rewrites maschera,
            // and the outer loop restarts until no step is left; then + and - are applied left to
            // right. For "2+3*4-1", the first pass rewrites the text to "2+12-1" and the second
            // gives 13.
            while (true)
            {
                //Esamina le moltiplicazioni e le divisioni
                string op2 = "";
                string op = "";
                bool calc1 = true;
                double num1 = 0;
                double num2 = 0;
                // opFisso collects the additive prefix already scanned ("2+" in the example), so
                // that a folded product can be put back in the same place.
                string opFisso = "";
                string opFisso_P = "";
                bool virgolette = false;
                bool ricalcola = false;
                valore = "";
                try
                {
                    for (int x = 0; x < maschera.Length; x++)
                    {
                        string carattere = maschera.Substring(x, 1);
                        switch (carattere)
                        {
                            case "*":
                            case "/":
                                // Controlla la presenza di * e / esaminando per primi questi operatori
                                if (op2 != "")
                                {
                                    // The first operand of a * or / chain is only stored; the next
                                    // operator triggers the computation.
                                    if (calc1)
                                    {
                                        num1 = Convert.ToDouble(op2);
                                        calc1 = false;
                                    }
                                    else
                                    {
                                        num2 = Convert.ToDouble(op2);
                                        switch (op)
                                        {
                                            case "*":
                                                num1 = num1 * num2;
                                                break;
                                            case "/":
                                                num1 = num1 / num2;
                                                // Dividing a non-zero number by zero yields an
                                                // infinity, which rejects the mask.
                                                if (num1 == double.NegativeInfinity | num1 == double.PositiveInfinity)
                                                    return false;
                                                break;

                                        }
                                        // The folded value replaces the text scanned so far after
                                        // opFisso, the rest from the current operator on is kept,
                                        // and the scan restarts on the shorter expression.
                                        maschera = opFisso + Convert.ToString(num1) + maschera.Substring(x);
                                        ricalcola = true;
                                        break;
                                    }
                                }
                                op = carattere;
                                op2 = "";
                                break;
                            case "+":
                            case "-":
                                // A + or - that ends a * or / chain folds its last product, so at
                                // the "-" of "2+3*4-1" the 3*4 becomes 12.
                                if (op == "*" | op == "/")
                                {
                                    num2 = Convert.ToDouble(op2);
                                    switch (op)
                                    {
                                        case "*":
                                            num1 = num1 * num2;
                                            break;
                                        case "/":
                                            num1 = num1 / num2;
                                            if (num1 == double.NegativeInfinity | num1 == double.PositiveInfinity)
                                                return false;
                                            break;
                                    }
                                    maschera = opFisso + Convert.ToString(num1) + maschera.Substring(x);
                                    ricalcola = true;
                                }
                                else
                                {
                                    // With no pending * or /, the operand and its sign join the
                                    // fixed prefix unchanged.
                                    opFisso = opFisso + op2 + carattere;
                                    op = carattere;
                                    op2 = "";
                                }
                                break;
                            default:
                                op2 = op2 + carattere;
                                break;
                        }
                        if (ricalcola)
                            break;
                    }
                    if (ricalcola)
                        continue;
                    // A * or / chain that runs to the end of the text is folded here without a
                    // restart, so "1+2*3" becomes "1+6".
                    if (calc1 == false)
                    {
                        if (op == "*" | op == "/")
                        {
                            num2 = Convert.ToDouble(op2);
                            switch (op)
                            {
                                case "*":
                                    num1 = num1 * num2;
                                    break;
                                case "/":
                                    num1 = num1 / num2;
                                    if (num1 == double.NegativeInfinity | num1 == double.PositiveInfinity)
                                        return false;
                                    break;
                            }
                            opFisso_P = opFisso_P + opFisso + Convert.ToString(num1);
                            op = "";
                            op2 = "";
                        }
                        maschera = opFisso_P + op + op2;
                    }

                    //Esamina le addizioni e le sottrazioni
                    calc1 = true;
                    op2 = "";
                    op = "";
                    num1 = 0;
                    num2 = 0;
                    virgolette = false;
                    // Second pass: the operand before the first sign is read together with the
                    // sign before it, so a leading "-" gives a negative first number; later
                    // operands are combined with the preceding sign.
                    for (int x = 0; x < maschera.Length; x++)
                    {
                        string carattere = maschera.Substring(x, 1);
                        switch (carattere)
                        {
                            // Text between double quotes is collected and thrown away at the
                            // closing quote, so quoted text does not become an operand.
                            case "\"":
                                op2 = op2 + carattere;
                                if (virgolette)
                                {
                                    op2 = "";
                                }
                                virgolette = !virgolette;
                                break;
                            case "+":
                            case "-":
                                if (op2 != "")
                                {
                                    if (calc1)
                                    {
                                        //Trasorma in un valore numerico
                                        num1 = Convert.ToDouble(op + op2);
                                        calc1 = false;
                                        op2 = "";
                                    }
                                    else
                                    {
                                        // Trasorma il secondo valore in numerico
                                        num2 = Convert.ToDouble(op2);
                                        op2 = "";
                                        // Calcola le addizioni e le sottrazioni
                                        switch (op)
                                        {
                                            case "+":
                                                num1 = num1 + num2;
                                                break;
                                            case "-":
                                                num1 = num1 - num2;
                                                break;
                                        }
                                    }
                                }
                                op = carattere;
                                break;
                            default:
                                op2 = op2 + carattere;
                                break;
                        }
                    }
                    // When no sign followed an operand, no arithmetic took place and the text is
                    // returned unchanged, so "5", "-5" or a quoted string passes through as it is.
                    if (calc1 == true)
                    {
                        valore = maschera;
                        return true;
                    }
                    else
                    {
                        //Calcola l'ultima addizione o sottrazione
                        num2 = Convert.ToDouble("0" + op2);
                        switch (op)
                        {
                            case "*":
                                num1 = num1 * num2;
                                break;
                            case "/":
                                num1 = num1 / num2;
                                if (num1 == double.NegativeInfinity | num1 == double.PositiveInfinity)
                                    return false;
                                break;
                            case "+":
                                num1 = num1 + num2;
                                break;
                            case "-":
                                num1 = num1 - num2;
                                break;
                        }
                    }
                    valore = Convert.ToString(num1);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion
    }


}
