// The settings program's jobs, on settings folders that ControlSave's own writers prepare.
// Closing FrmImposta ends the process (Environment.Exit), so Ok and Annulla run it as a program
// (Avvio.cs); the other jobs drive its forms here and never close FrmImposta.
using System.Diagnostics;
using System.Windows.Forms;
using ControlSaveDL;
using Imposta;
using MsgFormSelect;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests set Program's static fields and ControlSave.ChiaveGLOBALI, so they run one at a time under
/// the attribute above. The constructor resets the fields that every test reads.
/// </summary>
public class ImpostaTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "imp_" + Guid.NewGuid().ToString("N")) + "/";

    public ImpostaTests()
    {
        Directory.CreateDirectory(dir);
        // A fresh ControlSave on this test's folder replaces the one left by the previous test.
        Program.CS = new ControlSave { DirMastePRG = dir };
        Program.StartLingua("it");
        // Writable by default. The PDF test sets it to true to check that OK is then disabled.
        Program.ChiaveSoloLetura = false;
        // An Ini.i in the program folder makes it the settings folder, as in an installed copy.
        File.WriteAllText(dir + ControlSave.FILE_INI, "");
        // Defaults are loaded only after Ini.i exists, so they belong to dir as the settings
        // folder.
        Program.CS.LoadINI_Default();
    }

    public void Dispose() => Directory.Delete(dir, true);

    // Runs azione while a timer takes each step, in turn, on the next window of its type once it
    // has been shown for a tick, as the user would; every step must have been taken.
    static void Esegui(Action azione, params (Type tipo, Action<Form> passo)[] passi)
    {
        int i = 0, attesa = 0;
        // A step runs only when the same window is found on two ticks in a row, so the window has
        // been visible for at least one 200 ms interval.
        Form visto = null;
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // LastOrDefault takes the most recently opened visible window of the type. When a
            // window is reopened after a refusal, the new one receives the next step.
            var f = i < passi.Length ? Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType() == passi[i].tipo && x.Visible) : null;
            // Posted, so that a window the step opens runs its own loop outside this tick.
            if (f != null && f == visto) { f.BeginInvoke(passi[i++].passo, f); attesa = 0; }
            // After a step, visto is cleared, so the next step waits two ticks again. For example,
            // tick 1 finds A and sets visto to A; tick 2 finds A again, runs the step and sets
            // visto to null. Otherwise the window found is remembered.
            visto = f == visto ? null : f;
            // A dialog that a fault leaves open is closed after ten seconds, so the test fails.
            if (++attesa > 50) Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList().ForEach(x => x.Close());
        };
        timer.Start();
        // azione runs on the test thread. Ticks fire only while it pumps messages, inside
        // ShowDialog or inside a modal window that a click opens.
        azione();
        timer.Dispose();
        Assert.Equal(passi.Length, i);
    }

    static T Trova<T>(Form f, string nome) where T : Control => (T)f.Controls.Find(nome, true)[0];

    /// <summary>
    /// Closes the message without pressing any of its buttons.
    /// </summary>
    static (Type, Action<Form>) Messaggio => (typeof(FrmSelect), f => f.Close());

    FrmImposta ApreImposta(int tab)
    {
        Program.CS.SalvaINI();
        // The tab index the new FrmImposta opens on: 0 in the formats test, 2 elsewhere.
        Program.StatSelettore = tab;
        Program.FrImposta = new FrmImposta();
        Program.FrImposta.Show();
        return Program.FrImposta;
    }

    int Avvia(string bottone, out string ini)
    {
        // Every .dll and .exe beside the test assembly is copied into dir. The program started
        // from there then has dir, with its Ini.i, as its program folder.
        foreach (var f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory).Where(f => f.EndsWith(".dll") || f.EndsWith(".exe")))
            File.Copy(f, dir + Path.GetFileName(f));
        Program.CS.SalvaINI();
        // The settings as they were before the run, so Annulla can be checked to leave Ini.i
        // unchanged.
        ini = File.ReadAllText(dir + ControlSave.FILE_INI);
        // The first argument after the path names the button that Avvio presses. The remaining
        // arguments go unchanged to Imposta's Main.
        var p = Process.Start(new ProcessStartInfo("mono", $"\"{dir}Imposta.Tests.exe\" {bottone} 4 True False True False False it") { UseShellExecute = false });
        // A run still going after 60 s is killed.
        if (!p.WaitForExit(60000)) p.Kill();
        return p.ExitCode;
    }

    [Fact]
    public void Avvio_MostraLeImpostazioniConLeRegoleDiAbilitazione()
    {
        Program.CS.Code = "ABCDEFG1234567";
        Program.CS.Flag_TimerSE = false;
        var f = ApreImposta(2);
        Assert.Equal("ABCDEFG1234567", f.LabCode.Text);
        Assert.False(f.CheTimerSE.Checked);
        // With Flag_TimerSE false, the latency control is disabled.
        Assert.False(Trova<NumericUpDown>(f, "NumLatenza").Enabled);
        f.Hide();
    }

    [Fact]
    public void Ok_ScriveIniEFiltriEdEsceConZero()
    {
        Assert.Equal(0, Avvia("Ok", out _));
        // Avvio typed 15 as the maximum number of paths. Ini.i keeps it on its fifteenth line.
        Assert.Equal("15", File.ReadAllLines(dir + ControlSave.FILE_INI)[14]);
        // VITI may land in either filter file, so both files are read together.
        Assert.Contains("VITI", File.ReadAllText(dir + ControlSave.FILE_FILTRI) + File.ReadAllText(dir + ControlSave.FILE_FILTRI_GR));
    }

    [Fact]
    public void Annulla_EsceConUnoSenzaScrivere()
    {
        Assert.Equal(1, Avvia("Annulla", out string ini));
        Assert.Equal(ini, File.ReadAllText(dir + ControlSave.FILE_INI));
        // Neither filter file may be created on Annulla.
        Assert.False(File.Exists(dir + ControlSave.FILE_FILTRI) || File.Exists(dir + ControlSave.FILE_FILTRI_GR));
    }

    [Fact]
    public void Globali_ApronoSoloConLaChiaveGiusta()
    {
        string glob = dir + "glob/";
        Directory.CreateDirectory(glob);
        Program.CS.DirPercorsi_Global = glob;
        Program.CS.LoadINI_Global_Default();
        // The global key holds the coded form of "segreto". The key window must accept that word
        // and refuse any other.
        ControlSave.ChiaveGLOBALI = Program.CS.ValoreCodeUtente("segreto", false);
        Program.CS.SalvaINI_Global();
        // ImpostaGlobal and PercorsoImpGlobal make ButImpGlobali ask for the key before opening
        // FrmGlobali.
        Program.CS.SEst.ImpostaGlobal = true;
        Program.CS.SEst.PercorsoImpGlobal = dir + "glob";
        var f = ApreImposta(2);
        // Types the word into TexCode and presses OK on the key window.
        Action<Form> chiave(string testo) => c => { Trova<TextBox>(c, "TexCode").Text = testo; Trova<Button>(c, "ButOk").PerformClick(); };

        // The wrong key brings a message, and no global filter file is written.
        Esegui(f.ButImpGlobali.PerformClick, (typeof(FrmChiave), chiave("sbagliata")), Messaggio);
        Assert.False(File.Exists(glob + ControlSave.FILE_FILTRI_GLOBALE));

        // The right key opens FrmGlobali. Its OK writes both global filter files and a global
        // Ini.i whose first line is the key.
        Esegui(f.ButImpGlobali.PerformClick, (typeof(FrmChiave), chiave("segreto")), (typeof(FrmGlobali), g => ((FrmGlobali)g).ButOk.PerformClick()));
        Assert.True(File.Exists(glob + ControlSave.FILE_FILTRI_GLOBALE) && File.Exists(glob + ControlSave.FILE_FILTRI_GR_GLOBALE));
        Assert.Equal(ControlSave.ChiaveGLOBALI, File.ReadLines(glob + ControlSave.FILE_INI_GLOBALE).First());
        f.Hide();
    }

    [Fact]
    public void Percorsi_CartellaMancanteRifiutata()
    {
        Action<Form> percorso(string cartella) => p =>
        {
            var dgv = Trova<DataGridView>(p, "DgvPercorsi");
            // A grid holding a single row gets a second one before row 0 is filled.
            if (dgv.Rows.Count == 1) dgv.Rows.Add();
            dgv.Rows[0].SetValues("TAV%%", cartella, "");
            Trova<Button>(p, "ButOk").PerformClick();
        };
        var f = ApreImposta(2);
        // The missing folder is refused with a message and FrmPercorsi opens again. The second
        // attempt, with dir, is what reaches the paths file.
        Esegui(f.ButImpostaSave.PerformClick, (typeof(FrmPercorsi), percorso(dir + "manca")), Messaggio, (typeof(FrmPercorsi), percorso(dir)));
        f.Hide();
        Assert.Contains(dir, File.ReadAllText(dir + ControlSave.FILE_PERCORSI));
        Assert.DoesNotContain("manca", File.ReadAllText(dir + ControlSave.FILE_PERCORSI));
    }

    [Fact]
    public void PercorsiFiltro_DoppioRifiutato()
    {
        Directory.CreateDirectory(dir + "a");
        Directory.CreateDirectory(dir + "b");
        Action<Form> cartelle(params string[] nomi) => p =>
        {
            var dgv = Trova<DataGridView>(p, "DgvPercorsiFiltro");
            while (dgv.Rows.Count <= nomi.Length) dgv.Rows.Add();
            for (int i = 0; i < nomi.Length; i++) dgv.Rows[i].SetValues(dir + nomi[i], "");
            Trova<Button>(p, "ButOk").PerformClick();
        };
        var f = new FrmPercorsiFiltro();
        // The same folder twice is refused with a message. The reopened window then saves a and b.
        Esegui(() => f.ShowDialog(), (typeof(FrmPercorsiFiltro), cartelle("a", "a")), Messaggio, (typeof(FrmPercorsiFiltro), cartelle("a", "b")));
        // Trailing '•' characters are stripped from each line before comparing.
        Assert.Equal(new[] { dir + "a", dir + "b" }, File.ReadAllLines(dir + ControlSave.FILE_DIR_FILTRI).Select(l => l.TrimEnd('•')));
    }

    [Fact]
    public void ImpostaPdf_ScriveLocaleEGlobale_SolaLetturaNonSalva()
    {
        Program.CS.DirPercorsi_Global = dir;
        // Tag "2" writes the global PDF file in DirPercorsi_Global, which is dir here. Tag "0"
        // writes the local one.
        foreach (var tag in new[] { "2", "0" })
            Esegui(() => new FrmImpostaPdf { Tag = tag }.ShowDialog(), (typeof(FrmImpostaPdf), p =>
            {
                Trova<CheckBox>(p, "CheQualitaPDI").Checked = true;
                ((FrmImpostaPdf)p).ButOk.PerformClick();
            }));
        // The quality setting is on the third line of the global file and on the second line of
        // the local one.
        Assert.Equal("1", File.ReadAllLines(dir + ControlSave.FILE_PDF_SET_GLOBALE)[2]);
        Assert.Equal("1", File.ReadAllLines(dir + ControlSave.FILE_PDF_SET)[1]);

        Program.ChiaveSoloLetura = true;
        bool ok = true;
        // With the key read-only, the window's OK is disabled. The step records that and closes
        // the window.
        Esegui(() => new FrmImpostaPdf { Tag = "2" }.ShowDialog(), (typeof(FrmImpostaPdf), p => { ok = ((FrmImpostaPdf)p).ButOk.Enabled; p.Close(); }));
        Assert.False(ok);
    }

    [Fact]
    public void Custom_AggiungeSenzaDoppioni()
    {
        // Opening a PDF settings window keeps the names that Custom.i held.
        File.WriteAllLines(dir + ControlSave.FILE_CUSTOM, new[] { "Colore", "Finitura" });
        Program.CS.LoadCUSTOM();
        Esegui(() => new FrmImpostaPdf { Tag = "0" }.ShowDialog(), (typeof(FrmImpostaPdf), p => ((FrmImpostaPdf)p).ButAnnulla.PerformClick()));
        bool doppio = true;
        Esegui(() => new FrmCustom().ShowDialog(), (typeof(FrmCustom), c =>
        {
            var custom = (FrmCustom)c;
            custom.ComPropCustom.Text = "Materiale";
            custom.ButAggiungi.PerformClick();
            // A name differing only in case disables Aggiungi, so names are compared without
            // regard to case.
            custom.ComPropCustom.Text = "materiale";
            doppio = custom.ButAggiungi.Enabled;
            custom.ButOk.PerformClick();
        }));
        Assert.False(doppio);
        // The new name is appended after those already in Custom.i.
        Assert.Equal(new[] { "Colore", "Finitura", "Materiale" }, File.ReadAllLines(dir + ControlSave.FILE_CUSTOM));

        // A typed name (not picked from the list) is renamed in its place; the others stay.
        Esegui(() => new FrmCustom().ShowDialog(), (typeof(FrmCustom), c =>
        {
            var custom = (FrmCustom)c;
            // Typed in the combo's edit box: setting Text would pick the name from the list.
            ((TextBox)typeof(ComboBox).GetField("textbox_ctrl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(custom.ComPropCustom)).Text = "Colore";
            // With CheRinomina checked and an existing name typed, Aggiungi replaces that name
            // with the text that follows.
            custom.CheRinomina.Checked = true;
            custom.ComPropCustom.Text = "Tinta";
            custom.ButAggiungi.PerformClick();
            custom.ButOk.PerformClick();
        }));
        Assert.Equal(new[] { "Tinta", "Finitura", "Materiale" }, File.ReadAllLines(dir + ControlSave.FILE_CUSTOM));
    }

    [Fact]
    public void Formati_CodaNonValidaRifiutata()
    {
        var f = ApreImposta(0);
        Action<Form> assegna(string coda) => s =>
        {
            var set = (FrmSetSalvataggi)s;
            set.TexCodaComuni_2D.Text = coda;
            // Format 17 is chosen for the first 3D entry, so a refused save can be seen not to
            // keep it.
            set.ComFormati3D[0].SelectedIndex = 17;
            set.ButOk.PerformClick();
        };
        // "/x" is refused with a message. The reopened window saves "_A" together with format 17.
        Esegui(f.ButImpostaSalvataggi.PerformClick, (typeof(FrmSetSalvataggi), assegna("/x")), Messaggio, (typeof(FrmSetSalvataggi), assegna("_A")));
        Assert.Equal("_A", Program.CS.CodaComuni_2D);
        Assert.Equal(17, Program.CS.FSave3D[0]);
        // After saving, the first 3D send check box shows the chosen format as "U3d".
        Assert.Equal("U3d", f.CheInvio3D_01.Text);
        f.Hide();
    }
}
