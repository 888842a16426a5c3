/*
 * Computes one step of the increment series for one grid row. Column 2 of a row holds one entry
 * per step, separated by ";", and each entry is a mask like the ones of the column series: empty
 * keeps the original value, a leading @ stands for the original value and @@ for the running one,
 * and names, IF, ABS and INT are evaluated as in the column masks. An entry starting with
 * SIMBOLO_P_CAMPI (>) is repeated for every later step. An entry starting with SIMBOLO_CONTATORE
 * (#) turns the row into a counter that runs to the last step with the settings of the increment
 * group (increment, symbols, per field, mask): # alone starts from the group's start value, # and
 * a mask start from that mask's value. Each computed value is added to layer 1 of column 2, the
 * ";" list that AzioneIncremento writes into the copies.
 */
using System;
using System.Windows.Forms;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        private const string SIMBOLO_CONTATORE = "#";

        /// <summary>
        /// Entry of step q for the row, without its > or # mark. An action row keeps the entry of
        /// the step that started it. A # entry makes the row a counter (tipoAzione 1, attivo 1)
        /// and must be the last non-empty entry of its range, otherwise null is returned.
        /// </summary>
        private string VoceIncremento(int riga, int q, string[] range, bool numerico)
        {
            string voce = range[rigaIncremento[riga].tipoAzione == 2 ? rigaIncremento[riga].numFile : q] ?? "";
            if (voce.IndexOf(SIMBOLO_P_CAMPI) == 0)
                voce = voce.Substring(SIMBOLO_P_CAMPI.Length);
            if (voce.IndexOf(SIMBOLO_CONTATORE) == 0)
            {
                for (int i = q + 1; i < range.Length; i++)
                    if ((range[i] ?? "").Trim() != "") return null;
                voce = voce.Substring(SIMBOLO_CONTATORE.Length);
                rigaIncremento[riga].tipoAzione = 1;
                rigaIncremento[riga].attivo = 1;
                rigaIncremento[riga].startIncremento = q;
                rigaIncremento[riga].numerico = numerico;
                rigaIncremento[riga].usaValoreStart = voce.Trim() != "";
                rigaIncremento[riga].valoreStart = "";
            }
            return voce;
        }

        /// <summary>
        /// Numeric rows (dimensions, variables and numeric custom properties). valoreCompleto is
        /// the original value and valoreTemp the running one, both scaled by fattoreCon; the result
        /// comes back through valoreTemp and goes to layer 1 divided by fattoreCon, except for
        /// properties. A counter entry only records its start value here.
        /// </summary>
        private bool ProcessaIncrementoVariabile(int riga, int q, string[] range, string tipo, string nome, string valoreCompleto, ref string valoreTemp)
        {
            try
            {
                string newMaschera = "";
                string maschera = VoceIncremento(riga, q, range, true);
                if (maschera == null)
                    return false;
                bool contatore = rigaIncremento[riga].tipoAzione == 1;
                if (contatore && maschera.Trim() == "")
                    return true;
                if (maschera.Trim() == "")
                    maschera = valoreCompleto;
                else if (maschera.Length > 1 && maschera.Substring(0, 2) == "@@")
                    maschera = valoreTemp + maschera.Substring(2);
                else if (maschera.Substring(0, 1) == "@")
                    maschera = valoreCompleto + maschera.Substring(1);
                if (!ProcessaStartMascheraVariabili(tipo, maschera, ref newMaschera))
                    return false;
                double valore = Convert.ToDouble(newMaschera);
                if (contatore)
                {
                    rigaIncremento[riga].valoreStart = newMaschera;
                    return true;
                }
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
        /// Text properties. valoreCompleto is the original value (quoted unless testoCustom) and
        /// valoreTemp the running one without quotes. With Serie_PropFormule the entry is a
        /// formula; otherwise @ and @@ are replaced by text and the rest is taken as written.
        /// </summary>
        private bool ProcessaIncrementoProprieta(int riga, int q, string[] range, string tipo, string nome, bool testoCustom, string valoreCompleto, ref string valoreTemp)
        {
            try
            {
                string newMaschera = "";
                string maschera = VoceIncremento(riga, q, range, testoCustom);
                if (maschera == null)
                    return false;
                bool contatore = rigaIncremento[riga].tipoAzione == 1;
                if (contatore && maschera.Trim() == "")
                    return true;
                if (Program.PR.Serie_PropFormule)
                {
                    if (maschera.Trim() == "")
                        maschera = valoreCompleto;
                    else if (maschera.Length > 1 && maschera.Substring(0, 2) == "@@")
                        maschera = (testoCustom ? valoreTemp : "\"" + valoreTemp + "\"") + maschera.Substring(2);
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
                if (contatore)
                {
                    rigaIncremento[riga].valoreStart = newMaschera;
                    return true;
                }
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
        /// Counter rows. At the starting step the row takes the increment group's settings and
        /// DatiIncremento loads cost[riga]; at later steps the value advances as the file name
        /// does, and the group's mask pads it. Numeric rows count in digits without fields. The
        /// value of step q goes into cosTemp and layer 1 of column 2, and back through valoreTemp.
        /// </summary>
        private bool FormuleRigaIncrementoCost(int q, int riga, string tipo, ref string[] cosTemp, ref DatiSerie[] cost, ref string valoreTemp)
        {
            try
            {
                bool numerico = rigaIncremento[riga].numerico;
                if (q == rigaIncremento[riga].startIncremento)
                {
                    rigaIncremento[riga].incremento = Convert.ToDouble(TexIncremento.Text);
                    rigaIncremento[riga].tipoIncr = numerico ? 1 : (CheNumero.Checked ? 1 : 0) + (CheAlfabeticoMa.Checked ? 2 : 0) + (CheAlfabeticoMi.Checked ? 4 : 0);
                    rigaIncremento[riga].campoIncr = !numerico && CheIncCampi.Checked;
                    rigaIncremento[riga].maschera = TexMaschera.Text;
                    rigaIncremento[riga].mascheraDx = CheMascheraDx.Checked;
                    cost[riga] = new DatiSerie();
                    string start = rigaIncremento[riga].usaValoreStart ? rigaIncremento[riga].valoreStart : TexValoreStart.Text;
                    if (DatiIncremento(start, rigaIncremento[riga].tipoIncr, rigaIncremento[riga].incremento, ref cost[riga]) != 0)
                        return false;
                }
                else if (!(rigaIncremento[riga].campoIncr ? AggiornaIncrementoCampi(true, ref cost[riga]) : AggiornaIncrementoNum(ref cost[riga])))
                {
                    return false;
                }

                string valore = cost[riga].valore;
                string maschera = rigaIncremento[riga].maschera;
                if (valore.Length < maschera.Length)
                {
                    valore = rigaIncremento[riga].mascheraDx ? (valore + maschera).Substring(0, maschera.Length) : (maschera + valore).Substring(valore.Length);
                }
                if (numerico)
                    valore = Convert.ToString(Convert.ToDouble(valore));

                if (cosTemp.Length <= q)
                    Array.Resize(ref cosTemp, q + 1);
                cosTemp[q] = (tipo != TYPE_OPERANDO[2] && tipo.IndexOf(SIMBOLO_P_CUSTOM) == -1) ? Convert.ToString(Convert.ToDouble(valore) / fattoreCon) : valore;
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
