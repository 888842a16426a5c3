/*
 * Stand-in for the CAD application's file-properties interop types (not product code): the
 * property sets of a CAD file read and written without the CAD application, created with `new`.
 * The same API is also named under the namespace SolidEdgeFile.Properties. Only the members
 * RaldeRo calls; the session's ProprietaFile (SessioneSE) implements both, behind its shell GuscioProprietaFile.
 */
using System.Runtime.InteropServices;

namespace SolidEdgeFileProperties
{
    [ComImport, Guid("AED8FE60-3129-11D1-BC83-0800360E1E02"), CoClass(typeof(SessioneSE.GuscioProprietaFile))]
    public interface PropertySets
    {
        void Close();
        void CreateCustonPropertySet();
        void Open(string Filename, bool ReadOnly);
        void Save();
        Properties this[object Index] { get; }
    }

    public interface IJPropertySets { void Open(string Filename, bool ReadOnly); }

    public interface Properties
    {
        int Count { get; }
        Property this[object Index] { get; }
    }

    public interface Property
    {
        string Name { get; set; }
        dynamic Value { get; set; }
    }
}

namespace SolidEdgeFile.Properties
{
    [ComImport, Guid("0A1D6D8E-5C6B-4F3B-9E1A-2B7C4D9E8F31"), CoClass(typeof(SessioneSE.GuscioProprietaFile))]
    public interface PropertySets
    {
        void Close();
        void Open(string Filename, bool ReadOnly);
        Properties this[object Index] { get; }
    }

    public interface Properties
    {
        int Count { get; }
        Property this[object Index] { get; }
    }

    public interface Property
    {
        string Name { get; }
        dynamic Value { get; }
    }
}
