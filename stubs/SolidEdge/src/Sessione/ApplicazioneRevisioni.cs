/*
 * Stand-in for the CAD maker's link-management application (not product code), created with
 * `new RevisionManager.Application()`: it opens a document file and lists the files it links to (a
 * drawing's model links, an assembly's components), replaces a link and saves the links back into
 * the document file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RevisionManager;

namespace SessioneSE
{
    public class ApplicazioneRevisioni : Oggetto, RevisionManager.Application
    {
        public object OpenFileInRevisionManager(string Filename) => File.Exists(Filename) ? new DocumentoRevisioni(Filename, null, -1) : null;
    }

    public class DocumentoRevisioni : Oggetto, RevisionManager.Document
    {
        readonly DocumentoRevisioni padre;
        readonly int riga;
        FileCAD file;
        string percorso;

        public DocumentoRevisioni(string percorso, DocumentoRevisioni padre, int riga) { this.percorso = percorso; this.padre = padre; this.riga = riga; }

        FileCAD File_ => file ?? (file = FileCAD.Leggi(percorso));

        static string Sezione(string percorso) => Path.GetExtension(percorso).ToLowerInvariant() == ".dft" ? "ModelLinks" : "Occurrences";

        public string _FullName { get => percorso; set => percorso = value; }
        public string AbsolutePath { get => percorso; set => percorso = value; }

        public object LinkedDocuments(LinkTypeConstants LinkTypeOption)
        {
            var righe = File_.Righe(Sezione(percorso));
            var cartella = Path.GetDirectoryName(percorso);
            return new DocumentiCollegati(righe.Select((r, i) => new DocumentoRevisioni(FileCAD.Risolvi(cartella, r.Split(';')[0]), this, i)).ToList());
        }

        public object this[object LinkTypeOption] => LinkedDocuments(LinkTypeConstants.seLinkTypeAll);

        // Points the parent's link at the new file; SaveAllLinks on the parent writes it.
        public int Replace(string NewFileName, object Options = null)
        {
            if (padre == null) return unchecked((int)0x80004005);
            var righe = padre.File_.Righe(Sezione(padre.AbsolutePath));
            var campi = righe[riga].Split(';');
            campi[0] = NewFileName;
            righe[riga] = string.Join(";", campi);
            percorso = NewFileName;
            return 0;
        }

        public int SaveAllLinks()
        {
            File_.Scrivi(percorso);
            return 0;
        }

        public void Close() => file = null;

        public void _VtblGap1_10() { }
        public void _VtblGap2_4() { }
        public void _VtblGap3_5() { }
        public void _VtblGap4_4() { }
    }

    public class DocumentiCollegati : Oggetto, LinkedDocuments
    {
        readonly List<DocumentoRevisioni> documenti;

        public DocumentiCollegati(List<DocumentoRevisioni> documenti) { this.documenti = documenti; }

        public int Count => documenti.Count;
        public object this[object Index] => documenti[Convert.ToInt32(Index) - 1];
    }
}
