/*
 * Drives the settings window: it turns fields on or off according to the chosen save and message
 * options, fills the property combos, and builds a user code with an optional expiry from a start
 * date plus a span of months and extra days. When the annual box is ticked, the expiry panel is
 * reset to today and to a one-month span. CodeAnno turns those fields into an expiry label and the
 * code string. SalvaCODE writes the code report and the settings as two files with the same
 * timestamp prefix, and ReadChiaveGlobale loads the shared key into ControlSave.ChiaveGLOBALI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ControlSaveDL;

namespace Imposta
{
    public partial class FrmImposta : Form
    {
        /// <summary>
        ///     Rende visibili solo i campi necessari alla scrittura del messaggio live
        /// </summary>
        private void SetCampiMsgArchivio()
        {
            // The property controls are enabled only in property mode, the note panel is shown
            // only in note mode, and the position controls only in level mode.
            LabProprietaMsg.Enabled = RadMsgProprieta.Checked;
            CheCustomMsg.Enabled = RadMsgProprieta.Checked;
            LabCampoMsg.Enabled = RadMsgProprieta.Checked;
            ComCampoMsg.Enabled = RadMsgProprieta.Checked;

            LabTipMsg.Text = RadMsgLivello.Checked ? Lingue.Lingua.Livello_01 : Lingue.Lingua.Testo;

            PanProprietaNota.Visible = RadMsgNota.Checked;

            LabPosMsgArchivio.Visible = RadMsgLivello.Checked;
            PanPosMsgArchivio.Visible = RadMsgLivello.Checked;

            CheUtilizzatoMArc.Visible = RadMsgProprieta.Checked;
        }

        /// <summary>
        ///     Rende visibili solo i campi necessari alla scrittura del messaggio invio
        /// </summary>
        private void SetCampiMsgInvio()
        {
            // Does the same as SetCampiMsgArchivio for the send message, using the send-side radio
            // buttons and controls.
            LabProprietaMsgInvio.Enabled = RadMsgPropInvio.Checked;            
            CheCustomMsgInv.Enabled = RadMsgPropInvio.Checked;
            LabCampoMsgInvio.Enabled = RadMsgPropInvio.Checked;
            ComCampoMsgInv.Enabled = RadMsgPropInvio.Checked;           

            LabTipMsgInvio.Text = RadMsgLivInvio.Checked ? Lingue.Lingua.Livello_01 : Lingue.Lingua.Testo;

            PanProprietaNotaInv.Visible = RadMsgNotaInvio.Checked;

            LabPosMsgInvio.Visible = RadMsgLivInvio.Checked;
            PanPosMsgInvio.Visible = RadMsgLivInvio.Checked;

            CheUtilizzatoMInv.Visible = RadMsgPropInvio.Checked;
        }

        /// <summary>
        ///     Salvataggio Code e data consenso e INI
        /// </summary>
        public void SalvaCODE()
        {
            // Both the code report and the INI file get this timestamp prefix plus a space, so the
            // two files from one save sort next to each other in DirMastePRG.
            var Dir = Program.CS.DirMastePRG + DateTime.Now.ToString("yyyyMMdd-hhmmss") + " ";
            TextWriter tx = null;
            try
            {
                tx = new StreamWriter(Dir + "Code.txt");
                tx.WriteLine(Lingue.Lingua.Code_Codice + LabCode.Text);
                tx.WriteLine("");
                // A fixed value is written here, not one taken from any field.
                tx.WriteLine(Lingue.Lingua.Code_Ditta + "00001");
                tx.WriteLine(Lingue.Lingua.Code_Domain + TexCode_A.Text);
                tx.WriteLine(Lingue.Lingua.Code_Utente + TexCode_B.Text);
                tx.WriteLine(Lingue.Lingua.Code_Scadenza + (CheAnnuale.Checked ? Lingue.Lingua.Code_Annuale : Lingue.Lingua.Code_Nessuna));
                // The activation date, span and expiry lines are written only for an annual code,
                // so the report has a different shape without an expiry.
                if (CheAnnuale.Checked)
                {
                    tx.WriteLine("");
                    tx.WriteLine(Lingue.Lingua.Code_Attivazione + TexAnno.Text + " / " + TexMese.Text + " / " + TexGiorno.Text);
                    tx.WriteLine(Lingue.Lingua.Code_Giorni + TexMesiVal.Text);
                    tx.WriteLine(Lingue.Lingua.Code_Scadenza + LabScadenza.Text);
                }
            }
            catch
            {
            }
            finally
            {
                // The writer is closed even when a write fails, and the empty catch swallows that
                // failure. The INI save below still runs either way.
                if (tx != null)
                    tx.Close();
            }

            Program.CS.SalvaINI(Dir + "Ini.i");
        }

        /// <summary>
        ///     Visualizza l'etichetta inerente al funtro della tabella di azione,
        ///     solo se è abilitato il campo di custom e se la proprietà non è presente tra quelle appartenenti a designer
        /// </summary>
        private void VisibilitaNotaFiltrLista()
        {
            // The filter note is shown only for a non-blank custom field whose name is not already
            // a key of SEst.PropCustom.
            if (CheCustomFiltroAz.Checked && ComCampoFiltroAz.Text.Trim() != "")
                LabTxFiltro.Visible = !Program.CS.SEst.PropCustom.ContainsKey(ComCampoFiltroAz.Text);
            else
                LabTxFiltro.Visible = false;
        }

        /// <summary>
        ///     Imposta le collezioni dei campi usati per i messaggi, sia per gli avvisi in avvio archivio, che per il messaggio dopo
        ///     il salvataggio
        /// </summary>
        /// <param name="ComBox">ComboBox</param>
        /// <param name="CheBox">CheckBox</param>
        /// <param name="nullo"></param>
        public void Set_Proprieta(ComboBox ComBox, CheckBox CheBox, bool nullo = false)
        {
            ComBox.Items.Clear();
            ComBox.Items.Add("");
            ComBox.Items.Remove("");

            // Unticked uses the known file-name properties, and the optional blank entry goes
            // first so index 0 selects it. Ticked uses the custom properties, with no blank entry.
            if (!CheBox.Checked)
            {
                //Propeità visive note 
                if (nullo)
                    ComBox.Items.Add("");
                foreach (var item in Program.PropFileName_SE_Imposta)
                {
                    ComBox.Items.Add(item.Key);
                }
                ComBox.SelectedIndex = 0;
            }
            else
            {
                //Proprietà customizzate
                for (var i = 0; i < Program.CS.SEst.PropCustom.Count; i++)
                {
                    ComBox.Items.Add(Program.CS.SEst.PropCustom.ElementAt(i).Key);
                }
                // With no custom properties the combo is left empty and nothing is selected.
                if (Program.CS.SEst.PropCustom.Count > 0)
                    ComBox.SelectedIndex = 0;
            }
        }

        private void SetAzioneSave()
        {
            // The 3D switch or the external-save switch enables property updating and undo/redo.
            CheAggiornaPropFile.Enabled = CheAttivo3D.Checked | CheAttivoSaveEst.Checked;
            GroUndoRedo.Enabled = CheAttivo3D.Checked | CheAttivoSaveEst.Checked;

            CheModalitaInvio.Enabled = CheAttivoSaveEst.Checked;
            CheFileSalvati.Enabled = CheAttivoSaveEst.Checked & !CheModalitaInvio.Checked & !CheGlobale.Checked;
            CheFilePercorso3D.Enabled = CheAttivoSaveEst.Checked & !CheModalitaInvio.Checked & !CheGlobale.Checked;
            // This reads the Enabled value set just above, so it must stay after that line.
            CheFilePercorsoDir3D.Enabled = CheFilePercorso3D.Enabled & CheFilePercorso3D.Checked;
            LabTitoloSave.Enabled = CheAttivoSaveEst.Checked;
            TexTitoloSaveEst.Enabled = CheAttivoSaveEst.Checked;


            // Most groups need external save on and send mode off.
            var Abil = CheAttivoSaveEst.Checked & !CheModalitaInvio.Checked;

            CheGlobale.Enabled = Abil;
            GroGlobale.Enabled = Abil;
            GroTesti.Enabled = Abil;
            GroAzione.Enabled = Abil;
            RadKeyMessaggio.Enabled = !CheGlobale.Checked;
            GroFormati.Enabled = Abil & !CheGlobale.Checked;
            CheMsgFile.Enabled = Abil & !CheGlobale.Checked;
            // Because & binds tighter than |, this is ((Abil and message-file) or key-message) and
            // not global. A ticked key-message radio enables the group even when Abil is false.
            GroMsgFile.Enabled = (Abil & CheMsgFile.Checked | RadKeyMessaggio.Checked) & !CheGlobale.Checked;
            CheControlloData.Enabled = Abil;
            ChelivHideArchivio.Enabled = Abil & TexHideLivello.Text.Trim() != "";
            ButImpostaSave.Enabled = Abil & !CheGlobale.Checked;
        }

        /// <summary>
        ///     Imposta le etichetta importanti
        /// </summary>
        private void CambioSelettore()
        {
            // The expiry panel and window height are refreshed on every tab change before the note
            // text is picked.
            VediDatiScadenza();
            switch (TacSelettore.SelectedIndex)
            {
                case 0:
                    LabNote.Text = Lingue.Lingua.Se_Controllo_Salva_Attivo;
                    LablivHideArchivio.Enabled = TexHideLivello.Text.Trim() != "" & ChelivHideArchivio.Checked;
                    LablivHideInvio.Enabled = TexHideLivello.Text.Trim() != "" & ChelivHideInvio.Checked;
                    break;
                case 1:
                    LabNote.Text = Lingue.Lingua.Poss_Richesta_Salvataggio;
                    break;
                case 2:
                    LabNote.Text = Lingue.Lingua.Accetta_Caratteri_Spec_A + ButImpostaSave.Text +
                                   Lingue.Lingua.Accetta_Caratteri_Spec_B;
                    break;
                case 3:
                    LabNote.Text = Lingue.Lingua.Accoda_Nome_File_Car_Rev;
                    break;
                case 4:
                    LabNote.Text = Lingue.Lingua.Come_Controllo_Rev;
                    break;
            }
        }

        #region [Codice richiesta proprietà]

        /// <summary>
        ///     Visualizza dati scadenza
        /// </summary>
        private void VediDatiScadenza()
        {
            if (PanCode.Visible)
            {
                var Abil = CheAnnuale.Checked;

                // Each call with annual ticked overwrites the start date with today and the span
                // with one month, so earlier edits to these fields are lost.
                if (Abil)
                {
                    var AAAAMMGG = DateTime.Now.ToString("yyyyMMdd");
                    TexAnno.Text = AAAAMMGG.Substring(0, 4);
                    TexMese.Text = AAAAMMGG.Substring(4, 2);
                    TexGiorno.Text = AAAAMMGG.Substring(6, 2);
                    TexMesiVal.Text = Convert.ToString(1);
                    PanCode.Height = this_HeightCode;
                }

                // The window height is the data area plus the code panel, whichever height the
                // panel has now.
                Height = this_HeightDati + PanCode.Height;

                LabTxStartScadenza.Enabled = Abil;
                TexAnno.Enabled = Abil;
                TexMese.Enabled = Abil;
                TexGiorno.Enabled = Abil;
                LabMesi.Enabled = Abil;
                TexMesiVal.Enabled = Abil;
                LabGiorni.Enabled = Abil;
                TexGiorniVal.Enabled = Abil;
                LabTxScadenza.Enabled = Abil;
                LabScadenza.Enabled = Abil;
            }
            else
            {
                Height = this_HeightDati;
            }
        }

        /// <summary>
        /// Adds up the real length of each month, starting at the start month, for the given number
        /// of months. Example: 2023, month 12, three months gives 31 + 31 + 29 = 91, because
        /// February of the next year, 2024, is a leap month.
        /// </summary>
        private int CalcolaGiorni(int anno, int mese, string txMesi)
        {
            var mesi = Convert.ToInt32(txMesi);
            var Giorni = 0;
            var x = Convert.ToInt32(mese);

            // A span of zero or less skips the loop and returns 0. Non-numeric text throws from
            // Convert.ToInt32 above.
            for (var i = 0; i < mesi; i++)
            {
                switch (x)
                {
                    case 1:
                    case 3:
                    case 5:
                    case 7:
                    case 8:
                    case 10:
                    case 12:
                        Giorni = Giorni + 31;
                        break;
                    case 2:
                        // Leap years are found by trying to build 29 February. The constructor
                        // throws when that date does not exist.
                        try
                        {
                            new DateTime(anno, 2, 29);
                            Giorni = Giorni + 29;
                        }
                        catch
                        {
                            Giorni = Giorni + 28;
                        }

                        break;
                    default:
                        Giorni = Giorni + 30;
                        break;
                }

                // After December the count goes back to January and the year moves on, so leap
                // checks use the right year.
                if (x < 12)
                    x++;
                else
                {
                    x = 1;
                    anno++;
                }
            }

            return Giorni;
        }

        private string CodeAnno()
        {
            var am = TexAnno.Text;
            // The "00" prefix pads the month and day before the last two characters are taken, so
            // month "3" becomes "03". A year shorter than four characters makes Substring throw,
            // which is handled by the catch below.
            var me = "00" + TexMese.Text;
            var gi = "00" + TexGiorno.Text;
            var Giorni = 0;
            try
            {
                var Data = am.Substring(am.Length - 4, 4) + me.Substring(me.Length - 2, 2) + gi.Substring(gi.Length - 2, 2);
                // This throws on an impossible date such as month 13 or 31 April, so bad input
                // goes to the catch.
                new DateTime(Convert.ToInt32(Data.Substring(0, 4)), Convert.ToInt32(Data.Substring(4, 2)),
                    Convert.ToInt32(Data.Substring(6, 2)));
                var d = new DateTime(Convert.ToInt32(Data.Substring(0, 4)), Convert.ToInt32(Data.Substring(4, 2)),
                    Convert.ToInt32(Data.Substring(6, 2)));
                // Total days are the days in the month span plus the extra days. The "0" prefix
                // lets an empty extra-days box count as 0. Example: start 2024/01/15, one month,
                // no extra days gives 31, so the expiry is 2024/02/15.
                Giorni = CalcolaGiorni(Convert.ToInt32(Data.Substring(0, 4)), Convert.ToInt32(Data.Substring(4, 2)), TexMesiVal.Text) +
                         Convert.ToInt32("0" + TexGiorniVal.Text);
                var t = new TimeSpan(Giorni, 0, 0, 0, 0);
                d = d + t;


                // The "0" prefix plus the last two characters pads month and day to two digits for
                // the label.
                var MM = "0" + d.Month;
                var gg = "0" + d.Day;
                LabScadenza.Text = d.Year + " / " + MM.Substring(MM.Length - 2, 2) + " / " + gg.Substring(gg.Length - 2, 2);
                // The composed yyyyMMdd string is passed as the format of DateTime.Now.ToString,
                // and the total days go to ValoreCodeUtente along with the user field.
                return Program.CS.ValoreCodeUtente(TexCode_B.Text, true, DateTime.Now.ToString(Data), Giorni);
            }
            catch
            {
                // Any parse or date failure shows the error text and returns an empty code.
                LabScadenza.Text = Lingue.Lingua.Errore;
                return "";
            }
        }

        #endregion

        #region [Chiave dati globali]

        /// <summary>
        ///     Carica il seme della chiave
        /// </summary>
        private bool ReadChiaveGlobale(string percorsi)
        {
            // The global path is stored before the file check, so it changes even when no key file
            // exists. The path is joined directly to the file name, so it must end with a
            // separator.
            Program.CS.DirPercorsi_Global = percorsi;
            var DirChiave = Program.CS.DirPercorsi_Global + "IniGL.i";
            if (!File.Exists(DirChiave))
            {
                // A missing key file clears the key and returns false.
                ControlSave.ChiaveGLOBALI = "";
                return false;
            }

            TextReader tx = null;
            try
            {
                tx = new StreamReader(DirChiave);
                // Only the first line of the file is read as the key.
                ControlSave.ChiaveGLOBALI = tx.ReadLine();
            }
            catch
            {
                /* ignored */
            }
            finally
            {
                if (tx != null)
                    tx.Close();
            }

            // The result is true whenever the file existed, even if reading failed. In that case
            // the key keeps whatever value it had before.
            return true;
        }

        #endregion
    }
}
