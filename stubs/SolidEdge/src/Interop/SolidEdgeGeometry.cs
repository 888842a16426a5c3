/*
 * Stand-in for the CAD application's geometry interop types (not product code): the body, faces,
 * edges and vertices that a sheet-metal flat pattern is made from, with only the members RaldeRo
 * calls. The in-process session (SessioneSE) implements them.
 */
namespace SolidEdgeGeometry
{
    public interface Body { object Faces(FeatureTopologyQueryTypeConstants FaceType); }

    public interface Edge { object EndVertex { get; } }

    public interface Edges { object Item(object Index); }

    public interface Face { object Edges { get; } }

    public interface Faces { object Item(object Index); }

    public interface Vertex { }

    public enum FeatureTopologyQueryTypeConstants { igQueryPlane }
}
