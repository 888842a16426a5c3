/*
 * Handles the add button of a form that turns the open Solid Edge document plus the form's text
 * boxes into one rule record. btnSendData attaches to the running Solid Edge instance through COM
 * and checks the document's folder and tolerance rules. It then fills a new row in the first table
 * of serieDataSet, replacing a matching row when the user agrees, and passes the row to one of
 * three database classes chosen by txtNumMod. Finally it rebinds the grid to a copy sorted by
 * CODE_Regola, saves the document and writes its M, Num and Объем variables. Two paint handlers
 * color the status labels.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using SolidEdgeFramework;
using SolidEdgeConstants;
using SolidEdgeFrameworkSupport;
using MsgFormSelect;
using Microsoft.Win32;
namespace RaldeRo
{
    public partial class FrmSerie : Form
    {
        private static string fullname = "" ;
        /// <summary>
        /// Holds series-increment settings; the explicit parameterless constructor sets every
        /// number to zero and the text to empty, except valoreMid_A.
        /// </summary>
        private struct DatiSerie
        {
            public int tipoIncremento;
            public string valore;
            public double incremento;
            public double newIncremento;
            public int valoreIni;
            public int valoreMid_A;
            public int valoreMid_B;
            public int valoreDif;
            public int valoreTer;
            public DatiSerie() //Constructor
            {
                this.tipoIncremento = 0;
                this.incremento = 0;
                this.newIncremento = 0;
                this.valore = "";
                this.valoreIni = 0; 
                // Char.ConvertToUtf32 returns the code point of the character '9', so this field
                // starts at 57, not 9.
                this.valoreMid_A = Char.ConvertToUtf32("9", 0); 
                this.valoreMid_B = 0; 
                this.valoreDif = 0; 
                this.valoreTer = 0; 
            }
        }

        /// <summary>
        /// CLSIDFromProgID turns a ProgID into its class id; GetActiveObject then looks that class
        /// up among the COM objects registered as running.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode)]
        private static extern int CLSIDFromProgID(string progId, out Guid clsid);

        [DllImport("oleaut32.dll")]
        private static extern int GetActiveObject(ref Guid clsid, IntPtr reserved, [MarshalAs(UnmanagedType.IUnknown)] out object obj);

        /// <summary>
        /// Marshal.GetActiveObject is not available on .NET Core and later, so the lookup uses the
        /// two imports. Each HRESULT is turned into an exception, so an unknown ProgID or an
        /// instance that is not running throws instead of returning null.
        /// </summary>
        private static object GetActiveComObject(string progId)
        {
            Marshal.ThrowExceptionForHR(CLSIDFromProgID(progId, out Guid clsid));
            Marshal.ThrowExceptionForHR(GetActiveObject(ref clsid, IntPtr.Zero, out object obj));
            return obj;
        }

        public FrmSerie()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs the whole send sequence for the values currently in the form.
        /// </summary>
        private void cmdAggiungi_Click(object sender, EventArgs e)
        {
            btnSendData(string.Empty);
        }

        /// <summary>
        /// Order matters: the folder and tolerance checks must pass before any row is built. The
        /// row must be in the table before Rows.Find can hand it to a database class. Errors in the
        /// table work are only logged, so the save and variable steps after the big try block still
        /// run.
        /// </summary>
        private void btnSendData(string InputExcel)
        {
            SolidEdgeFramework.Application application;
            application = (SolidEdgeFramework.Application)GetActiveComObject("SolidEdge.Application");
            SolidEdgeFramework.SolidEdgeDocument documentx = (SolidEdgeFramework.SolidEdgeDocument)application.ActiveDocument;
            // Only the name with extension; the M, HM and Num values below are parsed out of it.
            string fileName = documentx != null ? Path.GetFileName(documentx.FullName) : "";
            string chInput = "";
            string par = "";
            int pos = 0;
            int res = 0;

            DataRow myDataRow;
            DataSet ds = new DataSet();
            // ds now refers to the form's own serieDataSet, so every add and remove below changes
            // the data bound to the form, not a copy.
            ds = serieDataSet;

            string path = "";
            if (documentx != null)
            {
                SolidEdgeDocument doc = documentx;
                chInput = doc.FullName;
                path = Path.GetDirectoryName(chInput); //nome del percorso
            }
            // A false result from cnvTest ends the click before anything is changed.
            if (!cnvTest.CheckExistencePathKo(path, "TxTSerie - Errato Servidor", "Investigate"))
            {
                return;
            }
            try
            {
                if (cnvTest.CheckExistencePath(path, "TxTSerie - Errato Servidor", lblStatoGet.Text))
                {

                    // When the part breaks the tolerance rules the user may let Tolleranza change
                    // it, but either way the click stops here and has to be repeated.
                    if (Tolleranza.HasTolleance(chInput, application))
                    {
                        DialogResult resa = MessageBox.Show("The part doesn't comply with the rules. Do you want to modify it and comply with the standard rule?", "SolidEdge Files", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (resa == DialogResult.Yes)
                        {
                            Tolleranza obj = new Tolleranza();
                            obj.Checked(application);
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks ends the click before the row is built.
                if (ex.Message.Contains("cartella"))
                {
                    return;
                }
                return;

            }

            // dList is the table's live row collection, so RemoveAt on it deletes rows from the
            // data set itself.
            var dList = ds.Tables[0].Rows;

            //eseguo prima il controllo del CODE in verifica
            try
            {
                chInput = txtNum.Text.Trim() + " -> " + lblData.Text;

                using (FrmMsgWindow frmMessag = new FrmMsgWindow("Sending failed...", "Send list information!", "Send data to database for\n" + chInput, 0, true, true))
                {
                    switch (frmMessag.ShowDialog())
                    {
                        case DialogResult.OK:
                            chInput = "CODE_Regola = '" + txtNum.Text.Trim().Replace("'", "''") + "'";
                            // FirstOrDefault gives null when no row matches, and IndexOf then
                            // returns -1, so any row found is offered for replacement.
                            pos = dList.IndexOf(ds.Tables[0].Select(chInput).FirstOrDefault());
                            if (pos >= 0)
                            {
                                if (MessageBox.Show("Regola gia presente in elenco,\nsi desidera aggiornale le informazioni?", "SolidEdge File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    txtNum.Focus();
                                    return;
                                }
                                dList.RemoveAt(pos);
                            }
                            break;
                        default:
                            return;
                    }
                }

                myDataRow = ds.Tables[0].NewRow();

                // Each PadRight(n).Substring(0, n).Trim() cuts a text to at most n characters
                // without throwing on shorter input. Example: progress "7", name "ABC", code
                // "12345", volume "000123" give "7ABC12345-000123".
                myDataRow["Numero"] = txtNumProg.Text.PadRight(3, ' ').Substring(0, 3).Trim() + txtTerminale.Text.Trim() + txtNum.Text.Trim() + "-" + txtVolume.Text.Trim();
                myDataRow["CODE_Regola"] = txtNum.Text.Trim();
                myDataRow["Nome_Regola"] = txtTerminale.Text.Trim();
                //elaboro il M prima del HM per riutilzione di fileName
                chInput = fileName;
                // M is the text between the first two spaces, else between the first two
                // underscores, else between index 1 and the first ')'. Example: "HM 42 part.par"
                // gives "42", "A_17_b.par" gives "17".
                try
                {
                    pos = chInput.IndexOf(" ");
                    // If the closing separator is missing, Substring throws and par is reset to
                    // empty; with no ')' at all it stays empty.
                    if (pos > 0)
                    {
                        par = fileName.Substring(pos + 1);
                        par = par.Substring(0, par.IndexOf(" "));
                    }
                    else
                    {
                        pos = fileName.IndexOf("_");
                        if (pos > 0)
                        {
                            par = fileName.Substring(pos + 1);
                            par = par.Substring(0, par.IndexOf("_"));
                        }
                        else //cerco il . mancante per esclusione
                        {
                            par = fileName.Substring(1, fileName.IndexOf(")") - 1).Trim();
                        }
                    }
                }
                catch (Exception)
                {
                    par = "";
                }

                myDataRow["M"] = par.PadRight(8, ' ').Substring(0, 8).Trim();

                chInput = fileName;


                // Names beginning with "HM" put the project label into HM and leave UP empty; all
                // other names put it into UP and leave HM empty.
                if ((chInput[0] == 'H') && (chInput[1] == 'M'))
                {
                    myDataRow["HM"] = lblProgetto.Text.PadRight(5, ' ').Substring(0, 5).Trim();
                    myDataRow["UM"] = lblFilePath.Text.PadRight(5, ' ').Substring(0, 5).Trim();
                    myDataRow["UP"] = "";
                    myDataRow["LP"] = "";
                }
                else
                {
                    myDataRow["UP"] = lblProgetto.Text.PadRight(5, ' ').Substring(0, 5).Trim();
                    myDataRow["UM"] = lblFilePath.Text.PadRight(5, ' ').Substring(0, 5).Trim();
                    myDataRow["HM"] = "";
                    myDataRow["LP"] = "";
                }

                // LP is overwritten here whichever branch ran, so the empty LP set above never
                // remains.
                myDataRow["LP"] = lblNomeFile.Text.PadRight(5, ' ').Substring(0, 5).Trim();

                myDataRow["Таблица"] = txtNumMod.Text.PadRight(25, ' ').Substring(0, 25).Trim();
                myDataRow["RIGA"] = TxtModello.Text.PadRight(30, ' ').Substring(0, 30).Trim();

                chInput = lblData.Text;

                myDataRow["MM"] = lblData.Text.PadRight(15, ' ').Substring(0, 15).Trim();

                chInput = fileName;

                // fileName now ends at its first ')': "A(12) x.par" becomes "A(12)", and with no
                // ')' IndexOf gives -1 and the result is empty. The variable steps at the end
                // parse this shortened name.
                fileName = chInput.Substring(0, fileName.IndexOf(")") + 1);

                myDataRow["Num"] = fileName.PadRight(20, ' ').Substring(0, 20).Trim();

                // A magnitude above 999999 is clamped to 999999, and D6 pads to six digits: "123"
                // becomes "000123". Non-numeric text throws and lands in the catch below.
                if (Math.Abs(Double.Parse(txtVolume.Text)) > 999999)
                {
                    txtVolume.Text = "999999";
                }
                myDataRow["Объем"] = Int32.Parse(txtVolume.Text).ToString("D" + "6");

                // With a positive model code, a row found by the code and name filter at a
                // positive index is removed and the new row inserted at the same index, keeping
                // its place; otherwise the new row is appended.
                if (int.Parse(txtNumMod.Text) > 0)
                {
                    chInput = "CODE_Regola = '" + txtNum.Text.Trim().Replace("'", "''") + "'";
                    par = "Nome_Regola = '" + txtTerminale.Text.Trim().Replace("'", "''") + "'";
                    pos = dList.IndexOf(ds.Tables[0].Select(chInput + " AND " + par).FirstOrDefault());
                    if (pos > 0)
                    {
                        dList.RemoveAt(pos);

                        ds.Tables[0].Rows.InsertAt(myDataRow, pos);
                    }
                    else
                    {
                        ds.Tables[0].Rows.Add(myDataRow);
                    }
                }
                else
                {
                    ds.Tables[0].Rows.Add(myDataRow);
                }
                chInput = lblFilePath.Text.Trim().Replace("@", "'");

                // Each model code selects its own database class, all built with the same
                // web-service flag and login. Any other code only logs and leaves res at 0.
                switch (Int32.Parse(txtNumMod.Text))
                {
                    case 10: //MC
                        evririaProgram.myDbTestStampiMC serieMC = new evririaProgram.myDbTestStampiMC(new evririaProgram.myVarWS().UsoWS, evririaProgram.myVarGlobal.sWsLogin, evririaProgram.myVarGlobal.sWsPassword);
                        //definisco il nuovo stato del documento
                        myDataRow = ds.Tables[0].Rows.Find(myDataRow["Numero"]);
                        res = serieMC.setDocInfo(myDataRow);
                        break;
                    case 20: //TW
                        evririaProgram.myDbTestStampiTW serieTW = new evririaProgram.myDbTestStampiTW(new evririaProgram.myVarWS().UsoWS, evririaProgram.myVarGlobal.sWsLogin, evririaProgram.myVarGlobal.sWsPassword);
                        //definisco il nuovo stato del documento
                        myDataRow = ds.Tables[0].Rows.Find(myDataRow["Numero"]);
                        res = serieTW.setDocInfo(myDataRow);
                        break;
                    case 30: //SS
                        evririaProgram.myDbTestStampiSS serieSS = new evririaProgram.myDbTestStampiSS(new evririaProgram.myVarWS().UsoWS, evririaProgram.myVarGlobal.sWsLogin, evririaProgram.myVarGlobal.sWsPassword);
                        //definisco il nuovo stato del documento
                        myDataRow = ds.Tables[0].Rows.Find(myDataRow["Numero"]);
                        res = serieSS.setDocInfo(myDataRow);
                        break;
                    default:
                        Console.WriteLine("Selezione non prevista");
                        break;
                }

                // A non-zero result from setDocInfo is taken to mean the rule already exists. Yes
                // removes the matching local row; No returns with the button still enabled and the
                // document unsaved.
                if (res != 0)
                {
                    if (MessageBox.Show("Regola gia presente in elenco,\nsi desidera aggiornale le informazioni?", "SolidEdge File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        chInput = "CODE_Regola = '" + txtNum.Text.Trim().Replace("'", "''") + "'";
                        par = "Nome_Regola = '" + txtTerminale.Text.Trim().Replace("'", "''") + "'";
                        pos = dList.IndexOf(ds.Tables[0].Select(chInput + " AND " + par).FirstOrDefault());
                        if (pos >= 0)
                            dList.RemoveAt(pos);
                    }
                    else
                    {
                        txtNum.Focus();
                        return;
                    }
                }

                // The grid gets a sorted copy, so it shows rule-code order while serieDataSet
                // keeps insertion order. CopyToDataTable throws on an empty sequence, and the
                // catch below logs that.
                var pos1 = ds.Tables[0].Copy().AsEnumerable().OrderBy(r => r.Field<string>("CODE_Regola")).CopyToDataTable();
                dgListData.DataSource = pos1;

                // Stays disabled until the end of the method, or an early return after this
                // point, enables it again.
                cmdAggiungi.Enabled = false;
            }
            catch (Exception ex)
            {
                // Errors only reach the console, tagged by model code; the document is then left
                // unsaved and the button enabled.
                switch (Int32.TryParse(txtNumMod.Text, out int codMod) ? codMod : 0)
                {
                    case 10: //MC
                        Console.WriteLine("Errore in MC" + ex.Message);
                        break;
                    case 20: //TW
                        Console.WriteLine("Errore in TW" + ex.Message);
                        break;
                    case 30: //SS
                        Console.WriteLine("Errore in SS" + ex.Message);
                        break;
                    default:
                        Console.WriteLine("Default case" + ex.Message);
                        break;
                }
                return;

            }

            // Every document type except a drawing is saved here. The next check then stops
            // everything that is not an assembly, so the variables are written only for
            // assemblies.
            if (application.ActiveDocumentType != SolidEdgeConstants.DocumentTypeConstants.igDrawingDocument)
                documentx.Save();

            if (application.ActiveDocumentType != SolidEdgeConstants.DocumentTypeConstants.igAssemblyDocument)
            {
                MessageBox.Show("Non si tratta di un documento di Solid Edge gestibile!");
                cmdAggiungi.Enabled = true;
                return;
            }

            // Keeps only the last six digits if the user agrees: 1234567 becomes 234567.
            if (Int32.Parse(txtVolume.Text) > 999999)
            {
                if (MessageBox.Show("Quantità limitata alle ultime sei cifre, prosegue?", "SolidEdge File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    cmdAggiungi.Enabled = true;
                    return;
                }
                txtVolume.Text = (Int32.Parse(txtVolume.Text) % 1000000).ToString();
            }

            // dynamic defers member lookup to run time, so a variable that does not exist makes
            // Item throw inside the try blocks below.
            dynamic variables = documentx.Variables;

            // Each of the three blocks reads a "key=" value from fileName, writes it to the
            // variable of that name and saves. On any exception the variable is reset to empty, or
            // created through Add when Item cannot find it, and the document is still saved.
            try
            {
                par = "M=";
                pos = fileName.IndexOf(par);
                if (pos >= 0)
                {
                    // fileName itself becomes the text after "M=", so the Num= and Объем= searches
                    // below look only in this remainder. Example: "P(M=12 Num=5-x)" gives M "12
                    // Num=5-x".
                    fileName = fileName.Substring(pos + par.Length).Trim();
                    if (fileName.IndexOf(")") > 0)
                        par = fileName.Substring(0, fileName.IndexOf(")"));
                }
                else
                {
                    par = "";
                }

                variables.Item("M").Value = par;
                documentx.Save();
            }
            catch
            {
                //'inserimento della variabile M
                try
                {
                    variables.Item("M").Value = "";
                }
                catch
                {
                    var variable = variables.Add("M", "");
                }
                documentx.Save();
            }
            try
            {
                // The Num value runs up to the first '-': from "12 Num=5-x" the value is "5".
                par = "Num=";
                chInput = fileName;
                pos = chInput.IndexOf(par);
                if (pos >= 0)
                {
                    chInput = chInput.Substring(pos + par.Length);
                    par = chInput.IndexOf("-") > 0 ? chInput.Substring(0, chInput.IndexOf("-")) : "";
                }
                else
                {
                    par = "";
                }
                variables.Item("Num").Value = par;
                documentx.Save();
            }
            catch
            {
                try
                {
                    variables.Item("Num").Value = "";
                }
                catch
                {
                    var variable = variables.Add("Num", "");
                }
                documentx.Save();
            }
            try
            {
                // The Объем value runs up to the next space after "Объем=".
                par = "Объем=";
                chInput = fileName;
                pos = chInput.IndexOf(par);
                if (pos >= 0)
                {
                    chInput = chInput.Substring(pos + par.Length);
                    if (chInput.IndexOf(" ") > 0)
                        par = chInput.Substring(0, chInput.IndexOf(" "));
                }
                else
                {
                    par = "";
                }

                variables.Item("Объем").Value = par;
                documentx.Save();
            }
            catch
            {
                try
                {
                    variables.Item("Объем").Value = "";
                }
                catch
                {
                    var variable = variables.Add("Объем", "");
                }
                documentx.Save();
            }

            cmdAggiungi.Enabled = true;
        }

        private void FrmSerie_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Adds one to the progress number when the form closes. Int32.Parse drops the zero
        /// padding, so "000" becomes "1", and non-numeric text throws.
        /// </summary>
        private void FrmSerie_FormClosed(object sender, FormClosedEventArgs e)
        {
            txtNumProg.Text = (Int32.Parse(txtNumProg.Text) + 1).ToString();
        }

        private void lblStatoGet_Paint(object sender, PaintEventArgs e)
        {
            // Green only for the exact text "File Path Correto"; the designer text "File Path
            // Errato" makes it red.
            if (lblStatoGet.Text == "File Path Correto")
                LblKaiZen(lblStatoGet, "ok");
            else
                LblKaiZen(lblStatoGet, "ko");
        }

        /// <summary>
        /// "ok" paints the label green and "ko" red; any other string leaves its color unchanged.
        /// </summary>
        private void LblKaiZen(Label ow, string txt)
        {
            if (txt == "ok")
            {
                ow.BackColor = System.Drawing.Color.GreenYellow;
            }
            else if (txt == "ko") //File Percorso Errato"
            {
                ow.BackColor = System.Drawing.Color.Red;
                return;

            }
        }

        private void LblRitardoInvio_Paint(object sender, PaintEventArgs e)
        {
            // Both branches set Khaki, so the color does not depend on the label text.
            if (LblRitardoInvio.Text.Trim() == "Lettura in corso..")
            {
                LblRitardoInvio.BackColor = System.Drawing.Color.Khaki;
            }
            else
            {
                LblRitardoInvio.BackColor = System.Drawing.Color.Khaki;
            }
        }
    }
}
