/*
 * Computes one step of the increment series for one grid row. Column 2 of a row holds one entry
 * per step, separated by ";", and each entry is a mask like the ones of the column series: empty
 * keeps the original value, a leading @ stands for the original value and @@ for the running one,
 * and names, IF, ABS and INT are evaluated as in the column masks. An entry starting with
 * SIMBOLO_P_CAMPI (>) is repeated for every later step. A row with constant formulas (tipoAzione
 * 1) counts from its value with the settings of the increment group, as the file name does. Each
 * computed value is added to layer 1 of column 2, the ";" list that AzioneIncremento writes into
 * the copies.
 */
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// Entry of step q for the row, without its > mark; an action row keeps the entry of the
        /// step that started it.
        /// </summary>
        private string VoceIncremento(int riga, int q, string[] range)
        {
            string voce = range[rigaIncremento[riga].tipoAzione == 2 ? rigaIncremento[riga].numFile : q] ?? "";
            if (voce.IndexOf(SIMBOLO_P_CAMPI) == 0)
                voce = voce.Substring(SIMBOLO_P_CAMPI.Length);
            return voce;
        }

        /// <summary>
        /// Numeric rows (dimensions, variables and numeric custom properties). valoreCompleto is
        /// the original value and valoreTemp the running one, both scaled by fattoreCon; the result
        /// comes back through valoreTemp and goes to layer 1 divided by fattoreCon, except for
        /// properties.
        /// </summary>
        private bool ProcessaIncrementoVariabile(int riga, int q, string[] range, string tipo, string nome, string valoreCompleto, ref string valoreTemp)
        {
            try
            {
                string newMaschera = "";
                string maschera = VoceIncremento(riga, q, range);
                if (maschera.Trim() == "")
                    maschera = valoreCompleto;
                else if (maschera.Length > 1 && maschera.Substring(0, 2) == "@@")
                    maschera = valoreTemp + maschera.Substring(2);
                else if (maschera.Substring(0, 1) == "@")
                    maschera = valoreCompleto + maschera.Substring(1);
                if (!ProcessaStartMascheraVariabili(tipo, maschera, ref newMaschera))
                    return false;
                double valore = Convert.ToDouble(newMaschera);
                Serie[riga, 2, 1] = (q == 0 ? "" : Serie[riga, 2, 1] + SEPARATORE) + Convert.ToString(tipo != TYPE_OPERANDO[2] ? valore / fattoreCon : valore);
                valoreTemp = newMaschera;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Text properties. valoreCompleto is the original value in quotes and valoreTemp the
        /// running one without them. With Serie_PropFormule the entry is a formula; otherwise @ and
        /// @@ are replaced by text and the rest is taken as written.
        /// </summary>
        private bool ProcessaIncrementoProprieta(int riga, int q, string[] range, string tipo, string nome, bool testoCustom, string valoreCompleto, ref string valoreTemp)
        {
            try
            {
                string newMaschera = "";
                string maschera = VoceIncremento(riga, q, range);
                if (Program.PR.Serie_PropFormule)
                {
                    if (maschera.Trim() == "")
                        maschera = valoreCompleto;
                    else if (maschera.Length > 1 && maschera.Substring(0, 2) == "@@")
                        maschera = "\"" + valoreTemp + "\"" + maschera.Substring(2);
                    else if (maschera.Substring(0, 1) == "@")
                        maschera = valoreCompleto + maschera.Substring(1);
                    if (!ProcessaStartMascheraProprieta(tipo, maschera, ref newMaschera))
                        return false;
                }
                else if (maschera.Trim() == "")
                    newMaschera = valoreCompleto.Replace("\"", "");
                else if (maschera.Length > 1 && maschera.Substring(0, 2) == "@@")
                    newMaschera = valoreTemp + maschera.Substring(2);
                else if (maschera.Substring(0, 1) == "@")
                    newMaschera = valoreCompleto.Replace("\"", "") + maschera.Substring(1);
                else
                    newMaschera = maschera.Replace("\"", "");
                Serie[riga, 2, 1] = (q == 0 ? "" : Serie[riga, 2, 1] + SEPARATORE) + newMaschera;
                valoreTemp = newMaschera;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rows with constant formulas. On the first call the row starts from valoreTemp, the value
        /// of its entry, with the increment and the type of the increment group, DatiIncremento
        /// loads cost[riga] and attivo becomes 1; later calls advance it as the file name advances.
        /// The value of step q goes into cosTemp and layer 1 of column 2, and back through
        /// valoreTemp.
        /// </summary>
        private bool FormuleRigaIncrementoCost(int q, int riga, string tipo, ref string[] cosTemp, ref DatiSerie[] cost, ref string valoreTemp)
        {
            try
            {
                if (rigaIncremento[riga].attivo != 1)
                {
                    int tipoInc = (CheNumero.Checked ? 1 : 0) + (CheAlfabeticoMa.Checked ? 2 : 0) + (CheAlfabeticoMi.Checked ? 4 : 0);
                    cost[riga] = new DatiSerie();
                    if (DatiIncremento(valoreTemp, tipoInc, Convert.ToDouble(TexIncremento.Text), ref cost[riga]) != 0)
                        return false;
                    rigaIncremento[riga].attivo = 1;
                }
                else if (!(CheIncCampi.Checked ? AggiornaIncrementoCampi(true, ref cost[riga]) : AggiornaIncrementoNum(ref cost[riga])))
                {
                    return false;
                }

                string valore = cost[riga].valore;
                if (cosTemp.Length <= q)
                    Array.Resize(ref cosTemp, q + 1);
                cosTemp[q] = tipo != TYPE_OPERANDO[2] ? Convert.ToString(Convert.ToDouble(valore) / fattoreCon) : valore;
                Serie[riga, 2, 1] = string.Join(SEPARATORE, cosTemp, 0, q + 1);
                valoreTemp = valore;
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
