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
        Assert.Equal(storia + 1, Barra.Undo.FileUndo.Count);
    });
}
