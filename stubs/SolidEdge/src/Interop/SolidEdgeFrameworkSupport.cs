/*
 * Stand-in for the CAD application's support interop types (not product code): balloons on a
 * drawing sheet and the dimensions reached through a model's variables, with only the members
 * RaldeRo calls. The in-process session (SessioneSE) implements them.
 */
namespace SolidEdgeFrameworkSupport
{
    public interface Balloon
    {
        int BalloonSize { set; }
        string BalloonText { set; }
        bool BreakLine { set; }
        int Callout { set; }
        void Delete();
        bool Leader { set; }
        double RotationAngle { set; }
        void SetTerminator(Balloon Object, int x, int y, int z, bool Key);
        BalloonStyle Style { get; }
        double TextScale { set; }
    }

    public interface BalloonStyle { DimTermTypeConstants TerminatorType { set; } }

    public interface Balloons { Balloon Add(double x1, double y1, double z1); }

    public interface Dimension
    {
        int Expose { get; }
        string ExposeName { get; }
        string Formula { get; }
        bool IsReadOnly { get; }
        int UnitsType { get; }
        double Value { get; set; }
    }

    public enum DimTermTypeConstants { igDimStyleTermFilled }
}
