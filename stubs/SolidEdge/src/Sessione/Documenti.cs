/*
 * Stand-in for the CAD application's documents (not product code): a part, sheet metal, assembly
 * or drawing held in a FileCAD file. The document reads its file when it is loaded, keeps the
 * changes (properties, variables, attributes, relations, links, flat patterns) in memory and marks
 * itself dirty, and writes the file on Save or SaveAs. SaveAs or SaveCopyAs to a file of another
 * kind is an export: the target file is written with a first line saying what it is, then the
 * document's content. Its windows, selection, property sets and document events are here too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SolidEdgeFramework;

namespace SessioneSE
{
    public abstract class DocumentoSE : Oggetto, SolidEdgeDocument, ISEDocumentEvents_Event
    {
        string percorso;
        bool dirty;
        InsiemiDoc insiemi;
        Variabili variabili;

        internal Sessione Sessione { get; }
        internal FileCAD File { get; private set; }
        internal List<Finestra> Finestre { get; } = new List<Finestra>();
        internal Selezione Selezione { get; }
        internal Caratteristiche Caratteristiche { get; private set; }

        protected DocumentoSE(Sessione sessione, string percorso)
        {
            Sessione = sessione;
            this.percorso = percorso;
            Selezione = new Selezione(this);
            Ricarica();
        }

        // Back to the file on disk, as a document loaded anew.
        internal virtual void Ricarica()
        {
            File = FileCAD.Leggi(percorso);
            insiemi = new InsiemiDoc(this);
            variabili = new Variabili(this);
            Caratteristiche = new Caratteristiche(this);
            dirty = false;
        }

        public abstract DocumentTypeConstants Type { get; }
        internal abstract string Ambiente { get; }

        public string FullName => percorso;
        public string Name => System.IO.Path.GetFileName(percorso);
        public string Path => System.IO.Path.GetDirectoryName(percorso);
        public bool Dirty => dirty;
        internal void Modificato() => dirty = true;

        public dynamic Properties => insiemi;
        public object SummaryInfo => new Riepilogo(File);
        public dynamic Status => Valore("ExtendedSummaryInformation", "Status");
        public object Variables => variabili;
        public UnitsOfMeasure UnitsOfMeasure => new Unita();
        public SelectSet SelectSet => Selezione;
        public Windows Windows => new Finestre(Sessione, this);
        public object DocumentEvents => this;

        public bool HardwareFile
        {
            get => File.Righe("Documento").Contains("HardwareFile");
            set { File.Righe("Documento").Remove("HardwareFile"); if (value) File.Righe("Documento").Add("HardwareFile"); Modificato(); }
        }

        internal object Valore(string insieme, string nome) => File.Proprieta[insieme].First(v => v.Nome == nome).Valore;

        internal Finestra NuovaFinestra()
        {
            var finestra = Type == DocumentTypeConstants.igDraftDocument ? new FinestraFoglio(this) : new Finestra(this);
            Finestre.Add(finestra);
            return finestra;
        }

        public void Activate() => Sessione.Attiva(this);
        public void Close() => Sessione.Chiudi(this);
        public void Close(object SaveChanges, object FileName = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool salva && salva) Save();
            Close();
        }

        // The model is recomputed from its variables and relations: nothing else depends on them.
        public void Recompute() { }

        public void Save()
        {
            BeforeSave?.Invoke();
            Sessione.Salvato(this, true);
            Scrivi(percorso);
            dirty = false;
            AfterSave?.Invoke();
            Sessione.Salvato(this, false);
        }

        public void SaveAs(string NewName, object ReplaceExisting = null, object UseDefaults = null)
        {
            var nuovo = System.IO.Path.GetFullPath(NewName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            if (!StessoTipo(nuovo)) { Esporta(nuovo); return; }
            var vecchio = percorso;
            percorso = nuovo;
            Sessione.Rinomina(this, vecchio);
            Save();
        }

        public void SaveCopyAs(string NewName)
        {
            var nuovo = System.IO.Path.GetFullPath(NewName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            if (StessoTipo(nuovo)) Scrivi(nuovo);
            else Esporta(nuovo);
        }

        bool StessoTipo(string nome) => string.Equals(System.IO.Path.GetExtension(nome), System.IO.Path.GetExtension(percorso), StringComparison.OrdinalIgnoreCase);

        protected virtual void Scrivi(string nome)
        {
            File.Proprieta["SummaryInformation"].First(v => v.Nome == "Data ultimo salvataggio").Valore = DateTime.Now;
            File.Scrivi(nome);
        }

        internal void Esporta(string nome)
        {
            var temp = System.IO.Path.GetTempFileName();
            File.Scrivi(temp);
            System.IO.File.WriteAllText(nome, "; " + System.IO.Path.GetExtension(nome).TrimStart('.').ToUpperInvariant() + " di " + percorso + Environment.NewLine + System.IO.File.ReadAllText(temp));
            System.IO.File.Delete(temp);
        }

        // A print goes to the session's record: the printer, the copies and what was printed.
        public void PrintOut(object Printer = null, object NumCopies = null, object Orientation = null, object PaperSize = null, object Scale = null, object Option6 = null, object Option7 = null, object PrintRange = null, object Sheets = null, object ColorAsBlack = null, object Option11 = null)
        {
            Sessione.Stampato(this, true);
            Sessione.Registro.WriteLine("stampa " + percorso + " stampante=" + (Printer ?? "predefinita") + " copie=" + (NumCopies ?? 1) + CosaStampa(Sheets as string));
            Sessione.Stampato(this, false);
        }

        protected virtual string CosaStampa(string fogli) => "";

        internal virtual void AlloraChiude() => BeforeClose?.Invoke();

        internal void SelezioneCambiata() => SelectSetChanged?.Invoke(Ponte.Guscio(Selezione));

        public event ISEDocumentEvents_AfterSaveEventHandler AfterSave;
        public event ISEDocumentEvents_BeforeCloseEventHandler BeforeClose;
        public event ISEDocumentEvents_BeforeSaveEventHandler BeforeSave;
        public event ISEDocumentEvents_SelectSetChangedEventHandler SelectSetChanged;
    }

    // The document's property sets, 1-based, by number or by name.
    public class InsiemiDoc : Oggetto, PropertySets, IEnumerable
    {
        readonly DocumentoSE doc;
        readonly InsiemeDoc[] insiemi;

        public InsiemiDoc(DocumentoSE doc)
        {
            this.doc = doc;
            insiemi = FileCAD.Insiemi.Select(n => new InsiemeDoc(doc, n)).ToArray();
        }

        public int Count => insiemi.Length;
        public Properties Item(object Index) => Index is string nome
            ? insiemi.FirstOrDefault(i => string.Equals(i.Name, nome, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("Insieme sconosciuto: " + nome, unchecked((int)0x80020006))
            : insiemi[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => insiemi.GetEnumerator();
    }

    public class InsiemeDoc : Oggetto, Properties
    {
        readonly DocumentoSE doc;
        readonly Dictionary<Voce, VoceDoc> voci = new Dictionary<Voce, VoceDoc>();

        public InsiemeDoc(DocumentoSE doc, string nome) { this.doc = doc; Name = nome; }

        public string Name { get; }
        List<Voce> Elenco => doc.File.Proprieta[Name];
        VoceDoc Di(Voce v) => voci.TryGetValue(v, out var d) ? d : voci[v] = new VoceDoc(doc, Elenco, v);

        public int Count => Elenco.Count;
        public Property Item(object Index) => Di(Index is string nome
            ? Elenco.FirstOrDefault(v => string.Equals(v.Nome, nome, StringComparison.OrdinalIgnoreCase)) ?? throw new COMException("Proprietà sconosciuta: " + nome, unchecked((int)0x80020006))
            : Elenco[Convert.ToInt32(Index) - 1]);

        public Property Add(string Name, object Value)
        {
            if (Elenco.Any(v => string.Equals(v.Nome, Name, StringComparison.OrdinalIgnoreCase))) throw new COMException("Proprietà già presente: " + Name, unchecked((int)0x80070050));
            var voce = new Voce(Name, Value);
            Elenco.Add(voce);
            doc.Modificato();
            return Di(voce);
        }

        public IEnumerator GetEnumerator()
        {
            var proprieta = new List<Property>();
            foreach (var v in Elenco) proprieta.Add(Di(v));
            return proprieta.GetEnumerator();
        }
    }

    public class VoceDoc : Oggetto, Property
    {
        readonly DocumentoSE doc;
        readonly List<Voce> elenco;
        readonly Voce voce;

        public VoceDoc(DocumentoSE doc, List<Voce> elenco, Voce voce) { this.doc = doc; this.elenco = elenco; this.voce = voce; }

        public string Name => voce.Nome;
        public int Type => voce.Tipo;
        public dynamic Value
        {
            get => voce.Valore;
            set
            {
                // A standard property keeps its kind (a date stays a date); a custom one takes the value's.
                voce.Valore = voce.Valore is string || value == null || elenco == doc.File.Proprieta["Custom"] ? value ?? "" : Dispatch.Converti(value, voce.Valore.GetType());
                doc.Modificato();
            }
        }

        public void Delete()
        {
            if (elenco != doc.File.Proprieta["Custom"]) throw new COMException("Proprietà standard: " + voce.Nome, unchecked((int)0x80070005));
            elenco.Remove(voce);
            doc.Modificato();
        }
    }

    public class Riepilogo : Oggetto, SummaryInfo
    {
        readonly FileCAD file;

        public Riepilogo(FileCAD file) { this.file = file; }

        string V(string insieme, string nome) => Convert.ToString(file.Proprieta[insieme].First(v => v.Nome == nome).Valore);

        public string Author => V("SummaryInformation", "Autore");
        public string Category => V("DocumentSummaryInformation", "Categoria");
        public string Comments => V("SummaryInformation", "Commenti");
        public string Company => V("DocumentSummaryInformation", "Azienda");
        public string DocumentNumber => V("ProjectInformation", "Document Number");
        public string Keywords => V("SummaryInformation", "Parole chiave");
        public string Manager => V("DocumentSummaryInformation", "Manager");
        public string ProjectName => V("ProjectInformation", "Project Name");
        public string RevisionNumber => V("ProjectInformation", "Revision");
        public string Subject => V("SummaryInformation", "Oggetto");
        public string Title => V("SummaryInformation", "Titolo");
    }

    // Lengths are kept in metres and shown in millimetres.
    public class Unita : Oggetto, UnitsOfMeasure
    {
        public object ParseUnit(int UnitType, string ParseString)
        {
            var testo = ParseString.Trim();
            double fattore = UnitType == 1 ? 0.001 : 1;
            if (UnitType == 1 && testo.EndsWith("mm")) testo = testo.Substring(0, testo.Length - 2);
            else if (UnitType == 1 && testo.EndsWith("m")) { testo = testo.Substring(0, testo.Length - 1); fattore = 1; }
            return double.Parse(testo.Trim()) * fattore;
        }
    }

    public class Selezione : Oggetto, SelectSet
    {
        readonly DocumentoSE doc;
        readonly List<object> oggetti = new List<object>();

        public Selezione(DocumentoSE doc) { this.doc = doc; }

        public int Count => oggetti.Count;
        public dynamic Item(object Index) => oggetti[Convert.ToInt32(Index) - 1];
        public void Add(object Dispatch) { oggetti.Add(Dispatch); doc.SelezioneCambiata(); }
        public void Remove(object Index) { oggetti.RemoveAt(Convert.ToInt32(Index) - 1); doc.SelezioneCambiata(); }
        public void RemoveAll() { oggetti.Clear(); doc.SelezioneCambiata(); }
    }

    public class Finestra : Oggetto, Window
    {
        protected readonly DocumentoSE Doc;
        string caption;

        public Finestra(DocumentoSE doc) { Doc = doc; }

        public string Caption { get => caption ?? Doc.Name; set => caption = value; }
        public dynamic Parent => Doc;
        /// <summary>
        /// The size is fixed at 800 by 600 in this stub, and the usable area is that size less a
        /// fixed margin, where the application reports the window's actual size.
        /// </summary>
        public int Width => 800;
        public int Height => 600;
        public int UsableWidth => Width - 20;
        public int UsableHeight => Height - 40;
        public bool Visible { get; set; } = true;
        public View View => new Vista(Doc);
    }

    public class FinestraFoglio : Finestra, SolidEdgeDraft.SheetWindow
    {
        public FinestraFoglio(DocumentoSE doc) : base(doc) { }

        public bool DisplayBackgroundSheetTabs { get; set; }

        /// <summary>
        /// Resolution, colour depth and image quality are ignored in this stub; only the width, the
        /// height and the file's extension shape the image written.
        /// </summary>
        public void SaveAsImage(string Filename, int Width, int Height, double Resolution, int ColorDepth, SeImageQualityType ImageQuality) =>
            Vista.Immagine(Doc, Filename, Width, Height);
    }

    public class Vista : Oggetto, View
    {
        readonly DocumentoSE doc;

        public Vista(DocumentoSE doc) { this.doc = doc; }

        public void SaveAsImage(string Filename, int Width, int Height, object AltViewStyle, double Resolution, int ColorDepth, SeImageQualityType ImageQuality) =>
            Immagine(doc, Filename, Width, Height);

        // The view is drawn as a white image with the document's name on it.
        internal static void Immagine(DocumentoSE doc, string nome, int larghezza, int altezza)
        {
            using (var immagine = new Bitmap(Math.Max(larghezza, 1), Math.Max(altezza, 1)))
            {
                using (var g = Graphics.FromImage(immagine))
                {
                    g.Clear(Color.White);
                    g.DrawString(doc.Name, SystemFonts.DefaultFont, Brushes.Black, 4, 4);
                }
                var estensione = System.IO.Path.GetExtension(nome).ToLowerInvariant();
                immagine.Save(nome, estensione == ".png" ? ImageFormat.Png : estensione == ".bmp" ? ImageFormat.Bmp : estensione == ".tif" || estensione == ".tiff" ? ImageFormat.Tiff : ImageFormat.Jpeg);
            }
        }
    }

    public class Finestre : Oggetto, Windows
    {
        readonly Sessione sessione;
        readonly DocumentoSE doc;

        // The windows of a document, or (doc null) all the session's windows.
        public Finestre(Sessione sessione, DocumentoSE doc) { this.sessione = sessione; this.doc = doc; }

        List<Finestra> Elenco() => doc != null ? doc.Finestre : sessione.Aperti.SelectMany(d => d.Finestre).ToList();
        public SolidEdgeFramework.Application Application => sessione;
        public int Count => Elenco().Count;
        public object Item(object Index) => Elenco()[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => Elenco().GetEnumerator();
    }
}
