/*
 * Starts the settings window. Main reads up to seven positional arguments into static fields, sets
 * the ControlSave folder, loads the language through StartLingua, applies message box defaults and
 * then runs FrmImposta until it closes. StartLingua rebuilds two lookup tables keyed by the
 * ControlSave.PropertyLinguaSet values, so it can be called again. The public static fields are
 * state shared with the rest of the program. PosizionaForm places windows on the primary screen,
 * and NewLine turns literal backslash-n pairs into real line breaks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.CodeDom.Compiler;
using System.Resources;
using MsgFormSelect;
using ControlSaveDL;
using System.Drawing;

namespace Imposta
{
    static class Program
    {
        public static string LinguaApp;
        public static string LinguaStart;
        public static ControlSave CS = new ControlSave();
        public static ControlSave.PropertyLinguaSet_ PrPropertyLingua;
        public static bool MultiSchermi = false;
        public static bool GestioneEvento = false;
        public static bool GestioneInvio = false;
        public static bool ModalitaCodCase = false;
        public static bool ModalitaCod = false;
        public static bool SelFileProprieta = false;
        public static string SelFiltro_Type = "";
        public static string SelFiltro_Name = "-";
        public static string SelFiltro_IndPr_Name = "";
        public static bool ChiaveSoloLetura = false;
        public static string TestoChiaveGLOBALI = "";
        public static string TestoNewChiaveGLOBALI = "";
        public static int StatSelettore;
        public static bool PrimoPiano = true;
        public static bool RegistroPdf = false;
        public static Color NoUseColor = Color.FromArgb(192, 64, 0);
        public const string GLOBALI = "GLOBALI";
        public const string LOCALE = "LOCALE";
        /// <summary>
        /// Maps each property key to the name of its property set: the first five go to
        /// SummaryInformation, the next three to DocumentSummaryInformation and the last three to
        /// ProjectInformation.
        /// </summary>
        public static Dictionary<string, string> PropFileType = new Dictionary<string, string>();
        public static Dictionary<string, string> PropFileName_SE_Imposta = new Dictionary<string, string>();
        public static FrmImposta FrImposta;
        public static string LinguaCS;

        [STAThread]
        static void Main(string[] args)
        {
            // "0" is put in front so that an empty first argument becomes 0 ("7" becomes "07",
            // which is 7). Text that is not a number, or a value outside the Int16 range, throws
            // here before the window opens.
            StatSelettore = args.Length == 0 ? 0 : Convert.ToInt16("0" + args[0]);
            // The flags compare upper-cased text, so "true" and "TRUE" both count. Any other text,
            // or a missing argument, gives false.
            PrimoPiano = (args.Length > 1) ? args[1].ToUpper().Equals("True".ToUpper()) : false;
            RegistroPdf = (args.Length > 2) ? args[2].ToUpper().Equals("True".ToUpper()) : false;
            GestioneEvento = (args.Length > 3) ? args[3].ToUpper().Equals("True".ToUpper()) : false;
            GestioneInvio = (args.Length > 4) ? args[4].ToUpper().Equals("True".ToUpper()) : false;
            MultiSchermi = (args.Length > 5) ? args[5].ToUpper().Equals("True".ToUpper()) : false;
            // An empty value is passed on to StartLingua when the seventh argument is missing.
            LinguaApp = (args.Length > 6) ? args[6] : "";

            //-----------------imposta lingua
            CS.DirMastePRG = Directory.GetParent(Application.ExecutablePath) + "\\";
            // The folder is set on the line above, before any ControlSave call here.
            LinguaCS = CS.LoadLingua();
            LinguaStart = StartLingua(LinguaApp);

            #region Imposta MsgBox
            MsgSelect.Default_Button.MinW = 75;
            MsgSelect.Default_Button.Posizione = 1;
            MsgSelect.Default_Check.Posizione = 4;
            MsgSelect.Default_IntestaTx.Colore = SystemColors.HotTrack;
            // These defaults are set once, before the main form is created.
            MsgSelect.Default_OrientIcon = 3;//sovrascrivibile e nascondebile anche nel codice
            #endregion



            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrImposta = new FrmImposta();
            // Blocks until the form closes; Main ends with it.
            Application.Run(FrImposta);
        }
        public static string StartLingua(string linguaSel)
        {
            // The result of this call is what StartLingua returns. The tables below are filled
            // afterwards, so they use the PropertyLinguaSet values as they stand at that point.
            string enum2Prop = CS.Traduci_DLL(PrPropertyLingua, linguaSel);
            #region Assegna Type property - label con tooltip - voci di property
            // Clear must come first because Dictionary.Add throws on a key that is already
            // present. Without it, a second call to StartLingua would fail, and so would two
            // PropertyLinguaSet entries with the same value.
            PropFileType.Clear();
            PropFileType.Add(ControlSave.PropertyLinguaSet.Titolo, "SummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Oggetto, "SummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Autore, "SummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.ParoleChiave, "SummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Commenti, "SummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Categoria, "DocumentSummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Manager, "DocumentSummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Azienda, "DocumentSummaryInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.DocumentNumber, "ProjectInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.Revision, "ProjectInformation");
            PropFileType.Add(ControlSave.PropertyLinguaSet.ProjectName, "ProjectInformation");
            #endregion

            #region Assegna nome der file ini rispettando la lingua
            PropFileName_SE_Imposta.Clear();
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Titolo, ControlSave.PropertySets.Titolo);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Oggetto, ControlSave.PropertySets.Oggetto);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Autore, ControlSave.PropertySets.Autore);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.ParoleChiave, ControlSave.PropertySets.ParoleChiave);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Commenti, ControlSave.PropertySets.Commenti);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Categoria, ControlSave.PropertySets.Categoria);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Manager, ControlSave.PropertySets.Manager);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Azienda, ControlSave.PropertySets.Azienda);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.DocumentNumber, ControlSave.PropertySets.DocumentNumber);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.Revision, ControlSave.PropertySets.Revision);
            PropFileName_SE_Imposta.Add(ControlSave.PropertyLinguaSet.ProjectName, ControlSave.PropertySets.ProjectName);
            #endregion
            return enum2Prop;
        }

        public static void PosizionaForm(Form form, ref int x, ref int y, int w, int h)
        {
            int WSchermo = Screen.PrimaryScreen.Bounds.Width;
            int HSchermo = Screen.PrimaryScreen.Bounds.Height;
            // Both coordinates set to int.MinValue mean "centre". The centred values are written
            // back through ref so the caller keeps them. Example: a 1920x1080 screen and an
            // 800x600 form give x=560 and y=240, and odd differences round down.
            if (x == int.MinValue && y == int.MinValue)
            {
                x = (WSchermo - w) / 2;
                y = (HSchermo - h) / 2;
            }
            form.Left = x;
            form.Top = y;
            form.Width = w;
            form.Height = h;
        }
        /// <summary>
        /// Same placement as above, but it centres using the form's current size and leaves that
        /// size unchanged.
        /// </summary>
        public static void PosizionaForm(Form form, ref int x, ref int y)//->sovraccarico
        {
            int WSchermo = Screen.PrimaryScreen.Bounds.Width;
            int HSchermo = Screen.PrimaryScreen.Bounds.Height;
            if (x == int.MinValue && y == int.MinValue)
            {
                x = (WSchermo - form.Width) / 2;
                y = (HSchermo - form.Height) / 2;
            }
            form.Left = x;
            form.Top = y;
        }

        /// <summary>
        /// Replaces each two-character sequence backslash-n with a newline character. For example,
        /// the text a\nb becomes "a", a line break, then "b".
        /// </summary>
        public static string NewLine(string tx)
        {
            string newTx = "", txIni;
            int i;
            do
            {
                i = tx.IndexOf(@"\n");
                if (i != -1)
                {
                    txIni = tx.Substring(0, i) + "\n";
                    newTx += txIni;
                    // The search text is verbatim, so it is two characters long, and skipping i +
                    // 2 moves past both of them.
                    tx = tx.Substring(i + 2);
                }
                else
                {
                    // No marker is left, so the rest of the text is appended, and the loop ends
                    // because i is -1.
                    newTx += tx;
                }
            } while (i != -1);
            return newTx;
        }
    }
}
