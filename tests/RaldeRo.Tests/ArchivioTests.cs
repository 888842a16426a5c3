// Archive, send and check jobs: the drawing archived when it is saved and on demand,
// the active document sent, the drawing checked against its model, the linked file opened and a
// document tagged with a group or filter value; then the rules they rest on (the archive folder).
using System.Windows.Forms;
using ControlSaveDL;
using Microsoft.Win32;
using MsgFormSelect;
using RaldeRo;
using SolidEdgeFramework;
using Xunit;
using Timer = System.Windows.Forms.Timer;

public class ArchivioTests : ProvaRaldeRo
{
    const string ChiavePdf = @"HKEY_CURRENT_USER\Software\Unigraphics Solutions\Solid Edge\Version 1\Global";
    static readonly DateTime Vecchia = new DateTime(2024, 1, 2, 10, 0, 0);

    static string Modello(string revisione) => $"[ProjectInformation]\nRevision={revisione}\n";
    static string Disegno(string modello, string livelli = "Default*") => $"[ModelLinks]\n{modello}\n[Sheets]\nFoglio1;0.297;0.21;2;{livelli}\n";
    static string Arc(string percorso) => Cartella + "arc/" + percorso;

    // The settings as Imposta writes them: read, changed, written with the program's own writers.
    static void Imposta(Action<ControlSave> cambia)
    {
        var cs = new ControlSave { DirMastePRG = Cartella };
        cs.LoadINI();
        cs.LoadPdfImpostazioni();
        cs.LoadPercorsi(false);
        cambia(cs);
        cs.SalvaINI();
        cs.SalvaPdfImpostazioni();
        cs.SalvaPercorsi(false, cs.listPercorsi);
        cs.WriteGruppiFiltri(false);
        cs.WriteFiltri(false);
    }

    static void Percorso(ControlSave cs, string maschera, string cartella) => cs.listPercorsi.Add(new List<string> { maschera, cartella, "" });

    static T Voce<T>(string nome) where T : ToolStripItem => (T)((ToolStrip)Program.FrPrincipale.Controls.Find("TolStrip", true)[0]).Items.Find(nome, true)[0];

    // A property of an open document, read as RaldeRo reads it.
    static object Proprieta(string file, string insieme, string nome)
    {
        var documenti = Program.FrPrincipale.Se_Application.Documents;
        var doc = Enumerable.Range(1, documenti.Count).Select(i => (SolidEdgeDocument)documenti.Item(i)).First(d => d.Name == file);
        return ((dynamic)doc.Properties)(insieme).Item(nome).Value;
    }

    [Fact]
    public void AlSalvataggioArchiviaIlDisegno() => Esegui(new[] { ("FL01.par", Modello("B")), ("ZZ01.dft", Disegno("FL01.par")), ("FL02.dft", Disegno("FL01.par")), ("FL01.dft", Disegno("FL01.par")) }, () =>
    {
        try
        {
            // The PDF already in the archive is more than 300 s off the drawing: the question
            // comes while the archive's PDF values are in the registry, and Sì rewrites it.
            object durante = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Aperta<FrmSelect>() is Form msg) { timer.Stop(); durante = Registry.GetValue(ChiavePdf, "PDF_PRINT_ALL_SHEETS", null); Premi(msg, 0); }
            };
            timer.Start();
            Sessione.ComandoSalvaFile();
            Assert.Equal(1, durante);
            Assert.Equal(0, Registry.GetValue(ChiavePdf, "PDF_PRINT_ALL_SHEETS", null));
            Assert.StartsWith("; PDF di " + Doc("FL01.dft"), File.ReadAllText(Arc("fl/Pdf/FL01.pdf")));
            Assert.StartsWith("; DXF di " + Doc("FL01.dft"), File.ReadAllText(Arc("fl/Dxf/FL01.dxf")));
            Assert.Equal(Doc("FL01.par"), File.ReadAllText(Arc("fl/txt/FL01.txt")).Trim());

            // Save all (command 40008) archives every open drawing; ZZ01's table folder does not
            // exist, and it is refused with a message.
            var testo = Rispondi(0);
            Sessione.StartCommand((SolidEdgeCommandConstants)SessioneSE.Sessione.ComandoSalvaTutti);
            Assert.True(File.Exists(Arc("fl/Pdf/FL02.pdf")) && File.Exists(Arc("fl/Dxf/FL02.dxf")));
            Assert.Contains("Msg Text 089", testo());
            Assert.False(Directory.Exists(Arc("manca")));
        }
        finally
        {
            // The process ends without Mono's registry being written out: it is written here.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Unigraphics Solutions", false);
            Registry.CurrentUser.Flush();
        }
    }, prepara: () =>
    {
        Imposta(cs =>
        {
            cs.SEst.Est2D_02 = true;
            cs.FSave2D[1] = 4;
            cs.SEst.ActiveEstensione = true;
            cs.SEst.PercorsoFile3D = true;
            cs.SEst.PercorsoFile_Dir3D = true;
            cs.SEst.PDF_UsaImpostazioni_Ge = false;
            cs.SEst.PDF_PrintAll_Ar = 1;
            Percorso(cs, "FL%%", Arc("fl"));
            Percorso(cs, "ZZ%%", Arc("manca"));
        });
        Registry.SetValue(ChiavePdf, "PDF_PRINT_ALL_SHEETS", 0);
        Directory.CreateDirectory(Arc("fl/Pdf"));
        File.WriteAllText(Arc("fl/Pdf/FL01.pdf"), "vecchio");
        File.SetLastWriteTime(Doc("FL01.dft"), Vecchia);
    });

    [Fact]
    public void ArchiviaSuRichiestaConLaDataDelDisegno() => Esegui(new[] { ("FL01.par", Modello("B")), ("AB01.dft", Disegno("FL01.par")), ("FL01.dft", Disegno("FL01.par")) }, () =>
    {
        Voce<ToolStripButton>("TolButSalvaArchivio").PerformClick();
        Assert.Equal(Vecchia, File.GetLastWriteTime(Arc("fl/Pdf/FL01.pdf")));
        Assert.Equal(Vecchia, File.GetLastWriteTime(Arc("fl/Dxf/FL01.dxf")));

        // A name the name filter leaves out is not archived, and the send mode stays as it was.
        Sessione.ComandoAttiva("AB01.dft");
        Voce<ToolStripButton>("TolButSalvaArchivio").PerformClick();
        Assert.Empty(Directory.GetFiles(Arc(""), "AB01.*", SearchOption.AllDirectories));
        Assert.True(Program.CS.SEst.ModeInvio);
    }, prepara: () =>
    {
        Imposta(cs =>
        {
            cs.SEst.Est2D_02 = true;
            cs.FSave2D[1] = 4;
            cs.SEst.ActiveEstensione = true;
            cs.SEst.FiltroDiverso = "FL%%";
            cs.SEst.ModeInvio = true;
            Percorso(cs, "FL%%", Arc("fl"));
            Percorso(cs, "AB%%", Arc("ab"));
        });
        Directory.CreateDirectory(Arc("fl"));
        Directory.CreateDirectory(Arc("ab"));
        File.SetLastWriteTime(Doc("FL01.dft"), Vecchia);
    });

    // Printing from the send button reaches the print queues (System.Printing, missing under
    // Mono): the button saves only, and a drawing is saved, printed and sent in send mode.
    [Fact]
    public void InviaIlDocumentoAttivo() => Esegui(new[] { ("FL01.par", Modello("B")), ("XY01.dft", Disegno("FL01.par")), ("FL01-B.dft", Disegno("FL01.par")), ("LA01.psm", Modello("A") + "[FlatPattern]\nUpToDate=True\n") }, () =>
    {
        string Invio(string nome) => Cartella + "invio/" + nome;
        var azione = Voce<ToolStripComboBox>("TolStrAzione");
        azione.SelectedIndex = 0;
        Voce<ToolStripButton>("TolButSalvaInvio").PerformClick();
        Assert.StartsWith("; STP di " + Doc("LA01.psm"), File.ReadAllText(Invio("LA01-A.stp")));
        Assert.True(File.Exists(Invio("LA01-A-Sviluppo.dxf")));

        // Save and print: the drawing is printed and sent in the 2D formats.
        azione.SelectedIndex = 2;
        var registro = new StringWriter();
        Sessione.Registro = registro;
        Sessione.ComandoAttiva("FL01-B.dft");
        Sessione.ComandoSalvaFile();
        Assert.True(File.Exists(Invio("FL01-B.pdf")) && File.Exists(Invio("FL01-B.dwg")));
        Assert.Contains("FL01-B.dft", registro.ToString());

        // A drawing named otherwise than its model: No to the warning sends nothing.
        Sessione.ComandoAttiva("XY01.dft");
        var testo = Rispondi(1);
        Sessione.ComandoSalvaFile();
        Assert.Contains(Program.LI.Ha_U_Nome_Diverso_Del_File_3D_, testo());
        Assert.False(File.Exists(Invio("XY01.pdf")));

        // No to printing more than one copy sends nothing, and the save mode goes back to archive.
        Program.CS.SEst.ModeInvio = false;
        Program.PR.VediImpStampa[1] = false;
        Program.PR.CopieStampa[1] = 2;
        azione.SelectedIndex = 1;
        var copie = Rispondi(1);
        Voce<ToolStripButton>("TolButSalvaInvio").PerformClick();
        Assert.Contains(Program.LI.Msg_Titolo_040, copie());
        Assert.False(Program.CS.SEst.ModeInvio);
    }, prepara: () =>
    {
        Imposta(cs =>
        {
            cs.SEst.PercorsoInvio = Cartella + "invio";
            cs.SEst.InvioSviluppoAttivi3D = true;
            cs.SEst.ModeInvio = true;
        });
        Directory.CreateDirectory(Cartella + "invio");
    });

    [Fact]
    public void ControllaIlDisegnoColModello() => Esegui(new[] { ("FL01.par", Modello("B")), ("XY01.dft", Disegno("FL01.par")), ("FL01-A.dft", Disegno("FL01.par")), ("FL01-B.dft", Disegno("FL01.par")) }, () =>
    {
        Assert.Null(Aperta<FrmAvviso>());
        Assert.Equal(Doc("FL01.par"), Program.FrPrincipale.TolButApri.Tag);
        Assert.True(Program.FrPrincipale.TolButApri.Enabled);

        Sessione.ComandoAttiva("XY01.dft");
        var avviso = Aperta<FrmAvviso>();
        Assert.Equal(new[] { Program.CS.C3D.Contr3D_Testo, "2D - XY01.dft", "3D - FL01.par" }, new[] { avviso.LabTitolo.Text, avviso.LabInfo2D.Text, avviso.LabInfo3D.Text });

        Sessione.ComandoAttiva("FL01.par");
        Sessione.ComandoAttiva("FL01-A.dft");
        Assert.Equal(Program.CS.Revision_Testo, Aperta<FrmAvviso>().LabTitolo.Text);

        // Without the banner the mark goes into the drawing's property.
        Program.CS.C3D.CodForm_Active = false;
        Sessione.ComandoAttiva("FL01.par");
        Sessione.ComandoAttiva("XY01.dft");
        Assert.Null(Aperta<FrmAvviso>());
        Assert.Equal(Program.CS.C3D.Contr3D_Testo, Proprieta("XY01.dft", Program.CS.C3D.Contr3D_Type, Program.CS.C3D.Contr3D_Name));
    });

    [Fact]
    public void ApreIlFileCollegato() => Esegui(new[] { ("LA01.par", Modello("A")), ("FL01.par", Modello("B")) }, () =>
    {
        var apri = Program.FrPrincipale.TolButApri;
        apri.PerformClick();
        Assert.Equal(Doc("FL01-B.dft"), Sessione.ActiveDocument.FullName);
        apri.PerformClick();
        Assert.Equal(Doc("FL01.par"), Sessione.ActiveDocument.FullName);

        // A model with no drawing leaves the button off.
        Sessione.ComandoAttiva("LA01.par");
        Assert.False(apri.Enabled);
        Assert.Equal(Program.FrPrincipale.AzioneFile.NO_TAVOLA, apri.Text);
    }, prepara: () => File.WriteAllText(Doc("FL01-B.dft"), Disegno("FL01.par")));

    [Fact]
    public void ScriveGruppoEFiltro() => Esegui(new[] { ("FL01.dft", Disegno("FL01.par")), ("FL01.par", Modello("B")) }, () =>
    {
        var gruppo = Voce<ToolStripComboBox>("TolStrPropGruppo");
        var filtro = Voce<ToolStripComboBox>("TolStrPropFiltro");
        gruppo.SelectedIndex = 1;
        Program.FrPrincipale.SetFiltroBarra(true, false);
        filtro.SelectedIndex = 0;
        Program.FrPrincipale.SetFiltroBarra(false, false);
        Assert.Equal("Carpenteria", Proprieta("FL01.par", Program.CS.SEst.InvioFiltro_Gr_Type, Program.CS.SEst.InvioFiltro_Gr_Name));
        Assert.Equal("Laser", Proprieta("FL01.par", Program.CS.SEst.InvioFiltro_Fi_Type, Program.CS.SEst.InvioFiltro_Fi_Name));

        // A drawing is not tagged, nor is its model through it.
        Sessione.ComandoAttiva("FL01.dft");
        gruppo.SelectedIndex = 0;
        Program.FrPrincipale.SetFiltroBarra(true, false);
        Assert.Equal("", Proprieta("FL01.dft", Program.CS.SEst.InvioFiltro_Gr_Type, Program.CS.SEst.InvioFiltro_Gr_Name));
        Assert.Equal("Carpenteria", Proprieta("FL01.par", Program.CS.SEst.InvioFiltro_Gr_Type, Program.CS.SEst.InvioFiltro_Gr_Name));
    }, prepara: () => Imposta(cs =>
    {
        cs.FiltriAzioneLoc_Gr = new[] { "Telaio", "Carpenteria" };
        cs.FiltriAzioneLoc_Fi = new[] { "Laser", "Piega" };
    }));

    // The archive folders: every table mask that fits (FiltriDoppi), <Nativo>, the default folder
    // when none fits (the round ends there, so the hidden layer is shown again), and a group
    // property read from the model instead of the name.
    [Fact]
    public void PercorsoArchivio_SceltaDelleCartelle() => Esegui(new[] { ("FL01.par", "[SummaryInformation]\nCommenti=T-100\n"), ("GR01.dft", Disegno("FL01.par")), ("NA01.dft", Disegno("FL01.par")), ("XY01.dft", Disegno("FL01.par", "Default*,Nascosto*")), ("FL01.dft", Disegno("FL01.par")) }, () =>
    {
        Sessione.ComandoSalvaFile();
        Assert.True(File.Exists(Arc("a/FL01.pdf")) && File.Exists(Arc("b/FL01.pdf")));

        Sessione.ComandoAttiva("NA01.dft");
        Sessione.ComandoSalvaFile();
        Assert.True(File.Exists(Doc("NA01.pdf")));
        Assert.Equal(Doc("FL01.par"), File.ReadAllText(Arc("predef/Nativo/NA01.txt")).Trim());

        Sessione.ComandoAttiva("XY01.dft");
        Sessione.ComandoSalvaFile();
        Assert.Contains("-Nascosto*", File.ReadAllText(Arc("predef/XY01.pdf")));
        Assert.Contains("Default*,Nascosto*", File.ReadAllText(Doc("XY01.dft")));

        Program.CS.SEst.ModalitaCod = false;
        Program.CS.SEst.SelFileProprieta = false;
        Sessione.ComandoAttiva("GR01.dft");
        Sessione.ComandoSalvaFile();
        Assert.True(File.Exists(Arc("tel/GR01.pdf")));
    }, prepara: () =>
    {
        Imposta(cs =>
        {
            cs.SEst.FiltriDoppi = true;
            cs.SEst.ActivePerPredef = true;
            cs.SEst.PercorsoPredef = Arc("predef");
            cs.SEst.PercorsoFile3D = true;
            cs.SEst.UseHideLivello = true;
            cs.NomeHideLivello = "Nascosto";
            Percorso(cs, "FL%%", Arc("a"));
            Percorso(cs, "F*", Arc("b"));
            Percorso(cs, "NA%%", "<Nativo>");
            Percorso(cs, "T-%%%", Arc("tel"));
        });
        foreach (var cartella in new[] { "a", "b", "predef", "tel" }) Directory.CreateDirectory(Arc(cartella));
    });
}
