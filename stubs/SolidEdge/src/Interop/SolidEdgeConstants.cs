/*
 * Stand-in for the CAD application's constants (not product code), beside the first commit's own
 * AttributeTypeConstants: only the members RaldeRo names. The window states are the values the code
 * compares Application.WindowState with (1 minimized, 2 maximized).
 */
namespace SolidEdgeConstants
{
    public enum FlattenPatternModelTypeConstants { igFlattenPatternModelTypeFlattenAnything }

    public enum ObjectType
    {
        igDimension = 1, igVariable, igAngularRelation3d, igAxialRelation3d, igCamFollowerRelation3d, igCenterPlaneRelation3d,
        igCoordinateSystemRelation3d, igGearRelation3d, igGroundRelation3d, igPathRelation3d, igPlanarRelation3d, igPointRelation3d,
        igRigidSetRelation3d, igTangentRelation3d
    }

    public enum SolidEdgeWindowState { seWindowStateMaximized = 2 }

    public enum SolidEditorWindowState { seWindowStateMinimize = 1, seWindowStateMaximize = 2 }

    public enum VariableNameBy { seVariableNameByBoth }

    public enum VariableVarType { SeVariableVarTypeBoth }

    public enum seAssemblyChangeEventsConstants { }

    public enum seAssemblyEventConstants { }
}
