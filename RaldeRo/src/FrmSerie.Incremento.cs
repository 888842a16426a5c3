/*
 * Checks a series start value against one of five counting modes and then steps it by an
 * increment, either as a number or as a string of symbols. DatiIncremento must run first: it
 * strips quotes, stores the increment and sets the symbol bounds in the DatiSerie passed by ref.
 * Those bounds are the first and last symbol and, for mixed modes, the gap between digits and
 * letters. AggiornaIncrementoNum then treats the value like an odometer, carrying into or
 * borrowing from the position to its left. AggiornaIncrementoCampi instead fills positions from
 * the left, each up to the last symbol or down to the first, with no carry. Both warn the user and
 * leave the value unchanged when a decrease cannot be completed.
 */
using System;
using System.Text;
using System.Windows.Forms;
using MsgFormSelect;

namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        /// <summary>
        /// Returns 0 when the start value fits the mode, 1 when a non-digit increment reaches the
        /// symbol span, and 2 when the value is empty or holds a symbol outside the mode. Modes are
        /// 1 digits, 2 capitals, 3 digits then capitals, 4 lowercase, and 5 digits then lowercase.
        /// </summary>
        private int DatiIncremento(string valoreStart, int tipoIncremento, double incremento, ref FrmSerie.DatiSerie se)
        {
            // Quotes are removed before anything else, so the validation below sees the bare text.
            se.valore = valoreStart.Replace("\"", "");
            se.tipoIncremento = tipoIncremento;
            se.incremento = incremento;
            // newIncremento starts equal to incremento; the span check and the symbol-stepping
            // code read newIncremento, while the numeric paths read incremento.
            se.newIncremento = incremento;
            se.valoreIni = 0;
            // Default upper end of the digit block; only modes 3 and 5 keep it, while the
            // single-range modes overwrite it with their last symbol so the gap tests never match.
            se.valoreMid_A = Convert.ToInt32(Convert.ToChar("9"));
            se.valoreMid_B = 0;
            se.valoreDif = 0;
            se.valoreTer = 0;
            switch (se.tipoIncremento)
            {
                case 1:
                    se.valoreIni = Convert.ToInt32(Convert.ToChar("0"));
                    se.valoreTer = Convert.ToInt32(Convert.ToChar("9"));
                    se.valoreMid_A = se.valoreTer;
                    se.valoreMid_B = se.valoreTer;
                    break;
                case 2:
                    se.valoreIni = Convert.ToInt32(Convert.ToChar("A"));
                    se.valoreTer = Convert.ToInt32(Convert.ToChar("Z"));
                    se.valoreMid_A = se.valoreTer;
                    se.valoreMid_B = se.valoreTer;
                    break;
                case 3:
                    se.valoreIni = Convert.ToInt32(Convert.ToChar("0"));
                    se.valoreMid_B = Convert.ToInt32(Convert.ToChar("A"));
                    // The gap holds the codes strictly between '9' and 'A': 65 - 57 - 1 = 7, the
                    // width to jump when a step lands past '9' or below 'A'.
                    se.valoreDif = se.valoreMid_B - se.valoreMid_A - 1;
                    se.valoreTer = Convert.ToInt32(Convert.ToChar("Z"));
                    break;
                case 4:
                    se.valoreIni = Convert.ToInt32(Convert.ToChar("a"));
                    se.valoreTer = Convert.ToInt32(Convert.ToChar("z"));
                    se.valoreMid_A = se.valoreTer;
                    break;
                case 5:
                    se.valoreIni = Convert.ToInt32(Convert.ToChar("0"));
                    se.valoreMid_B = Convert.ToInt32(Convert.ToChar("a"));
                    // Same gap for digits and lowercase: 97 - 57 - 1 = 39.
                    se.valoreDif = se.valoreMid_B - se.valoreMid_A - 1;
                    se.valoreTer = Convert.ToInt32(Convert.ToChar("z"));
                    break;
            }
            // The span counts usable steps: capitals give 90 - 65 - 0 = 25 and mode 3 gives 90 -
            // 48 - 7 = 35, so increments of 25 or 35 are rejected. Negative increments always pass
            // this test, and digit mode has no limit.
            if (se.tipoIncremento != 1 & se.newIncremento >= (double)(se.valoreTer - se.valoreIni - se.valoreDif))
                return 1;
            bool flag = false;
            if (se.tipoIncremento != 1)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(se.valore);
                // Every character is checked from the end; one outside the first..last range or
                // inside the gap sets the flag and stops the scan. Encoding.ASCII turns non-ASCII
                // characters into '?', which fails this test in every letter mode.
                for (int index = se.valore.Length - 1; index > -1; --index)
                {
                    if ((int)bytes[index] >= se.valoreIni & (int)bytes[index] <= se.valoreTer)
                    {
                        if ((int)bytes[index] > se.valoreMid_A & (int)bytes[index] < se.valoreMid_B)
                            flag = true;
                        if (!flag)
                            continue;
                        break;
                    }
                    flag = true;
                    break;
                }
            }
            else
            {
                string s = se.valore.Replace("\"", "");
                if (s.Length == 0)
                    flag = true;
                else
                    flag = !double.TryParse(s, out double _);
            }
            // An empty value fails in every mode, including letter modes where the scan had
            // nothing to check.
            return !(flag | se.valore.Length == 0) ? 0 : 2;
        }

        /// <summary>
        /// Applies one increment to se.valore and returns false only when a decrease would go below
        /// the lowest value. In that case se.valore is left unchanged, because all work happens on
        /// a local byte array.
        /// </summary>
        private bool AggiornaIncrementoNum(ref FrmSerie.DatiSerie se)
        {
            if (se.incremento == 0.0)
                return true;
            if (se.tipoIncremento == 1)
            {
                // A quoted value is stepped without its quotes and then wrapped in them again.
                if (se.valore.IndexOf("\"", 0) == -1)
                {
                    se.valore = Convert.ToString(Convert.ToDouble(se.valore) + se.incremento);
                }
                else
                {
                    string s = se.valore.Replace("\"", "");
                    se.valore = Convert.ToString(Convert.ToDouble(s) + se.incremento);
                    se.valore = "\"" + se.valore + "\"";
                }
            }
            else
            {
                // The leading space is an extra slot on the left. A carry out of the first real
                // symbol fills it, and reaching it while borrowing means the value cannot go
                // lower.
                byte[] bytes = Encoding.ASCII.GetBytes(" " + se.valore);
                bool flag = false;
                // The fractional part of the increment is dropped, so 2.7 steps twice.
                int num = (int)se.newIncremento;
                if (num > 0)
                {
                    do
                    {
                        // Each pass adds as much as the last position can take before it passes
                        // the last symbol, then carries one to the left; the do loop repeats
                        // passes until the increment is used up.
                        for (int index = bytes.Length - 1; index > -1; --index)
                        {
                            if (index == bytes.Length - 1)
                            {
                                int num2 = (int)bytes[index];
                                // In mixed modes digits are shifted up by valoreDif so they sit
                                // right below the first letter, which makes the distance to the
                                // last symbol a plain subtraction.
                                if (num2 <= se.valoreMid_A)
                                    num2 += se.valoreDif;
                                // num3 counts the steps needed to pass the last symbol: for 'X' in
                                // capitals it is 90 - 87 = 3, that is Y, Z, then wrap.
                                int num3 = se.valoreTer - (num2 - 1);
                                if (num3 > num)
                                    num3 = num;
                                if (index > 0)
                                    bytes[index] += (byte)num3;
                                else
                                    bytes[index] = (byte)se.valoreIni;
                                num -= (int)(byte)num3;
                                // A digit stepped past '9' is moved across the gap, so in mode 3 '9'
                                // plus one (58) becomes 'A' (65).
                                if ((int)bytes[index] > se.valoreMid_A & (int)bytes[index] - num3 <= se.valoreMid_A)
                                    bytes[index] += (byte)se.valoreDif;
                                if ((int)bytes[index] > se.valoreTer)
                                {
                                    bytes[index] = (byte)se.valoreIni;
                                    flag = true;
                                }
                            }
                            else
                            {
                                // A left position already at the last symbol wraps and passes the
                                // carry further left; the ++num here and the --num below cancel,
                                // so carries never use up increment.
                                if ((int)bytes[index] == se.valoreTer)
                                {
                                    bytes[index] = (byte)se.valoreIni;
                                    ++num;
                                    flag = true;
                                }
                                else
                                {
                                    // The overflow slot gets the second symbol rather than the
                                    // first, so in capitals 'Z' plus one gives "BA", with 'A'
                                    // playing the part of zero.
                                    if (index != 0)
                                        bytes[index] = (byte)((uint)bytes[index] + 1U);
                                    else
                                        bytes[index] = (byte)(se.valoreIni + 1);
                                    if ((int)bytes[index] > se.valoreMid_A & (int)bytes[index] < se.valoreMid_B)
                                        bytes[index] += (byte)se.valoreDif;
                                    flag = false;
                                    break;
                                }
                                --num;
                            }
                            if (!flag)
                                break;
                        }
                    }
                    while (num > 0);
                }
                else
                {
                    // Decreasing mirrors the increase: the last position drops as far as it can
                    // toward the first symbol, then borrows one from the left.
                    int num4 = Math.Abs(num);
                    do
                    {
                        for (int index = bytes.Length - 1; index > -1; --index)
                        {
                            if (index == bytes.Length - 1)
                            {
                                int num2 = (int)bytes[index];
                                // Letters are shifted down by valoreDif so they follow '9'
                                // directly; in mode 3, 'B' (66) counts as 59.
                                if (num2 >= se.valoreMid_B)
                                    num2 -= se.valoreDif;
                                // For 'B' in mode 3 this is 59 + 1 - 48 = 12; with a decrease of 3
                                // the byte becomes 63, inside the gap, and the step below moves it
                                // to '8'.
                                int num3 = num2 + 1 - se.valoreIni;
                                if (num3 > num4)
                                    num3 = num4;
                                if (index > 0)
                                    bytes[index] -= (byte)num3;
                                else
                                    bytes[index] = (byte)se.valoreIni;
                                num4 -= (int)(byte)num3;
                                if ((int)bytes[index] < se.valoreMid_B & (int)bytes[index] + num3 >= se.valoreMid_B)
                                    bytes[index] -= (byte)se.valoreDif;
                                if ((int)bytes[index] < se.valoreIni)
                                {
                                    bytes[index] = (byte)se.valoreTer;
                                    flag = true;
                                }
                            }
                            else
                            {
                                // Borrowing into the leading space means every symbol was already
                                // at its lowest, so the user is warned; in capitals, 'A' minus one
                                // ends here.
                                if (index == 0)
                                {
                                    MsgSelect.Msg(!TopMost ? (Form)null : (Form)this, Program.LI.Msg_Titolo_105, Program.NewLine(Program.LI.Msg_Text_112), (byte)3, (byte)1, Program.LI.Ok, "", "", "");
                                    return false;
                                }
                                // A position at the first symbol wraps to the last and keeps
                                // borrowing.
                                if ((int)bytes[index] == se.valoreIni)
                                {
                                    bytes[index] = (byte)se.valoreTer;
                                    flag = true;
                                }
                                else
                                {
                                    bytes[index] = (byte)((uint)bytes[index] - 1U);
                                    if ((int)bytes[index] > se.valoreMid_A & (int)bytes[index] < se.valoreMid_B)
                                        bytes[index] -= (byte)se.valoreDif;
                                    flag = false;
                                    break;
                                }
                            }
                            if (!flag)
                                break;
                        }
                    }
                    while (num4 > 0);
                }
                // The text is rebuilt, and Trim drops the leading space when no carry used it.
                se.valore = "";
                for (int index = 0; index < bytes.Length; ++index)
                    se.valore += Convert.ToChar(bytes[index]).ToString();
                se.valore = se.valore.Trim();
            }
            return true;
        }

        /// <summary>
        /// Steps se.valore without carry: the increment is poured into positions from left to
        /// right, each filled up to the last symbol or drained down to the first before moving
        /// right. Digit mode adds numerically unless campoIncr asks for this per-position handling.
        /// </summary>
        private bool AggiornaIncrementoCampi(bool campoIncr, ref FrmSerie.DatiSerie se)
        {
            if (se.tipoIncremento == 1 & !campoIncr)
            {
                se.valore = Convert.ToString(Convert.ToDouble(se.valore) + se.incremento);
            }
            else
            {
                // Fifteen spaces give room for the increment to spill into new positions on the
                // right; the spaces lie below the first symbol.
                byte[] bytes = Encoding.ASCII.GetBytes(se.valore + new string(' ', 15));
                int num = (int)se.newIncremento;
                if (num > 0)
                {
                    for (int index = 0; index < bytes.Length; ++index)
                    {
                        if ((int)bytes[index] < se.valoreTer)
                        {
                            int num2 = (int)bytes[index];
                            // Mixed-mode digits are shifted up past the gap before measuring the
                            // room left up to the last symbol.
                            if (num2 >= se.valoreIni & num2 <= se.valoreMid_A)
                                num2 += se.valoreDif;
                            int num3 = se.valoreTer - num2;
                            if (num3 > num)
                                num3 = num;
                            if ((int)bytes[index] >= se.valoreIni)
                            {
                                bytes[index] += (byte)num3;
                            }
                            else
                            {
                                // A padding space takes a full range, where one step gives the
                                // first symbol. In capitals, "Y" plus 3 fills Y to Z (1 step) and
                                // then adds 'B' (2 steps), giving "ZB".
                                num3 = se.valoreTer - se.valoreIni - se.valoreDif + 1;
                                if (num3 > num)
                                    num3 = num;
                                bytes[index] = (byte)(se.valoreIni - 1 + num3);
                            }
                            num -= (int)(byte)num3;
                            if ((int)bytes[index] > se.valoreMid_A & (int)bytes[index] - num3 <= se.valoreMid_A)
                                bytes[index] += (byte)se.valoreDif;
                            if (num == 0)
                                break;
                        }
                    }
                }
                else
                {
                    int num4 = Math.Abs(num);
                    for (int index = 0; index < bytes.Length; ++index)
                    {
                        // Only positions above the first symbol can give, so padding spaces are
                        // skipped. Each position drops by at most its distance to the first
                        // symbol: in capitals, "CB" minus 3 takes 2 from 'C' and 1 from 'B',
                        // giving "AA".
                        if ((int)bytes[index] > se.valoreIni)
                        {
                            int num2 = (int)bytes[index];
                            if (num2 >= se.valoreMid_B)
                                num2 -= se.valoreDif;
                            int num3 = num2 - se.valoreIni;
                            if (num3 > num4)
                                num3 = num4;
                            if ((int)bytes[index] >= se.valoreIni)
                            {
                                bytes[index] -= (byte)num3;
                            }
                            else
                            {
                                num3 = se.valoreTer - se.valoreIni + 1;
                                if (num3 > num4)
                                    num3 = num4;
                                bytes[index] = (byte)(se.valoreIni - 1 - num3);
                            }
                            num4 -= (int)(byte)num3;
                            if ((int)bytes[index] < se.valoreMid_B & (int)bytes[index] + num3 >= se.valoreMid_B)
                                bytes[index] -= (byte)se.valoreDif;
                            if (num4 == 0)
                                break;
                        }
                    }
                    // A leftover decrease means every position reached the first symbol; the
                    // warning is shown and se.valore keeps its old text.
                    if (num4 > 0)
                    {
                        MsgSelect.Msg(!TopMost ? (Form)null : (Form)this, Program.LI.Msg_Titolo_105, Program.NewLine(Program.LI.Msg_Text_111), (byte)3, (byte)1, Program.LI.Ok, "", "", "");
                        return false;
                    }
                }
                se.valore = "";
                for (int index = 0; index < bytes.Length; ++index)
                    se.valore += Convert.ToChar(bytes[index]).ToString();
                // Trim removes the padding that the increment did not use.
                se.valore = se.valore.Trim();
            }
            return true;
        }
    }
}
