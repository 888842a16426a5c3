/*
 * Stand-in for the CAD application's part and sheet-metal interop types (not product code): the
 * two model documents, their feature list, models and flat patterns, with only the members
 * RaldeRo calls. The in-process session (SessioneSE) implements them.
 */
using SolidEdgeFramework;
using SolidEdgeGeometry;

namespace SolidEdgePart
{
    public interface PartDocument
    {
        void Activate();
        void Close();
        EdgebarFeatures DesignEdgebarFeatures { get; }
        string FullName { get; }
        dynamic Properties { get; }
        void Recompute();
        SelectSet SelectSet { get; }
        object Variables { get; }
    }

    public interface SheetMetalDocument
    {
        void Activate();
        void Close();
        EdgebarFeatures DesignEdgebarFeatures { get; }
        FlatPatternModels FlatPatternModels { get; }
        string FullName { get; }
        Models Models { get; }
        dynamic Properties { get; }
        void Recompute();
        SelectSet SelectSet { get; }
        object Variables { get; }
    }

    public interface EdgebarFeatures
    {
        int Count { get; }
        dynamic Item(object Index);
    }

    public interface FlatPatternModel
    {
        object Body { get; }
        FlatPatterns FlatPatterns { get; }
        bool IsUpToDate { get; }
    }

    public interface FlatPatternModels
    {
        FlatPatternModel Add(object ReferenceModel);
        int Count { get; }
        FlatPatternModel Item(object Index);
    }

    public interface FlatPatterns
    {
        dynamic Add(Edge ReferenceEdge, Face ReferenceFace, Vertex ReferenceVertex, SolidEdgeConstants.FlattenPatternModelTypeConstants ModelType);
        dynamic Item(object Index);
    }

    public interface Models
    {
        int Count { get; }
        dynamic Item(object Index);
        void SaveAsFlatDXFEx(string Filename, object FaceToFlatten, object EdgeToFlatten, object VertexToFlatten, bool FlatPatternModelOnly);
    }
}
