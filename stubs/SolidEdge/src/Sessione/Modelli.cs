/*
 * Stand-in for the CAD application's models (not product code): the part and sheet-metal
 * documents with their variables and dimensions, their feature list, the attribute sets that any
 * feature or component carries, and a sheet metal's flat patterns with the geometry that a flat
 * pattern is made from. Each object reads and writes its line of the document's FileCAD sections
 * (see FileCAD.cs), so a change reaches the file when the document is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using SolidEdgeConstants;
using DocumentTypeConstants = SolidEdgeFramework.DocumentTypeConstants;
using SolidEdgeFramework;
using SolidEdgeGeometry;
using SolidEdgePart;

namespace SessioneSE
{
    public class DocParte : DocumentoSE, PartDocument
    {
        public DocParte(Sessione sessione, string percorso) : base(sessione, percorso) { }

        public override DocumentTypeConstants Type => DocumentTypeConstants.igPartDocument;
        internal override string Ambiente => "Parte";
        public EdgebarFeatures DesignEdgebarFeatures => Caratteristiche;
    }

    public class DocLamiera : DocumentoSE, SheetMetalDocument
    {
        public DocLamiera(Sessione sessione, string percorso) : base(sessione, percorso) { }

        public override DocumentTypeConstants Type => DocumentTypeConstants.igSheetMetalDocument;
        internal override string Ambiente => "Lamiera";
        public EdgebarFeatures DesignEdgebarFeatures => Caratteristiche;
        public FlatPatternModels FlatPatternModels => new ModelliSviluppo(this);
        public Models Models => new Modelli(this);
    }

    // A line of a section: "Nome[:tipo]=valore;opzione;chiave=valore..."
    class Riga
    {
        readonly List<string> righe;
        readonly int indice;

        public Riga(List<string> righe, int indice) { this.righe = righe; this.indice = indice; }

        string[] Campi => righe[indice].Split(';');
        string Testa => Campi[0];
        public string Nome => Testa.Split('=')[0].Split(':')[0].Trim();
        public string Tipo => Testa.Split('=')[0].Contains(":") ? Testa.Split('=')[0].Split(':')[1].Trim().ToLowerInvariant() : "";
        public string Valore => Testa.Contains("=") ? Testa.Substring(Testa.IndexOf('=') + 1).Trim() : "";
        public bool Ha(string opzione) => Campi.Skip(1).Any(c => c.Trim().Equals(opzione, StringComparison.OrdinalIgnoreCase));
        public string Opzione(string chiave) => Campi.Skip(1).Select(c => c.Trim()).Where(c => c.StartsWith(chiave + "=", StringComparison.OrdinalIgnoreCase)).Select(c => c.Substring(chiave.Length + 1)).FirstOrDefault();

        public void CambiaValore(string valore)
        {
            var campi = Campi;
            campi[0] = Testa.Split('=')[0] + "=" + valore;
            righe[indice] = string.Join(";", campi);
        }
    }

    // A variable (Name=value) or a dimension (Name:dim=value) of the [Variables] section; Name:supp
    // is a suppression variable. Options: formula=..., ro (read-only), hidden (not exposed),
    // units=N (1 is a length, in metres).
    public class Variabile : Oggetto, variable, SolidEdgeFrameworkSupport.Dimension
    {
        readonly DocumentoSE doc;
        readonly Riga riga;

        internal Variabile(DocumentoSE doc, Riga riga) { this.doc = doc; this.riga = riga; }

        public ObjectType Type => riga.Tipo == "dim" ? ObjectType.igDimension : ObjectType.igVariable;
        public string Name => riga.Nome;
        public string ExposeName => riga.Nome;
        public int Expose => riga.Ha("hidden") ? 0 : 1;
        public string Formula => riga.Opzione("formula") ?? "";
        public bool IsReadOnly => riga.Ha("ro");
        public bool IsSuppressVariable => riga.Tipo == "supp";
        public int UnitsType => riga.Opzione("units") is string u ? int.Parse(u) : IsSuppressVariable ? 58 : 1;

        public double Value
        {
            get => double.Parse(riga.Valore, CultureInfo.InvariantCulture);
            set
            {
                if (IsReadOnly) throw new COMException("Variabile in sola lettura: " + Name, unchecked((int)0x80070005));
                riga.CambiaValore(value.ToString("R", CultureInfo.InvariantCulture));
                doc.Modificato();
            }
        }
    }

    public class Variabili : Oggetto, Variables
    {
        readonly List<Variabile> elenco = new List<Variabile>();

        public Variabili(DocumentoSE doc)
        {
            var righe = doc.File.Righe("Variables");
            for (int i = 0; i < righe.Count; i++) elenco.Add(new Variabile(doc, new Riga(righe, i)));
        }

        public object Query(string Pattern, VariableNameBy NamedBy, VariableVarType VarType, object CaseInsensitive = null)
        {
            // NamedBy, VarType and CaseInsensitive are ignored in this stub: the pattern is
            // matched against the name only and always case-insensitively, unlike Solid Edge,
            // which also filters by how the name is given and by the kind of variable.
            var filtro = new Regex("^" + Regex.Escape(Pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
            return new ElencoVariabili(elenco.Where(v => filtro.IsMatch(v.Name)).ToList());
        }
    }

    public class ElencoVariabili : Oggetto, VariableList
    {
        readonly List<Variabile> elenco;

        public ElencoVariabili(List<Variabile> elenco) { this.elenco = elenco; }

        public int Count => elenco.Count;
        public object Item(object Index) => elenco[Convert.ToInt32(Index) - 1];
    }

    // Anything that can carry attribute sets; they are kept in the owner document's [Attributes]
    // section as "owner|set|attribute=value" (a set with no attribute yet is "owner|set|").
    public abstract class OggettoAttributi : Oggetto
    {
        internal abstract DocumentoSE Proprietario { get; }
        public abstract string Name { get; }
        public virtual string DisplayName => Name;

        internal List<string> Righe => Proprietario.File.Righe("Attributes");
        internal string Prefisso(string insieme) => Name + "|" + insieme + "|";

        public bool IsAttributeSetPresent(string AttributeSetName)
        {
            var prefisso = Prefisso(AttributeSetName);
            return Righe.Any(r => r.StartsWith(prefisso, StringComparison.OrdinalIgnoreCase));
        }
        public InsiemiAttributi AttributeSets => new InsiemiAttributi(this);
    }

    public class InsiemiAttributi : Oggetto
    {
        readonly OggettoAttributi oggetto;

        public InsiemiAttributi(OggettoAttributi oggetto) { this.oggetto = oggetto; }

        public int Count
        {
            get
            {
                var prefisso = oggetto.Name + "|";
                return oggetto.Righe.Where(r => r.StartsWith(prefisso)).Select(r => r.Split('|')[1]).Distinct().Count();
            }
        }

        public InsiemeAttributi Add(string Name)
        {
            if (!oggetto.IsAttributeSetPresent(Name)) { oggetto.Righe.Add(oggetto.Prefisso(Name)); oggetto.Proprietario.Modificato(); }
            return new InsiemeAttributi(oggetto, Name);
        }

        public InsiemeAttributi Item(string Name) => oggetto.IsAttributeSetPresent(Name) ? new InsiemeAttributi(oggetto, Name) : throw new COMException("Insieme di attributi assente: " + Name, unchecked((int)0x80020006));

        public void Remove(string Name)
        {
            var prefisso = oggetto.Prefisso(Name);
            oggetto.Righe.RemoveAll(r => r.StartsWith(prefisso, StringComparison.OrdinalIgnoreCase));
            oggetto.Proprietario.Modificato();
        }
    }

    // The attributes of a set are also its members: set.Nome = valore writes one.
    public class InsiemeAttributi : Oggetto
    {
        readonly OggettoAttributi oggetto;
        readonly string nome;

        public InsiemeAttributi(OggettoAttributi oggetto, string nome) { this.oggetto = oggetto; this.nome = nome; }

        public string Name => nome;
        int Indice(string attributo)
        {
            var prefisso = oggetto.Prefisso(nome) + attributo + "=";
            return oggetto.Righe.FindIndex(r => r.StartsWith(prefisso, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Type is ignored in this stub: every attribute is stored and read back as text, so Value
        /// gives a string even for a numeric type, unlike Solid Edge, which keeps the attribute's
        /// declared type.
        /// </summary>
        public Attributo Add(string Name, AttributeTypeConstants Type)
        {
            var righe = oggetto.Righe;
            if (Indice(Name) < 0)
            {
                righe.Remove(oggetto.Prefisso(nome));
                righe.Add(oggetto.Prefisso(nome) + Name + "=");
                oggetto.Proprietario.Modificato();
            }
            return new Attributo(this, Name);
        }

        public Attributo Item(string Name) => Indice(Name) >= 0 ? new Attributo(this, Name) : throw new COMException("Attributo assente: " + Name, unchecked((int)0x80020006));

        internal string Leggi(string attributo)
        {
            var riga = oggetto.Righe[Indice(attributo)];
            return riga.Substring(riga.IndexOf('=') + 1).Replace("\\n", "\n").Replace("\\\\", "\\");
        }

        internal void Scrivi(string attributo, object valore)
        {
            int i = Indice(attributo);
            if (i < 0) throw new COMException("Attributo assente: " + attributo, unchecked((int)0x80020006));
            oggetto.Righe[i] = oggetto.Prefisso(nome) + attributo + "=" + Convert.ToString(valore).Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n");
            oggetto.Proprietario.Modificato();
        }

        protected internal override bool LeggiMembro(string nome, out object valore)
        {
            valore = Indice(nome) >= 0 ? Leggi(nome) : null;
            return valore != null;
        }

        protected internal override bool ScriviMembro(string nome, object valore)
        {
            if (Indice(nome) < 0) return false;
            Scrivi(nome, valore);
            return true;
        }
    }

    public class Attributo : Oggetto
    {
        readonly InsiemeAttributi insieme;

        public Attributo(InsiemeAttributi insieme, string nome) { this.insieme = insieme; Name = nome; }

        public string Name { get; }
        public object Value { get => insieme.Leggi(Name); set => insieme.Scrivi(Name, value); }
    }

    // A feature of the [Features] section; its parent is the document.
    public class Caratteristica : OggettoAttributi
    {
        readonly DocumentoSE doc;
        readonly string nome;

        public Caratteristica(DocumentoSE doc, string nome) { this.doc = doc; this.nome = nome; }

        internal override DocumentoSE Proprietario => doc;
        public override string Name => nome;
        public dynamic Parent => doc;
    }

    public class Caratteristiche : Oggetto, EdgebarFeatures
    {
        internal List<Caratteristica> Elenco { get; }

        public Caratteristiche(DocumentoSE doc) { Elenco = doc.File.Righe("Features").Select(n => new Caratteristica(doc, n)).ToList(); }

        public int Count => Elenco.Count;
        public dynamic Item(object Index) => Elenco[Convert.ToInt32(Index) - 1];
    }

    // Each line of [FlatPattern] is a flat-pattern model: UpToDate=True|False;Patterns=n (1 if not
    // written). A flat pattern is made on a face, an edge and a vertex of the model's body.
    public class ModelliSviluppo : Oggetto, FlatPatternModels
    {
        readonly DocLamiera doc;

        public ModelliSviluppo(DocLamiera doc) { this.doc = doc; }

        List<string> Righe => doc.File.Righe("FlatPattern");
        public int Count => Righe.Count;
        public FlatPatternModel Item(object Index) => new ModelloSviluppo(doc, Convert.ToInt32(Index) - 1);

        /// <summary>
        /// ReferenceModel is ignored in this stub: the new model is only a line starting with zero
        /// patterns, not one built on the given model as in Solid Edge.
        /// </summary>
        public FlatPatternModel Add(object ReferenceModel)
        {
            Righe.Add("UpToDate=True;Patterns=0");
            doc.Modificato();
            return Item(Righe.Count);
        }
    }

    public class ModelloSviluppo : Oggetto, FlatPatternModel
    {
        readonly DocLamiera doc;
        readonly int indice;

        public ModelloSviluppo(DocLamiera doc, int indice) { this.doc = doc; this.indice = indice; }

        Riga Riga => new Riga(doc.File.Righe("FlatPattern"), indice);
        public bool IsUpToDate => bool.Parse(Riga.Valore);
        internal int Sviluppi
        {
            get => Riga.Opzione("Patterns") is string n ? int.Parse(n) : 1;
            set { doc.File.Righe("FlatPattern")[indice] = "UpToDate=" + IsUpToDate + ";Patterns=" + value; doc.Modificato(); }
        }
        public object Body => new Corpo();
        public FlatPatterns FlatPatterns => new Sviluppi(this);
    }

    public class Sviluppi : Oggetto, FlatPatterns
    {
        readonly ModelloSviluppo modello;

        public Sviluppi(ModelloSviluppo modello) { this.modello = modello; }

        public int Count => modello.Sviluppi;

        /// <summary>
        /// ModelType is ignored in this stub, and only the pattern count goes up; no geometry is
        /// flattened as in Solid Edge.
        /// </summary>
        public dynamic Add(Edge ReferenceEdge, Face ReferenceFace, Vertex ReferenceVertex, FlattenPatternModelTypeConstants ModelType)
        {
            if (ReferenceEdge == null || ReferenceFace == null || ReferenceVertex == null) throw new COMException("Riferimenti dello sviluppo mancanti", unchecked((int)0x80070057));
            modello.Sviluppi++;
            return new Sviluppo(modello);
        }

        /// <summary>
        /// Any valid index gives a new object bound only to the model, not to that pattern, so
        /// Delete on any of them just lowers the count by one.
        /// </summary>
        public dynamic Item(object Index) => Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= modello.Sviluppi ? new Sviluppo(modello) : throw new COMException("Indice non valido", unchecked((int)0x8002000B));
    }

    public class Sviluppo : Oggetto
    {
        readonly ModelloSviluppo modello;

        public Sviluppo(ModelloSviluppo modello) { this.modello = modello; }

        public void Delete() => modello.Sviluppi--;
    }

    // The body of a sheet metal: one planar face, its edge and the edge's end vertex.
    public class Corpo : Oggetto, Body
    {
        /// <summary>
        /// FaceType is ignored in this stub, and the faces, edges and vertex it hands out ignore
        /// their index and carry no geometry, unlike Solid Edge, which returns the body's real
        /// topology.
        /// </summary>
        public object Faces(FeatureTopologyQueryTypeConstants FaceType) => new Facce();
    }

    public class Facce : Oggetto, Faces
    {
        public object Item(object Index) => new Faccia();
    }

    public class Faccia : Oggetto, Face
    {
        public object Edges => new Spigoli();
    }

    public class Spigoli : Oggetto, Edges
    {
        public object Item(object Index) => new Spigolo();
    }

    public class Spigolo : Oggetto, Edge
    {
        public object EndVertex => new Vertice();
    }

    public class Vertice : Oggetto, Vertex
    {
    }

    // The sheet metal's one design model; its flat pattern is written as a DXF file.
    public class Modelli : Oggetto, Models
    {
        readonly DocLamiera doc;

        public Modelli(DocLamiera doc) { this.doc = doc; }

        /// <summary>
        /// The count is fixed at one in this stub.
        /// </summary>
        public int Count => 1;
        public dynamic Item(object Index) => Convert.ToInt32(Index) == 1 ? this : throw new COMException("Indice non valido", unchecked((int)0x8002000B));

        /// <summary>
        /// The face, edge and vertex arguments and FlatPatternModelOnly are ignored in this stub:
        /// the file written is a DXF whose ENTITIES section is empty, unlike Solid Edge, which
        /// writes the flattened geometry.
        /// </summary>
        public void SaveAsFlatDXFEx(string Filename, object FaceToFlatten, object EdgeToFlatten, object VertexToFlatten, bool FlatPatternModelOnly)
        {
            var modelli = new ModelliSviluppo(doc);
            bool sviluppato = Enumerable.Range(1, modelli.Count).Select(i => (ModelloSviluppo)modelli.Item(i)).Any(m => m.IsUpToDate && m.Sviluppi > 0);
            if (!sviluppato) throw new COMException("Nessuno sviluppo aggiornato in " + doc.FullName, unchecked((int)0x80004005));
            File.WriteAllText(Filename.Replace('\\', Path.DirectorySeparatorChar), "999\nSviluppo di " + doc.FullName + "\n0\nSECTION\n2\nENTITIES\n0\nENDSEC\n0\nEOF\n");
        }
    }
}
