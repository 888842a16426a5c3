// The file history, the path of the active file, the recent documents, save-copy, the folder
// batch, the session-only send options and the print setup.
using System.Reflection;
using System.Windows.Forms;
using RaldeRo;
using Xunit;

/// <summary>
/// Each test drives a linked RaldeRo through its bar, then checks the active document, the files
/// written into the program folder and the windows it opens. Bar items are found by name through
/// Voce, including those inside drop-downs. Modal windows are worked through Durante, and message
/// windows are answered ahead of time with Rispondi. Voce and Attivo only work once RaldeRo is
/// linked and Program.FrPrincipale exists, which Esegui waits for before running the test's steps.
/// </summary>
public class StoriaTests : ProvaRaldeRo
{
    /// <summary>
    /// A part with a title, a document number and revision B; the batch test expects the sent files
    /// to carry that revision as a "-B" suffix (p100-B.stp).
    /// </summary>
    const string Flangia = "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nDocument Number=4711\nRevision=B\n";
    /// <summary>
    /// A drawing whose model link points to flangia.par; the save-copy test checks that the link is
    /// renamed, and the batch test reuses everything from [ModelLinks] on with flangia replaced by
    /// q1.
    /// </summary>
    const string Disegno = "[SummaryInformation]\nTitolo=Flangia\n[ModelLinks]\nflangia.par\n[Sheets]\nFoglio1;0.297;0.21;1;Default\n";

    // An item of the bar, also inside a drop-down, by its name.
    static ToolStripItem Voce(string nome)
    {
        // Yields each item followed by its drop-down items, depth first and at any depth, so First
        // finds nested items; First throws when no item has that name.
        IEnumerable<ToolStripItem> Tutte(ToolStripItemCollection voci) =>
            voci.Cast<ToolStripItem>().SelectMany(v => new[] { v }.Concat(v is ToolStripDropDownItem d ? Tutte(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        return Tutte(Controllo<ToolStrip>(Program.FrPrincipale, "TolStrip").Items).First(v => v.Name == nome);
    }

    /// <summary>
    /// Full path of the active document, read through RaldeRo's own link to the session, not
    /// through Sessione.
    /// </summary>
    static string Attivo => Program.FrPrincipale.Se_Application.ActiveDocument.FullName;

    [Fact]
    public void IndietroAvantiTraIFileRecenti() => Esegui(new[] { ("a.par", Flangia), ("b.par", Flangia), ("c.dft", Disegno) }, () =>
    {
        // c.dft, opened last, is active at the start, so activating a.par and then b.par leaves
        // both earlier files in the undo list and b.par as the current file.
        var storia = Program.FrPrincipale.Undo;
        Sessione.ComandoAttiva("a.par");
        Sessione.ComandoAttiva("b.par");
        Assert.Equal(new[] { Doc("a.par"), Doc("c.dft") }, storia.FileUndo);
        // Undo makes a.par active and moves b.par onto the redo list; Redo then goes back to
        // b.par.
        Voce("TolButUndo").PerformClick();
        Assert.Equal(Doc("a.par"), Attivo);
        Assert.Equal(new[] { Doc("b.par") }, storia.FileRedo);
        Voce("TolButRedo").PerformClick();
        Assert.Equal(Doc("b.par"), Attivo);
        // The hover on the list shows the file's thumbnail: here the blank placeholder.
        Program.FrPrincipale.AnteprimaUndo(Program.FrPrincipale, -1, 1);
        Assert.Equal(500, Aperta<FrmAnteprimaUndo>().PicImmagine.Image.Width);
        Program.FrPrincipale.AnteprimaUndo(0);
        // A target closed meanwhile asks: Ricarica opens it again.
        ((SolidEdgeFramework.SolidEdgeDocument)Program.FrPrincipale.Se_Application.Documents.Item(1)).Close();
        // Document 1 is a.par, the first one opened; button 1 of the question reopens it, and the
        // returned text must name it.
        var domanda = Rispondi(1);
        Voce("TolButUndo").PerformClick();
        Assert.Contains("a.par", domanda());
        Assert.Equal(Doc("a.par"), Attivo);
    });

    [Fact]
    public void CopiaIlPercorsoDelFileAttivo() => Esegui(new[] { ("a.par", Flangia) }, () =>
    {
        // The drop-down is opened first because its items are enabled when it opens; with no
        // document left open, the copy item stays disabled.
        Voce("TolDropPercorso").PerformClick();
        Voce("TolStripCopiaPercorso").PerformClick();
        Assert.Equal(Doc("a.par"), Clipboard.GetText());
        Sessione.ComandoChiudiFile();
        Voce("TolDropPercorso").PerformClick();
        Assert.False(Voce("TolStripCopiaPercorso").Enabled);
    });

    [Fact]
    public void SalvaERicaricaIDocumentiAperti() => Esegui(new[] { ("a.par", Flangia), ("c.dft", Disegno) }, () =>
    {
        // Recenti.dat lists the open documents one per line, in the order they were opened.
        string recenti = Cartella + "Recenti.dat";
        Voce("TolDropRecenti").PerformClick();
        Voce("TolStripRecentiSave").PerformClick();
        Assert.Equal(new[] { Doc("a.par"), Doc("c.dft") }, File.ReadAllLines(recenti));
        Sessione.ComandoChiudiFile();
        Sessione.ComandoChiudiFile();
        Voce("TolDropRecenti").PerformClick();
        Assert.False(Voce("TolStripRecentiSave").Enabled);
        // Button 1 answers the question that loading asks; afterwards the test expects a single
        // open document, c.dft, active.
        Rispondi(1);
        Voce("TolStripRecentiLoad").PerformClick();
        Assert.Equal(1, Program.FrPrincipale.Se_Application.Documents.Count);
        Assert.Equal(Doc("c.dft"), Attivo);
        Voce("TolStripRecentiSvuota").PerformClick();
        Assert.False(File.Exists(recenti));
    });

    [Fact]
    public void OpzioniDiInvioSoloPerLaSessione() => Esegui(new[] { ("a.par", Flangia) }, () =>
    {
        // Ini.i is read before and compared after, to show that the temporary send options never
        // reach the saved settings.
        string ini = File.ReadAllText(Cartella + "Ini.i");
        bool salvato = Program.CS.SEst.EstInvio2D_01;
        Durante<FrmAzioniTemp>(f =>
        {
            f.TmpCheInvio2D_01.Checked = !salvato;
            Assert.True(f.ButRipristina.Enabled);
            f.ButOk.PerformClick();
        }, () => Voce("TolButTemporanei").PerformClick());
        Assert.Equal(!salvato, Program.PR.Tmp_EstInvio2D_01);
        // The bar button stays checked while a temporary option differs from the saved one;
        // Ripristina puts the saved value back and clears it.
        Assert.True(((ToolStripButton)Voce("TolButTemporanei")).Checked);
        Durante<FrmAzioniTemp>(f =>
        {
            f.ButRipristina.PerformClick();
            Assert.Equal(salvato, f.TmpCheInvio2D_01.Checked);
            f.ButOk.PerformClick();
        }, () => Voce("TolButTemporanei").PerformClick());
        Assert.Equal(salvato, Program.PR.Tmp_EstInvio2D_01);
        Assert.False(((ToolStripButton)Voce("TolButTemporanei")).Checked);
        Assert.Equal(ini, File.ReadAllText(Cartella + "Ini.i"));
    });

    // The print setup window reaches System.Printing (WPF), which Mono lacks: Salva is followed
    // from its write of Stampa.i to the next start's read.
    [Fact]
    public void LaStampaSalvataTornaAlRiavvio() => Esegui(new[] { ("a.dft", Disegno) }, () =>
    {
        // Index 1 is the slot these print settings are written for.
        var pr = Program.PR;
        pr.CopieStampa[1] = 3;
        pr.PaperOrintamento[1] = 2;
        pr.PrinteAzFogli[1] = 2;
        pr.PrinteSelFogli[1] = "1,3-5";
        pr.RappScala[1] = 250;
        Assert.True(pr.SalvaSetSTAMPA());
        // The first two lines of Stampa.i are the printer name and the orientation.
        Assert.Equal(new[] { pr.NomeStampante[1], "2" }, File.ReadAllLines(Cartella + "Stampa.i").Take(2));
        pr.PaperOrintamento[1] = 0;
        Assert.True(pr.LoadSetSTAMPA());
        Assert.Equal(2, pr.PaperOrintamento[1]);
        Assert.Equal("1,3-5", pr.PrinteSelFogli[1]);
        // Copies and scale are set to 3 and 250 before saving, yet come back as 1 and 100 after
        // the load.
        Assert.Equal(1, pr.CopieStampa[1]);
        Assert.Equal(100, pr.RappScala[1]);
    });

    [Fact]
    public void SalvaConNomeCopiaLaTavolaCollegata() => Esegui(new[] { ("flangia-B.dft", Disegno), ("flangia.par", Flangia) }, () =>
    {
        Durante<FrmSaveCopy>(f =>
        {
            Controllo<CheckBox>(f, "CheSalvaNome").Checked = true;
            Controllo<CheckBox>(f, "CheCercaPercorso").Checked = false;
            f.TexNomeFile.Text = "flangia2";
            Controllo<CheckBox>(f, "CheIncludiDraft").Checked = true;
            // The folder locked before saving.
            var lucchetto = Controllo<CheckBox>(f, "CheLucchetto");
            // CheckBox has no PerformClick, and setting Checked would not raise Click, so OnClick
            // is called to run the lock handler just as a user's click would.
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lucchetto, new object[] { EventArgs.Empty });
            Assert.True(lucchetto.Checked);
            var cambiato = Rispondi(0);
            f.ButSalva.PerformClick();
            // No message window may appear while saving, so the queued answer never fires and the
            // text stays null.
            Assert.Null(cambiato());
        }, () => Voce("TolButSalvaCopia").PerformClick());
        Assert.True(File.Exists(Doc("flangia2.par")));
        Assert.Equal(Doc("flangia2.par"), Attivo);
        Assert.Contains("flangia2.par", File.ReadAllText(Doc("flangia2-B.dft")));
        // The folder lists are kept in ListaDir.dat at exit: the folder just used is the recent one.
        Program.FrPrincipale.Close();
        Assert.Equal(Path.GetDirectoryName(Doc("flangia2.par")), File.ReadAllLines(Cartella + "ListaDir.dat")[0]);
    });

    [Fact]
    public void InviaUnaCartellaFiltrata() => Esegui(new[] { ("a.par", Flangia) }, () =>
    {
        // With filter choice 2 from p100 to p150 and subfolders on, the check below expects p100,
        // p150 and sotto/p120 to be sent, and p200.par and p120.psm to be left out.
        string lotto = Cartella + "lotto/", invio = Cartella + "invio/";
        Directory.CreateDirectory(lotto + "sotto");
        Directory.CreateDirectory(invio);
        foreach (var nome in new[] { "p100.par", "p150.par", "p200.par", "sotto/p120.par", "p120.psm" }) File.WriteAllText(lotto + nome, Flangia);
        Program.CS.SEst.PercorsoInvio = invio;
        // Answers with button 0 the first message that shows while the window opens or runs.
        Rispondi(0);
        Durante<FrmSaveFolder>(f =>
        {
            f.ComPercorsoFile.Text = lotto;
            f.ComFiltroFoldeFile.SelectedIndex = 2;
            f.TexTestoFiltroA.Text = "p100";
            f.TexTestoFiltroB.Text = "p150";
            f.ComTipoFile.SelectedIndex = 1;
            f.ComTipoFile3D.SelectedIndex = 2;
            Controllo<CheckBox>(f, "CheSottoDir").Checked = true;
            f.ButAzione.PerformClick();
            Controllo<Button>(f, "ButChiudi").PerformClick();
        }, () => Voce("TolButSalvaDirectory").PerformClick());
        Assert.Equal(new[] { "p100-B.stp", "p120-B.stp", "p150-B.stp" }, Directory.GetFiles(invio).Select(Path.GetFileName).OrderBy(n => n));
        // The window opens again with the choices of the last run.
        int tipo3D = -1;
        Rispondi(0);
        Durante<FrmSaveFolder>(f =>
        {
            tipo3D = f.ComTipoFile3D.SelectedIndex;
            Controllo<Button>(f, "ButChiudi").PerformClick();
        }, () => Voce("TolButSalvaDirectory").PerformClick());
        Assert.Equal(2, tipo3D);

        // Files last saved today and yesterday, a drawing's extension in capitals: the range
        // picked as today (the pickers keep the time of day) takes in the whole day, and the
        // drawing is sent in the 2D formats.
        string oggi = Cartella + "oggi/";
        // Writes the last-saved date in the invariant culture, so the text does not depend on the
        // machine's locale.
        string Salvato(DateTime d) => "[SummaryInformation]\nData ultimo salvataggio=" + d.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "\n";
        Directory.CreateDirectory(oggi);
        // 86399 seconds after midnight is 23:59:59 today, the day's last second; q2, saved at noon
        // yesterday, must fall outside the range.
        File.WriteAllText(oggi + "q1.par", Salvato(DateTime.Today.AddSeconds(86399)) + "[ProjectInformation]\nRevision=B\n");
        // The drawing keeps Disegno's link and sheet sections with its model renamed to q1, and
        // its extension is written in capitals.
        File.WriteAllText(oggi + "Q1-B.DFT", Salvato(DateTime.Today.AddSeconds(86399)) + Disegno.Substring(Disegno.IndexOf("[Model")).Replace("flangia", "q1"));
        File.WriteAllText(oggi + "q2.par", Salvato(DateTime.Today.AddHours(-12)));
        Rispondi(0);
        Durante<FrmSaveFolder>(f =>
        {
            f.ComPercorsoFile.Text = oggi;
            f.ComFiltroFoldeFile.SelectedIndex = 0;
            f.TexTestoFiltroA.Text = "a";
            f.ComTipoFile.SelectedIndex = 2;
            f.ComTipoFile3D.SelectedIndex = 0;
            Controllo<CheckBox>(f, "CheFlagDada").Checked = true;
            Controllo<ComboBox>(f, "ComDataTipo").SelectedIndex = 1;
            Controllo<DateTimePicker>(f, "DatDataDa").Value = DateTime.Now;
            Controllo<DateTimePicker>(f, "DatDataA").Value = DateTime.Now;
            f.ButAzione.PerformClick();
            Controllo<Button>(f, "ButChiudi").PerformClick();
        }, () => Voce("TolButSalvaDirectory").PerformClick());
        // The part gives q1-B.stp, and the drawing gives Q1-B.dwg and Q1-B.pdf with lower-case
        // extensions; the p files from the earlier run are filtered out by their first letter.
        Assert.Equal(new[] { "Q1-B.dwg", "Q1-B.pdf", "q1-B.stp" }, Directory.GetFiles(invio).Select(Path.GetFileName).Where(n => n[0] != 'p').OrderBy(n => n));
    });
}
