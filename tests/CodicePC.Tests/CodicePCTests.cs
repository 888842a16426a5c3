// CodicePC starts once, writes the activation request where the user saves it, or nothing on Annulla.
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using CodicePC;
using ControlSaveDL;
using MsgFormSelect;
using Xunit;

public class CodicePCTests : IDisposable
{
    /// <summary>
    /// A unique folder for each test instance under the temp path. The trailing "/" lets tests
    /// write dir + "CPCA.txt" directly. Dispose deletes it, along with anything the program wrote
    /// there.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "cpc_" + Guid.NewGuid().ToString("N")) + "/";
    /// <summary>
    /// Filled by the timer in Avvia, with each visible window recorded once as "TypeName:Title" in
    /// the order first seen. Tests use it to check which message windows appeared, and the Annulla
    /// test uses it to check that only the main window did.
    /// </summary>
    readonly List<string> visti = new List<string>();

    public CodicePCTests() => Directory.CreateDirectory(dir);

    public void Dispose() => Directory.Delete(dir, true);

    // Runs the program's Main on its own thread while a timer takes the user's steps, each on the first open window it fits.
    void Avvia(string tipo, params Func<Form, bool>[] passi)
    {
        // The count of steps taken. It is written on the program thread and read only after Join,
        // where it must equal passi.Length.
        int i = 0;
        var programma = new Thread(() =>
        {
            // Counts only the ticks that take no step, and it is never reset. After all steps are
            // done, it keeps counting until the program ends, so Exit comes about 15 s (50 × 300
            // ms) after the last step at the latest.
            int attese = 0;
            // The timer is created on the program thread, so its ticks run on the message loop
            // that Main pumps on that thread.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // A snapshot, because a step may open or close windows. Each tick takes at most
                // one step, on the first window that step i accepts, and then returns.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (!visti.Contains(f.GetType().Name + ":" + f.Text)) visti.Add(f.GetType().Name + ":" + f.Text);
                    // A step returns false for a window that is not its target, so the loop goes
                    // on to the next open window.
                    if (i < passi.Length && passi[i](f))
                    {
                        i++;
                        return;
                    }
                }
                // A step that never comes ends the program, and the test fails below.
                if (++attese > 50) Application.Exit();
            };
            timer.Start();
            // Main is reached by reflection, with the type and "it" as its arguments. The call
            // returns only when Main returns, so the timer is disposed after the program's loop
            // has ended.
            typeof(FrmCodePC).Assembly.EntryPoint.Invoke(null, new object[] { new[] { tipo, "it" } });
            timer.Dispose();
        });
        // The program's windows and dialogs need a single-threaded apartment.
        programma.SetApartmentState(ApartmentState.STA);
        programma.Start();
        programma.Join();
        // Main's mutex lives until the thread is gone and the mutex is collected, as at the end of a process.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        // A step whose window never appeared, or a program that ended early, leaves i short of
        // passi.Length.
        Assert.Equal(passi.Length, i);
    }

    /// <summary>
    /// Controls.Find searches nested controls too, and [0] throws if no control has that name. The
    /// click is posted, so the tick returns before the click's handler opens any modal window.
    /// </summary>
    static bool Premi(Form f, string nome)
    {
        var b = (Button)f.Controls.Find(nome, true)[0];
        f.BeginInvoke((Action)b.PerformClick);
        return true;
    }

    /// <summary>
    /// Only the main window FrmCodePC is accepted, so a message window with a button of the same
    /// name is not pressed.
    /// </summary>
    static Func<Form, bool> Bottone(string nome) => f => f is FrmCodePC && Premi(f, nome);

    // The save dialog, proposing nomeProposto: types the full path and presses Save.
    static Func<Form, bool> Salva(string nomeProposto, string percorso) => f =>
    {
        // The save dialog is recognised by a ComboBox already holding the proposed name. Any other
        // window returns false and is passed over.
        var nome = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == nomeProposto);
        if (nome == null) return false;
        // A full path typed as the name sends the file there, whatever folder the dialog shows.
        nome.Text = percorso;
        f.BeginInvoke((Action)f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick);
        return true;
    };

    static readonly Func<Form, bool> Messaggio = f => f is FrmSelect && Premi(f, "ButSelect_0");

    [Fact]
    public void SecondaIstanza_EsceSubito()
    {
        // The test holds the named mutex itself, as a running first instance would. creato
        // confirms that no other instance held it.
        using (var primo = new Mutex(true, @"Global\CodicePC", out bool creato))
        {
            Assert.True(creato);
            var t = DateTime.Now;
            // With no steps, Avvia requires no window to be used. The timing check requires Main
            // to return within 2 s.
            Avvia("0");
            Assert.True((DateTime.Now - t).TotalSeconds < 2);
            // This thread owns the mutex, so it releases it before the using block disposes it.
            primo.ReleaseMutex();
        }
    }

    [Fact]
    public void Ok_ScriveLaRichiestaTipo0()
    {
        // Press OK, save under the proposed name in dir, then close the "File registrato" message.
        Avvia("0", Bottone("ButOk"), Salva("CPCA.txt", dir + "CPCA.txt"), Messaggio);
        var righe = File.ReadAllLines(dir + "CPCA.txt");
        Assert.Equal(DateTime.Now.ToString("yyyy /MM /dd"), righe[0]);
        Assert.Equal(new[] { "//", "05.1", "!#" }, righe.Skip(1).Take(3));
        // The first domain character times 22.3, then each character times 20.3, 21.3, 22.3, 23.3 in turn.
        char d = Environment.UserDomainName[0];
        Assert.StartsWith(Math.Round(d * 22.3) + "." + Math.Round(d * 20.3), righe[4]);
        Assert.Equal("R500.120", righe[6]);
        Assert.Contains("FrmSelect:File registrato", visti);
    }

    [Fact]
    public void Ok_Tipo1_ScriveIlCodiceDiIniI()
    {
        // Type 1 reads Ini.i from the settings folder, ~/.config/ControlSave here.
        string cfg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        // The settings folder becomes dir + "ControlSave". The previous value is restored in
        // finally, so later tests read their own settings folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
        try
        {
            Directory.CreateDirectory(dir + "ControlSave");
            File.WriteAllText(dir + "ControlSave/" + ControlSave.FILE_INI, "");
            // DirMastePRG is a folder that does not exist, so no Ini.i is found in the program
            // folder and the settings folder above is used instead.
            var cs = new ControlSave { DirMastePRG = dir + "nessuno/", Ver_i = "01", Ditta_SubCod = "A", Code = "ABCDEFG1234567" };
            cs.LoadINI_Default();
            cs.SalvaINI();

            // The proposed name carries Ditta_SubCod "A" after "CPCB_".
            Avvia("1", Bottone("ButOk"), Salva("CPCB_A.txt", dir + "CPCB_A.txt"), Messaggio);
            var righe = File.ReadAllLines(dir + "CPCB_A.txt");
            Assert.Equal("01!00001#A", righe[3]);
            // In type 1, Code follows the seventh line's text after a dot.
            Assert.Equal("R500.120.ABCDEFG1234567", righe[6]);
        }
        finally
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", cfg);
        }
    }

    [Fact]
    public void ErroreDiScrittura_MostraIlMessaggioELaFinestraTorna()
    {
        // A file cannot be created under /proc, so saving fails. After the message closes, the
        // main window must come back, since the fifth step presses Annulla on it.
        Avvia("0", Bottone("ButOk"), Salva("CPCA.txt", "/proc/CPCA.txt"), Messaggio, Bottone("ButAnnulla"));
        Assert.Contains("FrmSelect:File non scritto", visti);
        Assert.False(File.Exists("/proc/CPCA.txt"));
    }

    [Fact]
    public void Annulla_NonScriveNulla()
    {
        // Captured by the step, which runs on the program thread, and read after Avvia has joined
        // that thread.
        string titolo = null;
        var prima = Directory.GetFiles(Environment.CurrentDirectory);
        // The != null test only puts the title read ahead of the click in the && chain. The label
        // is read before Annulla closes the window.
        Avvia("0", f => f is FrmCodePC && (titolo = f.Controls["LabTitolo"].Text) != null && Premi(f, "ButAnnulla"));
        Assert.Contains("RICHIESTA VERSIONE NON ATTIVATA", titolo);
        // Only the main window, with an empty title, was ever visible: no save dialog and no
        // message appeared.
        Assert.Equal(new[] { "FrmCodePC:" }, visti);
        Assert.Equal(prima, Directory.GetFiles(Environment.CurrentDirectory));
    }
}
