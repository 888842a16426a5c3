/*
 * Stand-in for the CAD application's assemblies (not product code): the assembly document, its
 * components (occurrences) from the [Occurrences] section, the components of a subassembly reached
 * through its occurrence, and the relations between components from [Relations]. An occurrence's
 * parent is the collection it belongs to; it is itself the collection of its subassembly's
 * components. The assembly solves when no relation that is not suppressed is unsolved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using SolidEdgeAssembly;
using SolidEdgeConstants;
using DocumentTypeConstants = SolidEdgeFramework.DocumentTypeConstants;
using SolidEdgeFramework;

namespace SessioneSE
{
    public class DocAssieme : DocumentoSE, AssemblyDocument
    {
        Occorrenze componenti;

        public DocAssieme(Sessione sessione, string percorso) : base(sessione, percorso) { }

        internal override void Ricarica()
        {
            base.Ricarica();
            componenti = null;
        }

        public override DocumentTypeConstants Type => DocumentTypeConstants.igAssemblyDocument;
        internal override string Ambiente => "Assieme";

        internal Occorrenze Componenti => componenti ?? (componenti = new Occorrenze(this, this, null));
        public Occurrences Occurrences => Componenti;
        public Relazioni Relations3d => new Relazioni(this, null);

        // The pathfinder pane and the links between documents are kept up to date as they change.
        public void UpdatePathfinder(AssemblyPathfinderUpdateConstants UpdateType) { }
        public InterDocumentUpdate InterDocumentUpdate => new AggiornamentoDoc();

        public void _VtblGap1_1() { }
        public void _VtblGap2_16() { }
        public void _VtblGap3_45() { }
        public void _VtblGap4_86() { }
        public void _VtblGap5_32() { }
    }

    public class AggiornamentoDoc : Oggetto, InterDocumentUpdate
    {
        public void Update(int Mode) { }
    }

    // The components listed in an assembly's file: the top level of an assembly (padre null), or
    // those of the subassembly that an occurrence stands for.
    public class Occorrenze : Oggetto, Occurrences
    {
        internal List<Occorrenza> Elenco { get; } = new List<Occorrenza>();

        internal Occorrenze(DocAssieme radice, DocAssieme assieme, Occorrenza padre)
        {
            var cartella = Path.GetDirectoryName(assieme.FullName);
            var righe = assieme.File.Righe("Occurrences");
            for (int i = 0; i < righe.Count; i++)
            {
                var campi = righe[i].Split(';').Select(c => c.Trim()).ToArray();
                var file = FileCAD.Risolvi(cartella, campi[0]);
                int copia = Elenco.Count(o => string.Equals(o.OccurrenceFileName, file, StringComparison.OrdinalIgnoreCase)) + 1;
                Elenco.Add(new Occorrenza(radice, this, padre == null ? assieme : null, i, file, campi.Skip(1).ToArray(), copia));
            }
        }

        public int Count => Elenco.Count;
        public Occurrence Item(object Index) => Elenco[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => Elenco.ToList().GetEnumerator();

        public void _VtblGap1_1() { }
        public void _VtblGap2_1() { }
    }

    public class Occorrenza : OggettoAttributi, Occurrence
    {
        readonly DocAssieme radice;
        readonly Occorrenze collezione;
        readonly DocAssieme assieme;
        readonly int riga;
        readonly string[] opzioni;
        readonly int copia;
        Occorrenze figli;

        internal Occorrenza(DocAssieme radice, Occorrenze collezione, DocAssieme assieme, int riga, string file, string[] opzioni, int copia)
        {
            this.radice = radice;
            this.collezione = collezione;
            this.assieme = assieme;
            this.riga = riga;
            this.opzioni = opzioni;
            this.copia = copia;
            OccurrenceFileName = file;
        }

        internal override DocumentoSE Proprietario => radice;
        public override string Name => Path.GetFileName(OccurrenceFileName) + ":" + copia;
        internal int Numero => riga + 1;
        internal bool Principale => assieme != null;

        public string OccurrenceFileName { get; }
        public string PartFileName => OccurrenceFileName;
        public object OccurrenceDocument => Documento;
        public object PartDocument => Documento;
        DocumentoSE Documento => radice.Sessione.Carica(OccurrenceFileName);
        public bool Subassembly => string.Equals(Path.GetExtension(OccurrenceFileName), ".asm", StringComparison.OrdinalIgnoreCase);
        public bool IsPatternItem => opzioni.Contains("pattern", StringComparer.OrdinalIgnoreCase);

        public bool IncludeInBom
        {
            get => !opzioni.Contains("nobom", StringComparer.OrdinalIgnoreCase);
            // Setting the flag throws in this stub, while in the application an occurrence's
            // inclusion in the bill of materials can be changed through this property.
            set => throw new COMException("Non modificabile qui", unchecked((int)0x80004001));
        }

        public dynamic Parent => collezione;

        // As the collection of the subassembly's components.
        Occorrenze Figli => figli ?? (figli = Subassembly ? new Occorrenze(radice, (DocAssieme)Documento, this) : null);
        public int Count => Figli?.Count ?? 0;
        public dynamic Item(object Index) => (Figli ?? throw new COMException("Non è un sottoassieme", unchecked((int)0x8002000B))).Item(Index);

        public Relazioni Relations3d => Principale ? new Relazioni(assieme, this) : new Relazioni(null, this);

        public void Select(bool Replace)
        {
            if (Replace) radice.Selezione.RemoveAll();
            radice.Selezione.Add(this);
        }

        public void _VtblGap1_6() { }
        public void _VtblGap2_2() { }
        public void _VtblGap3_5() { }
        public void _VtblGap4_12() { }
        public void _VtblGap5_16() { }
        public void _VtblGap6_47() { }
    }

    // The relations of an assembly, or those that involve one of its components.
    public class Relazioni : Oggetto
    {
        readonly List<Relazione> elenco = new List<Relazione>();

        internal Relazioni(DocAssieme assieme, Occorrenza occorrenza)
        {
            if (assieme == null) return;
            var righe = assieme.File.Righe("Relations");
            for (int i = 0; i < righe.Count; i++)
            {
                var relazione = new Relazione(assieme, righe, i);
                if (occorrenza == null || relazione.Coinvolge(occorrenza)) elenco.Add(relazione);
            }
        }

        public int Count => elenco.Count;
        public Relazione Item(object Index) => elenco[Convert.ToInt32(Index) - 1];
    }

    // A line of [Relations]: Type;occurrence;occurrence;flags (unsolved, suppressed, parallel,
    // aligned), the occurrences by their number in [Occurrences].
    public class Relazione : Oggetto
    {
        readonly DocAssieme assieme;
        readonly List<string> righe;
        readonly int indice;

        internal Relazione(DocAssieme assieme, List<string> righe, int indice) { this.assieme = assieme; this.righe = righe; this.indice = indice; }

        string[] Campi => righe[indice].Split(';').Select(c => c.Trim()).ToArray();
        bool Ha(string opzione) => Campi.Skip(3).Contains(opzione, StringComparer.OrdinalIgnoreCase);
        Occorrenza Componente(int campo) => Campi.Length > campo && int.TryParse(Campi[campo], out int n) ? assieme.Componenti.Elenco[n - 1] : null;
        internal bool Coinvolge(Occorrenza o) => Componente(1) == o || Componente(2) == o;

        public ObjectType Type => (ObjectType)Enum.Parse(typeof(ObjectType), "ig" + Campi[0] + "Relation3d", true);
        public int Status => Ha("unsolved") ? (int)Relation3dStatusConstants.igRelation3dStatusUnsolved : (int)Relation3dStatusConstants.igRelation3dStatusSolved;
        public bool NormalsAligned => Ha("aligned");
        public object Occurrence => Componente(1);
        public object Occurrence1 => Componente(1);
        public object Occurrence2 => Componente(2);

        // Only a parallel axial relation has an offset.
        public bool FixedParallelOffset => Ha("parallel") ? true : throw new COMException("La relazione non ha un offset", unchecked((int)0x80020006));

        public bool Suppress
        {
            get => Ha("suppressed");
            set
            {
                if (value == Suppress) return;
                var campi = Campi.ToList();
                while (campi.Count < 3) campi.Add("");
                if (value) campi.Add("suppressed");
                else campi.RemoveAll(c => c.Equals("suppressed", StringComparison.OrdinalIgnoreCase));
                righe[indice] = string.Join(";", campi);
                assieme.Modificato();
            }
        }
    }
}
