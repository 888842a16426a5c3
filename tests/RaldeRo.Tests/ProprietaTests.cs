// The bar's assembly tools, the properties window and the notes: browsing the components, the
// drawing of the selected one, the relations doctor, the properties (active document, selected
// component, closed file, custom properties, undo and redo) and the notes.
using System.Reflection;
using System.Windows.Forms;
using RaldeRo;
using Xunit;

public class ProprietaTests : ProvaRaldeRo
{
    /// <summary>
    /// Instance members only, public and non-public, so the reflection helpers below can reach the
    /// forms' private fields and event handlers; static members are not matched.
    /// </summary>
    const BindingFlags Tutti = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    // An assembly of three parts; vite and perno carry notes, relation 2 does not solve and
    // relation 3 was suppressed by the user. Drawings are named as the default settings expect
    // (model name, "-", revision).
    static (string, string)[] Gruppo(params (string, string)[] altri) => altri.Concat(new[]
    {
        ("flangia.par", "[SummaryInformation]\nTitolo=Flangia\nAutore=Bianchi\n[ProjectInformation]\nRevision=B\n[Custom]\nMateriale=S235\nPezzi:int=4\n[Features]\nEstrusione 1\nForo 1\n"),
        ("vite.par", "[SummaryInformation]\nTitolo=Vite\n[ProjectInformation]\nRevision=A\n"),
        ("perno.par", "[SummaryInformation]\nTitolo=Perno\n[ProjectInformation]\nRevision=C\n"),
        ("gruppo.asm", "[SummaryInformation]\nTitolo=Gruppo\n[Occurrences]\nflangia.par\nvite.par\nperno.par\n" +
            "[Relations]\nPlanar;1;2;aligned\nAxial;2;3;unsolved\nPlanar;1;3;suppressed\n" +
            "[Attributes]\nvite.par:1|ControlSaveAtt|StringAttribute=serrare\nperno.par:1|ControlSaveAtt|StringAttribute=temprato\n"),
    }).ToArray();

    /// <summary>
    /// Writes a field by name through reflection; if no field has that name, GetField returns null
    /// and the SetValue call throws.
    /// </summary>
    static void Imposta(object o, string nome, object valore) => o.GetType().GetField(nome, Tutti).SetValue(o, valore);
    /// <summary>
    /// Invokes a method by name and returns its result, or null for a void method; a name with
    /// several overloads makes GetMethod throw, and exceptions from the handler come back wrapped
    /// in TargetInvocationException.
    /// </summary>
    static object Chiama(object o, string nome, params object[] argomenti) => o.GetType().GetMethod(nome, Tutti).Invoke(o, argomenti);
    /// <summary>
    /// Calls a handler with the (sender, EventArgs) shape of form events, passing a null sender and
    /// EventArgs.Empty.
    /// </summary>
    static void Evento(object o, string nome) => Chiama(o, nome, null, EventArgs.Empty);
    /// <summary>
    /// Checks that the button is visible and enabled before clicking, because PerformClick raises
    /// nothing on a button that cannot be selected, and the test would otherwise go on without any
    /// error.
    /// </summary>
    static void Premi(object o, string nome)
    {
        var pulsante = Campo<Button>(o, nome);
        Assert.True(pulsante.Visible && pulsante.Enabled, nome + " non disponibile");
        pulsante.PerformClick();
    }

    /// <summary>
    /// Dynamic, so SelectSet, Occurrences and Properties are resolved only at run time, and a wrong
    /// member name fails only when the line runs.
    /// </summary>
    static dynamic Attivo => Program.FrPrincipale.Se_Application.ActiveDocument;
    /// <summary>
    /// Name of the one selected item, indexed from 1, or an empty string when nothing or more than
    /// one item is selected.
    /// </summary>
    static string Selezionato => Attivo.SelectSet.Count == 1 ? (string)Attivo.SelectSet.Item(1).Name : "";

    /// <summary>
    /// Activates the document and saves it, then returns the file as read from disk, so the asserts
    /// check what was written and not what is held in memory.
    /// </summary>
    static string Salvato(string nome)
    {
        Sessione.ComandoAttiva(nome);
        Sessione.ComandoSalvaFile();
        return File.ReadAllText(Doc(nome));
    }

    [Fact]
    public void ScorreIComponentiDellAssieme() => Esegui(Gruppo(), () =>
    {
        var barra = Program.FrPrincipale;
        // Component 1 (flangia) must be selected before browsing starts, because the filter's Tag
        // takes the path of the selected component's file.
        Sessione.ComandoSeleziona("1");
        // The first toggle on an assembly turns the file filter off and stores the selected
        // component's full path in the filter combo's Tag.
        Evento(barra, "TolButPathFinder_Click");
        Assert.False(barra.FiltroFileAttivo);
        Assert.Equal(Doc("flangia.par"), Convert.ToString(Campo<ToolStripComboBox>(barra, "TolStrPropFiltro").Tag));

        // A wheel delta of -120, one notch down, moves the selection from flangia to the next
        // occurrence, vite.
        Chiama(barra, "FrmPrincipale_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
        Assert.Equal("vite.par:1", Selezionato);
        // Down moves one occurrence further and Up moves one back, so the selection goes flangia,
        // vite, perno and then vite again.
        Chiama(barra, "TexScroll_KeyDown", null, new KeyEventArgs(Keys.Down));
        Assert.Equal("perno.par:1", Selezionato);
        Chiama(barra, "TexScroll_KeyDown", null, new KeyEventArgs(Keys.Up));
        Assert.Equal("vite.par:1", Selezionato);

        // Back to normal, then a part: the browsing needs an assembly.
        Evento(barra, "TolButPathFinder_Click");
        Sessione.ComandoAttiva("flangia.par");
        Evento(barra, "TolButPathFinder_Click");
        // Toggling on the part leaves the file filter on, so no browsing has started.
        Assert.True(barra.FiltroFileAttivo);
    });

    [Fact]
    public void ApreLaTavolaDelComponenteSelezionato() => Esegui(Gruppo(("flangia-B.dft.txt", "[ModelLinks]\nflangia.par\n")), () =>
    {
        // The drawing is created under a .txt name and moved to the .dft name before use.
        File.Move(Doc("flangia-B.dft.txt"), Doc("flangia-B.dft"));
        // Two components selected: nothing is opened.
        Sessione.ComandoSeleziona("1");
        // Adding occurrence 2 (vite) to the selection makes SelectSet.Count equal 2.
        Attivo.SelectSet.Add(Attivo.Occurrences.Item(2));
        Evento(Program.FrPrincipale, "TolButDraftSel_Click");
        Assert.Equal(Doc("gruppo.asm"), Attivo.FullName);

        Sessione.ComandoSeleziona("1");
        Evento(Program.FrPrincipale, "TolButDraftSel_Click");
        // With only flangia selected, the drawing found is flangia-B: the model name, a dash, and
        // revision B from its ProjectInformation.
        Assert.Equal(Doc("flangia-B.dft"), Attivo.FullName);
    });

    [Fact]
    public void DiagnosticaDelleRelazioni() => Esegui(Gruppo(), () =>
    {
        // The answer is prepared before the click, and the returned function is called afterwards
        // to get the text of the message that was shown.
        var domanda = Rispondi(0);
        Evento(Program.FrPrincipale, "TolButPathFinderDoctor_Click");
        Assert.Contains(Program.LI.Msg_Titolo_002, domanda());
        // The report is written next to the assembly with .txt appended, one line per relation
        // with a four-digit number, both component names and the relation's type label.
        var rapporto = File.ReadAllLines(Doc("gruppo.asm.txt"));
        Assert.Contains($"0003 - flangia.par:1 / perno.par:1 - {Program.LI.Rel_Accoppia}", rapporto);
        Assert.Contains($"0002 - vite.par:1 / perno.par:1 - {Program.LI.Rel_Assiale}", rapporto);
        // After the doctor has run, relation 2, which did not solve, is saved with ";suppressed"
        // added, and relation 3 is saved without its suppressed flag.
        var assieme = Salvato("gruppo.asm");
        Assert.Contains("Axial;2;3;unsolved;suppressed", assieme);
        // Carriage returns are removed so the check does not depend on the line endings of the
        // saved file.
        Assert.Contains("Planar;1;3\n", assieme.Replace("\r", ""));

        // The CAD application is gone: the doctor says so.
        Sessione.Esci();
        // With the session closed, the same button shows a different message title and no report
        // is checked.
        var avviso = Rispondi(0);
        Evento(Program.FrPrincipale, "TolButPathFinderDoctor_Click");
        Assert.Contains(Program.LI.Msg_Titolo_001, avviso());
    });

    [Fact]
    public void ProprietaDelDocumentoAttivoEProprietaCustom() => Esegui(Gruppo(), () =>
    {
        Sessione.ComandoAttiva("flangia.par");
        Durante<FrmProprieta>(f =>
        {
            var griglia = f.DgvProprieta;
            // Row 2 of the grid holds the author, column 1 its value.
            Assert.Equal("Bianchi", griglia.Rows[2].Cells[1].Value);
            // Ticking the box adds the custom properties to the grid; Materiale and Pezzi come
            // after the standard rows, with Pezzi on row 12.
            Campo<CheckBox>(f, "CheCustom").Checked = true;
            Durante<FrmPropCustom>(c =>
            {
                // A name already there (in any case) and a number that doesn't read are refused.
                Campo<TextBox>(c, "TexNome").Text = "MATERIALE";
                Campo<TextBox>(c, "TexValore").Text = "x";
                var doppio = Rispondi(0);
                Premi(c, "ButOk");
                Assert.Contains(Program.LI.Msg_Titolo_066, doppio());
                // Index 1 of the type list makes the value be read as a number, so "1.2,3" is
                // refused while "2,5" is accepted and saved as the double 2.5.
                c.ComTipo.SelectedIndex = 1;
                Campo<TextBox>(c, "TexNome").Text = "Spessore";
                Campo<TextBox>(c, "TexValore").Text = "1.2,3";
                var numero = Rispondi(0);
                Premi(c, "ButOk");
                Assert.Contains(Program.LI.Msg_Titolo_066, numero());
                Campo<TextBox>(c, "TexValore").Text = "2,5";
                Premi(c, "ButOk");
            }, () => Premi(f, "ButNuovo"));
            // The new property is added as the last row, with "[N] " before its name.
            Assert.Equal("[N] Spessore", griglia.Rows[griglia.Rows.Count - 1].Cells[0].Value);

            // Pezzi (row 12) deleted, Manager (row 6) hidden, the author in capitals.
            Imposta(f, "tastoMouse", MouseButtons.Left);
            Imposta(f, "cellaMouse", 12);
            Evento(f, "TolMenEliminaProprieta_Click");
            Imposta(f, "hideRiga", 6);
            Evento(f, "TolMenNascondiProprieta_Click");
            // Only the author's value cell is left selected, so only that value is turned to
            // capitals.
            griglia.ClearSelection();
            griglia.Rows[2].Cells[1].Selected = true;
            Evento(f, "TolMenSelUpper_Click");
            Premi(f, "ButOk");
        }, () => Evento(Program.FrPrincipale, "TolButProprieta_Click"));

        // The hidden row is saved as the character '0' at index 6 of the setting.
        Assert.Equal('0', Program.PR.Proprieta_VediProp[6]);
        var parte = Salvato("flangia.par").Replace("\r", "");
        Assert.Contains("Autore=BIANCHI\n", parte);
        // Pezzi is gone from the saved file, and Spessore follows Materiale with its type written
        // after the name.
        Assert.Contains("[Custom]\nMateriale=S235\nSpessore:double=2.5\n", parte);
    });

    [Fact]
    public void ProprietaDelComponenteEDelFileChiuso() => Esegui(Gruppo(("rondella.par.txt", "[SummaryInformation]\nTitolo=Rondella\n[Custom]\nMateriale=C40\nPezzi:int=2\n")), () =>
    {
        File.Move(Doc("rondella.par.txt"), Doc("rondella.par"));
        // The component selected in the assembly.
        Sessione.ComandoSeleziona("2");
        Evento(Program.FrPrincipale, "TolButPathFinder_Click");
        Durante<FrmProprieta>(f =>
        {
            Assert.Equal(Doc("vite.par"), Campo<TextBox>(f, "TexPercorso").Text);
            f.DgvProprieta.Rows[1].Cells[1].Value = "Vite TE";
            Premi(f, "ButOk");
        }, () => Evento(Program.FrPrincipale, "TolButProprieta_Click"));
        // Row 1's value is written to vite's part document as the SummaryInformation property
        // "Oggetto".
        Assert.Equal("Vite TE", Attivo.Occurrences.Item(2).PartDocument.Properties("SummaryInformation").Item("Oggetto").Value);

        // Only the last custom property of a component changed (flangia, Pezzi on row 12): saved too.
        Sessione.ComandoSeleziona("1");
        Evento(Program.FrPrincipale, "TolButPathFinder_Click");
        Durante<FrmProprieta>(f =>
        {
            Assert.Equal(Doc("flangia.par"), Campo<TextBox>(f, "TexPercorso").Text);
            Campo<CheckBox>(f, "CheCustom").Checked = true;
            // Setting only row 12 checks that a change to the last custom row is still written
            // back to the component.
            f.DgvProprieta.Rows[12].Cells[1].Value = "5";
            Premi(f, "ButOk");
        }, () => Evento(Program.FrPrincipale, "TolButProprieta_Click"));
        Assert.Equal("5", Convert.ToString(Attivo.Occurrences.Item(1).PartDocument.Properties("Custom").Item("Pezzi").Value));

        // A file that is not open: read and written through the file properties.
        Program.FrProprieta.Tag = Doc("rondella.par");
        Durante<FrmProprieta>(f =>
        {
            var griglia = f.DgvProprieta;
            Assert.False(Campo<Button>(f, "ButNuovo").Enabled);
            Campo<CheckBox>(f, "CheCustom").Checked = true;
            griglia.Rows[2].Cells[1].Value = "Neri";
            griglia.Rows[12].Cells[1].Value = "3";
            Premi(f, "ButOk");
        }, () => Program.FrProprieta.ShowDialog());
        var rondella = File.ReadAllText(Doc("rondella.par")).Replace("\r", "");
        Assert.Contains("Autore=Neri\n", rondella);
        // The file on disk keeps Pezzi's int type and the new value 3.
        Assert.Contains("[Custom]\nMateriale=C40\nPezzi:int=3\n", rondella);
    });

    [Fact]
    public void IndietroEAvantiTraIFile() => Esegui(new[] { ("flangia.par", "[SummaryInformation]\nTitolo=Flangia\n[ProjectInformation]\nRevision=B\n"),
        ("flangia-B.dft", "[SummaryInformation]\nTitolo=Tavola\n[ModelLinks]\nflangia.par\n") }, () =>
    {
        Durante<FrmProprieta>(f =>
        {
            // From the drawing to its model, back and forth again.
            Assert.Equal("Tavola", f.DgvProprieta.Rows[0].Cells[1].Value);
            // This button opens the model linked in the drawing's ModelLinks section and reloads
            // the grid from it.
            Premi(f, "ButFileCollegato");
            Assert.Equal(Doc("flangia.par"), Attivo.FullName);
            Assert.Equal("Flangia", f.DgvProprieta.Rows[0].Cells[1].Value);
            // Undo goes back to the drawing and Redo returns to the model, and the grid follows
            // the active document each time.
            Premi(f, "ButUndo");
            Assert.Equal(Doc("flangia-B.dft"), Attivo.FullName);
            Assert.Equal("Tavola", f.DgvProprieta.Rows[0].Cells[1].Value);
            Premi(f, "ButRedo");
            Assert.Equal("Flangia", f.DgvProprieta.Rows[0].Cells[1].Value);
        }, () => Evento(Program.FrPrincipale, "TolButProprieta_Click"));
    });

    [Fact]
    public void NotaSullOggettoSelezionato() => Esegui(Gruppo(("gruppo-A.dft", "[ModelLinks]\ngruppo.asm\n")), () =>
    {
        Sessione.ComandoSeleziona("1");
        Durante<FrmAttAppunti>(f =>
        {
            // A new note on flangia, vite's changed, perno's emptied (removed).
            Assert.Equal("flangia.par:1", f.LabTxNome.Text);
            f.RicAppunti.Text = "sbavare";
            f.ButAssegna.PerformClick();
            Sessione.ComandoSeleziona("2");
            // Selecting vite loads its existing note from the assembly's attributes.
            Assert.Equal("serrare", f.RicAppunti.Text);
            f.RicAppunti.Text = "serrare a 30 Nm";
            f.ButAssegna.PerformClick();
            Sessione.ComandoSeleziona("3");
            // Assigning an empty text removes perno's note instead of saving it empty.
            f.RicAppunti.Text = "";
            f.ButAssegna.PerformClick();
            // A drawing takes no notes.
            Sessione.ComandoAttiva("gruppo-A.dft");
            Assert.Equal("", f.LabTxNome.Text);
            Assert.False(f.RicAppunti.Enabled);
        }, () => Evento(Program.FrPrincipale, "TolStripSalvaLeggiAttr_Click"));
        var note = Salvato("gruppo.asm").Replace("\r", "");
        // The edited note for vite keeps its place and flangia's new note is written after it.
        Assert.Contains("[Attributes]\nvite.par:1|ControlSaveAtt|StringAttribute=serrare a 30 Nm\nflangia.par:1|ControlSaveAtt|StringAttribute=sbavare\n", note);
        Assert.DoesNotContain("perno.par:1|", note);
    });

    [Fact]
    public void ListaDelleNoteDelDocumento() => Esegui(Gruppo(), () =>
    {
        Durante<FrmAttAppuntiLista>(f =>
        {
            var griglia = f.DgvListaAppunti;
            // Columns 1 and 3 hold the component name and the note text, and the rows are in the
            // order of the file.
            Assert.Equal(new[] { "vite.par:1 serrare", "perno.par:1 temprato" }, griglia.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[3].Value));
            // vite's note edited in the list; emptying perno's is refused after the question.
            Chiama(f, "DgvListaAppunti_CellDoubleClick", griglia, new DataGridViewCellEventArgs(3, 0));
            Campo<RichTextBox>(f, "RtxEdit").Text = "serrare a 30 Nm";
            Evento(f, "ButRicarica_Click");
            Chiama(f, "DgvListaAppunti_CellDoubleClick", griglia, new DataGridViewCellEventArgs(3, 1));
            // A text of only a space counts as empty, so after the question is answered with 0 the
            // row keeps "temprato".
            Campo<RichTextBox>(f, "RtxEdit").Text = " ";
            var domanda = Rispondi(0);
            Evento(f, "ButRicarica_Click");
            Assert.Contains(Program.LI.Msg_Titolo_111, domanda());
            Assert.Equal("temprato", griglia.Rows[1].Cells[3].Value);
            // The row menu's delete (its opening handler reads the WPF clipboard) on vite's row.
            Imposta(f, "tastoMouse", MouseButtons.Left);
            // rowEdit selects the row that the delete item acts on; row 0 is vite, which leaves
            // only perno's row.
            Imposta(f, "rowEdit", 0);
            Evento(f, "TolMenEliminaAttr_Click");
            Assert.Equal(1, griglia.Rows.Count);
        }, () => Evento(Program.FrPrincipale, "TolStripListaAttr_Click"));
        var note = Salvato("gruppo.asm").Replace("\r", "");
        // After saving, only perno's note remains in the Attributes section.
        Assert.Contains("[Attributes]\nperno.par:1|ControlSaveAtt|StringAttribute=temprato\n", note);
        Assert.DoesNotContain("vite.par:1|", note);
    });
}
