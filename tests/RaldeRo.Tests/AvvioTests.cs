// Start sequence and the bar's own jobs: RaldeRo links to the running CAD session, refuses a
// missing licence file and a second instance, and the tray menu's jobs (pause, modules, settings
// program, bar, windows, link check, banner, about and exit, CAD property names).
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaldeRo;
using Xunit;

public class AvvioTests : ProvaRaldeRo
{
    const string Flangia = "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nDocument Number=4711\nRevision=B\n";
    const string Tavola = "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nDocument Number=4711\nRevision=B\n[ModelLinks]\nflangia.par\n[Sheets]\nFoglio1;0.297;0.21;2;Default*\n";

    static FrmPrincipale Barra => Program.FrPrincipale;

    /// <summary>A control or field of the bar (or of another form) by its name.</summary>
    static T Di<T>(string nome, object forma = null) => (T)(forma ?? Barra).GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(forma ?? Barra);

    [Fact]
    public void Avvio_SiCollegaAllaSessioneCAD() => Esegui(new[] { ("flangia.par", "[SummaryInformation]\nTitolo=Flangia\n") }, () =>
    {
        Assert.Equal(3, Program.FrPrincipale.StatoApplicazione);
        Assert.Equal(Doc("flangia.par"), Program.FrPrincipale.Se_Application.ActiveDocument.FullName);
    });

    [Fact]
    public void Avvio_SenzaTmLicenzaScadutaEChiude() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        Assert.Contains(Messaggi, m => m.Contains(Program.LI.Msg_Text_038));
        Assert.Null(Barra.Se_Application);
        Assert.False(File.Exists(Cartella + "Tm.i"));
    }, tmi: false);

    [Fact]
    public void Avvio_SecondaIstanzaAvvisaEdEsce() => Esegui(new[] { ("flangia.par", Flangia) }, () =>
    {
        var info = new ProcessStartInfo("mono", $"\"{Cartella}RaldeRo.Tests.exe\" {nameof(AvvioTests)} {nameof(SecondaIstanza)}") { UseShellExecute = false, RedirectStandardOutput = true };
        using var seconda = Process.Start(info);
        var uscita = seconda.StandardOutput.ReadToEndAsync();
        try { Attendi(() => seconda.HasExited, 60000, "seconda istanza"); }
        finally { if (!seconda.HasExited) seconda.Kill(); }
        Assert.Contains(Program.LI.Msg_Text_100, uscita.Result);
        Assert.Equal(3, Barra.StatoApplicazione);
    });

    /// <summary>Run by the test above as another process: RaldeRo started again, its message answered.</summary>
    public void SecondaIstanza()
    {
        var testo = Rispondi(0);
        typeof(FrmPrincipale).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
        Console.WriteLine(testo());
    }

    [Fact]
    public void Sospensione_StaccaERiattaccaGliEventi() => Esegui(new[] { ("flangia.par", Flangia), ("flangia.dft", Tavola) }, () =>
    {
        int storia = Barra.Undo.FileUndo.Count;
        string titolo = Sessione.Caption;
        Di<ToolStripButton>("TolButSospensione").PerformClick();
        Assert.True(Program.CS.SospendiApplicazione);
        Assert.Equal(Color.Red, Di<FrmAvviso>("frAvviso").BackColor);
        Assert.NotEqual(titolo, Sessione.Caption);
        Assert.EndsWith(Program.CS.Titolo, Sessione.Caption);
        Sessione.ComandoAttiva("flangia.par");
        Assert.Equal(storia, Barra.Undo.FileUndo.Count);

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
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenTsModInvio_SM")));
        Assert.True(Letto().SEst.ModeInvio);
        // In send mode "only saved files" is not offered.
        Assert.False(Clic(Di<ToolStripMenuItem>("TolMenTsFIleSalvati")));

        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenDisabilitaSave")));
        Assert.True(Clic(Di<ToolStripMenuItem>("TolMenDisabilita3D")));
        Assert.False(Letto().SEst.Active);
        Assert.False(Letto().C3D.Active);
        Sessione.ComandoAttiva("flangia.par");
        Assert.Empty(Barra.Undo.FileUndo);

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
        File.Move(Cartella + "Imposta.exe", Cartella + "Imposta.via");
        var errore = Rispondi(0);
        opzioni.PerformClick();
        Assert.Contains(Program.LI.Msg_Text_055, errore());
        File.Move(Cartella + "Imposta.via", Cartella + "Imposta.exe");

        bool bordo = Program.CS.BarraBordo;
        var utente = Mano("search --sync --onlyvisible --name ^Bordo$ sleep 1 mousemove --window %1 6 9 click 1",
                          "search --sync --onlyvisible --name ^Ok$ mousemove --window %1 10 10 click 1");
        opzioni.PerformClick();
        Assert.True(utente.Wait(1000));
        Assert.Equal(!bordo, Program.CS.BarraBordo);
        Assert.Equal(!bordo, Letto().BarraBordo);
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
        Barra.GetType().GetMethod("TolMeTxFiltriAmpiezza_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Barra, new object[] { ampiezza, new KeyEventArgs(Keys.Enter) });

        Barra.Close();
        Program.PR.DatiBarra = default;
        Assert.True(Program.PR.LoadSetBARRA());
        Assert.False(Program.PR.DatiBarra.SalvaCopiaFile);
        Assert.Equal(1, Program.PR.DatiBarra.ModalitàNomeFile);
        Assert.Equal(500, Program.PR.DatiBarra.AmpiezzaFiltri);
    });

    /// <summary>The settings as Ini.i holds them.</summary>
    static ControlSaveDL.ControlSave Letto()
    {
        var cs = new ControlSaveDL.ControlSave { DirMastePRG = Cartella };
        cs.LoadINI(false, false);
        return cs;
    }

    /// <summary>The user's hand on another program's window (xdotool), while RaldeRo waits for it.</summary>
    static Task Mano(params string[] azioni) => Task.Run(() =>
    {
        foreach (var azione in azioni)
            using (var p = Process.Start(new ProcessStartInfo("xdotool", azione) { UseShellExecute = false }))
                if (!p.WaitForExit(60000)) p.Kill();
    });
}
