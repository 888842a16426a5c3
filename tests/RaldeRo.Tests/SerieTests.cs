// The series dialog, opened from the bar for the active part, makes its variants by columns or
// by increment, with their drawings relinked, and keeps its grid in the .dse file.
using System.Windows.Forms;
using RaldeRo;
using RaldeRo.Lingue;
using Xunit;

public class SerieTests : ProvaRaldeRo
{
    static readonly (string, string)[] Documenti =
    {
        ("staffa-A.dft", "[ModelLinks]\nstaffa.par\n[Sheets]\nFoglio1;0.297;0.21;1;Default*\n"),
        ("staffa.par", "[SummaryInformation]\nTitolo=Staffa\n[ProjectInformation]\nRevision=A\n[Custom]\nPeso:double=1.5\n" +
            "[Variables]\nLunghezza:dim=0.1\nSpessore=0.005\n"),
    };

    // Opens the dialog with the bar's button (the safety notice answered Ok), runs passi in it once
    // it shows, then closes it.
    static void Serie(Action<FrmSerie> passi) => Durante(passi, () =>
    {
        Rispondi(0);
        Controllo<ToolStrip>(Program.FrPrincipale, "TolStrip").Items["TolButSalvaSerie"].PerformClick();
    });

    // Adds the rows Lunghezza (dimension), Titolo (property), Spessore (variable) and Peso (custom).
    static void Righe(FrmSerie f)
    {
        foreach (var (tipo, nome) in new[] { (0, "Lunghezza"), (2, "Titolo"), (1, "Spessore"), (2, "[N] Peso") })
        {
            Controllo<ComboBox>(f, "ComTipo").SelectedIndex = tipo;
            Controllo<CheckBox>(f, "ChePrCustom").Checked = nome.StartsWith("[");
            var nomi = Controllo<ComboBox>(f, "ComNome");
            nomi.SelectedIndex = nomi.Items.IndexOf(nome);
            Controllo<Button>(f, "ButNuovaRiga").PerformClick();
        }
    }

    static void Celle(FrmSerie f, int colonna, params string[] valori)
    {
        for (int r = 0; r < valori.Length; r++) f.DgvMatrice.Rows[r].Cells[colonna].Value = valori[r];
    }

    [Fact]
    public void Serie_ColonneSalvaVariantiTavoleEGriglia() => Esegui(Documenti, () =>
    {
        Serie(f =>
        {
            Righe(f);
            Assert.Equal(Lingua.Proprieta + " [C]", f.DgvMatrice.Rows[3].Cells[0].Value);
            foreach (var nome in new[] { "staffa_150", "staffa_200" })
            {
                f.TexNomeFile.Text = nome;
                Controllo<Button>(f, "ButNuovaColonna").PerformClick();
            }
            Celle(f, 3, "150", "@-150", "INT(7.8)", "@*1.5");
            Celle(f, 4, "@@+50", "Staffa lunga", "IF(Lunghezza>100:5:ABS(-6))", "@@+1");
            Controllo<CheckBox>(f, "CheSalvaDraft").Checked = true;
            Directory.CreateDirectory(Program.CS.SEst.PercorsoInvio = Cartella + "invio");
            Controllo<CheckBox>(f, "CheSalvaInvio").Checked = true;
            Controllo<Button>(f, "ButSalvaSerieFile").PerformClick();
            f.ButAzione.PerformClick();
        });

        foreach (var (nome, righe) in new[] { ("staffa_150", new[] { "Titolo=Staffa-150", "Peso:double=2.25", "Lunghezza:dim=0.15", "Spessore=0.007" }),
            ("staffa_200", new[] { "Titolo=Staffa lunga", "Peso:double=3.25", "Lunghezza:dim=0.2", "Spessore=0.006" }) })
        {
            Assert.Subset(new HashSet<string>(File.ReadAllLines(Doc(nome + ".par"))), new HashSet<string>(righe));
            Assert.Contains(Doc(nome + ".par"), File.ReadAllLines(Doc(nome + "-A.dft")));
        }
        Assert.Equal(new[] { "staffa_150-A.stp", "staffa_200-A.stp" }, Directory.GetFiles(Cartella + "invio").Select(Path.GetFileName).OrderBy(n => n));
        Assert.Contains("Lunghezza:dim=0.1", File.ReadAllLines(Doc("staffa.par")));
        var griglia = File.ReadAllLines(Doc("staffa.dse"));
        Assert.Equal("4;5", griglia[0]);
        Assert.Contains("IF(Lunghezza>100:5:ABS(-6))", griglia);
    });

    // Increment mode: counter names with the mask, a range chained with @@ whose > entry repeats,
    // text by step, and a row whose increment cell was never filled (left as it is).
    [Fact]
    public void Serie_IncrementoNomiEPassi() => Esegui(Documenti, () =>
    {
        Program.PR.RipetiMessaggioTipi = false;
        Serie(f =>
        {
            Righe(f);
            Controllo<CheckBox>(f, "CheIncremento").Checked = true;
            Controllo<ComboBox>(f, "ComAggiornaTipi").SelectedIndex = 2;
            Celle(f, 2, "120;@@+10;>@@+5", "@ v1;Staffa v2");
            f.TexQuantita.Text = "4";
            f.TexMaschera.Text = "00";
            Controllo<CheckBox>(f, "CheNumero").Checked = true;
            f.ButAzione.PerformClick();
            // Digits then capitals, no mask: 8 plus 10 jumps the gap after '9' to 'I'.
            f.CheAlfabeticoMa.Checked = true;
            f.TexValoreStart.Text = "8";
            f.TexIncremento.Text = "10";
            f.TexQuantita.Text = "2";
            f.TexMaschera.Text = "";
            f.ButAzione.PerformClick();
        });

        var attesi = new[] { ("01", "0.12", "Staffa v1"), ("02", "0.13", "Staffa v2"), ("03", "0.135", "Staffa"), ("04", "0.14", "Staffa") };
        foreach (var (n, lunghezza, titolo) in attesi)
            Assert.Subset(new HashSet<string>(File.ReadAllLines(Doc("staffa_" + n + ".par"))),
                new HashSet<string> { "Lunghezza:dim=" + lunghezza, "Titolo=" + titolo, "Spessore=0.005", "Peso:double=1.5" });
        Assert.False(File.Exists(Doc("staffa_05.par")));
        Assert.Equal(new[] { "staffa_8.par", "staffa_I.par" }, Directory.GetFiles(Cartella + "doc", "staffa_?.par").Select(Path.GetFileName).OrderBy(n => n));
    });

    // A formula that cannot be computed stops the series before any file is written and puts the
    // cursor on its cell: a file column in column mode, the increment cell in increment mode.
    [Fact]
    public void Serie_FormulaErrataPortaIlCursoreSullaCella() => Esegui(Documenti, () =>
    {
        Serie(f =>
        {
            Righe(f);
            f.TexNomeFile.Text = "staffa_x";
            Controllo<Button>(f, "ButNuovaColonna").PerformClick();
            Celle(f, 3, "150", "", "@*Pippo");
            var messaggio = Rispondi(0);
            f.ButAzione.PerformClick();
            Assert.Contains("Msg Text 106", messaggio());
            Assert.Equal((3, 2), (f.DgvMatrice.CurrentCell.ColumnIndex, f.DgvMatrice.CurrentCell.RowIndex));

            Controllo<CheckBox>(f, "CheIncremento").Checked = true;
            Celle(f, 2, "110", "", "", "ABS(-2");
            f.TexQuantita.Text = "2";
            messaggio = Rispondi(0);
            f.ButAzione.PerformClick();
            Assert.Contains("Msg Text 106", messaggio());
            Assert.Equal((2, 3), (f.DgvMatrice.CurrentCell.ColumnIndex, f.DgvMatrice.CurrentCell.RowIndex));
        });
        Assert.Empty(Directory.GetFiles(Cartella + "doc", "staffa_*"));
    });
}
