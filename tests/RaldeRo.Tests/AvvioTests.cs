// Start sequence and the bar's own jobs: RaldeRo links to the running CAD session, refuses a
// missing licence file and a second instance, and the tray menu's jobs (pause, modules, settings
// program, bar, windows, link check, banner, about and exit, CAD property names).
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaldeRo;
using Xunit;

/// <summary>
/// Each test hands Esegui a list of (file name, content) pairs and a body, and sometimes the named
/// arguments tmi or prepara. It reaches the bar's private controls and fields by name through Di,
/// and answers its message windows through Rispondi.
/// </summary>
public class AvvioTests : ProvaRaldeRo
{
    /// <summary>
    /// A part's properties in the section-and-key text the documents are written in: title,
    /// document number 4711 and revision B.
    /// </summary>
    const string Flangia = "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nDocument Number=4711\nRevision=B\n";
    /// <summary>
    /// The same properties as Flangia, plus a model link to flangia.par and a single sheet, so the
    /// file stands for a drawing of that part.
    /// </summary>
    const string Tavola = "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nDocument Number=4711\nRevision=B\n[ModelLinks]\nflangia.par\n[Sheets]\nFoglio1;0.297;0.21;2;Default*\n";

    /// <summary>
    /// Read from Program.FrPrincipale on every access, so a test always sees the bar form that is
    /// current at that moment.
    /// </summary>
    static FrmPrincipale Barra => Program.FrPrincipale;

    /// <summary>A control or field of the bar (or of another form) by its name.</summary>
    static T Di<T>(string nome, object forma = null) => Campo<T>(forma ?? Barra, nome);

    [Fact]
    public void Avvio_SiCollegaAllaSessioneCAD() => Esegui(new[] { ("flangia.par", "[SummaryInformation]\nTitolo=Flangia\n") }, () =>
    {
        // Value 3 is also checked after the refused second instance, so that refusal leaves this
        // state unchanged.
        Assert.Equal(3, Program.FrPrincipale.StatoApplicazione);
        Assert.Equal(Doc("flangia.par"), Program.FrPrincipale.Se_Application.ActiveDocument.FullName);
    });

    [Fact]
    public void Avvio_SenzaTmLicenzaScadutaEChiude() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        // With tmi: false there is no licence file at start, so message 038 must appear, no CAD
        // link may be made and Tm.i must not be created.
        Assert.Contains(Messaggi, m => m.Contains(Program.LI.Msg_Text_038));
        Assert.Null(Barra.Se_Application);
        Assert.False(File.Exists(Cartella + "Tm.i"));
    }, tmi: false);

    [Fact]
    public void Avvio_SecondaIstanzaAvvisaEdEsce() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        // Runs the test assembly itself under mono, passing the class and method names as
        // arguments, so the child process runs SecondaIstanza; its standard output is redirected
        // so the parent can read what the child prints.
        var info = new ProcessStartInfo("mono", $"\"{Cartella}RaldeRo.Tests.exe\" {nameof(AvvioTests)} {nameof(SecondaIstanza)}") { UseShellExecute = false, RedirectStandardOutput = true };
        using var seconda = Process.Start(info);
        // Reading starts before the wait, so the child never blocks on a full output pipe while
        // the parent polls HasExited.
        var uscita = seconda.StandardOutput.ReadToEndAsync();
        // Waits up to 60000 ms; the finally clause kills a child that is still running, so a hung
        // instance cannot outlive the test.
        try { Attendi(() => seconda.HasExited, 60000, "seconda istanza"); }
        finally { if (!seconda.HasExited) seconda.Kill(); }
        // The Result completes when the child's output closes, which happens at its exit; the text
        // must hold message 100 while this bar's state stays 3.
        Assert.Contains(Program.LI.Msg_Text_100, uscita.Result);
        Assert.Equal(3, Barra.StatoApplicazione);
    });

    /// <summary>Run by the test above as another process: RaldeRo started again, its message answered.</summary>
    public void SecondaIstanza()
    {
        // The answer is set up before the entry point runs, because the second instance shows its
        // message and waits on it; testo returns the text of the answered window.
        var testo = Rispondi(0);
        // Calls the product's Main with an empty argument array, just as a second start from the
        // desktop would.
        typeof(FrmPrincipale).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        Console.WriteLine(testo());
    }

    [Fact]
    public void Sospensione_StaccaERiattaccaGliEventi() => Esegui(new[] { ("flangia.par", Flangia), ("flangia.dft", Tavola) }, () =>
    {
        // A baseline for the undo history, which grows only while the document events are
        // attached.
        int storia = Barra.Undo.FileUndo.Count;
        string titolo = Sessione.Caption;
        // Pausing must set SospendiApplicazione, turn the banner red and append Program.CS.Titolo
        // to the CAD caption; activating a document then adds no undo entry.
        Di<ToolStripButton>("TolButSospensione").PerformClick();
        Assert.True(Program.CS.SospendiApplicazione);
        Assert.Equal(Color.Red, Di<FrmAvviso>("frAvviso").BackColor);
        Assert.NotEqual(titolo, Sessione.Caption);
        Assert.EndsWith(Program.CS.Titolo, Sessione.Caption);
        Sessione.ComandoAttiva("flangia.par");
        Assert.Equal(storia, Barra.Undo.FileUndo.Count);

        // Resuming restores the original caption. Of the two activations that follow, exactly one
        // adds an undo entry (storia + 1).
        Di<ToolStripButton>("TolButSospensione").PerformClick();
        Assert.False(Program.CS.SospendiApplicazione);
        Assert.Equal(titolo, Sessione.Caption);
        Sessione.ComandoAttiva("flangia.dft");
        Sessione.ComandoAttiva("flangia.par");
        Assert.Equal(storia + 1, Barra.Undo.FileUndo.Count);
    });

    [Fact]
    public void Moduli_DalMenuScrivonoIniERicolleganoGliEventi() => Esegui(new[] { ("flangia.par", Flangia), ("flangia.dft", Tavola) }, () =>
    {
        // Clic's result is asserted true where an item can be clicked and false where the item is
        // not offered.
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenTsModInvio_SM")));
        // Letto reads Ini.i afresh, so this checks the file rather than the settings held in
        // memory.
        Assert.True(Letto().SEst.ModeInvio);
        // In send mode "only saved files" is not offered.
        Assert.False(Clic(Di<ToolStripMenuItem>("TolMenTsFIleSalvati")));

        // With both the save module and the 3D module disabled, activating the part must leave the
        // undo history empty.
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenDisabilitaSave")));
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenDisabilita3D")));
        Assert.False(Letto().SEst.Active);
        Assert.False(Letto().C3D.Active);
        Sessione.ComandoAttiva("flangia.par");
        Assert.Empty(Barra.Undo.FileUndo);

        // Re-enabling the 3D module on its own reattaches the events: switching to the drawing and
        // back to the part gives one entry.
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenDisabilita3D")));
        Assert.True(Letto().C3D.Active);
        Sessione.ComandoAttiva("flangia.dft");
        Sessione.ComandoAttiva("flangia.par");
        Assert.Single(Barra.Undo.FileUndo);
    });

    [Fact]
    public void Impostazioni_AvviaImpostaERileggeAllUscitaZero() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        var opzioni = Di<ToolStripButton>("TolButOpzioni");
        // Moving Imposta.exe aside makes the launch fail, which shows message 055. The file is
        // moved back before the real launch.
        File.Move(Cartella + "Imposta.exe", Cartella + "Imposta.via");
        var errore = Rispondi(0);
        opzioni.PerformClick();
        Assert.Contains(Program.LI.Msg_Text_055, errore());
        File.Move(Cartella + "Imposta.via", Cartella + "Imposta.exe");

        // The settings program opens on a screen of its own, where the user's hand finds it alone
        // (other test programs may show their windows on this one).
        using var schermo = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -screen 0 1280x1024x24") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
        try
        {
            // With -displayfd 1, Xvfb writes its display number to standard output once it is
            // ready, so this ReadLine also waits for the server to be up.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + schermo.StandardOutput.ReadLine());
            bool bordo = Program.CS.BarraBordo;
            // xdotool finds the window titled Bordo and clicks at 6,9 inside it, then clicks the
            // window titled Ok.
            var utente = Mano("search --sync --onlyvisible --name ^Bordo$ sleep 1 mousemove --window %1 6 9 click 1",
                              "search --sync --onlyvisible --name ^Ok$ mousemove --window %1 10 10 click 1");
            // The click starts the settings program, and the scripted hand must finish within 5000
            // ms of it. The border flag must then be flipped both in memory and in Ini.i.
            opzioni.PerformClick();
            Assert.True(utente.Wait(5000));
            Assert.Equal(!bordo, Program.CS.BarraBordo);
            Assert.Equal(!bordo, Letto().BarraBordo);
        }
        finally { schermo.Kill(); }
    });

    [Fact]
    public void Barra_PulsantiEAmpiezzaSalvatiInBarraAllUscita() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenIbSalvaCopia")));
        Assert.False(Di<ToolStripButton>("TolButSalvaCopia").Visible);
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenIbFnNome")));
        // A width past 500 is brought back to 500.
        var ampiezza = Di<ToolStripTextBox>("TolMeTxFiltriAmpiezza");
        ampiezza.Text = "750";
        // The handler is private, so it is invoked by reflection with Enter, as the key would. The
        // typed 750 must be stored as 500.
        Barra.GetType().GetMethod("TolMeTxFiltriAmpiezza_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Barra, new object[] { ampiezza, new KeyEventArgs(Keys.Enter) });

        Barra.Close();
        // The settings are reset to default before reloading, so the values asserted below can
        // only come from the file the Close wrote.
        Program.PR.DatiBarra = default;
        Assert.True(Program.PR.LoadSetBARRA());
        Assert.False(Program.PR.DatiBarra.SalvaCopiaFile);
        Assert.Equal(1, Program.PR.DatiBarra.ModalitàNomeFile);
        Assert.Equal(500, Program.PR.DatiBarra.AmpiezzaFiltri);
    });

    [Fact]
    public void Finestre_NascondeSpostaERipristinaLaBarra() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        var mostra = Di<ToolStripMenuItem>("TolMenMostraBarraPrincipale");
        Assert.True(Clic(mostra));
        Assert.False(Barra.Visible);
        Assert.True(Clic(mostra));
        Assert.True(Barra.Visible);

        // The bar dragged by its edge-free middle, 120 to the left and 40 down.
        int left = Barra.Left, top = Barra.Top;
        // The cursor is placed 300 to the right of the left edge and 10 below the top. The event
        // args carry 0,0, so the handlers are given positions through Cursor.Position. The move
        // comes before the press so the bar sees where the press lands.
        Cursor.Position = new Point(left + 300, top + 10);
        Evento("FrmPrincipale_MouseMove");
        Evento("FrmPrincipale_MouseDown");
        // Moving from +300,+10 to +180,+50 gives a shift of -120 and +40.
        Cursor.Position = new Point(left + 180, top + 50);
        Evento("FrmPrincipale_MouseMove");
        Evento("FrmPrincipale_MouseUp");
        Assert.Equal(left - 120, Barra.Left);
        Assert.Equal(top + 40, Barra.Top);

        // Saved at exit, so the menu does not offer it now; the reset asks first.
        Assert.False(Clic(Di<ToolStripMenuItem>("TolMenSaveImpForm")));
        var reset = Di<ToolStripMenuItem>("TolMenResetForm");
        // Answer 1 declines the reset and leaves the dragged position in place; answer 0 then
        // resets Left to PR.PrincipaleLeft.
        Rispondi(1);
        Assert.True(Clic(reset));
        Assert.Equal(left - 120, Barra.Left);
        Rispondi(0);
        Assert.True(Clic(reset));
        Assert.Equal(Program.PR.PrincipaleLeft, Barra.Left);

        int resettato = Barra.Left;
        Barra.Close();
        // PrincipaleLeft is zeroed so that LoadFormINI must read back the value that Close saved.
        Program.PR.PrincipaleLeft = 0;
        Assert.True(Program.PR.LoadFormINI());
        Assert.Equal(resettato, Program.PR.PrincipaleLeft);
    });

    [Fact]
    public void Collegamento_VerificatoDalMenuSenzaTimer() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        var verifica = Di<ToolStripMenuItem>("TolMenVerificaCollSE");
        // While the link is alive, the menu check reports message 048. After EsciCAD the same
        // check reports 047 and clears Se_Application.
        var esito = Rispondi(0);
        Assert.True(Clic(verifica));
        Assert.Contains(Program.LI.Msg_Text_048, esito());

        // The CAD application quits: the check finds no session to link to.
        EsciCAD();
        esito = Rispondi(0);
        Assert.True(Clic(verifica));
        Assert.Contains(Program.LI.Msg_Text_047, esito());
        Assert.Null(Barra.Se_Application);
    }, prepara: () =>
    {
        // The link timer switched off in the settings: the link is checked by hand.
        var cs = Letto();
        // Flag_TimerSE is written as false to Ini.i through SalvaINI, so only the menu item
        // performs the link check.
        cs.Flag_TimerSE = false;
        cs.SalvaINI("");
    });

    [Fact]
    public void Avviso_IlMenuDelBannerScriveIFlagInIni() => Esegui(new[] { ("flangia.par", Flangia), ("flangia.dft", Tavola) }, () =>
    {
        var banner = Di<FrmAvviso>("frAvviso");
        Assert.True(banner.Visible);
        var ridotto = Di<ToolStripMenuItem>("TolMenRidotto", banner);
        bool prima = Program.CS.C3D.CodForm_Ridotto, noRipeti = Program.CS.C3D.CodForm_NoRipeti;
        // A right click on an item changes nothing.
        Clic(ridotto, MouseButtons.Right);
        Assert.Equal(prima, Program.CS.C3D.CodForm_Ridotto);
        Assert.True(Clic(ridotto));
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenNonRipetere", banner)));
        var ini = Letto();
        Assert.Equal(!prima, ini.C3D.CodForm_Ridotto);
        Assert.Equal(!noRipeti, ini.C3D.CodForm_NoRipeti);
    });

    [Fact]
    public void Informazioni_AttivazioneEChiusura() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMItVerCopyright")));
        var info = Aperta<FrmControlSave>();
        Assert.True(info.LabInfo.Visible);
        Assert.False(info.LabVersione.Visible);
        info.Hide();

        // The help manual: the explorer stand-in hands it to the desktop's opener, here a script
        // that notes what it was given.
        Directory.CreateDirectory(Cartella + "apri");
        // The script writes its first argument to aperto.txt. The chmod makes it executable, and
        // putting its folder first in PATH makes it the xdg-open that is found.
        File.WriteAllText(Cartella + "apri/xdg-open", "#!/bin/sh\necho \"$1\" > \"" + Cartella + "aperto.txt\"\n");
        Process.Start("chmod", "+x \"" + Cartella + "apri/xdg-open\"").WaitForExit();
        Environment.SetEnvironmentVariable("PATH", Cartella + "apri:" + Environment.GetEnvironmentVariable("PATH"));
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMItInfo")));
        Attendi(() => File.Exists(Cartella + "aperto.txt"), 10000, "manuale");
        Assert.Equal(Cartella + Program.LinguaCS + "/ControlSave_Ver 05.1.pdf", File.ReadAllText(Cartella + "aperto.txt").Trim());

        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenAttivazione")));
        int codice = 0;
        // Polls for up to 10000 ms for a process whose command line holds CodicePC.exe with 0 and
        // the language. GetProcessById throws ArgumentException once that process has exited,
        // which is why the exception is caught.
        Attendi(() => (codice = Processo(Cartella + "CodicePC.exe 0 " + Program.LinguaCS)) != 0, 10000, "CodicePC");
        try { Process.GetProcessById(codice).Kill(); } catch (ArgumentException) { }

        var chiudi = Di<ToolStripMenuItem>("TolMenChiudi");
        // Answer 1 keeps the bar. Barra.i is deleted before answer 0 closes the bar, so its return
        // proves that the close writes it.
        Rispondi(1);
        Assert.True(Clic(chiudi));
        Assert.True(Barra.Created);
        File.Delete(Cartella + "Barra.i");
        Rispondi(0);
        Assert.True(Clic(chiudi));
        Assert.False(Barra.Created);
        Assert.True(File.Exists(Cartella + "Barra.i"));
    });

    [Fact]
    public void SeLingua_ImparaINomiDalPrimoDocumentoAperto() => Esegui(new (string, string)[0], () =>
    {
        Assert.False(File.Exists(Cartella + "SeLingua.i"));
        File.WriteAllText(Doc("flangia.par"), Flangia);
        var imparati = Rispondi(0);
        Sessione.ComandoApriFile(Doc("flangia.par"));
        Attendi(() => imparati() != null, 10000, "nomi imparati");
        Assert.Contains(Program.LI.Msg_Text_101, imparati());
        var righe = File.ReadAllLines(Cartella + "SeLingua.i");
        Assert.Equal("Titolo", righe[0]);
        Assert.Equal("Document Number", righe[9]);
        Assert.StartsWith("|Titolo|Oggetto|Autore|", righe[14]);
    });

    /// <summary>A mouse event of the bar, as the bar's handler receives it.</summary>
    static void Evento(string gestore) => Barra.GetType().GetMethod(gestore, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Barra, new object[] { Barra, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

    /// <summary>The id of a running process whose command line holds this (0: none).</summary>
    static int Processo(string riga) => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(n => n.All(char.IsDigit)).Select(int.Parse)
        .FirstOrDefault(id => { try { return File.ReadAllText($"/proc/{id}/cmdline").Replace('\0', ' ').Contains(riga); } catch (IOException) { return false; } });

    /// <summary>The settings as Ini.i holds them.</summary>
    static ControlSaveDL.ControlSave Letto()
    {
        // DirMastePRG is set before LoadINI, so the settings are read from the test folder.
        var cs = new ControlSaveDL.ControlSave { DirMastePRG = Cartella };
        cs.LoadINI(false, false);
        return cs;
    }

    /// <summary>
    /// The user's hand on the settings program's window (xdotool), while RaldeRo waits for it; a
    /// settings program still open after that is ended, so RaldeRo does not wait for ever.
    /// </summary>
    static Task Mano(params string[] azioni) => Task.Run(() =>
    {
        // Each xdotool action gets 60000 ms before it is killed, so a window that never appears
        // cannot stall the task.
        foreach (var azione in azioni)
            using (var p = Process.Start(new ProcessStartInfo("xdotool", azione) { UseShellExecute = false }))
                if (!p.WaitForExit(60000)) p.Kill();
        // Polls for up to 100 × 200 ms = 20 s for Imposta.exe to exit, then kills it. The trailing
        // space matches the NUL after the name in /proc cmdline once NULs become spaces.
        for (int i = 0; i < 100 && Processo(Cartella + "Imposta.exe ") != 0; i++) Thread.Sleep(200);
        if (Processo(Cartella + "Imposta.exe ") is int imposta && imposta != 0) Process.GetProcessById(imposta).Kill();
    });
}
