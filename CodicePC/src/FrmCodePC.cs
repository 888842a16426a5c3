/*
 * Builds a trial-activation request file from the Windows domain and user names, turning each
 * character into rounded numbers and adding version and company codes from ControlSave. For
 * request type 1, Load fills CS from the INI data before OK is pressed, because CS.Code is written
 * only for that type. ButOk_Click asks for a path, RecuperoDati writes the file there, and the
 * shared error flag decides whether the program exits or the form comes back. TraduzioneDati reads
 * such a file back from percorso, reverses the number encoding and writes a readable companion
 * file.
 */
using CodicePC.Lingue;
using ControlSaveDL;
using System;
using System.IO;
using System.Windows.Forms;

namespace CodicePC
{
    public partial class FrmCodePC
    {
        private const bool TRADUCI_CODICE = false;
        private const bool VEDI_NOTE = true;
        private const string IMPORTO = "50";
        private const string GIORNI_PROVA = "120";
        private string codDitta;
        private string dirProgram;
        /// <summary>
        /// Full path chosen in the save dialog; RecuperoDati writes to it, and TraduzioneDati reads
        /// from it and names its output after it.
        /// </summary>
        private string percorso;
        private ControlSave CS = new ControlSave();
        /// <summary>
        /// Joins the encoded numbers and the fields of the R line; the decoder splits on the same
        /// character, so both sides must agree.
        /// </summary>
        private readonly string separatore = ".";

        /// <summary>
        /// Traduci_Form must run after InitializeComponent, since it sets text on the controls
        /// created there.
        /// </summary>
        public FrmCodePC() : base()
        {

            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            Traduci_Form(Program.LinguaApp);
            LabTitolo.Text = Lingua.Richiesta_Versione_D_Prova;
            LabInfo.Visible = true;
            this.Height = LabInfo.Top + LabInfo.Height + 40;
            // The first assignment sets the outer height to the wanted client height; adding outer
            // minus client height makes room for the title bar and borders, e.g. 487 with a
            // 30-pixel frame ends at 517, leaving a client area 487 high.
            this.Height = this.Height + this.Height - this.ClientRectangle.Height;
            ButOk.Text = Lingua.But_Ok;
            dirProgram = Convert.ToString(Directory.GetParent(Application.ExecutablePath)) + @"\";

            MsgFormSelect.MsgSelect.SetDefault();
        }

        private void FrmCodePC_Load(object sender, EventArgs e)
        {
            // Only request type 1 loads the INI data; if loading fails, the user is told and the
            // application is asked to exit.
            if (Program.TipoRichiesta == 1)
            {
                CS.DirMastePRG = Convert.ToString(Directory.GetParent(Application.ExecutablePath)) + @"\";
                if (!CS.LoadINI(false, false))
                {
                    MsgFormSelect.MsgSelect.Msg(Lingua.Msg_007_Titolo, Program.NewLine(Lingua.Msg_Text_007), 3, 1, Lingua.But_Chiudi);
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Set by RecuperoDati when the file cannot be written; ButOk_Click reads it to keep the
        /// form open for another try.
        /// </summary>
        private bool error;
        private void ButOk_Click(object sender, EventArgs e)
        {
            error = false;
            string fileName = Program.TipoRichiesta == 0 ? Lingua.FileDialog1_FileName_A : Lingua.FileDialog1_FileName_B;
            // A subcode goes before the extension, e.g. R.txt with subcode 7 becomes R_7.txt.
            string subCod = CS.Ditta_SubCod != "" ? "_" + CS.Ditta_SubCod : "";
            fileName = Path.GetFileNameWithoutExtension(fileName) + subCod + Path.GetExtension(fileName);
            SaveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            SaveFileDialog1.Title = Lingua.FileDialog1_01_Title;
            SaveFileDialog1.FileName = fileName;
            SaveFileDialog1.Filter = Lingua.FileDialog1_Filter;
            if (SaveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                percorso = SaveFileDialog1.FileName;
                this.Visible = false;
                RecuperoDati();
            }

            // error is reset at the start of each click, so cancelling the dialog also exits; only
            // a failed write brings the form back.
            if (!error)
            {
                Application.Exit();
            }
            else
            {
                this.Visible = true;
            }
        }

        private void ButAnnulla_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        // Ricavo i dati 
        private void RecuperoDati()
        {
            // Starts empty, so if the domain name cannot be read the domain loop writes nothing.
            string AppUserDomainName = "";
            try
            {
                AppUserDomainName = Environment.UserDomainName;
            }
            catch
            {
            }

            string AppUserName = Environment.UserName;
            var Ucod = "";
            string userDomainName = "";
            string userName = "";
            int x = 0;

            int i;
            // Each character becomes round(code × factor), with the factor cycling 20.3, 21.3,
            // 22.3, 23.3 and back; the first character also gets a leading value with factor 22.3.
            // For domain B (66): 66×22.3=1471.8→1472, then 66×20.3=1339.8→1340, giving 1472.1340.
            for (i = 0; i <= AppUserDomainName.Length - 1; i++)
            {
                if (i == 0)
                {
                    Ucod = Convert.ToString(Math.Round((byte)Convert.ToChar(AppUserDomainName.Substring(i, 1)) * 22.3d));
                    userDomainName = userDomainName + Ucod;
                }

                Ucod = Convert.ToString(Math.Round((byte)Convert.ToChar(AppUserDomainName.Substring(i, 1)) * (20.3d + x)));
                userDomainName = userDomainName + separatore + Ucod;
                if (x < 3)
                {
                    x = x + 1;
                }
                else
                {
                    x = 0;
                }
            }

            // Same scheme for the user name, with factors cycling from 19.3 to 22.3; its leading
            // value comes from the first domain character with factor 21.3, and the decoder skips
            // that value.
            x = 0;
            for (i = 0; i <= AppUserName.Length - 1; i++)
            {
                if (i == 0)
                {
                    Ucod = Convert.ToString(Math.Round((byte)Convert.ToChar(AppUserDomainName.Substring(i, 1)) * 21.3d));
                    userName = userName + Ucod;
                }

                Ucod = Convert.ToString(Math.Round((byte)Convert.ToChar(AppUserName.Substring(i, 1)) * (19.3d + x)));
                userName = userName + separatore + Ucod;
                if (x < 3)
                {
                    x = x + 1;
                }
                else
                {
                    x = 0;
                }
            }

            string data = DateTime.Now.ToString("yyyyMMdd");
            string yyyy = data.Substring(0, 4);
            string MM = data.Substring(4, 2);
            string dd = data.Substring(6, 2);
            try
            {
                // This line order is the layout TraduzioneDati reads: date, separator, version,
                // codes, domain, user, then the R line; the lines after that are text for a human
                // reader.
                using (var SW = new StreamWriter(percorso))
                {
                    SW.WriteLine(yyyy + " /" + MM + " /" + dd);
                    SW.WriteLine("//");
                    SW.WriteLine("05.1");
                    // Version, company code and subcode are joined by ! and #, the markers
                    // TraduzioneDati splits on.
                    SW.WriteLine(CS.Ver_i + "!" + CS.Ditta_Cod + "#" + CS.Ditta_SubCod);
                    SW.WriteLine(userDomainName);
                    SW.WriteLine(userName);
                    // For 120 days this gives R500.120, and for type 1 the same followed by a dot
                    // and CS.Code; the decoder takes the days from the second field and the amount
                    // from characters 1–2 of the first.
                    SW.WriteLine("R500" + separatore + GIORNI_PROVA + (Program.TipoRichiesta == 0 ? "" : separatore + CS.Code));
                    SW.WriteLine("//");
                    SW.WriteLine("");
                    // Convert.ToInt64 of 00001 gives 1, so this part of the text reads 001B5.
                    SW.WriteLine(Lingua.LabInfoReg_A_2 + "\n" + (Program.TipoRichiesta == 0 ? Lingua.LabInfoReg_D_1 : Lingua.LabInfoReg_D_2) + " 00" + Convert.ToInt64("00001").ToString() + "B5" + "\n\n" + Lingua.LabInfoReg_E_3A + GIORNI_PROVA + Lingua.LabInfoReg_E_3B + "\n" + Lingua.LabInfoReg_F);
                    SW.WriteLine("//");
                }
            }
            catch
            {
                // Any exception from opening or writing the file lands here; error makes
                // ButOk_Click show the form again instead of exiting.
                error = true;
                MsgFormSelect.MsgSelect.Msg(Lingua.Msg_001_Titolo, Program.NewLine(Lingua.Msg_Text_001), 3, 1, Lingua.But_Ok);
                return;
            }

            MsgFormSelect.MsgSelect.Msg(Lingua.Msg_002_Titolo, Program.NewLine(Lingua.Msg_Text_002), 4, 1, Lingua.But_Ok);
        }

        // Traduzione codice
        private void TraduzioneDati()
        {
            string Utente = "";
            string PC = "";
            string TitoloPRG = "";
            string VerIni = "";
            string VerSW = "";
            string subDitta = "";
            string UserDomainName = "";
            string UserName = "";
            string Importo = "";

            // Estraggo i dati dal file
            try
            {
                // Reads the first seven lines in the order RecuperoDati writes them: the date line
                // goes into TitoloPRG and the second line is discarded. A shorter file leaves
                // nulls, which later throw into one of the catch blocks.
                using (var SR = new StreamReader(percorso))
                {
                    TitoloPRG = SR.ReadLine();
                    SR.ReadLine();
                    VerSW = SR.ReadLine();
                    codDitta = SR.ReadLine();
                    UserDomainName = SR.ReadLine();
                    UserName = SR.ReadLine();
                    Importo = SR.ReadLine();
                }
            }
            catch
            {
                MsgFormSelect.MsgSelect.Msg(Lingua.Msg_003_Titolo, Program.NewLine(Lingua.Msg_Text_003), 3, 1, Lingua.But_Ok);
                return;
            }

            // Decodifico UserDomainName & UserName
            int pos = 0;
            string Stringa = UserDomainName;
            int i = 0;
            int x = 0;
            try
            {
                do
                {
                    // The first element is the leading value, which holds no character and is
                    // skipped.
                    if (i == 0)
                    {
                        // Appending a separator lets the last element, which has no trailing dot,
                        // be found; Substring skips the dot only when one is really present,
                        // leaving an empty string that ends the loop.
                        pos = (Stringa + separatore).IndexOf(separatore);
                        Stringa = Stringa.Substring(pos + (Stringa.Length > pos ? 1 : 0));
                    }

                    pos = (Stringa + separatore).IndexOf(separatore);
                    // Reverses the encoding: dividing by the same cycling factor and rounding
                    // gives back the code, e.g. 1340/20.3≈66.01→66, B. An empty or non-numeric
                    // element throws into the outer catch, so an empty line also reports a read
                    // error.
                    char sStr = (char)(ushort)Math.Round(Convert.ToSingle(Stringa.Substring(0, pos)) / (20.3d + x));
                    Utente = Utente + sStr;
                    Stringa = Stringa.Substring(pos + (Stringa.Length > pos ? 1 : 0));
                    i = i + 1;
                    if (x < 3)
                    {
                        x = x + 1;
                    }
                    else
                    {
                        x = 0;
                    }
                }
                while (Stringa != "");

                pos = 0;
                Stringa = UserName;
                i = 0;
                x = 0;
                do
                {
                    if (i == 0)
                    {
                        pos = (Stringa + separatore).IndexOf(separatore);
                        Stringa = Stringa.Substring(pos + (Stringa.Length > pos ? 1 : 0));
                    }

                    pos = (Stringa + separatore).IndexOf(separatore);
                    char sStr = (char)(ushort)Math.Round(Convert.ToSingle(Stringa.Substring(0, pos)) / (19.3d + x));
                    PC = PC + sStr;
                    Stringa = Stringa.Substring(pos + (Stringa.Length > pos ? 1 : 0));
                    i = i + 1;
                    if (x < 3)
                    {
                        x = x + 1;
                    }
                    else
                    {
                        x = 0;
                    }
                }
                while (Stringa != "");

                // Crea un file con i dati decodificati
                try
                {
                    // Output goes next to the request file, with Lingua.Tradotto added to the name
                    // before the extension.
                    using (var SW = new StreamWriter(Path.GetDirectoryName(percorso) + @"\" + Path.GetFileNameWithoutExtension(percorso) + Lingua.Tradotto + Path.GetExtension(percorso)))
                    {
                        SW.WriteLine(TitoloPRG);
                        SW.WriteLine("//");
                        SW.WriteLine("Versione        : " + VerSW);
                        // codDitta has the form version!company#subcode, and each marker is
                        // optional; 3!AB#C gives version 3, company AB and subcode C.
                        pos = codDitta.IndexOf('!');
                        if (pos != -1)
                        {
                            VerIni = codDitta.Substring(0, pos);
                            codDitta = codDitta.Substring(pos + 1);
                        }
                        pos = codDitta.IndexOf('#');
                        if (pos != -1)
                        {
                            subDitta = codDitta.Substring(pos + 1);
                            codDitta = codDitta.Substring(0, pos);
                        }

                        SW.WriteLine("Ver. Ini        : " + VerIni);
                        SW.WriteLine("Cod. Ditta      : " + codDitta);
                        SW.WriteLine("Cod. Sub. Ditta : " + subDitta);
                        SW.WriteLine("");
                        SW.WriteLine("UserDomainName  : " + UserDomainName + " = " + Utente);
                        SW.WriteLine("UserName        : " + UserName + " = " + PC);
                        SW.WriteLine("");
                        // Lines not starting with R are read as an amount in characters 1–2; R
                        // lines split on the separator, so R500.120 gives 120 days and amount 50.
                        if (Importo.Substring(0, 1) != "R")
                        {
                            SW.WriteLine("Importo         : €" + Importo.Substring(1, 2));
                        }
                        else
                        {
                            string[] ArrStr = Importo.Split(new[] { separatore }, StringSplitOptions.None);
                            SW.WriteLine("Periodo di validità giorni : " + ArrStr[1]);
                            SW.WriteLine("Prossimo Importo previsto  : €" + ArrStr[0].Substring(1, 2));
                        }

                        if (Program.TipoRichiesta == 1)
                        {
                            // 25/03/2025 - inserito data di scadenza
                            x = CS.Code.IndexOf('*');
                            // Starts reading after a * marker if CS.Code has one, otherwise from
                            // its start.
                            if (x != -1)
                            {
                                x = x + 1;
                            }
                            else
                            {
                                x = 0;
                            }
                            DateTime oggi = DateTime.Now;
                            string sDataOggi = oggi.ToString("yyyyMMdd");
                            // Takes seven characters of CS.Code starting seven past that offset,
                            // passes them through Reverse.Rev, and puts the first digit of the
                            // current year in front to make eight digits; a Code shorter than
                            // offset plus 14 throws into the inner catch.
                            string dataCode = sDataOggi.Substring(0, 8 - "yyyMMdd".Length) + Reverse.Rev(CS.Code.Substring(x + "yyyMMdd".Length, "yyyMMdd".Length));
                            // Inserting at 4 and then at 7 (shifted by the first slash) turns
                            // yyyyMMdd into yyyy/MM/dd.
                            dataCode = dataCode.Insert(4, "/");
                            dataCode = dataCode.Insert(7, "/");
                            SW.WriteLine("Scadenza : " + dataCode);
                        }

                        SW.WriteLine("//");
                    }
                }
                catch
                {
                    MsgFormSelect.MsgSelect.Msg(Lingua.Msg_004_Titolo, Program.NewLine(Lingua.Msg_Text_004), 3, 1, Lingua.But_Ok);
                    return;
                }

                MsgFormSelect.MsgSelect.Msg(Lingua.Msg_005_Titolo, Program.NewLine(Lingua.Msg_Text_005), 4, 1, Lingua.But_Ok);
            }
            catch
            {
                // Reached when decoding the domain or user line fails.
                MsgFormSelect.MsgSelect.Msg(Lingua.Msg_006_Titolo, Program.NewLine(Lingua.Msg_Text_006), 3, 1, Lingua.But_Ok);
            }
        }

        /// <summary>
        /// Traduce il form nella lingua selezionata o in quella del sistema
        /// </summary>
        /// <param name="lingua_selezionata"></param>
        private void Traduci_Form(string lingua_selezionata = "")
        {
            // The thread UI culture is switched first, so every Lingua lookup below returns text
            // in that language.
            Lingue.EstraeLingua.traduci(lingua_selezionata);
            LabNome.Text = Lingua.LabNome;
            LabTitolo.Text = Lingua.Richiesta_Versione_D_Prova;
            // The info text is built here from resource parts and GIORNI_PROVA, replacing the
            // designer text.
            LabInfo.Text = Lingua.LabInfoReg_A_1 + "\n\n" + Lingua.LabInfoReg_E_3A + GIORNI_PROVA + Lingua.LabInfoReg_E_3B + "\n" + Lingua.LabInfoReg_F;
            ButOk.Text = Lingua.But_Ok;
            ButAnnulla.Text = Lingua.But_Annulla;
        }
    }
}
