// The list window (FrmMultiSaPr), opened from the bar's list button: structure loads, batch saves,
// opening and closing from the list, tidying and copying, columns and filters, named lists,
// searches, archived drawings and the preview.
using System.Reflection;
using System.Windows.Forms;
using MsgFormSelect;
using RaldeRo;
using Xunit;
using Timer = System.Windows.Forms.Timer;

public class ListaTests : ProvaRaldeRo
{
    // An assembly with a subassembly, parts (one a pattern copy, one left out of the BOM), a sheet
    // metal part and drawings of the assembly, the subassembly and one part, named with the
    // revision as the default settings expect (model name, "-", revision).
    static (string, string)[] Gruppo()
    {
        var documenti = new List<(string, string)>
        {
            ("gruppo.asm", "[SummaryInformation]\nTitolo=Gruppo base\nAutore=Rossi\n[ProjectInformation]\nDocument Number=G100\nRevision=A\n" +
                "[Occurrences]\nsotto.asm\nflangia.par\npiastra.psm\nvite.par;pattern\nrondella.par;nobom\n"),
            ("sotto.asm", "[SummaryInformation]\nTitolo=Sottogruppo\n[ProjectInformation]\nDocument Number=S200\nRevision=A\n[Occurrences]\nperno.par\nvite.par\n"),
            ("flangia.par", "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nDocument Number=F300\nRevision=A\n"),
            ("perno.par", "[SummaryInformation]\nTitolo=Perno\n[ProjectInformation]\nDocument Number=P400\nRevision=A\n"),
            ("vite.par", "[SummaryInformation]\nTitolo=Vite\n[ProjectInformation]\nDocument Number=V500\nRevision=A\n"),
            ("rondella.par", "[SummaryInformation]\nTitolo=Rondella\n[ProjectInformation]\nDocument Number=R600\nRevision=A\n"),
            ("piastra.psm", "[SummaryInformation]\nTitolo=Piastra\n[ProjectInformation]\nDocument Number=L700\nRevision=B\n[FlatPattern]\nUpToDate=True\n"),
            ("gruppo-A.dft", Tavola("Tavola gruppo", "gruppo.asm")),
            ("sotto-A.dft", Tavola("Tavola sotto", "sotto.asm")),
            ("flangia-A.dft", Tavola("Tavola flangia", "flangia.par")),
        };
        // Only the assembly is open, and active; the others are written as .txt (see Chiusi).
        return documenti.Skip(1).Select(d => (d.Item1 + ".txt", d.Item2)).Concat(documenti.Take(1)).ToArray();
    }

    static string Tavola(string titolo, string modello) =>
        $"[SummaryInformation]\nTitolo={titolo}\nAutore=Bianchi\n[ProjectInformation]\nRevision=A\n[ModelLinks]\n{modello}\n[Sheets]\nFoglio1;0.297;0.21;2;Default*\n";

    // Esegui writes the .txt files without opening them: they are renamed here to the documents
    // that stay closed.
    static void Chiusi()
    {
        foreach (var txt in Directory.GetFiles(Cartella + "doc", "*.txt")) File.Move(txt, txt.Substring(0, txt.Length - 4));
    }

    /// <summary>
    /// Opens the list window as the bar's list button does and runs passi while it is shown, then
    /// closes it (answering No to the question on a full list, which empties it).
    /// </summary>
    static void Lista(Action<FrmMultiSaPr> passi) => Durante<FrmMultiSaPr>(lista =>
    {
        try { passi(lista); }
        finally
        {
            Campo<ContextMenuStrip>(lista, "GrigliaMenu").Close();
            if (lista.LisElementi.Items.Count > 0 && Program.PR.TipoLista != 2 || Program.PR.BomItemsGlobalClone != null) Rispondi(1);
        }
    }, () =>
    {
        // The warning on the first opening with documents open is acknowledged.
        if ((Program.CS.MsgSicurezzaAllert & 1) == 1) Rispondi(0);
        Clic(Program.FrPrincipale, "TolButMultiSave");
    });

    /// <summary>Clicks the tool strip item or button held in the form's field of that name.</summary>
    static void Clic(Form form, string nome)
    {
        var campo = Campo<object>(form, nome);
        if (campo is ToolStripItem voce) { Assert.True(voce.Enabled, nome + " disabilitato"); voce.PerformClick(); }
        else ((Button)campo).PerformClick();
    }

    /// <summary>Raises a control's event as the user's action does (OnDoubleClick, OnMouseClick...).</summary>
    static void Evento(Control controllo, string metodo, EventArgs e) =>
        controllo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(controllo, new object[] { e });

    /// <summary>Clicks an item of the list's right-click menu with the left button.</summary>
    static void Menu(FrmMultiSaPr lista, string voce)
    {
        Evento(Campo<ContextMenuStrip>(lista, "GrigliaMenu"), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Clic(lista, voce);
    }

    static string[] Percorsi(FrmMultiSaPr lista) => lista.LisElementi.Items.Cast<ListViewItem>().Select(r => Path.GetFileName(r.SubItems[4].Text)).ToArray();

    [Fact]
    public void CaricaStrutturaDellAssieme() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            // Depth "base and first level": the assembly and its components in the BOM, in order.
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");
            Assert.Equal(new[] { "gruppo.asm", "sotto.asm", "flangia.par", "piastra.psm" }, Percorsi(lista));
            Assert.Equal("G100", lista.LisElementi.Items[0].SubItems[14].Text);
            Assert.Equal(4, Program.PR.BomItemsGlobal.Length);

            // All levels, replacing the list after the question: the subassembly's parts follow it.
            Clic(lista, "TolTopMeLivelliTutti");
            var domanda = Rispondi(0);
            Clic(lista, "TolTopButCarica");
            Assert.NotNull(domanda());
            Assert.Equal(new[] { "gruppo.asm", "sotto.asm", "perno.par", "vite.par", "flangia.par", "piastra.psm" }, Percorsi(lista));
            Assert.Equal("▫°°", lista.LisElementi.Items[2].SubItems[2].Text);

            // The drawings list shows the rows that have a drawing, keyed on the drawing's path.
            Clic(lista, "TolTopButDraft");
            Assert.Equal(new[] { "gruppo-A.dft", "sotto-A.dft", "flangia-A.dft" }, Percorsi(lista));
            Assert.Equal("Tavola sotto", Program.PR.BomItemsGlobal[1].Proprieta[0, 1]);

            // Refused: answering No to replacing a full list keeps it.
            Clic(lista, "TolTopButSolidi");
            domanda = Rispondi(1);
            Clic(lista, "TolTopButCarica");
            Assert.NotNull(domanda());
            Assert.Equal(6, lista.LisElementi.Items.Count);

            // The open-documents list follows the CAD session, and switching back restores the
            // structure list.
            Sessione.ComandoApriFile(Doc("flangia-A.dft"));
            Clic(lista, "TolTopButAperti");
            Assert.Equal(new[] { "gruppo.asm", "flangia-A.dft" }, Percorsi(lista).OrderBy(p => p.Length).ToArray());
            Clic(lista, "TolTopButAperti");
            Assert.Equal(6, lista.LisElementi.Items.Count);

            // Selection mode, the subassembly and a screw it holds: Yes replaces the list, and No
            // to loading the screw again leaves it as the subassembly loaded it.
            Clic(lista, "TolTopButModalitaSel");
            Sessione.ComandoAttiva("gruppo.asm");
            Sessione.ComandoSeleziona("1,4");
            var risposte = new Queue<int>(new[] { 0, 1 });
            var testi = new List<string>();
            var aperti = new List<string>();
            Sessione.AfterDocumentOpen += d => aperti.Add(Path.GetFileName((string)((dynamic)d).FullName));
            var timer = new Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                if (risposte.Count == 0) timer.Stop();
                else if (Aperta<FrmSelect>() is Form msg) { testi.Add(Testo(msg)); Premi(msg, risposte.Dequeue()); }
            };
            timer.Start();
            Clic(lista, "TolTopButCarica");
            Assert.Contains(Program.LI.Msg_Titolo_029, testi[1]);
            Assert.Equal(new[] { "sotto.asm" }, aperti);
            Assert.Equal(new[] { "sotto.asm", "perno.par", "vite.par" }, Percorsi(lista));
        });
    });

    [Fact]
    public void ProfonditaEComponenteMancante() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        File.Delete(Doc("perno.par"));
        Lista(lista =>
        {
            // The base level only.
            Clic(lista, "TolTopMeLivelliNessuno");
            Clic(lista, "TolTopButCarica");
            Assert.Equal(new[] { "gruppo.asm" }, Percorsi(lista));

            // Two levels below the base: a component whose file is missing is listed as missing,
            // and the rest of the structure is loaded.
            Clic(lista, "TolTopMeLivelliLiv2");
            Rispondi(0);
            Clic(lista, "TolTopButCarica");
            Assert.Equal(new[] { "gruppo.asm", "sotto.asm", "perno.par", "vite.par", "flangia.par", "piastra.psm" }, Percorsi(lista));
            Assert.Equal(lista.ColorFileAssente, lista.LisElementi.Items[2].SubItems[4].ForeColor);
        });
    });

    /// <summary>Selects the rows of the files named, as clicks do: the first one focused.</summary>
    static void Seleziona(FrmMultiSaPr lista, params string[] nomi)
    {
        var righe = lista.LisElementi.Items.Cast<ListViewItem>().ToList();
        foreach (var riga in righe) riga.Selected = false;
        righe.First(r => Path.GetFileName(r.SubItems[4].Text) == nomi[0]).Focused = true;
        foreach (var riga in righe) riga.Selected = nomi.Contains(Path.GetFileName(riga.SubItems[4].Text));
    }

    [Fact]
    public void SalvaLeRigheSelezionate() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");
            Seleziona(lista, "flangia.par", "piastra.psm");

            // Refused: the send folder is not set.
            var avviso = Rispondi(0);
            Clic(lista, "TolButSalvaSel");
            Attendi(() => avviso() != null, 5000, "cartella d'invio");
            Assert.False(Directory.Exists(Cartella + "invio"));

            // Saved into the send folder as STEP with the revision in the name (the default
            // format); the closed files are opened for the save and closed again, and their rows
            // take the saved colour.
            Directory.CreateDirectory(Cartella + "invio");
            Program.CS.SEst.PercorsoInvio = Cartella + "invio";
            Clic(lista, "TolButSalvaSel");
            Assert.Equal(new[] { "flangia-A.stp", "piastra-B.stp" }, Directory.GetFiles(Cartella + "invio").Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(new[] { false, false, true, true }, lista.LisElementi.Items.Cast<ListViewItem>().Select(r => r.SubItems[4].BackColor == lista.ColorFileSalvato).ToArray());
            Assert.Equal(1, Program.FrPrincipale.Se_Application.Documents.Count);

            // The open rows: only the assembly is saved.
            Clic(lista, "TolButSalvaAp");
            Assert.True(File.Exists(Cartella + "invio/gruppo-A.stp"));
            Assert.Equal(3, Directory.GetFiles(Cartella + "invio").Length);
        });
    });

    [Fact]
    public void ApreAttivaEChiudeDallaLista() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");
            var documenti = Program.FrPrincipale.Se_Application.Documents;

            // A double click opens the row's file in the CAD and the row turns to the open colour.
            Seleziona(lista, "flangia.par");
            Evento(lista.LisElementi, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(2, documenti.Count);
            Assert.EndsWith("flangia.par", Program.FrPrincipale.Se_Application.ActiveDocument.FullName);
            Assert.Equal(lista.ColorFileAperto, lista.LisElementi.Items[2].SubItems[2].BackColor);

            // Open the selected rows, activate one from the menu, close the selection.
            Seleziona(lista, "sotto.asm", "piastra.psm");
            Clic(lista, "TolButCaricaSel");
            Assert.Equal(4, documenti.Count);
            Seleziona(lista, "gruppo.asm");
            Menu(lista, "TolMenAttivaFile");
            Assert.EndsWith("gruppo.asm", Program.FrPrincipale.Se_Application.ActiveDocument.FullName);
            Seleziona(lista, "sotto.asm", "flangia.par");
            Clic(lista, "TolButChiudiSel");
            Assert.Equal(2, documenti.Count);
            Assert.Equal(lista.ColorBackDefault, lista.LisElementi.Items[2].SubItems[2].BackColor);

            // Refused: a row whose file is gone from disk is shown missing and is not opened.
            File.Delete(Doc("flangia.par"));
            Clic(lista, "TolTopButRefreshLista");
            Seleziona(lista, "flangia.par");
            Assert.Equal(lista.ColorFileAssente, lista.LisElementi.Items[2].SubItems[4].ForeColor);
            Evento(lista.LisElementi, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(2, documenti.Count);
        });
    });

    [Fact]
    public void PulisceECopiaLaLista() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");

            // The selected rows as tab-separated text under the column titles, the first column
            // naming the kind of file (with a drawing), then their paths one a line.
            Seleziona(lista, "sotto.asm", "flangia.par");
            Clic(lista, "TolTopButCopia");
            var righe = Clipboard.GetText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(3, righe.Length);
            Assert.StartsWith("[ Asm ] draf\t", righe[1]);
            Assert.Contains("\tSottogruppo\t", righe[1]);
            Assert.StartsWith("[ Par ] draf\t", righe[2]);
            Menu(lista, "TolMenPercorsoSelezione");
            Assert.Equal(Doc("sotto.asm") + Environment.NewLine + Doc("flangia.par"), Clipboard.GetText());

            // Tidying the selection: three saved rows all lose their saved colour.
            int Salvate() => lista.LisElementi.Items.Cast<ListViewItem>().Count(r => r.SubItems[4].BackColor == lista.ColorFileSalvato);
            Directory.CreateDirectory(Program.CS.SEst.PercorsoInvio = Cartella + "invio");
            Seleziona(lista, "sotto.asm", "flangia.par", "piastra.psm");
            Clic(lista, "TolButSalvaSel");
            Assert.Equal(3, Salvate());
            Menu(lista, "TolMenPulisceSelezione");
            Assert.Equal(0, Salvate());

            // Unloading a row takes it off the list and out of the items kept.
            Seleziona(lista, "piastra.psm");
            Menu(lista, "TolMenScaricaRiga");
            Assert.Equal(new[] { "gruppo.asm", "sotto.asm", "flangia.par" }, Percorsi(lista));
            Assert.Equal(3, Program.PR.BomItemsGlobal.Length);

            // The properties of one row open in the properties window.
            string proprieta = null;
            Seleziona(lista, "flangia.par");
            Durante<FrmProprieta>(f => proprieta = Convert.ToString(f.Tag), () => Menu(lista, "TolMenProprietaFile"));
            Assert.Equal(Doc("flangia.par"), proprieta);

            // Emptying the list asks first: No keeps it, Si empties it.
            var domanda = Rispondi(1);
            Clic(lista, "TolTopButCancella");
            Assert.NotNull(domanda());
            Assert.Equal(3, lista.LisElementi.Items.Count);
            domanda = Rispondi(0);
            Clic(lista, "TolTopButCancella");
            Assert.NotNull(domanda());
            Assert.Empty(lista.LisElementi.Items);
            Assert.Null(Program.PR.BomItemsGlobal);
        });
    });

    /// <summary>Right-clicks the list's column header over column colonna: the menu of that column.</summary>
    static ContextMenuStrip MenuColonna(FrmMultiSaPr lista, int colonna)
    {
        int x = lista.LisElementi.Columns.Cast<ColumnHeader>().Where(c => c.DisplayIndex < lista.LisElementi.Columns[colonna].DisplayIndex).Sum(c => c.Width);
        Cursor.Position = lista.LisElementi.PointToScreen(new System.Drawing.Point(x + 3, 3));
        Evento(Campo<ContextMenuStrip>(lista, "SwitchViewMenu"), "OnOpening", new System.ComponentModel.CancelEventArgs());
        return Campo<ContextMenuStrip>(lista, "GrigliaMenu");
    }

    [Fact]
    public void ColonneOrdinamentoEFiltri() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");

            // A click on the title column sorts by it, a second click reverses the order.
            Evento(lista.LisElementi, "OnColumnClick", new ColumnClickEventArgs(5));
            Assert.Equal(new[] { "flangia.par", "gruppo.asm", "piastra.psm", "sotto.asm" }, Percorsi(lista));
            Assert.StartsWith("▲ ", lista.LisElementi.Columns[5].Text);
            Evento(lista.LisElementi, "OnColumnClick", new ColumnClickEventArgs(5));
            Assert.Equal(new[] { "sotto.asm", "piastra.psm", "gruppo.asm", "flangia.par" }, Percorsi(lista));

            // The header menu hides the author column; the columns window shows it again.
            var menu = MenuColonna(lista, 7);
            Assert.True(menu.Visible);
            Menu(lista, "TolMenNascondiColonna");
            Assert.Equal(0, lista.LisElementi.Columns[7].Width);
            MenuColonna(lista, 5);
            Durante<FrColonne>(colonne =>
            {
                int autore = colonne.ChlListBox.Items.IndexOf(lista.LisElementi.Columns[7].Tag);
                Assert.False(colonne.ChlListBox.GetItemChecked(autore));
                colonne.ChlListBox.SetItemChecked(autore, true);
                Campo<Button>(colonne, "ButOk").PerformClick();
            }, () => Menu(lista, "TolMenGestisciColonne"));
            Assert.True(lista.LisElementi.Columns[7].Width >= 30);

            // The title column becomes the filter column (marked › after the sort arrow); chosen
            // again, it is refused.
            MenuColonna(lista, 5);
            Menu(lista, "TolMenColonnaFiltroFl");
            Assert.Equal("▼ ›Titolo", lista.LisElementi.Columns[5].Text);
            Assert.False(MenuColonna(lista, 5).Items[2].Enabled);
            menu.Close();

            // Filters typed in the filter window; with the filtered view only matching rows stay.
            Durante<FrmFiltri>(filtri =>
            {
                Campo<TextBox>(filtri, "TexFiltriTemp").Text = "Flangia" + Environment.NewLine + "Piastra";
                filtri.ButOk.PerformClick();
            }, () => Clic(lista, "TolTopMeFiltroImposta"));
            Clic(lista, "TolTopMeFiltroAttivaVedi");
            Assert.Equal(new[] { "piastra.psm", "flangia.par" }, Percorsi(lista));
            Clic(lista, "TolTopMeFiltroAttiva");
            Assert.Equal(4, lista.LisElementi.Items.Count);
            Assert.Equal(lista.ColorForeNoFiltrato, lista.LisElementi.Items[0].SubItems[4].ForeColor);
        });
    });

    /// <summary>
    /// Answers the next message windows in turn, each with its button, typing its text first when
    /// it has one; returns a function giving the texts of the windows answered so far.
    /// </summary>
    static Func<List<string>> Risposte(params (string testo, int bottone)[] risposte)
    {
        var testi = new List<string>();
        var attesa = new System.Windows.Forms.Timer { Interval = 150 };
        attesa.Tick += (s, e) =>
        {
            if (!(Aperta<MsgFormSelect.FrmSelect>() is Form msg) || msg.Tag as string == "risposto") return;
            var (testo, bottone) = risposte[testi.Count];
            testi.Add(Testo(msg));
            if (testi.Count == risposte.Length) attesa.Stop();
            if (testo != null) msg.Controls.Find("TexInput", true)[0].Text = testo;
            msg.Tag = "risposto";
            Premi(msg, bottone);
        };
        attesa.Start();
        return () => testi;
    }

    /// <summary>Picks an action in the saved lists window's combo as the user does, then runs it on the lists named.</summary>
    static void AzioneListe(FrmListe liste, string azione, params string[] nomi)
    {
        Evento(liste.ComSelAzione, "OnDropDown", EventArgs.Empty);
        liste.ComSelAzione.SelectedItem = azione;
        Evento(liste.ComSelAzione, "OnDropDownClosed", EventArgs.Empty);
        liste.LisListeFile.ClearSelected();
        foreach (var nome in nomi) liste.LisListeFile.SelectedItems.Add(nome);
        Campo<Button>(liste, "ButAzione").PerformClick();
    }

    [Fact]
    public void ListeConNome() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            string cartella = Program.CS.DirApplicationDATI + "Liste/";
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");

            // Refused: a name with a character a file name can't hold; the dialog comes back and
            // the list is saved under the next name, one item a line after the flag and the
            // custom property names.
            var risposte = Risposte(("base/1", 0), (null, 0), ("Base", 0));
            Clic(lista, "TolTopMeListeSalva");
            Assert.Equal(3, risposte().Count);
            Assert.False(Directory.Exists(cartella + "base"));
            var righe = File.ReadAllLines(cartella + "Base.ls");
            Assert.Equal(6, righe.Length);
            Assert.Equal("1", righe[0]);
            Assert.Equal(new[] { "gruppo.asm", "sotto.asm", "flangia.par", "piastra.psm" }, righe.Skip(2).Select(r => Path.GetFileName(r.Split('•')[0])));

            // The whole structure saved as a second list.
            Clic(lista, "TolTopMeLivelliTutti");
            Rispondi(0);
            Clic(lista, "TolTopButCarica");
            Risposte(("Tutto", 0));
            Clic(lista, "TolTopMeListeSalva");

            // Saved lists window: load one, add the other, rename, delete.
            Durante<FrmListe>(liste =>
            {
                Assert.Equal(new[] { "Base", "Tutto" }, liste.LisListeFile.Items.Cast<string>());
                Rispondi(0);
                AzioneListe(liste, RaldeRo.Lingue.Lingua.Carica, "Base");
            }, () => Clic(lista, "TolTopMeListeAzioni"));
            Assert.Equal(new[] { "gruppo.asm", "sotto.asm", "flangia.par", "piastra.psm" }, Percorsi(lista));
            Durante<FrmListe>(liste => AzioneListe(liste, RaldeRo.Lingue.Lingua.Aggiunge, "Tutto"), () => Clic(lista, "TolTopMeListeAzioni"));
            Assert.Equal(6, lista.LisElementi.Items.Count);
            Durante<FrmListe>(liste =>
            {
                AzioneListe(liste, RaldeRo.Lingue.Lingua.Rinomina, "Base");
                Assert.Equal(new[] { "Base", "Tutto" }, liste.LisListeFile.Items.Cast<string>());
                Campo<TextBox>(liste, "TexRinomna").Text = "Primo livello";
                Campo<Button>(liste, "ButAzione").PerformClick();
                AzioneListe(liste, RaldeRo.Lingue.Lingua.Elimina, "Tutto");
                Assert.Equal(new[] { "Primo livello" }, liste.LisListeFile.Items.Cast<string>());
                Campo<Button>(liste, "ButChiudi").PerformClick();
            }, () => Clic(lista, "TolTopMeListeAzioni"));
            Assert.Equal(new[] { "Primo livello.ls" }, Directory.GetFiles(cartella).Select(Path.GetFileName));
        });
    });

    [Fact]
    public void CercaFileECaricali() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Durante<FrmCerca>(cerca =>
            {
                // Two filters, names containing either, among the models of the folder typed.
                cerca.ComPercorsoFile.Text = Cartella + "doc";
                cerca.TexTestoFile.Text = "fl;pe";
                cerca.ComTipoFile.SelectedIndex = 1;
                cerca.ButCerca.PerformClick();
                Assert.Equal(new[] { "../flangia.par", "../perno.par" }, cerca.LisPercorsoFile.Items.Cast<string>());

                // Name first: the name apart from its folder, read back below for the details and
                // the load; and path first again.
                var nomeDir = Campo<CheckBox>(cerca, "CheNomeDir");
                nomeDir.Checked = true;
                nomeDir.Checked = false;
                Assert.Equal(new[] { "../flangia.par", "../perno.par" }, cerca.LisPercorsoFile.Items.Cast<string>());
                nomeDir.Checked = true;
                Assert.Equal(new[] { "flangia.par \t│", "perno.par \t│" }, cerca.LisPercorsoFile.Items.Cast<string>());

                // The details pane shows the selected file's properties and its preview.
                cerca.LisPercorsoFile.SelectedIndex = 0;
                var dettagli = Campo<ListBox>(cerca, "lisInfoFile").Items.Cast<string>().ToArray();
                Assert.Contains(dettagli, r => r.EndsWith("\tFlangia"));
                Assert.NotNull(Campo<PictureBox>(cerca, "PicAnteprima").Image);

                // Loaded into the list: the file is opened for it and closed again.
                Clic(cerca, "ToolStripButCarica");
                Assert.Equal(new[] { "flangia.par" }, Percorsi(lista));
                Assert.Equal(1, Program.FrPrincipale.Se_Application.Documents.Count);
                cerca.LisPercorsoFile.ClearSelected();
                cerca.LisPercorsoFile.SelectedIndex = 1;
                Clic(cerca, "ToolStripButAggiungi");
                Assert.Equal(new[] { "flangia.par", "perno.par" }, Percorsi(lista));

                // Refused: a wildcard outside the wildcard mode, cancelled, searches nothing and
                // keeps the files found.
                cerca.TexTestoFile.Text = "fl*";
                var domanda = Rispondi(0);
                cerca.ButCerca.PerformClick();
                Assert.NotNull(domanda());
                Assert.Equal(2, cerca.LisPercorsoFile.Items.Count);
                Clic(cerca, "ToolStripButChiudi");
            }, () => Clic(lista, "TolTopButCerca"));
        });
    });

    [Fact]
    public void DisegniDArchivioDaiCodici() => Esegui(Gruppo().Concat(new[]
    {
        ("piastra-A.dft.txt", Tavola("Tavola piastra A", "piastra.psm")),
        ("piastra-B.dft.txt", Tavola("Tavola piastra B", "piastra.psm")),
    }).ToArray(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Durante<FrmDaArchivioSaPr>(archivio =>
            {
                // Codes typed with a repeat and one never archived: each drawing named by its
                // archive pointer opens (piastra at its latest revision, B), adds its model's
                // structure to the list and closes again; the outcome is written beside each code.
                var codici = Campo<RichTextBox>(archivio, "RicListaFile");
                codici.Text = "flangia-A\npiastra-A\nvite-A\nFLANGIA-A";
                Clic(archivio, "ToolStripButCarica");
                Assert.Equal(new[] { "flangia-A\t✔", "piastra-A\t✔", "vite-A\t" + Program.LI.File_Non_Trovato }, codici.Text.Split('\n'));
                Assert.Equal(new[] { "flangia.par", "piastra.psm" }, Percorsi(lista));
                Assert.Equal(1, Program.FrPrincipale.Se_Application.Documents.Count);
                Clic(archivio, "ToolStripButChiudi");
            }, () => Clic(lista, "TolTopButArchivio"));
            Clic(lista, "TolTopButDraft");
            Assert.Equal(new[] { "flangia-A.dft", "piastra-B.dft" }, Percorsi(lista));
        });
    }, prepara: () =>
    {
        // The settings: pointer files in a txt folder of the archive, every code archived in one
        // folder; the pointers as the archive job writes them when the drawings are saved (the
        // drawing's name, holding its model's path).
        var cs = new ControlSaveDL.ControlSave { DirMastePRG = Cartella };
        cs.LoadINI();
        cs.LoadPercorsi(false);
        cs.SEst.PercorsoFile3D = true;
        cs.SEst.PercorsoFile_Dir3D = true;
        cs.listPercorsi.Add(new List<string> { "*", Cartella + "arc", "" });
        cs.SalvaINI();
        cs.SalvaPercorsi(false, cs.listPercorsi);
        Directory.CreateDirectory(Cartella + "arc/txt");
        File.WriteAllText(Cartella + "arc/txt/flangia-A.txt", Doc("flangia.par") + Environment.NewLine);
        File.WriteAllText(Cartella + "arc/txt/piastra-A.txt", Doc("piastra.psm") + Environment.NewLine);
    });

    [Fact]
    public void AnteprimaDelleMiniature() => Esegui(Gruppo(), () =>
    {
        Chiusi();
        Lista(lista =>
        {
            Clic(lista, "TolTopMeLivelliLiv1");
            Clic(lista, "TolTopButCarica");
            var riquadro = Campo<PictureBox>(lista, "PicImmagineLok");

            // The preview, docked under the list at the first start, shows the selected row's
            // thumbnail (a blank picture here: no shell thumbnails).
            Seleziona(lista, "sotto.asm");
            Assert.False(Campo<SplitContainer>(lista, "SplContenitore").Panel2Collapsed);
            Assert.Equal(new System.Drawing.Size(500, 500), riquadro.Image.Size);

            // In its own window when the settings free it; the preview button hides it.
            Program.CS.SEst.AnteprimaLocked = false;
            Clic(lista, "TolTopButAnteprima");
            Clic(lista, "TolTopButAnteprima");
            Seleziona(lista, "flangia.par");
            Assert.True(lista.FrAnteprima.Visible);
            Assert.True(Campo<SplitContainer>(lista, "SplContenitore").Panel2Collapsed);
            Assert.NotNull(lista.FrAnteprima.PicImmagine.Image);
            Clic(lista, "TolTopButAnteprima");
            Assert.False(lista.FrAnteprima.Visible);

            // Refused: a row whose file is gone shows no preview.
            Clic(lista, "TolTopButAnteprima");
            File.Delete(Doc("piastra.psm"));
            Clic(lista, "TolTopButRefreshLista");
            Seleziona(lista, "piastra.psm");
            Assert.Null(lista.FrAnteprima.PicImmagine.Image);
        });
    });
}
