/*
 * Stand-in for the link-management application's interop types (not product code), beside the
 * first commit's own IDocAuto: the application created with `new`, the document (IDocAuto with its
 * links reached by a method call, as RaldeRo calls it) and the list of linked documents. The
 * session's ApplicazioneRevisioni (SessioneSE) implements them.
 */
using System.Runtime.InteropServices;

namespace RevisionManager
{
    [ComImport, Guid("DF778D19-0AA4-11D1-BC6E-0800360E1E02"), CoClass(typeof(SessioneSE.GuscioRevisioni))]
    public interface Application { object OpenFileInRevisionManager(string Filename); }

    public interface Document : IDocAuto { object LinkedDocuments(LinkTypeConstants LinkTypeOption); }

    public interface LinkedDocuments
    {
        int Count { get; }
        object this[object Index] { get; }
    }
}
