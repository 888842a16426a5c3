/*
 * Starts the companion as a single instance, loads the interface language and sets message-box
 * defaults before any form is built, then runs the main form. Static fields on Program hold the
 * shared forms, the language strings and a set of action flags that AzioneReset clears. A group of
 * counters records nested disable and enable calls so a mismatch can be shown later.
 * OleMessageFilter tells COM to retry calls the busy CAD server rejects, and COM.getActiveObject
 * attaches to an already running server by ProgID.
 */
using MsgFormSelect;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Printing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RaldeRo
{
    internal partial class Principale : IDisposable
    {
        /// <summary>
        /// Pairs a position in a list of drawings with the full path of that file.
        /// </summary>
        public struct FileAttivo
        {
            public int Indice;

            public string FullName;
        }

        /// <summary>
        /// Holds on/off states and a few numeric settings for the toolbar commands and filters of
        /// the main window.
        /// </summary>
        public struct Barra
        {
            public bool MultiSave;

            public bool Azione;

            public bool SalvaInvio;

            public bool SalvaArchivio;

            public bool Stampante;

            public bool FileRedo;

            public bool FileUndo;

            public bool Percorso;

            public bool DraftFileSel;

            public bool AttributiAppunti;

            public bool ProprietaFile;

            public int AmpiezzaFiltri;

            public bool FiltriRaggruppa;

            public bool FiltriVedi;

            public bool SalvaSerie;

            public int FiltriTipoAtVedi;

            public bool PathFinderDoctor;

            public bool PathFinder;

            public bool TolButOpzioni;

            public bool SalvaCopiaFile;

            public bool SalvaDirectory;

            public bool Apri;

            public bool Recenti;

            public int ModalitàNomeFile;

            public bool Sospensione;

            public bool Temporanei;
        }

        /// <summary>
        /// Holds visibility and enable states for the commands tied to the file lists.
        /// </summary>
        public struct BarraList
        {
            public bool ProprietaFile;

            public bool VisibilitaBarra;

            public bool FileRedo;

            public bool FileUndo;

            public bool ApriFile;

            public bool SalvaInvio;

            public bool DraftFileSel;

            public bool ItemFileUndoRedo;
        }

        /// <summary>
        /// Chooses which list a routine works on: 2D drawings, 3D models or all open files.
        /// </summary>
        public enum Lista
        {
            File_2D,

            File_3D,

            File_Aperti
        }

        /// <summary>
        /// Describes one displayed property column: caption, position, visibility and width.
        /// </summary>
        public struct Proprieta
        {
            public string Title;

            public int IndexView;

            public bool Visible;

            public int Width;
        }

        public struct ScreenSe
        {
            public int W;

            public int Ind;

            public int H;

            public int Y;

            public int X;
        }

        /// <summary>
        /// Couples a print queue with an action code for that queue. The queue is bound late, so
        /// a batch that does not print runs where System.Printing is missing (Mono).
        /// </summary>
        public struct ServerStampa
        {
            public dynamic Queue;

            public int Azione;
        }

    }

    internal static class Program
    {
        /// <summary>
        /// When alert is false, Ab is first set to -value. Ab &lt;= 0 means no disable is open, so
        /// the log restarts and Ab takes value. Otherwise value is appended as a nested entry.
        /// Example: with Ab = 0, Disable(true, 5) makes Eventi "5" and Ab 5; then Disable(true, 7)
        /// makes Eventi "5\n&gt; 7" and leaves Ab at 5.
        /// </summary>
        public static void Display_AlertDisable(bool alert, int value)
        {
            if (!alert)
            {
                Display_alerts_Ab = -value;
            }

            // Ds always keeps the last value passed, whatever branch follows.
            Display_alerts_Ds = value;
            if (Display_alerts_Ab <= 0)
            {
                Display_alerts_Eventi = Convert.ToString(value);
                Display_alerts_Ab = value;
                return;
            }

            Display_alerts_Eventi = Display_alerts_Eventi + "\n> " + Convert.ToString(value);
        }

        /// <summary>
        /// Ab changes only when |value| matches the open entry. Example: with Ab = 5, Enable(x, -5)
        /// sets Ab to -5, so the next Disable starts a fresh log. Any other value is only appended
        /// as " &lt;value".
        /// </summary>
        public static void Display_AlertEnable(bool alert, int value)
        {
            if (Display_alerts_Ab == Math.Abs(value))
            {
                Display_alerts_Ab = value;
                return;
            }

            Display_alerts_Eventi = Display_alerts_Eventi + " <" + Convert.ToString(value);
        }

        /// <summary>
        /// Only alert == false shows the trace: last Ds, current Ab, the checked value and the
        /// event log. Ab is then zeroed so later calls start a new log.
        /// </summary>
        public static void Display_AlertVerifica(bool alert, int value)
        {
            if (!alert)
            {
                using Form owner = new Form() { TopMost = true };
                MessageBox.Show(
                    owner,
                    "In = " + Display_alerts_Ds + " Out = " + Display_alerts_Ab + "\n" + "value = " + value
                    + " SE value = " + alert + "\n"
                    + "Eventi = " + Display_alerts_Eventi
                    , "Verifica DisplayAlerts", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Display_alerts_Ab = 0;
            }
        }

        /// <summary>
        /// Shared instance that supplies the program folder, the saved language and the translation
        /// of the library strings.
        /// </summary>
        public static ControlSaveDL.ControlSave CS = new ControlSaveDL.ControlSave { DirMastePRG = Convert.ToString(Directory.GetParent(Application.ExecutablePath)) + @"\" };

        public static int Display_alerts_Ds;

        public static int Display_alerts_Ab;

        public static string Display_alerts_Eventi;

        public static Lingue.EstraeLingua LI;

        /// <summary>
        /// Left at its default value and handed to Traduci_DLL at startup.
        /// </summary>
        public static ControlSaveDL.ControlSave.PropertyLinguaSet_ PrPropertyLingua = default;

        /// <summary>
        /// Created with the class, before Main runs, so PR.ImgLogo is ready for the second-instance
        /// message.
        /// </summary>
        public static Principale PR = new Principale();

        public static PrintDocument PrintDoc = new PrintDocument();

        public static FrmPrincipale FrPrincipale;

        public static FrmAzioniTemp FrAzioniTemp;

        public static FrmAttesa FrAttesa;

        public static FrmProprieta FrProprieta;

        public static FrmAttAppunti FrAttAppunti;

        public static FrmAttAppuntiLista FrAttAppuntiLista;

        public static FrmDaArchivioSaPr FrDaArchivioSaPr;

        public static FrmSerie FrSerie;

        public static string LinguaCS;

        private static FileStream blocco;

        /// <summary>
        /// True under Mono, whose Windows Forms draws a few things unlike Windows.
        /// </summary>
        public static readonly bool Mono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// The border of the bar (when it has one) and of the warning banner. Mono draws a caption on
        /// a tool window even with no text and no control box, where Windows draws none: under Mono
        /// the single border stands for it.
        /// </summary>
        public static readonly FormBorderStyle BordoStrumento = Mono ? FormBorderStyle.FixedSingle : FormBorderStyle.FixedToolWindow;

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

        /// <summary>
        /// Must stay STA: Windows Forms requires it, and OleMessageFilter.Register throws on any
        /// other apartment.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            bool createdNew;
            // The Global\ name makes the mutex visible to every session on the machine. createdNew
            // is true only for the first process that creates it, and that process owns the mutex
            // until it is disposed.
            Mutex mutex = new Mutex(true, @"Global\" + Application.ProductName, out createdNew);
            // Mono sees a named mutex only inside its own process: there a lock on a file in the
            // program folder tells a second process that the program is already running.
            try
            {
                blocco = new FileStream(Path.Combine(Application.StartupPath, Application.ProductName + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                blocco.Lock(0, 1);
            }
            catch (IOException) { createdNew = false; }
            catch (UnauthorizedAccessException) { }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The path ends with a backslash, so file names can be appended to it directly.
            CS.DirMastePRG = Convert.ToString(Directory.GetParent(Application.ExecutablePath)) + @"\";
            // The language is loaded and the library strings are translated before LI and the
            // forms are created, so they read the chosen language.
            LinguaCS = CS.LoadLingua();
            CS.Traduci_DLL(PrPropertyLingua, LinguaCS);
            LI = new Lingue.EstraeLingua();
            // These defaults hold for every later MsgSelect box. The second-instance branch resets
            // them with SetDefault before showing its notice.
            MsgSelect.Default_Button.MinW = 75;
            MsgSelect.Default_Button.Posizione = 1;
            MsgSelect.Default_Check.Posizione = 4;
            MsgSelect.Default_IntestaTx.Colore = SystemColors.HotTrack;
            MsgSelect.Default_OrientIcon = 3;
            // Built in both branches: the second instance needs it only to switch off its
            // TimerAttesa before it shows the notice and exits.
            FrPrincipale = new FrmPrincipale();
            if (createdNew)
            {
                FrAzioniTemp = new FrmAzioniTemp();
                FrAttesa = new FrmAttesa();
                FrProprieta = new FrmProprieta();
                FrProprieta.Tag = null;
                Application.Run(FrPrincipale);
            }
            else
            {
                FrPrincipale.TimerAttesa.Enabled = false;
                MsgSelect.SetDefault();
                MsgSelect.Utente.Image = PR.ImgLogo;
                MsgSelect.Msg(LI.Msg_Titolo_097, NewLine(LI.Msg_Text_100), 6, 1, LI.Esci, "", "", "");
            }

            // Reached only after Application.Run returns, so the first instance holds the mutex
            // for the whole life of its main window.
            mutex.Dispose();
        }

        public struct Azione
        {
            public static bool AnnullAz2D;

            public static bool AnnullAz3D;

            public static bool AnnulSviluppo;

            public static bool AttSalva2D;

            public static bool AttSalva3D;

            public static bool ErrSalva2D;

            public static bool ErrSalva3D;

            public static byte AzioneSviluppo;

            public static byte AzioneSviluppoItem;
        }

        /// <summary>
        /// Returns every Azione flag to false and both byte codes to 0.
        /// </summary>
        public static void AzioneReset()
        {
            Azione.AnnullAz2D = false;
            Azione.AnnullAz3D = false;
            Azione.AnnulSviluppo = false;
            Azione.AttSalva2D = false;
            Azione.AttSalva3D = false;
            Azione.ErrSalva2D = false;
            Azione.ErrSalva3D = false;
            Azione.AzioneSviluppo = 0;
            Azione.AzioneSviluppoItem = 0;
        }

        /// <summary>
        /// True only when a foreground window exists and its thread belongs to this process. A zero
        /// handle, for example while focus is changing, gives false.
        /// </summary>
        public static bool Activates()
        {
            IntPtr foregroundWindow = GetForegroundWindow();
            if (foregroundWindow == IntPtr.Zero)
            {
                return false;
            }

            int currentProcessId = Process.GetCurrentProcess().Id;
            _ = GetWindowThreadProcessId(foregroundWindow, out var activeProcessId);
            return activeProcessId == currentProcessId;
        }

        public static string NewLineRemove(string str)
        {
            return str.Replace(Environment.NewLine, " ");
        }

        /// <summary>
        /// Null becomes an empty string, and length is capped at the string size: Left("abcdef", 3)
        /// gives "abc", Left("ab", 5) gives "ab".
        /// </summary>
        public static string Left(string str, int length)
        {
            str = str ?? string.Empty;
            return str[..Math.Min(length, str.Length)];
        }

        /// <summary>
        /// A string shorter than length comes back whole: Right("abc", 5) gives "abc",
        /// Right("abcdef", 2) gives "ef".
        /// </summary>
        public static string Right(string str, int length)
        {
            str = str ?? string.Empty;
            return (str.Length < length) ? str : str.Substring(str.Length - length, length);
        }

        /// <summary>
        /// Extension method that parses with the current culture, so the same text can pass on one
        /// system and fail on another. Null and empty give false.
        /// </summary>
        public static bool IsDate(this string input)
        {
            return !string.IsNullOrEmpty(input) && DateTime.TryParse(input, out _);
        }

        /// <summary>
        /// Uses current-culture number rules, so the decimal separator accepted follows the system
        /// settings.
        /// </summary>
        public static bool IsNumeric(string s)
        {
            return double.TryParse(s, out _);
        }

        /// <summary>
        /// Turns each two-character sequence backslash-n in resource text into a real line break.
        /// Example: "A\\nB\\nC" gives "A", newline, "B", newline, "C". tx must not be null, because
        /// IndexOf is called on it.
        /// </summary>
        public static string NewLine(string tx)
        {
            string text = "";
            int num;
            do
            {
                num = tx.IndexOf("\\n");
                if (num != -1)
                {
                    text = text + tx[..num] + "\n";
                    tx = tx.Substring(num + 2);
                }
                else
                {
                    text += tx;
                }
            } while (num != -1);

            return text;
        }
    }

    /// <summary>
    /// COM message filter for the STA thread that calls the CAD server. It makes rejected calls
    /// retry instead of failing at once.
    /// </summary>
    internal class OleMessageFilter : IMessageFilter
    {
        /// <summary>
        /// Private, so instances come only from Register.
        /// </summary>
        private OleMessageFilter()
        {
        }

        ~OleMessageFilter()
        {
            Unregister();
        }

        /// <summary>
        /// Any previous filter returned in oldFilter is not kept. A failing HRESULT is turned into
        /// an exception.
        /// </summary>
        public static void Register()
        {
            IMessageFilter newFilter = new OleMessageFilter();
            IMessageFilter oldFilter = null;
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                throw new Exception("Lo stato dell'appartamento del thread corrente deve essere STA.");
            }

            Marshal.ThrowExceptionForHR(NativeMethods.CoRegisterMessageFilter(newFilter, out oldFilter));
        }

        /// <summary>
        /// Registering null restores the default COM behaviour, and the result is ignored.
        /// </summary>
        public static void Unregister()
        {
            IMessageFilter oldFilter;
            NativeMethods.CoRegisterMessageFilter(null, out oldFilter);
        }

        public int HandleInComingCall(int dwCallType, IntPtr hTaskCaller, int dwTickCount, IntPtr lpInterfaceInfo)
        {
            // 0 is SERVERCALL_ISHANDLED: incoming calls are always accepted.
            return 0;
        }

        public int MessagePending(IntPtr hTaskCallee, int dwTickCount, int dwPendingType)
        {
            // 2 is PENDINGMSG_WAITDEFPROCESS: pending messages get default processing while an
            // outgoing call waits.
            return 2;
        }

        public int RetryRejectedCall(IntPtr hTaskCallee, int dwTickCount, int dwRejectType)
        {
            // Reject type 2 is SERVERCALL_RETRYLATER, meaning the server is busy: 99 asks COM to
            // retry after 99 ms. Any other reject returns -1, which cancels the call.
            return (dwRejectType == 2) ? 99 : (-1);
        }
    }

    public class COM
    {
        /// <summary>
        /// Turns the ProgID into a CLSID, then looks for a running instance of that class. With
        /// PreserveSig false, a failing GetActiveObject throws a COMException, for example when no
        /// instance is running.
        /// </summary>
        public static object getActiveObject(string progId)
        {
            _ = CLSIDFromProgID(progId, out var clsid);
            GetActiveObject(ref clsid, IntPtr.Zero, out var obj2);
            return obj2;
        }

        [DllImport("oleaut32.dll", PreserveSig = false)]
        private static extern void GetActiveObject(ref Guid rclsid, IntPtr pvReserved, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);

        [DllImport("ole32.dll")]
        private static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string lpszProgID, out Guid pclsid);
    }
}
