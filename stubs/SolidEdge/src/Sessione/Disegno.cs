/*
 * Stand-in for the CAD application's drawings (not product code): the drawing document, its links
 * to the models it shows ([ModelLinks]) and its sheets ([Sheets]: name;width;height;views;layers,
 * a layer marked * holds something, one marked - is hidden). Each sheet has a background with the
 * sheet size, its layers, its drawing views and the balloons placed on it while the document is
 * open; a print records the sheets printed and the balloons' text on them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SolidEdgeDraft;
using SolidEdgeFramework;
using SolidEdgeFrameworkSupport;

namespace SessioneSE
{
    public class DocDisegno : DocumentoSE, DraftDocument
    {
        List<Foglio> fogli;
        int attivo;

        public DocDisegno(Sessione sessione, string percorso) : base(sessione, percorso) { }

        internal override void Ricarica()
        {
            base.Ricarica();
            var righe = File.Righe("Sheets");
            if (righe.Count == 0) righe.Add("Foglio1;0.297;0.21;1;");
            fogli = righe.Select((r, i) => new Foglio(this, righe, i)).ToList();
            attivo = 0;
        }

        public override DocumentTypeConstants Type => DocumentTypeConstants.igDraftDocument;
        internal override string Ambiente => "Disegno";
        SummaryInfo DraftDocument.SummaryInfo => (SummaryInfo)SummaryInfo;

        internal List<Foglio> Fogli => fogli;
        internal void Attiva(Foglio foglio) => attivo = fogli.IndexOf(foglio);

        public ModelLinks ModelLinks => new Collegamenti(this);
        public Sheet ActiveSheet => fogli[attivo];
        public Section ActiveSection => new Sezione(this);
        public Sections Sections => new Sezione(this);
        public Sheets Sheets => new Sezione(this);

        protected override string CosaStampa(string foglio)
        {
            var stampati = int.TryParse(foglio, out int n) ? fogli.Where(f => f.Number == n) : fogli;
            return " fogli=" + string.Join(",", stampati.Select(f => f.Number)) + string.Concat(stampati.SelectMany(f => f.Palloncini).Select(p => " nota=\"" + p.Testo + "\""));
        }
    }

    public class Collegamenti : Oggetto, ModelLinks
    {
        readonly DocDisegno doc;

        public Collegamenti(DocDisegno doc) { this.doc = doc; }

        public int Count => doc.File.Righe("ModelLinks").Count;
        public ModelLink Item(object Index) => new Collegamento(doc, Convert.ToInt32(Index) - 1);
    }

    public class Collegamento : Oggetto, ModelLink
    {
        readonly DocDisegno doc;
        readonly int indice;

        public Collegamento(DocDisegno doc, int indice)
        {
            if (indice < 0 || indice >= doc.File.Righe("ModelLinks").Count) throw new COMException("Indice non valido", unchecked((int)0x8002000B));
            this.doc = doc;
            this.indice = indice;
        }

        public string FileName => FileCAD.Risolvi(doc.Path, doc.File.Righe("ModelLinks")[indice]);
        public dynamic ModelDocument => doc.Sessione.Carica(FileName);
        public ModelNodes ModelNodes => new Nodi(ModelDocument as DocAssieme);

        public void ChangeSource(string NewSource)
        {
            var nuovo = FileCAD.Risolvi(doc.Path, NewSource);
            if (!System.IO.File.Exists(nuovo)) throw new COMException("File non trovato: " + nuovo, unchecked((int)0x80030002));
            doc.File.Righe("ModelLinks")[indice] = nuovo;
            doc.Modificato();
        }
    }

    // The components (at every level) of a linked assembly; none for a part.
    public class Nodi : Oggetto, ModelNodes
    {
        readonly List<Nodo> nodi = new List<Nodo>();

        public Nodi(DocAssieme assieme)
        {
            if (assieme != null) Aggiungi(assieme.Componenti);
        }

        void Aggiungi(Occorrenze componenti)
        {
            foreach (var o in componenti.Elenco)
            {
                nodi.Add(new Nodo(o.OccurrenceFileName));
                if (o.Subassembly) Aggiungi(((DocAssieme)o.PartDocument).Componenti);
            }
        }

        public int Count => nodi.Count;
        public dynamic Item(object Index) => nodi[Convert.ToInt32(Index) - 1];
    }

    public class Nodo : Oggetto
    {
        public Nodo(string file) { FileName = file; }

        public string FileName { get; }
    }

    // The drawing's one section, as the working section, the active one and the list of sheets.
    public class Sezione : Oggetto, Section, Sections, SectionSheets, Sheets
    {
        readonly DocDisegno doc;

        public Sezione(DocDisegno doc) { this.doc = doc; }

        public Section WorkingSection => this;
        SectionSheets Section.Sheets => this;
        public int Count => doc.Fogli.Count;
        public Sheet Item(object Index) => doc.Fogli[Convert.ToInt32(Index) - 1];
    }

    public class Foglio : Oggetto, Sheet, SheetSetup
    {
        readonly DocDisegno doc;
        readonly List<string> righe;
        readonly int indice;
        internal List<Palloncino> Palloncini { get; } = new List<Palloncino>();

        public Foglio(DocDisegno doc, List<string> righe, int indice) { this.doc = doc; this.righe = righe; this.indice = indice; }

        internal string[] Campi
        {
            get { var c = righe[indice].Split(';').Select(x => x.Trim()).ToList(); while (c.Count < 5) c.Add(""); return c.ToArray(); }
            set { righe[indice] = string.Join(";", value); doc.Modificato(); }
        }

        public string Name => Campi[0];
        public int Number => indice + 1;
        public double SheetWidth => double.Parse(Campi[1], CultureInfo.InvariantCulture);
        public double SheetHeight => double.Parse(Campi[2], CultureInfo.InvariantCulture);
        public Sheet Background => this;
        public SheetSetup SheetSetup => this;
        public Layers Layers => new Livelli(this);
        public object Balloons => new ElencoPalloncini(this);
        public DrawingViews DrawingViews => new VisteDisegno(int.TryParse(Campi[3], out int n) ? n : 0);

        public void Activate() => doc.Attiva(this);
    }

    public class Livelli : Oggetto, Layers
    {
        readonly Foglio foglio;

        public Livelli(Foglio foglio) { this.foglio = foglio; }

        public Layer Item(object Index)
        {
            var nomi = foglio.Campi[4].Split(',').Select(x => x.Trim()).Where(x => x != "").ToList();
            int i = nomi.FindIndex(n => string.Equals(n.Trim('-', '*'), Convert.ToString(Index), StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new COMException("Livello assente: " + Index, unchecked((int)0x80020006));
            return new Livello(foglio, i);
        }
    }

    public class Livello : Oggetto, Layer
    {
        readonly Foglio foglio;
        readonly int indice;

        public Livello(Foglio foglio, int indice) { this.foglio = foglio; this.indice = indice; }

        string Testo => foglio.Campi[4].Split(',').Select(x => x.Trim()).Where(x => x != "").ElementAt(indice);
        public string Name => Testo.Trim('-', '*');
        public bool IsEmpty => !Testo.EndsWith("*");
        public bool IsShownInContext(Sheet Sheet) => !Testo.StartsWith("-");

        public bool Show
        {
            set
            {
                var campi = foglio.Campi;
                var nomi = campi[4].Split(',').Select(x => x.Trim()).Where(x => x != "").ToList();
                nomi[indice] = (value ? "" : "-") + Testo.TrimStart('-');
                campi[4] = string.Join(",", nomi);
                foglio.Campi = campi;
            }
        }
    }

    public class VisteDisegno : Oggetto, DrawingViews
    {
        readonly int numero;

        public VisteDisegno(int numero) { this.numero = numero; }

        public int Count => numero;
        public DrawingView Item(object Index) => Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= numero ? new VistaDisegno() : throw new COMException("Indice non valido", unchecked((int)0x8002000B));
    }

    // A drawing view is drawn from its model when updated: there is nothing to redraw here.
    public class VistaDisegno : Oggetto, DrawingView
    {
        public void ForceUpdate() { }
        public void Update() { }
    }

    public class ElencoPalloncini : Oggetto, Balloons
    {
        readonly Foglio foglio;

        public ElencoPalloncini(Foglio foglio) { this.foglio = foglio; }

        public Balloon Add(double x1, double y1, double z1)
        {
            // The position given by x1, y1 and z1 is ignored in this stub; the balloon is only
            // added to the sheet's list, where the application places it at that point on the
            // sheet.
            var palloncino = new Palloncino(foglio);
            foglio.Palloncini.Add(palloncino);
            return palloncino;
        }
    }

    public class Palloncino : Oggetto, Balloon, BalloonStyle
    {
        readonly Foglio foglio;

        public Palloncino(Foglio foglio) { this.foglio = foglio; }

        internal string Testo { get; private set; } = "";
        public string BalloonText { set => Testo = value; }
        /// <summary>
        /// Only the text is kept in this stub: size, break line, callout, leader, rotation, text
        /// scale, terminator type and terminator are dropped, while the application draws the
        /// balloon with them.
        /// </summary>
        public int BalloonSize { set { } }
        public bool BreakLine { set { } }
        public int Callout { set { } }
        public bool Leader { set { } }
        public double RotationAngle { set { } }
        public double TextScale { set { } }
        public BalloonStyle Style => this;
        public DimTermTypeConstants TerminatorType { set { } }
        public void SetTerminator(Balloon Object, int x, int y, int z, bool Key) { }
        public void Delete() => foglio.Palloncini.Remove(this);
    }
}
