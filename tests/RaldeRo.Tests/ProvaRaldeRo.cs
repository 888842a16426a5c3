// Runs each RaldeRo job test as an installed copy beside a CAD session. RaldeRo finds its icons,
// settings, Imposta and CodicePC beside the running exe, so the test (in xunit's host) copies the
// program into a folder of its own and starts this test assembly from there in a new Mono process,
// which runs the same test method again: there Esegui writes the documents and Tm.i (with the
// program's own ControlSave.SalvaTIME), starts the stand-in CAD session with them, runs RaldeRo's
// entry point and, once RaldeRo is linked, does the test's steps on RaldeRo's UI thread.
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MsgFormSelect;
using RaldeRo;
using SessioneSE;
using Xunit;
using Timer = System.Windows.Forms.Timer;

public abstract class ProvaRaldeRo
{
    static readonly bool figlio = Environment.GetEnvironmentVariable("PROVA_RALDERO") == "1";

    /// <summary>The program folder (ends with /); the documents go in its doc/ folder.</summary>
    protected static string Cartella => AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
    protected static string Doc(string nome) => Cartella + "doc/" + nome;

    /// <summary>The stand-in CAD session RaldeRo is linked to.</summary>
    protected static Sessione Sessione;
    static Applicazione applicazione;
    static int registrazione;

    /// <summary>The texts of the start's messages, as the harness answered them.</summary>
    protected static readonly List<string> Messaggi = new List<string>();

    [STAThread]
    static int Main(string[] args)
    {
        var metodo = typeof(ProvaRaldeRo).Assembly.GetType(args[0]).GetMethod(args[1]);
        try
        {
            metodo.Invoke(Activator.CreateInstance(metodo.DeclaringType), null);
            return 0;
        }
        catch (TargetInvocationException e)
        {
            Console.Error.WriteLine(e.InnerException);
            return 1;
        }
    }

    /// <summary>
    /// Runs the test: here, starts it in a program folder of its own and waits for its result;
    /// there, opens the documents (name, text) in the CAD session, starts RaldeRo and runs prova
    /// once RaldeRo is linked. Without tmi the program has no Tm.i and prova runs when it ends.
    /// prepara, if given, runs before the start (after the documents and Tm.i are written), to
    /// write the settings files as an installed copy has them.
    /// </summary>
    protected void Esegui((string nome, string testo)[] documenti, Action prova, bool tmi = true, Action prepara = null, [CallerMemberName] string test = "")
    {
        if (!figlio) { Avvia(test); return; }

        Directory.CreateDirectory(Cartella + "doc");
        foreach (var (nome, testo) in documenti) File.WriteAllText(Doc(nome), testo);
        if (tmi) new ControlSaveDL.ControlSave { DirMastePRG = Cartella }.SalvaTIME(DateTime.Now.ToString("yyyyMMdd"));
        prepara?.Invoke();

        AvviaCAD(documenti.Select(d => d.nome).Where(nome => Path.GetExtension(nome) != ".txt").ToArray());

        Exception errore = null;
        bool fatto = false;
        var attesa = new Timer { Interval = 200 };
        attesa.Tick += (s, e) =>
        {
            // The start's messages: the timed notice is closed, the property names learned are
            // acknowledged with the first button.
            if (Aperta<FrmSelect>() is Form msg)
            {
                Messaggi.Add(Testo(msg));
                if (msg.Controls.Find("ButSelect_0", true)[0].Visible) Premi(msg, 0); else msg.Close();
                return;
            }
            var barra = Program.FrPrincipale;
            if (barra == null || barra.StatoApplicazione < 3 || barra.Se_Application == null) return;
            attesa.Stop();
            fatto = true;
            try { prova(); } catch (Exception x) { errore = x; }
            Fine(errore);
        };
        attesa.Start();
        var raldero = typeof(FrmPrincipale).Assembly.EntryPoint;
        raldero.Invoke(null, new object[] { new string[0] });
        if (!fatto)
        {
            // RaldeRo ended before linking: the test checks why.
            try { prova(); } catch (Exception x) { errore = x; }
            Fine(errore);
        }
    }

    static void Fine(Exception errore)
    {
        if (errore != null) Console.Error.WriteLine(errore);
        Console.Out.Flush();
        Console.Error.Flush();
        // Ends at once: Mono's finalizers at exit dispose the tool strip's combo boxes off the UI
        // thread, which can crash the process after the test has passed.
        _exit(errore == null ? 0 : 1);
    }

    [DllImport("libc")]
    static extern void _exit(int code);

    // Copies the program (this test's output folder) into a new folder and runs the test there.
    static void Avvia(string test)
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory, cartella = Path.Combine(Path.GetTempPath(), "raldero_" + Guid.NewGuid().ToString("N"));
        foreach (var file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories))
        {
            string destinazione = Path.Combine(cartella, file.Substring(bin.Length).TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(destinazione));
            File.Copy(file, destinazione);
        }
        var frame = new StackTrace().GetFrames().Select(f => f.GetMethod()).First(m => m.Name == test);
        var info = new ProcessStartInfo("mono", $"\"{cartella}/RaldeRo.Tests.exe\" {frame.DeclaringType.FullName} {test}")
        {
            UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = cartella
        };
        info.EnvironmentVariables["PROVA_RALDERO"] = "1";
        using var processo = Process.Start(info);
        var uscita = processo.StandardOutput.ReadToEndAsync();
        var errori = processo.StandardError.ReadToEndAsync();
        bool finito = processo.WaitForExit(180000);
        if (!finito) processo.Kill();
        // A program the test started and left running may keep the output open: it is not waited for.
        string Letto(Task<string> flusso) => flusso.Wait(10000) ? flusso.Result : "";
        Assert.True(finito && processo.ExitCode == 0, $"{test}: {(finito ? "exit " + processo.ExitCode : "timeout")}\n{Letto(errori)}\n{Letto(uscita)}");
        Directory.Delete(cartella, true);
    }

    /// <summary>The open window of type T, if any.</summary>
    protected static T Aperta<T>() where T : Form => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);

    /// <summary>Presses the message window's button n (0..3).</summary>
    protected static void Premi(Form msg, int n) => ((Button)msg.Controls.Find("ButSelect_" + n, true)[0]).PerformClick();

    /// <summary>
    /// Answers the next message window with button n, and returns a function that tells its text
    /// once it has been answered (null before).
    /// </summary>
    protected static Func<string> Rispondi(int n)
    {
        string testo = null;
        var timer = new Timer { Interval = 150 };
        timer.Tick += (s, e) =>
        {
            if (Aperta<FrmSelect>() is Form msg)
            {
                timer.Stop();
                testo = Testo(msg);
                Premi(msg, n);
            }
        };
        timer.Start();
        return () => testo;
    }

    protected static string Testo(Form msg) => string.Join(" ", msg.Controls.Find("LabTesto", true).Select(c => c.Text)) + " " + msg.Text;

    /// <summary>Runs passi once the modal window T that apri shows is open, then closes it if needed.</summary>
    protected static void Durante<T>(Action<T> passi, Action apri) where T : Form
    {
        Exception errore = null;
        var attesa = new Timer { Interval = 200 };
        attesa.Tick += (s, e) =>
        {
            if (!(Aperta<T>() is T finestra)) return;
            attesa.Stop();
            try { passi(finestra); } catch (Exception x) { errore = x; }
            if (finestra.Visible) finestra.Close();
        };
        attesa.Start();
        apri();
        if (errore != null) throw new Exception("passi in " + typeof(T).Name, errore);
    }

    /// <summary>The object held in the field of that name (of any access).</summary>
    protected static T Campo<T>(object oggetto, string nome) => (T)oggetto.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(oggetto);

    /// <summary>The control of that name among the form's controls, at any depth.</summary>
    protected static C Controllo<C>(Control form, string nome) where C : Control => (C)form.Controls.Find(nome, true)[0];

    /// <summary>
    /// Clicks an item of a context menu (the bar's, which is the tray icon's, or a window's) with
    /// the button, once the menu has opened as the user opens it; an item that the open menu
    /// disables, or a menu that does not open, is not clicked (false).
    /// </summary>
    protected static bool Clic(ToolStripItem voce, MouseButtons tasto = MouseButtons.Left)
    {
        var radice = voce;
        while (radice.OwnerItem != null) radice = radice.OwnerItem;
        var menu = (ContextMenuStrip)radice.Owner;
        // The bar's menu is the tray icon's: a press on the icon prepares it.
        if (menu == typeof(FrmPrincipale).GetField("ContextMenuStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Program.FrPrincipale))
            typeof(FrmPrincipale).GetMethod("NotifyIcon_MouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Program.FrPrincipale, new object[] { null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0) });
        menu.Show(Cursor.Position);
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new MouseEventArgs(tasto, 1, 0, 0, 0) });
        if (!menu.Visible || !voce.Available || !voce.Enabled) return false;
        voce.PerformClick();
        return true;
    }

    /// <summary>Starts a CAD session with the documents (in doc/) open, the last one active.</summary>
    protected static void AvviaCAD(params string[] documenti)
    {
        // Kept referenced: the running objects hold the session only through its COM shell.
        applicazione = new Applicazione();
        Sessione = (Sessione)applicazione.Oggetto();
        foreach (var nome in documenti) Sessione.Apri(Doc(nome));
        CLSIDFromProgID("SolidEdge.Application", out Guid clsid);
        Marshal.ThrowExceptionForHR(RegisterActiveObject(applicazione, ref clsid, 0, out registrazione));
    }

    /// <summary>The CAD application quits and leaves the running objects, as the CAD does.</summary>
    protected static void EsciCAD()
    {
        Sessione.Esci();
        RevokeActiveObject(registrazione, IntPtr.Zero);
    }

    /// <summary>Lets the message loop run until condizione holds, or fails after ms.</summary>
    protected static void Attendi(Func<bool> condizione, int ms = 15000, string cosa = "")
    {
        var limite = DateTime.Now.AddMilliseconds(ms);
        while (!condizione())
        {
            Assert.True(DateTime.Now < limite, "tempo scaduto: " + cosa);
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    [DllImport("ole32.dll")]
    static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)] string progId, out Guid clsid);

    [DllImport("oleaut32.dll")]
    static extern int RevokeActiveObject(int cookie, IntPtr riservato);

    [DllImport("oleaut32.dll")]
    static extern int RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object oggetto, ref Guid clsid, int flags, out int cookie);
}
