/*
 * Stand-in for the CAD application itself (not product code): the in-process session that RaldeRo
 * attaches to as "SolidEdge.Application". It keeps the documents (FileCAD files) loaded and open,
 * the active one, their windows, and raises the application events when its own documents are
 * opened, activated, saved, printed and closed. The methods under "Comandi" are the user's actions
 * in the CAD window (the launcher calls them): they run as commands, with BeforeCommandRun and
 * AfterCommandRun around them, as the CAD's own menu commands do. What the session does that a
 * user would see (a print, a command) is written to Registro.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SolidEdgeFramework;

namespace SessioneSE
{
    public class Sessione : Oggetto, SolidEdgeFramework.Application, ISEApplicationEvents_Event
    {
        // Command ids of the user's file commands (57604, save as, and 40008, save all, are the ones
        // the code names) and of the switch to another document's window.
        public const int ComandoApri = 57601, ComandoChiudi = 57602, ComandoSalva = 57603, ComandoSalvaConNome = 57604, ComandoStampa = 57607, ComandoSalvaTutti = 40008, ComandoFinestra = 65280;

        readonly Dictionary<string, DocumentoSE> caricati = new Dictionary<string, DocumentoSE>(StringComparer.OrdinalIgnoreCase);
        internal List<DocumentoSE> Aperti { get; } = new List<DocumentoSE>();
        DocumentoSE attivo;
        string caption;

        public TextWriter Registro { get; set; } = Console.Out;

        public Sessione()
        {
            Documents = new Documenti(this);
            Windows = new Finestre(this, null);
        }

        public dynamic ActiveDocument => attivo;
        public dynamic ActiveDocumentType => attivo?.Type;
        public object ActiveWindow => attivo?.Finestre[0];
        public object ApplicationEvents => this;
        public string Caption { get => caption ?? "Sessione CAD"; set => caption = value; }
        public bool DelayCompute { get; set; }
        public bool DisplayAlerts { get; set; } = true;
        public Documents Documents { get; }
        public bool Interactive { get; set; } = true;
        public int ProcessID => Process.GetCurrentProcess().Id;
        public bool ScreenUpdating { get; set; } = true;
        public string StatusBar { get; set; } = "";
        public string Version => "1.0.0";
        public Windows Windows { get; }

        // The CAD main window, in points, and its state (0 normal, 1 minimized, 2 maximized); the
        // launcher keeps them in step with its window.
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; } = 600;
        public int Height { get; set; } = 450;
        public int WindowState { get; set; }

        // Work the CAD would do while idle: nothing is pending in the stand-in.
        public void DoIdle() { }

        public void StartCommand(SolidEdgeCommandConstants CommandID)
        {
            Comando((int)CommandID, true);
            // Save all: every open document is saved.
            if ((int)CommandID == ComandoSalvaTutti) foreach (var doc in Aperti.ToList()) doc.Save();
            Comando((int)CommandID, false);
        }

        static string Percorso(string nome) => Path.GetFullPath(nome.Replace('\\', Path.DirectorySeparatorChar));

        // The document of a file, loaded once (a model linked by a drawing or a component is
        // loaded without being opened in a window).
        internal DocumentoSE Carica(string nome)
        {
            var percorso = Percorso(nome);
            if (caricati.TryGetValue(percorso, out var doc)) return doc;
            if (!File.Exists(percorso)) throw new COMException("File non trovato: " + percorso, unchecked((int)0x80030002));
            switch (Path.GetExtension(percorso).ToLowerInvariant())
            {
                case ".par": doc = new DocParte(this, percorso); break;
                case ".psm": doc = new DocLamiera(this, percorso); break;
                case ".asm": doc = new DocAssieme(this, percorso); break;
                case ".dft": doc = new DocDisegno(this, percorso); break;
                default: throw new COMException("Tipo di file non riconosciuto: " + percorso, unchecked((int)0x80004005));
            }
            return caricati[percorso] = doc;
        }

        internal void Rinomina(DocumentoSE doc, string vecchio)
        {
            caricati.Remove(vecchio);
            caricati[doc.FullName] = doc;
        }

        public DocumentoSE Apri(string nome)
        {
            var doc = Carica(nome);
            if (Aperti.Contains(doc)) { Attiva(doc); return doc; }
            Aperti.Add(doc);
            var finestra = doc.NuovaFinestra();
            AfterDocumentOpen?.Invoke(Ponte.Guscio(doc));
            AfterNewWindow?.Invoke(Ponte.Guscio(finestra));
            Attiva(doc);
            return doc;
        }

        internal void Attiva(DocumentoSE doc)
        {
            if (doc == attivo) return;
            if (!Aperti.Contains(doc)) throw new COMException("Documento non aperto: " + doc.FullName, unchecked((int)0x80004005));
            // The new document is already the active one when the old window is deactivated: the
            // toolbar's handler reads it there as the file being switched to (its file history).
            var precedente = attivo;
            attivo = doc;
            if (precedente != null)
            {
                BeforeWindowDeactivate?.Invoke(Ponte.Guscio(precedente.Finestre[0]));
                BeforeEnvironmentDeactivate?.Invoke(precedente.Ambiente);
            }
            AfterEnvironmentActivate?.Invoke(doc.Ambiente);
            AfterWindowActivate?.Invoke(Ponte.Guscio(doc.Finestre[0]));
            AfterActiveDocumentChange?.Invoke(Ponte.Guscio(doc));
        }

        internal void Chiudi(DocumentoSE doc)
        {
            if (!Aperti.Contains(doc)) return;
            BeforeDocumentClose?.Invoke(Ponte.Guscio(doc));
            doc.AlloraChiude();
            Aperti.Remove(doc);
            doc.Finestre.Clear();
            doc.Ricarica();
            if (doc != attivo) return;
            attivo = null;
            if (Aperti.Count > 0) Attiva(Aperti[Aperti.Count - 1]);
        }

        internal void Salvato(DocumentoSE doc, bool prima)
        {
            if (prima) BeforeDocumentSave?.Invoke(Ponte.Guscio(doc));
            else AfterDocumentSave?.Invoke(Ponte.Guscio(doc));
        }

        internal void Stampato(DocumentoSE doc, bool prima)
        {
            double scala = 1;
            int area = 0;
            if (prima) BeforeDocumentPrint?.Invoke(Ponte.Guscio(doc), 0, ref scala, ref area);
            else AfterDocumentPrint?.Invoke(Ponte.Guscio(doc), 0, ref scala, ref area);
        }

        // ---- Comandi: the user's actions in the CAD window ----

        // A command starts (prima) or ends; in between the session does what the command does.
        public void Comando(int id, bool prima)
        {
            if (prima) { Registro.WriteLine("comando " + id); BeforeCommandRun?.Invoke(id); }
            else AfterCommandRun?.Invoke(id);
        }

        internal DocumentoSE Corrente => attivo;
        DocumentoSE Attivo() => attivo ?? throw new InvalidOperationException("Nessun documento attivo");

        public void ComandoApriFile(string nome) { Comando(ComandoApri, true); Apri(nome); Comando(ComandoApri, false); }
        public void ComandoSalvaFile() { var doc = Attivo(); Comando(ComandoSalva, true); doc.Save(); Comando(ComandoSalva, false); }
        public void ComandoSalvaCome(string nome) { var doc = Attivo(); Comando(ComandoSalvaConNome, true); doc.SaveAs(Percorso(nome)); Comando(ComandoSalvaConNome, false); }
        public void ComandoChiudiFile() { var doc = Attivo(); Comando(ComandoChiudi, true); doc.Close(); Comando(ComandoChiudi, false); }
        public void ComandoStampaFile() { var doc = Attivo(); Comando(ComandoStampa, true); doc.PrintOut(); Comando(ComandoStampa, false); }

        public void ComandoAttiva(string nome)
        {
            var percorso = Percorso(nome);
            var doc = Aperti.First(d => string.Equals(d.FullName, percorso, StringComparison.OrdinalIgnoreCase) || string.Equals(d.Name, nome, StringComparison.OrdinalIgnoreCase));
            // The window comes to the front first; the command then runs in it, as the CAD's
            // commands run in the active window.
            Attiva(doc);
            Comando(ComandoFinestra, true);
            Comando(ComandoFinestra, false);
        }

        // Selects the n-th component of the active assembly, or the feature or component so named;
        // several, comma-separated, are selected together (Ctrl+click).
        public void ComandoSeleziona(string chi)
        {
            var doc = Attivo();
            if (chi == "") { doc.Selezione.RemoveAll(); return; }
            List<OggettoAttributi> elenco = doc is DocAssieme a ? a.Componenti.Elenco.Cast<OggettoAttributi>().ToList() : doc.Caratteristiche.Elenco.Cast<OggettoAttributi>().ToList();
            var oggetti = chi.Split(',').Select(c => int.TryParse(c, out int n) ? elenco.ElementAtOrDefault(n - 1) : elenco.FirstOrDefault(o => o.Name == c)).ToList();
            if (oggetti.Contains(null)) throw new ArgumentException("nessun componente o caratteristica " + chi + " in " + doc.Name);
            doc.Selezione.RemoveAll();
            foreach (var oggetto in oggetti) doc.Selezione.Add(oggetto);
        }

        // After quitting, the session's objects answer as a server that is gone.
        public void Esci()
        {
            BeforeQuit?.Invoke();
            foreach (var doc in Aperti.ToList()) Chiudi(doc);
            Ponte.Disconnesso = true;
        }

        public event ISEApplicationEvents_AfterActiveDocumentChangeEventHandler AfterActiveDocumentChange;
        public event ISEApplicationEvents_AfterCommandRunEventHandler AfterCommandRun;
        public event ISEApplicationEvents_AfterDocumentOpenEventHandler AfterDocumentOpen;
        public event ISEApplicationEvents_AfterDocumentPrintEventHandler AfterDocumentPrint;
        public event ISEApplicationEvents_AfterDocumentSaveEventHandler AfterDocumentSave;
        public event ISEApplicationEvents_AfterEnvironmentActivateEventHandler AfterEnvironmentActivate;
        public event ISEApplicationEvents_AfterNewDocumentOpenEventHandler AfterNewDocumentOpen;
        public event ISEApplicationEvents_AfterNewWindowEventHandler AfterNewWindow;
        public event ISEApplicationEvents_AfterWindowActivateEventHandler AfterWindowActivate;
        public event ISEApplicationEvents_BeforeCommandRunEventHandler BeforeCommandRun;
        public event ISEApplicationEvents_BeforeDocumentCloseEventHandler BeforeDocumentClose;
        public event ISEApplicationEvents_BeforeDocumentPrintEventHandler BeforeDocumentPrint;
        public event ISEApplicationEvents_BeforeDocumentSaveEventHandler BeforeDocumentSave;
        public event ISEApplicationEvents_BeforeEnvironmentDeactivateEventHandler BeforeEnvironmentDeactivate;
        public event ISEApplicationEvents_BeforeQuitEventHandler BeforeQuit;
        public event ISEApplicationEvents_BeforeWindowDeactivateEventHandler BeforeWindowDeactivate;
    }

    public class Documenti : Oggetto, Documents, IEnumerable
    {
        readonly Sessione sessione;

        public Documenti(Sessione sessione) { this.sessione = sessione; }

        public int Count => sessione.Aperti.Count;
        public object Item(object Index) => sessione.Aperti[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => sessione.Aperti.ToList().GetEnumerator();

        // The other arguments (an alternate path, the revision rule, ...) have no effect here.
        public object Open(string Filename, object DocRelationAutoServer = null, object AltPath = null, object RecognizeFeatures = null, object RevisionRule = null, object StopFileOpen = null) => sessione.Apri(Filename);
    }
}
