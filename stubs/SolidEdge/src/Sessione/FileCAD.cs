/*
 * Stand-in for the CAD application's document files (not product code). A document here is a plain
 * text file with the CAD extension (.par part, .psm sheet metal, .asm assembly, .dft drawing), in
 * sections; tests and tries write it by hand. Lines starting with ';' and blank lines are skipped.
 *
 *   [SummaryInformation]          property sets: Name=value, text unless typed as
 *   Titolo=Flangia                  Name:int=3, Name:double=1.5, Name:bool=True,
 *   [ExtendedSummaryInformation]    Name:date=2024-05-31 10:00:00
 *   Status=1                      The standard names of the first four sets stand in a fixed
 *   [ProjectInformation]          order (Titolo, Oggetto, Autore, ...; see Standard below) and
 *   Document Number=4711          keep their kind (Status a number, dates); the ones not written
 *                                 are empty. [Custom] holds the user's own.
 *   Revision=B
 *   [Custom]
 *   Materiale=S235
 *   [ModelLinks]                  drawing: one model file a line (absolute, or beside the drawing)
 *   flangia.par
 *   [Sheets]                      drawing: a sheet a line: name;width;height (metres);views;layers,
 *   Foglio1;0.297;0.21;2;Default*   a layer ending in * holds something, one starting with - is hidden
 *   [Occurrences]                 assembly: one component file a line, then optional flags
 *   flangia.par                     pattern (a pattern item) and nobom (left out of the BOM)
 *   vite.par;pattern;nobom
 *   [Relations]                   assembly: Type;occurrence;occurrence;flags, occurrences by
 *   Planar;1;2;aligned              their 1-based number, flags: unsolved, suppressed, parallel,
 *   Axial;1;3;unsolved              aligned (Types: Angular Axial CamFollower CenterPlane ...)
 *   [Variables]                   part: Name=value for a variable, Name:dim=value for a dimension,
 *   Lunghezza:dim=0.1               Name:supp=0|1 for a suppression variable, then when needed
 *   Foro=0.01;formula=Lunghezza/10  ;formula=..., ;ro (read-only), ;hidden, ;units=N (1 a length)
 *   [Features]                    part: one feature name a line
 *   Estrusione 1
 *   [FlatPattern]                 sheet metal: a flat-pattern model a line, UpToDate=True|False
 *   UpToDate=True                   and ;Patterns=n (1 if not written)
 *   [Attributes]                  attribute sets: owner|set|attribute=value, the owner being a
 *   Foro 1|ControlSaveAtt|StringAttribute=nota   feature's name or a component's (flangia.par:1)
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SessioneSE
{
    public class Voce
    {
        public string Nome;
        public object Valore;

        public Voce(string nome, object valore) { Nome = nome; Valore = valore; }

        // Type codes as the code reads them: 31 text, 3 int, 5 double, 11 bool, 64 date.
        public int Tipo => Valore is int ? 3 : Valore is double ? 5 : Valore is bool ? 11 : Valore is DateTime ? 64 : 31;
    }

    public class FileCAD
    {
        public static readonly string[] Insiemi = { "SummaryInformation", "DocumentSummaryInformation", "ExtendedSummaryInformation", "ProjectInformation", "Custom" };

        // The standard properties of each set, in their order; a '@' marks a date, a '#' a number.
        static readonly Dictionary<string, string[]> Standard = new Dictionary<string, string[]>
        {
            ["SummaryInformation"] = new[] { "Titolo", "Oggetto", "Autore", "Parole chiave", "Commenti", "Modello", "Ultimo autore", "Numero revisione",
                "@Tempo totale di modifica", "@Ultima data di stampa", "@Data di origine", "@Data ultimo salvataggio", "#Num. di pagine", "#Num. di parole",
                "#Num. di caratteri", "Nome applicazione", "#Sicurezza" },
            ["DocumentSummaryInformation"] = new[] { "Categoria", "Formato di presentazione", "#Totale byte", "#Linee", "#Paragrafi", "#Diapositive", "#Note",
                "#Oggetti nascosti", "#Clip Multimediali", "Manager", "Azienda" },
            ["ExtendedSummaryInformation"] = new[] { "Name of Saving Application", "DocumentID", "#Status", "Username", "CreationLocale",
                "@Data_modifica_stato", "FriendlyUserName" },
            ["ProjectInformation"] = new[] { "Document Number", "Revision", "Project Name" },
            ["Custom"] = new string[0],
        };

        const string FormatoData = "yyyy-MM-dd HH:mm:ss";

        public Dictionary<string, List<Voce>> Proprieta = new Dictionary<string, List<Voce>>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, List<string>> Sezioni = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public FileCAD()
        {
            foreach (var insieme in Insiemi)
                Proprieta[insieme] = Standard[insieme].Select(n => new Voce(n.TrimStart('@', '#'), n[0] == '@' ? (object)DateTime.MinValue : n[0] == '#' ? (object)0 : "")).ToList();
        }

        public List<string> Righe(string sezione) => Sezioni.TryGetValue(sezione, out var r) ? r : Sezioni[sezione] = new List<string>();

        public static FileCAD Leggi(string percorso)
        {
            var file = new FileCAD();
            List<string> righe = null;
            string insieme = null;
            foreach (var riga in File.ReadAllLines(percorso, Encoding.UTF8).Select(r => r.Trim()))
            {
                if (riga.Length == 0 || riga[0] == ';') continue;
                if (riga[0] == '[' && riga.EndsWith("]"))
                {
                    var nome = riga.Substring(1, riga.Length - 2).Trim();
                    insieme = file.Proprieta.ContainsKey(nome) ? nome : null;
                    righe = insieme == null ? file.Righe(nome) : null;
                }
                else if (insieme != null) file.LeggiProprieta(insieme, riga);
                else righe?.Add(riga);
            }
            return file;
        }

        void LeggiProprieta(string insieme, string riga)
        {
            int uguale = riga.IndexOf('=');
            if (uguale < 0) return;
            string nome = riga.Substring(0, uguale).Trim(), testo = riga.Substring(uguale + 1).Trim(), tipo = "";
            int due = nome.LastIndexOf(':');
            if (due > 0) { tipo = nome.Substring(due + 1).Trim().ToLowerInvariant(); nome = nome.Substring(0, due).Trim(); }
            var voce = Proprieta[insieme].FirstOrDefault(v => v.Nome == nome);
            // A standard property keeps its kind: Status=3 is a number.
            if (tipo == "" && voce != null) tipo = voce.Valore is int ? "int" : voce.Valore is DateTime ? "date" : "";
            object valore = tipo == "int" ? int.Parse(testo, CultureInfo.InvariantCulture)
                : tipo == "double" ? double.Parse(testo, CultureInfo.InvariantCulture)
                : tipo == "bool" ? bool.Parse(testo)
                : tipo == "date" ? DateTime.ParseExact(testo, FormatoData, CultureInfo.InvariantCulture)
                : (object)testo;
            if (voce == null) Proprieta[insieme].Add(new Voce(nome, valore));
            else voce.Valore = valore;
        }

        public void Scrivi(string percorso)
        {
            var testo = new StringBuilder();
            foreach (var insieme in Insiemi)
            {
                testo.AppendLine("[" + insieme + "]");
                foreach (var v in Proprieta[insieme].Where(v => insieme == "Custom" || !(v.Valore is "" || v.Valore is 0 || v.Valore is DateTime t && t == DateTime.MinValue)))
                    testo.AppendLine(v.Nome + TestoValore(v.Valore));
            }
            foreach (var sezione in Sezioni.Where(s => s.Value.Count > 0))
            {
                testo.AppendLine("[" + sezione.Key + "]");
                foreach (var riga in sezione.Value) testo.AppendLine(riga);
            }
            File.WriteAllText(percorso, testo.ToString(), new UTF8Encoding(false));
        }

        static string TestoValore(object v) =>
            v is int i ? ":int=" + i.ToString(CultureInfo.InvariantCulture)
            : v is double d ? ":double=" + d.ToString("R", CultureInfo.InvariantCulture)
            : v is bool b ? ":bool=" + b
            : v is DateTime t ? ":date=" + t.ToString(FormatoData, CultureInfo.InvariantCulture)
            : "=" + Convert.ToString(v, CultureInfo.InvariantCulture);

        // A path written in a document: absolute, or relative to the document's folder.
        public static string Risolvi(string cartella, string percorso) => Path.GetFullPath(Path.Combine(cartella, percorso.Replace('\\', Path.DirectorySeparatorChar)));
    }
}
